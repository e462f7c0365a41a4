/*
 * Maps the Backsel entity to the Backsel table for Entity Framework, keyed on a database-generated
 * PkId, with each property stored under a column of its own name except MasterShowNo.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class BackselMap : EntityTypeConfiguration<Backsel>
    {
        public BackselMap()
        {
            // Primary Key
            this.HasKey(t => t.PkId);

            // Properties
            this.Property(t => t.PkId)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // Table & Column Mappings
            this.ToTable("Backsel");
            // After SaveChanges inserts a row, EF fills PkId with the value the database
            // generated.
            this.Property(t => t.PkId).HasColumnName("PkId");
            this.Property(t => t.ShowYear).HasColumnName("ShowYear");
            this.Property(t => t.MasterShowNo).HasColumnName("MasterShow");
            this.Property(t => t.BackNo).HasColumnName("BackNo");
        }
    }
}
