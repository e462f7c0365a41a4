/*
 * Maps the ClassDef entity to the Class table for Entity Framework. Unlike the other maps here,
 * the key is the pair ApprAssn and ClassDefNo rather than PKID. EF therefore tracks and looks up
 * class definitions by association and class code, while the database still fills PKID. The
 * constructor sets the key, the identity option, length caps on the string properties and a column
 * name for every mapped property.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;

namespace ObtaZo.Models.Mapping
{
    public class ClassMap : EntityTypeConfiguration<ClassDef>
    {
        /// <summary>
        /// Key order follows the anonymous type, ApprAssn first and then ClassDefNo, so Find must
        /// be given the values in that order, for example Find(assn, classCode). Two rows with the
        /// same pair map to one tracked entity. PKID is not part of the key, but as an identity
        /// column it is left out of inserts and read back after them.
        /// </summary>
        public ClassMap()
        {
            // Primary Key
            this.HasKey(t => new { t.ApprAssn, t.ClassDefNo });

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption((DatabaseGeneratedOption.Identity));

            // Both key parts are capped at six characters. This is the same width that ClassDefNo
            // and ApprAssn have in the Charge, Circuit and Clsxref mappings, which carry the same
            // pair of values.
            this.Property(t => t.ClassDefNo)
                .HasMaxLength(6);

            this.Property(t => t.ClassName)
                .HasMaxLength(80);

            this.Property(t => t.ShortName)
                .HasMaxLength(50);

            this.Property(t => t.ApprAssn)
                .HasMaxLength(6);

            this.Property(t => t.AssnClassCd)
                .HasMaxLength(6);

            // Division, Category, RsltType, Splitdraw, ExhibAgeDate and AndOrRequired are each
            // limited to a single character.
            this.Property(t => t.Division)
                .HasMaxLength(1);

            this.Property(t => t.Category)
                .HasMaxLength(1);

            this.Property(t => t.HorseSex)
                .HasMaxLength(10);

            this.Property(t => t.HorseAge)
                .HasMaxLength(5);

            this.Property(t => t.ReqType)
                .HasMaxLength(10);

            this.Property(t => t.ExclType)
                .HasMaxLength(10);

            this.Property(t => t.RsltType)
                .HasMaxLength(1);

            this.Property(t => t.OwnerCard)
                .HasMaxLength(50);

            this.Property(t => t.OwnRegReq)
                .HasMaxLength(50);

            this.Property(t => t.ExhibRegReq)
                .HasMaxLength(50);

            this.Property(t => t.HrsRegReq)
                .HasMaxLength(50);

            this.Property(t => t.Splitdraw)
                .HasMaxLength(1);

            this.Property(t => t.AllAgeCls)
                .HasMaxLength(6);

            this.Property(t => t.AllArndType)
                .HasMaxLength(4);

            this.Property(t => t.Abbrev)
                .HasMaxLength(20);

            this.Property(t => t.SecCode)
                .HasMaxLength(6);

            // ExclClass and AllAroundFor share the widest cap in this map, 150 characters.
            this.Property(t => t.ExclClass)
                .HasMaxLength(150);

            this.Property(t => t.ExhibAgeDate)
                .HasMaxLength(1);

            this.Property(t => t.AndOrRequired)
                .HasMaxLength(1);

            // The push-score and auto-entry pairs use the same six-character widths as ApprAssn
            // and ClassDefNo. Each pair can therefore hold an association code and a class code of
            // the same size as the key.
            this.Property(t => t.PushScoreAssn)
                .HasMaxLength(6);

            this.Property(t => t.PushScoreCode)
                .HasMaxLength(6);

            this.Property(t => t.AutoEntryAssn)
                .HasMaxLength(6);

            this.Property(t => t.AutoEntryCode)
                .HasMaxLength(6);

            this.Property(t => t.AllAroundFor)
                .HasMaxLength(150);

            // DisciplineCd allows 41 characters and is stored in the Discipline column.
            this.Property(t => t.DisciplineCd)
                .HasMaxLength(41);

            // Table & Column Mappings
            this.ToTable("Class");
            // PKID is still mapped to its own column even though it is not the key, so queries can
            // read it and filter on it.
            this.Property(t => t.PKID).HasColumnName("PKID");
            // ClassDefNo, AssnClassCd and DisciplineCd are stored under other column names: Class,
            // AssnNo and Discipline. Every other property here uses a column with its own name.
            this.Property(t => t.ClassDefNo).HasColumnName("Class");
            this.Property(t => t.ClassName).HasColumnName("ClassName");
            this.Property(t => t.ShortName).HasColumnName("ShortName");
            this.Property(t => t.ApprAssn).HasColumnName("ApprAssn");
            this.Property(t => t.AssnClassCd).HasColumnName("AssnNo");
            // Properties with no HasMaxLength call, such as PtsModel, YthMinAge and PayeeSSN, keep
            // EF's default column facets.
            this.Property(t => t.PtsModel).HasColumnName("PtsModel");
            this.Property(t => t.Division).HasColumnName("Division");
            this.Property(t => t.Category).HasColumnName("Category");
            this.Property(t => t.HorseSex).HasColumnName("HorseSex");
            this.Property(t => t.HorseAge).HasColumnName("HorseAge");
            this.Property(t => t.YthMinAge).HasColumnName("YthMinAge");
            this.Property(t => t.YthMaxAge).HasColumnName("YthMaxAge");
            this.Property(t => t.ReqType).HasColumnName("ReqType");
            this.Property(t => t.ExclType).HasColumnName("ExclType");
            this.Property(t => t.TeamCnt).HasColumnName("TeamCnt");
            this.Property(t => t.RsltType).HasColumnName("RsltType");
            this.Property(t => t.OwnerCard).HasColumnName("OwnerCard");
            this.Property(t => t.OwnRegReq).HasColumnName("OwnRegReq");
            this.Property(t => t.ExhibRegReq).HasColumnName("ExhibRegReq");
            this.Property(t => t.HrsRegReq).HasColumnName("HrsRegReq");
            this.Property(t => t.Splitdraw).HasColumnName("Splitdraw");
            this.Property(t => t.AllAgeCls).HasColumnName("AllAgeCls");
            this.Property(t => t.ChkReltnshp).HasColumnName("ChkReltnshp");
            this.Property(t => t.GrndRsrv).HasColumnName("GrndRsrv");
            this.Property(t => t.AllArndType).HasColumnName("AllArndType");
            this.Property(t => t.Abbrev).HasColumnName("Abbrev");
            this.Property(t => t.PayeeSSN).HasColumnName("PayeeSSN");
            this.Property(t => t.SecCode).HasColumnName("SecCode");
            this.Property(t => t.ExclClass).HasColumnName("ExclClass");
            this.Property(t => t.ROM).HasColumnName("ROM");
            this.Property(t => t.AddnExpDate).HasColumnName("AddnExpDate");
            this.Property(t => t.ExhibAgeDate).HasColumnName("ExhibAgeDate");
            this.Property(t => t.RePlace).HasColumnName("RePlace");
            this.Property(t => t.AndOrRequired).HasColumnName("AndOrRequired");
            this.Property(t => t.DesGroup).HasColumnName("DesGroup");
            this.Property(t => t.IsOverAllChamp).HasColumnName("IsOverAllChamp");
            this.Property(t => t.PushScoreAssn).HasColumnName("PushScoreAssn");
            this.Property(t => t.PushScoreCode).HasColumnName("PushScoreCode");
            this.Property(t => t.AutoEntryAssn).HasColumnName("AutoEntryAssn");
            this.Property(t => t.AutoEntryCode).HasColumnName("AutoEntryCode");
            this.Property(t => t.AllAroundFor).HasColumnName("AllAroundFor");
            this.Property(t => t.DisciplineCd).HasColumnName("Discipline");
        }
    }
}
