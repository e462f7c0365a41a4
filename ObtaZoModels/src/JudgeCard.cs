namespace ObtaZo.Models
{
    using System;
    
    /// <summary>
    /// One judge's card rank for a back number in a class run.
    /// </summary>
    public partial class JudgeCard
    {
        public int PKID { get; set; }
        public string ClassNo { get; set; }
        public string GoID { get; set; }
        public Nullable<int> SplitNo { get; set; }
        public Nullable<int> FinalLevel { get; set; }
        public bool isConcurrentClassCard { get; set; }
        public Nullable<int> JudgeNo { get; set; }
        public Nullable<short> CardRank { get; set; }
        public Nullable<int> BackNo { get; set; }
    }
}
