/*
 * Gate status row for a back number within a class number, go and final level, holding a status
 * flag string.
 */
namespace ObtaZo.Models
{
    using System;
    
    public partial class GateStatu
    {
        public int StatusID { get; set; }
        public string ClassNo { get; set; }
        public string GoID { get; set; }
        public Nullable<short> FinalLevel { get; set; }
        public Nullable<short> BackNo { get; set; }
        public string StatusFlag { get; set; }
    }
}
