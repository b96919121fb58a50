/*
 * Report-files table whose constructor also sets field properties for ID and userID, with Persian
 * labels meaning "record number" and "user number". Each record links a report to a user and a
 * technician.
 */
using DataBaseLibrary;
using static DataBaseLibrary.Field;

namespace eBridge.database
{
    public class ReportDatabase : DataBase
    {
        public My_DB_Record DBRecord = new My_DB_Record();

        public ReportDatabase()
        {
            SetDataBase_Property(DBRecord, "فایلهای گزارش", "00019");

            SetField_Property(nameof(My_DB_Record.ID), "01119", "شماره رکورد", Data_Type.Text, viewTypes.TextBox, "", false);
            SetField_Property(nameof(My_DB_Record.userID), "01119", "شماره کاربر", Data_Type.Text, viewTypes.TextBox, "", false);

        }


        public class My_DB_Record : Base_DB_Record
        {
            public int userID = 0;
            public int DeletedStatus = 0;
            /// <summary>
            /// report and protocol start as strings of 200 and 20 spaces, and techID and
            /// createdDate start at -1.
            /// </summary>
            public string report = new string(' ', 200);
            public int techID = -1;
            public string protocol = new string(' ', 20);
            public long createdDate = -1;
            public int HaveEvent = 0;
        }
        
        
    }

}
