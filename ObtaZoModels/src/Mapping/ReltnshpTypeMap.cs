/*
 * Configures, for Entity Framework 6 Code First, the ReltnshpType entity. PKID is a
 * database-generated identity key, Assn, ReltnshpCode and Descr get length limits, and each
 * property maps to a same-named column in the ReltnshpType table.
 */
using System.Data.Entity.ModelConfiguration;
using ObtaZo.Models.Mapping;
using System.ComponentModel.DataAnnotations.Schema;


namespace ObtaZo.Models.Mapping
{
    public class ReltnshpTypeMap : EntityTypeConfiguration<ReltnshpType>
    {
        public ReltnshpTypeMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            this.Property(t => t.Assn)
                .HasMaxLength(6);

            // ReltnshpCode allows one character, the same width as Reltnshp1 in ReltnshpMap,
            // though no relationship between the two entities is configured here.
            this.Property(t => t.ReltnshpCode)
                .HasMaxLength(1);

            this.Property(t => t.Descr)
                .HasMaxLength(40);

            // Table & Column Mappings
            this.ToTable("ReltnshpType");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.Assn).HasColumnName("Assn");
            this.Property(t => t.ReltnshpCode).HasColumnName("ReltnshpCode");
            this.Property(t => t.Descr).HasColumnName("Descr");
        }
    }
}
