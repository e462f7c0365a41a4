/*
 * Configures the Discipline entity for Entity Framework: DisciplineCd is the key, while Pkid is
 * filled in by the database but is not part of the key.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class DisciplineMap : EntityTypeConfiguration<Discipline>
    {
        public DisciplineMap()
        {
            // Primary Key
            this.HasKey(t => t.DisciplineCd);

            // Properties
            this.Property(t => t.Pkid)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);
        }
    }
}
