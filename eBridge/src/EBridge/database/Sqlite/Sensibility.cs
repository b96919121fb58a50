/*
 * Table row with an auto-increment key and a Value declared up to 13 characters.
 */
using SQLite;

namespace EBridge.database.Sqlite
{
    public class Sensibility
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [MaxLength(13)]
        public string Value { get; set; }
    }
}
