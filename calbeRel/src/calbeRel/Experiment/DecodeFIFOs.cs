/*
 * Keeps ring buffers of samples that one writer fills and several numbered readers consume. Each
 * reader has its own read pointer and a lap flag. AddWritePointer moves the writer, and when it
 * wraps to 0 it sets every reader's flag to 1, meaning the writer is a lap ahead. DecoderReadNext
 * polls every millisecond while eBridge.Basic.EndAll is 0 and the reader is within delay slots of
 * the writer, then advances that reader and clears its flag when the reader wraps. In mode 1, FFT
 * and AUC keep sliding sums over the last 2000 samples of a channel and store the results in other
 * rows of AnalogChannel.
 */
using System;

namespace calbeRel.Experiment
{
    public class DecodeFIFOs
    {
        public double[] StorageChannel;
        public int[,] SpikeChannel;
        public byte[] EventChannel;
        public int FlagNumbers = 0;
        public int FIFOSize;
        public long GolobalWritePointer;
        public int[,] AnalogChannel;
        public int[] ReadPointer;
        public int WritePointer;
        public int[] Flag;
        public double[,] FFTReal;
        public double[,] FFTImg;
        private int[] SumABS;
        private double[] SumReal;
        private double[] SumImg;

        /// <summary>
        /// Allocates 550 analog rows, and with Mode 1 also the spectrum arrays and sums. Spike,
        /// event and storage channels stay null, and SumABS exists only in Mode 1, so FFT and AUC
        /// need that mode.
        /// </summary>
        public DecodeFIFOs(int size,int Flags,int Mode)
        {
            FIFOSize = size;
            FlagNumbers = Flags;
            Flag =new int[FlagNumbers];
            ReadPointer = new int[FlagNumbers];
            // The writer starts at 1, so readers at 0 begin one slot behind it.
            WritePointer = 1;
            for (int i = 0; i < FlagNumbers; i++)
            {
                ReadPointer[i] = 0;
                Flag[i] = 0;
            }
            AnalogChannel = new int[550, FIFOSize];
            for (int i = 0; i < FlagNumbers; i++)
            {
                Flag[i] = 0;
                ReadPointer[i] = 0;
            }
            WritePointer = 1;
            for (int i = 0; i < FIFOSize; i++)
            {
                for (int j = 0; j < 550; j++)
                {
                    AnalogChannel[j, i] = 0;
                }
            }
            if(Mode==1)
            {
                FFTReal= new double[550, FIFOSize];
                FFTImg= new double[550, FIFOSize];
                SumReal = new double[550];
                SumImg = new double[550];
                SumABS = new int[4];
                SumABS[0] = 0;
                SumABS[1] = 0;
                SumABS[2] = 0;
                SumABS[3] = 0;
                for (int i = 0; i < FIFOSize; i++)
                {
                    for (int j = 0; j < 550; j++)
                    {
                        FFTReal[j, i] = 0;
                        FFTImg[j, i] = 0;
                    }
                }
                for(int i = 0; i < 550; i++)
                {
                    SumImg[i] = 0;
                    SumReal[i] = 0;
                }
            }
        }

        /// <summary>
        /// Allocates 10 analog and 10 spike rows plus event and storage buffers, but no spectrum
        /// arrays. Spike slots start at -1 rather than 0.
        /// </summary>
        public DecodeFIFOs(int size, int Flags)
        {
            FIFOSize = size;
            FlagNumbers = Flags;
            Flag = new int[FlagNumbers];
            ReadPointer = new int[FlagNumbers];
            WritePointer = 1;
            for (int i = 0; i < FlagNumbers; i++)
            {
                ReadPointer[i] = 0;
                Flag[i] = 0;
            }
            AnalogChannel = new int[10, FIFOSize];
            SpikeChannel = new int[10,FIFOSize];
            EventChannel = new byte[FIFOSize];
            StorageChannel = new double[FIFOSize];
            for (int i = 0; i < FlagNumbers; i++)
            {
                Flag[i] = 0;
                ReadPointer[i] = 0;
            }
            WritePointer = 1;
            for (int i = 0; i < FIFOSize; i++)
            {
                EventChannel[i] = 0;
                for (int j = 0; j < 10; j++)
                {
                    AnalogChannel[j, i] = 0;
                    SpikeChannel[j, i] = -1;
                }
            }

        }
        /// <summary>
        /// On wrap, all flags are set together, so every reader counts as one lap behind.
        /// </summary>
        public void AddWritePointer()
        {
            WritePointer++;
            if ( WritePointer >= FIFOSize)
            {
                WritePointer = 0;
                for (int i = 0; i < FlagNumbers; i++)
                {
                    Flag[i] = 1;
                }
            }
        }
        /// <summary>
        /// Advances a reader without waiting for the writer.
        /// </summary>
        public void AddReadPointer(int Index)
        {
            ReadPointer[Index]++;
            if (ReadPointer[Index] >= FIFOSize)
            {
                ReadPointer[Index] = 0;
                Flag[Index] = 0;
            }
        }
        public int DecoderReadNext(int Index, int delay)
        {
            // Flag 0 means both pointers are on the same lap, so the gap is |W-R|. With W=105,
            // R=100 and delay 5, the gap of 5 blocks; at W=106 the reader moves on to 101.
            if(Flag[Index]==0)
                while ((eBridge.Basic.EndAll == 0) && (Math.Abs(WritePointer - ReadPointer[Index]) <= delay))
                    System.Threading.Thread.Sleep(1);
            // Flag 1 means the writer has wrapped, so the gap is FIFOSize-|R-W|. With FIFOSize
            // 1000, R=998 and W=3, the gap is 5.
            if (Flag[Index] == 1)
                while ((eBridge.Basic.EndAll == 0) && ((FIFOSize -Math.Abs(ReadPointer[Index] - WritePointer)) <= delay))
                    System.Threading.Thread.Sleep(1);
            ReadPointer[Index]++;
            if (ReadPointer[Index] == FIFOSize)
            {
                ReadPointer[Index] = 0;
                Flag[Index] = 0;
            }
            // The value returned is the pointer after the advance.
            return ReadPointer[Index];
        }
        public void FFT(int n, int ChannelNumber)
        {
            double Spectral_Resolution = 2 * Math.PI / 2000;
            // This is the slot leaving the 2000-sample window, wrapped around the ring; it stays
            // in range only when FIFOSize is at least 2000.
            int N500Post = n - 2000;
            if (N500Post < 0)
                N500Post = N500Post + FIFOSize;
            // Adds the new absolute value and drops the one leaving the window, then stores the
            // total in row 510. SumABS[0] is shared by all channels and by AUC.
            SumABS[0] = SumABS[0] + Math.Abs(AnalogChannel[ChannelNumber, n]) - Math.Abs(AnalogChannel[ChannelNumber, N500Post]);
            AnalogChannel[510, n] = SumABS[0];
            for (int i = 0; i < 500; i++)
            {
                // The phase uses the absolute index n, not the position inside the window.
                Double DataInv = (double)i * n;
                FFTReal[i, n] = Math.Cos(Spectral_Resolution * DataInv) * AnalogChannel[ChannelNumber, n];
                FFTImg[i, n] = Math.Sin(Spectral_Resolution * DataInv) * AnalogChannel[ChannelNumber, n];
                SumReal[i] = SumReal[i] + FFTReal[i, n] - FFTReal[i, N500Post];
                SumImg[i] = SumImg[i] + FFTImg[i, n] - FFTImg[i, N500Post];
                // Only every fourth slot, where n%4 equals the channel, gets magnitudes, written
                // to rows 4 to 503.
                if(n%4== ChannelNumber)
                {
                    int FFT = (int)Math.Round(Math.Pow(Math.Pow(SumReal[i] * 2 / 10000, 2) + Math.Pow(SumImg[i] * 2 / 10000, 2), 0.5));
                    AnalogChannel[i+4, n] = FFT;
                }
            }
        }
        /// <summary>
        /// Updates only the running absolute sum, with the same window and row 510 as FFT.
        /// </summary>
        public void AUC(int n, int ChannelNumber)
        {
            int N500Post = n - 2000;
            if (N500Post < 0)
                N500Post = N500Post + FIFOSize;
            SumABS[0] = SumABS[0] +Math.Abs( AnalogChannel[ChannelNumber, n]) - Math.Abs( AnalogChannel[ChannelNumber, N500Post]);
            AnalogChannel[510, n] = SumABS[0];
        }

    }
}
