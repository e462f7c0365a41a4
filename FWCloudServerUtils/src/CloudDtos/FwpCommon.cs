using System;

namespace FWCloudServerUtils.CloudDtos
{
    public static class FwpCommon
    {
        /// <summary>
        /// Seconds since 1970-01-01 UTC, as the show program sends them, to a UTC DateTime.
        /// </summary>
        public static DateTime UnixTimeStampToDateTime(long unixTimeStamp)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixTimeStamp);
        }
    }
}
