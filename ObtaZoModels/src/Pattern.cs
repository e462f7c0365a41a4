/*
 * Holds a pattern for an association and class definition, with the pattern itself in Pattern1 and
 * up to fifteen maneuver texts in fixed numbered properties.
 */
namespace ObtaZo.Models
{
    using System;
    
    /// <summary>
    /// A numbered class pattern and its maneuvers.
    /// </summary>
    public partial class Pattern
    {
        public int PKID { get; set; }
        public string ApprAssn { get; set; }
        public string ClassDefNo { get; set; }
        /// <summary>
        /// Called Pattern1 because C# does not let a member share its enclosing class's name.
        /// </summary>
        public string Pattern1 { get; set; }
        /// <summary>
        /// Unused maneuver slots stay null. There is no indexer, so code walking the slots must
        /// name each property.
        /// </summary>
        public string Maneuver1 { get; set; }
        public string Maneuver2 { get; set; }
        public string Maneuver3 { get; set; }
        public string Maneuver4 { get; set; }
        public string Maneuver5 { get; set; }
        public string Maneuver6 { get; set; }
        public string Maneuver7 { get; set; }
        public string Maneuver8 { get; set; }
        public string Maneuver9 { get; set; }
        public string Maneuver10 { get; set; }
        public string Maneuver11 { get; set; }
        public string Maneuver12 { get; set; }
        public string Maneuver13 { get; set; }
        public string Maneuver14 { get; set; }
        public string Maneuver15 { get; set; }
    }
}
