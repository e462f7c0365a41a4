/*
 * Maps VRHAAClass to the VRHAAClasses table, relating a VRHAA association and code to an entry
 * association and code, each up to 50 characters. The key combines PKID with ExcludeFrom, so
 * Entity Framework tracks each entity by both values together, even though PKID is database
 * generated.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class VRHAAClassMap : EntityTypeConfiguration<VRHAAClass>
    {
        public VRHAAClassMap()
        {
            // Primary Key
            this.HasKey(t => new { t.PKID, t.ExcludeFrom });


            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            this.Property(t => t.VRHAAAssn)
                .HasMaxLength(50);

            this.Property(t => t.VRHAACode)
                .HasMaxLength(50);

            this.Property(t => t.EntryAssn)
                .HasMaxLength(50);

            this.Property(t => t.EntryCode)
                .HasMaxLength(50);

            // Table & Column Mappings
            this.ToTable("VRHAAClasses");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.VRHAAAssn).HasColumnName("VRHAAAssn");
            this.Property(t => t.VRHAACode).HasColumnName("VRHAACode");
            this.Property(t => t.EntryAssn).HasColumnName("EntryAssn");
            this.Property(t => t.EntryCode).HasColumnName("EntryCode");
            // ExcludeFrom is part of the key, so it identifies a row together with PKID, and two
            // entities with the same PKID but different ExcludeFrom are distinct.
            this.Property(t => t.ExcludeFrom).HasColumnName("ExcludeFrom");
        }
    }
}
