/*
 * Maps Show entities to the Shows table, keyed on ShowYear and ShowNo rather than on PKID, so
 * DbSet.Find takes a year and then a number. The database still generates PKID on insert. Several
 * properties sit on columns with other names, so a query written against a property reaches a
 * column with a different name.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
using JetEntityFrameworkProvider;

namespace ObtaZo.Models.Mapping
{
    public class ShowMap : EntityTypeConfiguration<Show>
    {
        public ShowMap()
        {
            // Primary Key
            this.HasKey(t => new { t.ShowYear, t.ShowNo });

            // Properties
            this.Property(t => t.PKID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            // ShowName is capped at 40 characters, ApprAssn at 6, ShowAlphaNo at 10 and ShowType
            // at one, and these limits set the column sizes.
            this.Property(t => t.ShowName).HasMaxLength(40);
            this.Property(t => t.ApprAssn).HasMaxLength(6);
            this.Property(t => t.ShowAlphaNo).HasMaxLength(10);
            this.Property(t => t.ShowType).HasMaxLength(1);

            // Table & Column Mappings
            this.ToTable("Shows");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.ShowYear).HasColumnName("ShowYear");
            // ShowNo is stored in the ShowId column, while ShowAlphaNo below is stored in a column
            // named ShowNo. A raw SQL query on ShowNo therefore reads the alphanumeric value, not
            // the key part.
            this.Property(t => t.ShowNo).HasColumnName("ShowId");
            this.Property(t => t.ShowName).HasColumnName("ShowName");
            this.Property(t => t.Location).HasColumnName("Location");
            this.Property(t => t.StartDate).HasColumnName("StartDate");
            this.Property(t => t.EndDate).HasColumnName("EndDate");
            this.Property(t => t.Manager).HasColumnName("Manager");
            this.Property(t => t.MasterShowNo).HasColumnName("MasterShow");
            this.Property(t => t.TextNo).HasColumnName("TextNo");
            this.Property(t => t.ApprAssn).HasColumnName("ApprAssn");
            this.Property(t => t.NextAgent).HasColumnName("NextAgent");
            this.Property(t => t.CircuitNo).HasColumnName("CircuitNo");
            this.Property(t => t.CircPtsModel).HasColumnName("CircPtsModel");
            this.Property(t => t.FeeMultiply).HasColumnName("FeeMultiply");
            this.Property(t => t.ShowAlphaNo).HasColumnName("ShowNo");
            this.Property(t => t.Regional).HasColumnName("Regional");
            this.Property(t => t.ShowType).HasColumnName("ShowType");
            this.Property(t => t.TopDown).HasColumnName("TopDown");
        }
    }
}
