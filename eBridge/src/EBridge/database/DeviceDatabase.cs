/*
 * Binds a device table, named in Persian for "device", to the DataBase base class and sets out its
 * record layout: four space-filled strings, a status byte, sizes in inches and pixels, and spare
 * numeric slots.
 */
using System.Runtime.CompilerServices;
using DataBaseLibrary;

namespace eBridge.database
{
    public class DeviceDatabase : DataBase
    {
        /// <summary>
        /// The single record instance that the constructor hands to SetDataBase_Property.
        /// </summary>
        public My_DB_Record DBRecord = new My_DB_Record();

        public DeviceDatabase()
        {
            SetDataBase_Property(DBRecord, "دستگاه", "00019");
        }
        


        public class My_DB_Record: Base_DB_Record
        {
            public string s1;
            public string s2;
            public string s3;
            public string s4;
            public byte Status = 0;
            public double widthinch = -1;
            public double heightinch = -1;
            public int widthPixel = -1;
            public int heightPixel =-1;
            public int int1 = -1;
            public int int2 = -1;
            public int int3 = -1;
            public int int4 = -1;
            public long long1 = -1;
            public long long2 = -1;
            public long lon31 = -1;
            public long long4 = -1;
            public double double1 = -1;
            public double double2 = -1;
            public double double3 = -1;
            public double double4 = -1;
            /// <summary>
            /// Each string starts as 100 spaces instead of null, while every numeric field starts
            /// at -1 and Status at 0.
            /// </summary>
            public My_DB_Record()
            {
                s1 = new string(' ', 100);
                s2 = new string(' ', 100);
                s3 = new string(' ', 100);
                s4 = new string(' ', 100);
            }
        }

    }

    
}
