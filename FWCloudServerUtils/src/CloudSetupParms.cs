/*
 * Holds the setup values that SetupAndValidateCloud reads from JSON by field name; that method
 * uses cloudDataBase, cloudConnectionAdjMSecs and mainEventCloudKey.
 */
using System.Collections.Generic;

namespace FWCloudServerUtils
{
    public class CloudSetupParms
    {
        public string fwClientKey;
        public string Key;
        public string showName;
        public string startDateText;
        public string endDateText;
        public string locationText;
        public List<string> assnList;
        public string cloudDataBase;
        public string mainEventCloudKey;
        public int cloudConnectionAdjMSecs;
    }
}
