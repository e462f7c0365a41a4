/*
 * Holds one go's data: its show and class identifiers, dates and times, up to twelve judge number
 * slots, qualification, split, pay and tie settings, counts and status flags. GetJudgeIndex is the
 * only behavior. It turns a judge number into the position of the slot that holds it, reading the
 * twelve slots in numeric order even though Judge10No to Judge12No are declared after the rest.
 */
namespace ObtaZo.Models
{
    using System;
    
    /// <summary>
    /// One run of a show class; its judge slots say which judge scores in which result slot.
    /// </summary>
    public partial class Go
    {
        public int PKID { get; set; }
        public int ShowClassPKID { get; set; }
        public int ShowYear { get; set; }
        public int ShowNo { get; set; }
        public int MasterShowNo { get; set; }
        public string ApprAssn { get; set; }
        public string ClassDefNo { get; set; }
        public string GoId { get; set; }
        public Nullable<System.DateTime> DateHeld { get; set; }
        public Nullable<System.DateTime> TimeIn { get; set; }
        public Nullable<System.DateTime> TimeOut { get; set; }
        public string TimeOfDay { get; set; }
        /// <summary>
        /// Each slot is nullable, and an empty slot never matches a judge number in GetJudgeIndex.
        /// </summary>
        public Nullable<int> Judge1No { get; set; }
        public Nullable<int> Judge2No { get; set; }
        public Nullable<int> Judge3No { get; set; }
        public Nullable<int> Judge4No { get; set; }
        public Nullable<int> Judge5No { get; set; }
        public Nullable<int> Judge6No { get; set; }
        public Nullable<int> Judge7No { get; set; }
        public Nullable<int> Judge8No { get; set; }
        public Nullable<int> Judge9No { get; set; }
        public string TypeOfQual { get; set; }
        public Nullable<short> QualCnt { get; set; }
        public bool Scratched { get; set; }
        public Nullable<short> NoPerSplit { get; set; }
        public string Pattern { get; set; }
        public Nullable<int> PayModel { get; set; }
        public Nullable<float> PctPurse { get; set; }
        public Nullable<short> KeepHi { get; set; }
        public Nullable<short> KeepLo { get; set; }
        public string HeldWith { get; set; }
        public string HeldAssn { get; set; }
        public Nullable<short> NumRanked { get; set; }
        public Nullable<short> EntryCnt { get; set; }
        public Nullable<short> Shown { get; set; }
        public bool Recalc { get; set; }
        public bool ReCalcPay { get; set; }
        public bool PayFrozen { get; set; }
        public Nullable<int> TieJudge { get; set; }
        public Nullable<int> TieAlt { get; set; }
        public string RandSplit { get; set; }
        public bool Versatility { get; set; }
        public Nullable<int> Judge10No { get; set; }
        public Nullable<int> Judge11No { get; set; }
        public Nullable<int> Judge12No { get; set; }
        public string GoName { get; set; }
        public Nullable<short> CutCnt { get; set; }

        /// <summary>
        /// The judge slot, 1 to 12, that holds this judge on this go; 0 when the judge is not on it.
        /// </summary>
        public int GetJudgeIndex(int judgeNo)
        {
            // The array follows slot number, not declaration order, so index 9 is Judge10No.
            // Reordering it changes every index the method returns.
            Nullable<int>[] judges = { Judge1No, Judge2No, Judge3No, Judge4No, Judge5No, Judge6No,
                Judge7No, Judge8No, Judge9No, Judge10No, Judge11No, Judge12No };
            // judgeNo converts to int?, so IndexOf compares it with each slot by value. It returns
            // the first match, so a judge in two slots gets the lower one, and no match gives -1,
            // which becomes 0. Example: Judge3No = 57 makes IndexOf return 2, and the method
            // returns 3.
            return Array.IndexOf(judges, judgeNo) + 1;
        }
    }
}
