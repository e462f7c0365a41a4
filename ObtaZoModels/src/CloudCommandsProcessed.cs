/*
 * Records that a cloud command was processed, storing the time it was handled.
 */
namespace ObtaZo.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class CloudCommandsProcessed
    {
        [Key]
        public int PKID { get; set; }
        /// <summary>
        /// The key is nullable, so a processed row can exist without a linked CloudCommand.
        /// </summary>
        [ForeignKey("CloudCommand")]
        public Nullable<int> CloudCommandsPKID { get; set; }

        public virtual CloudCommand CloudCommand { get; set; }

        public System.DateTime ProcessedAt { get; set; }
    }
}
