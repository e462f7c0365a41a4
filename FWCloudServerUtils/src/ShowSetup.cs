using FWCloudServerUtils.CloudDtos;
using FWUtils;
using Newtonsoft.Json;
using Parse;
using System;
using System.Globalization;
using System.Net;
using System.Threading.Tasks;

namespace FWCloudServerUtils
{
    public class ShowSetup
    {
        private static object setupLock = new Object();

        /// <summary>
        /// Any exception, including a timeout or non-success status, reports no connection.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                {
                    using (client.OpenRead(Environment.GetEnvironmentVariable("FWCLOUD_INTERNET_CHECK_URL") ?? "http://clients3.google.com/generate_204"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Creates a new show in the cloud and returns the cloudShowKey 
        /// </summary>
        /// <param name="setupConfigJson"></param>
        /// <returns></returns>
        public static async Task<String> SetupShowAsync(String setupConfigJson)
        {
            // "1" means no internet, "2" means the client is not registered; any other return
            // value is the show key.
            if (!CheckForInternetConnection())
            {
                GlobalLogger.Logger.Error($"Not connected to internet");
                return "1";  // ridiculous but do not want to create a compound return object here for now. - Ok to do that
            }
            ShowSetupDto showDto = JsonConvert.DeserializeObject<ShowSetupDto>(setupConfigJson);
            ServerUtils.SetUp(showDto.cloudDataBase, showDto.cloudConnectionAdjMSecs);

            try
            {
                // FirstAsync throws when nothing matches, so the not-found check below relies on
                // that; the found client itself is not used.
                var clientQuery = ParseObject.GetQuery("HSClient").WhereEqualTo("fwClientKey", showDto.fwClientKey).WhereEqualTo("sourceSystem", showDto.sourceSystem);
                await clientQuery.FirstAsync();
            }
            catch (Exception e)
            {
                if (ServerUtils.IsObjectNotFound(e))
                {
                    return "2"; //This is ridiculous but don't want to create a compound results object for just one
                }
                else
                {
                    throw;
                }
            }
            return await CreateNewShowAndKeyAsync(showDto);
        }

        /// <summary>
        /// Check to see if this show has previously been backed up.
        /// If it has, return that cloud show key, otherwise create a new show
        /// on the back 4 app cloud and return the unique cloud key
        /// </summary>
        /// <param name="showDto"></param>
        /// <returns></returns>
        private static async Task<String> CreateNewShowAndKeyAsync(ShowSetupDto showDto)
        {
            try
            {
                // we want to get back a failure exception if it does not exist so we can create it
                var showQuery = ParseObject.GetQuery("HSShow")
                    .WhereEqualTo("name", showDto.showName)
                    .WhereEqualTo("startDateText", showDto.startDateText)
                    .WhereEqualTo("fwClientKey", showDto.fwClientKey);
                ParseObject show = await showQuery.FirstAsync();
                return show.Get<String>("srcShowDb_showId");
            }
            catch (Exception e)
            {
                if (ServerUtils.IsObjectNotFound(e))
                {
                    return await CreateShowAsync(showDto);
                }
                else
                {
                    // Rethrowing with throw e resets the stack trace to this method.
                    throw e;
                }
            }
        }

        private static async Task<string> CreateShowAsync(ShowSetupDto showDto)
        {
            ParseObject newShow = new ParseObject("HSShow");
            newShow["fwClientKey"] = showDto.fwClientKey;
            newShow["name"] = showDto.showName;
            newShow["active"] = true;
            newShow["startDateText"] = showDto.startDateText;
            newShow["endDateText"] = showDto.endDateText;
            newShow["startDateTime"] = DateTextToDateTimePlus12Hours(showDto.startDateText);
            newShow["endDateTime"] = DateTextToDateTimePlus12Hours(showDto.endDateText);
            // A new short GUID becomes the show key that all other cloud rows for this show are
            // filtered by.
            string showKey = ShortGuid.NewShortGuid().ToString();
            newShow["srcShowDb_showId"] = showKey;
            await newShow.SaveAsync();
            return showKey;
        }

        /// <summary>
        /// Parses as en-US month/day/year regardless of the machine's culture and throws on text it
        /// cannot parse; a 12 hour shift is added, e.g. "3/5/2024" becomes March 5 at noon.
        /// </summary>
        private static DateTime DateTextToDateTimePlus12Hours(string startDateText)
        {
            CultureInfo usdate = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            DateTimeStyles styles = DateTimeStyles.None;
            DateTime dt = DateTime.Parse(startDateText, usdate, styles);
            return dt + new TimeSpan(12, 0, 0);
        }
    }
}
