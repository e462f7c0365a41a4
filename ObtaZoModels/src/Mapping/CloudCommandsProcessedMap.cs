/*
 * Configures how Entity Framework maps CloudCommandsProcessed to its table of the same name.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObtaZo.Models.Mapping
{
    public class CloudCommandsProcessedMap : EntityTypeConfiguration<CloudCommandsProcessed>
    {
        public CloudCommandsProcessedMap()
        {   // Primary Key
            // The database assigns PKID when a row is inserted, so new entities leave PKID unset.
            Property(t => t.PKID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Table & Column Mappings
            this.ToTable("CloudCommandsProcessed");
        }
    }
}
