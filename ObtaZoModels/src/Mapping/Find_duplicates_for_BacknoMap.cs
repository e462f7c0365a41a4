/*
 * Maps Find_duplicates_for_Backno objects to a table whose name contains spaces, with PkId
 * generated by the database.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class Find_duplicates_for_BacknoMap : EntityTypeConfiguration<Find_duplicates_for_Backno>
    {
        public Find_duplicates_for_BacknoMap()
        {
            // Primary Key
            this.HasKey(t => new { t.PkId, t.FeesAppl });

            // Properties
            this.Property(t => t.PkId)
                .IsRequired()
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // Table & Column Mappings
            this.ToTable("Find duplicates for Backno");
            this.Property(t => t.ShowYear).HasColumnName("ShowYear");
            // MasterShowNo is the only property here whose column name differs from its own name.
            this.Property(t => t.MasterShowNo).HasColumnName("MasterShow");
            this.Property(t => t.BackNo).HasColumnName("BackNo");
            this.Property(t => t.PkId).HasColumnName("PkId");
            this.Property(t => t.HorseNo).HasColumnName("HorseNo");
            this.Property(t => t.RespParty).HasColumnName("RespParty");
            this.Property(t => t.FeesAppl).HasColumnName("FeesAppl");
            this.Property(t => t.StallWith).HasColumnName("StallWith");
            this.Property(t => t.ExhibNo).HasColumnName("ExhibNo");
        }
    }
}
