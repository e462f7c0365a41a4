/*
 * Maps GateStatu objects to the GateStatus table with StatusID as a database-generated key and
 * length limits on three string columns.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class GateStatuMap : EntityTypeConfiguration<GateStatu>
    {
        public GateStatuMap()
        {
            // Primary Key
            this.HasKey(t => t.StatusID);

            // Properties
            this.Property(t => t.StatusID)
                .IsRequired()
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            this.Property(t => t.ClassNo)
                .HasMaxLength(24);

            // GoID is capped at one character, so EF validation on save rejects longer values.
            this.Property(t => t.GoID)
                .HasMaxLength(1);

            this.Property(t => t.StatusFlag)
                .HasMaxLength(20);

            // Table & Column Mappings
            this.ToTable("GateStatus");
            this.Property(t => t.StatusID).HasColumnName("StatusID");
            this.Property(t => t.ClassNo).HasColumnName("ClassNo");
            this.Property(t => t.GoID).HasColumnName("GoID");
            // FinalLevel and BackNo have no length settings and keep their property names as
            // column names.
            this.Property(t => t.FinalLevel).HasColumnName("FinalLevel");
            this.Property(t => t.BackNo).HasColumnName("BackNo");
            this.Property(t => t.StatusFlag).HasColumnName("StatusFlag");
        }
    }
}
