/*
 * Converts a double array field of a record to and from a flat block of 8 bytes per element, and
 * lists its elements as text. The constructor fixes the byte size (Length) and element count
 * (Length2) from a sample array. Read and NewRead then decode that many bytes from a buffer,
 * starting at the inherited Position, which must be set before reading.
 */
using System;
using System.Text;
using System.Reflection;
using static DataBaseLibrary.DataBase;
namespace DataBaseLibrary
{
    //浮点数组注册
    public class IOdoubleAraayFunction : IOFunction
    {
        public IOdoubleAraayFunction(object NewObject)
        {
            double[] Data = (double[])NewObject;
            // Four doubles give a Length of 32 and a Length2 of 4.
            Length = Data.Length * 8;
            Length2 = Data.Length;
        }
        public override byte[] Write(object NewObject)//写入字节数组
        {
            byte[] Result = new byte[0];
            // A non-array argument yields an empty byte array.
            if (NewObject.GetType().IsArray)
            {
                int Position1 = 0;
                double[] DoubleToByte = (double[])NewObject;
                int DoubleToByteLength = DoubleToByte.Length;
                Result = new byte[DoubleToByteLength * 8];
                for (int i = 0; i < DoubleToByteLength; i++)
                {
                    // Bytes come out in the machine's own byte order, so the block reads back the
                    // same only where that order matches.
                    byte[] s = BitConverter.GetBytes(DoubleToByte[i]);
                    Array.Copy(s, 0, Result, Position1, s.Length);
                    Position1 += 8;
                }
            }
            return Result;
        }
        public override void Read(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1)//读
        {
            int ArrayLength = Length / 8;
            double[] SingleArray = new double[ArrayLength];
            int P = Position;
            for (int i = 0; i < ArrayLength; i++)
            {
                SingleArray[i] = (BitConverter.ToDouble(Buffer, P));
                P += 8;
            }
            FieldInfo1.SetValue(Base_DB_Record1, SingleArray);
        }
        public override void NewRead(byte[] Buffer, FieldInfo FieldInfo1, Base_DB_Record Base_DB_Record1, ref string[] StrResult)
        {
            int ArrayLength = Length / 8;
            double[] SingleArray = new double[ArrayLength];
            int P = Position;
            for (int i = 0; i < ArrayLength; i++)
            {
                SingleArray[i] = BitConverter.ToDouble(Buffer, P);
                P += 8;
                // Each element adds one entry to the end of StrResult; the field itself is not set
                // here.
                int k = StrResult.Length;
                Array.Resize(ref StrResult, k + 1);
                StrResult[k] = Convert.ToString(SingleArray[i]);
            }
        }
        public override void SetSearchValue(object Value)
        {
            // Value is converted to double first, so the stored bytes are always its 8-byte form.
            SearchValueByte = BitConverter.GetBytes(Convert.ToDouble(Value));
            SearchValue = Value;
        }
    }
}
