/*
 * Stores an application transaction as a command string, a JSON payload and the time it was
 * generated.
 */
namespace ObtaZo.Models
{
    using System;
    
    public partial class AppTrx
    {
        public int PKID { get; set; }
        public string CommandStr { get; set; }
        public string JSONObject { get; set; }
        public Nullable<System.DateTime> GeneratedTime { get; set; }
    }
}
