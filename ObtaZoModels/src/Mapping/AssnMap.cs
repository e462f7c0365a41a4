/*
 * Maps the Assn entity to the table Assns, whose name differs from the entity's, with an identity
 * key and length limits on all three text properties.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class AssnMap : EntityTypeConfiguration<Assn>
    {
        public AssnMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            this.Property(t => t.AssnCode)
                .HasMaxLength(6);

            this.Property(t => t.AssnName)
                .HasMaxLength(50);

            // NumReq takes HasMaxLength, which EF offers only for string and binary properties,
            // and its cap here is ten.
            this.Property(t => t.NumReq)
                .HasMaxLength(10);

            // Table & Column Mappings
            this.ToTable("Assns");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.AssnCode).HasColumnName("AssnCode");
            this.Property(t => t.AssnName).HasColumnName("AssnName");
            this.Property(t => t.NumReq).HasColumnName("NumReq");
        }
    }
}
