/*
 * Test helpers for the cloud tests, run against the local Parse Server through the Parse stub.
 * Each helper that touches the cloud first calls ServerUtils.SetUp with the Database name. A test
 * takes a fresh show key from NewShowKey, seeds HSClient objects with AddClient, and builds site
 * activity JSON with SiteActivity. It then reads back what was written with Find and List.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FWCloudServerUtils;
using Newtonsoft.Json;
using Parse;

namespace Backend.Tests
{
    /// <summary>
    /// The local cloud that stubs/cloud/with-cloud.sh runs, read and written through the Parse stub.
    /// </summary>
    public static class Cloud
    {
        public const string Database = "Test-1";

        /// <summary>
        /// A show key of its own for each test, so that tests never see each other's objects.
        /// </summary>
        public static string NewShowKey()
        {
            // Without FWCLOUD_SERVER_URL the tests stop here with a message naming the script,
            // before any request is sent.
            if (Environment.GetEnvironmentVariable("FWCLOUD_SERVER_URL") == null)
            {
                throw new InvalidOperationException("The cloud tests run under stubs/cloud/with-cloud.sh.");
            }
            ServerUtils.SetUp(Database, 0);
            return ShortGuid.NewShortGuid();
        }

        public static string Json(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static void AddClient(string fwClientKey, string sourceSystem)
        {
            ServerUtils.SetUp(Database, 0);
            var client = new ParseObject("HSClient");
            client["fwClientKey"] = fwClientKey;
            client["sourceSystem"] = sourceSystem;
            // Wait blocks until the object is saved, so a server error reaches the test as an
            // AggregateException wrapping the ParseException.
            client.SaveAsync().Wait();
        }

        /// <summary>
        /// The objects of a class that have every key and value given, in pairs.
        /// </summary>
        public static List<ParseObject> Find(string className, params object[] keysAndValues)
        {
            ParseQuery query = ParseObject.GetQuery(className);
            // The arguments must come in key, value pairs. For example, Find("HSClient",
            // "fwClientKey", "K1") adds one equality filter, and an odd count throws
            // IndexOutOfRangeException at i + 1.
            for (int i = 0; i < keysAndValues.Length; i += 2)
            {
                query = query.WhereEqualTo((string)keysAndValues[i], keysAndValues[i + 1]);
            }
            return query.FindAsync().Result.ToList();
        }

        public static List<Dictionary<string, object>> List(ParseObject parseObject, string key)
        {
            // Decode turns JSON arrays into List<object> and JSON objects into Dictionary<string,
            // object>, so this cast holds for a field that stores an array of plain objects.
            return ((IList<object>)parseObject[key]).Cast<Dictionary<string, object>>().ToList();
        }

        public static string SiteActivity(string showKey, string classId, string group, string name)
        {
            return Json(new
            {
                mainEventCloudKey = showKey,
                siteActivityId = "SA-" + classId,
                scoreFormatType = "Scored",
                siteActivityName = name,
                concurrentActivityGroupId = group,
                locationText = "Main Arena",
                sortableOrder = 2.5,
                classId,
                classCd = "C" + classId,
                goNo = 1,
                startDateText = "3/5/2027",
                divisionList = new[] { new { label = "Open", offset = 0.5 } },
            });
        }
    }
}
