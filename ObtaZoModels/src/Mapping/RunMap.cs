/*
 * Maps Run entities to the Runs table with PKID as the sole key. The database generates PKID on
 * insert, and Entity Framework writes the new value back onto the entity after saving.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using JetEntityFrameworkProvider;

namespace ObtaZo.Models.Mapping
{
    public class RunMap : EntityTypeConfiguration<Run>
    {
        public RunMap()
        {
            // Primary Key
            this.HasKey(t => new { t.PKID });

            // Properties
            this.Property(t => t.PKID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Table & Column Mappings
            this.ToTable("Runs");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.GoPKID).HasColumnName("GoPKID");
            this.Property(t => t.FinalLevel).HasColumnName("FinalLevel");
        }
    }
}
