using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FWCloudServerUtils.CloudDtos
{
    /// <summary>
    /// A result set as the writer takes it: the RunResultExtDto the show program sends, with its go
    /// code. listLabel, recordedAt and entryIds are read from keys of the same name in that JSON.
    /// </summary>
    public class FwpRunResultSrcDto
    {
        public RunResultExtDto rrExtDto;
        public string goCd;
        public string listLabel;
        public DateTime recordedAt;
        public IList<string> entryIds;

        public static FwpRunResultSrcDto FromJsonString(string runResultExtDtoJson)
        {
            FwpRunResultSrcDto srcDto = JsonConvert.DeserializeObject<FwpRunResultSrcDto>(runResultExtDtoJson);
            srcDto.rrExtDto = JsonConvert.DeserializeObject<RunResultExtDto>(runResultExtDtoJson);
            srcDto.goCd = srcDto.rrExtDto.goNo.ToString();
            return srcDto;
        }
    }
}
