/*
 * Declares table wrappers over DataBaseLibrary's DataBase, each holding a nested My_DB_Record in
 * DBRecord and registering it, plus optional field settings, with the base class in its
 * constructor. FilesUtility turns a user id and file id into a path for recorded files. It loads
 * the user through UserDatabase, builds a folder from the padded id and the user's names under the
 * working path, creates that folder if it is missing, and returns the padded file id inside it.
 */
using DataBaseLibrary;
using System;
using static DataBaseLibrary.DataBase;

namespace CrazyEbridge.database
{
    public class DrugsDatabase : DataBase
    {
        public My_DB_Record DBRecord = new My_DB_Record();
        /// <summary>
        /// Field initializers run before this body, so DBRecord already exists when it is handed to
        /// SetDataBase_Property.
        /// </summary>
        public DrugsDatabase()
        {
            SetDataBase_Property(DBRecord, "داروها",
                "00019");
        }
        public class My_DB_Record : Base_DB_Record
        {
            public string name = new string(' ', 50);
        }
    }
    public class FilesUtility
    {
        public static readonly string PATH = "recordedfiles";
        /// <summary>
        /// Creates the user's folder as a side effect, so callers get a path whose directory
        /// exists. Example: UserId 12, FileId 3 and names X and Y give
        /// working_path/recordedfiles/0012-XY/0003.
        /// </summary>
        public static string GetFileAddress(int UserId, int FileId)
        {
            UserDatabase user = new UserDatabase();
            user.Read(UserId);
            // The names are joined with no separator, and only the ids are zero padded.
            string folderName = Get4DigitsNumber(UserId) + "-" + user.DBRecord.FirstName + user.DBRecord.LastName;
            string fileName = Get4DigitsNumber(FileId);


            // Linux uses Path.Combine for its separators, while other systems get backslashes
            // joined by hand, so both branches must change together if the layout changes.
            if (eBridge.Basic.isLinux)
            {
                folderName = System.IO.Path.Combine(eBridge.Basic.working_path, PATH, folderName);

            }
            else
            {
                folderName = eBridge.Basic.working_path + "\\" + PATH + "\\" + folderName;
            }
            // CreateDirectory also builds a missing recordedfiles parent, so the first file for
            // any user needs no setup.
            if (!System.IO.Directory.Exists(folderName))
            {

                System.IO.Directory.CreateDirectory(folderName);
            }
            if (eBridge.Basic.isLinux)
            {
                return System.IO.Path.Combine(folderName, fileName);
            }
            else
            {

                return folderName + "\\" + fileName;
            }
        }

        /// <summary>
        /// Left-pads non-negative values below 1000 with zeros to four characters: 7 gives 0007, 42
        /// gives 0042 and 512 gives 0512.
        /// </summary>
        public static string Get4DigitsNumber(int number)
        {
            string str = "";
            if (number < 10)
            {
                str = "000" + number.ToString();
            }
            else if (number < 100)
            {
                str = "00" + number.ToString();
            }
            else if (number < 1000)
            {
                str = "0" + number.ToString();
            }
            else
            {
                // Values of 1000 or more come back unpadded and untruncated, so 12345 stays five
                // characters long.
                str = Convert.ToString(number);
            }
            return str;
        }
    }
    public class ReportDatabase : DataBase
    {
        public My_DB_Record DBRecord = new My_DB_Record();
        public ReportDatabase()
        {
            SetDataBase_Property(DBRecord, "فایلهای گزارش",
                "00019");
            // ID and userID share one property code, and both pass false as the last argument.
            SetField_Property("ID", "01119", "شماره رکورد",
                Field.Data_Type.NvarChar, Field.viewTypes.text, "", false);
            SetField_Property("userID", "01119", "شماره کاربر",
                Field.Data_Type.NvarChar, Field.viewTypes.text, "", false);
        }
        public class My_DB_Record : Base_DB_Record
        {  
            public int userID;
            public int DeletedStatus = 0;
            public string report = new string(' ', 200);
            public int techID = -1;
            public string protocol = new string(' ', 20);
            public Int64 createdDate = -1;
            public Int32 HaveEvent = 0;
        }
    }
    class SicknessDatabase : DataBase
    {
        public My_DB_Record DBRecord = new My_DB_Record();
        public SicknessDatabase()
        {
            SetDataBase_Property(DBRecord, "بیماری ها",
                "00019");
        }
        public class My_DB_Record : Base_DB_Record
        {
            public string name = new string(' ', 50);
        }
    }
    public class TechnicianDatabase : DataBase
    {
        public My_DB_Record DBRecord = new My_DB_Record();
        public TechnicianDatabase()
        {
            SetDataBase_Property(DBRecord, "تکنیسین ها",
                "00019");
        }
        public class My_DB_Record : Base_DB_Record
        {
            public string name = new string(' ', 50);
        }
    }
    class UserDatabase : DataBase
    {
        public My_DB_Record DBRecord = new My_DB_Record();
        public UserDatabase()
        {
            SetDataBase_Property(DBRecord, "کاربران",
                "00019");
            // The pattern accepts exactly 11 digits that start with 09.
            SetField_Property("telephone", "10019", "تلفن همراه",
                Field.Data_Type.NvarChar, Field.viewTypes.text, "^09[0-9]{9}$", false);
            SetField_Property("ID", "01119", "شماره رکورد",
               Field.Data_Type.NvarChar, Field.viewTypes.text, "", false);
            // FirstName and LastName are the only fields here that pass true as the last argument.
            SetField_Property("FirstName", "03319", "نام",
                Field.Data_Type.NvarChar, Field.viewTypes.text, "", true);
            SetField_Property("LastName", "03319", "نام خانوادگی",
                  Field.Data_Type.NvarChar, Field.viewTypes.text, "", true);
            SetField_Property("Address", "03319", "آدرس",
                   Field.Data_Type.NvarChar, Field.viewTypes.text, "", false);
        }
        public class My_DB_Record : Base_DB_Record
        {
            public UInt64 userID;
            public Int64 telephone;
            public byte gender;
            public short age;
            public byte handedness;
            /// <summary>
            /// Status defaults to the enum's normal value, 0, cast to byte to fit the field.
            /// </summary>
            public byte Status = (byte)database.UserDatabase.Status.normal;
            public string FirstName = new string(' ', 30);
            public string LastName = new string(' ', 50);
            public string Address = new string(' ', 300);
            public string chiefComplaint = new string(' ', 150);
            /// <summary>
            /// Every slot of medicalHistory and drugs starts at -1 rather than 0, across five and
            /// six fixed slots.
            /// </summary>
            public int[] medicalHistory = new int[5] {-1,-1,-1,-1,-1};
            public int[] drugs = new int[6] { -1, -1, -1, -1, -1 , -1 };
            public int techID = -1;
        }
        public enum Status
        {
            normal = 0
        }

    }
}
