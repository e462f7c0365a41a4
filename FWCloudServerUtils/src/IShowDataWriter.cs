/*
 * Declares two ways to push show data to the cloud: IShowDataWriter takes typed DTOs and returns
 * Tasks to await, while IShowDataWriterDll is synchronous and passes serialized text in and a
 * string result back.
 */
using FWCloudServerUtils.CloudDtos;
using ObtaZo.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace FWCloudServerUtils
{
  public interface IShowDataWriter
  {
    Task WriteSiteActivityAsync(FwpSiteActivitySrcDto fwpSa);

    Task WriteGoAsync(string mainEventGuid, GoDto goDto, DateTime postedDateTime);
    Task DeleteGoAsync(string mainEventGuid, string cloudGoId);

    Task WriteWorkingOrderAsync(string mainEventGuid, HSDrawDto workingOrder, Go EventGo, DateTime postedDateTime);

    Task WriteRunResultSetAsync(string mainEventCloudGuid, FwpRunResultSrcDto srcDto);
    /// <summary>
    /// Bulk form of WriteRunResultSetAsync, taking any sequence of source DTOs for one main event.
    /// </summary>
    Task WriteAllRunResultSetsAsync(string mainEventCloudGuid, IEnumerable<FwpRunResultSrcDto> srcDtos);

    Task WriteFwpGoWorkingOrderAsync(FwpGoWorkingOrderSrcDto fwpGoWorkingOrderSrcDto);
  }

  public interface IShowDataWriterDll
  {
    string GetFwCloudFeederVersion();

    /// <summary>
    /// Like the other members here, returns its outcome as a string, so callers read that string
    /// rather than a typed result.
    /// </summary>
    string ValidateCloudSetup(string mainEventCloudKey);

    string UpsertEventLocations(string siteActivityLocationListJson);
    string UpsertMainLocation(string siteActivityLocationJson);

    string UpsertSiteActivityList(string siteActivityListJson);
    string UpsertSiteActivity(string siteActivityJson);

    string RemoveSiteActivity(string mainEventActivityId, string siteActivityId);

    string UpsertEntryList(string entryListJson);
    string UpsertEntry(string entryJson);
    string DeleteEntry(string mainEventCloudKey, string entryId);

    /// <summary>
    /// Takes the working order as one string, unlike WriteWorkingOrderAsync above, which needs a
    /// DTO and the Go.
    /// </summary>
    string UpsertGoWorkingOrder(string classGoWorkingOrder);
    
    string UpsertResult(string result);

    string ResultsInForAllJudgesForEntry(string mainEventCloudKey, string classId, int goNum, string entryId);
    string ResultsInForAllJudgesForRunGroup(string mainEventCloudKey, string classId, int goNum);

    string UpsertSiteActivityMessage(string mainEventCloudKey, string siteActivityId, string message);

  }
}
