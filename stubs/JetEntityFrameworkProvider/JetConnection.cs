// Stand-in for the Jet Entity Framework provider, which needs Access and OLE DB (Windows only).
// It holds only what the show database model calls; nothing here opens a database.
namespace JetEntityFrameworkProvider
{
    public class JetConnection
    {
        /// <summary>
        /// The single-row table the provider selects constants from.
        /// </summary>
        public static string DUAL { get; set; }
    }
}
