/*
 * Names the keys and fixed values of a cloud result record held as a string-keyed dictionary
 * instead of typed properties: cloud class names, result types, class and go identifiers,
 * per-entry list fields, statuses and scoring fields. Being abstract, only derived types carry the
 * results map.
 */
using System.Collections.Generic;

namespace FWCloudServerUtils.CloudDtos
{
	public abstract class ResultCloudDto
	{
		public const string INDI_RESULT_CLOUD_CLASS_NAME = "HSIndividualResult";
		public const string TOP_RESULT_CLOUD_CLASS_NAME = "HSTopResult";
		public const string GROUP_RESULT_CLOUD_CLASS_NAME = "HSGroupResult";

		/// <summary>
		/// Key under which one of the five TYPE_ values below is stored.
		/// </summary>
		public const string RESULT_TYPE = "resultType";
		public const string TYPE_SCORED = "Scored";
		public const string TYPE_TIMED = "Timed";
		public const string TYPE_JUMPED = "Jumped";
		public const string TYPE_RANKED = "Ranked";
		public const string TYPE_SORTED = "Sorted";
		
		public const string MAIN_EVENT_CLOUD_ID = "srcShowDb_showId";
		public const string CLASS_ID = "classId";
		public const string CLASS_CD = "classCd";
		public const string GO_CD = "goCd";
		public const string FINAL_LEVEL = "finalLevel";
		public const string SPLIT_NO = "splitNo";
		public const string READY_AT = "readyAt";

		public const string LIST = "resultList";
		public const string DRAW_NO = "drawNo";
		public const string BACK_NO = "backNo";
		public const string JUDGE_ASSN_ID = "judgeAssnId";
		public const string JUDGE_ASSN = "judgeAssn";
		public const string ENTRY_IDS = "entryIds";
		public const string EXHIB_NAME = "exhibName";
		public const string HORSE_NAME = "horseName";
		public const string OWNERS = "owners";
		public const string OWNERS_CITY_STATE_TO_STRING = "ownersCity";
		public const string partyDisplayLines = "partyDisplayLines";
		public const string RESULT_AS_STRING_MSG = "resultMsg";

		/// <summary>
		/// Key for an entry's status; the STATUS_ strings below are its values.
		/// </summary>
		public const string STATUS = "resultStatus";
		public const string STATUS_ACTIVE = "Active";
		public const string STATUS_SCRATCHED = "Scratched";
		public const string STATUS_ZERO_SCORE = "Zero Score";
		public const string STATUS_NO_SCORE = "No Score";
		public const string STATUS_DISQUALIFIED = "Disqualified";
		public const string EST_JUDGED_AT = "estJudgedAt";

		public const string SORTABLE_SCORE = "sortableScore";
		public const string PLACE = "place";
		public const string PLACE_STR = "placeStr";
		public const string MONEY_WON = "moneyWon";

		/// <summary>
		/// Each instance starts with its own empty map, and the field is public, so any code
		/// holding the object can add or replace entries.
		/// </summary>
		public Dictionary<string, object> results = new Dictionary<string, object>();

		/// <summary>
		/// Unlike the consts above, these static fields can be reassigned at run time and are read
		/// then, not copied into callers at compile time.
		/// </summary>
		public static string LIST_LABEL = "listLabel";
		public static string ENTRY_PARTY_LINES = "entryPartyLines";
		public static string DRAW_TEXT = "drawText";
		public static string CONCURRENT_GROUP_ID = "drawHeldWith";
	}
}
