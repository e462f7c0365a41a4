/*
 * Maps the Distribution entity to the Distribution table for Entity Framework. It sets a
 * database-generated PKID key, 50-character caps on ListName and DistName, and column names equal
 * to the property names.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;

namespace ObtaZo.Models.Mapping
{
    public class DistributionMap : EntityTypeConfiguration<Distribution>
    {
        public DistributionMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption((DatabaseGeneratedOption.Identity));

            this.Property(t => t.ListName)
                .HasMaxLength(50);

            this.Property(t => t.DistName)
                .HasMaxLength(50);

            // Table & Column Mappings
            this.ToTable("Distribution");
            this.Property(t => t.PKID).HasColumnName("PKID");
            // ListNo is an ordinary column. Unlike PKID, it is neither the key nor
            // database-generated in this mapping, so the value comes from the entity.
            this.Property(t => t.ListNo).HasColumnName("ListNo");
            this.Property(t => t.ListName).HasColumnName("ListName");
            this.Property(t => t.DistName).HasColumnName("DistName");
        }
    }
}
