/*
 * Lookup row for an association, giving its code, its name and a string NumReq value.
 */
namespace ObtaZo.Models
{
    public partial class Assn
    {
        public int PKID { get; set; }
        public string AssnCode { get; set; }
        public string AssnName { get; set; }
        public string NumReq { get; set; }
    }
}
