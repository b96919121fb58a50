/*
 * Ring buffer of FIFOSize slots with one shared WritePointer and FlagNumbers separate ReadPointer
 * entries, so several readers can follow one writer. A reader's Flag is 1 when the writer has
 * wrapped to 0 and that reader has not, which changes how the pointer gap is counted. The writer
 * calls AddWritePointer to move to the next slot. Readers call DecoderReadNext or DecoderWait to
 * block until more than delay slots lie ahead, or DecoderDataAvailable to poll. Waits end early
 * once DaqIsClosed is nonzero.
 */
using System;
using System.Threading;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.CompilerServices;

namespace FiFo
{
    public class DecodeFIFOs
    {
        /// <summary>
        /// Per-slot arrays, indexed by the same positions as the pointers.
        /// </summary>
        public byte[] StimEventChannel;
        public byte[] EventChannel;
        public int FIFOSize;
        public int FlagNumbers = 0;
        public int[,] DataChannel;
        /// <summary>
        /// One read position per reader index, kept in 0..FIFOSize-1.
        /// </summary>
        public int[] ReadPointer;
        public int WritePointer;
        /// <summary>
        /// Per reader: set to 1 when the writer wraps, and back to 0 when that reader wraps.
        /// </summary>
        public int[] Flag;
        /// <summary>
        /// Any nonzero value ends every wait loop below.
        /// </summary>
        public int DaqIsClosed = 0;
        public int[] sceneStateNumber;
        public UInt32[] pictureNumber;
        public bool[] isValidTriail;

        /// <summary>
        /// Uses 200 reader indexes and per-slot scene, picture and validity arrays; DataChannel and
        /// the event arrays stay null.
        /// </summary>
        public DecodeFIFOs(int size)
        {
            FIFOSize = size;
            FlagNumbers = 200;

            Flag = new int[FlagNumbers];
            ReadPointer = new int[FlagNumbers];
            DaqIsClosed = 0;
            WritePointer = 0;
            for (int index = 0; index < FlagNumbers; index++)
            {
                ReadPointer[index] = 0;
                Flag[index] = 0;
            }
            sceneStateNumber = new int[FIFOSize];
            pictureNumber = new uint[FIFOSize];
            isValidTriail = new bool[FIFOSize];
            for (int j = 0; j < FIFOSize; j++)
            {
                sceneStateNumber[j] = 0;
                pictureNumber[j] = 0;
                isValidTriail[j] = false;
            }

        }

        public DecodeFIFOs(int size, int Flags, int NumberOfChannels)
        {
            FIFOSize = size;
            FlagNumbers = Flags;
            Flag = new int[FlagNumbers];
            ReadPointer = new int[FlagNumbers];
            DaqIsClosed = 0;
            WritePointer = 0;
            for (int index = 0; index < FlagNumbers; index++)
            {
                ReadPointer[index] = 0;
                Flag[index] = 0;
            }


            // DataChannel has NumberOfChannels + 2 rows; the loops below write zeros that a new
            // array already holds.
            DataChannel = new int[NumberOfChannels + 2, FIFOSize];

            for (int index = 0; index < FlagNumbers; index++)
            {
                Flag[index] = 0;
                ReadPointer[index] = 0;
            }
            for (int timeIndex = 0; timeIndex < FIFOSize; timeIndex++)
            {
                int Channelindex = 0;
                while (Channelindex < NumberOfChannels)
                {
                    DataChannel[Channelindex, timeIndex] = 0;
                    Channelindex++;
                }
            }
        }


        public DecodeFIFOs(int size, int Flags, int NumberOfChannels, Boolean EventBuffEnable)
        {
            FIFOSize = size;
            FlagNumbers = Flags;
            Flag = new int[FlagNumbers];
            ReadPointer = new int[FlagNumbers];
            DaqIsClosed = 0;
            WritePointer = 0;
            for (int index = 0; index < FlagNumbers; index++)
            {
                ReadPointer[index] = 0;
                Flag[index] = 0;
            }
            // Here DataChannel has exactly NumberOfChannels rows, and each event array has one
            // byte per slot.
            DataChannel = new int[NumberOfChannels, FIFOSize];
            EventChannel = new byte[FIFOSize];
            StimEventChannel = new byte[FIFOSize];
            for (int index = 0; index < FlagNumbers; index++)
            {
                Flag[index] = 0;
                ReadPointer[index] = 0;
            }
            for (int timeIndex = 0; timeIndex < FIFOSize; timeIndex++)
            {
                int Channelindex = 0;
                while (Channelindex < NumberOfChannels)
                {
                    DataChannel[Channelindex, timeIndex] = 0;
                    Channelindex++;
                }
            }
            for (int timeIndex = 0; timeIndex < FIFOSize; timeIndex++)
            {
                EventChannel[timeIndex] = 0;
                StimEventChannel[timeIndex] = 0;

            }
        }


        /// <summary>
        /// On wrap, e.g. FIFOSize 10000 with WritePointer at 9999, every Flag is set to 1 before
        /// the pointer is reset, so the new 0 is not published ahead of the flags.
        /// </summary>
        public void AddWritePointer()
        {
            if ((WritePointer + 1) < FIFOSize)
                WritePointer++;
            else
            {
                for (int flagIndex = 0; flagIndex < FlagNumbers; flagIndex++)
                {
                    Flag[flagIndex] = 1;
                }
                Volatile.Write(ref WritePointer, 0);
            }
        }

        /// <summary>
        /// Blocks without moving the pointer until more than delay slots lie ahead, sleeping sleep
        /// ms between checks.
        /// </summary>
        public void DecoderWait(int Index, int delay, int sleep)
        {
            int DataAvailable = -1;
            if (Flag[Index] == 0)
                while ((DaqIsClosed == 0) && (!(Math.Abs(WritePointer - ReadPointer[Index]) > delay)))
                { Thread.Sleep(sleep); }

            if (Flag[Index] == 1)
                while ((DaqIsClosed == 0) && (!((FIFOSize - Math.Abs(ReadPointer[Index] - WritePointer)) > delay)))
                { Thread.Sleep(sleep); }
        }

        /// <summary>
        /// Waits like DecoderWait with 1 ms sleeps, then advances this reader by one and returns
        /// the new position. Reaching FIFOSize sends it to 0 and clears its flag. Example: FIFOSize
        /// 10000, Flag 0, WritePointer 50, ReadPointer 40 gives a gap of 10, so with delay 5 it
        /// returns 41 at once.
        /// </summary>
        public int DecoderReadNext(int Index, int delay)
        {
            int DataAvailable = -1;
            if (Flag[Index] == 0)
                while ((DaqIsClosed == 0) && (!(Math.Abs(WritePointer - ReadPointer[Index]) > delay)))
                { Thread.Sleep(1); }

            // After a wrap the gap is FIFOSize minus the distance: WritePointer 20 and ReadPointer
            // 9990 give 10000 - 9970 = 30.
            if (Flag[Index] == 1)
                while ((DaqIsClosed == 0) && (!((FIFOSize - Math.Abs(ReadPointer[Index] - WritePointer)) > delay)))
                { Thread.Sleep(1); }

            // The pointer still advances when the wait ended because DaqIsClosed was set.
            ReadPointer[Index]++;
            if (ReadPointer[Index] == FIFOSize)
            {
                ReadPointer[Index] = 0;
                Flag[Index] = 0;
            }
            return ReadPointer[Index];
        }

        /// <summary>
        /// Same as the two-argument version, but with a caller-chosen sleep between checks.
        /// </summary>
        public int DecoderReadNext(int Index, int delay, int sleep)
        {
            int DataAvailable = -1;
            if (Flag[Index] == 0)
                while ((DaqIsClosed == 0) && (!(Math.Abs(WritePointer - ReadPointer[Index]) > delay)))
                { Thread.Sleep(sleep); }

            if (Flag[Index] == 1)
                while ((DaqIsClosed == 0) && (!((FIFOSize - Math.Abs(ReadPointer[Index] - WritePointer)) > delay)))
                { Thread.Sleep(sleep); }

            ReadPointer[Index]++;
            if (ReadPointer[Index] == FIFOSize)
            {
                ReadPointer[Index] = 0;
                Flag[Index] = 0;
            }
            return ReadPointer[Index];
        }

        /// <summary>
        /// Returns the gap without waiting: |W - R| while Flag is 0, and FIFOSize - |R - W| while
        /// it is 1.
        /// </summary>
        public int DecoderDataAvailable(int Index)
        {
            int DataAvailable = 0;
            int pointerDistance = Math.Abs(WritePointer - ReadPointer[Index]);
            if (Flag[Index] == 0)
            {
                if (pointerDistance >= 0)
                    DataAvailable = pointerDistance;
            }


            if (Flag[Index] == 1)
                if ((FIFOSize - pointerDistance) >= 0)
                    DataAvailable = FIFOSize - pointerDistance;

            return DataAvailable;
        }


    }
}
