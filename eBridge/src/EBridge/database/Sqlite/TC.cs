/*
 * Table row with an auto-increment key and a Value declared up to 10 characters.
 */
using SQLite;

namespace EBridge.database.Sqlite
{
    public class TC
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [MaxLength(10)]
        public string Value { get; set; }
    }
}
