/*
 * Carries one go of a class as plain settable properties, with defaults of one go per class, no
 * bubble count, scores reported and the estimated start time hidden. FWShowDataWriter.WriteGoAsync
 * copies most of these properties onto an HSEvent cloud record, in some cases under a different
 * field name. For example, siteActivityId is stored as eventId and sequenceAtLocation as
 * actualOrder.
 */
using System;

namespace FWCloudServerUtils.CloudDtos
{
    public class GoDto
    {
        public string mainEventId { get; set; }
        public string location { get; set; }
        public string siteActivityId { get; set; }
        public string classId { get; set; }
        public string classNo { get; set; }
        public string siteActivitySlateId { get; set; }
        public string drawHeldWith { get; set; }
        public string goCd { get; set; }
        public string name { get; set; }

        public int classGosCount { get; set; } = 1;
        public DateTime startDateTime { get; set; } 
        public string resultType { get; set; }
        public string shortLabel { get; set; }
        public Int16 numRanked { get; set; }
        public int bubbleCnt { get; set; } = 0;
        public string discipline { get; set; }
        public string defaultScheduleGroup { get; set; }
        public bool reportScores { get; set; } = true;
        public string type { get; set; }
        public DateTime timeIn { get; set; } 
        public bool isEstimatedStartTimeShown { get; set; } = false;
        public string apprAssn { get; set; }
        public double sequenceAtLocation { get; set; }
        public string estimatedStartAtDesc { get; set; }
    }
}
