/*
 * Division lookup with code, description, an associations string and a system flag.
 */
namespace ObtaZo.Models
{
    public partial class Division
    {
        public int PKID { get; set; }
        public string DivCode { get; set; }
        public string DivDesc { get; set; }	
        public string Assns { get; set; }
        public bool IsSystem { get; set; }
    }
}
