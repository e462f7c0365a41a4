/*
 * Maps the Pattern entity to the Patterns table. PKID is a database-generated key, the association
 * and class codes get six-character caps, and fifteen maneuver strings get forty-character caps.
 * The column mapping at the end renames ClassDefNo and Pattern1 and keeps every other property's
 * name.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class PatternMap : EntityTypeConfiguration<Pattern>
    {
        public PatternMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // These six-character caps match the ones on ApprAssn and ClassDefNo in Gos and
            // GrandRes.
            this.Property(t => t.ApprAssn)
                .HasMaxLength(6);

            this.Property(t => t.ClassDefNo)
                .HasMaxLength(6);

            // Maneuver1 to Maneuver15 are fixed slots, each capped at forty characters. Adding a
            // sixteenth step needs a new property, a new cap here and a new column.
            this.Property(t => t.Maneuver1)
                .HasMaxLength(40);

            this.Property(t => t.Maneuver2)
                .HasMaxLength(40);

            this.Property(t => t.Maneuver3)
                .HasMaxLength(40);

            this.Property(t => t.Maneuver4)
                .HasMaxLength(40);

            this.Property(t => t.Maneuver5)
                .HasMaxLength(40);

            this.Property(t => t.Maneuver6)
                .HasMaxLength(40);

            this.Property(t => t.Maneuver7)
                .HasMaxLength(40);

            this.Property(t => t.Maneuver8)
                .HasMaxLength(40);

            this.Property(t => t.Maneuver9)
                .HasMaxLength(40);

            this.Property(t => t.Maneuver10)
                .HasMaxLength(40);

            this.Property(t => t.Maneuver11)
                .HasMaxLength(40);

            this.Property(t => t.Maneuver12)
                .HasMaxLength(40);

            this.Property(t => t.Maneuver13)
                .HasMaxLength(40);

            this.Property(t => t.Maneuver14)
                .HasMaxLength(40);

            this.Property(t => t.Maneuver15)
                .HasMaxLength(40);

            // Table & Column Mappings
            this.ToTable("Patterns");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.ApprAssn).HasColumnName("ApprAssn");
            // ClassDefNo is stored in ClassDef here, while Gos and GrandRes store the same
            // property in Class, so joins across these tables must use the right column for each.
            this.Property(t => t.ClassDefNo).HasColumnName("ClassDef");
            // Pattern1 is stored in the Pattern column, because a member of Pattern cannot have
            // its class's name. It has no length cap.
            this.Property(t => t.Pattern1).HasColumnName("Pattern");
            this.Property(t => t.Maneuver1).HasColumnName("Maneuver1");
            this.Property(t => t.Maneuver2).HasColumnName("Maneuver2");
            this.Property(t => t.Maneuver3).HasColumnName("Maneuver3");
            this.Property(t => t.Maneuver4).HasColumnName("Maneuver4");
            this.Property(t => t.Maneuver5).HasColumnName("Maneuver5");
            this.Property(t => t.Maneuver6).HasColumnName("Maneuver6");
            this.Property(t => t.Maneuver7).HasColumnName("Maneuver7");
            this.Property(t => t.Maneuver8).HasColumnName("Maneuver8");
            this.Property(t => t.Maneuver9).HasColumnName("Maneuver9");
            this.Property(t => t.Maneuver10).HasColumnName("Maneuver10");
            this.Property(t => t.Maneuver11).HasColumnName("Maneuver11");
            this.Property(t => t.Maneuver12).HasColumnName("Maneuver12");
            this.Property(t => t.Maneuver13).HasColumnName("Maneuver13");
            this.Property(t => t.Maneuver14).HasColumnName("Maneuver14");
            this.Property(t => t.Maneuver15).HasColumnName("Maneuver15");
        }
    }
}
