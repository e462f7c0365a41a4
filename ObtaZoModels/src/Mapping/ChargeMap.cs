/*
 * Configures how Entity Framework maps the Charge entity onto the Charge table. The constructor
 * sets a database-generated PKID key, length caps on the string properties and an explicit column
 * name for every mapped property. These rules take effect once an instance is added to the model
 * builder's configurations before the model is built, so changing any call changes the schema the
 * context expects.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;

namespace ObtaZo.Models.Mapping
{
    public class ChargeMap : EntityTypeConfiguration<Charge>
    {
        /// <summary>
        /// Identity on PKID means inserts send no value for it. The database assigns the value and
        /// EF copies it back onto the entity after SaveChanges, so a PKID set before the insert is
        /// not used.
        /// </summary>
        public ChargeMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption((DatabaseGeneratedOption.Identity));

            // Each cap should match the width of its column, because EF uses these lengths when it
            // builds the schema and checks string values against them when it validates before a
            // save.
            this.Property(t => t.FeeType)
                .HasMaxLength(7);

            this.Property(t => t.ClassDefNo)
                .HasMaxLength(6);

            this.Property(t => t.ApprAssn)
                .HasMaxLength(6);

            this.Property(t => t.DocNo)
                .HasMaxLength(50);

            this.Property(t => t.Descr)
                .HasMaxLength(75);

            this.Property(t => t.EnteredBy)
                .HasMaxLength(20);

            this.Property(t => t.Notes)
                .HasMaxLength(100);

            this.Property(t => t.Stall)
                .HasMaxLength(30);

            // Table & Column Mappings
            this.ToTable("Charge");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.RespParty).HasColumnName("RespParty");
            this.Property(t => t.ShowYear).HasColumnName("ShowYear");
            // MasterShowNo and ClassDefNo are the only properties whose columns have other names,
            // MasterShow and Class. The other calls repeat the default name, which keeps the
            // column fixed even if the property is renamed.
            this.Property(t => t.MasterShowNo).HasColumnName("MasterShow");
            this.Property(t => t.FeeType).HasColumnName("FeeType");
            this.Property(t => t.BackNo).HasColumnName("BackNo");
            this.Property(t => t.ExhibNo).HasColumnName("ExhibNo");
            this.Property(t => t.ClassDefNo).HasColumnName("Class");
            this.Property(t => t.ApprAssn).HasColumnName("ApprAssn");
            this.Property(t => t.Amount).HasColumnName("Amount");
            this.Property(t => t.FeeDate).HasColumnName("FeeDate");
            this.Property(t => t.DocNo).HasColumnName("DocNo");
            this.Property(t => t.Descr).HasColumnName("Descr");
            this.Property(t => t.Qty).HasColumnName("Qty");
            this.Property(t => t.PostRpt).HasColumnName("PostRpt");
            this.Property(t => t.EnteredBy).HasColumnName("EnteredBy");
            this.Property(t => t.StallWith).HasColumnName("StallWith");
            this.Property(t => t.CircuitNo).HasColumnName("CircuitNo");
            this.Property(t => t.Notes).HasColumnName("Notes");
            this.Property(t => t.ArrivalDate).HasColumnName("ArrivalDate");
            this.Property(t => t.Stall).HasColumnName("Stall");
            this.Property(t => t.DepartDate).HasColumnName("DepartDate");
        }
    }
}
