/*
 * Back number assigned to a horse for one show, tying the horse to its responsible party, trainer,
 * stall partner, breeder and default exhibitor, and grouping the class entries made under that
 * number. Entity Framework annotations map each person number to its own Person navigation
 * property.
 */
namespace ObtaZo.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class BackNumber
    {
        [Key]
        public int PkId { get; set; }

        /// <summary>
        /// Show is reached through the composite key (ShowYear, ShowNo). The Column Order values 0
        /// and 1 set the key order, which must line up with the order of Show's key parts.
        /// </summary>
        public virtual Show Show { get; set; }
        [ForeignKey("Show")]
        [Column(Order = 0)]
        public Nullable<int> ShowYear { get; set; }
        [ForeignKey("Show")]
        [Column(Order = 1)]
        public Nullable<int> ShowNo { get; set; }
        /// <summary>
        /// MasterShowNo is stored alongside the show key but takes no part in the Show
        /// relationship.
        /// </summary>
        public Nullable<int> MasterShowNo { get; set; }
        public int BackNo { get; set; }
        /// <summary>
        /// This is the inverse of Entry.BackNumber, filled through Entry.BackNumberPkid.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<Entry> Entries { get; set; }
        [ForeignKey("Horse")]
        public Nullable<int> HorseNo { get; set; }
        public virtual Horse Horse { get; set; }
        /// <summary>
        /// Five foreign keys here point at Person, so each key names its own navigation property;
        /// this keeps Entity Framework from merging them into one relationship.
        /// </summary>
        [ForeignKey("RespParty")]
        public Nullable<int> RespPartyNo { get; set; }
        public virtual Person RespParty { get; set; }
        public bool FeesAppl { get; set; }
        public Nullable<int> AgentNo { get; set; }
        [ForeignKey("Trainer")]
        public Nullable<int> TrainerNo { get; set; }
        public virtual Person Trainer { get; set; }
        [ForeignKey("StallWithPerson")] 
        public Nullable<int> StallWithNo { get; set; }
        public virtual Person StallWithPerson { get; set; }
        public Nullable<int> TextNo { get; set; }
        public Nullable<System.DateTime> ChkIn { get; set; }
        public Nullable<System.DateTime> ChkOut { get; set; }
        public Nullable<int> StallRelease { get; set; }
        public Nullable<int> TeamNo { get; set; }
        [ForeignKey("Breeder")]
        public Nullable<int> BreederNo { get; set; }
        public virtual Person Breeder { get; set; }
        [ForeignKey("AllEntriesExhibitor")]
        public Nullable<int> ExhibNo { get; set; }
        public virtual Person AllEntriesExhibitor { get; set; }
        public Nullable<int> PayeeRelationshipCdDefault { get; set; }
    }
}
