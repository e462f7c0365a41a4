namespace ObtaZo.Models
{
    using System;
    
    /// <summary>
    /// A horse's owner as of a date.
    /// </summary>
    public partial class Ownhist
    {
        public int PKID { get; set; }
        public Nullable<int> HorseNo { get; set; }
        public Nullable<int> OwnerNo { get; set; }
        public Nullable<System.DateTime> AsOfDate { get; set; }
    }
}
