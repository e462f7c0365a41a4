/*
 * Records one score or rank submitted for a draw in a run group, with the judge, the person who
 * entered it, a status flag and penalties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObtaZo.Models {
    public class ScoreEvent
    {
        /// <summary>
        /// SubmittedAt is set to local DateTime.Now both by its initializer and here, so a new
        /// event is stamped at construction unless a caller overwrites it.
        /// </summary>
        public ScoreEvent()
        {
            SubmittedAt = DateTime.Now;
        }

        public int PKID { get; set; }

        [Required]
        [ForeignKey( "RunGroup" )]
        public int RunGroupPkid { get; set; }
        public virtual RunGroup RunGroup { get; set; }
        
        [ForeignKey( "Draw" )]
        public int DrawPKID { get; set; }
        public virtual Draw Draw { get; set; }
        
        public string EventSourceType { get; set; }
        [ForeignKey( "EnteredByPerson" )]
        public int EnteredByPersonNo { get; set; }
        public virtual Person EnteredByPerson { get; set; }
        
        [ForeignKey( "Judge" )]
        public int JudgeNo { get; set; }
        public virtual Person Judge { get; set; }
        
        [Required]
        public double ScoreOrRank { get; set; }
        
        [Required]
        public string StatusFlag { get; set; }
        [Required] 
        public DateTime SubmittedAt { get; set; } = DateTime.Now;
        
        /// <summary>
        /// The setter is internal, so only code in this assembly can set ProcessedAt.
        /// </summary>
        public DateTime? ProcessedAt { get; internal set; }
        public int Penalties { get; set; } = 0;

        public enum EventSource
        {
            JudgeTablet, Desktop
        }
    }
}
