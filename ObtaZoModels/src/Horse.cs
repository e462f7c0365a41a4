/*
 * Carries one horse's data as plain properties: identity numbers, pedigree and people references,
 * Cog and Vet dates, owner slots, ROM flags and cross-reference fields. Nothing here computes or
 * validates.
 */
namespace ObtaZo.Models
{
    using System;
    
    /// <summary>
    /// A horse, known across shows by its HorseNo.
    /// </summary>
    public partial class Horse
    {
        /// <summary>
        /// PKID and HorseNo are separate integers, and no member here ties one to the other.
        /// </summary>
        public int PKID { get; set; }
        public int HorseNo { get; set; }
        public string HorseName { get; set; }
        public Nullable<short> FoalYear { get; set; }
        public string Height { get; set; }
        public string Sex { get; set; }
        public Nullable<int> BackNo { get; set; }
        public Nullable<int> SireNo { get; set; }
        public Nullable<int> DamNo { get; set; }
        public Nullable<System.DateTime> LastUsed { get; set; }
        public Nullable<int> RespPartyNo { get; set; }
        public Nullable<int> TrainerNo { get; set; }
        public Nullable<int> TextNo { get; set; }
        public Nullable<System.DateTime> DateCog { get; set; }
        public Nullable<System.DateTime> DateVet { get; set; }
        public string PlaceCog { get; set; }
        public Nullable<System.DateTime> DateExp { get; set; }
        public string Breed { get; set; }
        public string OwnerName { get; set; }
        /// <summary>
        /// Four owner number slots sit beside the free-text OwnerName. Nothing keeps the two in
        /// step, and unused slots stay null.
        /// </summary>
        public Nullable<int> Owner1No { get; set; }
        public Nullable<int> Owner2No { get; set; }
        public Nullable<int> Owner3No { get; set; }
        public Nullable<int> Owner4No { get; set; }
        public Nullable<System.DateTime> OwnAsOf { get; set; }
        public Nullable<int> BreederNo { get; set; }
        /// <summary>
        /// The three ROM flags are non-nullable, so a new instance starts with all of them false.
        /// </summary>
        public bool ROMOpen { get; set; }
        public bool ROMAmateur { get; set; }
        public bool ROMYouth { get; set; }
        public Nullable<System.DateTime> FoalDate { get; set; }
        public Nullable<int> SlotOwnerNo { get; set; }
        public string Type { get; set; }
        public string CogAccession { get; set; }
        public string Nationality { get; set; }
        public string XRefSource { get; set; }
    }
}
