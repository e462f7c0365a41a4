/*
 * Describes one score status code for an association: its text, whether it counts toward placing
 * and pay, whether it is the default, and an optional sort order.
 */
using System.ComponentModel.DataAnnotations;

namespace ObtaZo.Models
{
    public class ScoreStat
    {
        public int PKID { get; set; }
        public string AssnCode { get; set; }
        public string StatusCode { get; set; }
        public string StatusDesc { get; set; }
        public bool Placed { get; set; }
        public bool Paid { get; set; }
        public bool IsDefault { get; set; }
        public short? SortOrder { get; set; }
    }
}
