/*
 * Plain data row linking a VRHAA association and code to an entry association and code, with an
 * ExcludeFrom flag.
 */
namespace ObtaZo.Models
{
    public class VRHAAClass
    {
        public int PKID { get; set; }
        public string VRHAAAssn { get; set; }
        public string VRHAACode { get; set; }
        public string EntryAssn { get; set; }
        public string EntryCode { get; set; }
        public bool ExcludeFrom { get; set; }
    }
}
