/*
 * Flat row shape with show year, master show and back number plus horse, responsible party, fee
 * flag, stall-with and exhibitor numbers. It repeats a subset of BackNumber's columns without any
 * navigation properties.
 */
namespace ObtaZo.Models
{
    using System;
    
    public partial class Find_duplicates_for_Backno
    {
        public Nullable<int> ShowYear { get; set; }
        public Nullable<int> MasterShowNo { get; set; }
        public Nullable<short> BackNo { get; set; }
        public int PkId { get; set; }
        public Nullable<int> HorseNo { get; set; }
        public Nullable<int> RespParty { get; set; }
        public bool FeesAppl { get; set; }
        public Nullable<int> StallWith { get; set; }
        public Nullable<int> ExhibNo { get; set; }
    }
}
