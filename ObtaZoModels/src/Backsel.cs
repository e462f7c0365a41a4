/*
 * Selected back number within a show year and master show, stored with its own key.
 */
namespace ObtaZo.Models
{
    using System;
    
    public partial class Backsel
    {
        public int PkId { get; set; }
        public Nullable<int> ShowYear { get; set; }
        public Nullable<int> MasterShowNo { get; set; }
        public Nullable<short> BackNo { get; set; }
    }
}
