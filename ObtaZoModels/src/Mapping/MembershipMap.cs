/*
 * Maps the Membership entity to the Memberships table, keyed on the database-generated PkId
 * together with the NotReported value. It caps the lengths of the association number and the name
 * and address strings. Every property keeps its own name as its column name.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class MembershipMap : EntityTypeConfiguration<Membership>
    {
        public MembershipMap()
        {
            // Primary Key
            this.HasKey(t => new { t.PkId, t.NotReported });

            // Properties
            this.Property(t => t.PkId)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            this.Property(t => t.AssnNo)
                .HasMaxLength(20);

            this.Property(t => t.Name)
                .HasMaxLength(100);

            this.Property(t => t.Address1)
                .HasMaxLength(50);

            this.Property(t => t.Address2)
                .HasMaxLength(50);

            this.Property(t => t.City)
                .HasMaxLength(30);

            // State allows three characters and Zip ten; longer values fail Entity Framework
            // validation on save.
            this.Property(t => t.State)
                .HasMaxLength(3);

            this.Property(t => t.Zip)
                .HasMaxLength(10);

            // Table & Column Mappings
            this.ToTable("Memberships");
            this.Property(t => t.PkId).HasColumnName("PkId");
            // KindNo and ExpDate have no cap, so Entity Framework conventions decide their column
            // types.
            this.Property(t => t.KindNo).HasColumnName("KindNo");
            this.Property(t => t.AssnNo).HasColumnName("AssnNo");
            this.Property(t => t.ExpDate).HasColumnName("ExpDate");
            this.Property(t => t.NotReported).HasColumnName("NotReported");
            this.Property(t => t.Name).HasColumnName("Name");
            this.Property(t => t.Address1).HasColumnName("Address1");
            this.Property(t => t.Address2).HasColumnName("Address2");
            this.Property(t => t.City).HasColumnName("City");
            this.Property(t => t.State).HasColumnName("State");
            this.Property(t => t.Zip).HasColumnName("Zip");
        }
    }
}
