using System.Collections.Generic;

namespace FWCloudServerUtils.CloudDtos
{
    /// <summary>
    /// One entry's result. An entryNo of -1 means the entry has no back number; drawNo is set from
    /// orderingDisplayText before the set is written.
    /// </summary>
    public class SingleEntryResultExtDto
    {
        public string entryId;
        public int entryNo;
        public string entryStatus;
        public IList<string> partyDisplayLines;
        public decimal moneyWon;
        public string place;
        public double sortableOrder;
        public double drawNo;
        public string orderingDisplayText;
        public string scoreDisplayText;
    }
}
