/*
 * Circular byte buffer between code that writes into Data and a consumer that reads it byte by
 * byte. Flag is 1 while the writer has wrapped past the end and the reader has not, which is how
 * the blocking reads work out how many bytes are available. Those reads poll with short sleeps
 * until more than delay bytes lie ahead of the reader or DaqIsClosed is nonzero, then advance the
 * read pointer and read at its new position. Two of them also watch for fixed four-byte markers
 * and report them in MatchFlag.
 */
using System;

namespace FiFo
{
    public class DAQFIFO
    {
        public byte[] Data = new byte[100000];
        public int FIFOSize;
        public int ReadPointer;
        public int WritePointer;
        public int Flag;
        /// <summary>
        /// Sliding window of the last four bytes read by the matching reads; slot 3 is the newest.
        /// </summary>
        byte[] MatchFIFO = new byte[4];
        /// <summary>
        /// Set to 1 or 2 when a matching read completes its first or second marker; nothing here
        /// resets it, so the caller does.
        /// </summary>
        public int MatchFlag = 0;
        public int OldMatchFlag = 0;
        /// <summary>
        /// While nonzero, matching reads still return bytes but leave the window and MatchFlag
        /// alone.
        /// </summary>
        public int MatchProcessing = 0;
        /// <summary>
        /// Nonzero ends every wait loop at once, so reads then proceed without waiting for data.
        /// </summary>
        public int DaqIsClosed = 0;

        public DAQFIFO(int size)
        {
            DaqIsClosed = 0;
            FIFOSize = size;
            Flag = 0;
            Data = new byte[FIFOSize];
            WritePointer = 0;
            ReadPointer = 0;
            for (int i = 0; i < FIFOSize; i++)
                Data[i] = 0;
        }
        /// <summary>
        /// Copies Size bytes at the write pointer, splitting at the end of Data when needed. With
        /// FIFOSize 10, WritePointer 7 and Size 5, 3 bytes go to 7..9, 2 go to 0..1, WritePointer
        /// becomes 2 and Flag 1. A fill that ends exactly at the end also takes the split path,
        /// leaving WritePointer 0 and Flag 1.
        /// </summary>
        public void WriteFIFO(byte[] DataIn, int Size)
        {
            if ((WritePointer + Size) < FIFOSize)
            {
                Array.Copy(DataIn, 0, Data, WritePointer, Size);
                WritePointer += Size;
            }
            else
            {
                int f = FIFOSize - WritePointer;
                int s = Size - f;
                Array.Copy(DataIn, 0, Data, WritePointer, f);
                Flag = 1;
                WritePointer = 0;
                Array.Copy(DataIn, f, Data, WritePointer, s);
                WritePointer = s;
            }
        }

        /// <summary>
        /// Advances the write pointer by one for code that stores into Data directly, wrapping to 0
        /// and setting Flag at the end.
        /// </summary>
        public int AddWritePointer()
        {
            WritePointer = WritePointer + 1;
            if (WritePointer >= FIFOSize)
            {
                WritePointer = 0;
                Flag = 1;
            }
            return WritePointer;

        }

       /// <summary>
       /// Index n places behind the write pointer, wrapped once: FIFOSize 10, WritePointer 2 and n
       /// 5 give -3 + 10 = 7.
       /// </summary>
       public int LastWritePointer(int n)
        {
            int temp=WritePointer -n;
            if (temp < 0)
            {
                temp += FIFOSize;

            }
            return temp;
        }
        /// <summary>
        /// Wrapping to 0 clears Flag because the reader is back on the writer's lap.
        /// </summary>
        public void AddReadPointer(int Index)
        {
            ReadPointer++;
            if (ReadPointer >= FIFOSize)
            {
                ReadPointer = 0;
                Flag = 0;
            }
        }

        /// <summary>
        /// Waits until more than delay bytes are ahead of the reader, sleeping sleep milliseconds
        /// between checks, then returns the advanced index for the caller to read Data at.
        /// WritePointer must be advanced by other code while this waits.
        /// </summary>
        public int ReadNext(int delay,int sleep)
        {
            if (Flag == 0)
                while (DaqIsClosed == 0)
                {
                    if (Math.Abs((WritePointer - ReadPointer)) > delay) break;
                    System.Threading.Thread.Sleep(sleep);
                }
            if (Flag == 1)
                while (DaqIsClosed == 0)
                {
                    // Writer a lap ahead: available bytes are FIFOSize minus the gap, e.g.
                    // FIFOSize 10, ReadPointer 8 and WritePointer 3 give 10 - 5 = 5.
                    if ((FIFOSize - Math.Abs((ReadPointer - WritePointer))) > delay) break;
                    System.Threading.Thread.Sleep(sleep);
                }
            // The pointer moves before the read, so the byte at the new index is the one consumed.
            ReadPointer++;
            if (ReadPointer == FIFOSize)
            {
                ReadPointer = 0;
                Flag = 0;
            }

            return ReadPointer;
        }

        public int ReadNext()
        {

            ReadPointer++;
            if (ReadPointer == FIFOSize)
            {
                ReadPointer = 0;
                Flag = 0;
            }

            return ReadPointer;
        }
     


        /// <summary>
        /// Same wait with a fixed 1 ms poll, returning the byte itself instead of its index.
        /// </summary>
        public byte ReadStream(int delay)
        {
            
            byte i;
             if (Flag == 0)
                while (DaqIsClosed == 0)
                {
                    if (Math.Abs((WritePointer - ReadPointer)) > delay) break;
                    System.Threading.Thread.Sleep(1);
                }
            if (Flag == 1)
                while (DaqIsClosed == 0)
                {
                    if ((FIFOSize - Math.Abs((ReadPointer - WritePointer))) > delay) break;
                    System.Threading.Thread.Sleep(1);
                }
            ReadPointer++;
            if (ReadPointer == FIFOSize)
            {
                ReadPointer = 0;
                Flag = 0;
            }
            i = Data[ReadPointer];
            return i;
        }

        public byte ReadNextMatch0(int delay)
        {
            if (Flag == 0)
                while (DaqIsClosed == 0)
                {
                    if (Math.Abs((WritePointer - ReadPointer)) > delay) break;
                    System.Threading.Thread.Sleep(1);
                }
            if (Flag == 1)
                while (DaqIsClosed == 0)
                {
                    if ((FIFOSize - Math.Abs((ReadPointer - WritePointer))) > delay) break;
                    System.Threading.Thread.Sleep(1);
                }

            ReadPointer++;
            if (ReadPointer == FIFOSize)
            {
                ReadPointer = 0;
                Flag = 0;
            }

            // Shifts the window left and appends the byte just read; on a full marker the window
            // is zeroed so its bytes cannot complete a second match.
            if (MatchProcessing == 0)
            {
                for (int i = 0; i < 3; i++)
                {
                    MatchFIFO[i] = MatchFIFO[i + 1];
                }
                MatchFIFO[3] = Data[ReadPointer];
                if (MatchFIFO[0] == 0xA6)
                {
                    if (MatchFIFO[1] == 0xA7 && MatchFIFO[2] == 0xA8 && MatchFIFO[3] == 0xA9)
                    {
                        MatchFlag = 1;
                        MatchFIFO[0] = 0;
                        MatchFIFO[1] = 0;
                        MatchFIFO[2] = 0;
                        MatchFIFO[3] = 0;

                    }
                }
                if (MatchFIFO[0] == 0xAB)
                {
                    if (MatchFIFO[1] == 0xAC && MatchFIFO[2] == 0xAD && MatchFIFO[3] == 0xAE)
                    {
                        MatchFlag = 2;
                        MatchFIFO[0] = 0;
                        MatchFIFO[1] = 0;
                        MatchFIFO[2] = 0;
                        MatchFIFO[3] = 0;

                    }
                }

            }

            return Data[ReadPointer];
        }

        /// <summary>
        /// Same as ReadNextMatch0 but watching for a different pair of markers; both share one
        /// window and MatchFlag.
        /// </summary>
        public byte ReadNextMatch(int delay)
        {
            if (Flag == 0)
                while (DaqIsClosed == 0)
                {
                    if (Math.Abs((WritePointer - ReadPointer)) > delay) break;
                    System.Threading.Thread.Sleep(1);
                }

            if (Flag == 1)
                while (DaqIsClosed == 0)
                {
                    if ((FIFOSize - Math.Abs((ReadPointer - WritePointer))) > delay) break;
                    System.Threading.Thread.Sleep(1);
                }
            ReadPointer++;
            if (ReadPointer == FIFOSize)
            {
                ReadPointer = 0;
                Flag = 0;
            }
            if (MatchProcessing == 0)
            {
                for (int i = 0; i < 3; i++)
                {
                    MatchFIFO[i] = MatchFIFO[i + 1];
                }
                MatchFIFO[3] = Data[ReadPointer];
                if (MatchFIFO[0] == 0xCA)
                {
                    if (MatchFIFO[1] == 0xAA && MatchFIFO[2] == 0x3F && MatchFIFO[3] == 0x57)
                    {
                        MatchFlag = 1;
                        MatchFIFO[0] = 0;
                        MatchFIFO[1] = 0;
                        MatchFIFO[2] = 0;
                        MatchFIFO[3] = 0;

                    }
                }
                if (MatchFIFO[0] == 0x9B)
                {
                    if (MatchFIFO[1] == 0x55 && MatchFIFO[2] == 0xBD && MatchFIFO[3] == 0x67)
                    {
                        MatchFlag = 2;
                        MatchFIFO[0] = 0;
                        MatchFIFO[1] = 0;
                        MatchFIFO[2] = 0;
                        MatchFIFO[3] = 0;

                    }
                }

            }
            return Data[ReadPointer];
        }
    }
}
