/*
 * Describes one class offered at a show: its Show and ClassDef links, its Gos and Entries, and its
 * entry counts, fees, purse and approval details. ShowYear, ShowNo and MasterShowNo are nullable
 * here, while the same fields on Show are not, so a class row may lack them.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ObtaZo.Models
{
    public class ShowClass
    {

        public int PKID { get; set; }
        public virtual Show Show { get; set; }
        public int? ShowYear { get; set; }
        public int? ShowNo { get; set; }
        public virtual ClassDef ClassDef { get; set; }
        public string ApprAssn { get; set; }
        /// <summary>
        /// ClassDefNo is a string key kept beside the ClassDef navigation property; the code shown
        /// here does not tie the two together.
        /// </summary>
        public string ClassDefNo { get; set; }
        public int? MasterShowNo { get; set; }
        public virtual ICollection<Go> Gos { get; set; }
        public virtual ICollection<Entry> Entries { get; set; }
        public string Location { get; set; }
        public short? ShowBill { get; set; }
        public string Category { get; set; }
        public string Division { get; set; }
        public string ApprovedBy { get; set; }
        public short? EntryCnt { get; set; }
        public int? Shown { get; set; }
        public decimal? EntryFee { get; set; }
        public decimal? TrophyFee { get; set; }
        public float? Retained { get; set; }
        public decimal? AddedMoney { get; set; }
        public decimal? PurseOver { get; set; }
        public float? AssnPct { get; set; }
        public bool Approved { get; set; }
        public int? Sponsor { get; set; }
        public string PurseAssn { get; set; }
        public string PurseClass { get; set; }


        // not in the database but included for return and use 
        // via JSON
        public double ActualOrder { get; set; }

    }
}
