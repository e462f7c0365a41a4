/*
 * Tests the FWCloudServerUtils layer beneath the JSON wrappers. FWShowDataWriter writes and
 * deletes gos, working orders and run-result sets from DTOs, and ServerUtils finds, creates and
 * deletes Parse objects, recognises not-found errors and logs. Each test blocks on tasks with Wait
 * or Result, then reads objects back through Cloud.Find under a key from Cloud.NewShowKey. Posting
 * times are UTC DateTimes, compared by ticks, not Kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using FWCloudServerUtils;
using FWCloudServerUtils.CloudDtos;
using FWCloudServerUtils.FwShowDataWritter;
using NLog;
using NLog.Config;
using NLog.Targets;
using Parse;
using Xunit;

namespace Backend.Tests
{
    public class CloudLibraryTests
    {
        /// <summary>
        /// Saves an object with the show key and one field through ServerUtils and waits, so the
        /// returned object has the ObjectId that later comparisons use.
        /// </summary>
        private static ParseObject Saved(string className, string showKey, string key, object value)
        {
            var parseObject = new ParseObject(className);
            parseObject["srcShowDb_showId"] = showKey;
            parseObject[key] = value;
            ServerUtils.SaveParseObjectAsync(parseObject).Wait();
            return parseObject;
        }

        [Fact]
        public void WriteGoAsyncReplacesTheEventAndDeleteGoAsyncRemovesIt()
        {
            string showKey = Cloud.NewShowKey();
            var writer = new FWShowDataWriter();
            var posted = new DateTime(2027, 3, 6, 9, 30, 0, DateTimeKind.Utc);
            var go = new GoDto { siteActivityId = "E1", classId = "401", goCd = "F", name = "Derby Finals", drawHeldWith = "G4" };

            // Writing the same go twice must leave one event for eventId E1. The go for class 402
            // gives the contrast for sectionTitle.
            writer.WriteGoAsync(showKey, go, posted).Wait();
            writer.WriteGoAsync(showKey, go, posted).Wait();
            writer.WriteGoAsync(showKey, new GoDto { siteActivityId = "E2", classId = "402", goCd = "1" }, posted).Wait();

            ParseObject hsEvent = Cloud.Find("HSEvent", "srcShowDb_showId", showKey, "eventId", "E1").Single();
            // goCd "F" is expected to give Final Go where goCd "1" gives Go 1. With no draw posted
            // yet, the draws message reads Not available.
            Assert.Equal("Final Go", hsEvent["sectionTitle"]);
            Assert.Equal("Derby Finals", hsEvent["name"]);
            Assert.Equal("Not available", hsEvent["goDrawsMsg"]);
            Assert.Equal(posted, hsEvent["goDataUpdatedAt"]);
            // Class 401 has this one go, and Parse reads the count back as a long.
            Assert.Equal(1L, hsEvent["classGosCount"]);

            writer.DeleteGoAsync(showKey, "E1").Wait();

            Assert.Empty(Cloud.Find("HSEvent", "srcShowDb_showId", showKey, "eventId", "E1"));
            Assert.Equal("Go 1", Cloud.Find("HSEvent", "srcShowDb_showId", showKey, "eventId", "E2").Single()["sectionTitle"]);
        }

        [Fact]
        public void WriteWorkingOrderAsyncPostsTheLegacyDraw()
        {
            string showKey = Cloud.NewShowKey();
            var writer = new FWShowDataWriter();
            var posted = new DateTime(2027, 3, 6, 8, 0, 0, DateTimeKind.Utc);
            // The go is written first, with drawHeldWith equal to the draw's classId, and that
            // event's messages are checked below.
            writer.WriteGoAsync(showKey, new GoDto { siteActivityId = "E3", classId = "403", goCd = "1", drawHeldWith = "403" }, posted).Wait();
            var draw = new HSDrawDto
            {
                classId = "403",
                goCd = "1",
                drawType = DrawCloudColumns.DRAW_TYPE_DRAW,
                draws = new[] { new DrawDto { backNo = 7, drawNo = 1, horseName = "Smart Chic" }, new DrawDto { backNo = 9, drawNo = 2 } },
            };

            // Writing the draw twice with the null argument must still leave one HSDraw at
            // finalLevel 0.
            writer.WriteWorkingOrderAsync(showKey, draw, null, posted).Wait();
            writer.WriteWorkingOrderAsync(showKey, draw, null, posted).Wait();

            ParseObject hsDraw = Cloud.Find("HSDraw", "srcShowDb_showId", showKey).Single();
            Assert.Equal(0L, hsDraw["finalLevel"]);
            Assert.Equal("Draws", hsDraw["drawType"]);
            Assert.Equal("Smart Chic", Cloud.List(hsDraw, "drawList")[0]["horseName"]);
            ParseObject hsEvent = Cloud.Find("HSEvent", "srcShowDb_showId", showKey).Single();
            Assert.Equal("Posted working order", hsEvent["goSummaryMsg"]);
            Assert.Equal("2 entries", hsEvent["goDrawsMsg"]);
            Assert.Equal(posted, hsEvent["goDrawsReadyAt"]);
        }

        [Fact]
        public void WriteGoWorkingOrderAsyncPostsTheWorkingOrder()
        {
            string showKey = Cloud.NewShowKey();
            // The HSDraw is found by the group id as classId and by goCd from the outer DTO.
            var workingOrder = new FwpGoWorkingOrderSrcDto
            {
                goCd = "2",
                _srcWOExtDto = new GoWorkingOrderExtDto { mainEventCloudKey = showKey, concurrentActivityGroupId = "G5", type = "Splits", publishedAtUnixTimeInSecs = 60 },
            };
            // Add goes to the list the DTO already holds, with no list assigned here.
            workingOrder._srcWOExtDto.entryWorkingOrderExtList.Add(new EntryWorkingOrderExtDto { entryNo = 3, locationText = "Arena 2" });

            new FWShowDataWriter().WriteGoWorkingOrderAsync(workingOrder).Wait();

            ParseObject hsDraw = Cloud.Find("HSDraw", "srcShowDb_showId", showKey, "classId", "G5", "goCd", "2").Single();
            // publishedAtUnixTimeInSecs 60 is one minute after the Unix epoch, which gives 00:01
            // on 1 January 1970.
            Assert.Equal(new DateTime(1970, 1, 1, 0, 1, 0), hsDraw["readyAt"]);
            Assert.Equal("Arena 2", Cloud.List(hsDraw, "drawList").Single()["locationText"]);
        }

        [Fact]
        public void WriteAllRunResultSetsAsyncWritesEachSet()
        {
            string showKey = Cloud.NewShowKey();
            IShowDataWriter writer = new FWShowDataWriter();
            // The two sets differ only in listLabel, and each must become its own HSGroupResult.
            // The nested initializer singleEntryResultList = { ... } calls Add on the DTO's
            // existing list.
            FwpRunResultSrcDto[] sets = new[] { "Finals", "Semi-Final" }.Select(label => new FwpRunResultSrcDto
            {
                goCd = "1",
                listLabel = label,
                rrExtDto = new RunResultExtDto
                {
                    mainEventCloudKey = showKey,
                    classId = "404",
                    resultCalcType = "Go Finals",
                    singleEntryResultList = { new SingleEntryResultExtDto { entryId = "E9", entryNo = 9, orderingDisplayText = "1" } },
                },
            }).ToArray();

            writer.WriteAllRunResultSetsAsync(showKey, sets).Wait();

            List<ParseObject> results = Cloud.Find("HSGroupResult", "srcShowDb_showId", showKey);
            Assert.Equal(new[] { "Finals", "Semi-Final" }, results.Select(r => (string)r["listLabel"]).OrderBy(l => l));
            // judgeAssn is expected to be OPEN though none was given, and writing result sets
            // alone creates no HSEvent.
            Assert.All(results, r => Assert.Equal("OPEN", r["judgeAssn"]));
            Assert.Empty(Cloud.Find("HSEvent", "srcShowDb_showId", showKey));
        }

        [Fact]
        public void TheLookUpsGiveTheFoundObjectOrANewOne()
        {
            string showKey = Cloud.NewShowKey();
            // The object is saved again with backNo and goCd, so every lookup below can match on
            // any of these fields.
            ParseObject saved = Saved("HSEvent", showKey, "classId", "405");
            saved["backNo"] = 4;
            saved["goCd"] = "1";
            ServerUtils.SaveParseObjectAsync(saved).Wait();

            Assert.Equal(saved.ObjectId, ServerUtils.FindUniqueObjectWithThreeKeys("HSEvent", "srcShowDb_showId", showKey, "classId", "405", "backNo", 4).Result.ObjectId);
            Assert.Equal(saved.ObjectId, ServerUtils.FindUniqueObjectAsync("HSEvent", showKey, new Dictionary<string, object> { { "classId", "405" } }).Result.ObjectId);
            Assert.Equal(saved.ObjectId, ServerUtils.GetExistingObjectsOrCreateOneWithTwoKeys("HSEvent", "srcShowDb_showId", showKey, "classId", "405").Result.Single().ObjectId);
            Assert.Equal(saved.ObjectId, ServerUtils.GetExistingObjectsOrCreateOneWithThreeKeys("HSEvent", "srcShowDb_showId", showKey, "classId", "405", "goCd", "1").Result.Single().ObjectId);
            Assert.Equal(saved.ObjectId, ServerUtils.GetExistingObjectListOrCreateOne("HSEvent", showKey, new Dictionary<string, string> { { "goCd", "1" } }).Result.Single().ObjectId);
            // Only the show key is given, and it matches because the show holds just this one
            // object.
            Assert.Equal(saved.ObjectId, ServerUtils.GetExistingObjectOrCreateOne("HSEvent", new Dictionary<string, object> { { "srcShowDb_showId", showKey } }).Result.ObjectId);

            // With keys that match nothing, each helper returns a new HSEvent without saving it.
            // ObjectId stays null, and later lookups in this array still find nothing.
            ParseObject[] created =
            {
                ServerUtils.FindUniqueObjectWithThreeKeys("HSEvent", "srcShowDb_showId", showKey, "classId", "405", "backNo", 5).Result,
                ServerUtils.FindUniqueObjectAsync("HSEvent", showKey, new Dictionary<string, object> { { "classId", "406" } }).Result,
                ServerUtils.GetExistingObjectOrCreateOne("HSEvent", new Dictionary<string, object> { { "srcShowDb_showId", showKey }, { "classId", "406" } }).Result,
                ServerUtils.GetExistingObjectsOrCreateOneWithTwoKeys("HSEvent", "srcShowDb_showId", showKey, "classId", "406").Result.Single(),
                ServerUtils.GetExistingObjectListOrCreateOne("HSEvent", showKey, new Dictionary<string, string> { { "goCd", "2" } }).Result.Single(),
            };
            Assert.All(created, parseObject => Assert.Equal("HSEvent", parseObject.ClassName));
            Assert.All(created, parseObject => Assert.Null(parseObject.ObjectId));
        }

        [Fact]
        public void DeleteCloudObjectsDeletesEveryMatch()
        {
            string showKey = Cloud.NewShowKey();
            Saved("HSDraw", showKey, "goCd", "1");
            Saved("HSDraw", showKey, "goCd", "1");
            Saved("HSDraw", showKey, "goCd", "2");

            // Both goCd 1 draws match and must both be deleted, not just the first.
            ServerUtils.DeleteCloudObjects("HSDraw", new Dictionary<string, object> { { "srcShowDb_showId", showKey }, { "goCd", "1" } }).Wait();

            Assert.Equal("2", Cloud.Find("HSDraw", "srcShowDb_showId", showKey).Single()["goCd"]);
        }

        [Fact]
        public void IsObjectNotFoundLooksThroughWrappingExceptions()
        {
            Cloud.NewShowKey();
            // FirstAsync with no match fails with Parse's object-not-found error, and Wait wraps
            // that in an AggregateException.
            AggregateException notFound = Assert.Throws<AggregateException>(() => ParseObject.GetQuery("HSShow").WhereEqualTo("srcShowDb_showId", "none").FirstAsync().Wait());

            Assert.True(ServerUtils.IsObjectNotFound(notFound));
            // A ParseException with another code, and an exception with no ParseException inside,
            // must both count as not a not-found.
            Assert.False(ServerUtils.IsObjectNotFound(new AggregateException(new ParseException((ParseException.ErrorCode)137, "duplicate value"))));
            Assert.False(ServerUtils.IsObjectNotFound(new InvalidOperationException("other")));
        }

        [Fact]
        public void TheLoggingHelpersWriteThroughTheGlobalLogger()
        {
            // Records each message as level|message, so the assertions can match whole lines.
            var memory = new MemoryTarget { Layout = "${level}|${message}" };
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(memory);
            LogManager.Configuration = config;
            try
            {
                ServerUtils.logme("checking in");
                var thread = new Thread(() =>
                {
                    // The first name sticks. The second call must leave feeder in place and log an
                    // Info line instead.
                    ServerUtils.NameCurrentThread("feeder");
                    ServerUtils.NameCurrentThread("other");
                    // Expected at Trace, starting with Thread and ending with the thread's name
                    // and the message.
                    ServerUtils.TraceThread("step one");
                });
                thread.Start();
                thread.Join();

                Assert.Equal("feeder", thread.Name);
                Assert.Contains("Debug|checking in", memory.Logs);
                Assert.Contains("Info|Unable to name a previously named thread of feeder to other.", memory.Logs);
                Assert.Contains(memory.Logs, line => line.StartsWith("Trace|Thread ") && line.EndsWith(" feeder: step one"));
                Assert.Equal("   + a + 1  + b + 2 ", ServerUtils.KeyMapToString(new Dictionary<string, object> { { "a", 1 }, { "b", 2 } }));
            }
            finally
            {
                // Clearing the configuration stops the memory target from catching later tests'
                // logs.
                LogManager.Configuration = null;
            }
        }
    }
}
