/*
 * Plain data row holding a PKID, an optional location number and a location name.
 */
using System;

namespace ObtaZo.Models
{
    public class Venue
    {
        public int PKID { get; set; }
        public Nullable<int> LocNum { get; set; }
        public string Location { get; set; }
    }
}
