/*
 * Holds one draw's result: placing, points, money, and per-judge scores with status flags. The row
 * shares its key with its Draw, so there is at most one result per draw. Scores and status flags
 * live in twelve numbered slots. GetScoreAndStatus reads a slot. AssignScoreForJudge writes one
 * after Go.GetJudgeIndex turns a judge number into a slot index, and SetScoreForJudgeIndex does
 * the store. Any index outside 1 to 12 throws.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ObtaZo.Models
{
    public class Result
    {
        /// <summary>
        /// PKID is both the primary key and the foreign key to Draw, so a Result's PKID equals its
        /// Draw's key.
        /// </summary>
        [Key, ForeignKey("Draw")] 
        public int PKID { get; set; }
        public virtual Draw Draw { get; set; }

        public int? Place { get; set; }
        public int? ThruPlace { get; set; }
        public float? Points { get; set; }
        public float? CircPoints { get; set; }
        public string StatusFlag { get; set; }
        public decimal? MoneyWon { get; set; }

        /// <summary>
        /// Score1 to Score9, together with Score10 to Score12 below, form the twelve judge slots;
        /// each is paired with the Status field of the same number.
        /// </summary>
        public double? Score1 { get; set; }
        public double? Score2 { get; set; }
        public double? Score3 { get; set; }
        public double? Score4 { get; set; }
        public double? Score5 { get; set; }
        public double? Score6 { get; set; }
        public double? Score7 { get; set; }
        public double? Score8 { get; set; }
        public double? Score9 { get; set; }
        public double? TotScore { get; set; }

        public float? WonToss { get; set; }
        public int? CheckNum { get; set; }
        public int? PayeeNo { get; set; }
        public float? EventTime { get; set; }

        public bool GrndRsrv { get; set; }
        
        public double? Score10 { get; set; }
        public double? Score11 { get; set; }
        public double? Score12 { get; set; }
        public string Status1 { get; set; }

        public string Status2 { get; set; }

        public string Status3 { get; set; }

        public string Status4 { get; set; }

        public string Status5 { get; set; }

        public string Status6 { get; set; }
        public string Status7 { get; set; }
        public string Status8 { get; set; }
        public string Status9 { get; set; }
        public string Status10 { get; set; }
        public string Status11 { get; set; }
        public string Status12 { get; set; }


        /// <summary>
        /// Only six penalty fields exist and they are plain ints, so they default to 0; no method
        /// here reads or writes them by judge index.
        /// </summary>
        public int Pnlts1 { get; set; }
        public int Pnlts2 { get; set; }
        public int Pnlts3 { get; set; }
        public int Pnlts4 { get; set; }
        public int Pnlts5 { get; set; }
        public int Pnlts6 { get; set; }
        
        /// <summary>
        /// Maps a final level to a label. Both 0 and any value outside 0 to -3 give "Finals", so -4
        /// or 2 gives "Finals". Unlike Run.FinalLevelAsString, it has no runoff or initial-run
        /// labels.
        /// </summary>
        public static string FinalLevelAsString (int finalLevel)
        {
            switch (finalLevel)
            {
                case 0: return "Finals";
                case -1: return "Semi-Final";
                case -2: return "Qtr Final";
                case -3: return "8th Semi";
                default: return "Finals";
            }
        }

        /// <summary>
        /// The index is typed object and matched against int constants, so only a boxed int from 1
        /// to 12 hits a case; a long or short holding 3 falls to default and throws.
        /// </summary>
        public void GetScoreAndStatus(object index, out double score, out string statusFlag)
        {
            switch (index)
            {
                case 1:
                    score = Convert.ToDouble(Score1);
                    statusFlag = Status1;
                    return;
                case 2:
                    score = Convert.ToDouble(Score2);
                    statusFlag = Status2;
                    return;
                case 3:
                    score = Convert.ToDouble(Score3);
                    statusFlag = Status3;
                    return;
                case 4:
                    score = Convert.ToDouble(Score4);
                    statusFlag = Status4;
                    return;
                case 5:
                    score = Convert.ToDouble(Score5);
                    statusFlag = Status5;
                    return;
                case 6:
                    score = Convert.ToDouble(Score6);
                    statusFlag = Status6;
                    return;
                case 7:
                    score = Convert.ToDouble(Score7);
                    statusFlag = Status7;
                    return;
                case 8:
                    score = Convert.ToDouble(Score8);
                    statusFlag = Status8;
                    return;
                case 9:
                    score = Convert.ToDouble(Score9);
                    statusFlag = Status9;
                    return;
                case 10:
                    score = Convert.ToDouble(Score10);
                    statusFlag = Status10;
                    return;
                case 11:
                    score = Convert.ToDouble(Score11);
                    statusFlag = Status11;
                    return;
                case 12:
                    score = Convert.ToDouble(Score12);
                    statusFlag = Status12;
                    return;
                default:
                    throw new Exception($"Bad judge index in result {PKID}");
            }
        }
        
        /// <summary>
        /// Converts judgeNo to a slot through go.GetJudgeIndex and stores there. The int result is
        /// boxed as an int when passed to SetScoreForJudgeIndex, so the case labels match; a judge
        /// whose index falls outside 1 to 12 makes the call throw.
        /// </summary>
        public void AssignScoreForJudge(Go go, int judgeNo, double score, string statusFlag)
        {
            int judgeIndex = go.GetJudgeIndex(judgeNo);
            SetScoreForJudgeIndex(judgeIndex, score, statusFlag);
        }

        /// <summary>
        /// Writes the score and status together into one slot, overwriting any earlier values for
        /// that judge and leaving the other eleven slots untouched.
        /// </summary>
        private void SetScoreForJudgeIndex(object judgeIndex, double score, string statusFlag)
        {
            switch (judgeIndex)
            {
                case 1:
                    Score1 = score;
                    Status1 = statusFlag;
                    return;
                case 2:
                    Score2 = score;
                    Status2 = statusFlag;
                    return;
                case 3:
                    Score3 = score;
                    Status3 = statusFlag;
                    return;
                case 4:
                    Score4 = score;
                    Status4 = statusFlag;
                    return;
                case 5:
                    Score5 = score;
                    Status5 = statusFlag;
                    return;
                case 6:
                    Score6 = score;
                    Status6 = statusFlag;
                    return;
                case 7:
                    Score7 = score;
                    Status7 = statusFlag;
                    return;
                case 8:
                    Score8 = score;
                    Status8 = statusFlag;
                    return;
                case 9:
                    Score9 = score;
                    Status9 = statusFlag;
                    return;
                case 10:
                    Score10 = score;
                    Status10 = statusFlag;
                    return;
                case 11:
                    Score11 = score;
                    Status11 = statusFlag;
                    return;
                case 12:
                    Score12 = score;
                    Status12 = statusFlag;
                    return;
                default:
                    throw new Exception($"Bad judge index ${judgeIndex} in setting result {PKID}");
            }
        }

        private void TotalMyScores()
        {
        }
    }
}
