/*
 * Maps Showfee entities to the Showfee table. The key is PKID, FeeOpt and CircFee in that order,
 * PKID is generated by the database, and the text columns have length limits.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using JetEntityFrameworkProvider;

namespace ObtaZo.Models.Mapping
{
    public class ShowfeeMap : EntityTypeConfiguration<Showfee>
    {
        public ShowfeeMap()
        {
            // Primary Key
            this.HasKey(t => new { t.PKID, t.FeeOpt, t.CircFee });

            // Properties
            this.Property(t => t.PKID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            // FeeType holds up to seven characters, and ClassDefNo and ApprAssn hold six each.
            this.Property(t => t.ClassDefNo).HasMaxLength(6);
            this.Property(t => t.ApprAssn).HasMaxLength(6);
            this.Property(t => t.FeeType).HasMaxLength(7);

            // Table & Column Mappings
            this.ToTable("Showfee");
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.ShowYear).HasColumnName("ShowYear");
            // MasterShowNo is stored in MasterShow and ClassDefNo in Class, so raw SQL must use
            // these column names rather than the property names.
            this.Property(t => t.MasterShowNo).HasColumnName("MasterShow");
            this.Property(t => t.ClassDefNo).HasColumnName("Class");
            this.Property(t => t.ApprAssn).HasColumnName("ApprAssn");
            this.Property(t => t.FeeType).HasColumnName("FeeType");
            this.Property(t => t.Amount).HasColumnName("Amount");
            this.Property(t => t.FeeOpt).HasColumnName("FeeOpt");
            this.Property(t => t.CircFee).HasColumnName("CircFee");
        }
    }
}
