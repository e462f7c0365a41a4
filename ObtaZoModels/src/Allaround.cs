/*
 * Per-exhibitor all-around standings row for a show and division, keyed by back number and
 * exhibitor, with category points and counts, totals, qualification and performance figures. The
 * numbered CatPts/CatCnt fields form paired slots: each slot holds the points earned in one
 * category and how many times that category was counted.
 */
namespace ObtaZo.Models
{
    using System;
    
    public partial class Allaround
    {
        public int PKID { get; set; }
        public Nullable<int> ShowYear { get; set; }
        public Nullable<int> ShowNo { get; set; }
        public Nullable<int> MasterShowNo { get; set; }
        public string Division { get; set; }
        public Nullable<short> BackNo { get; set; }
        public Nullable<int> ExhibNo { get; set; }
        public bool ShowmanShip { get; set; }
        /// <summary>
        /// Slots 0 through 8 pair a float points value with a short count; for example, CatPts3 and
        /// CatCnt3 describe the same category.
        /// </summary>
        public Nullable<float> CatPts0 { get; set; }
        public Nullable<short> CatCnt0 { get; set; }
        public Nullable<float> CatPts1 { get; set; }
        public Nullable<short> CatCnt1 { get; set; }
        public Nullable<float> CatPts2 { get; set; }
        public Nullable<short> CatCnt2 { get; set; }
        public Nullable<float> CatPts3 { get; set; }
        public Nullable<short> CatCnt3 { get; set; }
        public Nullable<float> CatPts4 { get; set; }
        public Nullable<short> CatCnt4 { get; set; }
        public Nullable<float> CatPts5 { get; set; }
        public Nullable<short> CatCnt5 { get; set; }
        public Nullable<float> CatPts6 { get; set; }
        public Nullable<short> CatCnt6 { get; set; }
        public Nullable<float> CatPts7 { get; set; }
        public Nullable<short> CatCnt7 { get; set; }
        public Nullable<float> CatPts8 { get; set; }
        public Nullable<short> CatCnt8 { get; set; }
        /// <summary>
        /// Nothing in this class computes TotCatPts from the slot values, so whatever writes the
        /// row must keep it consistent.
        /// </summary>
        public Nullable<float> TotCatPts { get; set; }
        /// <summary>
        /// Qualified and ShowmanShip are non-nullable, so rows without a stored value read as
        /// false.
        /// </summary>
        public bool Qualified { get; set; }
        public Nullable<short> CatsShown { get; set; }
        public Nullable<short> EventsPlc { get; set; }
        public Nullable<short> PerfEvent { get; set; }
        public Nullable<float> Perf { get; set; }
        public Nullable<short> HorseBeat { get; set; }
        public string Breed { get; set; }
        /// <summary>
        /// Unlike slots 0 to 8, slot 9 stores both its points and its count as double, so code that
        /// loops over every slot must convert types.
        /// </summary>
        public Nullable<double> CatPts9 { get; set; }
        public Nullable<double> CatCnt9 { get; set; }
    }
}
