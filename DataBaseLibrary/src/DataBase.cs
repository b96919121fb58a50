/*
 * Stores fixed-size binary records for each DataBase subclass found in registered assemblies, with
 * one file per table in main, backup and remote folders. For each subclass, Init1 reflects over
 * its record's public fields, gives each field a typed IOFunction and lays the fields end to end,
 * which fixes RecordSize and every field offset. Metadata, open streams, the optional row cache
 * and the per-table lock live in the static DBProperites1 array, indexed by Base_DBNumber, so all
 * instances of a subclass share them. Add, Update, Read and Search move DBRecord values through
 * those buffers under the lock, with a trailing checksum and time stamp.
 */
using System;
using System.Linq;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
namespace DataBaseLibrary
{
    /// <summary>
    /// Base for table classes. A subclass supplies DBRecord, and its runtime type name is the table
    /// name. That name finds its DBProperites entry and forms its file names in each folder.
    /// </summary>
    public class DataBase
    {
        #region Stotage
        /// <summary>
        /// The public fields of a record class, in reflection order, become the on-disk columns.
        /// Add and Update0 fill ID and Date. BinaryFormatter in DeepCopy0 needs [Serializable] on
        /// the runtime type, and derived record classes do not inherit that attribute.
        /// </summary>
        [Serializable]
        public class Base_DB_Record
        {
            /// <summary>
            /// ID : رکورد
            /// </summary>
            public int ID = 0;
            /// <summary>
            /// TimeOfChange : زمان تغییر
            /// </summary>
            public long Date;
            /// <summary>
            /// This value is serialized with the other fields. SetSumCheck then replaces the final
            /// four bytes of the record buffer with the computed sum, and CheckSumCheck compares
            /// against those bytes.
            /// </summary>
            public int SumCheck;
            public Base_DB_Record()
            { }
        }
        public class Child_DB_Record : Base_DB_Record
        {
            public Child_DB_Record()
            { }
        }
        #endregion

        #region DBProperites
        /// <summary>
        /// Per-table metadata and shared resources, one entry per registered table in
        /// DBProperites1. Init0 creates the entry, Init1 fills the layout, the Load_* methods open
        /// the streams, and the property setters adjust titles and access levels.
        /// </summary>
        public class DBProperites
        {
            #region Variable
            /// <summary>
            /// Holds one access byte per name in Field.UserGroup. GetMaxAccessibleLevel indexes it
            /// with the enum value cast to byte.
            /// </summary>
            public byte[] MaxAccessibleLevel;
            public string DataBaseName;
            /// <summary>
            /// Byte length of one record, equal to the sum of all field IOFunction lengths computed
            /// in Init1. Row N starts at N * RecordSize in every file and in the cache.
            /// </summary>
            public int RecordSize;
            public string DataBase_Title;
            /// <summary>
            /// Field descriptors in the same order as the record's reflected public fields. Read,
            /// Add, Update0, Clear and the searches pair the i-th FieldInfo with Field[i], so the
            /// two orders must agree.
            /// </summary>
            public Field[] Field = new Field[0];

            public object DefaultValue = new object();

            /// <summary>
            /// The Load_* methods open these streams and they stay open afterwards. Add and Update0
            /// write through the main and backup streams.
            /// </summary>
            public FileStream DataBase_FileStream;
            public FileStream BackupDataBase_FileStream;
            public FileStream RemotDataBase_FileStream;

            /// <summary>
            /// When true, Load_DataBase copies the whole main file into DBbyteArray, and Read and
            /// Search use that cache instead of the file. It must be set before Load_DataBase runs
            /// for the cache to be built.
            /// </summary>
            public bool FastDB = false;
            /// <summary>
            /// Index into the static ParentAssembly array of the assembly that defined this table.
            /// CreateDataBaseInstance uses it to pick the assembly that builds the instance.
            /// </summary>
            public int ParentAssemblyNumber = -1;
            /// <summary>
            /// Guards this table's streams, cache, row counter and search state. DBReq,
            /// SaveRemotRecord and GetRecord take it in write mode. A default ReaderWriterLockSlim
            /// allows no recursion, so a thread must release it before calling another method that
            /// takes it.
            /// </summary>
            public ReaderWriterLockSlim BaseLock = new ReaderWriterLockSlim();
            /// <summary>
            /// Number of rows counted so far, which is also the index Add gives the next new row.
            /// Load_DataBase sets it from the file length and AddRow advances it.
            /// </summary>
            public int RowPointer = 0;
            public int permissionPosition = -1;
            #endregion
            #region ByteArray
            /// <summary>
            /// Row cache used when FastDB is set, with one RecordSize buffer per row. It is
            /// allocated with 1000 spare rows and grown by 1000 whenever a write reaches its end.
            /// </summary>
            public byte[][] DBbyteArray = new byte[0][];
            #endregion

            public DBProperites()
            {
                // The array is sized from the count of UserGroup names, so SetDataBase_Property
                // can require an access string of exactly that length.
                int userGroupCount = Enum.GetNames(typeof(Field.UserGroup)).Length;
                MaxAccessibleLevel = new byte[userGroupCount];
            }

            /// <summary>
            /// Static, so it applies to every table. While it is true, SetDataBase_Property and
            /// SetField_Property change no table or field settings.
            /// </summary>
            public static bool SetPropertyFlag = false;

        }
        #endregion

        #region Variable

        /// <summary>
        /// Every assembly passed to InitAllDataBase, in call order.
        /// DBProperites.ParentAssemblyNumber indexes into it.
        /// </summary>
        public static Assembly[] ParentAssembly = new Assembly[0];

        /// <summary>
        /// Folder paths shared by all tables and set again by each InitAllDataBase call. A table's
        /// file is the folder path followed by its DataBaseName.
        /// </summary>
        public static string DataBase_Path = "";
        public static string BackupDataBase_Path = "";
        public static string RemotDataBase_Path = "";

        /// <summary>
        /// Version of the assembly that contains this class, read once when the class is first
        /// used.
        /// </summary>
        public static string VersionNumber = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// Registry of all tables, where an instance's Base_DBNumber is its index. Entries are only
        /// ever appended, so an index stays valid once given.
        /// </summary>
        public static DBProperites[] DBProperites1 = new DBProperites[0];
        /// <summary>
        /// Scratch buffer for the record that Add or Update0 is writing, filled while the table
        /// lock is held.
        /// </summary>
        protected byte[] WriteBuffer;

        /// <summary>
        /// MaximumRowForAdd_Update : کل سطر موجود در دیتابیس ذخیره شده در برنامه
        /// </summary>
        private int LastPosibleRow_Update = 1000000;
        /// <summary>
        /// WritePointer
        /// </summary>
        protected int WritePointer = 0;
        /// <summary>
        /// Index of this table's entry in DBProperites1. It is -1 when SetDataBaseNumber finds no
        /// entry with the type's name.
        /// </summary>
        public int Base_DBNumber;
        /// <summary>
        /// DBName
        /// </summary>
        public string Title = "";
        /// <summary>
        /// The record whose public fields are moved to and from storage: Add and Update serialize
        /// it, Read fills it, Clear resets it. Its reflected field order must match the Field array
        /// built in Init1.
        /// </summary>
        public Base_DB_Record DBRecord;
        #endregion

        public DataBase()
        { }

        /// <summary>
        /// Compares the runtime type name with each DataBaseName, ignoring case. The loop has no
        /// break, so the last matching entry wins, and -1 remains when nothing matches.
        /// </summary>
        public void SetDataBaseNumber()
        {
            string type = this.GetType().Name;
            int count = DBProperites1.Length;
            Base_DBNumber = -1;
            for (int i = 0; i < count; i++)
            {
                if (DBProperites1[i].DataBaseName.ToUpper() == type.ToUpper())
                    Base_DBNumber = i;
            }
        }

        #region Init
        /// <summary>
        /// InitAllDataBase : خواندن فایل های بانک اطلاعاتی
        /// </summary>
        public string InitAllDataBase(Assembly ParentAssembly1, string MyServer_WorkingPath)
        {
            // The assembly is appended before Init runs, so Init1 can record ParentAssembly.Length
            // - 1 as its index.
            int counter = ParentAssembly.Length;
            Array.Resize(ref ParentAssembly, counter + 1);
            ParentAssembly[counter] = ParentAssembly1;
            string ret = "";
            try
            {
                // These paths are static, so a later call with another working path changes the
                // File.Exists checks and Open_FileStreams for every table. Streams that are
                // already open stay on their old files.
                DataBase_Path = MyServer_WorkingPath + "/MainDB/";
                BackupDataBase_Path = MyServer_WorkingPath + "/BackupDB/";
                RemotDataBase_Path = MyServer_WorkingPath + "/RemoteDB/";
                // Errors from Init and its loaders come back as concatenated exception text, and
                // an empty result means nothing threw.
                ret += Init(ParentAssembly[counter]);
            }
            catch (Exception exp)
            {
                ret += exp.ToString();
            }
            return ret;
        }
        /// <summary>
        /// Builds a subclass instance from the namespace of DataBase plus the table name, in the
        /// assembly that registered the table. It returns null for an out-of-range number, when the
        /// type is not found, or when creation throws.
        /// </summary>
        public DataBase CreateDataBaseInstance(int DbNum)
        {
            DataBase dateBase = null;
            int count = DBProperites1.Length;
            if ((DbNum > -1) && (DbNum < count))
            {
                string DataBaseName = DBProperites1[DbNum].DataBaseName;
                try
                {
                    string t = typeof(DataBase).Namespace;
                    string pt = t + "." + DataBaseName;
                    int ParentAssemblyNumber1 = DBProperites1[DbNum].ParentAssemblyNumber;
                    dateBase = (DataBase)ParentAssembly[ParentAssemblyNumber1].CreateInstance(pt);
                }
                catch (Exception e12)
                {
                    string cc = e12.ToString();
                }
            }
            return dateBase;
        }
        /// <summary>
        /// Initial : ایجاد بانک اطلاعاتی
        /// </summary>
        ///
        private string Init(Assembly ParentAssembly)
        {
            string ret = "";
            // Each DataBase subclass in the assembly is created twice. The first instance
            // registers a DBProperites entry under its type name. The second is built after that
            // entry exists, so its constructor can find it through SetDataBaseNumber or
            // SetDataBase_Property before Init1 lays out its fields.
            foreach (Type type in ParentAssembly.GetTypes())
            {
                if (type.IsSubclassOf(typeof(DataBase)))
                {
                    DataBase CurrentDatabase = (DataBase)ParentAssembly.CreateInstance(type.ToString());
                    Init0(CurrentDatabase);
                    CurrentDatabase = (DataBase)ParentAssembly.CreateInstance(type.ToString());
                    ret += Init1(CurrentDatabase);
                }
            }
            return ret;
        }
        /// <summary>
        /// Appends a fresh DBProperites whose name and title are the instance's type name, and
        /// points Base_DBNumber at it. The Base_DBNumber it sets belongs to the object running the
        /// method, not to the instance passed in.
        /// </summary>
        private void Init0(DataBase CurrentDataBase)
        {
            string type = CurrentDataBase.GetType().Name;
            int counter = DBProperites1.Length;
            Array.Resize(ref DBProperites1, counter + 1);
            DBProperites1[counter] = new DBProperites();
            DBProperites1[counter].DataBaseName = type;
            DBProperites1[counter].DataBase_Title = type;
            Base_DBNumber = counter;
        }
        private string Init1(DataBase CurrentDataBase)
        {
            // Takes the record object from the freshly created subclass instance. The layout below
            // comes from that record's public fields, and their current values become the field
            // defaults.
            DBRecord = CurrentDataBase.DBRecord;
            string type = CurrentDataBase.GetType().Name;
            string ret = "";
            // The lock is released again before the Load_* calls at the end, because each of those
            // takes the same non-recursive lock itself.
            DBReq(1);
            try
            {
                int count = DBProperites1.Length;
                //دیتابیس جدید است
                Base_DBNumber = -1;
                // Finds the entry by type name, ignoring case. The loop keeps the last match, so
                // the entry Init0 just appended is the one used. A missing entry is appended here
                // instead.
                for (int i = 0; i < count; i++)
                {
                    if (DBProperites1[i].DataBaseName.ToUpper() == type.ToUpper())
                        Base_DBNumber = i;
                }
                //دیتابیس جدید
                if (Base_DBNumber == -1)
                {
                    Init0(CurrentDataBase);
                }
                // Copies the table number to the scanned instance. The layout and the loaders
                // below still work through this object's own Base_DBNumber and DBRecord.
                CurrentDataBase.Base_DBNumber = Base_DBNumber;
                // The assembly being scanned is the last one InitAllDataBase appended.
                int counter = ParentAssembly.Length - 1;

                DBProperites1[Base_DBNumber].ParentAssemblyNumber = counter;
                // RecordSize restarts at zero and grows as each field is added, and each field's
                // position is the running total before it. For example, fields reporting lengths
                // 4, 8 and 4 get positions 0, 4 and 12, and RecordSize ends at 16.
                DBProperites1[Base_DBNumber].RecordSize = 0;

                FieldInfo[] info1 = DBRecord.GetType().GetFields();
                foreach (FieldInfo field in info1)
                {
                    object objVal = field.GetValue(DBRecord);
                    Type oValType = field.FieldType;
                    int FieldCount = DBProperites1[Base_DBNumber].Field.Length;
                    // The field array grows by one per public field, so Field[i] lines up with the
                    // i-th FieldInfo in this order.
                    Array.Resize(ref DBProperites1[Base_DBNumber].Field, FieldCount + 1);
                    DBProperites1[Base_DBNumber].Field[FieldCount] = new Field();
                    DBProperites1[Base_DBNumber].Field[FieldCount].DefaultValue = objVal;
                    DBProperites1[Base_DBNumber].Field[FieldCount].Field_Locked = false;
                    DBProperites1[Base_DBNumber].Field[FieldCount].Field_InRam = false;
                    DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOFunction();
                    DBProperites1[Base_DBNumber].Field[FieldCount].OriginalType = oValType;
                    // The text after the last underscore of the field name, upper-cased, sets the
                    // flags. A name ending in _Locked keeps its stored bytes on Update0, and one
                    // ending in _InRam sets Field_InRam. A name without an underscore sets
                    // neither.
                    string[] Filedname = field.Name.Split('_');
                    if (Filedname.Length > 1)
                    {
                        string str = Filedname[Filedname.Length - 1].ToUpper();
                        if (str == "LOCKED")
                            DBProperites1[Base_DBNumber].Field[FieldCount].Field_Locked = true;
                        if (str == "INRAM")
                            DBProperites1[Base_DBNumber].Field[FieldCount].Field_InRam = true;
                        if ((str == "LOCKED.INRAM") || (str == "INRAM.LOCKED"))
                            DBProperites1[Base_DBNumber].Field[FieldCount].Field_InRam = DBProperites1[Base_DBNumber].Field[FieldCount].Field_Locked = true;
                    }
                    // The field type picks the IOFunction that converts between the value and its
                    // bytes. Types not listed keep the base IOFunction created above, and the
                    // string and array handlers are given the default value when built.
                    if (oValType.Name == "String")
                    {
                        DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOStringFunction(objVal);

                        DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.String;

                        string str = objVal.ToString();
                        char[] chars = str.ToCharArray();
                        // A default that is empty or made only of spaces is stored as an empty
                        // string. Any other text is kept as it is.
                        bool space = true;
                        for (int i3 = 0; i3 < chars.Length; i3++)
                        {
                            if (chars[i3] != ' ')
                                space = false;
                        }
                        if (space)
                            DBProperites1[Base_DBNumber].Field[FieldCount].DefaultValue = "";
                        else
                            DBProperites1[Base_DBNumber].Field[FieldCount].DefaultValue = str;
                    }
                    else if (oValType.Name == "Byte")
                    {
                        DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOByteFunction();
                        DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                    }
                    else if (oValType.Name == "Int16")
                    {
                        DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOInt16Function();
                        DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                    }
                    else if (oValType.Name == "UInt16")
                    {
                        DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOUInt16Function();
                        DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                    }
                    else if (oValType.Name == "Int32")
                    {
                        DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOInt32Function();
                        DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                    }
                    else if (oValType.Name == "UInt32")
                    {

                        DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOUInt32Function();
                        DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                    }
                    else if (oValType.Name == "Int64")
                    {
                        DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOInt64Function();
                        DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                    }
                    else if (oValType.Name == "UInt64")
                    {
                        DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOUInt64Function();
                        DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                    }
                    else if (oValType.Name == "Double")
                    {
                        DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOdoubleFunction();
                        DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.AnyNumberic;
                    }
                    else if (oValType.Name == "Single")
                    {
                        DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOSingleFunction();
                        DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.AnyNumberic;
                    }
                    else if (oValType.Name == "Byte[]")
                    {
                        // The array handler replaces the base IOFunction only when the default
                        // value is an actual array instance.
                        if ((objVal).GetType().IsArray == true)
                        {
                            DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOByteAraayFunction(objVal);
                            DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                        }

                    }
                    else if (oValType.Name == "Int16[]")
                    {
                        DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOInt16AraayFunction(objVal);
                        DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                    }
                    else if (oValType.Name == "UInt16[]")
                    {
                        DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOUInt16AraayFunction(objVal);
                        DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                    }
                    else if (oValType.Name == "Int32[]")
                    {
                        if ((objVal).GetType().IsArray == true)
                        {
                            DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOInt32AraayFunction(objVal);
                            DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                        }
                    }
                    else if (oValType.Name == "UInt32[]")
                    {
                        if ((objVal).GetType().IsArray == true)
                        {
                            DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOUInt32AraayFunction(objVal);
                            DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                        }
                    }
                    else if (oValType.Name == "Int64[]")
                    {
                        if ((objVal).GetType().IsArray == true)
                        {
                            DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOInt64AraayFunction(objVal);
                            DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                        }

                    }
                    else if (oValType.Name == "UInt64[]")
                    {
                        if ((objVal).GetType().IsArray == true)
                        {
                            DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOUInt64AraayFunction(objVal);
                            DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                        }
                    }
                    else if (oValType.Name == "Double[]")
                    {
                        if ((objVal).GetType().IsArray == true)
                        {
                            DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOdoubleAraayFunction(objVal);
                            DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                        }
                    }
                    else if (oValType.Name == "Single[]")
                    {
                        if ((objVal).GetType().IsArray == true)
                        {
                            DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOSingleAraayFunction(objVal);
                            DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.Numberic;
                        }
                    }
                    else if (oValType.Name == "String[]")
                    {
                        if ((objVal).GetType().IsArray == true)
                        {
                            DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction = new IOStringAraayFunction(objVal);
                            DBProperites1[Base_DBNumber].Field[FieldCount].data_Type = Field.Data_Type.String;

                        }
                    }

                    DBProperites1[Base_DBNumber].Field[FieldCount].Object = objVal;
                    DBProperites1[Base_DBNumber].Field[FieldCount].Field_Name = field.Name;
                    DBProperites1[Base_DBNumber].Field[FieldCount].title = field.Name;
                    // Field_Size comes from the chosen IOFunction. Update0 uses it to step past
                    // locked fields, and the file-based searches use it as the number of bytes to
                    // read.
                    DBProperites1[Base_DBNumber].Field[FieldCount].Field_Size = DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction.Length;

                    // Position and Field_FiledPosition both hold the field's byte offset within a
                    // record. Search, GetFieldPosition and the IOFunction use that offset.
                    DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction.Position = DBProperites1[Base_DBNumber].RecordSize;

                    DBProperites1[Base_DBNumber].Field[FieldCount].Field_FiledPosition = DBProperites1[Base_DBNumber].RecordSize;
                    DBProperites1[Base_DBNumber].RecordSize += DBProperites1[Base_DBNumber].Field[FieldCount].IOFunction.Length;


                }
            }
            catch (Exception exp)
            {
                ret += exp.ToString();
            }
            // Streams are opened only after the layout is known, because Load_DataBase divides the
            // file length by RecordSize to count rows.
            DBReq(0);
            ret += Load_DataBase();
            ret += Load_BackupDataBase();
            ret += Load_RemotDataBase();

            return ret;
        }
        /// <summary>
        /// Opens or creates the main file for this table. An existing file gives RowPointer =
        /// length / RecordSize with any partial trailing bytes ignored; for example, 1630 bytes at
        /// RecordSize 16 gives 101 rows.
        /// </summary>
        protected string Load_DataBase()
        {
            string ret = "";
            DBReq(1);
            try
            {
                if (!Directory.Exists(DataBase_Path))
                {
                    Directory.CreateDirectory(DataBase_Path);
                }
                string myPath = DataBase_Path + DBProperites1[Base_DBNumber].DataBaseName;
                if (!File.Exists(myPath))
                {
                    // A missing file is created empty, and the table starts with no rows.
                    DBProperites1[Base_DBNumber].DataBase_FileStream = new System.IO.FileStream(myPath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
                    DBProperites1[Base_DBNumber].RowPointer = 0;
                }
                else
                {

                    DBProperites1[Base_DBNumber].DataBase_FileStream = new System.IO.FileStream(myPath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
                    DBProperites1[Base_DBNumber].RowPointer = (int)(DBProperites1[Base_DBNumber].DataBase_FileStream.Length / DBProperites1[Base_DBNumber].RecordSize);

                }
                // With FastDB, the whole file is read into DBbyteArray, with RowPointer + 1000 row
                // buffers allocated so the next 1000 Adds need no resize. Rows past RowPointer
                // start zeroed.
                if (DBProperites1[Base_DBNumber].FastDB == true)
                {
                    int MaximumRowForAdd_Update = DBProperites1[Base_DBNumber].RowPointer;
                    DBProperites1[Base_DBNumber].DataBase_FileStream.Position = 0;
                    DBProperites1[Base_DBNumber].DBbyteArray = new byte[MaximumRowForAdd_Update + 1000][];
                    for (int i1 = 0; i1 < MaximumRowForAdd_Update + 1000; i1++)
                    {
                        DBProperites1[Base_DBNumber].DBbyteArray[i1] = new byte[DBProperites1[Base_DBNumber].RecordSize];
                    }
                    for (int i1 = 0; i1 < MaximumRowForAdd_Update; i1++)
                    {
                        DBProperites1[Base_DBNumber].DataBase_FileStream.Read(DBProperites1[Base_DBNumber].DBbyteArray[i1], 0, DBProperites1[Base_DBNumber].RecordSize);
                    }
                }
            }
            catch (Exception exp)
            {
                ret += exp.ToString();
            }
            DBReq(0);
            return ret;
        }
        /// <summary>
        /// Opens or creates the backup file. Add and Update0 write it in step with the main file at
        /// the same offsets, and no rows are counted from it.
        /// </summary>
        protected string Load_BackupDataBase()
        {
            string ret = "";
            DBReq(1);
            try
            {
                if (!Directory.Exists(BackupDataBase_Path))
                {
                    Directory.CreateDirectory(BackupDataBase_Path);
                }
                string myPath = BackupDataBase_Path + DBProperites1[Base_DBNumber].DataBaseName;
                if (!File.Exists(myPath))
                {
                    DBProperites1[Base_DBNumber].BackupDataBase_FileStream = new System.IO.FileStream(myPath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
                }
                else
                {
                    DBProperites1[Base_DBNumber].BackupDataBase_FileStream = new System.IO.FileStream(myPath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
                }
            }
            catch (Exception exp)
            {
                ret += exp.ToString();
            }
            DBReq(0);
            return ret;
        }
        /// <summary>
        /// Opens or creates the remote file for this table. SaveRemotRecord is the method here that
        /// writes into it.
        /// </summary>
        protected string Load_RemotDataBase()
        {
            string ret = "";
            DBReq(1);
            try
            {
                if (!Directory.Exists(RemotDataBase_Path))
                {
                    Directory.CreateDirectory(RemotDataBase_Path);
                }
                string myPath = RemotDataBase_Path + DBProperites1[Base_DBNumber].DataBaseName;
                if (!File.Exists(myPath))
                {
                    DBProperites1[Base_DBNumber].RemotDataBase_FileStream = new System.IO.FileStream(myPath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
                }
                else
                {
                    DBProperites1[Base_DBNumber].RemotDataBase_FileStream = new System.IO.FileStream(myPath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
                }
            }
            catch (Exception exp)
            {
                ret += exp.ToString();
            }
            DBReq(0);
            return ret;
        }
        /// <summary>
        /// Closes only the main stream, and only when the main file exists; the backup and remote
        /// streams stay open. Until Open_FileStreams runs, main-file reads and writes on this table
        /// throw inside their callers, which return the error text or swallow it.
        /// </summary>
        public string Close_FileStreams()
        {
            string ret = "";
            string myPath = DataBase_Path + DBProperites1[Base_DBNumber].DataBaseName;
            if (System.IO.File.Exists(myPath))
            {

                DBReq(1);
                try
                {
                    DBProperites1[Base_DBNumber].DataBase_FileStream.Close();
                }
                catch (Exception exp)
                {
                    ret += exp.ToString();
                }
                DBReq(0);

            }
            return ret;
        }
        /// <summary>
        /// Reopens the main file into a new stream. RowPointer and the FastDB cache are left as
        /// they were.
        /// </summary>
        public string Open_FileStreams()
        {
            string ret = "";
            string myPath = DataBase_Path + DBProperites1[Base_DBNumber].DataBaseName;
            if (System.IO.File.Exists(myPath))
            {

                DBReq(1);
                try
                {
                    DBProperites1[Base_DBNumber].DataBase_FileStream = new System.IO.FileStream(myPath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
                }
                catch (Exception exp)
                {
                    ret += exp.ToString();
                }
                DBReq(0);
            }
            return ret;
        }
        /// <summary>
        /// Reserves the next row index by post-incrementing RowPointer. It takes no lock itself,
        /// and Add calls it while holding the table lock.
        /// </summary>
        protected int AddRow()
        {
            int Row = 0;
            Row = DBProperites1[Base_DBNumber].RowPointer;
            DBProperites1[Base_DBNumber].RowPointer++;
            return Row;
        }
        #endregion
        #region  SetupDataBase
        /// <summary>
        /// SetupDataBase : تنظیم پروپرتی های کل بانک اطالعاتی
        /// </summary>
        /// <param name="DataBase_title"> نام جدول </param>
        /// <param name="StrAccessLevel"> دسترسی ها به صورت رشته - متشکل از اعداد 0 و 1 نشان دهنده قابمیت دسترسی یا عدم دسترسی</param>
        public string SetDataBase_Property(Base_DB_Record DbRecord, string DataBase_title, string StrAccessLevel)
        {
            // Convenience overload that turns FastDB on.
            return SetDataBase_Property(DbRecord, DataBase_title, StrAccessLevel, true);
        }
        /// <summary>
        /// Sets DBRecord and looks up the table by type name even while SetPropertyFlag is set;
        /// otherwise it also stores FastDB, the title and the access levels. StrAccessLevel needs
        /// one digit per UserGroup name, so with three groups "101" gives levels 1, 0, 1. A string
        /// of another length stores all zeros, and an unparsable character adds an error text and
        /// keeps the old levels.
        /// </summary>
        public string SetDataBase_Property(Base_DB_Record DbRecord, string DataBase_title, string StrAccessLevel, bool FastDB)
        {
            string ret = "";
            // DBRecord is replaced before the lookup, so later Read, Add and Search calls use the
            // record passed here.
            DBRecord = DbRecord;
            SetDataBaseNumber();

            if (!DBProperites.SetPropertyFlag)
            {
                if (Base_DBNumber < DBProperites1.Length && Base_DBNumber >= 0)
                {
                    DBProperites1[Base_DBNumber].FastDB = FastDB;
                    DBProperites1[Base_DBNumber].DataBase_Title = DataBase_title;
                    int count = DBProperites1[Base_DBNumber].MaxAccessibleLevel.Length;
                    byte[] DataBaseAccess = new byte[count];
                    if (StrAccessLevel.Length == count)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            string s = StrAccessLevel.Substring(i, 1);
                            if (byte.TryParse(s, out DataBaseAccess[i]))
                            { }
                            else
                            {
                                ret += "خطا در تنظیم دسترسی ";
                            }
                        }
                    }
                    if (ret == "")
                    {
                        DBProperites1[Base_DBNumber].MaxAccessibleLevel = DataBaseAccess;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Finds the field by exact name and updates its display and validation settings. An empty
        /// title or Data_Type.Default keeps the existing title or type, while Range, isRequired and
        /// view_Types are overwritten whenever the field is found. Access digits follow the
        /// SetDataBase_Property rules, counted against the field's own MaxAccessibleLevel array,
        /// and an unknown name changes nothing.
        /// </summary>
        public void SetField_Property(string FieldName, string StrAccessLevel, string Field_title, Field.Data_Type Fieldkind, Field.viewTypes view_Types, string Range, bool isRequired)
        {
            string ret = "";
            if (!DBProperites.SetPropertyFlag)
            {
                if ((Base_DBNumber < DBProperites1.Length) && (Base_DBNumber >= 0))
                {
                    int Num = -1;
                    int ImageCount = DBProperites1[Base_DBNumber].Field.Length;
                    for (int i9 = 0; i9 < ImageCount; i9++)
                    {
                        if (DBProperites1[Base_DBNumber].Field[i9].Field_Name == FieldName)
                        {
                            Num = i9;
                            break;
                        }
                    }
                    if (Num > -1)
                    {
                        if (Field_title != "")
                        {
                            DBProperites1[Base_DBNumber].Field[Num].title = Field_title;
                        }
                        if (Fieldkind != Field.Data_Type.Default)
                        {
                            DBProperites1[Base_DBNumber].Field[Num].data_Type = Fieldkind;
                        }
                        DBProperites1[Base_DBNumber].Field[Num].Range = Range;
                        DBProperites1[Base_DBNumber].Field[Num].isRequired = isRequired;
                        DBProperites1[Base_DBNumber].Field[Num].view_Types = view_Types;

                        int count = DBProperites1[Base_DBNumber].Field[Num].MaxAccessibleLevel.Length;
                        byte[] DataBaseAccess = new byte[count];
                        if (StrAccessLevel.Length == count)
                        {
                            for (int i = 0; i < count; i++)
                            {
                                string s = StrAccessLevel.Substring(i, 1);
                                if (byte.TryParse(s, out DataBaseAccess[i]))
                                { }
                                else
                                {
                                    ret += "خطا در تنظیم دسترسی ";
                                }
                            }
                        }
                        // ret only decides whether the parsed levels are stored; the method
                        // returns nothing.
                        if (ret == "")
                        {
                            DBProperites1[Base_DBNumber].Field[Num].MaxAccessibleLevel = DataBaseAccess;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Does the same as the overload above, and also builds a choice list from NewEnum's enum
        /// type. Each entry has the member name as its text and its integer value as a string, so
        /// an enum with A = 0 and B = 5 yields ("A","0") and ("B","5"). Only NewEnum's type is
        /// used, not its value.
        /// </summary>
        public void SetField_Property(string FieldName, string StrAccessLevel, string Field_title, Field.Data_Type Fieldkind, Field.viewTypes view_Types, string Range, bool isRequired, Enum NewEnum)
        {
            string ret = "";
            if (!DBProperites.SetPropertyFlag)
            {
                if ((Base_DBNumber < DBProperites1.Length) && (Base_DBNumber >= 0))
                {
                    int Num = -1;
                    int ImageCount = DBProperites1[Base_DBNumber].Field.Length;
                    for (int i9 = 0; i9 < ImageCount; i9++)
                    {
                        if (DBProperites1[Base_DBNumber].Field[i9].Field_Name == FieldName)
                        {
                            Num = i9;
                            break;
                        }
                    }
                    if (Num > -1)
                    {
                        string[] txt = Enum.GetNames(NewEnum.GetType());
                        list_Item[] list_Item = new list_Item[txt.Length];
                        for (int i = 0; i < txt.Length; i++)
                        {
                            list_Item[i].Text = txt[i].ToString();
                            // The unboxing cast to int needs the enum's underlying type to be int;
                            // any other underlying type throws an InvalidCastException here.
                            int en = (int)Enum.Parse(NewEnum.GetType(), (string)txt[i]);
                            list_Item[i].value = en.ToString();
                        }
                        DBProperites1[Base_DBNumber].Field[Num].list_Item = list_Item;

                        if (Field_title != "")
                        {
                            DBProperites1[Base_DBNumber].Field[Num].title = Field_title;
                        }
                        if (Fieldkind != Field.Data_Type.Default)
                        {
                            DBProperites1[Base_DBNumber].Field[Num].data_Type = Fieldkind;
                        }
                        DBProperites1[Base_DBNumber].Field[Num].Range = Range;
                        DBProperites1[Base_DBNumber].Field[Num].isRequired = isRequired;
                        DBProperites1[Base_DBNumber].Field[Num].view_Types = view_Types;

                        int count = DBProperites1[Base_DBNumber].Field[Num].MaxAccessibleLevel.Length;
                        byte[] DataBaseAccess = new byte[count];
                        if (StrAccessLevel.Length == count)
                        {
                            for (int i = 0; i < count; i++)
                            {
                                string s = StrAccessLevel.Substring(i, 1);
                                if (byte.TryParse(s, out DataBaseAccess[i]))
                                { }
                                else
                                {
                                    ret += "خطا در تنظیم دسترسی ";
                                }
                            }
                        }
                        if (ret == "")
                        {
                            DBProperites1[Base_DBNumber].Field[Num].MaxAccessibleLevel = DataBaseAccess;
                        }
                    }
                }
            }
        }
        #endregion

        #region DataBase functions and tools
        /// <summary>
        /// ReturnCurrentRow : گرفتن آخرین سطر
        /// </summary>
        public int GetCurrentRow()
        { return DBProperites1[Base_DBNumber].RowPointer; }
        public string GetDataBase_Name()
        {
            return (DBProperites1[Base_DBNumber].DataBaseName);
        }
        /// <summary>
        /// GetField_Num : بازگرداندن شماره فیلد
        /// </summary>
        /// <param name="FieldName">نام فیلد</param>
        public int GetField_Num(string FieldName)
        {
            // Scans the table's field names in order with a case-sensitive comparison. The first
            // match wins, and -1 means not found.
            int Num = -1;
            int ImageCount = DBProperites1[Base_DBNumber].Field.Length;
            for (int i9 = 0; i9 < ImageCount; i9++)
            {
                if (DBProperites1[Base_DBNumber].Field[i9].Field_Name == FieldName)
                {
                    Num = i9;
                    break;
                }
            }
            return (Num);
        }
        /// <summary>
        /// Return_Filed_Property : بازگرداندن پروپرتی های فیلد
        /// </summary>
        /// <param name="FieldName">نام فیلد</param>
        public Field GetField_Property(string FieldName)
        {
            // Returns a new Field copied member by member from the table's descriptor, so
            // reassigning its members leaves the table alone. Array and other reference members
            // are still shared. An unknown name returns a freshly constructed Field.
            Field field = new Field();
            int Num = -1;
            int ImageCount = DBProperites1[Base_DBNumber].Field.Length;
            for (int i9 = 0; i9 < ImageCount; i9++)
            {
                if (DBProperites1[Base_DBNumber].Field[i9].Field_Name == FieldName)
                {
                    Num = i9;
                    break;
                }
            }
            if (Num > -1)
            {
                Field a = DBProperites1[Base_DBNumber].Field[Num];
                FieldInfo[] info1 = a.GetType().GetFields();
                FieldInfo[] Game_info1 = field.GetType().GetFields();
                // Both lists come from the Field type, so index j1 names the same member in each.
                for (int j1 = 0; j1 < info1.Length; j1++)
                {

                    object objVal = info1[j1].GetValue(a);
                    Game_info1[j1].SetValue(field, objVal);
                }
            }
            return (field);
        }
        /// <summary>
        /// Numbers out of range, including -1, return a new default Field instead of throwing.
        /// </summary>
        public Field GetField_Property(int Filed_Num)
        {
            Field field = new Field();
            int count = DBProperites1[Base_DBNumber].Field.Length;
            if (Filed_Num > -1 && Filed_Num < count)
            {
                field = Field_DipCopy(DBProperites1[Base_DBNumber].Field[Filed_Num]);
            }
            return field;
        }
        /// <summary>
        /// Copies every public field of In_Field into a new Field by matching list positions. The
        /// positions line up only when In_Field's runtime type is Field itself, and reference
        /// members end up shared.
        /// </summary>
        public Field Field_DipCopy(Field In_Field)
        {
            Field field = new Field();
            FieldInfo[] info1 = In_Field.GetType().GetFields();
            FieldInfo[] Game_info1 = field.GetType().GetFields();
            for (int j1 = 0; j1 < info1.Length; j1++)
            {
                object objVal = info1[j1].GetValue(In_Field);
                Game_info1[j1].SetValue(field, objVal);
            }
            return field;
        }

        /// <summary>
        /// ReturnCurrentRow : گرفتن آخرین سطر
        /// </summary>
        public int GetCurrentRow(byte DB_DBNum)
        { return DBProperites1[DB_DBNum].RowPointer; }
        /// <summary>
        /// Read : خواندن رکورد
        /// </summary>
        /// <param name="RowNumber">شماره رکورد</param>
        public string Read(int RowNumber)
        {
            // Loads row RowNumber into DBRecord and returns an empty string on success. It returns
            // "Record No Exist" for a negative number or one above RowPointer, "SumCheckError" or
            // "DateValidityError" when the stored bytes fail those checks, or exception text.
            string ret = "";
            if (RowNumber > -1 && DBProperites1[Base_DBNumber].RowPointer >= RowNumber)
            {
                DBReq(1);
                try
                {
                    string myPath = DataBase_Path + DBProperites1[Base_DBNumber].DataBaseName;
                    if (System.IO.File.Exists(myPath))
                    {

                        int RecordSize = DBProperites1[Base_DBNumber].RecordSize;
                        byte[] WriteBuffer;
                        // In FastDB mode the cached row buffer itself is handed to the field
                        // readers, not a copy. Otherwise the record is read from the file at
                        // RowNumber * RecordSize.
                        if (DBProperites1[Base_DBNumber].FastDB == true)
                        {
                            WriteBuffer = DBProperites1[Base_DBNumber].DBbyteArray[RowNumber];
                        }
                        else
                        {
                            WriteBuffer = new byte[DBProperites1[Base_DBNumber].RecordSize];
                            DBProperites1[Base_DBNumber].DataBase_FileStream.Position = RecordSize * RowNumber;
                            DBProperites1[Base_DBNumber].DataBase_FileStream.Read(WriteBuffer, 0, RecordSize);
                        }

                        // The checksum is tested before the time stamp. DBRecord changes only when
                        // both pass, so a failed read leaves the previous values in place.
                        if (CheckSumCheck(WriteBuffer))
                        {
                            if (Check_DateValidity(WriteBuffer))
                            {
                                FieldInfo[] info1 = DBRecord.GetType().GetFields();
                                int FieldNumber = 0;


                                // Fields are decoded in reflection order. Each Field's IOFunction
                                // receives the whole buffer, the FieldInfo and the record it sets.
                                foreach (FieldInfo field in info1)
                                {
                                    DBProperites1[Base_DBNumber].Field[FieldNumber].IOFunction.Read(WriteBuffer, field, DBRecord);
                                    FieldNumber++;
                                }
                            }
                            else
                                ret += "DateValidityError";
                        }
                        else
                            ret += "SumCheckError";
                    }
                }
                catch (Exception exp)
                {
                    ret += exp.ToString();
                }
                DBReq(0);
            }
            else
            {
                ret += "Record No Exist";
            }
            return ret;
        }

        /// <summary>
        /// Add : اضافه کردن رکورد
        /// </summary>
        public virtual int Add()
        {
            // Row stays -1 unless the main file exists and every write succeeds. The caller gets
            // the new row index on success.
            int Row = -1;
            string ret = "";
            DBReq(1);
            try
            {
                string myPath = DataBase_Path + DBProperites1[Base_DBNumber].DataBaseName;
                if (System.IO.File.Exists(myPath))
                {
                    // The row is reserved before serializing, so the record's ID field is written
                    // with its own row index.
                    Row = AddRow();

                    DBRecord.ID = Row;
                    // Date gets the packed value from GetTime, which is positive for any year
                    // above zero, so Check_DateValidity accepts rows written here.
                    DBRecord.Date = GetTime();
                    int ii3 = 0;
                    WritePointer = 0;
                    int count = DBProperites1[Base_DBNumber].RecordSize;
                    WriteBuffer = new byte[count];
                    FieldInfo[] info1 = DBRecord.GetType().GetFields();
                    // Each field's bytes are appended at WritePointer in field order. This
                    // reproduces the Init1 offsets when every IOFunction writes exactly its
                    // Length.
                    foreach (FieldInfo field in info1)
                    {
                        object objVal = field.GetValue(DBRecord);
                        byte[] WriteData = DBProperites1[Base_DBNumber].Field[ii3].IOFunction.Write(objVal);
                        Array.Copy(WriteData, 0, WriteBuffer, WritePointer, WriteData.Length);
                        WritePointer += WriteData.Length;
                        ii3++;
                    }

                    // The checksum goes into the final four bytes after all fields are written,
                    // replacing whatever the last field put there.
                    int SumCheck = SetSumCheck(ref WriteBuffer);

                    // The main and backup files get identical bytes at the same offset, and each
                    // is flushed right away.
                    DBProperites1[Base_DBNumber].DataBase_FileStream.Position = (Row * DBProperites1[Base_DBNumber].RecordSize);
                    DBProperites1[Base_DBNumber].DataBase_FileStream.Write(WriteBuffer, 0, count);
                    DBProperites1[Base_DBNumber].DataBase_FileStream.Flush();

                    DBProperites1[Base_DBNumber].BackupDataBase_FileStream.Position = (Row * DBProperites1[Base_DBNumber].RecordSize);
                    DBProperites1[Base_DBNumber].BackupDataBase_FileStream.Write(WriteBuffer, 0, count);
                    DBProperites1[Base_DBNumber].BackupDataBase_FileStream.Flush();


                    // The cache grows by 1000 rows when the new row falls past its end. The row is
                    // then copied in, so Read and Search see it without touching the file.
                    if (DBProperites1[Base_DBNumber].FastDB == true)
                    {
                        int ArrLength = DBProperites1[Base_DBNumber].DBbyteArray.Length;

                        if (!(Row < ArrLength))
                        {

                            Array.Resize(ref DBProperites1[Base_DBNumber].DBbyteArray, ArrLength + 1000);
                            for (int i1 = ArrLength; i1 < ArrLength + 1000; i1++)
                            {
                                DBProperites1[Base_DBNumber].DBbyteArray[i1] = new byte[count];
                            }
                        }
                        for (int i3 = 0; i3 < count; i3++) DBProperites1[Base_DBNumber].DBbyteArray[Row][i3] = WriteBuffer[i3];
                    }

                }
            }
            catch (Exception exp)
            {
                // On failure the reserved index is handed back by resetting RowPointer, so the
                // next Add reuses it. Any bytes already written for it stay in the files.
                ret += exp.ToString();
                if (Row >= 0)
                {
                    DBProperites1[Base_DBNumber].RowPointer = Row;
                }
                Row = -1;
            }
            DBReq(0);
            if (ret == "" && Row >= 0)
            {

            }
            return Row;
        }
        /// <summary>
        /// Resets every DBRecord field to the default captured in Init1, pairing fields with
        /// descriptors by position.
        /// </summary>
        public void Clear()
        {
            FieldInfo[] info1 = DBRecord.GetType().GetFields();
            int FieldNumber = 0;


            foreach (FieldInfo field in info1)
            {
                object defaultValue = DBProperites1[Base_DBNumber].Field[FieldNumber].DefaultValue;
                // Array defaults are cloned, so later edits to the record's arrays cannot change
                // the stored default.
                if (defaultValue is Array)
                    defaultValue = ((Array)defaultValue).Clone();
                field.SetValue(DBRecord, defaultValue);
                FieldNumber++;
            }
        }
        /// <summary>
        /// Update : اصلاح رکورد
        /// </summary>
        public virtual string Update(int Row)
        {
            // A row below RowPointer is rewritten. A row at or past RowPointer is still written
            // when it lies between 0 and LastPosibleRow_Update (1000000); otherwise an
            // out-of-range message is returned. RowPointer is not advanced, so such a row is
            // counted only when Load_DataBase next recounts from the file length.
            string ret = "";
            if (GetCurrentRow() > Row)
            {
                ret += Update0(Row);
            }
            else
            {
                if (Row > -1 && Row <= LastPosibleRow_Update)
                {
                    ret += Update0(Row);

                }
                else
                {
                    ret += "---(" + Row.ToString() + ") Is Out Of PosibleRow_Update";

                }
            }
            if (ret == "")
            {
            }
            return ret;

        }
        /// <summary>
        /// Update : اصلاح رکورد
        /// </summary>
        private string Update0(int Row)
        {
            string ret = "";
            DBReq(1);
            try
            {
                string myPath = DataBase_Path + DBProperites1[Base_DBNumber].DataBaseName;
                if (System.IO.File.Exists(myPath))
                {
                    int count = DBProperites1[Base_DBNumber].RecordSize;
                    // The stored bytes are read first so that locked fields keep their old bytes.
                    // Past the end of the file the read returns fewer bytes, and the rest of the
                    // buffer stays zero.
                    WriteBuffer = new byte[count];
                    DBProperites1[Base_DBNumber].DataBase_FileStream.Position = (count * Row);
                    DBProperites1[Base_DBNumber].DataBase_FileStream.Read(WriteBuffer, 0, count);
                    // ID and Date are refreshed, unless those field names carry the _Locked
                    // suffix.
                    DBRecord.ID = Row;
                    DBRecord.Date = GetTime();
                    int ii3 = 0;
                    WritePointer = 0;
                    FieldInfo[] info1 = DBRecord.GetType().GetFields();
                    foreach (FieldInfo field in info1)
                    {
                        if (!(DBProperites1[Base_DBNumber].Field[ii3].Field_Locked))
                        {
                            object objVal = field.GetValue(DBRecord);
                            byte[] WriteData = DBProperites1[Base_DBNumber].Field[ii3].IOFunction.Write(objVal);
                            Array.Copy(WriteData, 0, WriteBuffer, WritePointer, WriteData.Length);
                        }
                        // WritePointer advances by Field_Size for every field, written or skipped,
                        // so each field keeps its Init1 offset.
                        WritePointer += DBProperites1[Base_DBNumber].Field[ii3].Field_Size;
                        ii3++;
                    }
                    int SumCheck = SetSumCheck(ref WriteBuffer);
                    DBProperites1[Base_DBNumber].DataBase_FileStream.Position = (Row * DBProperites1[Base_DBNumber].RecordSize);
                    DBProperites1[Base_DBNumber].DataBase_FileStream.Write(WriteBuffer, 0, count);
                    DBProperites1[Base_DBNumber].DataBase_FileStream.Flush();

                    DBProperites1[Base_DBNumber].BackupDataBase_FileStream.Position = (Row * DBProperites1[Base_DBNumber].RecordSize);
                    DBProperites1[Base_DBNumber].BackupDataBase_FileStream.Write(WriteBuffer, 0, count);
                    DBProperites1[Base_DBNumber].BackupDataBase_FileStream.Flush();

                    if (DBProperites1[Base_DBNumber].FastDB == true)
                    {
                        int ArrLength = DBProperites1[Base_DBNumber].DBbyteArray.Length;
                        if (!(Row < ArrLength))
                        {

                            Array.Resize(ref DBProperites1[Base_DBNumber].DBbyteArray, ArrLength + 1000);
                            for (int i1 = ArrLength; i1 < ArrLength + 1000; i1++)
                            {
                                DBProperites1[Base_DBNumber].DBbyteArray[i1] = new byte[count];
                            }
                        }
                        for (int i3 = 0; i3 < count; i3++) DBProperites1[Base_DBNumber].DBbyteArray[Row][i3] = WriteBuffer[i3];
                    }
                }
            }
            catch (Exception exp)
            {
                ret += exp.ToString();
            }
            DBReq(0);
            return ret;
        }
        /// <summary>
        /// Writes a raw record for table DBName into that table's remote file at RecordRow *
        /// RecordSize. The name must match exactly, including case, and the table's own lock is
        /// taken because it may not be this instance's table. A wrong buffer length, an unknown
        /// name or a missing remote file writes nothing; no checksum is checked and RowPointer is
        /// unchanged.
        /// </summary>
        public string SaveRemotRecord(string DBName, int RecordRow, byte[] RecordBuffer)
        {
            string ret = "";
            int DBNum = -1;
            for (int i = 0; i < DBProperites1.Length; i++)
            {
                if (DBProperites1[i].DataBaseName == DBName)
                {
                    DBNum = i;
                    break;
                }
            }
            if (DBNum != -1)
            {
                DBProperites1[DBNum].BaseLock.EnterWriteLock();
                try
                {
                    string myPath = RemotDataBase_Path + DBProperites1[DBNum].DataBaseName;
                    if (System.IO.File.Exists(myPath))
                    {
                        int count = DBProperites1[DBNum].RecordSize;
                        if (RecordBuffer.Length == count)
                        {
                            DBProperites1[DBNum].RemotDataBase_FileStream.Position = (RecordRow * count);
                            DBProperites1[DBNum].RemotDataBase_FileStream.Write(RecordBuffer, 0, count);
                            DBProperites1[DBNum].RemotDataBase_FileStream.Flush();
                        }
                    }
                }
                catch (Exception exp)
                {
                    ret += exp.ToString();
                }
                DBProperites1[DBNum].BaseLock.ExitWriteLock();
            }
            return ret;
        }
        /// <summary>
        /// Scans rows from StartRow up to but not including EndRow, or from EndRow - 1 down to
        /// StartRow when Reverse is set. It returns, in scan order, the indices whose ObjectName
        /// field matches Value.
        /// </summary>
        public virtual int[] Search(Object Value, string ObjectName, bool proximateFlage, int MaxCount, int StartRow, int EndRow, bool Reverse)
        {
            int[] Out = new int[0];
            bool flage = false;
            DBReq(1);

            try
            {
                int RecordSize = DBProperites1[Base_DBNumber].RecordSize;
                int DataSize = 0;
                int DataPosition = 0;
                FieldInfo[] info1 = DBRecord.GetType().GetFields();
                int DataCash_FieldNumber = -1;
                foreach (FieldInfo field in info1)
                {
                    DataCash_FieldNumber++;
                    if (ObjectName == field.Name)
                    {
                        DataSize = DBProperites1[Base_DBNumber].Field[DataCash_FieldNumber].Field_Size;
                        DataPosition = DBProperites1[Base_DBNumber].Field[DataCash_FieldNumber].Field_FiledPosition;
                        break;
                    }
                }
                // EndRow is capped at the number of whole records in the main file and StartRow is
                // raised to 0. An EndRow below StartRow makes the range empty. For example,
                // StartRow 2 and EndRow 5 visit 2, 3, 4, or 4, 3, 2 when reversed.
                long count = DBProperites1[Base_DBNumber].DataBase_FileStream.Length;
                int MaxRow = (int)(count / RecordSize);
                if (EndRow > MaxRow)
                {
                    EndRow = MaxRow;
                }

                if (StartRow < 0)
                {
                    StartRow = 0;
                }
                if (EndRow < StartRow)
                {
                    EndRow = StartRow;
                }

                int cc = StartRow;
                int bb = EndRow;
                int aa = 1;
                if (Reverse)
                {
                    cc = EndRow - 1;
                    bb = StartRow - 1;
                    aa = -1;
                }

                // The search value and mode are stored in the field's shared IOFunction, which
                // every instance of the table uses. Holding the table lock keeps another search
                // from replacing them mid-scan.
                DBProperites1[Base_DBNumber].Field[DataCash_FieldNumber].IOFunction.SetSearchValue(Value);
                DBProperites1[Base_DBNumber].Field[DataCash_FieldNumber].IOFunction.proximateFlage = proximateFlage;
                if (DBProperites1[Base_DBNumber].FastDB == true)
                {
                    // The cached path tests the full row buffer at the field's offset. The file
                    // path below reads only the field's bytes into the start of a fresh buffer.
                    for (int i1 = cc; (i1 != bb) && (!flage); i1 += aa)
                    {
                        if (DBProperites1[Base_DBNumber].Field[DataCash_FieldNumber].IOFunction.Search(DBProperites1[Base_DBNumber].DBbyteArray[i1], DataPosition))
                        {
                            int counter = Out.Length;
                            Array.Resize(ref Out, counter + 1);
                            Out[counter] = i1;
                            // counter is the zero-based index of the match just added, so the scan
                            // stops after MaxCount matches. A MaxCount of zero or less never
                            // triggers the stop.
                            if (counter == MaxCount - 1)
                            {
                                flage = true;
                            }
                        }
                    }
                }
                else
                {
                    for (int i1 = cc; (i1 != bb) && (!flage); i1 += aa)
                    {
                        byte[] WriteBuffer = new byte[DBProperites1[Base_DBNumber].RecordSize];
                        DBProperites1[Base_DBNumber].DataBase_FileStream.Position = ((RecordSize * i1) + DataPosition);
                        DBProperites1[Base_DBNumber].DataBase_FileStream.Read(WriteBuffer, 0, DataSize);

                        if (DBProperites1[Base_DBNumber].Field[DataCash_FieldNumber].IOFunction.Search(WriteBuffer))
                        {
                            int counter = Out.Length;
                            Array.Resize(ref Out, counter + 1);
                            Out[counter] = i1;
                            if (counter == MaxCount - 1)
                            {
                                flage = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exp1)
            {
                // An exception ends the scan, and the rows found before it are still returned.
                string ret = exp1.ToString();
            }
            DBReq(0);
            return Out;
        }
        /// <summary>
        /// Runs the same scan as the name-based Search, but the field is given by index and EndRow
        /// is capped at RowPointer instead of the file length. A negative Field_Num returns an
        /// empty array.
        /// </summary>
        int[] MainSearchForTest(Object Value, int Field_Num, bool proximateFlage, int MaxCount, int StartRow, int EndRow, bool Reverse)
        {

            int[] Out = new int[0];
            bool flage = false;
            DBReq(1);
            try
            {
                int RecordSize = DBProperites1[Base_DBNumber].RecordSize;
                int DataSize = 0;
                int DataPosition = 0;

                if (Field_Num > -1)
                {
                    DataSize = DBProperites1[Base_DBNumber].Field[Field_Num].Field_Size;
                    DataPosition = DBProperites1[Base_DBNumber].Field[Field_Num].Field_FiledPosition;

                    int MaxRow = GetCurrentRow();
                    if (EndRow > MaxRow)
                    {
                        EndRow = MaxRow;
                    }

                    if (StartRow < 0)
                    {
                        StartRow = 0;
                    }
                    if (EndRow < StartRow)
                    {
                        EndRow = StartRow;
                    }

                    int cc = StartRow;
                    int bb = EndRow;
                    int aa = 1;
                    if (Reverse)
                    {
                        cc = EndRow - 1;
                        bb = StartRow - 1;
                        aa = -1;
                    }

                    DBProperites1[Base_DBNumber].Field[Field_Num].IOFunction.SetSearchValue(Value);
                    DBProperites1[Base_DBNumber].Field[Field_Num].IOFunction.proximateFlage = proximateFlage;
                    if (DBProperites1[Base_DBNumber].FastDB == true)
                    {
                        for (int i1 = cc; (i1 != bb) && (!flage); i1 += aa)
                        {
                            if (DBProperites1[Base_DBNumber].Field[Field_Num].IOFunction.Search(DBProperites1[Base_DBNumber].DBbyteArray[i1], DataPosition))
                            {
                                int counter = Out.Length;
                                Array.Resize(ref Out, counter + 1);
                                Out[counter] = i1;
                                if (counter == MaxCount - 1)
                                {
                                    flage = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i1 = cc; (i1 != bb) && (!flage); i1 += aa)
                        {
                            byte[] WriteBuffer = new byte[DBProperites1[Base_DBNumber].RecordSize];
                            DBProperites1[Base_DBNumber].DataBase_FileStream.Position = ((RecordSize * i1) + DataPosition);
                            DBProperites1[Base_DBNumber].DataBase_FileStream.Read(WriteBuffer, 0, DataSize);

                            if (DBProperites1[Base_DBNumber].Field[Field_Num].IOFunction.Search(WriteBuffer))
                            {
                                int counter = Out.Length;
                                Array.Resize(ref Out, counter + 1);
                                Out[counter] = i1;
                                if (counter == MaxCount - 1)
                                {
                                    flage = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp1)
            {
                string ret = exp1.ToString();
            }
            DBReq(0);
            return Out;
        }
        /// <summary>
        /// Tests only the listed rows, each as a one-row window with MaxCount 1. Results keep
        /// InRange's order and repeat when a row is listed twice; rows at or past RowPointer give
        /// nothing. Each row takes and releases the table lock separately, and an unknown field
        /// name returns an empty array.
        /// </summary>
        public virtual int[] SearchInRange(Object Value, string ObjectName, bool proximateFlage, int[] InRange)
        {
            int[] Out = new int[0];
            int Field_Num = GetField_Num(ObjectName);
            if (Field_Num > -1)
            {


                for (int i = 0; i < InRange.Length; i++)
                {
                    int StartRow = InRange[i];
                    int EndRow = InRange[i] + 1;

                    int[] Result = MainSearchForTest(Value, Field_Num, proximateFlage, 1, StartRow, EndRow, false);
                    if (Result.Length > 0)
                    {
                        int counter = Out.Length;
                        Array.Resize(ref Out, counter + Result.Length);
                        for (int j = 0; j < Result.Length; j++)
                        {
                            Out[counter + j] = Result[j];
                        }
                    }

                }
            }

            return Out;
        }
        /// <summary>
        /// Search : جستجو برای یافتن رکورد های مورد نظر
        /// </summary>
        /// <param name="Value">مقداری که دنبال آن هستیم</param>
        /// <param name="ObjectName">نام فیلد مورد جستجو</param>
        /// <param name="proximateFlage">به مقدار نزدیک است یا نه</param>
        /// <param name="MaxCount">بیشترین مقدار بازگشت های مورد نظر</param>
        /// <returns> شماره سطر های پیدا شده</returns>

        public virtual int[] Search(Object Value, string ObjectName, bool proximateFlage, int MaxCount)
        {
            int[] Out = new int[0];

            // Searches forward over the counted rows, 0 to RowPointer - 1.
            int RowCount = GetCurrentRow();

            Out = Search(Value, ObjectName, proximateFlage, MaxCount, 0, RowCount, false);
            return Out;
        }
        /// <summary>
        /// Returns the named field's byte offset within a record. A name that matches no field
        /// gives 0, the same as the first field.
        /// </summary>
        public virtual int GetFieldPosition(string ObjectName)
        {

            int RecordSize = DBProperites1[Base_DBNumber].RecordSize;
            int DataSize = 0;
            int DataPosition = 0;
            FieldInfo[] info1 = DBRecord.GetType().GetFields();
            int DataCash_FieldNumber = -1;
            foreach (FieldInfo field in info1)
            {
                DataCash_FieldNumber++;
                if (ObjectName == field.Name)
                {
                    DataSize = DBProperites1[Base_DBNumber].Field[DataCash_FieldNumber].Field_Size;
                    DataPosition = DBProperites1[Base_DBNumber].Field[DataCash_FieldNumber].Field_FiledPosition;
                    break;
                }
            }
            return DataPosition;
        }
        /// <summary>
        /// Search : جستجو برای یافتن رکورد های مورد نظر
        /// </summary>
        /// <param name="Value">مقداری که دنبال آن هستیم</param>
        /// <param name="ObjectName">نام فیلد مورد جستجو</param>
        /// <param name="proximateFlage">به مقدار نزدیک است یا نه</param>
        /// <returns> شماره سطر های پیدا شده</returns>

        public virtual int[] Search(Object Value, string ObjectName, bool proximateFlage)
        {
            int[] Out = new int[0];
            // Caps the result at 100 rows.
            int MaxCount = 100;
            Out = Search(Value, ObjectName, proximateFlage, MaxCount);

            return Out;

        }

        /// <summary>
        /// Returns rows where every named field with a non-empty value matches that value. Entries
        /// whose value converts to an empty string, including null, are left out of the test, so
        /// names {"A","B"} with values {5, ""} match on A alone. The scan runs forward from row 0
        /// and stops early once enough matches are found.
        /// </summary>
        public virtual int[] Search(Object[] Value, string[] ObjectName, bool proximateFlage, int MaxCount)
        {
            int[] Out = new int[0];
            bool flage = false;
            DBReq(1);
            int sizeofvalue = ObjectName.Length;
            try
            {
                int RecordSize = DBProperites1[Base_DBNumber].RecordSize;
                int[] DataSize = new int[sizeofvalue];
                int[] DataPosition = new int[sizeofvalue];


                FieldInfo[] info1 = DBRecord.GetType().GetFields();
                int[] DataCash_FieldNumber = new int[sizeofvalue];
                for (int k = 0; k < sizeofvalue; k++)
                {
                    int FieldCounter = -1;
                    if (Convert.ToString(Value[k]) != "")
                    {


                        foreach (FieldInfo field in info1)
                        {
                            FieldCounter++;
                            if (ObjectName[k] == field.Name)
                            {
                                DataSize[k] = DBProperites1[Base_DBNumber].Field[FieldCounter].Field_Size;
                                DataPosition[k] = DBProperites1[Base_DBNumber].Field[FieldCounter].Field_FiledPosition;
                                // Each search value is stored in its field's IOFunction before
                                // scanning. If the same field is named twice, only the later value
                                // remains there, and both tests use it.
                                DBProperites1[Base_DBNumber].Field[FieldCounter].IOFunction.SetSearchValue(Value[k]);
                                DBProperites1[Base_DBNumber].Field[FieldCounter].IOFunction.proximateFlage = proximateFlage;
                                DataCash_FieldNumber[k] = FieldCounter;
                                break;
                            }
                        }
                    }
                    else
                    {
                        DataCash_FieldNumber[k] = -1;
                    }

                }
                if (DBProperites1[Base_DBNumber].FastDB == true)
                {
                    int MaximumRowForAdd_Update = DBProperites1[Base_DBNumber].RowPointer;


                    // cc is the index of the last condition. A row is recorded only when the inner
                    // loop reaches that index without a failed test, because a failing test breaks
                    // out first.
                    int cc = sizeofvalue - 1;
                    int counterfound = 0;
                    // The fast path fills a preallocated array of MaxCount slots and trims it to
                    // the count found at the end. It scans rows below RowPointer, while the file
                    // path scans every whole record in the file.
                    Array.Resize(ref Out, MaxCount);
                    for (int i1 = 0; i1 < MaximumRowForAdd_Update && !flage; i1++)
                    {
                        for (int i3 = 0; i3 < sizeofvalue; i3++)
                        {
                            if (DataCash_FieldNumber[i3] != -1)
                            {
                                if (!DBProperites1[Base_DBNumber].Field[DataCash_FieldNumber[i3]].IOFunction.Search(DBProperites1[Base_DBNumber].DBbyteArray[i1], DataPosition[i3]))
                                {
                                    break;
                                }
                                else
                                {
                                    if (i3 == cc)
                                    {
                                        Out[counterfound] = i1;

                                        counterfound++;
                                        if (counterfound == MaxCount - 1)
                                        {
                                            flage = true;

                                        }
                                    }
                                }

                            }
                            else
                            {
                                if (i3 == cc)
                                {
                                    Out[counterfound] = i1;
                                    counterfound++;
                                    if (counterfound == MaxCount - 1)
                                    {
                                        flage = true;

                                    }
                                }
                            }

                        }
                    }
                    Array.Resize(ref Out, counterfound);
                }
                else
                {

                    long count = DBProperites1[Base_DBNumber].DataBase_FileStream.Length;
                    int MaxRow = (int)(count / RecordSize);
                    int cc = sizeofvalue - 1;
                    for (int i1 = 0; i1 < MaxRow && !flage; i1++)
                    {
                        for (int i = 0; i < sizeofvalue; i++)
                        {
                            if (DataCash_FieldNumber[i] != -1)
                            {



                                byte[] WriteBuffer = new byte[DBProperites1[Base_DBNumber].RecordSize];
                                DBProperites1[Base_DBNumber].DataBase_FileStream.Position = ((RecordSize * i1) + DataPosition[i]);
                                DBProperites1[Base_DBNumber].DataBase_FileStream.Read(WriteBuffer, 0, DataSize[i]);

                                if (!DBProperites1[Base_DBNumber].Field[DataCash_FieldNumber[i]].IOFunction.Search(WriteBuffer))
                                {
                                    break;
                                }
                                else
                                {
                                    if (i == cc)
                                    {
                                        int counter = Out.Length;
                                        Array.Resize(ref Out, counter + 1);
                                        Out[counter] = i1;

                                        if (counter == MaxCount - 1)
                                        {
                                            flage = true;
                                        }
                                    }
                                }

                            }
                            else
                            {
                                if (i == cc)
                                {
                                    int counter = Out.Length;
                                    Array.Resize(ref Out, counter + 1);
                                    Out[counter] = i1;

                                    if (counter == MaxCount - 1)
                                    {
                                        flage = true;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception exp1)
            {
                // Errors are swallowed here, and Out is returned as it stands.
                string s1 = exp1.ToString();
            }
            DBReq(0);
            return Out;
        }

        /// <summary>
        /// Find : پیدا کردن شماره ردیف توسط فیلد 
        /// </summary>
        /// <param name="Value">مقداری که دنبال آن هستیم</param>
        /// <param name="ObjectName">نام فیلد مورد جستجو</param>
        /// <returns> شماره سطر های پیدا </returns>
        public virtual int Find(Object Value, string ObjectName)
        {
            // Returns the first matching row from a forward scan, or -1 when no row matches.
            int Out = -1;
            int[] d = Search(Value, ObjectName, false, 1);

            if (d.Length == 1)
                Out = d[0];
            return Out;
        }
        /// <summary>
        /// Copies the stored bytes of row Row of table Db_Num into a new buffer and returns the
        /// table name through Name. It reads the main file even in FastDB mode and does not verify
        /// the checksum. It takes that table's lock directly, because Db_Num need not be this
        /// instance's table.
        /// </summary>
        public string GetRecord(ref byte[] OuteBuffer, ref string Name, byte Db_Num, int Row)
        {
            string ret = "";
            if (Row >= 0 && DBProperites1[Db_Num].RowPointer >= Row)
            {

                int RecordSize1 = DBProperites1[Db_Num].RecordSize;
                Name = DBProperites1[Db_Num].DataBaseName;
                OuteBuffer = new byte[RecordSize1];
                DBProperites1[Db_Num].BaseLock.EnterWriteLock();
                try
                {
                    DBProperites1[Db_Num].DataBase_FileStream.Position = RecordSize1 * Row;
                    DBProperites1[Db_Num].DataBase_FileStream.Read(OuteBuffer, 0, RecordSize1);
                }
                catch (Exception exp)
                {
                    ret += exp.ToString();

                }
                DBProperites1[Db_Num].BaseLock.ExitWriteLock();

            }
            else
            {
                ret += "Record No Exist";
            }
            return ret;
        }

        /// <summary>
        /// Turns each DBRecord field into strings: an array field gives one string per element, and
        /// any other field a single string. For example, an Int32[] holding 3 and 7 becomes
        /// {"3","7"}. Slots follow reflection order, and a null field value throws at GetType.
        /// </summary>
        public string[][] FieldToString()
        {
            FieldInfo[] info1 = DBRecord.GetType().GetFields();
            int FieldNumber = 0;
            int BufferLock = 0;
            string[][] stringArray = null;
            stringArray = new string[DBProperites1[Base_DBNumber].Field.Length][];
            foreach (FieldInfo field in info1)
            {
                object objVal = field.GetValue(DBRecord);
                if (objVal.GetType().IsArray)
                {
                    Array arrayObj = (Array)objVal;
                    object[] myObjectArray = Enumerable.ToArray(arrayObj.Cast<object>());
                    stringArray[FieldNumber] = new string[myObjectArray.Length];
                    for (int i = 0; i < myObjectArray.Length; ++i)
                    {
                        stringArray[FieldNumber][i] = myObjectArray[i].ToString();
                    }
                }
                else
                {
                    stringArray[FieldNumber] = new string[1];
                    stringArray[FieldNumber][0] = objVal.ToString();
                }

                FieldNumber++;
            }
            return stringArray;
        }

        /// <summary>
        /// Parses the strings into a new array of the field's element type and assigns it to
        /// DBRecord. String[] input is assigned as it is, without copying.
        /// </summary>
        void Converer(FieldInfo field, String[] Input)
        {
            Type oValType = field.FieldType;

            if (oValType.Name == "Byte[]")
            {
                byte[] array = new byte[Input.Length];
                for (int i = 0; i < Input.Length; i++)
                    array[i] = Convert.ToByte(Input[i]);

                field.SetValue(DBRecord, array);
            }
            else if (oValType.Name == "Int16[]")
            {
                Int16[] array = new Int16[Input.Length];
                for (int i = 0; i < Input.Length; i++)
                    array[i] = Convert.ToInt16(Input[i]);

                field.SetValue(DBRecord, array);
            }
            else if (oValType.Name == "UInt16[]")
            {
                UInt16[] array = new UInt16[Input.Length];
                for (int i = 0; i < Input.Length; i++)
                    array[i] = Convert.ToUInt16(Input[i]);

                field.SetValue(DBRecord, array);
            }
            else if (oValType.Name == "Int32[]")
            {
                Int32[] array = new Int32[Input.Length];
                for (int i = 0; i < Input.Length; i++)
                    array[i] = Convert.ToInt32(Input[i]);

                field.SetValue(DBRecord, array);
            }
            else if (oValType.Name == "UInt32[]")
            {
                UInt32[] array = new UInt32[Input.Length];
                for (int i = 0; i < Input.Length; i++)
                    array[i] = Convert.ToUInt32(Input[i]);

                field.SetValue(DBRecord, array);
            }
            else if (oValType.Name == "Int64[]")
            {
                Int64[] array = new Int64[Input.Length];
                for (int i = 0; i < Input.Length; i++)
                    array[i] = Convert.ToInt64(Input[i]);

                field.SetValue(DBRecord, array);
            }
            else if (oValType.Name == "UInt64[]")
            {
                UInt64[] array = new UInt64[Input.Length];
                for (int i = 0; i < Input.Length; i++)
                    array[i] = Convert.ToUInt64(Input[i]);

                field.SetValue(DBRecord, array);
            }
            else if (oValType.Name == "String[]")
            {
                field.SetValue(DBRecord, Input);
            }
        }
        /// <summary>
        /// Inverse of FieldToString. An array field, judged by its current value's runtime type,
        /// goes through Converer; any other field converts the first string of its slot with
        /// Convert.ChangeType. Text that does not parse throws, leaving earlier fields already set.
        /// </summary>
        public void StringToField(string[][] Input)
        {
            FieldInfo[] info1 = DBRecord.GetType().GetFields();
            int FieldNumber = 0;

            foreach (FieldInfo field in info1)
            {
                object objVal = field.GetValue(DBRecord);
                if (objVal.GetType().IsArray)
                {
                    Converer(field, Input[FieldNumber]);
                }
                else
                {
                    Type oValType = field.FieldType;
                    field.SetValue(DBRecord, Convert.ChangeType(Input[FieldNumber][0], oValType));
                }
                FieldNumber++;
            }

        }

        #region Check Request
        /// <summary>
        /// Adds every byte except the last four into an int and writes that sum into the last four
        /// bytes in BitConverter byte order. For example, a 7-byte buffer starting 1, 2, 3 gets 6
        /// stored in its last four bytes.
        /// </summary>
        private int SetSumCheck(ref byte[] Record_Buf)
        {
            int SumCheck = 0;
            for (int i1 = 0; i1 < Record_Buf.Length - 4; i1++)
            {
                SumCheck += Record_Buf[i1];
            }
            byte[] Checkedsum = BitConverter.GetBytes(Convert.ToInt32(SumCheck));
            for (int i3 = 0; i3 < 4; i3++) Record_Buf[Record_Buf.Length - 4 + i3] = Checkedsum[i3];
            return SumCheck;
        }
        /// <summary>
        /// Recomputes the same sum and compares it with the stored four bytes. A stored zero is
        /// rejected even when the sum is zero, so a never-written, all-zero row fails.
        /// </summary>
        private bool CheckSumCheck(byte[] Record_Buf)
        {
            bool OK = false;
            int SumCheck1 = 0;
            int CounterEnd = Record_Buf.Length - 4;
            for (int i1 = 0; i1 < CounterEnd; i1++)
            {
                SumCheck1 += Record_Buf[i1];
            }
            byte[] SumBuf = new byte[4];
            for (int i3 = 0; i3 < 4; i3++) SumBuf[i3] = Record_Buf[Record_Buf.Length - 4 + i3];
            int SumCheck2 = BitConverter.ToInt32(SumBuf, 0);
            if (SumCheck2 != 0)
            {
                if (SumCheck1.Equals(SumCheck2))
                {
                    OK = true;
                }
            }
            return OK;
        }
        /// <summary>
        /// Reads the eight bytes just before the checksum as a long and accepts only a positive
        /// value, so rows stamped by Add or Update0 through GetTime pass. This matches the record
        /// layout only when Date is serialized right before those last four bytes.
        /// </summary>
        private bool Check_DateValidity(byte[] Record_Buf)
        {
            bool OK = false;
            byte[] BufDate = new byte[8];
            for (int i3 = 0; i3 < 8; i3++) BufDate[i3] = Record_Buf[Record_Buf.Length - 12 + i3];
            long Date = BitConverter.ToInt64(BufDate, 0);
            if (Date > 0)
            {
                OK = true;
            }
            return OK;
        }
        #endregion
        #endregion

        #region public Function
        /// <summary>
        /// Lists every registered table as {index, DataBaseName, DataBase_Title, null}; the fourth
        /// slot is allocated but not filled.
        /// </summary>
        public virtual string[][] GetAllDataProperty()
        {

            string[][] All_DataBaseProperty = new string[0][];
            for (int i = 0; i < DBProperites1.Length; i++)
            {

                int counter1 = All_DataBaseProperty.Length;
                Array.Resize(ref All_DataBaseProperty, counter1 + 1);
                All_DataBaseProperty[counter1] = new string[4];
                All_DataBaseProperty[counter1][0] = i.ToString();
                All_DataBaseProperty[counter1][1] = DBProperites1[i].DataBaseName;
                All_DataBaseProperty[counter1][2] = DBProperites1[i].DataBase_Title;

            }
            return All_DataBaseProperty;
        }
        /// <summary>
        /// True when the field's name ended in _Locked, meaning Update0 keeps its stored bytes.
        /// </summary>
        public bool Is_Locked(int FieldNumber)
        {
            return (DBProperites1[Base_DBNumber].Field[FieldNumber].Field_Locked);
        }
        /// <summary>
        /// Fits a string to exactly Length chars: longer text is cut, shorter text is padded with
        /// '\0', and null first becomes a single space. For example, "ab" with Length 4 gives a, b,
        /// \0, \0.
        /// </summary>
        char[] StringTriming(string Str, int Length)
        {
            if (Str == null) Str = " ";
            char[] InpCh = Str.ToCharArray();
            if (InpCh.Length != Length) Array.Resize(ref InpCh, Length);
            return InpCh;
        }
        /// <summary>
        /// Drops every '\0' char, which undoes StringTriming's padding; null chars inside the text
        /// are removed too.
        /// </summary>
        string CharToSTring(char[] ch1)
        {
            string Full = "";
            for (int i = 0; i < ch1.Length; i++)
            {
                if (ch1[i] != '\0') Full += ch1[i].ToString();
            }
            return Full;
        }
        /// <summary>
        /// Returns null for null. Otherwise it returns 20 bytes read one by one with
        /// Marshal.ReadByte at offsets 0 through 19 of the object.
        /// </summary>
        private static byte[] ObjectToBytes(Object o)
        {
            if (o == null)
                return null;
            int size = 20;
            byte[] Out = new byte[size];
            for (int i = 0; i < size; i++)
                Out[i] = System.Runtime.InteropServices.Marshal.ReadByte(o, i);

            return Out;
        }
        /// <summary>
        /// A value of 1 enters this table's write lock, and any other value exits it. Each caller
        /// here wraps its work in a catch-all between the two calls, so the exit also runs after
        /// caught exceptions. Because it is a write lock, reads and searches on one table also run
        /// one at a time.
        /// </summary>
        protected void DBReq(int Req)
        {
            if (Req == 1)
                DBProperites1[Base_DBNumber].BaseLock.EnterWriteLock();
            else
                DBProperites1[Base_DBNumber].BaseLock.ExitWriteLock();
        }
        /// <summary>
        /// Copies an object graph by a BinaryFormatter round trip through memory. Every type in the
        /// graph must be marked [Serializable].
        /// </summary>
        public T DeepCopy0<T>(T obj)
        {
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                ms.Position = 0;

                return (T)formatter.Deserialize(ms);
            }
        }
        /// <summary>
        /// Copies field values from NewBase_DB_Record into DBRecord by position in their reflected
        /// field lists, so both need the same field order and types. Array fields end up shared,
        /// not copied.
        /// </summary>
        public void DeepCopy(Base_DB_Record NewBase_DB_Record)
        {
            int j1 = 0;
            FieldInfo[] Game_info1 = NewBase_DB_Record.GetType().GetFields();
            FieldInfo[] DB_info1 = DBRecord.GetType().GetFields();
            for (j1 = 0; j1 < Game_info1.Length; j1++)
            {

                object objVal = Game_info1[j1].GetValue(NewBase_DB_Record);
                DB_info1[j1].SetValue(DBRecord, objVal);
            }

        }
        /// <summary>
        /// The same positional copy in the other direction, from DBRecord into NewBase_DB_Record.
        /// </summary>
        public void ReversDeepCopy(Base_DB_Record NewBase_DB_Record)
        {
            int j1 = 0;
            FieldInfo[] DB_info1 = DBRecord.GetType().GetFields();
            FieldInfo[] Game_info1 = NewBase_DB_Record.GetType().GetFields();
            for (j1 = 0; j1 < DB_info1.Length; j1++)
            {

                object objVal = DB_info1[j1].GetValue(DBRecord);
                Game_info1[j1].SetValue(NewBase_DB_Record, objVal);

            }

        }
        /// <summary>
        /// Positional copy from In_Record to Out_Record, with the same layout requirement as
        /// DeepCopy.
        /// </summary>
        public void NewDeepCopy(Base_DB_Record In_Record, Base_DB_Record Out_Record)
        {
            int j1 = 0;
            FieldInfo[] Game_info1 = In_Record.GetType().GetFields();
            FieldInfo[] DB_info1 = Out_Record.GetType().GetFields();
            for (j1 = 0; j1 < Game_info1.Length; j1++)
            {

                object objVal = Game_info1[j1].GetValue(In_Record);
                DB_info1[j1].SetValue(Out_Record, objVal);
            }
        }
        /// <summary>
        /// ShowDateTime : بازگردانی زمان و تاریخ به صورت متنی از روی مقدار عددی
        /// </summary>
        /// <param name="DateTime1">مقدار عددی</param>
        /// <returns>متن شامل زمان و تاریخ</returns>
        public string ShowDateTime(long DateTime1)
        {
            int[] MonthLength = { 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334, 365 };
            int[] MaxMonthDay = { 0, 31, 62, 93, 124, 155, 186, 216, 246, 276, 306, 336 };
            long[] FullCash = new long[10];
            // Unpacks the value built by GetTime. The low byte comes first, then seconds, minutes,
            // hour, day and month one byte each, and the year sits in the 16 bits from bit 48.
            FullCash[0] = (DateTime1 & 0xff);
            FullCash[1] = ((DateTime1 >> 8) & 0xff);
            FullCash[2] = ((DateTime1 >> 16) & 0xff);
            FullCash[3] = ((DateTime1 >> 24) & 0xff);
            FullCash[4] = ((DateTime1 >> 32) & 0xff);
            FullCash[5] = ((DateTime1 >> 40) & 0xff);
            FullCash[6] = (((DateTime1 >> 48) & 0xffff));
            string date2 = FullCash[6] + "/" + FullCash[5] + "/" + FullCash[4] + "  " + FullCash[3] + ":" + FullCash[2] + ":" + FullCash[1];

            // A month of 0 is treated as 1 so the MonthLength lookup below stays in range.
            if (FullCash[5] <= 0) FullCash[5] = 1;
            // Example: year 2024, month 3, day 21 gives 739266 + 90 + 21 - 110 = 739267 here.
            // CurrentMonth = 739267 / 365.25 truncated = 2024, CurrentDay = 739267 - 739266 = 1,
            // CurrentYear = 1 and CurrentDay1 = 1, so the result reads "1403/1/1" followed by the
            // time.
            long CountOfDay = (long)(FullCash[6] * 365.25) + MonthLength[FullCash[5] - 1] + FullCash[4] - 110;
            int CurrentYear = 1;
            int CurrentMonth = (int)(CountOfDay / 365.25);
            int CurrentDay = (int)CountOfDay - (int)(CurrentMonth * 365.25);
            // CurrentYear becomes one more than the highest index whose MaxMonthDay entry is below
            // CurrentDay. CurrentDay1 is the remainder past that entry.
            for (int i = 0; i < 12; i++)
            {
                if (CurrentDay > MaxMonthDay[i]) CurrentYear = i + 1;
            }
            int CurrentDay1 = CurrentDay - MaxMonthDay[CurrentYear - 1];
            // A zero remainder becomes day 30 with CurrentYear 12, and CurrentMonth is reduced by
            // one.
            if (CurrentDay1 == 0)
            {
                CurrentMonth--;
                CurrentYear = 12;
                CurrentDay1 = 30;
            }
            date2 = Convert.ToString(CurrentMonth - 621) + "/" + Convert.ToString(CurrentYear) + "/" + Convert.ToString(CurrentDay1) + "  " + Convert.ToString(FullCash[3]) + ":" + Convert.ToString(FullCash[2]) + ":" + Convert.ToString(FullCash[1]);
            return date2;
        }
        /// <summary>
        /// Runs the same computation as ShowDateTime and returns the same string for the same
        /// input.
        /// </summary>
        public string ShowIranianDateTime(long DateTime1)
        {
            int[] MonthLength = { 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334, 365 };
            int[] MaxMonthDay = { 0, 31, 62, 93, 124, 155, 186, 216, 246, 276, 306, 336 };
            long[] FullCash = new long[10];
            FullCash[0] = (DateTime1 & 0xff);
            FullCash[1] = ((DateTime1 >> 8) & 0xff);
            FullCash[2] = ((DateTime1 >> 16) & 0xff);
            FullCash[3] = ((DateTime1 >> 24) & 0xff);
            FullCash[4] = ((DateTime1 >> 32) & 0xff);
            FullCash[5] = ((DateTime1 >> 40) & 0xff);
            FullCash[6] = (((DateTime1 >> 48) & 0xffff));
            string date2 = FullCash[6] + "/" + FullCash[5] + "/" + FullCash[4] + "  " + FullCash[3] + ":" + FullCash[2] + ":" + FullCash[1];

            if (FullCash[5] <= 0) FullCash[5] = 1;
            long CountOfDay = (long)(FullCash[6] * 365.25) + MonthLength[FullCash[5] - 1] + FullCash[4] - 110;
            int CurrentYear = 1;
            int CurrentMonth = (int)(CountOfDay / 365.25);
            int CurrentDay = (int)CountOfDay - (int)(CurrentMonth * 365.25);
            for (int i = 0; i < 12; i++)
            {
                if (CurrentDay > MaxMonthDay[i]) CurrentYear = i + 1;
            }
            int CurrentDay1 = CurrentDay - MaxMonthDay[CurrentYear - 1];
            if (CurrentDay1 == 0)
            {
                CurrentMonth--;
                CurrentYear = 12;
                CurrentDay1 = 30;
            }
            date2 = Convert.ToString(CurrentMonth - 621) + "/" + Convert.ToString(CurrentYear) + "/" + Convert.ToString(CurrentDay1) + "  " + Convert.ToString(FullCash[3]) + ":" + Convert.ToString(FullCash[2]) + ":" + Convert.ToString(FullCash[1]);
            return date2;
        }


        /// <summary>
        /// Packs the current local time into a long, one field per byte. Milliseconds / 10 (0 to
        /// 99) fill bits 0-7, then seconds, minutes and hour fill the next three bytes, day bits
        /// 32-39, month 40-47, and the year starts at bit 48. For example, 10:05:30.450 on day 21
        /// of month 3 puts 45, 30, 5, 10, 21, 3 in bytes 0 to 5.
        /// </summary>
        public long GetTime()
        {
            long tim = DateTime.Now.Millisecond / 10 + ((DateTime.Now.Second) * 256) + ((DateTime.Now.Minute) * 65536) + ((DateTime.Now.Hour) * 16777216) + ((long)(DateTime.Now.Day) * 4294967296) + ((long)(DateTime.Now.Month) * 1099511627776) + ((long)(DateTime.Now.Year) * 281474976710656);
            return tim;
        }
        void WriteInt64(long Data)
        {
            byte[] Data1 = BitConverter.GetBytes(Data);
        }
        long ReadInt64()
        {
            byte[] Data1 = new byte[8];
            return BitConverter.ToInt64(Data1, 0);
        }
        /// <summary>
        /// Returns the access byte a user group has for one field, indexed by the group's enum
        /// value cast to byte.
        /// </summary>
        public byte GetMaxAccessibleLevel(int Filed_Num, Field.UserGroup userGroup)
        {
            byte IsAccess = 0;
            IsAccess = DBProperites1[Base_DBNumber].Field[Filed_Num].MaxAccessibleLevel[(byte)userGroup];

            return IsAccess;

        }
        /// <summary>
        /// Table-level version, reading the levels stored by SetDataBase_Property.
        /// </summary>
        public byte GetMaxAccessibleLevel(Field.UserGroup userGroup)
        {
            byte IsAccess = 0;
            IsAccess = DBProperites1[Base_DBNumber].MaxAccessibleLevel[(byte)userGroup];
            return IsAccess;
        }

        /// <summary>
        /// این تابع مقادیر فیلد های همنام رو رزونیسب میکند
        /// </summary>
        public string FillValueToSameNameFields(DataBase DataBase_In)
        {
            // Copies values from DataBase_In's record into this record wherever field names match,
            // going through the string forms of both records. Array fields copy only as many
            // elements as this record's array already holds, so 5 source elements into a 3-element
            // target copy the first 3. Unmatched fields keep their values, and errors come back as
            // exception text.
            string Out = "";
            try
            {
                string[][] Field1 = DataBase_In.FieldToString();
                string[][] Field2 = FieldToString();

                for (int y1 = 0; y1 < Field1.Length; y1++)
                {
                    Field Field3 = DataBase_In.GetField_Property(y1);
                    int z1 = GetField_Num(Field3.Field_Name);
                    if (z1 > -1)
                    {
                        for (int x1 = 0; x1 < Field1[y1].Length; x1++)
                        {
                            if (x1 < Field2[z1].Length)
                            {
                                Field2[z1][x1] = Field1[y1][x1];
                            }
                        }

                    }
                }
                StringToField(Field2);
            }
            catch (Exception e1)
            {
                Out += e1.ToString();
            }
            return Out;
        }
        /// <summary>
        /// Checks, after a fill, that each of DataBase_In's fields arrived. It reports elements
        /// whose strings differ, elements beyond the target array's length, and fields with no
        /// same-named counterpart, and returns an empty string when everything matches.
        /// </summary>
        public string CompaceSameNameFieldsValue(DataBase DataBase_In)
        {
            string Out = "";
            try
            {
                string[][] Field1 = DataBase_In.FieldToString();
                string[][] Field2 = FieldToString();

                for (int y1 = 0; y1 < Field1.Length; y1++)
                {
                    Field Field3 = DataBase_In.GetField_Property(y1);
                    int z1 = GetField_Num(Field3.Field_Name);
                    if (z1 > -1)
                    {
                        for (int x1 = 0; x1 < Field1[y1].Length; x1++)
                        {
                            if (x1 < Field2[z1].Length)
                            {
                                if (Field2[z1][x1] != Field1[y1][x1])
                                {
                                    Out += "Index :" + x1 + " Of " + Field3.Field_Name + " Not transfered correctley ";
                                }

                            }
                            else
                            {
                                Out += "Index :" + x1 + " Of " + Field3.Field_Name + " Not transfered ";
                            }
                        }
                    }
                    else
                    {
                        Out += (Field3.Field_Name) + "Not transfered ";
                    }
                }
            }
            catch (Exception e1)
            {
                Out += e1.ToString();
            }
            return Out;
        }
            #endregion
    }

}
