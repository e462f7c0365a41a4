/*
 * Maps Draw objects onto the Results table for Entity Framework, with PKID as a database-generated
 * key. Most columns share their property's name, but three properties are stored under different
 * column names.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class DrawMap : EntityTypeConfiguration<Draw>
    {
        public DrawMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .IsRequired()
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // Table & Column Mappings
            this.ToTable("Results");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.ShowYear).HasColumnName("ShowYear");
            // ShowNo is read from and written to the ShowID column; MasterShowNo and ClassDefNo
            // below likewise map to MasterShow and Class.
            this.Property(t => t.ShowNo).HasColumnName("ShowID");
            this.Property(t => t.MasterShowNo).HasColumnName("MasterShow");
            this.Property(t => t.ApprAssn).HasColumnName("ApprAssn");
            this.Property(t => t.ClassDefNo).HasColumnName("Class");
            this.Property(t => t.GoId).HasColumnName("GoId");
            this.Property(t => t.FinalLevel).HasColumnName("FinalLevel");
            this.Property(t => t.RunOff).HasColumnName("RunOff");
            this.Property(t => t.BackNo).HasColumnName("BackNo");
            this.Property(t => t.TeamNo).HasColumnName("TeamNo");
            this.Property(t => t.DrawSeq).HasColumnName("DrawSeq");
            this.Property(t => t.RsltType).HasColumnName("RsltType");
            this.Property(t => t.RunGroupPKID).HasColumnName("RunGroupPKID");
            this.Property(t => t.EntryPKID).HasColumnName("EntryPKID");
        }
    }
}
