/*
 * Error recorded against an entry, identified by show, association, class, back number and
 * exhibitor, with a text description.
 */
namespace ObtaZo.Models
{
    using System;
    
    public partial class EntErr
    {
       
        public int PKID { get; set; }
        public Nullable<int> ShowYear { get; set; }
        public Nullable<int> MasterShowNo { get; set; }
        public string ApprAssn { get; set; }
        public string ClassDefNo { get; set; }
        public Nullable<short> BackNo { get; set; }
        public Nullable<int> ExhibNo { get; set; }
        public string ErrDesc { get; set; }
    }
}
