/*
 * Runs a circular sample buffer with one writing index and many reading indexes. AddWritePointer
 * advances the write index and, each time it wraps, sets every reader's Flag to 1. Each reader
 * calls DecoderWait or DecoderReadNext. These poll until more than delay samples lie ahead, and
 * the read methods then advance that reader's pointer and clear its Flag when the pointer wraps.
 * DecoderDataAvailable gives the same distance without blocking. A nonzero DaqIsClosed ends every
 * wait loop.
 */
using System;

namespace FiFo
{
    /// <summary>
    /// Sample ring buffer with one writer and up to FlagNumbers independent readers. Each reader
    /// has its own read pointer and wrap flag.
    /// </summary>
    public class DecodeFIFOs
    {
        public byte[] StimEventChannel;
        public byte[] EventChannel;
        public int FIFOSize;
        /// <summary>
        /// Rows are channels and columns are buffer slots. Both pointers index the columns.
        /// </summary>
        public int[,] DataChannel;
        public int[] ReadPointer;
        public int WritePointer;
        /// <summary>
        /// Flag[i] is 1 when the writer has wrapped since reader i last wrapped. The writer's index
        /// is then behind the reader's, so the distance is FIFOSize minus the gap.
        /// </summary>
        public int[] Flag;
        public int[] sceneStateNumber;
        public uint[] pictureNumber;
        public bool[] isValidTriail;


        public int FlagNumbers = 0;
        /// <summary>
        /// While this is 0 the wait loops keep polling. Any other value makes them exit at once, so
        /// reads advance without waiting.
        /// </summary>
        public int DaqIsClosed = 0;
        private readonly object pointerLock = new object();

        public DecodeFIFOs(int size)
        {
            FIFOSize = size;
            // This constructor always creates 200 readers and allocates no channel arrays. It sets
            // up only the per-slot scene, picture and validity arrays.
            FlagNumbers = 200;
            Flag = new int[FlagNumbers];
            ReadPointer = new int[FlagNumbers];
            DaqIsClosed = 0;
            WritePointer = 0;
            for (int i = 0; i < FlagNumbers; i++)
            {
                ReadPointer[i] = 0;
                Flag[i] = 0;
            }
            sceneStateNumber = new int[FIFOSize];
            pictureNumber = new uint[FIFOSize];
            isValidTriail = new bool[FIFOSize];
            for (int i = 0; i < FIFOSize; i++)
            {
                sceneStateNumber[i] = 0;
                pictureNumber[i] = 0;
                isValidTriail[i] = false;
            }
        }
        /// <summary>
        /// Allocates two extra channel rows beyond NumberOfChannels. The loop below leaves those
        /// rows at the default zero.
        /// </summary>
        public DecodeFIFOs(int size, int Flags, int NumberOfChannels)
        {
            FIFOSize = size;
            FlagNumbers = Flags;
            Flag = new int[FlagNumbers];
            ReadPointer = new int[FlagNumbers];
            DaqIsClosed = 0;
            WritePointer = 0;
            for (int i = 0; i < FlagNumbers; i++)
            {
                ReadPointer[i] = 0;
                Flag[i] = 0;
            }

            DataChannel = new int[NumberOfChannels + 2, FIFOSize];

            for (int i = 0; i < FlagNumbers; i++)
            {
                Flag[i] = 0;
                ReadPointer[i] = 0;

            }
            for (int j = 0; j < FIFOSize; j++)
            {

                for (int i = 0; i < NumberOfChannels; i++)
                {
                    DataChannel[i, j] = 0;
                }
            }
        }

        public DecodeFIFOs(int size, int Flags, int NumberOfChannels,bool EventBuffEnable)
        {
            FIFOSize = size;
            FlagNumbers = Flags;
            Flag = new int[FlagNumbers];
            ReadPointer = new int[FlagNumbers];
            DaqIsClosed = 0;
            WritePointer = 0;
            for (int i = 0; i < FlagNumbers; i++)
            {
                ReadPointer[i] = 0;
                Flag[i] = 0;
            }

            DataChannel = new int[NumberOfChannels, FIFOSize];
            EventChannel = new byte[FIFOSize];
            StimEventChannel = new byte[FIFOSize];
            for (int i = 0; i < FlagNumbers; i++)
            {
                Flag[i] = 0;
                ReadPointer[i] = 0;

            }
            for (int j = 0; j < FIFOSize; j++)
            {

                for (int i = 0; i < NumberOfChannels; i++)
                {
                    DataChannel[i, j] = 0;
                }
            }
            for (int j = 0; j < FIFOSize; j++)
            {
                StimEventChannel[j] = 0;
                EventChannel[j] = 0;
            }
        }


        /// <summary>
        /// On wrap, marks every reader as lapped, even readers that are not in use.
        /// </summary>
        public void AddWritePointer()
        {
            lock (pointerLock)
            {
                // With FIFOSize 4, a WritePointer of 3 goes back to 0 and all Flag entries become
                // 1.
                if (WritePointer + 1 >= FIFOSize)
                {
                    for (int i = 0; i < FlagNumbers; i++)
                    {
                        Flag[i] = 1;

                    }
                    WritePointer = 0;
                }
                else
                    WritePointer++;
            }

        }
        /// <summary>
        /// Blocks reader Index until more than delay samples are available, without consuming any.
        /// </summary>
        public void DecoderWait(int Index, int delay,int sleep)
        {
            if (Flag[Index] == 0)
                while (DaqIsClosed == 0)
                {
                    // On the same lap the gap is the plain difference. With write 10, read 4 and
                    // delay 5, the gap is 6 > 5, so the wait ends.
                    if (Math.Abs((WritePointer - ReadPointer[Index])) > delay) break;
                    System.Threading.Thread.Sleep(sleep);
                }
            if (Flag[Index] == 1)
                while (DaqIsClosed == 0)
                {
                    // After the writer wraps, the distance is FIFOSize minus the gap. With
                    // FIFOSize 100, read 90 and write 5, that is 100 − 85 = 15.
                    if ((FIFOSize - Math.Abs((ReadPointer[Index] - WritePointer))) > delay) break;
                    System.Threading.Thread.Sleep(sleep);
                }
        }

        /// <summary>
        /// Waits like DecoderWait with a fixed 1 ms poll, then moves reader Index forward by one
        /// slot.
        /// </summary>
        public int DecoderReadNext(int Index, int delay)
        {
            if (Flag[Index] == 0)
                while (DaqIsClosed == 0)
                {
                    if (Math.Abs((WritePointer - ReadPointer[Index])) > delay) break;
                    System.Threading.Thread.Sleep(1);
                }
            if (Flag[Index] == 1)
                while (DaqIsClosed == 0)
                {
                    if ((FIFOSize - Math.Abs((ReadPointer[Index] - WritePointer))) > delay) break;
                    System.Threading.Thread.Sleep(1);
                }
            // The pointer advances even when the wait ended because DaqIsClosed became nonzero.
            ReadPointer[Index]++;
            if (ReadPointer[Index] == FIFOSize)
            {
                ReadPointer[Index] = 0;
                // The reader has now wrapped as well, so it and the writer are back on the same
                // lap.
                Flag[Index] = 0;
            }

            // Returns the slot after the advance, not the slot the reader was on before the call.
            return ReadPointer[Index];
        }
        /// <summary>
        /// Same as the two-argument overload, but the poll interval is the sleep argument in
        /// milliseconds.
        /// </summary>
        public int DecoderReadNext(int Index, int delay, int sleep)
        {
            if (Flag[Index] == 0)
                while (DaqIsClosed == 0)
                {
                    if (Math.Abs((WritePointer - ReadPointer[Index])) > delay) break;
                    System.Threading.Thread.Sleep(sleep);
                }
            if (Flag[Index] == 1)
                while (DaqIsClosed == 0)
                {
                    if ((FIFOSize - Math.Abs((ReadPointer[Index] - WritePointer))) > delay) break;
                    System.Threading.Thread.Sleep(sleep);
                }
            ReadPointer[Index]++;
            if (ReadPointer[Index] == FIFOSize)
            {
                ReadPointer[Index] = 0;
                Flag[Index] = 0;
            }

            return ReadPointer[Index];
        }

        /// <summary>
        /// Samples between reader Index and the writer, computed the same way as the wait
        /// conditions.
        /// </summary>
        public int DecoderDataAvailable(int Index)
        {
            int a = 0;
            // Taking the lock keeps WritePointer and Flag from changing between the two reads that
            // follow.
            lock (pointerLock)
            {
                // Math.Abs makes d non-negative, so the d >= 0 test below always holds. FIFOSize −
                // d is never negative while both pointers stay inside the buffer.
                int d = Math.Abs(WritePointer - ReadPointer[Index]);
                if (Flag[Index] == 0)
                    if (d >= 0)
                        a = d;
                if (Flag[Index] == 1)
                    if ((FIFOSize - d) >= 0)
                        a = FIFOSize - d;
            }
            return a;
        }

    }
}
