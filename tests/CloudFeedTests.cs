/*
 * Runs FeederWrapper's JSON-in, string-out calls against the cloud reached through the Cloud
 * helper, then checks the Parse objects they leave. Each show uses a key from Cloud.NewShowKey,
 * and the Single and Empty checks depend on no other objects carrying that key. Here a null return
 * means success for the upserts and setup, SetupShow returns a key or a short code, and failures
 * come back as message strings. AtOnce fires calls on parallel threads to check that concurrent
 * upserts neither duplicate nor lose objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CHTest1Dll;
using Parse;
using Xunit;

namespace Backend.Tests
{
    public class CloudFeedTests
    {
        /// <summary>
        /// Handed to MessageBoxes.Closing. xUnit creates a new class instance per test, so the list
        /// starts empty in each test.
        /// </summary>
        private readonly List<string> captions = new List<string>();

        /// <summary>
        /// Builds the SetupShow JSON for a client and show name with fixed date texts, which the
        /// setup test expects back as noon on 5 and 7 March 2027.
        /// </summary>
        private static string ShowConfig(string fwClientKey, string showName)
        {
            return Cloud.Json(new
            {
                fwClientKey,
                sourceSystem = "HrsWin",
                showName,
                startDateText = "3/5/2027",
                endDateText = "3/7/2027",
                cloudDataBase = Cloud.Database,
                cloudConnectionAdjMSecs = 0,
            });
        }

        /// <summary>
        /// Makes the calls at once, each on a thread of its own, as the host's threads may, and
        /// gives what each returned.
        /// </summary>
        private static string[] AtOnce(params Func<string>[] calls)
        {
            // Each thread writes only its own slot, chosen by the index Select passes, so the
            // array needs no lock.
            var results = new string[calls.Length];
            // The barrier holds every thread at SignalAndWait until all of them arrive, so no call
            // starts before the last thread is running.
            var start = new Barrier(calls.Length);
            // Nothing here catches an exception from a call, and an unhandled exception on a
            // Thread ends the process.
            Thread[] threads = calls.Select((call, i) => new Thread(() => { start.SignalAndWait(); results[i] = call(); })).ToArray();
            foreach (Thread thread in threads) thread.Start();
            foreach (Thread thread in threads) thread.Join();
            return results;
        }

        [Fact]
        public void SetupShowCreatesTheShowOnceForARegisteredClient()
        {
            string client = Cloud.NewShowKey();
            Cloud.AddClient(client, "HrsWin");

            string showKey = FeederWrapper.SetupShow(ShowConfig(client, "Spring Classic"));

            // The test expects a 22-character key and one HSShow carrying it.
            Assert.Equal(22, showKey.Length);
            ParseObject show = Cloud.Find("HSShow", "srcShowDb_showId", showKey).Single();
            Assert.Equal("Spring Classic", show["name"]);
            Assert.Equal(new DateTime(2027, 3, 5, 12, 0, 0), show["startDateTime"]);
            Assert.Equal(new DateTime(2027, 3, 7, 12, 0, 0), show["endDateTime"]);
            // An identical second setup must return the same key and leave one HSShow for the
            // client.
            Assert.Equal(showKey, FeederWrapper.SetupShow(ShowConfig(client, "Spring Classic")));
            Assert.Single(Cloud.Find("HSShow", "fwClientKey", client));
        }

        [Fact]
        public void SetupShowSaysWhenTheClientOrTheInternetIsMissing()
        {
            string client = Cloud.NewShowKey();
            Assert.Equal("2", FeederWrapper.SetupShow(ShowConfig(client, "Unregistered")));

            // Binding to port 0 lets the OS pick a free port. Stopping the listener at once leaves
            // a loopback port that refuses connections.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string checkUrl = Environment.GetEnvironmentVariable("FWCLOUD_INTERNET_CHECK_URL");
            // The internet check now fails against the closed port, while AddClient below makes
            // the client known, so "1" can only mean no internet.
            Environment.SetEnvironmentVariable("FWCLOUD_INTERNET_CHECK_URL", $"http://127.0.0.1:{closedPort}/");
            try
            {
                Cloud.AddClient(client, "HrsWin");
                Assert.Equal("1", FeederWrapper.SetupShow(ShowConfig(client, "Offline")));
            }
            finally
            {
                // Restores the old value even when an assertion fails. If there was no old value,
                // passing null removes the variable again.
                Environment.SetEnvironmentVariable("FWCLOUD_INTERNET_CHECK_URL", checkUrl);
            }
            Assert.Empty(Cloud.Find("HSShow", "fwClientKey", client));
        }

        [Fact]
        public void SetupCloudWrapperFindsTheShowOrShowsTheProblem()
        {
            string client = Cloud.NewShowKey();
            Cloud.AddClient(client, "HrsWin");
            string showKey = FeederWrapper.SetupShow(ShowConfig(client, "Summer Classic"));

            // SetupCloudWrapper returns null for the key of a show just made and a message for an
            // unknown key. Only that failure adds to captions.
            string found = MessageBoxes.Closing(() => FeederWrapper.SetupCloudWrapper(Cloud.Json(new { cloudDataBase = Cloud.Database, mainEventCloudKey = showKey, cloudConnectionAdjMSecs = 0 })), captions);
            string missing = MessageBoxes.Closing(() => FeederWrapper.SetupCloudWrapper(Cloud.Json(new { cloudDataBase = Cloud.Database, mainEventCloudKey = "no-such-show", cloudConnectionAdjMSecs = 0 })), captions);

            Assert.Null(found);
            Assert.StartsWith("Problem connecting to the cloud.", missing);
            Assert.Single(captions);
            // Input that is not JSON fails with a different prefix and is called without the
            // MessageBoxes.Closing wrapper.
            Assert.StartsWith("FwCloudLib: Setting up the cloud failed", FeederWrapper.SetupCloudWrapper("not json"));

            // A cloud that takes the connection but never answers.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            // The listener never calls Accept, but the OS still completes connections into its
            // backlog. A request therefore connects, gets no reply, and has to end by timing out.
            listener.Start();
            string serverUrl = Environment.GetEnvironmentVariable("FWCLOUD_SERVER_URL");
            Environment.SetEnvironmentVariable("FWCLOUD_SERVER_URL", $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/");
            try
            {
                string silent = MessageBoxes.Closing(() => FeederWrapper.SetupCloudWrapper(Cloud.Json(new { cloudDataBase = Cloud.Database, mainEventCloudKey = showKey, cloudConnectionAdjMSecs = 0 })), captions);
                Assert.StartsWith("Problem connecting to the cloud.", silent);
            }
            finally
            {
                Environment.SetEnvironmentVariable("FWCLOUD_SERVER_URL", serverUrl);
                // Runs in finally after the URL is restored, so the port is freed even if the
                // assertion fails.
                listener.Stop();
            }
        }

        [Fact]
        public void UpsertSiteActivityReplacesTheGosEvent()
        {
            string showKey = Cloud.NewShowKey();

            // The second upsert repeats class 101 and group G1 with a new name. The Single lookup
            // below shows it replaced the event instead of adding one.
            Assert.Null(FeederWrapper.UpsertSiteActivityWrapper(Cloud.SiteActivity(showKey, "101", "G1", "Reining")));
            Assert.Null(FeederWrapper.UpsertSiteActivityWrapper(Cloud.SiteActivity(showKey, "101", "G1", "Open Reining")));

            ParseObject hsEvent = Cloud.Find("HSEvent", "srcShowDb_showId", showKey, "classId", "101", "goCd", "1").Single();
            Assert.Equal("Open Reining", hsEvent["name"]);
            Assert.Equal("Go 1", hsEvent["sectionTitle"]);
            Assert.Equal("G1", hsEvent["drawHeldWith"]);
            Assert.Equal("Main Arena", hsEvent["location"]);
            Assert.Equal(new DateTime(2027, 3, 5, 12, 0, 0), hsEvent["startDateTime"]);
            Dictionary<string, object> division = Cloud.List(hsEvent, "divsionList").Single();
            Assert.Equal("Open", division["label"]);
            Assert.Equal(0.5, division["offset"]);

            // Two classes upserted at the same moment must both be stored beside 101, with none
            // lost to the race.
            AtOnce(() => FeederWrapper.UpsertSiteActivityWrapper(Cloud.SiteActivity(showKey, "102", "G1", "Youth")),
                () => FeederWrapper.UpsertSiteActivityWrapper(Cloud.SiteActivity(showKey, "103", "G1", "Amateur")));
            Assert.Equal(new[] { "101", "102", "103" }, Cloud.Find("HSEvent", "srcShowDb_showId", showKey).Select(e => (string)e["classId"]).OrderBy(c => c));

            // A date text that is not a date makes parsing fail. The message carries the
            // FormatException, and no event is saved for class 104.
            string error = FeederWrapper.UpsertSiteActivityWrapper(Cloud.SiteActivity(showKey, "104", "G1", "Novice").Replace("3/5/2027", "someday"));
            Assert.StartsWith("FwCloudLib: Adding activity failed", error);
            Assert.Contains("FormatException", error);
            Assert.Empty(Cloud.Find("HSEvent", "srcShowDb_showId", showKey, "classId", "104"));
        }

        [Fact]
        public void UpsertGoWorkingOrderPostsTheDrawToTheGroupsEvents()
        {
            string showKey = Cloud.NewShowKey();
            FeederWrapper.UpsertSiteActivityWrapper(Cloud.SiteActivity(showKey, "201", "G2", "Youth"));
            FeederWrapper.UpsertSiteActivityWrapper(Cloud.SiteActivity(showKey, "202", "G2", "Amateur"));
            // entryNo -1 is expected to come out as a null backNo, and 12 as the long 12 that
            // Parse reads back for integers.
            string workingOrder = Cloud.Json(new
            {
                mainEventCloudKey = showKey,
                type = "Draws",
                concurrentActivityGroupId = "G2",
                goNo = 1,
                publishedAtUnixTimeInSecs = 1804248000L,
                entryWorkingOrderExtList = new object[]
                {
                    new { entryNo = 12, sortableOrder = 1.0, orderingDisplayText = "1", teamDisplayLines = new[] { "Ann Lee", "Smart Chic" } },
                    new { entryNo = -1, sortableOrder = 2.0, orderingDisplayText = "2", teamDisplayLines = new[] { "Bo Ray" } },
                },
            });

            // Posting the same order twice must still leave one HSDraw, found under classId G2
            // (the group id) and goCd "1" from goNo 1.
            Assert.Null(FeederWrapper.UpsertGoWorkingOrderWrapper(workingOrder));
            Assert.Null(FeederWrapper.UpsertGoWorkingOrderWrapper(workingOrder));

            ParseObject draw = Cloud.Find("HSDraw", "srcShowDb_showId", showKey, "classId", "G2", "goCd", "1").Single();
            Assert.Equal("Draws", draw["drawType"]);
            // publishedAtUnixTimeInSecs 1804248000 is expected back as noon on 5 March 2027.
            // DateTime equality compares ticks only, so Kind does not matter here.
            Assert.Equal(new DateTime(2027, 3, 5, 12, 0, 0), draw["readyAt"]);
            List<Dictionary<string, object>> draws = Cloud.List(draw, "drawList");
            Assert.Equal(12L, draws[0]["backNo"]);
            Assert.Null(draws[1]["backNo"]);
            Assert.Equal(new object[] { "Bo Ray" }, (IEnumerable<object>)draws[1]["entryPartyLines"]);
            // Both events drawn with G2 get the summary and entry count, since the order is posted
            // for the group.
            List<ParseObject> events = Cloud.Find("HSEvent", "srcShowDb_showId", showKey, "drawHeldWith", "G2");
            Assert.Equal(2, events.Count);
            Assert.All(events, e => Assert.Equal("Posted working order", e["goSummaryMsg"]));
            Assert.All(events, e => Assert.Equal("2 entries", e["goDrawsMsg"]));

            // new string[2] is two nulls, so both concurrent posts for goNo 2 and 3, which have no
            // entries, must succeed and each add its own HSDraw.
            Assert.Equal(new string[2], AtOnce(
                () => FeederWrapper.UpsertGoWorkingOrderWrapper(Cloud.Json(new { mainEventCloudKey = showKey, type = "Draws", concurrentActivityGroupId = "G2", goNo = 2 })),
                () => FeederWrapper.UpsertGoWorkingOrderWrapper(Cloud.Json(new { mainEventCloudKey = showKey, type = "Draws", concurrentActivityGroupId = "G2", goNo = 3 }))));
            Assert.Equal(new[] { "1", "2", "3" }, Cloud.Find("HSDraw", "srcShowDb_showId", showKey).Select(d => (string)d["goCd"]).OrderBy(g => g));
        }

        /// <summary>
        /// Builds run-result JSON for class 301, go 1, group G3, with one entry per ordering text.
        /// Entry i gets id "E"+i, entryNo 40+i, place i+1 and sortable order 220.5-i. For example,
        /// texts "1", "2", "3" give E0 to E2 with entryNo 40, 41 and 42.
        /// </summary>
        private static string RunResult(string showKey, string calcType, params string[] orderingTexts)
        {
            return Cloud.Json(new
            {
                mainEventCloudKey = showKey,
                classId = "301",
                classCd = "C301",
                goNo = 1,
                concurrentActivityGroupId = "G3",
                resultCalcType = calcType,
                scoreFormatType = "Scored",
                listLabel = "Finals",
                recordedAt = new DateTime(2027, 3, 5, 15, 0, 0, DateTimeKind.Utc),
                entryIds = orderingTexts.Select((t, i) => "E" + i),
                singleEntryResultList = orderingTexts.Select((t, i) => new
                {
                    entryId = "E" + i,
                    entryNo = 40 + i,
                    entryStatus = "Active",
                    place = (i + 1).ToString(),
                    sortableOrder = 220.5 - i,
                    orderingDisplayText = t,
                    scoreDisplayText = (220.5 - i).ToString(),
                }),
            });
        }

        [Fact]
        public void UpsertRunResultWritesIndividualAndGroupResults()
        {
            string showKey = Cloud.NewShowKey();
            FeederWrapper.UpsertSiteActivityWrapper(Cloud.SiteActivity(showKey, "301", "G3", "Derby"));

            // Two identical Straight Run posts must leave one individual result, whose ordering
            // text "3" is expected to become drawNo 3.
            Assert.Null(FeederWrapper.UpsertRunResultWrapper(RunResult(showKey, "Straight Run", "3")));
            Assert.Null(FeederWrapper.UpsertRunResultWrapper(RunResult(showKey, "Straight Run", "3")));
            Assert.Null(FeederWrapper.UpsertRunResultWrapper(RunResult(showKey, "Class Finals", "1", "2", "3")));
            string otherShowKey = Cloud.NewShowKey();
            Assert.Null(FeederWrapper.UpsertRunResultWrapper(RunResult(otherShowKey, "Straight Run", "3")));
            Assert.Null(FeederWrapper.UpsertRunResultWrapper(RunResult(otherShowKey, "Class Finals", "1", "2", "3")));

            ParseObject individual = Cloud.Find("HSIndividualResult", "srcShowDb_showId", showKey).Single();
            Assert.Equal(40L, individual["backNo"]);
            Assert.Equal(3.0, Convert.ToDouble(Cloud.List(individual, "resultList").Single()["drawNo"]));
            ParseObject group = Cloud.Find("HSGroupResult", "srcShowDb_showId", showKey).Single();
            Assert.Equal(new object[] { "E0", "E1", "E2" }, (IEnumerable<object>)group["entryIds"]);
            Assert.Equal(new object[] { 40L, 41L, 42L }, Cloud.List(group, "resultList").Select(r => r["backNo"]));
            ParseObject hsEvent = Cloud.Find("HSEvent", "srcShowDb_showId", showKey, "classId", "301").Single();
            // The event counts the three Class Finals entries. recordedAt was UTC 15:00, and since
            // equality ignores Kind, it matches.
            Assert.Equal("Results in: 3 competed", hsEvent["goSummaryMsg"]);
            Assert.Equal("3 placed", hsEvent["goPostedResultsMsg"]);
            Assert.Equal(new DateTime(2027, 3, 5, 15, 0, 0), hsEvent["goPostedResultsReadyAt"]);

            string thirdShowKey = Cloud.NewShowKey();
            // Individual and group writes for a third show, run at once, must both return null and
            // leave exactly one object of each kind.
            Assert.Equal(new string[2], AtOnce(() => FeederWrapper.UpsertRunResultWrapper(RunResult(thirdShowKey, "Straight Run", "3")),
                () => FeederWrapper.UpsertRunResultWrapper(RunResult(thirdShowKey, "Class Finals", "1", "2"))));
            Assert.Single(Cloud.Find("HSIndividualResult", "srcShowDb_showId", thirdShowKey));
            Assert.Single(Cloud.Find("HSGroupResult", "srcShowDb_showId", thirdShowKey));
        }

        [Fact]
        public void UpsertRunResultRefusesAnOrderThatIsNotANumber()
        {
            string showKey = Cloud.NewShowKey();

            // This show has no site activity. The non-numeric ordering text alone makes the write
            // fail, and this prefix has no space after the colon.
            string error = FeederWrapper.UpsertRunResultWrapper(RunResult(showKey, "Class Finals", "first"));

            Assert.StartsWith("FwCloudLib:Add result failed", error);
            Assert.Contains("FormatException", error);
            Assert.Empty(Cloud.Find("HSGroupResult", "srcShowDb_showId", showKey));
        }

        [Fact]
        public void ClearShowDataDeletesOnlyThatShowsObjects()
        {
            string showKey = Cloud.NewShowKey();
            string otherShowKey = Cloud.NewShowKey();
            // Each show gets one event, draw, individual result and group result before the clear.
            foreach (string key in new[] { showKey, otherShowKey })
            {
                FeederWrapper.UpsertSiteActivityWrapper(Cloud.SiteActivity(key, "301", "G3", "Derby"));
                FeederWrapper.UpsertGoWorkingOrderWrapper(Cloud.Json(new { mainEventCloudKey = key, type = "Draws", concurrentActivityGroupId = "G3", goNo = 1 }));
                FeederWrapper.UpsertRunResultWrapper(RunResult(key, "Straight Run", "1"));
                FeederWrapper.UpsertRunResultWrapper(RunResult(key, "Class Finals", "1"));
            }
            // More draws than a query gives in one page.
            for (int i = 0; i < 100; i++)
            {
                // These extra draws carry only the show key. They bring showKey to 101 draws, more
                // than the 100 a Parse query returns by default, so ClearShowData must reach past
                // the first page.
                var draw = new ParseObject("HSDraw");
                draw["srcShowDb_showId"] = showKey;
                draw.SaveAsync().Wait();
            }

            Assert.Null(FeederWrapper.ClearShowData(showKey));

            foreach (string className in new[] { "HSGroupResult", "HSIndividualResult", "HSDraw", "HSEvent" })
            {
                // The cleared show must have nothing left, while the other show keeps its single
                // object of each class.
                Assert.Empty(Cloud.Find(className, "srcShowDb_showId", showKey));
                Assert.Single(Cloud.Find(className, "srcShowDb_showId", otherShowKey));
            }
        }
    }
}
