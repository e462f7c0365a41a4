/*
 * Maps RunGroup entities to the RunGroups table. They are keyed on a single PKID whose value the
 * database assigns on insert, and every other column is named after its property.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using JetEntityFrameworkProvider;

namespace ObtaZo.Models.Mapping
{
    public class RunGroupMap : EntityTypeConfiguration<RunGroup>
    {
        public RunGroupMap()
        {
            // Primary Key
            this.HasKey(t => new { t.PKID });

            // Properties
            this.Property(t => t.PKID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Table & Column Mappings
            this.ToTable("RunGroups");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.RunGroupNum).HasColumnName("RunGroupNum");
            this.Property(t => t.RunPKID).HasColumnName("RunPKID");
            // The mobile scoring flag and its two timestamps are separate columns, and nothing
            // here keeps them consistent with one another.
            this.Property(t => t.MobileScoringEnabled).HasColumnName("MobileScoringEnabled");
            this.Property(t => t.LastMobileScoringEnabledAt).HasColumnName("LastMobileScoringEnabledAt");
            this.Property(t => t.LastMobileScoringDisabledAt).HasColumnName("LastMobileScoringDisabledAt");
        }
    }
}
