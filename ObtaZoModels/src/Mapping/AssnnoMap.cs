/*
 * Maps the Assnno entity to the Assnno table for Entity Framework, with a composite key, length
 * limits on five string properties and one property whose name differs from its column.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class AssnnoMap : EntityTypeConfiguration<Assnno>
    {
        /// <summary>
        /// The key joins PkId with DocSeen and NotReported, so EF identifies a row only by all
        /// three together. Changing DocSeen or NotReported on a tracked entity is a key change,
        /// which EF does not allow.
        /// </summary>
        public AssnnoMap()
        {
            // Primary Key
            this.HasKey(t => new { t.PkId, t.DocSeen, t.NotReported });

            // Properties
            this.Property(t => t.PkId)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            this.Property(t => t.WhichKind)
                .HasMaxLength(1);

            this.Property(t => t.AssnCode)
                .HasMaxLength(6);

            this.Property(t => t.AssnNo1)
                .HasMaxLength(20);

            this.Property(t => t.TypeFlags)
                .HasMaxLength(60);

            this.Property(t => t.AddnName)
                .HasMaxLength(50);

            // Table & Column Mappings
            this.ToTable("Assnno");
            this.Property(t => t.PkId).HasColumnName("PkId");
            this.Property(t => t.WhichKind).HasColumnName("WhichKind");
            this.Property(t => t.KindNo).HasColumnName("KindNo");
            this.Property(t => t.AssnCode).HasColumnName("AssnCode");
            // AssnNo1 reads and writes the column AssnNo.
            this.Property(t => t.AssnNo1).HasColumnName("AssnNo");
            this.Property(t => t.ExpDate).HasColumnName("ExpDate");
            this.Property(t => t.TypeFlags).HasColumnName("TypeFlags");
            this.Property(t => t.DocSeen).HasColumnName("DocSeen");
            this.Property(t => t.AddnExpDate).HasColumnName("AddnExpDate");
            this.Property(t => t.AddnName).HasColumnName("AddnName");
            this.Property(t => t.NotReported).HasColumnName("NotReported");

        }
    }
}
