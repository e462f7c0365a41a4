/*
 * Configures, for Entity Framework 6 Code First, the Ptsmodel entity. PKID is a database-generated
 * identity key, Descr is limited to 15 characters, and each property gets a column in the Ptsmodel
 * table. PtsModel1 is the one property whose column name differs from its own.
 */
using System.Data.Entity.ModelConfiguration;
using ObtaZo.Models.Mapping;
using System.ComponentModel.DataAnnotations.Schema;


namespace ObtaZo.Models.Mapping
{
    public class PtsmodelMap : EntityTypeConfiguration<Ptsmodel>
    {
        public PtsmodelMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // This Descr allows 15 characters, shorter than the 50 allowed for Paymodel's Descr.
            this.Property(t => t.Descr)
                .HasMaxLength(15);

            // Table & Column Mappings
            this.ToTable("Ptsmodel");
            this.Property(t => t.PKID).HasColumnName("PKID");
            // Without this line EF would look for a column named PtsModel1 instead of PtsModel.
            this.Property(t => t.PtsModel1).HasColumnName("PtsModel");
            this.Property(t => t.Descr).HasColumnName("Descr");
            this.Property(t => t.NumHorses).HasColumnName("NumHorses");
            // Pts1 through Pts15 are fifteen fixed columns, half as many as the MONEY and PCT
            // series in Paymodel. A sixteenth value needs a new property, a mapping line and a
            // column.
            this.Property(t => t.Pts1).HasColumnName("Pts1");
            this.Property(t => t.Pts2).HasColumnName("Pts2");
            this.Property(t => t.Pts3).HasColumnName("Pts3");
            this.Property(t => t.Pts4).HasColumnName("Pts4");
            this.Property(t => t.Pts5).HasColumnName("Pts5");
            this.Property(t => t.Pts6).HasColumnName("Pts6");
            this.Property(t => t.Pts7).HasColumnName("Pts7");
            this.Property(t => t.Pts8).HasColumnName("Pts8");
            this.Property(t => t.Pts9).HasColumnName("Pts9");
            this.Property(t => t.Pts10).HasColumnName("Pts10");
            this.Property(t => t.Pts11).HasColumnName("Pts11");
            this.Property(t => t.Pts12).HasColumnName("Pts12");
            this.Property(t => t.Pts13).HasColumnName("Pts13");
            this.Property(t => t.Pts14).HasColumnName("Pts14");
            this.Property(t => t.Pts15).HasColumnName("Pts15");
        }
    }
}
