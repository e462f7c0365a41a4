/*
 * Judge record holding a number and a name in lowercase-named properties.
 */
namespace ObtaZo.Models
{
    public class Judge
    {
        public int no { get; set; }
        public string name { get; set; }
    }
}
