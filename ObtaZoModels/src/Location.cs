namespace ObtaZo.Models
{
    using System;
    
    /// <summary>
    /// A place at the show grounds where classes are held.
    /// </summary>
    public partial class Location
    {
        public int PKID { get; set; }
        public string Location1 { get; set; }
        public bool isScoringLocation { get; set; }
    }
}
