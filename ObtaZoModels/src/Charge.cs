/*
 * Fee charged to a responsible party for a show, optionally tied to a back number, exhibitor,
 * class and approving association. The row records the amount, date, document number, description,
 * quantity and who entered it, plus stall and arrival/departure details.
 */
namespace ObtaZo.Models
{
    using System;
    
    public partial class Charge
    {
        public int PKID { get; set; }
        /// <summary>
        /// RespParty is a plain person number with no navigation property, so loading the person
        /// takes a separate lookup.
        /// </summary>
        public Nullable<int> RespParty { get; set; }
        public Nullable<int> ShowYear { get; set; }
        public Nullable<int> MasterShowNo { get; set; }
        public string FeeType { get; set; }
        public Nullable<short> BackNo { get; set; }
        public Nullable<int> ExhibNo { get; set; }
        public string ClassDefNo { get; set; }
        public string ApprAssn { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public Nullable<System.DateTime> FeeDate { get; set; }
        public string DocNo { get; set; }
        public string Descr { get; set; }
        /// <summary>
        /// Qty is a float while Amount is a decimal, so any arithmetic that combines them needs a
        /// conversion.
        /// </summary>
        public Nullable<float> Qty { get; set; }
        public Nullable<int> PostRpt { get; set; }
        public string EnteredBy { get; set; }
        /// <summary>
        /// StallWith and CircuitNo are held as double here, while other tables hold similar numbers
        /// as int, so comparing them across tables needs a conversion.
        /// </summary>
        public Nullable<double> StallWith { get; set; }
        public Nullable<double> CircuitNo { get; set; }
        public string Notes { get; set; }
        public Nullable<System.DateTime> ArrivalDate { get; set; }
        public string Stall { get; set; }
        public Nullable<System.DateTime> DepartDate { get; set; }
    }
}
