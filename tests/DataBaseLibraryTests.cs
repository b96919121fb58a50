/*
 * Exercises the DataBaseLibrary record store through two table subclasses whose nested
 * My_DB_Record fields make up the stored record. The static fields create a fresh temp folder and
 * pass it to InitAllDataBase over this assembly, and the first test asserts that this call
 * returned an empty string. Each test opens its own table object, but the tables share the files
 * in that one folder. The installer test instead runs the InstallerHost assembly and checks the
 * setting file it writes.
 */
using System;
using System.IO;
using System.Reflection;
using DataBaseLibrary;
using Xunit;
using static DataBaseLibrary.Field;

namespace Tests
{
    // A table shaped like the program's patient table (eBridge.database.UserDatabase).
    public class PatientTable : DataBase
    {
        public My_DB_Record DBRecord = new My_DB_Record();

        public PatientTable()
        {
            SetDataBase_Property(DBRecord, "patients", "00019");
            SetField_Property(nameof(My_DB_Record.FirstName), "03319", "name", Data_Type.Text, viewTypes.TextBox, "", true);
        }

        public class My_DB_Record : Base_DB_Record
        {
            public long telephone;
            /// <summary>
            /// The tests pad every FirstName to 30 characters with PadRight, the same width as this
            /// default.
            /// </summary>
            public string FirstName = new string(' ', 30);
            /// <summary>
            /// Clear puts back this default of -1 entries, as the second test checks after writing
            /// 7 into the array.
            /// </summary>
            public int[] drugs = { -1, -1, -1 };
        }
    }

    public class NoteTable : DataBase
    {
        public My_DB_Record DBRecord = new My_DB_Record();

        public NoteTable()
        {
            SetDataBase_Property(DBRecord, "notes", "00019");
        }

        public class My_DB_Record : Base_DB_Record
        {
            public string[] tags = { "    ", "    " };
        }
    }

    public class DataBaseLibraryTests
    {
        /// <summary>
        /// The folder is named with a new GUID on each run, so no rows from an earlier run are read
        /// back.
        /// </summary>
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "dblib-" + Guid.NewGuid().ToString("N"));
        static readonly string InitResult = new DataBase().InitAllDataBase(Assembly.GetExecutingAssembly(), Folder + "/");

        [Fact]
        public void TableAddsReadsUpdatesSearchesAndFinds()
        {
            Assert.Equal("", InitResult);
            var table = new PatientTable();
            table.DBRecord.FirstName = "Sara".PadRight(30);
            table.DBRecord.telephone = 9121234567;
            table.DBRecord.drugs = new[] { 4, -1, -1 };
            int sara = table.Add();
            table.DBRecord.FirstName = "Reza".PadRight(30);
            int reza = table.Add();

            Assert.Equal("", table.Read(sara));
            Assert.Equal("Sara", table.DBRecord.FirstName.Trim());
            Assert.Equal(4, table.DBRecord.drugs[0]);

            table.DBRecord.telephone = 9350000000;
            Assert.Equal("", table.Update(sara));
            // Reading another row between the update and the re-read makes the telephone come from
            // the stored record, not from what was left in DBRecord.
            table.Read(reza);
            table.Read(sara);
            Assert.Equal(9350000000, table.DBRecord.telephone);

            // The partial text "Rez" matches Reza's row only; Sara's row is not returned.
            Assert.Equal(new[] { reza }, table.Search("Rez", nameof(PatientTable.My_DB_Record.FirstName), true));
            Assert.Equal(sara, table.Find(9350000000L, nameof(PatientTable.My_DB_Record.telephone)));
            Assert.Equal(-1, table.Find(1L, nameof(PatientTable.My_DB_Record.telephone)));
            // A row far past those added gives this error text instead of throwing.
            Assert.Equal("Record No Exist", table.Read(500));
        }

        [Fact]
        public void FailedAddIsReported_ClearKeepsDefaults_SearchPastEndFindsNothing()
        {
            var table = new PatientTable();
            // A failed Add with closed streams returns -1 and does not move the row counter: after
            // reopening, the next Add returns the row that GetCurrentRow gave before.
            int next = table.GetCurrentRow();
            table.Close_FileStreams();
            Assert.Equal(-1, table.Add());
            table.Open_FileStreams();
            Assert.Equal(next, table.Add());

            table.Clear();
            table.DBRecord.drugs[0] = 7;
            table.Clear();
            Assert.Equal(-1, table.DBRecord.drugs[0]);

            // Both row bounds, next+5 and next+9, lie past every row added, so the search returns
            // nothing.
            Assert.Empty(table.Search(0L, nameof(PatientTable.My_DB_Record.telephone), false, 10, next + 5, next + 9, false));
        }

        [Fact]
        public void StringArraySearchFindsAnyElement()
        {
            var table = new NoteTable();
            table.DBRecord.tags = new[] { "eeg", "ecg" };
            int row = table.Add();
            // A string-array field matches when any element equals the search text; here "eeg" is
            // the first of two tags.
            Assert.Equal(new[] { row }, table.Search("eeg", nameof(NoteTable.My_DB_Record.tags), false));
        }

        [Fact]
        public void InstallerWritesTheSettingFile()
        {
            // an install folder with capitals, set up as installutil would by the example host
            string dir = Path.Combine(Path.GetTempPath(), "inst-" + Guid.NewGuid().ToString("N"), "MyApp");
            Directory.CreateDirectory(dir);
            // Calls InstallerHost's entry point with the new folder as its only argument.
            Assembly.Load("InstallerHost").EntryPoint.Invoke(null, new object[] { new[] { dir } });

            string[] lines = File.ReadAllLines(Path.Combine(dir, "valdeLioSetting.txt"));
            Assert.Equal(8, lines.Length);
            // The first line is the install folder with \Protocol appended after a backslash.
            Assert.Equal(dir + "\\Protocol", lines[0]);
            Assert.Equal("Ch1,Ch2,Ch3,Ch4,Ch5,Custom", lines[7]);
        }
    }
}
