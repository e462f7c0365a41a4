/*
 * Holds a class go's draw (HSDrawDto with its DrawDto rows) and the cloud field names for the
 * HSDraw records built from it. FWShowDataWriter.WriteWorkingOrderAsync turns each DrawDto into
 * one dictionary in the record's drawList.
 */
using System.Collections.Generic;

namespace FWCloudServerUtils.CloudDtos
{
    public class HSDrawDto
    {
        public string classId { get; set; }
        public string goCd { get; set; }
        public string runGroupId { get; set; }
        public string drawType { get; set; }
        /// <summary>
        /// WriteWorkingOrderAsync enumerates this without a null check, so it must be set, though
        /// it may be empty.
        /// </summary>
        public IEnumerable<DrawDto> draws { get; set; }
    }

    public class DrawDto
    {
        public string drawId { get; set; }
        /// <summary>
        /// A double, so a draw position can fall between whole numbers.
        /// </summary>
        public double drawNo { get; set; }
        public int splitNo { get; set; }
        public int backNo { get; set; }
        public string horseName { get; set; }
        public string exhibName { get; set; }
        public string owners { get; set; }
        public string ownersCity { get; set; }
        public string ownersCityOnly { get; set; }
        public string ownersStateOnly { get; set; }
        public string drawOrderMsg { get; set; }
    }

    /// <summary>
    /// String constants naming HSDraw fields, matching the literal names the writer uses when
    /// building and deleting draw records.
    /// </summary>
    public class DrawCloudColumns
    {
        public const string MAIN_EVENT_GUID = "srcShowDb_showId";
        public const string DRAW_CLASS_NAME = "HSDraw";
        /// <summary>
        /// Same value as MAIN_EVENT_GUID, so draws are keyed by the same show-id field as every
        /// other cloud record.
        /// </summary>
        public const string DRAW_SHOW_ID = MAIN_EVENT_GUID;
        public const string DRAW_CLASS_ID = "classId";
        public const string DRAW_GO_CD = "goCd";
        public const string DRAW_FINAL_LEVEL = "finalLevel";
        public const string DRAW_TYPE = "drawType";
        public const string DRAW_TYPE_SPLIT = "Splits";
        public const string DRAW_TYPE_DRAW = "Draws";
        public const string DRAW_TYPE_SPLIT_DRAW = "Splits-Draws";
        public const string DRAW_READY_AT = "readyAt";
        public const string DRAW_LIST = "drawList";
        public const string DRAW_DRAW_NO = "drawNo";
        public const string DRAW_SPLIT_NO = "splitNo";
        public const string DRAW_ORDER_MSG = "drawOrderMsg";
        public const string DRAW_BACK_NO = "backNo";
        public const string DRAW_HORSE_NAME = "horseName";
        public const string DRAW_EXHIB_NAME = "exhibName";
        public const string DRAW_OWNERS = "owners";
        /// <summary>
        /// The field keeps the name ownersCity, although the constant's name says it holds the
        /// combined city and state text.
        /// </summary>
        public const string DRAW_OWNERS_CITY_STATE_TO_STRING = "ownersCity";
        public const string DRAW_OWNERS_CITY_ONLY = "ownersCityOnly";
        public const string DRAW_OWNERS_STATE_ONLY = "ownersStateOnly";

        /// <summary>
        /// These three names match the keys WriteFwpGoWorkingOrderAsync writes for each entry in a
        /// working-order draw.
        /// </summary>
        public const string DRAW_ENTRY_PARTY_LINES = "entryPartyLines";
        public const string DRAW_LOCATION_ID = "locationId";
        public const string DRAW_LOCATION_TEXT = "locationText";

    }
}
