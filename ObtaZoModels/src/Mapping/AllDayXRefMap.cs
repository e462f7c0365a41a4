/*
 * Maps the AllDayXRef entity to its table for Entity Framework, with an identity key, string
 * length limits and column names. EF reads this configuration once, when it builds the model.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class AllDayXRefMap : EntityTypeConfiguration<AllDayXRef>
    {
        public AllDayXRefMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // EF offers HasMaxLength only for string and binary properties, so FeeType and the
            // three properties after it are of those types. Longer values fail validation on save.
            this.Property(t => t.FeeType)
                .HasMaxLength(7);

            this.Property(t => t.ClassDefNo)
                .HasMaxLength(6);

            this.Property(t => t.ApprAssn)
                .HasMaxLength(6);

            this.Property(t => t.AllDayType)
                .HasMaxLength(7);

            // Table & Column Mappings
            this.ToTable("AllDayXRef");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.ShowYear).HasColumnName("ShowYear");
            this.Property(t => t.MasterShowNo).HasColumnName("MasterShow");
            this.Property(t => t.FeeType).HasColumnName("FeeType");
            // ClassDefNo is stored in a column named Class.
            this.Property(t => t.ClassDefNo).HasColumnName("Class");
            this.Property(t => t.ApprAssn).HasColumnName("ApprAssn");
            this.Property(t => t.AllDayType).HasColumnName("AllDayType");

        }
    }
}
