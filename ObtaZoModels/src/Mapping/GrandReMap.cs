/*
 * Maps the GrandRe entity to the GrandRes table, with a database-generated PKID key and
 * six-character caps on its association and class codes.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class GrandReMap : EntityTypeConfiguration<GrandRe>
    {
        public GrandReMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            this.Property(t => t.ApprAssn)
                .HasMaxLength(6);

            this.Property(t => t.ClassDefNo)
                .HasMaxLength(6);

            this.Property(t => t.GrndCls)
                .HasMaxLength(6);

            this.Property(t => t.ResCls)
                .HasMaxLength(6);

            // Table & Column Mappings
            this.ToTable("GrandRes");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.ApprAssn).HasColumnName("ApprAssn");
            // ClassDefNo is stored in the Class column. GrndCls and ResCls keep their own names
            // and have the same six-character limit as ClassDefNo.
            this.Property(t => t.ClassDefNo).HasColumnName("Class");
            this.Property(t => t.GrndCls).HasColumnName("GrndCls");
            this.Property(t => t.ResCls).HasColumnName("ResCls");
        }
    }
}
