using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObtaZo.Models
{
    /// <summary>
    /// Pkid and RolesMask are uint, which the Jet provider may not map as it maps int columns.
    /// </summary>
    public class MainEvent
    {
        // To Manage the direction of data sharing the model needs a field 
        // that specifies which direction data crosses the first "barrier" in
        // the system ... entries are imported to the cloud at the cloud barrier 
        // and export down through the show barrier

        public const uint MAIN_EVENT_ROLE_MASK = 1;
        
        [Key]
        public uint Pkid { get; set; }

        public uint RolesMask { get; set; }
        public string MainEventGuid { get; set; }
        public int MainEventId { get; set; }
        [MaxLength(6)]
        public string MainEventName { get; set; }

        public DateTime StartDateTime { get; set; }

        /// <summary>
        /// Not stored; any value set here is lost on save.
        /// </summary>
        [NotMapped]
        public DateTime CalculatedEndDate { get; set; }
    }
}
