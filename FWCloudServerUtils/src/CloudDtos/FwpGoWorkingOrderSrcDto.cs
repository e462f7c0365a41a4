using Newtonsoft.Json;

namespace FWCloudServerUtils.CloudDtos
{
    /// <summary>
    /// A go's working order as the writer takes it: the GoWorkingOrderExtDto the show program
    /// sends, with its go code.
    /// </summary>
    public class FwpGoWorkingOrderSrcDto
    {
        public GoWorkingOrderExtDto _srcWOExtDto;
        public string goCd;

        public static FwpGoWorkingOrderSrcDto FromJsonString(string goWorkingOrderExtDtoJson)
        {
            FwpGoWorkingOrderSrcDto srcDto = new FwpGoWorkingOrderSrcDto();
            srcDto._srcWOExtDto = JsonConvert.DeserializeObject<GoWorkingOrderExtDto>(goWorkingOrderExtDtoJson);
            srcDto.goCd = srcDto._srcWOExtDto.goNo.ToString();
            return srcDto;
        }
    }
}
