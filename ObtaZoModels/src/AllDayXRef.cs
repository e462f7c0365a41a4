/*
 * Row that ties a fee type within one show year and master show to a class definition and
 * approving association, tagged with an all-day type string.
 */
namespace ObtaZo.Models
{
    using System;
    
    public partial class AllDayXRef
    {
        public int PKID { get; set; }
        public Nullable<int> ShowYear { get; set; }
        public Nullable<int> MasterShowNo { get; set; }
        public string FeeType { get; set; }
        public string ClassDefNo { get; set; }
        public string ApprAssn { get; set; }
        public string AllDayType { get; set; }
    }
}
