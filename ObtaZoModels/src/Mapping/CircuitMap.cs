/*
 * Maps the Circuit entity to the Circuit table for Entity Framework, with a database-generated
 * PKID key, length caps on three string properties and explicit column names.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;

namespace ObtaZo.Models.Mapping
{
    public class CircuitMap : EntityTypeConfiguration<Circuit>
    {
        public CircuitMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption((DatabaseGeneratedOption.Identity));

            this.Property(t => t.ShowYear)
                .HasMaxLength(50);

            // ClassDefNo and ApprAssn get the same six-character caps here as in the Charge and
            // Class mappings, so a value that fits one of those tables fits this one too.
            this.Property(t => t.ClassDefNo)
                .HasMaxLength(6);

            this.Property(t => t.ApprAssn)
                .HasMaxLength(6);

            // Table & Column Mappings
            this.ToTable("Circuit");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.ShowYear).HasColumnName("ShowYear");
            // Only MasterShowNo and ClassDefNo are renamed, to MasterShow and Class. TimesShwn and
            // Points keep their own names and have no length cap.
            this.Property(t => t.MasterShowNo).HasColumnName("MasterShow");
            this.Property(t => t.BackNo).HasColumnName("BackNo");
            this.Property(t => t.ExhibNo).HasColumnName("ExhibNo");
            this.Property(t => t.ClassDefNo).HasColumnName("Class");
            this.Property(t => t.ApprAssn).HasColumnName("ApprAssn");
            this.Property(t => t.TimesShwn).HasColumnName("TimesShwn");
            this.Property(t => t.Points).HasColumnName("Points");
        }
    }
}
