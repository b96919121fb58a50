/*
 * Stores a string array field as a run of equal-width slots, two bytes per character with the low
 * byte first, and reads it back, lists it as text, or searches it. The constructor fixes the
 * layout from a sample array: Length2 elements, each slot as wide as the first element. Write pads
 * shorter strings with zero characters. Read, NewRead and Search rebuild each string and drop zero
 * characters, so the padding disappears. Reads start at the inherited Position, while Search
 * starts at its Position argument.
 */
using System;
using System.Reflection;
using static DataBaseLibrary.DataBase;
namespace DataBaseLibrary
{
    //字符串数组IO注册
    public class IOStringAraayFunction : IOFunction
    {
        public IOStringAraayFunction(object NewObject)
        {
            string[] Data = (string[])NewObject;
            Length2 = Data.Length;
            // Every slot takes the first element's width: ["ab","xyz"] gives a Length2 of 2 and a
            // Length of 2*2*2 = 8, so each slot is 4 bytes or 2 characters.
            Length = Data[0].Length * Length2 * 2;
        }
        public override byte[] Write(object NewObject)
        {
            byte[] Result = new byte[0];
            if (NewObject.GetType().IsArray)
            {
                int Position1 = 0;
                string[] DoubleToByte = (string[])NewObject;
                Result = new byte[Length];
                for (int i = 0; i < Length2; i++)
                {
                    char[] StrChar = DoubleToByte[i].ToCharArray();
                    int P = 0;
                    // Slot size in bytes is Length / Length2, and characters beyond half of it are
                    // not written; in the example above, "xyz" is stored as "xy".
                    byte[] StrBuffer = new byte[Length / Length2];
                    for (int o = 0; o < StrBuffer.Length / 2; o++)
                    {
                        if (o < StrChar.Length)
                        {
                            // The byte cast keeps the low 8 bits, and dividing by 256 gives the
                            // high byte, so 'A' (65) becomes 65, 0.
                            StrBuffer[P++] = (byte)StrChar[o];
                            StrBuffer[P++] = (byte)(StrChar[o] / 256);
                        }
                        else
                        {
                            // Missing characters become zero pairs, which the readers skip.
                            StrBuffer[P++] = 0;
                            StrBuffer[P++] = 0;
                        }
                    }
                    Array.Copy(StrBuffer, 0, Result, Position1, StrBuffer.Length);
                    Position1 += Length / Length2;
                }
            }
            return Result;
        }
        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)
        {
            string[] st = new string[Length2];
            int P = Position;
            for (int i = 0; i < Length2; i++)
            {
                string St = "";
                int Po = P;
                char Chr;
                for (int o = 0; o < Length / Length2 / 2; o++)
                {
                    // Each character is rebuilt from its low and high byte; zero characters,
                    // including any zero stored inside a string, are left out of the result.
                    Chr = (char)(Buffer[Po] + Buffer[Po + 1] * 256);
                    Po += 2;
                    if (Chr != 0)
                        St += Chr.ToString();
                }
                st[i] = St;
                P += Length / Length2;
            }
            FieldInfo1.SetValue(Base_DB_Record1, st);
        }
        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            string[] st = new string[Length2];
            int P = Position;
            for (int i = 0; i < Length2; i++)
            {
                string St = "";
                int Po = P;
                char Chr;
                for (int o = 0; o < Length / Length2 / 2; o++)
                {
                    Chr = (char)(Buffer[Po] + Buffer[Po + 1] * 256);
                    Po += 2;
                    if (Chr != 0)
                        St += Chr.ToString();
                }
                st[i] = St;
                P += Length / Length2;
                int ArrayLength = StrResult.Length;
                Array.Resize(ref StrResult, ArrayLength + 1);
                // Each decoded string is appended as one new StrResult entry; the field is not set
                // here.
                StrResult[ArrayLength] = Convert.ToString(st[i]);
            }
        }
        public override void SetSearchValue(object Value)
        {
            SearchValue = Value;
            // The search value is kept as a string because Search compares decoded text, not
            // bytes.
            SearchValueString = Convert.ToString(SearchValue);
        }
        public override bool Search(byte[] Buffer, int Position)
        {
            bool SearchResult = false;
            for (int i = 0; i < Length2; i++)
            {
                string St = "";
                // Slot i starts i slot widths past Position; with 4-byte slots, the second element
                // begins at Position + 4.
                int Po = Position + i * Length / Length2;
                char Chr;
                for (int o = 0; o < Length / Length2 / 2; o++)
                {
                    Chr = (char)(Buffer[Po] + Buffer[Po + 1] * 256);
                    Po += 2;
                    if (Chr != 0)
                        St += Chr.ToString();
                }
                // The first matching element ends the search with true; otherwise the result is
                // false.
                if (!proximateFlage)
                {
                    // Without the proximate flag, only an exact, case-sensitive match counts; with
                    // it, SearchTool decides, taking the decoded element as its first argument.
                    if (SearchValueString.Equals(St))
                        return true;
                    else
                        SearchResult = false;
                }
                else
                {
                    if (SearchTool(St, SearchValueString))
                        return true;
                    else
                        SearchResult = false;
                }
            }
            return SearchResult;
        }
    }
}
