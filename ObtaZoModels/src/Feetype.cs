/*
 * Fee type definition giving a default amount, ledger account, category, ordering and tax
 * settings. Flags mark whether the fee applies per horse, per exhibitor, per class or per day, or
 * is a deposit or tax.
 */
namespace ObtaZo.Models
{
    using System;
    
    public partial class Feetype
    {
        public int PKID { get; set; }
        /// <summary>
        /// C# does not allow a member to share its enclosing type's name, so this property cannot
        /// be called Feetype.
        /// </summary>
        public string FeeType1 { get; set; }
        public string FeeDesc { get; set; }
        public Nullable<decimal> DfltAmt { get; set; }
        public string GlAcct { get; set; }
        public string FeePmt { get; set; }
        public string Category { get; set; }
        public Nullable<int> SortOrder { get; set; }
        public Nullable<short> ScrnOrder { get; set; }
        public bool IsAllDay { get; set; }
        public bool HrsFee { get; set; }
        public bool ExhibFee { get; set; }
        public bool ClsFee { get; set; }
        public bool DepositItem { get; set; }
        public bool MustBeApply { get; set; }
        public bool IsTax { get; set; }
        /// <summary>
        /// TaxPercent and WhichTaxes describe tax items; IsTax marks a fee as one.
        /// </summary>
        public Nullable<float> TaxPercent { get; set; }
        public string WhichTaxes { get; set; }
        public Nullable<double> AssnPct { get; set; }
    }
}
