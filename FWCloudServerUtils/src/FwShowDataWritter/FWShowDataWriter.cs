/*
 * Writes show data to Parse cloud classes: HSEvent for gos, HSDraw for working orders, and
 * HSIndividualResult or HSGroupResult for result sets. Each write first deletes the existing
 * records that match its key fields, then saves a new object, so a repeated post replaces a record
 * instead of duplicating it. Working-order and result writes then update the matching HSEvent's
 * summary, ready-at and message fields. Several methods pause for ServerUtils.CloudDelayMSecs
 * between cloud calls.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

using Parse;

using ObtaZo.Models;
using FWUtils;
using FWCloudServerUtils.CloudDtos;

namespace FWCloudServerUtils.FwShowDataWritter
{
	public class FWShowDataWriter: IShowDataWriter
    {        
        /// <summary>
        /// Replaces the go's HSEvent, keyed by show and eventId (the site activity id). The draw
        /// and result message fields are reset to "Not available" until later working-order or
        /// result writes set them.
        /// </summary>
        public async Task WriteGoAsync(string mainEventGuid, GoDto activity, DateTime postedDateTime)
        {
            await ServerUtils.DeleteCloudObjects(
                "HSEvent", new Dictionary<string, object> {
                    { "srcShowDb_showId", mainEventGuid },
                    { "eventId", activity.siteActivityId }
                   
                });

            var hsEvent = new ParseObject("HSEvent");
            hsEvent["srcShowDb_showId"] = mainEventGuid;
            // For example, goCd "C" gives no section title, "F" gives "Final Go" and "2" gives "Go
            // 2".
            hsEvent["sectionTitle"] = sectionTitleText(activity.goCd);
            hsEvent["location"] = activity.location;
            hsEvent["eventId"] = activity.siteActivityId;
            hsEvent["classId"] = activity.classId;
            hsEvent["classCd"] = activity.classNo;
            hsEvent["slateOfClassesId"] = activity.siteActivitySlateId;
            hsEvent["drawHeldWith"] = activity.drawHeldWith;
            hsEvent["goCd"] = activity.goCd;
            hsEvent["name"] = activity.name;
            hsEvent["classGosCount"] = activity.classGosCount;
            hsEvent["startDateTime"] = activity.startDateTime;
            hsEvent["resultType"] = activity.resultType;
            hsEvent["shortLabel"] = activity.shortLabel;
            hsEvent["numRanked"] = activity.numRanked;
            hsEvent["bubbleCnt"] = activity.bubbleCnt;
            hsEvent["discipline"] = activity.discipline;
            hsEvent["defaultScheduleGroup"] = activity.defaultScheduleGroup;
            hsEvent["reportScores"] = activity.reportScores;

            // Stored as "HSClass" whatever activity.type holds.
            hsEvent["type"] = "HSClass";
            hsEvent["startDateTime"] = activity.startDateTime;
            hsEvent["apprAssn"] = activity.apprAssn;
            hsEvent["actualOrder"] = activity.sequenceAtLocation;  // For date order sorting

            // The timestamp is the caller's postedDateTime, not the current clock.
            hsEvent["goDataUpdatedAt"] = postedDateTime;
            hsEvent["goDrawsMsg"] = "Not available";
            hsEvent["goOngoingResultsMsg"] = "Not available";
            hsEvent["goOngoingTopResultsMsg"] = "Not available";
            hsEvent["goPostedResultsMsg"] = "Not available";
           
            // Waits at most 9 seconds; a save still pending then throws, as in
            // WriteSiteActivityAsync, so the caller sees a timeout as an error.
            if (!ServerUtils.SaveParseObjectAsync(hsEvent).Wait(9000))
            {
                throw new Exception($"Failed Save Go: class = {activity.classId}, go = {activity.goCd}");
            }
        }

        /// <summary>
        /// Replaces the go's HSEvent using values from both the source DTO and its saExtDto. Unlike
        /// WriteGoAsync, the delete matches show, classId and goCd, so any event for that class go
        /// is removed even if its eventId differs.
        /// </summary>
        public async Task WriteSiteActivityAsync(FwpSiteActivitySrcDto fwpSiteActivity)
        {
            SiteActivityExtDto eventExtDto = fwpSiteActivity.saExtDto;
            await ServerUtils.DeleteCloudObjects(
                "HSEvent", new Dictionary<string, object> {
                    { "srcShowDb_showId", eventExtDto.mainEventCloudKey },
                    { "classId", eventExtDto.classId },
                    { "goCd", fwpSiteActivity.goCd }
                });
            GlobalLogger.Logger.Info($"Deleted Site Activity: class = {eventExtDto.classId}, go = {fwpSiteActivity.goCd}");
            var hsEvent = new ParseObject("HSEvent");

            // Identification
            hsEvent["srcShowDb_showId"] = eventExtDto.mainEventCloudKey;
            hsEvent["type"] = "HSClass";
            hsEvent["sectionTitle"] = sectionTitleText(fwpSiteActivity.goCd);
            hsEvent["location"] = eventExtDto.locationText;

            hsEvent["eventId"] = eventExtDto.siteActivityId;
            hsEvent["classId"] = eventExtDto.classId;
            hsEvent["classCd"] = eventExtDto.classCd;

            // Activity Type
            hsEvent["resultType"] = eventExtDto.scoreFormatType;

            hsEvent["slateOfClassesId"] = fwpSiteActivity.siteActivitySlateId;
            // The working-order writers later find the events to update by this drawHeldWith value
            // and goCd.
            hsEvent["drawHeldWith"] = eventExtDto.concurrentActivityGroupId;
            hsEvent["goCd"] = fwpSiteActivity.goCd;
            // Time
            hsEvent["startDateTime"] = fwpSiteActivity.startDateTime;
            // startDate gets the same DateTime as startDateTime.
            hsEvent["startDate"] = fwpSiteActivity.startDateTime;
            hsEvent["isVisibleInSchedule"] = eventExtDto.isVisibleInSchedule;
            hsEvent["name"] = eventExtDto.siteActivityName;
            hsEvent["startTimeOfDayDesc"] = eventExtDto.estimatedStartAtDesc;
            // Each division is copied into a plain label/offset dictionary. When divisionList is
            // null, the field is left unset on the new record.
            if (eventExtDto.divisionList != null ) { 
                IList<IDictionary<string, object>> destDivisionList = new List<IDictionary<string, object>>();
                foreach (division srcDiv in eventExtDto.divisionList)
                {
                    IDictionary<string, object> destDiv = new Dictionary<string, object>();
                    destDiv["label"] = srcDiv.label;
                    destDiv["offset"] = srcDiv.offset;
                    destDivisionList.Add(destDiv);
                }
                hsEvent["divsionList"] = destDivisionList;
            }

            hsEvent["resultType"] = eventExtDto.scoreFormatType;
            hsEvent["shortLabel"] = fwpSiteActivity.siteActivtySlateShortLabel;
            hsEvent["discipline"] = eventExtDto.discipline;
            hsEvent["defaultScheduleGroup"] =  eventExtDto.defaultScheduleGroup;
            hsEvent["apprAssn"] = eventExtDto.assn;

            // This is the same field WriteGoAsync fills from sequenceAtLocation, so both paths
            // sort by actualOrder.
            hsEvent["actualOrder"] = eventExtDto.sortableOrder;

            // Stamped with the current UTC time here, while WriteGoAsync takes its time from the
            // caller.
            hsEvent["goDataUpdatedAt"] = DateTime.UtcNow;
            // The message fields are cleared to null here, not set to the "Not available" text
            // that WriteGoAsync uses.
            hsEvent["goDrawsMsg"] = null;
            hsEvent["goOngoingResultsMsg"] = null;
            hsEvent["goOngoingTopResultsMsg"] = null;
            hsEvent["goPostedResultsMsg"] = null;

            // Waits up to 9 seconds for the save. On timeout it logs an error and throws, so the
            // caller never treats an unsaved activity as written.
            if (ServerUtils.SaveParseObjectAsync(hsEvent).Wait(9000))
            {
                GlobalLogger.Logger.Debug($"Saved Site Activity: class = {eventExtDto.classId}, go = {fwpSiteActivity.goCd}");
            }
            else
            {
                GlobalLogger.Logger.Error($"Failed Save Site Activity: class = {eventExtDto.classId}, go = {fwpSiteActivity.goCd}");
                throw new Exception($"Failed Save Site Activity: class = {eventExtDto.classId}, go = {fwpSiteActivity.goCd}");
            }

        }

        /// <summary>
        /// Deletes the go's HSEvent, keyed by show and eventId as WriteGoAsync's delete is.
        /// </summary>
        public async Task DeleteGoAsync(string mainEventGuid, string eventId)
        {
            await ServerUtils.DeleteCloudObjects(
                "HSEvent", new Dictionary<string, object> {
                    { "srcShowDb_showId", mainEventGuid },
                    { "eventId", eventId }
                });
        }

        /// <summary>
        /// Returns object so that null can be stored as the title for goCd "C". "F" maps to "Final
        /// Go", and any other code x maps to "Go x".
        /// </summary>
        private object sectionTitleText(string activityGoCd)
        {
            if (activityGoCd == "C")
            {
                return null;
            }
            else if (activityGoCd == "F")
            {
                return "Final Go";
            }
            else return $"Go {activityGoCd}";
        }

        /// <summary>
        /// Picks the cloud class by resultCalcType. The four per-entry calculation types go to
        /// HSIndividualResult, and the finals types or any other value go to HSGroupResult.
        /// </summary>
        private string getCloudClassName(FwpRunResultSrcDto srcDto)
        {
            RunResultExtDto extResultDto = srcDto.rrExtDto;
            switch (extResultDto.resultCalcType)
            {
                case "Straight Run":
                case "Runs Average":
                case "Runs Composite":
                case "Combined Judges":
                    return "HSIndividualResult";
                case "Class Finals":
                case "Go Finals":
                    return "HSGroupResult";
                default:
                    return "HSGroupResult";
            }
        }

        /// <summary>
        /// Copies one entry's result into a cloud map, renaming some fields: place becomes
        /// placeStr, sortableOrder becomes sortableScore and scoreDisplayText becomes resultMsg. An
        /// entryNo of -1 means the entry has no back number, so backNo is stored as null.
        /// </summary>
        private static void AssignSingleResult(Dictionary<string, object> result, SingleEntryResultExtDto resultSrcDto)
        {
            if (resultSrcDto.entryNo != -1)
            {
                result["backNo"] = resultSrcDto.entryNo;
            }
            else { result["backNo"] = null; }
            result["resultStatus"] = resultSrcDto.entryStatus;
            result[ResultCloudDto.ENTRY_PARTY_LINES] = resultSrcDto.partyDisplayLines;
            result["moneyWon"] = resultSrcDto.moneyWon;
            result["placeStr"] = resultSrcDto.place;
            result["sortableScore"] = resultSrcDto.sortableOrder;
            result["drawNo"] = resultSrcDto.drawNo;
            result[ResultCloudDto.DRAW_TEXT] = resultSrcDto.orderingDisplayText;
            result["resultMsg"] = resultSrcDto.scoreDisplayText;
        }

        async Task IShowDataWriter.DeleteGoAsync(string mainEventGuid, string cloudGoId)
        {
            await DeleteGoAsync(mainEventGuid, cloudGoId);
        }

        /// <summary>
        /// Awaits each set in turn, so one set's delete and save finish before the next set starts.
        /// An empty sequence writes nothing.
        /// </summary>
        async Task IShowDataWriter.WriteAllRunResultSetsAsync(string mainEventCloudKey, IEnumerable<FwpRunResultSrcDto> srcDtos)
        {
            foreach (FwpRunResultSrcDto srcDto in srcDtos)
            {
                await WriteRunResultSetAsync(mainEventCloudKey, srcDto);
            }
        }

        /// <summary>
        /// Posts the working order through WriteFwpGoWorkingOrderAsync.
        /// </summary>
        public Task WriteGoWorkingOrderAsync(FwpGoWorkingOrderSrcDto fwpSrcDto)
        {
            return WriteFwpGoWorkingOrderAsync(fwpSrcDto);
        }

        /// <summary>
        /// Replaces one result set. It builds the key fields, waits, deletes matching records, then
        /// saves a new object whose resultList holds one map per entry result. When all judges have
        /// reported, it also updates the go's HSEvent summary fields.
        /// </summary>
        public async Task WriteRunResultSetAsync(string mainEventCloudGuid, FwpRunResultSrcDto fwpSrcDto)
        {
            var cloudClassName = getCloudClassName(fwpSrcDto);
            var srcExtDto = fwpSrcDto.rrExtDto;
            var firstResult = srcExtDto.singleEntryResultList.FirstOrDefault();
            // Individual results are stored one record per entry, so the back number becomes part
            // of the key. Group results are keyed only by show, class, go and list label.
            var isBackNoAKey = cloudClassName == "HSIndividualResult" || cloudClassName == "HSTopResult";

            Dictionary<string, object> keyValues = new Dictionary<string, object>();
            keyValues.Add("srcShowDb_showId", mainEventCloudGuid);
            keyValues.Add("classId", srcExtDto.classId);
            keyValues.Add("goCd", fwpSrcDto.goCd);
            keyValues.Add(ResultCloudDto.LIST_LABEL, fwpSrcDto.listLabel);
            // The value -2 is used only as a placeholder, because backKeyVal is read only when
            // isBackNoAKey is true.
            int backKeyVal = -2;
            if (isBackNoAKey)
            {
                // Only the first result decides the key, so an individual set needs at least one
                // result. With no back number (entryNo -1), entryId is parsed as an int instead.
                // For example, entryId "57" gives backNo 57. A non-numeric entryId throws a
                // FormatException.
                if (firstResult.entryNo == -1)
                {
                    backKeyVal = Int32.Parse(firstResult.entryId);
                }
                else
                {
                    backKeyVal = firstResult.entryNo;
                }
                keyValues.Add("backNo", backKeyVal);
                GlobalLogger.Logger.Info($"Writing Result: {cloudClassName}:{srcExtDto.classId} {fwpSrcDto.listLabel} back# {backKeyVal}");
            }
            else
            {
                GlobalLogger.Logger.Info($"Writing Result: {fwpSrcDto.listLabel} {cloudClassName}:{fwpSrcDto.listLabel} {srcExtDto.classId}");
            }

            // Pauses before the delete, as the other cloud writers in this class do.
            await Task.Delay(ServerUtils.CloudDelayMSecs);
            await ServerUtils.DeleteCloudObjects(cloudClassName, keyValues);

            var foundResult = new ParseObject(cloudClassName);

            IList<IDictionary<string, object>> destResults = new List<IDictionary<string, object>>();
            IList<string> entryIds = new List<string>();

            foreach (SingleEntryResultExtDto entryResult in srcExtDto.singleEntryResultList)
            {
                Dictionary<string, object> resultMap = new Dictionary<string, object>();
                entryIds.Add(entryResult.entryId);
                AssignSingleResult(resultMap, entryResult);
                destResults.Add(resultMap);
            }

            if (isBackNoAKey)
            {
                foundResult["backNo"] = backKeyVal;
            }

            foundResult["srcShowDb_showId"] = mainEventCloudGuid;
            foundResult["goCd"] = fwpSrcDto.goCd; 
            foundResult["readyAt"] = fwpSrcDto.recordedAt;
            foundResult["classId"] = srcExtDto.classId;
            foundResult["classCd"] = srcExtDto.classCd;
            foundResult[ResultCloudDto.CONCURRENT_GROUP_ID] = srcExtDto.concurrentActivityGroupId;
            foundResult["judgeAssnId"] = srcExtDto.judgeAssnNo;
            // judgeAssnId keeps the raw value, which may be null, while judgeAssn falls back to
            // "OPEN" when no association is set.
            foundResult["judgeAssn"] = srcExtDto.judgeAssnNo ?? "OPEN";
            foundResult[ResultCloudDto.LIST_LABEL] = fwpSrcDto.listLabel;
            foundResult["resultType"] = srcExtDto.scoreFormatType;
            // The saved entryIds come from the source DTO, not from the list built in the loop
            // above.
            foundResult["entryIds"] = fwpSrcDto.entryIds;
            foundResult["resultList"] = destResults;

            await ServerUtils.SaveParseObjectAsync(foundResult);
            await Task.Delay(ServerUtils.CloudDelayMSecs);

            // The go's HSEvent summary is updated only once every judge has reported. Partial
            // results are saved but leave the summary unchanged.
            if (srcExtDto.isAllJudgesReported)
            {
                var goEventKeys = new Dictionary<string, object>();
                goEventKeys.Add("classId", srcExtDto.classId);
                goEventKeys.Add("goCd", fwpSrcDto.goCd);
                await Task.Delay(ServerUtils.CloudDelayMSecs);
                // Looks up the go's HSEvent by show, classId and goCd.
                ParseObject cloudGo = await ServerUtils.FindUniqueObjectAsync(
                                                        "HSEvent",
                                                        mainEventCloudGuid,
                                                        goEventKeys);
                // An object without a goCd field is filled with its identifying fields and hidden
                // from the schedule, so a go known only through its results does not appear there.
                if (cloudGo.Keys.Contains("goCd") == false)
                {
                    cloudGo["srcShowDb_showId"] = srcExtDto.mainEventCloudKey;
                    cloudGo["classId"] = srcExtDto.classId; 
                    cloudGo["goCd"] = fwpSrcDto.goCd;  
                    cloudGo["drawHeldWith"] = srcExtDto.concurrentActivityGroupId;
                    cloudGo["isVisibleInSchedule"] = false;
                    cloudGo["resultType"] = srcExtDto.scoreFormatType;
                }

                DateTime recordedAt = fwpSrcDto.recordedAt;

                // The four per-entry types clear the ongoing messages and set their ready-at
                // times. The finals types set counts. For example, 15 active entries and 12
                // results give "Results in: 15 competed" and "12 placed". Any other type gets only
                // the timestamps set after the switch.
                switch (srcExtDto.resultCalcType)
                {
                    case "Straight Run":
                    case "Runs Average":
                    case "Runs Composite":
                    case "Combined Judges":
                        cloudGo["goOngoingResultsMsg"] = null;
                        cloudGo["goOngoingResultsReadyAt"] = recordedAt;
                        cloudGo["goOngoingTopResultsMsg"] = null;
                        cloudGo["goOngoingTopResultsReadyAt"] = recordedAt;
                        cloudGo["goSummaryMsg"] = "Results reported";
                        break;
                    case "Go Finals":
                    case "Class Finals":
                        cloudGo["goSummaryMsg"] = $"Results in: {srcExtDto.totalActiveEntries} competed";
                        cloudGo["goPostedResultsReadyAt"] = recordedAt;
                        cloudGo["goPostedResultsMsg"] = $"{srcExtDto.singleEntryResultList.Count} placed";
                        break;
                }
                cloudGo["goSummaryMsgAt"] = recordedAt;
                cloudGo["goDataUpdatedAt"] = recordedAt;

                await ServerUtils.SaveParseObjectAsync(cloudGo);
                await Task.Delay(ServerUtils.CloudDelayMSecs);
            }
            else
            {
                GlobalLogger.Logger.Debug($"Not all judges reported for Result {srcExtDto.classId} resultCnt = {srcExtDto.singleEntryResultList.Count}`");
            }
        }

        /// <summary>
        /// Turns each working-order entry into a draw map and replaces the HSDraw keyed by show,
        /// concurrent group and go. It then marks every HSEvent held with that group for that go as
        /// having posted draws.
        /// </summary>
        public async Task WriteFwpGoWorkingOrderAsync(FwpGoWorkingOrderSrcDto fwpWoDto)
        {
            GoWorkingOrderExtDto extWoDto = fwpWoDto._srcWOExtDto;
            IList<IDictionary<string, object>> destDraws = new List<IDictionary<string, object>>();

            foreach (EntryWorkingOrderExtDto srcDraw in extWoDto.entryWorkingOrderExtList)
            {
                IDictionary<string, object> draw = new Dictionary<string, object>();
                // A -1 entry number means there is no back number, so null is stored.
                if (srcDraw.entryNo != -1)
                {
                    draw["backNo"] = srcDraw.entryNo;
                }
                else {  draw["backNo"] = null; }
                // The entry's sortableOrder becomes drawNo, the field that orders the draw list.
                draw["drawNo"] = srcDraw.sortableOrder;
                draw["entryPartyLines"] = srcDraw.teamDisplayLines;
                draw["drawOrderMsg"] = srcDraw.orderingDisplayText;
                draw["locationText"] = srcDraw.locationText;
                draw["locationId"] = srcDraw.locationId;
                destDraws.Add(draw);
            }
            GlobalLogger.Logger.Info($"Write working order: classId = {extWoDto.concurrentActivityGroupId}, go = {fwpWoDto.goCd}");

            await Task.Delay(ServerUtils.CloudDelayMSecs);
            await ServerUtils.DeleteCloudObjects(
                "HSDraw", new Dictionary<string, object> {
                    { "srcShowDb_showId", extWoDto.mainEventCloudKey },
                    { "classId", extWoDto.concurrentActivityGroupId },
                    { "goCd", fwpWoDto.goCd }
                });
            
            var hsDraw = new ParseObject("HSDraw");
            hsDraw["srcShowDb_showId"] = extWoDto.mainEventCloudKey;
            // The concurrent group id is stored as classId, so one draw serves every go whose
            // drawHeldWith matches that group.
            hsDraw["classId"] = extWoDto.concurrentActivityGroupId;
            hsDraw["goCd"] = fwpWoDto.goCd;
            hsDraw["drawType"] = extWoDto.type;
            // readyAt is the published time, converted from Unix seconds.
            hsDraw["readyAt"] = FwpCommon.UnixTimeStampToDateTime(extWoDto.publishedAtUnixTimeInSecs);
            hsDraw["drawList"] = destDraws;

            await ServerUtils.SaveParseObjectAsync(hsDraw);
            await Task.Delay(ServerUtils.CloudDelayMSecs);
            // Finds the HSEvents for this show whose drawHeldWith and goCd match. The loop below
            // updates each one that comes back.
            IEnumerable<ParseObject> cloudHeldWithEvents =
                await ServerUtils.GetExistingObjectsOrCreateOneWithThreeKeys(
                    "HSEvent",
                    "srcShowDb_showId",
                    extWoDto.mainEventCloudKey,
                    "drawHeldWith",
                    extWoDto.concurrentActivityGroupId,
                    "goCd",
                    fwpWoDto.goCd);
            if (cloudHeldWithEvents !=  null) {
                foreach (var cloudEvent in cloudHeldWithEvents)
                {
                    cloudEvent["goSummaryMsg"] = "Posted working order";
                    // The summary time uses the machine's local clock, while goDrawsReadyAt uses
                    // the published time.
                    cloudEvent["goSummaryMsgAt"] = DateTime.Now;
                    cloudEvent["goDrawsReadyAt"] = FwpCommon.UnixTimeStampToDateTime(extWoDto.publishedAtUnixTimeInSecs);
                    // For example, 8 entries give "8 entries".
                    cloudEvent["goDrawsMsg"] = $"{destDraws.Count} entries";
                    // Each event is saved on its own, one after another.
                    await ServerUtils.SaveParseObjectAsync(cloudEvent);
                }
            }    
        }

        /// <summary>
        /// Writes a draw from an HSDrawDto. It copies every DrawDto field, replaces the HSDraw
        /// keyed by show, wo.classId and go, and then marks the matching HSEvents. Unlike
        /// WriteFwpGoWorkingOrderAsync, it does not pause between cloud calls, and all of its
        /// timestamps come from postedDateTime.
        /// </summary>
        public async Task WriteWorkingOrderAsync(string mainEventGuid, HSDrawDto wo, Go EventGo, DateTime postedDateTime)
        {
            IList<IDictionary<string, object>> destDraws = new List<IDictionary<string, object>>();

            foreach (DrawDto srcDraw in wo.draws)
            {
                IDictionary<string, object> draw = new Dictionary<string, object>();
                // backNo is copied as is, with no mapping of -1 to null as in the other
                // working-order writer.
                draw["backNo"] = srcDraw.backNo;
                draw["horseName"] = srcDraw.horseName;
                draw["drawNo"] = srcDraw.drawNo;
                draw["exhibName"] = srcDraw.exhibName;
                draw["owners"] = srcDraw.owners;
                draw["ownersCity"] = srcDraw.ownersCity;
                draw["ownersCityOnly"] = srcDraw.ownersCityOnly;
                draw["ownersStateOnly"] = srcDraw.ownersStateOnly;
                draw["splitNo"] = srcDraw.splitNo;
                draw["drawOrderMsg"] = srcDraw.drawOrderMsg;
                destDraws.Add(draw);
            }

            await ServerUtils.DeleteCloudObjects(
                "HSDraw", new Dictionary<string, object> {
                    { "srcShowDb_showId", mainEventGuid },
                    { "classId", wo.classId },
                    { "goCd", wo.goCd }
                });
            var hsDraw = new ParseObject("HSDraw");
            hsDraw["srcShowDb_showId"] = mainEventGuid;
            hsDraw["classId"] = wo.classId;
            hsDraw["drawType"] = wo.drawType;
            hsDraw["goCd"] = wo.goCd;
            // finalLevel is always written as 0 by this method.
            hsDraw["finalLevel"] = 0;
            hsDraw["readyAt"] = postedDateTime;
            hsDraw["drawList"] = destDraws;

            await ServerUtils.SaveParseObjectAsync(hsDraw);

            // Here wo.classId is matched against drawHeldWith, so gos held with this class also
            // receive the draw summary.
            IEnumerable<ParseObject> cloudHeldWithEvents =
                await ServerUtils.GetExistingObjectsOrCreateOneWithThreeKeys(
                    "HSEvent",
                    "srcShowDb_showId",
                    mainEventGuid,
                    "drawHeldWith",
                    wo.classId,
                    "goCd",
                    wo.goCd);
            if (cloudHeldWithEvents != null)
            {
                foreach (var cloudEvent in cloudHeldWithEvents)
                {
                    cloudEvent["goSummaryMsg"] = "Posted working order";
                    cloudEvent["goSummaryMsgAt"] = postedDateTime;
                    cloudEvent["goDrawsReadyAt"] = postedDateTime;
                    cloudEvent["goDrawsMsg"] = $"{destDraws.Count} entries";
                    await ServerUtils.SaveParseObjectAsync(cloudEvent);
                }
            }
        }
    }
}
