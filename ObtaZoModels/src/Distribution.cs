/*
 * Distribution list entry pairing a list number and list name with a distribution name.
 */
using System;

namespace ObtaZo.Models
{
    public partial class Distribution
    {
        public int PKID { get; set; }
        public Nullable<int> ListNo { get; set; }
        public string ListName { get; set; }
        public string DistName { get; set; }
    }
}
