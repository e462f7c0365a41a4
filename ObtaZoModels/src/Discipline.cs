/*
 * Mapped to the Discipline table, this lists discipline codes with descriptions and one-character
 * defaults for result type and split draw. It also exposes the class definitions that reference
 * each discipline.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObtaZo.Models
{
    [Table("Discipline")]
    public partial class Discipline
    {
        [Column("PKID")]
        public int Pkid { get; set; }

        /// <summary>
        /// Inverse of ClassDef.Discipline: the class definitions whose DisciplineCd points here.
        /// </summary>
        public virtual ICollection<ClassDef> ClassDef { get; set; }

        /// <summary>
        /// The code is at most 5 characters and is stored in the column named Code.
        /// </summary>
        [MaxLength(5)]
        [Column("Code")]
        public string DisciplineCd { get; set; }
        // Discipline Description
        [MaxLength(50)]
        public string Description { get; set; }

        /// <summary>
        /// The one-character limit means each default is stored as a single letter code.
        /// </summary>
        [MaxLength(1)]
        [Column("DfltRsltType")]
        public string DefaultRunCalcResultMethodCd { get; set; } // what run result calc method to use
        [MaxLength(1)]
        [Column("DfltSplitDraw ")]
        public string DefaultLocationEntranceMethodCd { get; set; }

    }
}
