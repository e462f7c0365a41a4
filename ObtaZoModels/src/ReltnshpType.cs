namespace ObtaZo.Models
{
    using System;
    
    /// <summary>
    /// The description of a relationship code.
    /// </summary>
    public partial class ReltnshpType
    {
        public int PKID { get; set; }
        public string Assn { get; set; }
        public string ReltnshpCode { get; set; }
        public string Descr { get; set; }
    }
}
