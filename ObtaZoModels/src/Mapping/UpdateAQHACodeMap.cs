/*
 * Maps UpdateAQHACode to the UpdateAQHACodes table, where each row pairs an old and a new class
 * code, both limited to 255 characters.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class UpdateAQHACodeMap : EntityTypeConfiguration<UpdateAQHACode>
    {
        public UpdateAQHACodeMap()
        {
            this.HasKey(t => t.ID);
            // The database generates ID on insert, and Entity Framework reads the new value back
            // into the entity after saving.
            this.Property(t => t.ID)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            this.Property(t => t.OldClassCode)
                .HasMaxLength(255);

            this.Property(t => t.NewClassCode)
                .HasMaxLength(255);

            this.ToTable("UpdateAQHACodes");
            this.Property(t => t.ID).HasColumnName("ID");
            this.Property(t => t.OldClassCode).HasColumnName("OldClassCode");
            this.Property(t => t.NewClassCode).HasColumnName("NewClassCode");
        }
    }
}
