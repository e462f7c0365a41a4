/*
 * Maps the AssnType entity to the AssnType table for Entity Framework. PKID is a
 * database-generated key, the four text properties have length limits, and each property is mapped
 * to a column under its own name.
 */
using System;
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class AssnTypeMap : EntityTypeConfiguration<AssnType>
    {
        public AssnTypeMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            this.Property(t => t.AssnCode)
                .HasMaxLength(6);

            // WhichKind and TypeCode each take a single character, and EF rejects a longer value
            // when it validates the entity on SaveChanges.
            this.Property(t => t.WhichKind)
                .HasMaxLength(1);

            this.Property(t => t.TypeCode)
                .HasMaxLength(1);

            this.Property(t => t.TypeDesc)
                .HasMaxLength(30);

            // Table & Column Mappings
            this.ToTable("AssnType");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.AssnCode).HasColumnName("AssnCode");
            this.Property(t => t.WhichKind).HasColumnName("WhichKind");
            this.Property(t => t.TypeCode).HasColumnName("TypeCode");
            this.Property(t => t.TypeDesc).HasColumnName("TypeDesc");
            this.Property(t => t.MaxAge).HasColumnName("MaxAge");
        }
    }
}
