/*
 * One numbered group within a Run, linked by RunPKID, holding its Draws and a mobile-scoring
 * switch with the times it was last turned on and off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObtaZo.Models {
    public class RunGroup
    {
        public int PKID { get; set; }
        
        [ForeignKey("Run")]
        public int RunPKID { get; set; }
        public virtual Run Run { get; set; }
        
        public int RunGroupNum { get; set; }
        
        [DefaultValue(false)]
        public bool MobileScoringEnabled { get; set; }

        public DateTime? LastMobileScoringEnabledAt { get; set; }
        public DateTime? LastMobileScoringDisabledAt { get; set; }
        public virtual ICollection <Draw> Draws { get; set; }
    }
}
