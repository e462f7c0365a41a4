/*
 * Describes one site activity (a class go) in the form WriteSiteActivityAsync writes to an HSEvent
 * record, together with its location, ordering, association and optional divisions. A null
 * divisionList means no divisions are written.
 */
using System.Collections.Generic;

namespace FWCloudServerUtils.CloudDtos
{
    public class SiteActivityExtDto
    {
        public string mainEventCloudKey;

        public string siteActivityId;
        public string siteActivitytype;
        public string scoreFormatType;
        public string siteActivityName;
        /// <summary>
        /// The writer stores this as drawHeldWith, linking together the gos that share one working
        /// order.
        /// </summary>
        public string concurrentActivityGroupId;

        public string locationId;
        public string locationText;
        public decimal latitude;
        public decimal longitude;

        // Ordering of Events at a Location on a date
        public double sortableOrder;
        public string assn;

        public string classId;
        public string classCd;
        public int goNo;

        public string discipline;
        public string defaultScheduleGroup;

        public string startDateText;
        public string estimatedStartAtDesc;

        public int highestQualifyingPlace;

        /// <summary>
        /// Defaults to visible, so only an explicit false hides the activity from the schedule.
        /// </summary>
        public bool isVisibleInSchedule = true;
        public IList<division> divisionList;
    }
    /// <summary>
    /// Each division becomes a label/offset map in the cloud record's division list.
    /// </summary>
    public class division
    {
        public string label;
        public double offset; // full precision
    }
}
