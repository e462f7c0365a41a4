/*
 * Maps the BackNumber entity to the Backno table for Entity Framework, naming a column for each
 * property and marking PkId as generated by the database. Several properties carry a No suffix
 * that their columns lack, and PayeeRelationshipCdDefault maps to Payee.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class BacknoMap : EntityTypeConfiguration<BackNumber>
    {
        /// <summary>
        /// Unlike the other maps, this one makes no HasKey call, so the key of BackNumber comes
        /// from EF's conventions or from attributes on the entity. Marking PkId as an identity does
        /// not by itself make it the key.
        /// </summary>
        public BacknoMap()
        {
            // Properties
            this.Property(t => t.PkId)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // Table & Column Mappings
            this.ToTable("Backno");
            this.Property(t => t.PkId).HasColumnName("PkId");
            this.Property(t => t.ShowYear).HasColumnName("ShowYear");
            this.Property(t => t.ShowNo).HasColumnName("ShowID");
            this.Property(t => t.MasterShowNo).HasColumnName("MasterShow");
            this.Property(t => t.HorseNo).HasColumnName("HorseNo");
            this.Property(t => t.BackNo).HasColumnName("BackNo");
            this.Property(t => t.RespPartyNo).HasColumnName("RespParty");
            this.Property(t => t.FeesAppl).HasColumnName("FeesAppl");
            this.Property(t => t.AgentNo).HasColumnName("AgentNo");
            this.Property(t => t.TrainerNo).HasColumnName("TrainerNo");
            this.Property(t => t.StallWithNo).HasColumnName("StallWith");
            this.Property(t => t.TextNo).HasColumnName("TextNo");
            this.Property(t => t.ChkIn).HasColumnName("ChkIn");
            this.Property(t => t.ChkOut).HasColumnName("ChkOut");
            this.Property(t => t.StallRelease).HasColumnName("StallRelease");
            this.Property(t => t.TeamNo).HasColumnName("TeamNo");
            this.Property(t => t.BreederNo).HasColumnName("BreederNo");
            this.Property(t => t.ExhibNo).HasColumnName("ExhibNo");
            this.Property(t => t.PayeeRelationshipCdDefault).HasColumnName("Payee");
        }
    }
}
