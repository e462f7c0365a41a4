using System.Collections.Generic;

namespace FWCloudServerUtils.CloudDtos
{
    /// <summary>
    /// One go's result set. resultCalcType picks the cloud class: "Class Finals" and "Go Finals"
    /// give a group result, the per-entry types an individual one.
    /// </summary>
    public class RunResultExtDto
    {
        public string mainEventCloudKey;
        public string classId;
        public string classCd;
        public int goNo;
        public string concurrentActivityGroupId;
        public string resultCalcType;
        public string scoreFormatType;
        public string judgeAssnNo;
        public bool isAllJudgesReported;
        public int totalActiveEntries;
        public IList<SingleEntryResultExtDto> singleEntryResultList = new List<SingleEntryResultExtDto>();
    }
}
