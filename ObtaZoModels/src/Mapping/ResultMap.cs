/*
 * Configures how Entity Framework stores Result entities in the Results table. The database fills
 * in PKID, the status fields are capped at one character, and each listed property is tied to a
 * named column. The constructor makes all of these calls in one pass. Entity Framework reads the
 * finished configuration when the model is built, so the order of the calls does not change the
 * mapping.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using JetEntityFrameworkProvider;

namespace ObtaZo.Models.Mapping
{
    public class ResultMap : EntityTypeConfiguration<Result>
    {
        /// <summary>
        /// No HasKey call is made here, so this constructor does not set the key of Result. It only
        /// sets how PKID's value is generated.
        /// </summary>
        public ResultMap()
        {
            // Primary Key
            this.Property(t => t.PKID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Properties
            this.Property(t => t.StatusFlag).HasMaxLength(1);
            // Status1 to Status12 share the one-character limit of StatusFlag, and that limit sets
            // the size of each column Entity Framework creates.
            this.Property(t => t.Status1).HasMaxLength(1);
            this.Property(t => t.Status2).HasMaxLength(1);
            this.Property(t => t.Status3).HasMaxLength(1);
            this.Property(t => t.Status4).HasMaxLength(1);
            this.Property(t => t.Status5).HasMaxLength(1);
            this.Property(t => t.Status6).HasMaxLength(1);
            this.Property(t => t.Status7).HasMaxLength(1);
            this.Property(t => t.Status8).HasMaxLength(1);
            this.Property(t => t.Status9).HasMaxLength(1);
            this.Property(t => t.Status10).HasMaxLength(1);
            this.Property(t => t.Status11).HasMaxLength(1);
            this.Property(t => t.Status12).HasMaxLength(1);

            // Table & Column Mappings
            this.ToTable("Results");
            // Every column name below matches its property name, which is also Entity Framework's
            // default, so these calls state the mapping outright. If a property is renamed, its
            // call here keeps it bound to the old column.
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.Place).HasColumnName("Place");
            this.Property(t => t.ThruPlace).HasColumnName("ThruPlace");
            this.Property(t => t.Points).HasColumnName("Points");
            this.Property(t => t.CircPoints).HasColumnName("CircPoints");
            this.Property(t => t.StatusFlag).HasColumnName("StatusFlag");
            this.Property(t => t.MoneyWon).HasColumnName("MoneyWon");
            this.Property(t => t.Score1).HasColumnName("Score1");
            this.Property(t => t.Score2).HasColumnName("Score2");
            this.Property(t => t.Score3).HasColumnName("Score3");
            this.Property(t => t.Score4).HasColumnName("Score4");
            this.Property(t => t.Score5).HasColumnName("Score5");
            this.Property(t => t.Score6).HasColumnName("Score6");
            this.Property(t => t.Score7).HasColumnName("Score7");
            this.Property(t => t.Score8).HasColumnName("Score8");
            this.Property(t => t.Score9).HasColumnName("Score9");
            this.Property(t => t.TotScore).HasColumnName("TotScore");
            this.Property(t => t.WonToss).HasColumnName("WonToss");
            this.Property(t => t.CheckNum).HasColumnName("CheckNum");
            this.Property(t => t.PayeeNo).HasColumnName("PayeeNo");
            this.Property(t => t.EventTime).HasColumnName("EventTime");
            this.Property(t => t.GrndRsrv).HasColumnName("GrndRsrv");
            // Score10 to Score12 are mapped after the other columns, but the order of the calls
            // has no effect on the result.
            this.Property(t => t.Score10).HasColumnName("Score10");
            this.Property(t => t.Score11).HasColumnName("Score11");
            this.Property(t => t.Score12).HasColumnName("Score12");
            this.Property(t => t.Status1).HasColumnName("Status1");
            this.Property(t => t.Status2).HasColumnName("Status2");
            this.Property(t => t.Status3).HasColumnName("Status3");
            this.Property(t => t.Status4).HasColumnName("Status4");
            this.Property(t => t.Status5).HasColumnName("Status5");
            this.Property(t => t.Status6).HasColumnName("Status6");
            this.Property(t => t.Status7).HasColumnName("Status7");
            this.Property(t => t.Status8).HasColumnName("Status8");
            this.Property(t => t.Status9).HasColumnName("Status9");
            this.Property(t => t.Status10).HasColumnName("Status10");
            this.Property(t => t.Status11).HasColumnName("Status11");
            this.Property(t => t.Status12).HasColumnName("Status12");
        }
    }
}
