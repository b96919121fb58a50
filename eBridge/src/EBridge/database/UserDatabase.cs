/*
 * Users table. The constructor registers the record and then sets field properties, with Persian
 * labels, for telephone, ID, FirstName, LastName and Address. The record adds personal details, a
 * chief complaint, and fixed-size lists of medical-history and drug entries.
 */
using System.Runtime.CompilerServices;
using DataBaseLibrary;
using static DataBaseLibrary.Field;

namespace eBridge.database
{
	public class UserDatabase : DataBase
	{
		public My_DB_Record DBRecord = new My_DB_Record();

		public UserDatabase()
		{
			SetDataBase_Property(DBRecord, "کاربران", "00019");

			// The pattern accepts exactly 11 digits beginning with 09, such as 09000000000.
			SetField_Property(nameof(My_DB_Record.telephone), "10019", "تلفن همراه", Data_Type.Text, viewTypes.TextBox, "^09[0-9]{9}$", false);
			SetField_Property(nameof(My_DB_Record.ID), "01119", "شماره رکورد", Data_Type.Text, viewTypes.TextBox, "", false);

			SetField_Property(nameof(My_DB_Record.FirstName), "03319", "نام", Data_Type.Text, viewTypes.TextBox, "", true);
			SetField_Property(nameof(My_DB_Record.LastName), "03319", "نام خانوادگی", Data_Type.Text, viewTypes.TextBox, "", true);
			SetField_Property(nameof(My_DB_Record.Address), "03319", "آدرس", Data_Type.Text, viewTypes.TextBox, "", false);

		}


		public class My_DB_Record : Base_DB_Record
		{
			public ulong userID;
			public long telephone;
			public byte gender = 0;
			public short age;
			public byte handedness = 0;
			public byte Status = 0;
			public string FirstName = new string(' ', 30);
			public string LastName = new string(' ', 50);
			public string Address = new string(' ', 300);
			public string chiefComplaint = new string(' ', 150);
			/// <summary>
			/// Empty slots hold -1, with five slots for medical history and six for drugs.
			/// </summary>
			public int[]  medicalHistory = { -1, -1, -1, -1, -1 };
			public int[] drugs = { -1, -1, -1, -1, -1, -1 };
			public int techID = -1;
		}
		/// <summary>
		/// normal matches the record's Status default of 0.
		/// </summary>
		public enum Status
		{
			normal = 0
		}


    }
}
