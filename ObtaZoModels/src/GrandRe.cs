namespace ObtaZo.Models
{
    using System;
    
    /// <summary>
    /// Names the grand and reserve classes of a class.
    /// </summary>
    public partial class GrandRe
    {
        public int PKID { get; set; }
        public string ApprAssn { get; set; }
        public string ClassDefNo { get; set; }
        public string GrndCls { get; set; }
        public string ResCls { get; set; }
    }
}
