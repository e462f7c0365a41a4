/*
 * One back number entered in one show class, linking the ShowClass, the BackNumber and the
 * exhibitor and payee persons. It carries the placing, points, status, scratch and second-go
 * flags.
 */
namespace ObtaZo.Models
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class Entry
    {
        public int PKID { get; set; }
        public int ShowClassPKID { get; set; }
        public virtual ShowClass ShowClass { get; set; }
        public int ShowYear { get; set; }
        public int MasterShowNo { get; set; }
        public string ApprAssn { get; set; }
        public string ClassDefNo { get; set; }
        /// <summary>
        /// BackNo holds the back number value, while BackNumberPkid holds the foreign key that
        /// loads the BackNumber entity.
        /// </summary>
        public int BackNo { get; set; }
        /// <summary>
        /// This key fills BackNumber.Entries on the back-number side.
        /// </summary>
        [ForeignKey("BackNumber")]
        public virtual int BackNumberPkid { get; set; }
        public virtual BackNumber BackNumber { get; set; }
        [ForeignKey("Exhibitor")]
        public Nullable<int> ExhibNo { get; set; }
        public virtual Person Exhibitor { get; set; }
        [ForeignKey("Payee")]
        public Nullable<int> PayeeNo { get; set; }
        public virtual Person Payee { get; set; }
        public Nullable<short> Place { get; set; }
        public Nullable<int> ThruPlace { get; set; }
        public Nullable<float> Points { get; set; }
        public bool CriticalErr { get; set; }
        public string StatusFlag { get; set; }
        public int TeamNo { get; set; }
        public bool Scratched { get; set; }
        public Nullable<int> TextNo { get; set; }
        public bool SecondGoDecl { get; set; }
        public string Designated { get; set; }
    }
}
