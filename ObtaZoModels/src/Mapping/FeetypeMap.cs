/*
 * Maps Feetype objects to the Feetype table for Entity Framework. The key combines the
 * database-generated PKID with seven other columns, length limits cover six string properties, and
 * FeeType1 is stored in the FeeType column.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class FeetypeMap : EntityTypeConfiguration<Feetype>
    {
        public FeetypeMap()
        {
            // Primary Key
            this.HasKey(t => new { t.PKID, t.IsAllDay, t.HrsFee, t.ExhibFee, t.ClsFee, t.DepositItem, t.MustBeApply, t.IsTax });

            // Properties
            this.Property(t => t.PKID)
                .IsRequired()
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            this.Property(t => t.FeeType1)
                .HasMaxLength(7);

            this.Property(t => t.FeeDesc)
                .HasMaxLength(30);

            this.Property(t => t.GlAcct)
                .HasMaxLength(10);

            // FeePmt holds at most one character; a two-character value fails EF validation when
            // saving.
            this.Property(t => t.FeePmt)
                .HasMaxLength(1);

            this.Property(t => t.Category)
                .HasMaxLength(20);

            this.Property(t => t.WhichTaxes)
                .HasMaxLength(10);

            // Table & Column Mappings
            this.ToTable("Feetype");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.FeeType1).HasColumnName("FeeType");
            this.Property(t => t.FeeDesc).HasColumnName("FeeDesc");
            this.Property(t => t.DfltAmt).HasColumnName("DfltAmt");
            this.Property(t => t.GlAcct).HasColumnName("GlAcct");
            this.Property(t => t.FeePmt).HasColumnName("FeePmt");
            this.Property(t => t.Category).HasColumnName("Category");
            this.Property(t => t.SortOrder).HasColumnName("SortOrder");
            this.Property(t => t.ScrnOrder).HasColumnName("ScrnOrder");
            this.Property(t => t.IsAllDay).HasColumnName("IsAllDay");
            this.Property(t => t.HrsFee).HasColumnName("HrsFee");
            this.Property(t => t.ExhibFee).HasColumnName("ExhibFee");
            this.Property(t => t.ClsFee).HasColumnName("ClsFee");
            this.Property(t => t.DepositItem).HasColumnName("DepositItem");
            this.Property(t => t.MustBeApply).HasColumnName("MustBeApply");
            this.Property(t => t.IsTax).HasColumnName("IsTax");
            // TaxPercent and AssnPct get no length or precision settings, so they keep EF's
            // conventions for their types.
            this.Property(t => t.TaxPercent).HasColumnName("TaxPercent");
            this.Property(t => t.WhichTaxes).HasColumnName("WhichTaxes");
            this.Property(t => t.AssnPct).HasColumnName("AssnPct");
        }
    }
}
