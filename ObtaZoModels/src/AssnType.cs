/*
 * Type codes defined per association and kind, with a description and an optional maximum age held
 * in a byte, so 0 to 255.
 */
namespace ObtaZo.Models
{
    using System;
    
    public partial class AssnType
    {
        public int PKID { get; set; }
        public string AssnCode { get; set; }
        public string WhichKind { get; set; }
        public string TypeCode { get; set; }
        public string TypeDesc { get; set; }
        public Nullable<byte> MaxAge { get; set; }
    }
}
