/*
 * Association membership number held by some record, where WhichKind says what sort of record it
 * is and KindNo gives that record's number. The row also holds the association code, an expiry
 * date, type flags, a seen-document flag, an additional expiry date and name, and a not-reported
 * flag.
 */
namespace ObtaZo.Models
{
    using System;
    
    public partial class Assnno
    {
        public int PkId { get; set; }
        public string WhichKind { get; set; }
        public Nullable<int> KindNo { get; set; }
        public string AssnCode { get; set; }
        /// <summary>
        /// C# does not allow a member to share its enclosing type's name, so this property cannot
        /// be called Assnno.
        /// </summary>
        public string AssnNo1 { get; set; }
        public Nullable<System.DateTime> ExpDate { get; set; }
        public string TypeFlags { get; set; }
        public bool DocSeen { get; set; }
        public Nullable<System.DateTime> AddnExpDate { get; set; }
        public string AddnName { get; set; }
        public bool NotReported { get; set; }
    }
}
