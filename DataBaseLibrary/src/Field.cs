/*
 * Translates between typed record fields and the fixed-width byte buffers they are stored in, and
 * matches stored bytes against a search value. Field only holds settings for one field plus the
 * IOFunction that encodes it. Each IOFunction subclass fixes the width in bytes (Length), and, for
 * arrays, the element count (Length2). Write turns a value into bytes. Read and NewRead decode
 * bytes at the Position offset, either into a record's field through reflection or into an
 * appended string. SetSearchValue must run before Search, which compares buffer bytes, or text for
 * strings, against that stored value.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Reflection;
using static DataBaseLibrary.DataBase;

namespace DataBaseLibrary
{
    /// <summary>
    /// Plain holder of per-field settings with public mutable fields. It does no conversion or
    /// validation itself; encoding is delegated to the object held in IOFunction.
    /// </summary>
    public class Field
    {
        /// <summary>
        /// These messages are public static and not readonly, so any assignment elsewhere changes
        /// the text for every later reader of Field.ErrorText.
        /// </summary>
        public static class ErrorText
        {
            public static string Null = "این آیتم را وارد کنید";
            public static string DateFormat = "فرمت صحیح تاریخ به صورت : روز/ماه/سال است";
            public static string Format = "مقدار وارد شده اشتباه است";
            public static string Email = "ایمیل نامعتبر است";
        }

        public string Value1;

        public Type OriginalType;

        public Data_Type data_Type;

        public viewTypes view_Types;

        public bool isRequired;

        public int Strsize;

        /// <summary>
        /// The constructor allocates this with one byte per UserGroup member, so its length follows
        /// that enum automatically and every entry starts at 0.
        /// </summary>
        public byte[] MaxAccessibleLevel;

        /// <summary>
        /// Backed by int in declared order: none is 0 and ReadAddEditDelete is 4.
        /// </summary>
        public enum Action
            :
            int
        {
            none,
            Read,
            ReadAdd,
            ReadAddEdit,
            ReadAddEditDelete
        }

        public object DefaultValue = new object();

        public string title = "";

        public string Range = "";

        public list_Item[] list_Item = new list_Item[0];

        /// <summary>
        /// Values run 0 to 7 in declared order. Inserting a member in the middle renumbers every
        /// later one, so any of these values already saved as numbers would then name a different
        /// member.
        /// </summary>
        public enum Data_Type
         : int { String, Numberic, Date, Email, Default, AnyNumberic, Text, NvarChar };

        public string Field_Type = "";

        public bool Field_Locked = false;
        public bool Field_InRam = false;

        /// <summary>
        /// Five members numbered 0 to 4. Their count sets the length of MaxAccessibleLevel.
        /// </summary>
        public enum UserGroup
            : int { Guest, Customer, Seller, Admin, SuperAdmin };

        /// <summary>
        /// Implicit numbering gives TextBox 0 through ListBox 6. The explicit alias below changes
        /// what follows it.
        /// </summary>
        public enum viewTypes
            :
            int
        {
            TextBox,
            DropDown,
            DropDownMulti,
            Image,
            Boolean,
            RichTextEditor,
            ListBox,
            /// <summary>
            /// pass takes RichTextEditor's value 5, and text, which follows it, is numbered 6, the
            /// same value as ListBox. Code that tells these members apart by value cannot
            /// distinguish them, and converting value 5 or 6 to a name can yield either alias.
            /// </summary>
            pass = RichTextEditor,
            text
        };


        public string Field_Name = "";
        public int Field_Size;
        public int Field_FiledPosition;
        public object Object = new object();
        /// <summary>
        /// The default is a bare base IOFunction: its Length is 0 and its Write returns null. Its
        /// Search compares zero bytes and so returns true for any buffer. Assigning a typed
        /// subclass is what gives the field real behavior.
        /// </summary>
        public IOFunction IOFunction = new IOFunction();

        /// <summary>
        /// The array length is read from the enum's name list at run time rather than written as a
        /// constant. The array is created here rather than where the field is declared.
        /// </summary>
        public Field()
        {
            int len = Enum.GetNames(typeof(UserGroup)).Length;
            MaxAccessibleLevel = new byte[len];
        }

    }

    /// <summary>
    /// Base handler for one field in a record buffer. Length is the byte width, Position is where
    /// the field starts in the buffer, and Length2 is the element count for array fields (0 for
    /// scalars). The base Write returns null, Read and NewRead do nothing, and Search compares raw
    /// bytes. Subclasses set the widths in their constructors and override the conversions.
    /// </summary>
    public class IOFunction
    {
        /// <summary>
        /// Search method for strings
        /// </summary>
        public bool proximateFlage;

        /// <summary>
        /// Length is the total byte count of the field. Length2 stays 0 for scalar handlers, and
        /// that zero is what makes Search use its single-value branch. Position is the offset used
        /// by Read and NewRead. Search takes its offset as a parameter instead.
        /// </summary>
        public int Length = 0;
        public int Length2 = 0;
        public int Position = 0;
        /// <summary>
        /// SearchValue keeps the raw object. SearchValueByte keeps its encoding, and base Search
        /// indexes it directly. It must hold at least Length bytes in scalar mode, or Length /
        /// Length2 bytes in array mode. It starts empty, so calling Search on a handler with
        /// nonzero Length before SetSearchValue throws IndexOutOfRangeException.
        /// </summary>
        protected object SearchValue;
        public byte[] SearchValueByte = new byte[0];
        /// <summary>
        /// Search value for strings
        /// </summary>
        public string SearchValueString = "";

        /// <summary>
        /// Base placeholder returning null; callers get bytes only from subclasses.
        /// </summary>
        public virtual byte[] Write(object NewObject)
        {
            return null;
        }

        /// <summary>
        /// Base no-op. Subclasses decode Length bytes from Buffer at Position and assign the result
        /// to FieldInfo1 on the given record.
        /// </summary>
        public virtual void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
        }

        /// <summary>
        /// Base no-op. Subclasses append the decoded value as text to StrResult, growing it by one
        /// slot per value, or one per element for arrays.
        /// </summary>
        public virtual void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
        }

        /// <summary>
        /// Passes offset 0, not the Position field. A field stored elsewhere in the buffer needs
        /// the two-argument overload with its offset.
        /// </summary>
        public virtual bool Search(byte[] Buffer)
        {
            return Search(Buffer, 0);
        }

        /// <summary>
        /// Stores only the object and leaves SearchValueByte as it was. The base byte comparison
        /// therefore still uses whatever bytes were set before.
        /// </summary>
        public virtual void SetSearchValue(object Value)
        {
            SearchValue = Value;
        }

        /// <summary>
        /// The Position parameter hides the field of the same name. In scalar mode (Length2 == 0)
        /// every one of the Length bytes must equal SearchValueByte. With Length 0, including an
        /// empty array template, the loop never runs and the result is true.
        /// </summary>
        public virtual bool Search(byte[] Buffer, int Position)
        {
            bool IsIdentical = true;
            if (Length2 == 0)
                for (int i = 0; i < Length; i++)
                {
                    if (Buffer[i + Position] != SearchValueByte[i])
                    {
                        IsIdentical = false;
                        break;
                    }
                }
            else
            {
                // Array mode: len is the width of one element, and the field matches if any
                // element equals the first len bytes of SearchValueByte. For example, an int[3]
                // template gives Length 12 and Length2 3, so len is 4 and slots at Position,
                // Position+4 and Position+8 are tested in turn.
                int len = Length / Length2;
                IsIdentical = false;
                for (int l = 0; l < Length2; l++)
                {
                    bool found = true;
                    // Each slot starts len * l bytes after Position. The first matching slot ends
                    // the scan.
                    int pos = Position + len * l;
                    for (int i = 0; i < len; i++)
                    {
                        if (Buffer[i + pos] != SearchValueByte[i])
                        {
                            found = false;
                            break;
                        }
                    }
                    if (found == true)
                    {
                        IsIdentical = true;
                        break;
                    }
                }
            }
            return IsIdentical;
        }

        /// <summary>
        /// Substring test: returns true when the folded, trimmed SearchText occurs anywhere in the
        /// folded, trimmed MainText. For example, MainText "Hello" and SearchText "LL" both fold to
        /// lowercase and match at start index 2.
        /// </summary>
        protected bool SearchTool(string MainText, string SearchText)
        {
            int i = 0;
            bool Found = false;
            string BigStr = ToLower_Farsi(MainText.Trim());
            char[] BigByte = BigStr.ToCharArray();

            SearchText = ToLower_Farsi(SearchText.Trim());
            char[] SearchByte = SearchText.ToCharArray();

            int j;
            int IdenticChar = 0;
            // The outer loop tries every start index and stops as soon as Found is set. An empty
            // MainText skips the loop and returns false even when SearchText is empty.
            for (i = 0; i < BigByte.Length && Found == false; i++)
            {
                IdenticChar = 0;
                for (j = 0; j < SearchByte.Length; j++)
                {
                    // Positions past the end of MainText are not counted, so a candidate that
                    // would run off the end never reaches the full count. An empty SearchText
                    // needs 0 matches and succeeds at index 0.
                    if ((i + j) < BigByte.Length)
                        if (SearchByte[j] == BigByte[i + j])
                            IdenticChar++;
                }
                if (IdenticChar == SearchByte.Length) Found = true;
            }
            return Found;

        }

        /// <summary>
        /// Lowercases with string.ToLower, which follows the current culture. Then, character by
        /// character, it replaces the listed code points with the plain letter shown beside each,
        /// so variant spellings compare equal in SearchTool. Every other character is copied
        /// unchanged.
        /// </summary>
        private string ToLower_Farsi(string str)
        {
            str = str.ToLower();
            string newstr = "";
            for (int i = 0; i < str.Length; i++)
            {
                // Takes the single character at i; the one-character substring converts directly
                // to that char.
                char l = Convert.ToChar(str.Substring(i, 1));
                if (l == 1570) newstr = newstr + "ا";
                else if (l == 1571) newstr = newstr + "ا";
                else if (l == 1573) newstr = newstr + "ا";
                else if (l == 1572) newstr = newstr + "و";
                else if (l == 1577) newstr = newstr + "ه";
                else if (l == 1728) newstr = newstr + "ه";
                else newstr = newstr + l.ToString();
            }
            return newstr;
        }
    }

    /////////////////////
    /*Base Fields Types*/

    /// <summary>
    /// Input Output handler for a Base_Db_Record 1 byte size, Field must be byte
    /// </summary>
    public class IOByteFunction : IOFunction
    {
        /// <summary>
        /// One byte per value. With Length2 left at 0, Search uses its single-value branch.
        /// </summary>
        public IOByteFunction()
        {
            Length = 1;
        }

        public override byte[] Write(object NewObject)
        {
            byte[] Buff = new byte[1];
            // This is an unboxing cast, so NewObject must be a boxed byte. A boxed int or short,
            // even a small one, throws InvalidCastException.
            Buff[0] = (byte)NewObject;
            return Buff;
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            // FieldInfo.SetValue throws ArgumentException unless the record's field can hold a
            // byte.
            FieldInfo1.SetValue(Base_DB_Record1, Buffer[Position]);
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            // Array.Resize allocates a new array one slot longer and copies the old contents. Each
            // call adds exactly one string at the end.
            int Len = StrResult.Length;
            Array.Resize(ref StrResult, Len + 1);
            StrResult[Len] = Convert.ToString(Buffer[Position]);
        }

        public override void SetSearchValue(object Value)
        {
            // Encodes the byte as a two-byte short. With Length 1, Search compares only the first
            // of the two bytes. BitConverter uses machine byte order, so on little-endian machines
            // that first byte is the value itself. Convert.ToByte throws OverflowException outside
            // 0 to 255.
            SearchValueByte = BitConverter.GetBytes(((short)Convert.ToByte(Value)));
            SearchValue = Value;
        }
    }

    /// <summary>
    /// Input Output handler for a Base_Db_Record 2 byte size, Field must be Int16
    /// </summary>
    public class IOInt16Function : IOFunction
    {
        public IOInt16Function()
        {
            // Two bytes per value, in BitConverter's machine byte order.
            Length = 2;
        }

        public override byte[] Write(object NewObject)
        {
            // Convert.ToInt16 accepts any convertible value, such as an int or a numeric string,
            // and throws OverflowException outside -32768 to 32767. For example, 40000 fails here.
            return BitConverter.GetBytes(Convert.ToInt16(NewObject));
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            FieldInfo1.SetValue(Base_DB_Record1, BitConverter.ToInt16(Buffer, Position));
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int Len = StrResult.Length;
            Array.Resize(ref StrResult, Len + 1);
            StrResult[Len] = Convert.ToString(BitConverter.ToInt16(Buffer, Position));
        }

        public override void SetSearchValue(object Value)
        {
            // Uses the same conversion as Write, so the search bytes match the stored bytes
            // exactly for equal values.
            SearchValueByte = BitConverter.GetBytes(Convert.ToInt16(Value));
            SearchValue = Value;
        }
    }

    /// <summary>
    /// Input Output handler for a Base_Db_Record 2 byte size, Field must be UInt16
    /// </summary>
    public class IOUInt16Function : IOFunction
    {
        public IOUInt16Function()
        {
            // Two bytes, unsigned. A negative input such as -1 makes Convert.ToUInt16 throw
            // OverflowException in Write and SetSearchValue.
            Length = 2;
        }

        public override byte[] Write(object NewObject)
        {
            return BitConverter.GetBytes(Convert.ToUInt16(NewObject));
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            // Decodes the two bytes at Position. The record's field must be able to hold a ushort.
            FieldInfo1.SetValue(Base_DB_Record1, BitConverter.ToUInt16(Buffer, Position));
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int Len = StrResult.Length;
            Array.Resize(ref StrResult, Len + 1);
            StrResult[Len] = Convert.ToString(BitConverter.ToUInt16(Buffer, Position));
        }

        public override void SetSearchValue(object Value)
        {
            SearchValueByte = BitConverter.GetBytes(Convert.ToUInt16(Value));
            SearchValue = Value;
        }
    }

    /// <summary>
    /// Input Output handler for a Base_Db_Record 4 byte size, Field must be Int32
    /// </summary>
    public class IOInt32Function : IOFunction
    {
        public IOInt32Function()
        {
            // Four bytes per value. On a little-endian machine, 258 is written as 02 01 00 00.
            Length = 4;
        }

        public override byte[] Write(object NewObject)
        {
            return BitConverter.GetBytes(Convert.ToInt32(NewObject));
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            // Reads four bytes starting at Position, so the buffer must extend at least Position +
            // 4 bytes.
            FieldInfo1.SetValue(Base_DB_Record1, BitConverter.ToInt32(Buffer, Position));
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int Len = StrResult.Length;
            Array.Resize(ref StrResult, Len + 1);
            StrResult[Len] = Convert.ToString(BitConverter.ToInt32(Buffer, Position));
        }

        public override void SetSearchValue(object Value)
        {
            SearchValueByte = BitConverter.GetBytes(Convert.ToInt32(Value));
            SearchValue = Value;
        }
    }

    /// <summary>
    /// Input Output handler for a Base_Db_Record 4 byte size, Field must be UInt32
    /// </summary>
    public class IOUInt32Function : IOFunction
    {
        public IOUInt32Function()
        {
            // Four bytes, unsigned. Values from 0 to 4294967295 convert; anything else throws
            // OverflowException.
            Length = 4;
        }

        public override byte[] Write(object NewObject)
        {
            return BitConverter.GetBytes(Convert.ToUInt32(NewObject));
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            FieldInfo1.SetValue(Base_DB_Record1, BitConverter.ToUInt32(Buffer, Position));
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int Len = StrResult.Length;
            Array.Resize(ref StrResult, Len + 1);
            StrResult[Len] = Convert.ToString(BitConverter.ToUInt32(Buffer, Position));
        }

        public override void SetSearchValue(object Value)
        {
            SearchValueByte = BitConverter.GetBytes(Convert.ToUInt32(Value));
            SearchValue = Value;
        }
    }

    /// <summary>
    /// Input Output handler for a Base_Db_Record 8 byte size, Field must be Int64
    /// </summary>
    public class IOInt64Function : IOFunction
    {
        public IOInt64Function()
        {
            // Eight bytes per value.
            Length = 8;
        }

        public override byte[] Write(object NewObject)
        {
            // When NewObject is a double, Convert.ToInt64 rounds half to even. For example, 2.5 is
            // stored as 2 and 3.5 as 4.
            return BitConverter.GetBytes(Convert.ToInt64(NewObject));
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            FieldInfo1.SetValue(Base_DB_Record1, BitConverter.ToInt64(Buffer, Position));
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int Len = StrResult.Length;
            Array.Resize(ref StrResult, Len + 1);
            StrResult[Len] = Convert.ToString(BitConverter.ToInt64(Buffer, Position));
        }

        public override void SetSearchValue(object Value)
        {
            SearchValueByte = BitConverter.GetBytes(Convert.ToInt64(Value));
            SearchValue = Value;
        }
    }

    /// <summary>
    /// Input Output handler for a Base_Db_Record 8 byte size, Field must be UInt64
    /// </summary>
    public class IOUInt64Function : IOFunction
    {
        public IOUInt64Function()
        {
            // Eight bytes, unsigned. Negative inputs throw OverflowException in Write and
            // SetSearchValue.
            Length = 8;
        }

        public override byte[] Write(object NewObject)
        {
            return BitConverter.GetBytes(Convert.ToUInt64(NewObject));
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            FieldInfo1.SetValue(Base_DB_Record1, BitConverter.ToUInt64(Buffer, Position));
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int Len = StrResult.Length;
            Array.Resize(ref StrResult, Len + 1);
            StrResult[Len] = Convert.ToString(BitConverter.ToUInt64(Buffer, Position));
        }

        public override void SetSearchValue(object Value)
        {
            SearchValueByte = BitConverter.GetBytes(Convert.ToUInt64(Value));
            SearchValue = Value;
        }
    }

    /// <summary>
    /// Input Output handler for a Base_Db_Record 2 * Length bytes size, Field must be String
    /// </summary>
    public class IOStringFunction : IOFunction
    {
        /// <summary>
        /// The template value fixes the width: two bytes per character of its ToString(). For
        /// example, "abcde" gives Length 10, so at most five characters are kept.
        /// </summary>
        public IOStringFunction(object NewObject)
        {
            string Str = NewObject.ToString();
            Length = Str.Length * 2;
        }

        public override byte[] Write(object NewObject)
        {
            // Writes each char as its low byte followed by its high byte. For example, char 300
            // becomes 44 then 1. Input longer than Length / 2 chars is cut off, and shorter input
            // is padded with zero pairs, so the result is always Length bytes.
            string Str = NewObject.ToString();
            char[] Chr = Str.ToCharArray();
            int j = 0;
            byte[] Buff = new byte[Length];
            for (int i = 0; i < (Length / 2); i++)
            {
                if (i < Chr.Length)
                {
                    Buff[j++] = (byte)Chr[i];
                    Buff[j++] = (byte)(Chr[i] / 256);
                }
                else
                {
                    Buff[j++] = 0;
                    Buff[j++] = 0;
                }
            }
            return Buff;
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            string str = "";
            int j = Position;
            char l;
            for (int i = 0; i < (Length / 2); i++)
            {
                // Rebuilds each char from a low byte and a high byte. Zero chars are dropped
                // wherever they occur, which removes the padding written by Write but also any
                // zero char inside the text.
                l = (char)(Buffer[j] + (Buffer[j + 1] * 256));
                j += 2;
                if (l != 0)
                    str = str + l;
            }
            // The record's field receives the text without padding. It may be shorter than the
            // template's length, and it is empty if every pair was zero.
            FieldInfo1.SetValue(Base_DB_Record1, str);
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            // Decodes the same way as Read but appends the text to StrResult instead of assigning
            // it to the record.
            string str = "";
            int j = Position;
            char l;
            for (int i = 0; i < (Length / 2); i++)
            {
                l = (char)(Buffer[j] + (Buffer[j + 1] * 256));
                j += 2;
                if (l != 0)
                    str = str + l;
            }
            int Len = StrResult.Length;
            Array.Resize(ref StrResult, Len + 1);
            StrResult[Len] = str;
        }

        public override void SetSearchValue(object Value)
        {
            // Only the text form is set; SearchValueByte is not used by this class's Search.
            SearchValue = Value;
            SearchValueString = Convert.ToString(SearchValue);
        }

        /// <summary>
        /// Decodes the text at the given offset as Read does, then compares text rather than bytes.
        /// </summary>
        public override bool Search(byte[] Buffer, int Position)
        {
            bool IsIdentical = false;
            string str = "";
            int j = Position;
            char l;

            for (int i = 0; i < (Length / 2); i++)
            {
                l = (char)(Buffer[j] + (Buffer[j + 1] * 256));
                j += 2;
                if (l != 0)
                    str = str + l;
            }

            // Exact mode uses string.Equals: ordinal, case-sensitive, and with no trimming. Stored
            // "Ali" does not equal a search for "ali" unless proximateFlage is true.
            if (proximateFlage == false)
            { if (SearchValueString.Equals(str)) IsIdentical = true; else IsIdentical = false; }
            else
            { if (SearchTool(str, SearchValueString)) IsIdentical = true; else IsIdentical = false; }

            return IsIdentical;
        }
    }


    /// <summary>
    /// Input Output handler for a Base_Db_Record 8 byte size, Field must be double
    /// </summary>
    public class IOdoubleFunction : IOFunction
    {
        /// <summary>
        /// Eight bytes per value. Search compares raw bytes, so 0.0 and -0.0, which differ in the
        /// sign bit, do not match each other.
        /// </summary>
        public IOdoubleFunction()
        {
            Length = 8;
        }

        public override byte[] Write(object NewObject)
        {
            return BitConverter.GetBytes(Convert.ToDouble(NewObject));
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            FieldInfo1.SetValue(Base_DB_Record1, BitConverter.ToDouble(Buffer, Position));
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int Len = StrResult.Length;
            Array.Resize(ref StrResult, Len + 1);
            StrResult[Len] = Convert.ToString(BitConverter.ToDouble(Buffer, Position));
        }

        public override void SetSearchValue(object Value)
        {
            SearchValueByte = BitConverter.GetBytes(Convert.ToDouble(Value));
            SearchValue = Value;
        }
    }

    /// <summary>
    /// Input/output handler for a 4-byte float field. Write and SetSearchValue both go through
    /// Convert.ToSingle, so a double search value is rounded the same way as the stored value
    /// before the bytes are compared.
    /// </summary>
    public class IOSingleFunction : IOFunction
    {
        public IOSingleFunction()
        {
            Length = 4;
        }

        public override byte[] Write(object NewObject)
        {
            return BitConverter.GetBytes(Convert.ToSingle(NewObject));
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            // The record's field must be able to hold a float; FieldInfo.SetValue throws
            // ArgumentException otherwise.
            FieldInfo1.SetValue(Base_DB_Record1, BitConverter.ToSingle(Buffer, Position));
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int Len = StrResult.Length;
            Array.Resize(ref StrResult, Len + 1);
            StrResult[Len] = Convert.ToString(BitConverter.ToSingle(Buffer, Position));
        }

        public override void SetSearchValue(object Value)
        {
            SearchValueByte = BitConverter.GetBytes(Convert.ToSingle(Value));
            SearchValue = Value;
        }
    }

    /////////////////////////
    /*Base Araays Fields Types*/

    /// <summary>
    /// Input Output handler for a Base_Db_Record 1 byte size, 
    /// Field must be 1 byte(byte) array (include byte.MinValue and byte.MaxValue as initialization)
    /// </summary>
    public class IOByteAraayFunction : IOFunction
    {
        /// <summary>
        /// The template array fixes the field: Length and Length2 both equal its element count,
        /// since each element is one byte. The cast throws InvalidCastException for anything other
        /// than byte[].
        /// </summary>
        public IOByteAraayFunction(object NewObject)
        {
            byte[] Buff = (byte[])NewObject;
            Length = (Buff.Length);
            Length2 = Buff.Length;
        }

        public override byte[] Write(object NewObject)
        {
            byte[] Buff = new byte[0];
            // A non-array input returns an empty buffer. Otherwise the passed array itself is
            // returned, not a copy, and its size is its own length, which may differ from Length.
            if (NewObject.GetType().IsArray == true)
            {
                byte[] Ar = (byte[])NewObject;
                Buff = Ar;
            }
            return Buff;
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            byte[] Buff = new byte[Length];
            // Copies Length bytes into a new array, so the record's field does not share storage
            // with Buffer.
            Array.Copy(Buffer, Position, Buff, 0, Length);
            FieldInfo1.SetValue(Base_DB_Record1, Buff);
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            byte[] Buff = new byte[Length];
            Array.Copy(Buffer, Position, Buff, 0, Length);
            // Adds one string per byte. For example, a 3-byte field grows StrResult by three
            // entries.
            for (int i = 0; i < Buff.Length; i++)
            {
                int Len = StrResult.Length;
                Array.Resize(ref StrResult, Len + 1);
                StrResult[Len] = Convert.ToString(Buff[i]);
            }
        }

        public override void SetSearchValue(object Value)
        {
            // The search value is a single element, not an array. Search's array branch uses a
            // slot width of 1, so only the first of these two bytes is compared with each element.
            SearchValueByte = BitConverter.GetBytes(((short)Convert.ToByte(Value)));
            SearchValue = Value;
        }
    }

    /// <summary>
    /// Input Output handler for a Base_Db_Record 2 byte size, 
    /// Field must be Int16(short) array (include Int16.MinValue and Int16.MaxValue as initialization)
    /// </summary>
    public class IOInt16AraayFunction : IOFunction
    {
        /// <summary>
        /// Length counts bytes and Length2 counts elements. For example, a short[3] template gives
        /// Length 6 and Length2 3, so Search tests three 2-byte slots.
        /// </summary>
        public IOInt16AraayFunction(object NewObject)
        {
            short[] Buff = (short[])NewObject;
            Length = (Buff.Length * 2);
            Length2 = Buff.Length;
        }

        public override byte[] Write(object NewObject)
        {
            byte[] Buff = new byte[0];
            if (NewObject.GetType().IsArray == true)
            {
                int j = 0;
                short[] Ar = (short[])NewObject;
                int Len = Ar.Length;
                // The buffer size comes from the array passed in, not from Length. It equals
                // Length only when that array has as many elements as the template.
                Buff = new byte[Len * 2];
                for (int i = 0; i < Len; i++)
                {
                    byte[] Buf = BitConverter.GetBytes(Ar[i]);
                    Array.Copy(Buf, 0, Buff, j, Buf.Length);
                    j += 2;
                }
            }
            return Buff;
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            int Len = Length / 2;
            short[] Arr = new short[Len];
            int j = Position;
            // Each step reads two bytes and advances j by 2, covering Length / 2 elements from
            // Position onward.
            for (int i = 0; i < Len; i++, j += 2)
            {
                Arr[i] = BitConverter.ToInt16(Buffer, j);
            }
            FieldInfo1.SetValue(Base_DB_Record1, Arr);
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int Len = Length / 2;
            short[] Arr = new short[Len];
            int j = Position;
            for (int i = 0; i < Len; i++, j += 2)
            {
                // Decodes each element and appends it to StrResult in the same pass, one entry per
                // element.
                Arr[i] = BitConverter.ToInt16(Buffer, j);
                int Len2 = StrResult.Length;
                Array.Resize(ref StrResult, Len2 + 1);
                StrResult[Len2] = Convert.ToString(Arr[i]);
            }
        }

        public override void SetSearchValue(object Value)
        {
            // Takes one element value; Search reports a match if any element of the stored array
            // equals it.
            SearchValueByte = BitConverter.GetBytes(Convert.ToInt16(Value));
            SearchValue = Value;
        }

    }

    /// <summary>
    /// Input Output handler for a Base_Db_Record 2 byte size, 
    /// Field must be UInt16(ushort) array (include UInt16.MinValue and UInt16.MaxValue as initialization)
    /// </summary>
    public class IOUInt16AraayFunction : IOFunction
    {
        /// <summary>
        /// Same layout as the short array handler, with unsigned elements: 2 bytes each, and
        /// Length2 equal to the element count.
        /// </summary>
        public IOUInt16AraayFunction(object NewObject)
        {
            ushort[] Buff = (ushort[])NewObject;
            Length = (Buff.Length * 2);
            Length2 = Buff.Length;
        }

        public override byte[] Write(object NewObject)
        {
            byte[] Buff = new byte[0];
            if (NewObject.GetType().IsArray == true)
            {
                int j = 0;
                // Casting to ushort[] throws InvalidCastException if a short[] or other array type
                // is passed.
                ushort[] Ar = (ushort[])NewObject;
                int Len = Ar.Length;
                Buff = new byte[Len * 2];
                for (int i = 0; i < Len; i++)
                {
                    byte[] Buf = BitConverter.GetBytes(Ar[i]);
                    Array.Copy(Buf, 0, Buff, j, Buf.Length);
                    j += 2;
                }
            }
            return Buff;
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            int Len = Length / 2;
            ushort[] Arr = new ushort[Len];
            int j = Position;
            for (int i = 0; i < Len; i++, j += 2)
            {
                // Decodes element i from the two bytes at Position + 2 * i.
                Arr[i] = BitConverter.ToUInt16(Buffer, j);
            }
            FieldInfo1.SetValue(Base_DB_Record1, Arr);
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int Len = Length / 2;
            ushort[] Arr = new ushort[Len];
            int j = Position;
            for (int i = 0; i < Len; i++, j += 2)
            {
                Arr[i] = BitConverter.ToUInt16(Buffer, j);
                int Len2 = StrResult.Length;
                Array.Resize(ref StrResult, Len2 + 1);
                StrResult[Len2] = Convert.ToString(Arr[i]);
            }
        }

        public override void SetSearchValue(object Value)
        {
            // Negative values throw OverflowException before any search can run.
            SearchValueByte = BitConverter.GetBytes(Convert.ToUInt16(Value));
            SearchValue = Value;
        }
    }

    /// <summary>
    /// Input Output handler for a Base_Db_Record 4 byte size, 
    /// Field must be Int32(int) array (include Int32.MinValue and Int32.MaxValue as initialization)
    /// </summary>
    public class IOInt32AraayFunction : IOFunction
    {
        /// <summary>
        /// Four bytes per element. For example, an int[5] template gives Length 20 and Length2 5.
        /// </summary>
        public IOInt32AraayFunction(object NewObject)
        {
            int[] Buff = (int[])NewObject;
            Length = (Buff.Length * 4);
            Length2 = Buff.Length;
        }

        public override byte[] Write(object NewObject)
        {
            byte[] Buff = new byte[0];
            if (NewObject.GetType().IsArray == true)
            {
                int j = 0;
                int[] Ar = (int[])NewObject;
                int Len = Ar.Length;
                // Each element's four bytes are copied into place, and j advances by 4 so elements
                // never overlap.
                Buff = new byte[Len * 4];
                for (int i = 0; i < Len; i++)
                {
                    byte[] Buf = BitConverter.GetBytes(Ar[i]);
                    Array.Copy(Buf, 0, Buff, j, Buf.Length);
                    j += 4;
                }
            }
            return Buff;
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            int Len = Length / 4;
            int[] Arr = new int[Len];
            int j = Position;
            for (int i = 0; i < Len; i++, j += 4)
            {
                // Decodes element i from the four bytes at Position + 4 * i.
                Arr[i] = BitConverter.ToInt32(Buffer, j);
            }
            FieldInfo1.SetValue(Base_DB_Record1, Arr);
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int Len = Length / 4;
            int[] Arr = new int[Len];
            int j = Position;
            for (int i = 0; i < Len; i++, j += 4)
            {
                Arr[i] = BitConverter.ToInt32(Buffer, j);
                int Len2 = StrResult.Length;
                Array.Resize(ref StrResult, Len2 + 1);
                StrResult[Len2] = Convert.ToString(Arr[i]);
            }
        }

        public override void SetSearchValue(object Value)
        {
            // Encodes one int. Search compares it against each 4-byte slot in turn and stops at
            // the first equal slot.
            SearchValueByte = BitConverter.GetBytes(Convert.ToInt32(Value));
            SearchValue = Value;
        }

    }

    /// <summary>
    /// Input Output handler for a Base_Db_Record 4 byte size, 
    /// Field must be UInt32(uint) array (include UInt32.MinValue and UInt32.MaxValue as initialization)
    /// </summary>
    public class IOUInt32AraayFunction : IOFunction
    {
        /// <summary>
        /// Four bytes per unsigned element, with Length2 equal to the element count.
        /// </summary>
        public IOUInt32AraayFunction(object NewObject)
        {
            uint[] Buff = (uint[])NewObject;
            Length = (Buff.Length * 4);
            Length2 = Buff.Length;
        }

        public override byte[] Write(object NewObject)
        {
            byte[] Buff = new byte[0];
            if (NewObject.GetType().IsArray == true)
            {
                int j = 0;
                uint[] Ar = (uint[])NewObject;
                int Len = Ar.Length;
                Buff = new byte[Len * 4];
                for (int i = 0; i < Len; i++)
                {
                    byte[] Buf = BitConverter.GetBytes(Ar[i]);
                    Array.Copy(Buf, 0, Buff, j, Buf.Length);
                    j += 4;
                }
            }
            return Buff;
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            int Len = Length / 4;
            uint[] Arr = new uint[Len];
            int j = Position;
            for (int i = 0; i < Len; i++, j += 4)
            {
                // Decodes element i from the four bytes at Position + 4 * i as an unsigned value.
                Arr[i] = BitConverter.ToUInt32(Buffer, j);
            }
            FieldInfo1.SetValue(Base_DB_Record1, Arr);
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int Len = Length / 4;
            uint[] Arr = new uint[Len];
            int j = Position;
            for (int i = 0; i < Len; i++, j += 4)
            {
                Arr[i] = BitConverter.ToUInt32(Buffer, j);
                int Len2 = StrResult.Length;
                Array.Resize(ref StrResult, Len2 + 1);
                StrResult[Len2] = Convert.ToString(Arr[i]);
            }
        }

        public override void SetSearchValue(object Value)
        {
            SearchValueByte = BitConverter.GetBytes(Convert.ToUInt32(Value));
            SearchValue = Value;
        }
    }

    /// <summary>
    /// Input Output handler for a Base_Db_Record 8 byte size, 
    /// Field must be Int64(long) array (include Int64.MinValue and Int64.MaxValue as initialization)
    /// </summary>
    public class IOInt64AraayFunction : IOFunction
    {
        /// <summary>
        /// Eight bytes per element. For example, a long[2] template gives Length 16 and Length2 2.
        /// </summary>
        public IOInt64AraayFunction(object NewObject)
        {
            long[] Buff = (long[])NewObject;
            Length = (Buff.Length * 8);
            Length2 = Buff.Length;
        }

        public override byte[] Write(object NewObject)
        {
            byte[] Buff = new byte[0];
            if (NewObject.GetType().IsArray == true)
            {
                int j = 0;
                long[] Ar = (long[])NewObject;
                int Len = Ar.Length;
                Buff = new byte[Len * 8];
                for (int i = 0; i < Len; i++)
                {
                    // Each element contributes exactly eight bytes, so element i lands at offset 8
                    // * i.
                    byte[] Buf = BitConverter.GetBytes(Ar[i]);
                    Array.Copy(Buf, 0, Buff, j, Buf.Length);
                    j += 8;
                }
            }
            return Buff;
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            int Len = Length / 8;
            long[] Arr = new long[Len];
            int j = Position;
            for (int i = 0; i < Len; i++, j += 8)
            {
                // Decodes element i from the eight bytes at Position + 8 * i.
                Arr[i] = BitConverter.ToInt64(Buffer, j);
            }
            FieldInfo1.SetValue(Base_DB_Record1, Arr);
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int Len = Length / 8;
            long[] Arr = new long[Len];
            int j = Position;
            for (int i = 0; i < Len; i++, j += 8)
            {
                Arr[i] = BitConverter.ToInt64(Buffer, j);
                int Len2 = StrResult.Length;
                Array.Resize(ref StrResult, Len2 + 1);
                StrResult[Len2] = Convert.ToString(Arr[i]);
            }
        }

        public override void SetSearchValue(object Value)
        {
            SearchValueByte = BitConverter.GetBytes(Convert.ToInt64(Value));
            SearchValue = Value;
        }
    }

    /// <summary>
    /// Input Output handler for a Base_Db_Record 8 byte size, 
    /// Field must be UInt64(ulong) array (include UInt64.MinValue and UInt64.MaxValue as initialization)
    /// </summary>
    public class IOUInt64AraayFunction : IOFunction
    {
        /// <summary>
        /// Eight bytes per unsigned element, with Length2 equal to the element count.
        /// </summary>
        public IOUInt64AraayFunction(object NewObject)
        {
            ulong[] Buff = (ulong[])NewObject;
            Length = (Buff.Length * 8);
            Length2 = Buff.Length;
        }

        public override byte[] Write(object NewObject)
        {
            byte[] Buff = new byte[0];
            if (NewObject.GetType().IsArray == true)
            {
                int j = 0;
                ulong[] Ar = (ulong[])NewObject;
                int Len = Ar.Length;
                Buff = new byte[Len * 8];
                for (int i = 0; i < Len; i++)
                {
                    // BitConverter writes each element in machine byte order, the same order Read
                    // expects when decoding.
                    byte[] Buf = BitConverter.GetBytes(Ar[i]);
                    Array.Copy(Buf, 0, Buff, j, Buf.Length);
                    j += 8;
                }
            }
            return Buff;
        }

        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            int Len = Length / 8;
            ulong[] Arr = new ulong[Len];
            int j = Position;
            for (int i = 0; i < Len; i++, j += 8)
            {
                // Decodes element i from the eight bytes at Position + 8 * i as an unsigned value.
                Arr[i] = BitConverter.ToUInt64(Buffer, j);
            }
            FieldInfo1.SetValue(Base_DB_Record1, Arr);
        }

        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int Len = Length / 8;
            ulong[] Arr = new ulong[Len];
            int j = Position;
            for (int i = 0; i < Len; i++, j += 8)
            {
                Arr[i] = BitConverter.ToUInt64(Buffer, j);
                int Len2 = StrResult.Length;
                Array.Resize(ref StrResult, Len2 + 1);
                StrResult[Len2] = Convert.ToString(Arr[i]);
            }
        }

        public override void SetSearchValue(object Value)
        {
            // Encodes one ulong. A negative input throws OverflowException here.
            SearchValueByte = BitConverter.GetBytes(Convert.ToUInt64(Value));
            SearchValue = Value;
        }
    }

}
