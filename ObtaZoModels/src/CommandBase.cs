using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObtaZo.Models
{
    /// <summary>
    /// This is the abstract base class for any command that is going to be sent from this application
    /// </summary>
    public abstract class CommandBase
    {
        /// <summary>
        /// Mapped to the PKID column whatever the property name; virtual so derived commands can
        /// override it.
        /// </summary>
        [Key]
        [Column("PKID")]
        public virtual int Pkid { get; set; }
        /// <summary>
        /// Required, so a command without a submit time fails validation on save.
        /// </summary>
        [Required]
        public DateTime SubmittedAt { get; set; }

        // Part of our argument fields
        public int? ArgInt0 { get; set; }
        /// <summary>
        /// The int and string argument slots are generic; each command code decides what each slot
        /// means, so a slot's meaning must be read from the command that fills it.
        /// </summary>
        public int? ArgInt1 { get; set; }
        public int? ArgInt2 { get; set; }
        public int? ArgInt3 { get; set; }
        public int? ArgInt4 { get; set; }
        public int? ArgInt5 { get; set; }
        public string ArgStr0 { get; set; }
        public string ArgStr1 { get; set; }
        public string ArgStr2 { get; set; }
        public string ArgStr3 { get; set; }
        public string ArgStr4 { get; set; }
        public string ArgStr5 { get; set; }
        /// <summary>
        /// Limited to 20 characters; longer values fail validation on save.
        /// </summary>
        [MaxLength(20)]
        public string CommandSourceType { get; set; }
        public int? EnteredByPersonNo { get; set; }
    }
}
