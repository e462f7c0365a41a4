/*
 * Configures how Entity Framework maps Division objects to the Division table, with a two-part
 * key, a database-generated PKID and length limits on three string columns.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class DivisionMap : EntityTypeConfiguration<Division>
    {
        public DivisionMap()
        {
            // Primary Key
            this.HasKey(t => new { t.PKID, t.IsSystem });

            // Properties
            this.Property(t => t.PKID)
                .IsRequired()
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // DivCode is capped at one character, so EF validation on save rejects a value such as
            // "AB".
            this.Property(t => t.DivCode)
                .HasMaxLength(1);

            this.Property(t => t.DivDesc)
                .HasMaxLength(20);

            this.Property(t => t.Assns)
                .HasMaxLength(8);

            // Table & Column Mappings
            this.ToTable("Division");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.DivCode).HasColumnName("DivCode");
            this.Property(t => t.DivDesc).HasColumnName("DivDesc");
            this.Property(t => t.Assns).HasColumnName("Assns");
            this.Property(t => t.IsSystem).HasColumnName("IsSystem");
        }
    }
}
