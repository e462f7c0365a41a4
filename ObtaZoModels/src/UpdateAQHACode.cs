/*
 * Plain record pairing an old class code with a new one, keyed by ID.
 */
namespace ObtaZo.Models
{
    public class UpdateAQHACode
    {
        public int ID { get; set; }
        public string OldClassCode { get; set; }
        public string NewClassCode { get; set; }
    }
}
