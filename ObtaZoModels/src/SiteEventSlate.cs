namespace ObtaZo.Models
{
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// A slate of site events held together.
    /// </summary>
    public partial class SiteEventSlate
    {
        [Key]
        public int PKID { get; set; }
    }
}
