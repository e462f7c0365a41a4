/*
 * Maps the CloudCommand entity to the CloudCommands table and leaves keys, columns and lengths to
 * Entity Framework's conventions.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using JetEntityFrameworkProvider;

namespace ObtaZo.Models.Mapping
{
    public class CloudCommandMap : EntityTypeConfiguration<CloudCommand>
    {
        public CloudCommandMap()
        {
            this.ToTable("CloudCommands");
        }
    }
}
