namespace ObtaZo.Models
{
    using System;
    
    /// <summary>
    /// The relationship of an exhibitor to a horse as of a date.
    /// </summary>
    public partial class Reltnshp
    {
        public int PKID { get; set; }
        public Nullable<int> HorseNo { get; set; }
        public Nullable<int> ExhibNo { get; set; }
        public string Reltnshp1 { get; set; }
        public Nullable<System.DateTime> AsOfDate { get; set; }
    }
}
