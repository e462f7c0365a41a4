/*
 * Holds preset limits for a list: horse age, sex and height ranges, exhibitor age range and sex, a
 * membership flag, a RollUpBy text, and all-classes and team-only flags.
 */
namespace ObtaZo.Models
{
    using System;
    
    /// <summary>
    /// Preset horse and exhibitor limits for a class list.
    /// </summary>
    public partial class PreSetInfo
    {
        public Nullable<int> ListNo { get; set; }
        /// <summary>
        /// Each range is a pair of nullable bounds. Nothing here checks that the From value is not
        /// above the To value.
        /// </summary>
        public Nullable<short> HrsFromAge { get; set; }
        public Nullable<short> HrsToAge { get; set; }
        public string HrsSex { get; set; }
        public Nullable<float> HrsFromHeight { get; set; }
        public Nullable<float> HrsToHeight { get; set; }
        public Nullable<short> ExhFromAge { get; set; }
        public Nullable<short> ExhToAge { get; set; }
        public string ExhSex { get; set; }
        public bool MembershipReq { get; set; }
        public string RollUpBy { get; set; }
        public bool AllClasses { get; set; }
        public bool TeamOnly { get; set; }
    }
}
