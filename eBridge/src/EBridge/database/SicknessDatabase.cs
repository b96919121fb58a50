/*
 * Diseases table, named in Persian for "diseases", whose record holds a single name field that
 * starts as 50 spaces.
 */
using DataBaseLibrary;
using static DataBaseLibrary.Field;

namespace eBridge.database
{
    public class SicknessDatabase : DataBase
    {
        public My_DB_Record DBRecord = new My_DB_Record();

        public SicknessDatabase()
        {
            SetDataBase_Property(DBRecord, "بیماری ها", "00019");
        }


        public class My_DB_Record : Base_DB_Record
        {
            public string name = new string(' ', 50);

        }

    }
}
