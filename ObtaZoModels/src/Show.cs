/*
 * Describes one show, identified by PKID and by ShowYear with ShowNo. It holds the show's classes
 * in ShowClasses, along with scheduling, association, circuit and fee settings; the nullable
 * fields may be absent in stored data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ObtaZo.Models
{
    public class Show
    {
        public int PKID { get; set; }
        public int ShowYear { get; set; }
        public int ShowNo { get; set; }

        public virtual ICollection<ShowClass> ShowClasses { get; set; }

        public string ShowName { get; set; }
        /// <summary>
        /// MaxLength(6) limits ShortLabel to six characters when the model is validated through
        /// data annotations.
        /// </summary>
        [MaxLength(6)]
        public string ShortLabel { get; set; }
        public int? Location { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? Manager { get; set; } // the person number of the manager
        public int MasterShowNo { get; set; }
        public int? TextNo { get; set; }
        public string ApprAssn { get; set; }
        public int? NextAgent { get; set; }
        public int CircuitNo { get; set; }
        public int? CircPtsModel { get; set; }
        public int? FeeMultiply { get; set; }
        public string ShowAlphaNo { get; set; }
        public bool Regional { get; set; }
        public string ShowType { get; set; }
        public bool TopDown { get; set; }
        
    }

}
