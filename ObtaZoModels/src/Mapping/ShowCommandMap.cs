/*
 * Maps ShowCommand entities to the ShowCommands table and leaves all other mapping to Entity
 * Framework conventions.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class ShowCommandMap : EntityTypeConfiguration<ShowCommand>
    {
        public ShowCommandMap()
        {
            // Table & Column Mappings
            this.ToTable("ShowCommands");
        }
    }
}
