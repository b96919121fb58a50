/*
 * Converts a float array field of a record to and from a flat block of 4 bytes per element, and
 * lists its elements as text. The constructor fixes the byte size (Length) and element count
 * (Length2) from a sample array. Read and NewRead then decode that many bytes from a buffer,
 * starting at the inherited Position, so Position must be set before reading.
 */
using System;
using System.Reflection;
using System.Text;
using static DataBaseLibrary.DataBase;
namespace DataBaseLibrary
{
    //浮点数组IO注册
    public class IOSingleAraayFunction : IOFunction
    {
        public IOSingleAraayFunction(object NewObject)
        {
            float[] Data = (float[])NewObject;
            // Three floats give a Length of 12 and a Length2 of 3.
            Length = Data.Length * 4;
            Length2 = Data.Length;
        }
        public override byte[] Write(object NewObject)//写入字节数组
        {
            byte[] Result = new byte[0];
            // A non-array argument yields an empty byte array.
            if (NewObject.GetType().IsArray)
            {
                int Position1 = 0;
                float[] DoubleToByte1 = (float[])NewObject;
                int DoubleToByteLength = DoubleToByte1.Length;
                Result = new byte[DoubleToByteLength * 4];
                for (int i = 0; i < DoubleToByteLength; i++)
                {
                    // BitConverter writes bytes in the machine's own byte order, so the block
                    // reads back the same only where that order matches.
                    byte[] s = BitConverter.GetBytes(DoubleToByte1[i]);
                    Array.Copy(s, 0, Result, Position1, s.Length);
                    Position1 += 4;
                }
            }
            return Result;
        }
        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)//读
        {
            int ArrayLength = Length / 4;
            float[] SingleArray = new float[ArrayLength];
            int P = Position;
            for (int i = 0; i < ArrayLength; i++)
            {
                SingleArray[i] = (BitConverter.ToSingle(Buffer, P));
                P += 4;
            }
            FieldInfo1.SetValue(Base_DB_Record1, SingleArray);
        }
        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int ArrayLength = Length / 4;
            float[] SingleArray = new float[ArrayLength];
            int P = Position;
            for (int i = 0; i < ArrayLength; i++)
            {
                SingleArray[i] = (BitConverter.ToSingle(Buffer, P));
                P += 4;
                // Each element grows StrResult by one slot, so the text forms are appended after
                // whatever the caller already collected; the field itself is not set here.
                int k = StrResult.Length;
                Array.Resize(ref StrResult, k + 1);
                StrResult[k] = Convert.ToString(SingleArray[i]);

            }
        }
        public override void SetSearchValue(object Value)
        {
            // Value is converted to float first, so the stored bytes are always its 4-byte single
            // form.
            SearchValueByte = BitConverter.GetBytes(Convert.ToSingle(Value));
            SearchValue = Value;
        }
    }
}
