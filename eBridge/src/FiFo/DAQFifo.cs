/*
 * A circular byte buffer for acquisition data. WriteFIFO and WriteCommand copy bytes in at
 * WritePointer, wrap to the start and raise Flag. The read methods take bytes out at ReadPointer
 * and clear Flag when they wrap. Flag is what tells a reader the writer has lapped it, since the
 * pointer difference alone is ambiguous. Readers poll with Thread.Sleep(1) until enough bytes are
 * ahead or DaqIsClosed turns nonzero; the ReadNextMatch methods also slide bytes through a
 * four-byte window to detect two fixed sequences, and ReadCommand pairs with WriteCommand through
 * a two-byte length prefix.
 */
using System;
using System.Text;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using SB_Filter;
using System.Threading;

namespace FiFo
{
    public class DAQFIFO
    {
        /// <summary>
        /// Capacity in bytes; every wraparound test compares against this rather than Data.Length.
        /// </summary>
        public int FIFOSize;
        /// <summary>
        /// Index of the next byte ReadNextData, ReadBytes and ReadNextMatch0 return; ReadNextMatch
        /// instead advances it first and returns the byte at the new index.
        /// </summary>
        public int ReadPointer;
        public int WritePointer;
        /// <summary>
        /// 0 while writer and reader are in the same pass, 1 after the writer has wrapped and the
        /// reader has not. Bytes ahead are WritePointer - ReadPointer in the first case and
        /// FIFOSize - |ReadPointer - WritePointer| in the second; e.g. FIFOSize 100, WritePointer
        /// 10, ReadPointer 90 gives 100 - 80 = 20.
        /// </summary>
        public int Flag;
        /// <summary>
        /// Replaced by an array of FIFOSize bytes in the constructor and in DAQFIFO0.
        /// </summary>
        public byte[] Data = new byte[100000];

        /// <summary>
        /// Last four bytes passed through the matching readers, oldest at index 0; zeroed after a
        /// match so the same bytes cannot match a second time.
        /// </summary>
        private byte[] MatchFIFO = new byte[4];
        /// <summary>
        /// Set to 1 or 2 by the matching readers when the corresponding sequence completes; nothing
        /// in this class sets it back to 0.
        /// </summary>
        public int MatchFlag = 0;                           // MATCH

        public int OldMatchFlag = 0;                           // MATCH

        /// <summary>
        /// When nonzero, the matching readers still return bytes but stop feeding the match window,
        /// so MatchFlag cannot change.
        /// </summary>
        public int MatchProcessing = 0;

        /// <summary>
        /// Nonzero ends every polling loop at once; reads then proceed even with too few bytes
        /// ahead and return whatever Data holds.
        /// </summary>
        public int DaqIsClosed = 0;

        /// <summary>
        /// Starts WritePointer one ahead of ReadPointer, which fits ReadNextMatch: it advances
        /// before reading, so its first byte comes from index 1, the first one written.
        /// </summary>
        public DAQFIFO(int size)
        {
            DaqIsClosed = 0;
            FIFOSize = size;
            Flag = 0;
            Data = new byte[FIFOSize];
            WritePointer = 1;
            ReadPointer = 0;
            for (int i = 0; i < FIFOSize; i++) Data[i] = 0;
        }

        /// <summary>
        /// Reinitialises in place with both pointers at 0, the layout for the readers that read
        /// before advancing.
        /// </summary>
        public void DAQFIFO0(int size)
        {
            DaqIsClosed = 0;
            FIFOSize = size;
            Flag = 0;
            Data = new byte[FIFOSize];
            WritePointer = 0;
            ReadPointer = 0;
            for (int i = 0; i < FIFOSize; i++) Data[i] = 0;
        }
        
        /// <summary>
        /// Frames a payload for ReadCommand: two length bytes from BitConverter in the machine's
        /// byte order, then Size bytes of DataIn. A Size above 65535 keeps only its low 16 bits in
        /// the prefix while all Size bytes are still written.
        /// </summary>
        public void WriteCommand( byte[] DataIn , int Size)
        {
            byte[] DataBuff = new byte[Size + 2];
            Array.Copy(BitConverter.GetBytes((UInt16)Size), 0, DataBuff, 0, 2);
            Array.Copy(DataIn, 0, DataBuff, 2, Size);

            Size = Size + 2;

            // The strict < sends an exact fit to the else branch, where Part2Size is 0, so
            // WritePointer lands on 0 and Flag is raised as for any wrap.
            if (WritePointer + Size < FIFOSize)
            {
                Array.Copy(DataBuff, 0, Data, WritePointer, Size);
                WritePointer += Size;
            }
            else
            {
                // Splits a wrapping write: FIFOSize 100, WritePointer 95 and 10 bytes put 5 at
                // 95..99 and 5 at 0..4, leaving WritePointer at 5.
                int Part1Size = FIFOSize - WritePointer;
                int Part2Size = Size - Part1Size;
                Array.Copy(DataBuff, 0, Data, WritePointer, Part1Size);
                Array.Copy(DataBuff, Part1Size, Data, 0, Part2Size);
                WritePointer = Part2Size;
                // Volatile.Write has release semantics, so the copied bytes and the new
                // WritePointer become visible before a polling reader sees Flag = 1.
                Volatile.Write(ref Flag, 1);
            }
        }

        /// <summary>
        /// Same wraparound copy as WriteCommand but with no length prefix, for raw bytes read back
        /// one at a time or with ReadBytes.
        /// </summary>
        public void WriteFIFO(byte[] DataIn, int Size)
        {
            if (WritePointer + Size < FIFOSize)
            {
                Array.Copy(DataIn, 0, Data, WritePointer, Size);
                WritePointer += Size;
            }
            else
            {
                int Part1Size = FIFOSize - WritePointer;
                int Part2Size = Size - Part1Size;
                Array.Copy(DataIn, 0, Data, WritePointer, Part1Size);
                Array.Copy(DataIn, Part1Size, Data, 0, Part2Size);
                WritePointer = Part2Size;
                Volatile.Write(ref Flag, 1);
            }
        }

        public byte ReadNextMatch(int delay)
        {
            // Waits while at most delay bytes are ahead (<=, where the other readers use <), then
            // advances before reading, so the byte returned sits at the new ReadPointer.
            if (Flag == 0) while ((DaqIsClosed == 0)&& (Math.Abs( WritePointer - ReadPointer) <= delay)) Thread.Sleep(1);
            if (Flag == 1) while ((DaqIsClosed == 0) && (FIFOSize - Math.Abs(ReadPointer - WritePointer) <= delay)) Thread.Sleep(1);
            ReadPointer++;
            // Wrapping the reader to 0 ends the writer's lead, so Flag returns to 0.
            if (ReadPointer == FIFOSize) { ReadPointer = 0; Flag = 0; }

            if (MatchProcessing == 0)
            {
                // Shifts the window left by one and appends the current byte at index 3.
                for (int i=0;i<3;i++)
                {
                    MatchFIFO[i] = MatchFIFO[i + 1];
                }
                MatchFIFO[3] = Data[ReadPointer];
                // A match needs all four bytes in this order over consecutive reads; the second
                // sequence below sets MatchFlag to 2 instead.
                if (MatchFIFO[0] == 0xCA)                                    // match black
                    if (MatchFIFO[1] == 170 && MatchFIFO[2] == 63 && MatchFIFO[3] == 87)
                    {
                        MatchFlag = 1;
                        MatchFIFO[0] = 0;
                        MatchFIFO[1] = 0;
                        MatchFIFO[2] = 0;
                        MatchFIFO[3] = 0;
                    }
                if (MatchFIFO[0] == 0x9B)                                    // Minus dose                   
                    if (MatchFIFO[1] == 85 && MatchFIFO[2] == 189 && MatchFIFO[3] == 103)
                    {
                        MatchFlag = 2;
                        MatchFIFO[0] = 0;
                        MatchFIFO[1] = 0;
                        MatchFIFO[2] = 0;
                        MatchFIFO[3] = 0;
                    }


            }
            return Data[ReadPointer];
        }

         public byte ReadNextMatch0(int delay)
        {
            // delay is forced to 5, so this reader always waits for 5 bytes ahead whatever the
            // caller passes.
            delay = 5;
            byte d = 0;
            if (Flag == 0) while ((DaqIsClosed == 0) && (Math.Abs(WritePointer - ReadPointer) < delay)) Thread.Sleep(1);
            if (Flag == 1) while ((DaqIsClosed == 0) && (FIFOSize - Math.Abs(ReadPointer - WritePointer) < delay)) Thread.Sleep(1);

            if (MatchProcessing == 0)
            {
                for (int i = 0; i < 3; i++)
                {
                    MatchFIFO[i] = MatchFIFO[i + 1];
                }
                MatchFIFO[3] = Data[ReadPointer];

                // Reads before advancing, unlike ReadNextMatch, which pairs with a FIFO reset by
                // DAQFIFO0 where both pointers start at 0.
                d = Data[ReadPointer];
                ReadPointer++;
                if (ReadPointer == FIFOSize) { ReadPointer = 0; Flag = 0; }

                if (MatchFIFO[0] == 0xCA)                                    // match black
                    if (MatchFIFO[1] == 170 && MatchFIFO[2] == 63 && MatchFIFO[3] == 87)
                    {
                        MatchFlag = 1;
                        MatchFIFO[0] = 0;
                        MatchFIFO[1] = 0;
                        MatchFIFO[2] = 0;
                        MatchFIFO[3] = 0;
                    }
                if (MatchFIFO[0] == 0x9B)                                    // Minus dose
                    if (MatchFIFO[1] == 85 && MatchFIFO[2] == 189 && MatchFIFO[3] == 103)
                    {
                        MatchFlag = 2;
                        MatchFIFO[0] = 0;
                        MatchFIFO[1] = 0;
                        MatchFIFO[2] = 0;
                        MatchFIFO[3] = 0;
                    }

            }
            else
            {
                d = Data[ReadPointer];
                ReadPointer++;
                if (ReadPointer == FIFOSize) { ReadPointer = 0; Flag = 0; }
            }
            return d;
        }


         /// <summary>
         /// Same as ReadNextMatch0 but honours the caller's delay and appends a marker to
         /// eBridge.eBridgeDAQ.LogInfo on each first-sequence match.
         /// </summary>
         public byte ReadNextMatchToy(int delay)
         {
             byte d = 0;
             if (Flag == 0) while ((DaqIsClosed == 0) && (Math.Abs(WritePointer - ReadPointer) < delay)) Thread.Sleep(1);
             if (Flag == 1) while ((DaqIsClosed == 0) && (FIFOSize - Math.Abs(ReadPointer - WritePointer) < delay)) Thread.Sleep(1);

             if (MatchProcessing == 0)
             {
                 for (int i = 0; i < 3; i++)
                 {
                     MatchFIFO[i] = MatchFIFO[i + 1];
                 }
                 MatchFIFO[3] = Data[ReadPointer];

                 d = Data[ReadPointer];
                 ReadPointer++;
                 if (ReadPointer == FIFOSize) { ReadPointer = 0; Flag = 0; }

                 if (MatchFIFO[0] == 0xCA)                                    // match black
                     if (MatchFIFO[1] == 170 && MatchFIFO[2] == 63 && MatchFIFO[3] == 87)
                     {
                         MatchFlag = 1;
                         MatchFIFO[0] = 0;
                         MatchFIFO[1] = 0;
                         MatchFIFO[2] = 0;
                         MatchFIFO[3] = 0;
                         eBridge.eBridgeDAQ.LogInfo +="String,";
                     }
                 if (MatchFIFO[0] == 0x9B)                                    // Minus dose
                     if (MatchFIFO[1] == 85 && MatchFIFO[2] == 189 && MatchFIFO[3] == 103)
                     {
                         MatchFlag = 2;
                         MatchFIFO[0] = 0;
                         MatchFIFO[1] = 0;
                         MatchFIFO[2] = 0;
                         MatchFIFO[3] = 0;
                     }

             }
             else
             {
                 d = Data[ReadPointer];
                 ReadPointer++;
                 if (ReadPointer == FIFOSize) { ReadPointer = 0; Flag = 0; }
             }
             return d;
         }

         /// <summary>
         /// Waits until at least delay bytes are ahead or the FIFO is closed, then returns
         /// Data[ReadPointer] and advances past it.
         /// </summary>
         public byte ReadNextData(int delay)
         {
             byte d = 0;
             if (Flag == 0) while ((DaqIsClosed == 0) && (Math.Abs(WritePointer - ReadPointer) < delay)) Thread.Sleep(1);
             if (Flag == 1) while ((DaqIsClosed == 0) && (FIFOSize - Math.Abs(ReadPointer - WritePointer) < delay)) Thread.Sleep(1);

             d = Data[ReadPointer];
             ReadPointer++;
             if (ReadPointer == FIFOSize) { ReadPointer = 0; Flag = 0; }
             return d;
         }

         /// <summary>
         /// Waits for Size bytes, then copies them out, splitting at the end of Data when needed:
         /// ReadPointer 98, FIFOSize 100 and Size 5 copy 98..99 then 0..2 and leave ReadPointer at
         /// 3. An exact fit also takes the split path, with a zero-length second copy.
         /// </summary>
         public byte[] ReadBytes(int Size)
         {
             byte[] Out = new byte[Size];

             if (Flag == 0) while ((DaqIsClosed == 0) && (Math.Abs(WritePointer - ReadPointer) < Size)) Thread.Sleep(1);
             if (Flag == 1) while ((DaqIsClosed == 0) && (FIFOSize - Math.Abs(ReadPointer - WritePointer) < Size)) Thread.Sleep(1);

             if (ReadPointer + Size < FIFOSize)
             {
                 Array.Copy(Data, ReadPointer, Out, 0, Size);
                 ReadPointer += Size;
             }
             else
             {
                 int Part1Size = FIFOSize - ReadPointer;
                 int Part2Size = Size - Part1Size;
                 Array.Copy(Data, ReadPointer, Out, 0, Part1Size);
                 // Flag is cleared at the wrap, before the second copy, as in the single-byte
                 // readers.
                 Flag = 0;
                 ReadPointer = 0;
                 Array.Copy(Data, ReadPointer, Out, Part1Size, Part2Size);
                 ReadPointer = Part2Size;
             }
             return Out;
         }

         

         /// <summary>
         /// Returns null at once unless the FIFO is open and more than two bytes are ahead;
         /// otherwise it hands off to WaitForReadCommand, which can still block until the whole
         /// payload arrives.
         /// </summary>
         public byte[] ReadCommand()
         {
             if (Flag == 0) 
             { 
                 if ((DaqIsClosed == 0) && (Math.Abs(WritePointer - ReadPointer) > 2)) return WaitForReadCommand(); 
             } 
             else
             { 
                 if ((DaqIsClosed == 0) && (FIFOSize - Math.Abs(ReadPointer - WritePointer) > 2)) return WaitForReadCommand(); 
             }
             return null;
         }

         public byte[] WaitForReadCommand()
         {
             byte[] Out;
             UInt16 Size = 0;
             // Reads the UInt16 prefix in the byte order WriteCommand used, then exactly that many
             // payload bytes; a length of 0 yields an empty array.
             Size = BitConverter.ToUInt16(ReadBytes(2), 0);
             Out = ReadBytes(Size);
             return Out;
         }
    }
}
