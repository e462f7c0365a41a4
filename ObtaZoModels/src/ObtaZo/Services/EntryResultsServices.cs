/*
 * EntryResultsServices is an internal class with no members.
 */
namespace ObtaZo.Services
{
    class EntryResultsServices
    {
    }
}
