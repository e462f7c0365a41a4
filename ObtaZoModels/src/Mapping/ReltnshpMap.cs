/*
 * Configures, for Entity Framework 6 Code First, the Reltnshp entity. PKID is a database-generated
 * identity key, Reltnshp1 is limited to one character, and HorseNo, ExhibNo and AsOfDate map to
 * same-named columns of the Reltnshp table.
 */
using System.Data.Entity.ModelConfiguration;
using ObtaZo.Models.Mapping;
using System.ComponentModel.DataAnnotations.Schema;


namespace ObtaZo.Models.Mapping
{
    public class ReltnshpMap : EntityTypeConfiguration<Reltnshp>
    {
        public ReltnshpMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            this.Property(t => t.Reltnshp1)
                .HasMaxLength(1);

            // Table & Column Mappings
            this.ToTable("Reltnshp");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.HorseNo).HasColumnName("HorseNo");
            this.Property(t => t.ExhibNo).HasColumnName("ExhibNo");
            // C# does not allow a member to share its enclosing type's name, so the property is
            // called Reltnshp1 and is mapped here onto the Reltnshp column.
            this.Property(t => t.Reltnshp1).HasColumnName("Reltnshp");
            this.Property(t => t.AsOfDate).HasColumnName("AsOfDate");
        }
    }
}
