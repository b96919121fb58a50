/*
 * Technicians table, named in Persian for "technicians", whose record holds a single name field
 * that starts as 50 spaces.
 */
using DataBaseLibrary;
using static DataBaseLibrary.Field;

namespace eBridge.database
{
    public class TechnicianDatabase : DataBase
    {
        public My_DB_Record DBRecord = new My_DB_Record();

        public TechnicianDatabase()
        {
            SetDataBase_Property(DBRecord, "تکنیسین ها", "00019");
        }


        public class My_DB_Record : Base_DB_Record
        {
            public string name = new string(' ', 50);

        }
    }

}
