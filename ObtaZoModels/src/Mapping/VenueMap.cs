/*
 * Maps Venue to the Venue table, with a database-generated PKID key, a Location of at most 50
 * characters and a LocNum column.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class VenueMap : EntityTypeConfiguration<Venue>
    {
        public VenueMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            this.Property(t => t.Location)
                .HasMaxLength(50);

            // Table & Column Mappings
            this.ToTable("Venue");
            this.Property(t => t.PKID).HasColumnName("PKID");
            // LocNum is given only a column name, so its type and nullability come from the Venue
            // property by convention.
            this.Property(t => t.LocNum).HasColumnName("LocNum");
            this.Property(t => t.Location).HasColumnName("Location");
        }
    }
}
