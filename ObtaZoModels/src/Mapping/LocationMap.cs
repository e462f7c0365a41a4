/*
 * Maps the Location entity to the Location table, keyed on the database-generated PKID together
 * with the isScoringLocation flag.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class LocationMap : EntityTypeConfiguration<Location>
    {
        public LocationMap()
        {
            // Primary Key
            this.HasKey(t => new { t.PKID, t.isScoringLocation });

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            this.Property(t => t.Location1)
                .HasMaxLength(120);

            // Table & Column Mappings
            this.ToTable("Location");
            this.Property(t => t.PKID).HasColumnName("PKID");
            // The Location column is reached through Location1, since C# does not allow a member
            // to have the same name as its enclosing type.
            this.Property(t => t.Location1).HasColumnName("Location");
            this.Property(t => t.isScoringLocation).HasColumnName("isScoringLocation");
        }
    }
}
