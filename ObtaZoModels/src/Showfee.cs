/*
 * Holds one show fee row: an optional amount tied to a show year, master show number, class,
 * association and fee type, plus two flags.
 */
using FWUtils;

namespace ObtaZo.Models
{
    public class Showfee
    {
        public int PKID { get; set; }
        public int? ShowYear { get; set; }
        public int? MasterShowNo { get; set; }
        public string ClassDefNo { get; set; }
        public string ApprAssn { get; set; }
        public string FeeType { get; set; }
        public decimal? Amount { get; set; }
        public bool FeeOpt { get; set; }
        public bool CircFee { get; set; }
    }
}
