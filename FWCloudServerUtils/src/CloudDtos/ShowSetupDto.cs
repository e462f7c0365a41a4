/*
 * Groups one show's setup: the client and source-system keys, its descriptive text and dates, its
 * association list, and the cloud database and main-event key to write to.
 */
using System.Collections.Generic;

namespace FWCloudServerUtils.CloudDtos
{
    public class ShowSetupDto
    {
        public string fwClientKey;
        public string sourceSystem;
        public string sourceClientKey;

        public string showName;
        public string startDateText;
        public string endDateText;
        public string locationText;
        public IList<string> assnList;

        public string cloudDataBase;
        public string mainEventCloudKey;

        public int cloudConnectionAdjMSecs;
    }
}
