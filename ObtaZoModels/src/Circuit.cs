/*
 * Circuit tally per back number, exhibitor and class, counting times shown and points.
 */
namespace ObtaZo.Models
{
    using System;
    
    public partial class Circuit
    {
        public int PKID { get; set; }
        /// <summary>
        /// ShowYear is a string in this table, while other entities hold it as an int, so joins on
        /// it need a conversion.
        /// </summary>
        public string ShowYear { get; set; }
        public Nullable<int> MasterShowNo { get; set; }
        public Nullable<short> BackNo { get; set; }
        public Nullable<int> ExhibNo { get; set; }
        public string ClassDefNo { get; set; }
        public string ApprAssn { get; set; }
        public Nullable<short> TimesShwn { get; set; }
        public Nullable<short> Points { get; set; }
    }
}
