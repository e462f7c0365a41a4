/*
 * Wraps the Parse client for a back4app server. SetUp picks the server and application keys from a
 * database name, and SetupAndValidateCloud runs it and then tries a test query; both come before
 * any other call. The finder helpers turn key/value pairs into equality queries and return the
 * matches, or a new unsaved object of the class, for callers to fill and pass to
 * SaveParseObjectAsync. Each Upsert method parses a JSON DTO and gives it to a FWShowDataWriter,
 * holding its own lock and task field while the caller waits for the write. _SaveToCloud set false
 * makes the finders return new objects and makes saves and deletes return without calling the
 * server.
 */
using FWCloudServerUtils.CloudDtos;
using FWUtils;
using Newtonsoft.Json;
using Parse;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FWCloudServerUtils
{
    /// <summary>
    /// This class is used to query and write back4app objects based on FW data changes.
    /// </summary>
    public class ServerUtils
    {
        /// <summary>
        /// While true, every delete and save writes its class, keys or fields to the Debug log
        /// first.
        /// </summary>
        private static bool _TraceCloudFeeds { get; } = true;
        /// <summary>
        /// Read by the finders, SaveParseObjectAsync and DeleteCloudObjects; false keeps all of
        /// them off the server.
        /// </summary>
        private static bool _SaveToCloud { get; set; } = true;
        /// <summary>
        /// Set by SetUp from its second argument.
        /// </summary>
        public static int CloudDelayMSecs { get; set; } = 1000;

        /// <summary>
        /// Called one time at startup
        /// </summary>
        /// <param name="cloudDbName"></param>
        /// <param name="cloudDelayMSecs"></param>
        public static void SetUp(string cloudDbName, int cloudDelayMSecs)
        {
            CloudDelayMSecs = cloudDelayMSecs;
            string cloudId = null;
            string fWCloudDotNetId = null;
            string fWCloudDotNetKey = null;
            // Test-1, Test-2 and Test-3 share one key pair. A name that matches no case leaves the
            // server, id and key null, and those nulls go to ParseClient.Initialize as they are.
            switch (cloudDbName)
            {
                case "Live-data":
                    cloudId = "https://parseapi.back4app.com";
                    fWCloudDotNetId = "YOUR_LIVE_APPLICATION_ID";
                    fWCloudDotNetKey = "YOUR_LIVE_WINDOWS_KEY";
                    break;
                case "Test-1":
                case "Test-2":
                case "Test-3":
                    cloudId = "https://parseapi.back4app.com";
                    fWCloudDotNetId = "YOUR_TEST_APPLICATION_ID";
                    fWCloudDotNetKey = "YOUR_TEST_WINDOWS_KEY";
                    break;
                case "Test-4":
                    cloudId = "https://parseapi.back4app.com";
                    fWCloudDotNetId = "YOUR_TEST4_APPLICATION_ID";
                    fWCloudDotNetKey = "YOUR_TEST4_WINDOWS_KEY";
                    break;
            }
            // When the FWCLOUD_SERVER_URL environment variable is set, it replaces the server for
            // every database name; the id and key chosen above stay.
            cloudId = Environment.GetEnvironmentVariable("FWCLOUD_SERVER_URL") ?? cloudId;
            try
            {
                ParseClient.Initialize(new ParseClient.Configuration
                {
                    Server = cloudId,
                    ApplicationId = fWCloudDotNetId,
                    WindowsKey = fWCloudDotNetKey,
                });
            }
            catch (System.Exception e)
            {
                // Initialization errors are only written to the console and not rethrown, so this
                // method returns normally even when setup failed.
                Console.WriteLine(e);
            }
        }


        /// <summary>
        /// Delete a cloud object based on ClassName and a keyValue dictionary
        /// </summary>
        /// <param name="cloudClassName"></param>
        /// <param name="keyMap"></param>
        public static async Task DeleteCloudObjects(string cloudClassName, Dictionary<string, object> keyMap)
        {
            if (_TraceCloudFeeds) GlobalLogger.Logger.Debug($"Deleting {cloudClassName}, {KeyMapToString(keyMap)}");
            // With saving off, the trace above is all that happens: nothing is queried or deleted.
            if (!_SaveToCloud) return;
            // Every key/value pair becomes an equality filter; an empty keyMap matches every
            // object of the class.
            var finderQuery = ParseObject.GetQuery(cloudClassName);
            foreach (KeyValuePair<string, object> keyValue in keyMap)
            {
                finderQuery = finderQuery.WhereEqualTo(keyValue.Key, keyValue.Value);
            }
            // A query gives one page of matches at most, so the pages are read, each skipping
            // those already read, until one comes back empty.
            List<ParseObject> deleteList = new List<ParseObject>();
            IEnumerable<ParseObject> page;
            while ((page = await finderQuery.Skip(deleteList.Count).FindAsync()) != null && page.Any()) deleteList.AddRange(page);

            if (deleteList == null) return;
            // Objects are deleted one at a time. An ObjectNotFound is logged and the loop goes on.
            // Any other ParseException stops the loop, leaving later objects in place, and reaches
            // the caller.
            foreach (ParseObject po in deleteList)
            {
                try
                {
                    await po.DeleteAsync();
                }
                catch (ParseException e)
                {
                    if (e.Code == ParseException.ErrorCode.ObjectNotFound)
                    {
                        GlobalLogger.Logger.Error(e, $"Deleting an {cloudClassName} Object with keys {KeyMapToString(keyMap)} not found");
                        // I find this ok to ignore - could get called when we are starting a new live stream set.
                    }
                    else
                    {
                        GlobalLogger.Logger.Error(e, $"Deleting an {cloudClassName} Object with keys {KeyMapToString(keyMap)} not found");

                        GlobalLogger.Logger.Error(e, $"Parse error on delete of ");
                        throw;
                    }
                }
            }
        }

        /// <summary>
        ///  keep the parse calls all in one thread;
        /// </summary>
        /// <param name="parseObject"></param>
        public static async Task SaveParseObjectAsync(ParseObject parseObject)
        {
            if (_TraceCloudFeeds)
            {
                GlobalLogger.Logger.Debug($"Saving {parseObject.ClassName}:{parseObject.ObjectId}");
                foreach (KeyValuePair<string, object> entry in parseObject) GlobalLogger.Logger.Debug($"{entry.Key} : {entry.Value} ");
            }
            // SaveAsync creates the object on the server if it has no ObjectId, and otherwise
            // updates it.
            if (_SaveToCloud) await parseObject.SaveAsync();
        }

        /// <summary>
        /// Builds text for log lines. Each pair wraps the text so far, so {a:1, b:2} gives "  + a +
        /// 1 " and then "   + a + 1  + b + 2 "; an empty map gives "".
        /// </summary>
        public static string KeyMapToString(Dictionary<string, object> keyMap)
        {
            string keys = "";
            foreach (KeyValuePair<String, object> kp in keyMap)
            {
                keys = $" {keys} + {kp.Key} + {kp.Value} ";
            }
            return keys;
        }

        /// <summary>
        ///  Return an existing or new Parse Object based on three key values
        /// </summary>
        /// <param name="cloudClassName"></param>
        /// <param name="cloudIdKey"></param>
        /// <param name="mainEventCloudGuid"></param>
        /// <param name="classIdKey"></param>
        /// <param name="firstResultClassId"></param>
        /// <param name="backNoKey"></param>
        /// <param name="firstResultBackNo"></param>
        /// <returns></returns>
        public static async Task<ParseObject> FindUniqueObjectWithThreeKeys(string cloudClassName, string cloudIdKey, string mainEventCloudGuid, string classIdKey, string firstResultClassId, string backNoKey, int firstResultBackNo)
        {
            if (!_SaveToCloud) return new ParseObject(cloudClassName);
            // All three pairs must match. backNoKey is compared with an int value, and the other
            // two keys with strings.
            var finderQuery = ParseObject.GetQuery(cloudClassName)
                  .WhereEqualTo(cloudIdKey, mainEventCloudGuid)
                  .WhereEqualTo(classIdKey, firstResultClassId)
                  .WhereEqualTo(backNoKey, firstResultBackNo);
            IEnumerable<ParseObject> list = await finderQuery.FindAsync();
            // No match gives a new unsaved object. With several matches, an error is logged and
            // the first one the server returned is used.
            if (list == null || list.Count() < 1) return new ParseObject(cloudClassName);
            int count = list.Count();
            if (count > 1) GlobalLogger.Logger.Error("Non unique Cloud Object=%s with key values of %s=%s, %s=%s, %s=%s Count=%d");
            return list.First();
        }
        public static async Task<ParseObject> FindUniqueObjectAsync(string cloudClassName, string mainEventCloudGuid, Dictionary<string, object> keyValues)
        {
            if (!_SaveToCloud) return new ParseObject(cloudClassName);
            // The show key is always matched on the srcShowDb_showId column, and each pair in
            // keyValues adds one more filter.
            var finderQuery = ParseObject.GetQuery(cloudClassName)
                  .WhereEqualTo("srcShowDb_showId", mainEventCloudGuid);
            foreach (KeyValuePair<string, object> keyValue in keyValues)
            {
                finderQuery = finderQuery.WhereEqualTo(keyValue.Key, keyValue.Value);
            }
            IEnumerable<ParseObject> list = await finderQuery.FindAsync();
            if (list == null || list.Count() < 1) return new ParseObject(cloudClassName);
            int count = list.Count();
            if (count > 1) GlobalLogger.Logger.Error("Non unique Cloud Object=%s with key values of %s=%s, %s=%s, %s=%s Count=%d");
            return list.First();
        }

        /// <summary>
        /// Unlike the FindUnique methods, this returns every match and not only the first; the list
        /// has one new object only when nothing matched.
        /// </summary>
        public static async Task<IEnumerable<ParseObject>> GetExistingObjectsOrCreateOneWithTwoKeys(
            string cloudClassName, string cloudIdKey, string mainEventCloudGuid,
            string secondKeyName, string secondKeyValue)
        {
            if (!_SaveToCloud)
            {
                return new List<ParseObject> {new ParseObject(cloudClassName)};
            }
            var finderQuery = ParseObject.GetQuery(cloudClassName)
                    .WhereEqualTo(cloudIdKey, mainEventCloudGuid)
                    .WhereEqualTo(secondKeyName, secondKeyValue);
            IEnumerable<ParseObject> list = await finderQuery.FindAsync();
            // No match gives a list of one new unsaved object of the class.
            if (list == null || list.Count() < 1)
            {
                return new List<ParseObject> { new ParseObject(cloudClassName) };
            }
            return list;
        }
        public static async Task<IEnumerable<ParseObject>> GetExistingObjectListOrCreateOne(string cloudClassName, string cloudIdKey, Dictionary<string, string> keyValues)
        {
            if (!_SaveToCloud)
            {
                List<ParseObject> returnList = new List<ParseObject>();
                returnList.Add(new ParseObject(cloudClassName));
                return returnList;
            }
            // Here cloudIdKey is the value compared with the srcShowDb_showId column, not a column
            // name as in the other finders.
            var finderQuery = ParseObject.GetQuery(cloudClassName).WhereEqualTo("srcShowDb_showId", cloudIdKey);
            foreach (KeyValuePair<string, string> keyValue in keyValues)
            {
                finderQuery = finderQuery.WhereEqualTo(keyValue.Key, keyValue.Value);
            }
            IEnumerable<ParseObject> list = await finderQuery.FindAsync();
            if (list == null || list.Count() < 1)
            {
                List<ParseObject> returnList = new List<ParseObject>();
                returnList.Add(new ParseObject(cloudClassName));
                return returnList;
            }
            return list;
        }

        /// <summary>
        /// Returns an existing ParseObject or creates a new one
        /// This one is used by members who only have one id and no key field.
        /// </summary>
        /// <param name="cloudClassName"></param>
        /// <param name="keyValues"></param>
        /// <returns></returns>
        public static async Task<ParseObject> GetExistingObjectOrCreateOne(string cloudClassName, Dictionary<string, object> keyValues)
        {
            if (!_SaveToCloud)
            {
                return new ParseObject(cloudClassName);
            }
            // There is no show-key filter, only the given pairs, so an empty dictionary yields the
            // first object of the class.
            var finderQuery = ParseObject.GetQuery(cloudClassName);
            foreach (KeyValuePair<string, object> keyValue in keyValues)
            {
                finderQuery = finderQuery.WhereEqualTo(keyValue.Key, keyValue.Value);
            }
            // FirstOrDefaultAsync gives null when nothing matches instead of throwing, and that
            // null is what leads to creating a new object.
            ParseObject returnObj = await finderQuery.FirstOrDefaultAsync();
            if (returnObj == null)
            {
                returnObj = ParseObject.Create(cloudClassName);
            }
            return returnObj;
        }

        /// <summary>
        /// Returns null when the test query succeeds, or else a message for the user.
        /// </summary>
        public static string SetupAndValidateCloud(string cloudSetupJson)
        {
            CloudSetupParms setupParms = JsonConvert.DeserializeObject<CloudSetupParms>(cloudSetupJson);
            SetUp(setupParms.cloudDataBase, setupParms.cloudConnectionAdjMSecs);
            // The test query only passes if an HSShow with this show key exists; a missing show
            // fails just like an unreachable server.
            var finderQuery = ParseObject.GetQuery("HSShow").WhereEqualTo("srcShowDb_showId", setupParms.mainEventCloudKey);
            try
            {
                // A query still pending after 9 seconds fails as a faulted one does.
                if (!finderQuery.FirstAsync().Wait(9000)) throw new TimeoutException();
            }
            catch
            {
                // MessageBox.Show blocks this thread until the user closes the box, and the log
                // line and the returned message come after that.
                MessageBox.Show($"Problem connecting to the cloud, the cloud key we recieved was {setupParms.mainEventCloudKey} for {setupParms.cloudDataBase} Database with an timing adjustment of {setupParms.cloudConnectionAdjMSecs}.");
                GlobalLogger.Logger.Error($"Could not connect to Cloud with database {setupParms.cloudDataBase} and cloudKey {setupParms.mainEventCloudKey} with {setupParms.cloudConnectionAdjMSecs} millisecond cloud adjustment");
                return "Problem connecting to the cloud. Verify this server can reach the internet and make sure you have the correct cloud keys.";
            }

            return null;
        }

        /// <summary>
        /// padLock and executingTask are shared by every caller of UpsertRsncGoWorkingOrder in the
        /// process.
        /// </summary>
        private static object padLock = new Object();
        private static Task executingTask;
        /// <summary>
        /// Callers that arrive while a write is running wait for it, then write their own JSON; the
        /// writes run one at a time.
        /// </summary>
        public static void UpsertRsncGoWorkingOrder(string goWorkingOrderExtSrcDtoJson)
        {
            lock (padLock)
            {
                if (executingTask == null || executingTask.IsCompleted)
                {
                    // A new writer and DTO are made for each write. Malformed JSON throws here,
                    // inside the lock, before any write starts.
                    IShowDataWriter writer = new FwShowDataWritter.FWShowDataWriter();
                    FwpGoWorkingOrderSrcDto fwpGoWorkingOrderSrcDto = FwpGoWorkingOrderSrcDto.FromJsonString(goWorkingOrderExtSrcDtoJson);
                    executingTask = writer.WriteFwpGoWorkingOrderAsync(fwpGoWorkingOrderSrcDto);
                }
                // Blocks the caller, and the lock, until this call's write finishes; a failed write
                // rethrows here as an AggregateException.
                executingTask.Wait();
            }
        }
        /// <summary>
        /// Sends the text to the Debug log as it is.
        /// </summary>
        public static void logme(string s)
        {
            GlobalLogger.Logger.Debug(s);
        }
        private static object padLockResult = new Object();
        private static Task executingResultTask;
        public static void UpsertRsncRunResult(string runResultExtDtoJson)
        {
            lock (padLockResult)
            {
                // Same single-write rule as the working order: an overlapping result waits its turn.
                if (executingResultTask == null || executingResultTask.IsCompleted)
                {
                    IShowDataWriter writer = new FwShowDataWritter.FWShowDataWriter();
                    FwpRunResultSrcDto fwpRunResultSrcDto = FwpRunResultSrcDto.FromJsonString(runResultExtDtoJson);
                    // Every result written here is marked as having all judges reported.
                    fwpRunResultSrcDto.rrExtDto.isAllJudgesReported = true;
                    // For "Class Finals", the active-entry count is the length of the entry list,
                    // so 12 entries give 12; every other calc type gets -1.
                    if (fwpRunResultSrcDto.rrExtDto.resultCalcType == "Class Finals")
                    {
                        fwpRunResultSrcDto.rrExtDto.totalActiveEntries = fwpRunResultSrcDto.rrExtDto.singleEntryResultList.Count;
                    }
                    else
                    {
                        fwpRunResultSrcDto.rrExtDto.totalActiveEntries = -1;
                    }
                    // drawNo is parsed from the display text with the current culture, so "7"
                    // gives 7.0. Text that is not a number throws inside the lock, and then
                    // nothing is written.
                    foreach (SingleEntryResultExtDto se in fwpRunResultSrcDto.rrExtDto.singleEntryResultList) { se.drawNo = Double.Parse(se.orderingDisplayText); }
                    // The show key is passed beside the DTO, taken from its own rrExtDto.
                    executingResultTask = writer.WriteRunResultSetAsync(fwpRunResultSrcDto.rrExtDto.mainEventCloudKey, fwpRunResultSrcDto);
                }
                executingResultTask.Wait();
            }
        }
        private static object padLockActivity = new Object();
        private static Task executingActivityTask;

        /// <summary>
        /// create the site activity
        /// </summary>
        /// <param name="siteActivityExtDtoJson"></param>
        public static void UpsertRsncSiteActivity(string siteActivityExtDtoJson)
        {
            GlobalLogger.Logger.Debug("UpsertRsnc");
            // Any failure here, parse or write, is logged and rethrown, so that, as in the other
            // upserts, it reaches the caller.
            try
            {
                lock (padLockActivity)
                {
                    if (executingActivityTask == null || executingActivityTask.IsCompleted)
                    {
                        IShowDataWriter writer = new FwShowDataWritter.FWShowDataWriter();
                        FwpSiteActivitySrcDto fwpSiteActivitySrcDto = FwpSiteActivitySrcDto.FromJsonString(siteActivityExtDtoJson);
                        // Twelve hours are added to startDate, so midnight becomes noon on the
                        // same day, as DateTextToDateTimePlus12Hours does for show dates.
                        // startDateTime then gets that same shifted value.
                        TimeSpan utcAdjHack = new TimeSpan(12, 0, 0);
                        fwpSiteActivitySrcDto.startDate = fwpSiteActivitySrcDto.startDate + utcAdjHack;
                        fwpSiteActivitySrcDto.startDateTime = fwpSiteActivitySrcDto.startDate;
                        executingActivityTask = writer.WriteSiteActivityAsync(fwpSiteActivitySrcDto);
                    }
                    executingActivityTask.Wait();
                }
            }
            catch (Exception e)
            {
                GlobalLogger.Logger.Error(e, e.Message);
                throw;
            }

        }

        /// <summary>
        /// Unlike the two-key version, an empty match list is returned as it is; only a null result
        /// becomes a list of one new object.
        /// </summary>
        public static async Task<IEnumerable<ParseObject>> GetExistingObjectsOrCreateOneWithThreeKeys(
            string cloudClassName, string cloudIdKey, string mainEventCloudGuid, string secondKeyName,
            string secondKeyValue, string thirdKeyName, string thirdKeyValue)
        {
            if (!_SaveToCloud)
            {
                return new List<ParseObject> { new ParseObject(cloudClassName) };
            }
            var finderQuery = ParseObject.GetQuery(cloudClassName)
                    .WhereEqualTo(cloudIdKey, mainEventCloudGuid)
                    .WhereEqualTo(secondKeyName, secondKeyValue)
                    .WhereEqualTo(thirdKeyName, thirdKeyValue);
            IEnumerable<ParseObject> list = await finderQuery.FindAsync();
            if (list == null)
            {
                return new List<ParseObject> { new ParseObject(cloudClassName) };
            }
            return list;
        }
        /// <summary>
        /// Deletes every object of four classes that carries this show key, one class after
        /// another; the HSShow object itself is left. Each Wait blocks, and a failure in one class
        /// stops the classes after it and reaches the caller as an AggregateException.
        /// </summary>
        public static void ClearShowData(string mainEventCloudKey)
        {
            var delParms = new Dictionary<string, object>();
            delParms.Add("srcShowDb_showId", mainEventCloudKey);
            DeleteCloudObjects("HSGroupResult", delParms).Wait();
            DeleteCloudObjects("HSIndividualResult", delParms).Wait();
            DeleteCloudObjects("HSDraw", delParms).Wait();
            DeleteCloudObjects("HSEvent", delParms).Wait();
        }

        public static void NameCurrentThread(string name)
        {
            // A .NET thread can be named only once, and a second set throws, so a named thread is
            // only logged about.
            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = name;
            }
            else
            {
                GlobalLogger.Logger.Info("Unable to name a previously named thread of {0} to {1}.",
                    Thread.CurrentThread.Name, name);
            }
        }

        public static void TraceThread(String msg)
        {
            // Logs the managed thread id, the name (which may be empty) and the message at Trace
            // level.
            GlobalLogger.Logger.Trace("Thread {0} {1}: {2}", Thread.CurrentThread.ManagedThreadId, Thread.CurrentThread.Name, msg);
        }

        /// <summary>
        /// Walks the exception and its InnerException chain. An AggregateException from Task.Wait
        /// that wraps a ParseException with ObjectNotFound gives false on the first step and true
        /// on the second.
        /// </summary>
        public static bool IsObjectNotFound(Exception e)
        {
            // Look for a ParseException straight off the stream or further in.
            Exception current = e;
            do
            {
                if (current is ParseException && ((ParseException)current).Code == ParseException.ErrorCode.ObjectNotFound)
                {
                    return true;
                }
                current = current.InnerException;
            }
            while (current != null);
            return false;
        }
    }
}
