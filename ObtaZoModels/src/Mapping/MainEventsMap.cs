/*
 * Maps the MainEvent entity to the MainEvent table, and every other mapping detail falls to Entity
 * Framework's conventions.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using JetEntityFrameworkProvider;

namespace ObtaZo.Models.Mapping
{
    public class MainEventsMap : EntityTypeConfiguration<MainEvent>
    {
        public MainEventsMap()
        {
            this.ToTable("MainEvent");
        }
    }
}
