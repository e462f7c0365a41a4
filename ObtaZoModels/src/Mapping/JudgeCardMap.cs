/*
 * Maps the JudgeCard entity to the JudgeCard table. Its key combines PKID, which the database
 * generates, with the isConcurrentClassCard flag, so Find and change tracking need both values to
 * identify a card.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class JudgeCardMap : EntityTypeConfiguration<JudgeCard>
    {
        public JudgeCardMap()
        {
            // Primary Key
            this.HasKey(t => new { t.PKID, t.isConcurrentClassCard });

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // ClassNo has the same six-character cap as the class codes in Gos, GrandRes and
            // Patterns.
            this.Property(t => t.ClassNo)
                .HasMaxLength(6);

            this.Property(t => t.GoID)
                .HasMaxLength(1);

            // Table & Column Mappings
            this.ToTable("JudgeCard");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.ClassNo).HasColumnName("ClassNo");
            this.Property(t => t.GoID).HasColumnName("GoID");
            // SplitNo is stored in the RunGroupNum column; every other property here keeps its own
            // name.
            this.Property(t => t.SplitNo).HasColumnName("RunGroupNum");
            this.Property(t => t.FinalLevel).HasColumnName("FinalLevel");
            this.Property(t => t.isConcurrentClassCard).HasColumnName("isConcurrentClassCard");
            this.Property(t => t.JudgeNo).HasColumnName("JudgeNo");
            this.Property(t => t.CardRank).HasColumnName("CardRank");
            this.Property(t => t.BackNo).HasColumnName("BackNo");
        }
    }
}
