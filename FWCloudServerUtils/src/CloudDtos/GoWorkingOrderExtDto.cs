/*
 * Holds a published working order for one go, listing its entries in order, to be written to the
 * cloud as an HSDraw.
 */
using System.Collections.Generic;

namespace FWCloudServerUtils.CloudDtos
{
    public class GoWorkingOrderExtDto
    {
        public string mainEventCloudKey;
        public string type;
        public string concurrentActivityGroupId;
        public int goNo;
        public long publishedAtUnixTimeInSecs;
        /// <summary>
        /// Starts as an empty list, so a working order with no entries produces an empty drawList
        /// instead of failing on null.
        /// </summary>
        public IList<EntryWorkingOrderExtDto> entryWorkingOrderExtList = new List<EntryWorkingOrderExtDto>();
    }

}
