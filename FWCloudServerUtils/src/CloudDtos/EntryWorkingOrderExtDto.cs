using System.Collections.Generic;

namespace FWCloudServerUtils.CloudDtos
{
    /// <summary>
    /// One entry of a working order. An entryNo of -1 means the entry has no back number.
    /// </summary>
    public class EntryWorkingOrderExtDto
    {
        public int entryNo;
        public double sortableOrder;
        public string orderingDisplayText;
        public IList<string> teamDisplayLines;
        public string locationId;
        public string locationText;
    }
}
