/*
 * Configures how Entity Framework stores TVQueueName in the TVQueueName table, keyed on QueueID,
 * with QueueName capped at 200 characters and each property pinned to a column of the same name.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class TVQueueNameMap : EntityTypeConfiguration<TVQueueName>
    {
        public TVQueueNameMap()
        {
            this.HasKey(t => t.QueueID);

            // Identity means the database assigns QueueID on insert, so a value set on a new
            // entity is not sent.
            this.Property(t => t.QueueID)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            this.Property(t => t.QueueName)
                .HasMaxLength(200);


            // Table & Column Mappings
            this.ToTable("TVQueueName");
            this.Property(t => t.QueueID).HasColumnName("QueueID");
            this.Property(t => t.QueueName).HasColumnName("QueueName");
            this.Property(t => t.displayoffset).HasColumnName("displayoffset");
            this.Property(t => t.DisplayOptions).HasColumnName("DisplayOptions");
        }
    }
}
