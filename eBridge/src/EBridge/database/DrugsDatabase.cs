/*
 * Drugs table, named in Persian for "drugs", whose record holds one name field and is registered
 * in the constructor through SetDataBase_Property.
 */
using DataBaseLibrary;
using static DataBaseLibrary.Field;

namespace eBridge.database
{
    public class DrugsDatabase : DataBase
    {
        public My_DB_Record DBRecord = new My_DB_Record();

        public DrugsDatabase()
        {
            SetDataBase_Property(DBRecord, "داروها", "00019");
        }


        public class My_DB_Record : Base_DB_Record
        {
            /// <summary>
            /// Starts as 50 spaces rather than null.
            /// </summary>
            public string name = new string(' ', 50);

        }

    }
}
