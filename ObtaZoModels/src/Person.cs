/*
 * Holds one person's data: name and contact details, tax and ID type, birth and last-used dates,
 * member and eligibility flags, and cross-reference fields.
 */
namespace ObtaZo.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// A person: exhibitor, owner, payee, trainer or judge, each referred to by PersonNo.
    /// </summary>
    public partial class Person
    {
        public int PKID { get; set; }
        /// <summary>
        /// [Key] makes PersonNo, not PKID, the key for frameworks that read data annotations, such
        /// as Entity Framework. PKID is then an ordinary column.
        /// </summary>
        [Key]
        public int PersonNo { get; set; }
        public string Name { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
        public string MailCode { get; set; }
        public string HomePhone { get; set; }
        public string WorkPhone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string TaxId { get; set; }
        public string IdType { get; set; }
        public Nullable<System.DateTime> BirthDate { get; set; }
        public Nullable<System.DateTime> LastUsed { get; set; }
        public Nullable<int> TextNo { get; set; }
        /// <summary>
        /// Member and Eligible are non-nullable bools, so a new instance starts with both false.
        /// </summary>
        public bool Member { get; set; }
        public string Sex { get; set; }
        public bool Eligible { get; set; }
        public Nullable<short> YearJoined { get; set; }
        public string Nationality { get; set; }
        public string XRefSource { get; set; }
    }
}
