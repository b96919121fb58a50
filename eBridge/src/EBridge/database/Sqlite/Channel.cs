/*
 * Table row with an auto-increment key and a Name declared up to 10 characters.
 */
using SQLite;

namespace EBridge.database.Sqlite
{
    public class Channel
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [MaxLength(10)]
        public string Name { get; set; }
    }
}
