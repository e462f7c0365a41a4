/*
 * Stores one membership: kind, association number, expiry, a reporting flag, and a name and
 * mailing address.
 */
namespace ObtaZo.Models
{
    using System;
    
    /// <summary>
    /// An association membership with its expiry and mailing address.
    /// </summary>
    public partial class Membership
    {
        /// <summary>
        /// Named PkId, unlike the PKID of the other models, so code that matches properties by name
        /// must allow for both.
        /// </summary>
        public int PkId { get; set; }
        public Nullable<int> KindNo { get; set; }
        public string AssnNo { get; set; }
        public Nullable<System.DateTime> ExpDate { get; set; }
        public bool NotReported { get; set; }
        public string Name { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
    }
}
