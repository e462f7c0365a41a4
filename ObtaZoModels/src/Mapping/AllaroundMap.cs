/*
 * Maps the Allaround entity to its table for Entity Framework. The key is composite, Division and
 * Breed have length limits, and most properties keep their own names as columns; ShowNo and
 * MasterShowNo are renamed.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class AllaroundMap : EntityTypeConfiguration<Allaround>
    {
        /// <summary>
        /// The key combines PKID with ShowmanShip and Qualified, so EF treats two rows as the same
        /// entity only when all three match. EF also does not allow those two values to change on
        /// an entity it is already tracking, because they are key values.
        /// </summary>
        public AllaroundMap()
        {
            // Primary Key
            this.HasKey(t => new { t.PKID, t.ShowmanShip, t.Qualified });

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // Division holds at most one character, so a two-character value such as "AB" fails EF
            // validation on SaveChanges.
            this.Property(t => t.Division)
                .HasMaxLength(1);

            this.Property(t => t.Breed)
                .HasMaxLength(6);

            // Table & Column Mappings
            this.ToTable("Allaround");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.ShowYear).HasColumnName("ShowYear");
            // ShowNo is read from and written to the column ShowId, and MasterShowNo, just below,
            // uses MasterShow.
            this.Property(t => t.ShowNo).HasColumnName("ShowId");
            this.Property(t => t.MasterShowNo).HasColumnName("MasterShow");
            this.Property(t => t.Division).HasColumnName("Division");
            this.Property(t => t.BackNo).HasColumnName("BackNo");
            this.Property(t => t.ExhibNo).HasColumnName("ExhibNo");
            this.Property(t => t.ShowmanShip).HasColumnName("ShowmanShip");
            // The points and count properties come in numbered pairs, 0 through 9, and pair 9 is
            // mapped further down, after Breed. EF matches properties to columns by name, so the
            // order of these calls does not matter.
            this.Property(t => t.CatPts0).HasColumnName("CatPts0");
            this.Property(t => t.CatCnt0).HasColumnName("CatCnt0");
            this.Property(t => t.CatPts1).HasColumnName("CatPts1");
            this.Property(t => t.CatCnt1).HasColumnName("CatCnt1");
            this.Property(t => t.CatPts2).HasColumnName("CatPts2");
            this.Property(t => t.CatCnt2).HasColumnName("CatCnt2");
            this.Property(t => t.CatPts3).HasColumnName("CatPts3");
            this.Property(t => t.CatCnt3).HasColumnName("CatCnt3");
            this.Property(t => t.CatPts4).HasColumnName("CatPts4");
            this.Property(t => t.CatCnt4).HasColumnName("CatCnt4");
            this.Property(t => t.CatPts5).HasColumnName("CatPts5");
            this.Property(t => t.CatCnt5).HasColumnName("CatCnt5");
            this.Property(t => t.CatPts6).HasColumnName("CatPts6");
            this.Property(t => t.CatCnt6).HasColumnName("CatCnt6");
            this.Property(t => t.CatPts7).HasColumnName("CatPts7");
            this.Property(t => t.CatCnt7).HasColumnName("CatCnt7");
            this.Property(t => t.CatPts8).HasColumnName("CatPts8");
            this.Property(t => t.CatCnt8).HasColumnName("CatCnt8");
            this.Property(t => t.TotCatPts).HasColumnName("TotCatPts");
            this.Property(t => t.Qualified).HasColumnName("Qualified");
            this.Property(t => t.CatsShown).HasColumnName("CatsShown");
            this.Property(t => t.EventsPlc).HasColumnName("EventsPlc");
            this.Property(t => t.PerfEvent).HasColumnName("PerfEvent");
            this.Property(t => t.Perf).HasColumnName("Perf");
            this.Property(t => t.HorseBeat).HasColumnName("HorseBeat");
            this.Property(t => t.Breed).HasColumnName("Breed");
            this.Property(t => t.CatPts9).HasColumnName("CatPts9");
            this.Property(t => t.CatCnt9).HasColumnName("CatCnt9");
        }
    }
}
