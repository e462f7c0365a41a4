/*
 * Definition of a show class for an approving association, holding the eligibility rules and the
 * behaviour of results and entries. The eligibility rules cover horse sex and age, youth age
 * limits, required and excluded types, registration requirements and team count. The behaviour
 * covers result type, split draw, all-around settings and score or auto-entry targets. Each class
 * belongs to one Discipline through DisciplineCd.
 */
namespace ObtaZo.Models
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class ClassDef
    {
        public int PKID { get; set; }
        public string ClassDefNo { get; set; }
        public string ClassName { get; set; }
        public string ShortName { get; set; }
        public string ApprAssn { get; set; }
        public string AssnClassCd { get; set; }
        public Nullable<short> PtsModel { get; set; }
        public string Division { get; set; }
        public string Category { get; set; }
        public string HorseSex { get; set; }
        public string HorseAge { get; set; }
        /// <summary>
        /// YthMinAge is non-nullable and defaults to 0, while YthMaxAge is nullable, so a missing
        /// minimum reads as 0 but a missing maximum stays null.
        /// </summary>
        public short YthMinAge { get; set; }
        public Nullable<short> YthMaxAge { get; set; }
        public string ReqType { get; set; }
        public string ExclType { get; set; }
        public Nullable<short> TeamCnt { get; set; }
        public string RsltType { get; set; }
        public string OwnerCard { get; set; }
        public string OwnRegReq { get; set; }
        public string ExhibRegReq { get; set; }
        public string HrsRegReq { get; set; }
        public string Splitdraw { get; set; }
        public string AllAgeCls { get; set; }
        /// <summary>
        /// These bool flags are non-nullable and read as false when no value is set.
        /// </summary>
        public bool ChkReltnshp { get; set; }
        public bool GrndRsrv { get; set; }
        public string AllArndType { get; set; }
        public string Abbrev { get; set; }
        public bool PayeeSSN { get; set; }
        public string SecCode { get; set; }
        public string ExclClass { get; set; }
        public bool ROM { get; set; }
        public bool AddnExpDate { get; set; }
        public string ExhibAgeDate { get; set; }
        public bool RePlace { get; set; }
        public string AndOrRequired { get; set; }
        public Nullable<int> DesGroup { get; set; }
        public bool IsOverAllChamp { get; set; }
        public string PushScoreAssn { get; set; }
        public string PushScoreCode { get; set; }
        public string AutoEntryAssn { get; set; }
        public string AutoEntryCode { get; set; }
        public string AllAroundFor { get; set; }
        /// <summary>
        /// DisciplineCd is the foreign key behind this navigation property; Discipline.ClassDef is
        /// the matching collection on the other side.
        /// </summary>
        public virtual Discipline Discipline { get; set; }
        [ForeignKey("Discipline")]
        public string DisciplineCd { get; set; }
    }

}
