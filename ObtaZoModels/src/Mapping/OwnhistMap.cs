/*
 * Maps the Ownhist entity to the Ownhist table with a database-generated PKID key.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class OwnhistMap : EntityTypeConfiguration<Ownhist>
    {
        public OwnhistMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // Table & Column Mappings
            this.ToTable("Ownhist");
            this.Property(t => t.PKID).HasColumnName("PKID");
            // Each row pairs a HorseNo with an OwnerNo and an AsOfDate. None of these has a length
            // cap, and all keep their own names as columns.
            this.Property(t => t.HorseNo).HasColumnName("HorseNo");
            this.Property(t => t.OwnerNo).HasColumnName("OwnerNo");
            this.Property(t => t.AsOfDate).HasColumnName("AsOfDate");
        }
    }
}
