/*
 * Maps ScoreStat entities to the ScoreStat table. The key spans PKID, Placed, Paid and IsDefault
 * in that order, so DbSet.Find takes those four values in that order. PKID is still generated by
 * the database on insert.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using JetEntityFrameworkProvider;

namespace ObtaZo.Models.Mapping
{
    public class ScoreStatMap : EntityTypeConfiguration<ScoreStat>
    {
        public ScoreStatMap()
        {
            // Primary Key
            this.HasKey(t => new { t.PKID, t.Placed, t.Paid, t.IsDefault });

            // Properties
            this.Property(t => t.PKID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            // AssnCode holds up to six characters, StatusCode one and StatusDesc fifty, and these
            // limits set the column sizes Entity Framework uses.
            this.Property(t => t.AssnCode).HasMaxLength(6);
            this.Property(t => t.StatusCode).HasMaxLength(1);
            this.Property(t => t.StatusDesc).HasMaxLength(50);

            // Table & Column Mappings
            this.ToTable("ScoreStat");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.AssnCode).HasColumnName("AssnCode");
            this.Property(t => t.StatusCode).HasColumnName("StatusCode");
            this.Property(t => t.StatusDesc).HasColumnName("StatusDesc");
            this.Property(t => t.Placed).HasColumnName("Placed");
            this.Property(t => t.Paid).HasColumnName("Paid");
            this.Property(t => t.IsDefault).HasColumnName("IsDefault");
            this.Property(t => t.SortOrder).HasColumnName("SortOrder");
        }
    }
}
