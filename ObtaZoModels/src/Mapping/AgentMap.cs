/*
 * Tells Entity Framework how the Agent entity maps onto the Agent table: PkId is the key and the
 * database generates its value, two text properties have length limits, and each listed property
 * gets its column name.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class AgentMap : EntityTypeConfiguration<Agent>
    {
        public AgentMap()
        {
            // Primary Key
            this.HasKey(t => t.PkId);

            // Properties
            this.Property(t => t.PkId)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // EnteredBy and VerifiedBy hold at most four characters. With EF's default validation,
            // a five-character value fails when SaveChanges runs, before any SQL is sent.
            this.Property(t => t.EnteredBy)
                .HasMaxLength(4);

            this.Property(t => t.VerifiedBy)
                .HasMaxLength(4);

            // Table & Column Mappings
            this.ToTable("Agent");
            this.Property(t => t.PkId).HasColumnName("PkId");
            this.Property(t => t.AgentNo).HasColumnName("AgentNo");
            this.Property(t => t.ShowYear).HasColumnName("ShowYear");
            // MasterShowNo is the only property here whose column name differs: it is stored in
            // MasterShow.
            this.Property(t => t.MasterShowNo).HasColumnName("MasterShow");
            this.Property(t => t.PersonNo).HasColumnName("PersonNo");
            this.Property(t => t.TextNo).HasColumnName("TextNo");
            this.Property(t => t.DateEntered).HasColumnName("DateEntered");
            this.Property(t => t.EnteredBy).HasColumnName("EnteredBy");
            this.Property(t => t.DateVerified).HasColumnName("DateVerified");
            this.Property(t => t.VerifiedBy).HasColumnName("VerifiedBy");
        }
    }
}
