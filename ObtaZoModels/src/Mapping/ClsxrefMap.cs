/*
 * Maps the ShowClass entity to the Clsxref table for Entity Framework, so the entity and table
 * names differ and queries on ShowClass read Clsxref rows. The constructor sets a
 * database-generated PKID key, length caps on eight string properties and a column name for each
 * mapped property.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;

namespace ObtaZo.Models.Mapping
{
    public class ClsxrefMap : EntityTypeConfiguration<ShowClass>
    {
        public ClsxrefMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption((DatabaseGeneratedOption.Identity));

            // ClassDefNo and ApprAssn use the same six-character widths as the key of the Class
            // mapping, and Category and Division use the same one-character width.
            this.Property(t => t.ClassDefNo)
                .HasMaxLength(6);

            this.Property(t => t.Category)
                .HasMaxLength(1);

            this.Property(t => t.Division)
                .HasMaxLength(1);

            this.Property(t => t.ApprAssn)
                .HasMaxLength(6);

            this.Property(t => t.ApprovedBy)
                .HasMaxLength(150);

            this.Property(t => t.Location)
                .HasMaxLength(30);

            // PurseAssn and PurseClass share those six-character widths, so together they can hold
            // an association code and a class code of the same size.
            this.Property(t => t.PurseAssn)
                .HasMaxLength(6);

            this.Property(t => t.PurseClass)
                .HasMaxLength(6);

            // Table & Column Mappings
            this.ToTable("Clsxref");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.ShowYear).HasColumnName("ShowYear");
            // ShowNo is stored as ShowID, MasterShowNo as MasterShow and ClassDefNo as Class. The
            // remaining properties use columns with their own names.
            this.Property(t => t.ShowNo).HasColumnName("ShowID");
            this.Property(t => t.MasterShowNo).HasColumnName("MasterShow");
            this.Property(t => t.ClassDefNo).HasColumnName("Class");
            this.Property(t => t.ShowBill).HasColumnName("ShowBill");
            this.Property(t => t.Category).HasColumnName("Category");
            this.Property(t => t.Division).HasColumnName("Division");
            this.Property(t => t.ApprAssn).HasColumnName("ApprAssn");
            this.Property(t => t.ApprovedBy).HasColumnName("ApprovedBy");
            this.Property(t => t.EntryCnt).HasColumnName("EntryCnt");
            this.Property(t => t.Shown).HasColumnName("Shown");
            this.Property(t => t.EntryFee).HasColumnName("EntryFee");
            this.Property(t => t.TrophyFee).HasColumnName("TrophyFee");
            this.Property(t => t.Retained).HasColumnName("Retained");
            this.Property(t => t.AddedMoney).HasColumnName("AddedMoney");
            this.Property(t => t.PurseOver).HasColumnName("PurseOver");
            this.Property(t => t.AssnPct).HasColumnName("AssnPct");
            this.Property(t => t.Approved).HasColumnName("Approved");
            this.Property(t => t.Location).HasColumnName("Location");
            this.Property(t => t.Sponsor).HasColumnName("Sponsor");
            this.Property(t => t.PurseAssn).HasColumnName("PurseAssn");
            this.Property(t => t.PurseClass).HasColumnName("PurseClass");
            this.Property(t => t.ActualOrder).HasColumnName("ActualOrder");
        }
    }
}
