/*
 * Maps the AppTrx entity to the AppTrx table for Entity Framework, with a database-generated key
 * and a length limit on CommandStr only.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class AppTrxMap : EntityTypeConfiguration<AppTrx>
    {
        public AppTrxMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            this.Property(t => t.CommandStr)
                .HasMaxLength(50);

            // Table & Column Mappings
            this.ToTable("AppTrx");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.CommandStr).HasColumnName("CommandStr");
            // JSONObject has no length configured here, so EF applies no length check to it on
            // save, unlike the 50-character cap on CommandStr.
            this.Property(t => t.JSONObject).HasColumnName("JSONObject");
            this.Property(t => t.GeneratedTime).HasColumnName("GeneratedTime");
        }
    }
}
