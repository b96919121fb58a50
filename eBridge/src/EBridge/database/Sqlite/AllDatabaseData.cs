/*
 * Declares an internal class with no members.
 */
namespace EBridge.database.Sqlite
{
    class AllDatabaseData
    {
    }
}
