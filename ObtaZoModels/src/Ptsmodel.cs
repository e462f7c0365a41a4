/*
 * Describes one points table entry: a model number, a description, a horse count and fifteen
 * per-place point values in numbered properties.
 */
namespace ObtaZo.Models
{
    using System;
    
    /// <summary>
    /// A points model: the points given to each place.
    /// </summary>
    public partial class Ptsmodel
    {
        public int PKID { get; set; }
        /// <summary>
        /// PtsModel1 is a short, while Paymodel's model number is an int.
        /// </summary>
        public Nullable<short> PtsModel1 { get; set; }
        public string Descr { get; set; }
        public Nullable<short> NumHorses { get; set; }
        /// <summary>
        /// Points are nullable floats, so fractional points fit. A null place is not zero: adding
        /// one with + gives null.
        /// </summary>
        public Nullable<float> Pts1 { get; set; }
        public Nullable<float> Pts2 { get; set; }
        public Nullable<float> Pts3 { get; set; }
        public Nullable<float> Pts4 { get; set; }
        public Nullable<float> Pts5 { get; set; }
        public Nullable<float> Pts6 { get; set; }
        public Nullable<float> Pts7 { get; set; }
        public Nullable<float> Pts8 { get; set; }
        public Nullable<float> Pts9 { get; set; }
        public Nullable<float> Pts10 { get; set; }
        public Nullable<float> Pts11 { get; set; }
        public Nullable<float> Pts12 { get; set; }
        public Nullable<float> Pts13 { get; set; }
        public Nullable<float> Pts14 { get; set; }
        public Nullable<float> Pts15 { get; set; }
    }
}
