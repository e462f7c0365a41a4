/*
 * Draw position of one entry within a class go, sharing its primary key with a Result row and
 * optionally placed in a RunGroup. GateState records where the entry stands at the gate using the
 * constants below. FinalLevelAsString turns a round number into a label.
 */
namespace ObtaZo.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class Draw
    {
        /// <summary>
        /// Gate states are stored as the integer character codes of the letters shown in the
        /// trailing comments.
        /// </summary>
        public const int GATE_STATE_UNKNOWN = 63; // '?'
        public const int GATE_STATE_CHECKED_IN = 67; // 'C'
        public const int GATE_STATE_IN_PADDACK = 80; // 'P'
        public const int GATE_STATE_WORKING_OR_WORKED = 87; // 'W'
        public const int GATE_STATE_SCRATCHED = 83; // 'S'

        /// <summary>
        /// PKID is both the primary key and the foreign key to Result, which makes Draw one-to-one
        /// with Result; a Draw cannot exist without its Result.
        /// </summary>
        [Key]
        [ForeignKey("Result")]
        public int PKID { get; set; }
        [Required]
        public virtual Result Result { get; set; }
        [ForeignKey("RunGroup")]
        public Nullable<int> RunGroupPKID { get; set; }
        public virtual RunGroup RunGroup { get; set; }
        [ForeignKey("Entry")]
        public int EntryPKID { get; set; }
        public virtual Entry Entry { get; set; }

        [Required]
        public int ShowYear { get; set; }
        [Required]
        public int ShowNo { get; set; }
        [Required]
        public int MasterShowNo { get; set; }
        [Required]
        public string ApprAssn { get; set; }
        [Required]
        public string ClassDefNo { get; set; }
        [Required]
        public int BackNo { get; set; }
        /// <summary>
        /// New draws default to go "1", final level 0, no run-off, team 0, draw sequence 0 and
        /// result type "R".
        /// </summary>
        [Required]
        public string GoId { get; set; } = "1";
        [Required]
        public int FinalLevel { get; set; } = 0; 
        /// <summary>
        /// [Required] on a nullable int rejects null during validation, so RunOff must be set even
        /// though the type allows null.
        /// </summary>
        [Required]
        public Nullable<int> RunOff { get; set; } = 0;
        public int TeamNo { get; set; } = 0;
        public float DrawSeq { get; set; } = 0;
        public string RsltType { get; set; } = "R";
        /// <summary>
        /// GateState starts as GATE_STATE_UNKNOWN (63) until the entry is checked in, in the
        /// paddock, working or worked, or scratched.
        /// </summary>
        public Nullable<int> GateState { get; set; } = GATE_STATE_UNKNOWN;

        /// <summary>
        /// Level 0 is the final and negative numbers count back through earlier rounds: -2 gives
        /// "Qtr Final". Any value outside 0 to -3, such as 1 or -4, also gives "Finals".
        /// </summary>
        public static string FinalLevelAsString(int finalLevel)
        {
            switch (finalLevel)
            {
                case 0: return "Finals";
                case -1: return "Semi-Final";
                case -2: return "Qtr Final";
                case -3: return "8th Semi";
                default: return "Finals";
            }
        }
    }
}
