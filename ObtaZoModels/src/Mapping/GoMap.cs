/*
 * Tells Entity Framework how the Go entity is stored in the Gos table. PKID is a
 * database-generated identity key, string properties get length caps, and each listed property is
 * tied to a named column. Several property names differ from their columns, so the HasColumnName
 * calls below send queries and saves to the right fields. The configuration takes effect only once
 * it is registered with the model builder.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
    public class GoMap : EntityTypeConfiguration<Go>
    {
        public GoMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // Each length cap sets the column size when Entity Framework builds the schema, and a
            // longer string fails validation on save. ApprAssn, ClassDefNo, HeldWith and HeldAssn
            // all share the six-character limit.
            this.Property(t => t.ApprAssn)
                .HasMaxLength(6);

            this.Property(t => t.ClassDefNo)
                .HasMaxLength(6);

            // GoId holds at most one character, the same as GoID on JudgeCard.
            this.Property(t => t.GoId)
                .HasMaxLength(1);

            this.Property(t => t.TimeOfDay)
                .HasMaxLength(10);

            this.Property(t => t.TypeOfQual)
                .HasMaxLength(9);

            this.Property(t => t.Pattern)
                .HasMaxLength(3);

            this.Property(t => t.HeldWith)
                .HasMaxLength(6);

            this.Property(t => t.HeldAssn)
                .HasMaxLength(6);

            this.Property(t => t.RandSplit)
                .HasMaxLength(50);

            this.Property(t => t.GoName)
                .HasMaxLength(35);

            // Table & Column Mappings
            this.ToTable("Gos");
            // Calls on the same property add up, so PKID and the capped strings keep their
            // settings from above and also get a column name here. Properties with no cap take
            // their type and size from conventions.
            this.Property(t => t.PKID).HasColumnName("PKID");
            // ShowClassPKID is stored in ClsXRefPKID, ShowNo in ShowId and MasterShowNo in
            // MasterShow, so raw SQL must use the column names, not the property names.
            this.Property(t => t.ShowClassPKID).HasColumnName("ClsXRefPKID");
            this.Property(t => t.ShowYear).HasColumnName("ShowYear");
            this.Property(t => t.ShowNo).HasColumnName("ShowId");
            this.Property(t => t.MasterShowNo).HasColumnName("MasterShow");
            this.Property(t => t.ApprAssn).HasColumnName("ApprAssn");
            // ClassDefNo reads and writes the Class column here and in GrandRes, but the ClassDef
            // column in Patterns.
            this.Property(t => t.ClassDefNo).HasColumnName("Class");
            this.Property(t => t.GoId).HasColumnName("GoId");
            this.Property(t => t.DateHeld).HasColumnName("DateHeld");
            this.Property(t => t.TimeIn).HasColumnName("TimeIn");
            this.Property(t => t.TimeOut).HasColumnName("TimeOut");
            this.Property(t => t.TimeOfDay).HasColumnName("TimeOfDay");
            this.Property(t => t.Judge1No).HasColumnName("Judge1");
            this.Property(t => t.Judge2No).HasColumnName("Judge2");
            this.Property(t => t.Judge3No).HasColumnName("Judge3");
            this.Property(t => t.Judge4No).HasColumnName("Judge4");
            this.Property(t => t.Judge5No).HasColumnName("Judge5");
            this.Property(t => t.Judge6No).HasColumnName("Judge6");
            this.Property(t => t.Judge7No).HasColumnName("Judge7");
            this.Property(t => t.Judge8No).HasColumnName("Judge8");
            this.Property(t => t.Judge9No).HasColumnName("Judge9");
            this.Property(t => t.TypeOfQual).HasColumnName("TypeOfQual");
            this.Property(t => t.QualCnt).HasColumnName("QualCnt");
            this.Property(t => t.Scratched).HasColumnName("Scratched");
            this.Property(t => t.NoPerSplit).HasColumnName("NoPerSplit");
            // The column name is given in lowercase, exactly as it is sent to the database.
            this.Property(t => t.Pattern).HasColumnName("pattern");
            this.Property(t => t.PayModel).HasColumnName("PayModel");
            this.Property(t => t.PctPurse).HasColumnName("PctPurse");
            this.Property(t => t.KeepHi).HasColumnName("KeepHi");
            this.Property(t => t.KeepLo).HasColumnName("KeepLo");
            this.Property(t => t.HeldWith).HasColumnName("HeldWith");
            this.Property(t => t.HeldAssn).HasColumnName("HeldAssn");
            this.Property(t => t.NumRanked).HasColumnName("NumRanked");
            this.Property(t => t.EntryCnt).HasColumnName("EntryCnt");
            this.Property(t => t.Shown).HasColumnName("Shown");
            this.Property(t => t.Recalc).HasColumnName("Recalc");
            this.Property(t => t.ReCalcPay).HasColumnName("ReCalcPay");
            this.Property(t => t.PayFrozen).HasColumnName("PayFrozen");
            this.Property(t => t.TieJudge).HasColumnName("TieJudge");
            this.Property(t => t.TieAlt).HasColumnName("TieAlt");
            this.Property(t => t.RandSplit).HasColumnName("RandSplit");
            this.Property(t => t.Versatility).HasColumnName("Versatility");
            // Judge10No to Judge12No are mapped after the other columns; the order of these calls
            // has no effect on the model.
            this.Property(t => t.Judge10No).HasColumnName("Judge10");
            this.Property(t => t.Judge11No).HasColumnName("Judge11");
            this.Property(t => t.Judge12No).HasColumnName("Judge12");
            this.Property(t => t.GoName).HasColumnName("GoName");
            this.Property(t => t.CutCnt).HasColumnName("CutCnt");
        }
    }
}
