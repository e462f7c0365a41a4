/*
 * Entity for an agent record tied to a show year and master show, linking a person number and a
 * text number and carrying entered-by and verified-by audit stamps; every field except the key is
 * optional.
 */
namespace ObtaZo.Models
{
    using System;
    
    public partial class Agent
    {
        public int PkId { get; set; }
        public Nullable<int> AgentNo { get; set; }
        public Nullable<int> ShowYear { get; set; }
        public Nullable<int> MasterShowNo { get; set; }
        public Nullable<int> PersonNo { get; set; }
        public Nullable<int> TextNo { get; set; }
        public Nullable<System.DateTime> DateEntered { get; set; }
        public string EnteredBy { get; set; }
        public Nullable<System.DateTime> DateVerified { get; set; }
        public string VerifiedBy { get; set; }
    }
}
