using System;
using System.Globalization;
using Newtonsoft.Json;

namespace FWCloudServerUtils.CloudDtos
{
    /// <summary>
    /// A site activity as the writer takes it: the SiteActivityExtDto the show program sends, with
    /// its go code and start date worked out. The slate fields are read from keys of the same name
    /// in that JSON.
    /// </summary>
    public class FwpSiteActivitySrcDto
    {
        public SiteActivityExtDto saExtDto;
        public string goCd;
        public string siteActivitySlateId;
        public string siteActivtySlateShortLabel;
        public DateTime startDate;
        public DateTime startDateTime;

        /// <summary>
        /// The start date text is read as en-US month/day/year, as the show dates are.
        /// </summary>
        public static FwpSiteActivitySrcDto FromJsonString(string siteActivityExtDtoJson)
        {
            FwpSiteActivitySrcDto srcDto = JsonConvert.DeserializeObject<FwpSiteActivitySrcDto>(siteActivityExtDtoJson);
            srcDto.saExtDto = JsonConvert.DeserializeObject<SiteActivityExtDto>(siteActivityExtDtoJson);
            srcDto.goCd = srcDto.saExtDto.goNo.ToString();
            srcDto.startDate = DateTime.Parse(srcDto.saExtDto.startDateText, CultureInfo.CreateSpecificCulture("en-US"));
            return srcDto;
        }
    }
}
