/*
 * Models one run of a Go at a given final level, with its run groups. It also converts final
 * levels to labels and to the cut numbers that LegacyTabletCut produces. Negative levels are
 * rounds before the finals, zero is the finals, and positive values are runoffs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObtaZo.Models
{
    public class Run
    {
        public int PKID
        {
            get;
            set;
        }
        [ Required ]
        public int FinalLevel
        {
            get;
            set;
        }
        public int GoPKID
        {
            get;
            set;
        }
        public virtual Go Go
        {
            get;
            set;
        }
        public virtual ICollection<RunGroup> RunGroups
        {
            get;
            set;
        }

        /// <summary>
        /// Offsets the level by the size of the starting level; for example, starting at -2, level
        /// -2 gives cut 0 and level 0 gives cut 2.
        /// </summary>
        public static int LegacyTabletCut (int finalLevel, int startingFinalLevel)
        {
            return Math.Abs(startingFinalLevel) + finalLevel;
        }

        /// <summary>
        /// Inverse of LegacyTabletCut: a start of -2 with cut 1 gives -1.
        /// </summary>
        public static int LegacyTabletCutToFinalLevel (int cut, int startingFinalLevel)
        {
            return cut - Math.Abs(startingFinalLevel);
        }

        /// <summary>
        /// This run's level as FinalLevelAsString labels it, counted from startingFinalLevel.
        /// </summary>
        public string Label(int startingFinalLevel)
        {
            return Run.FinalLevelAsString( finalLevel: FinalLevel, startingFinalLevel: startingFinalLevel);
        }

        /// <summary>
        /// A level equal to the start gives "" when both are 0 and "Initial Run" otherwise, as with
        /// start -2 and level -2. Other levels use the table, so level -1 gives "Semi-Final", and
        /// anything outside -3 to 5 falls back to "Finals".
        /// </summary>
        public static string FinalLevelAsString(int finalLevel = 0, int startingFinalLevel = 0)
        {
            if (finalLevel == startingFinalLevel)
            {
                if (startingFinalLevel == 0) return "";
                
                else return "Initial Run";
            }
            switch (finalLevel)
            {
                case 5: return "5th Runoff";
                case 4: return "4th Runoff";
                case 3: return "3rd Runoff";
                case 2: return "2nd Runoff";
                case 1: return "1st Runoff";
                case 0: return "Finals";
                case -1: return "Semi-Final";
                case -2: return "Qtr Final";
                case -3: return "8th Semi";
                default: return "Finals";
            }
        }
    }
}
