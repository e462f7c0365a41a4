/*
 * Maps EntErr objects to the EntErr table with a database-generated PKID key and length limits on
 * three string properties; MasterShowNo and ClassDefNo use the column names MasterShow and Class.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class EntErrMap : EntityTypeConfiguration<EntErr>
    {
        public EntErrMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .IsRequired()
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            this.Property(t => t.ApprAssn)
                .HasMaxLength(6);

            // ClassDefNo is limited to six characters here, and EF validation on save rejects
            // anything longer.
            this.Property(t => t.ClassDefNo)
                .HasMaxLength(6);

            // EF validation on save rejects an ErrDesc longer than 200 characters rather than
            // truncating it.
            this.Property(t => t.ErrDesc)
                .HasMaxLength(200);

            // Table & Column Mappings
            this.ToTable("EntErr");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.ShowYear).HasColumnName("ShowYear");
            this.Property(t => t.MasterShowNo).HasColumnName("MasterShow");
            this.Property(t => t.ApprAssn).HasColumnName("ApprAssn");
            this.Property(t => t.ClassDefNo).HasColumnName("Class");
            this.Property(t => t.BackNo).HasColumnName("BackNo");
            this.Property(t => t.ExhibNo).HasColumnName("ExhibNo");
            this.Property(t => t.ErrDesc).HasColumnName("ErrDesc");
        }
    }
}
