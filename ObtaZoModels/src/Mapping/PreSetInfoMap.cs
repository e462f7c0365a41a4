/*
 * Configures, for Entity Framework 6 Code First, the PreSetInfo entity. It sets a composite key of
 * MembershipReq, AllClasses and TeamOnly, one-character limits on HrsSex, ExhSex and RollUpBy, and
 * same-named columns in the PreSetInfo table.
 */
using System.Data.Entity.ModelConfiguration;
using ObtaZo.Models.Mapping;
using System.ComponentModel.DataAnnotations.Schema;


namespace ObtaZo.Models.Mapping
{
    public class PreSetInfoMap : EntityTypeConfiguration<PreSetInfo>
    {
        public PreSetInfoMap()
        {
            // Primary Key
            this.HasKey(t => new { t.MembershipReq, t.AllClasses, t.TeamOnly });

            // Properties
            this.Property(t => t.HrsSex)
                .HasMaxLength(1);

            this.Property(t => t.ExhSex)
                .HasMaxLength(1);

            this.Property(t => t.RollUpBy)
                .HasMaxLength(1);

            // Table & Column Mappings
            this.ToTable("PreSetInfo");
            // ListNo and the age, height and sex fields are not part of the key. Two rows that
            // share all three key values count as the same entity to EF and cannot both be tracked
            // by one context, and DbSet.Find expects the key values in the order given to HasKey.
            this.Property(t => t.ListNo).HasColumnName("ListNo");
            this.Property(t => t.HrsFromAge).HasColumnName("HrsFromAge");
            this.Property(t => t.HrsToAge).HasColumnName("HrsToAge");
            this.Property(t => t.HrsSex).HasColumnName("HrsSex");
            this.Property(t => t.HrsFromHeight).HasColumnName("HrsFromHeight");
            this.Property(t => t.HrsToHeight).HasColumnName("HrsToHeight");
            this.Property(t => t.ExhFromAge).HasColumnName("ExhFromAge");
            this.Property(t => t.ExhToAge).HasColumnName("ExhToAge");
            this.Property(t => t.ExhSex).HasColumnName("ExhSex");
            this.Property(t => t.MembershipReq).HasColumnName("MembershipReq");
            this.Property(t => t.RollUpBy).HasColumnName("RollUpBy");
            this.Property(t => t.AllClasses).HasColumnName("AllClasses");
            this.Property(t => t.TeamOnly).HasColumnName("TeamOnly");
        }
    }
}
