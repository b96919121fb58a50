/*
 * Decodes one packet from DAQ1.DAQFIFO1 into DAQ1.DecodeFIFO: a four-byte header with a 16-bit
 * counter and a battery byte, then ten samples, then a three-byte footer. Lost packets, found from
 * the counter gap, are filled first with ten copies of LastValue each. Each sample is one status
 * byte for the last channel followed by 24-bit signed values for the other channels.
 */
using System;
using System.Linq;


namespace eBridge
{
    public class DataDecoding_SBd2015F :DataDecoding
    {
        public override void DecodeReceivedData()
        {
            int i, j;

            byte[] Data4 = new Byte[100];
            Int32 PacketCounterRx = 0;
            double BatteryLevelUnfiltered=0;

            //--------Byte0-------
            Data4[3] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            //--------Byte1-------
            Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            //--------Byte2-------
            Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            //--------Byte3-------
            Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            //------------PacketCounter---------------
            PacketCounterRx = 256 * (Int32)Convert.ToUInt32(Data4[3]) + (Int32)Convert.ToUInt32(Data4[2]);

            //------------Battery Level---------------
            BatteryLevelUnfiltered = Convert.ToUInt32(Data4[0]);
            // A counter of -1 means no reading yet, so the first byte is shown at once, divided by
            // 100; a byte of 200 gives 2.0.
            if (BatteryLevelCounter == -1) BatteryLevel = ((double)BatteryLevelUnfiltered) / 100;
            BatteryLevelCounter = BatteryLevelCounter + 1;
            BatteryLevel1 = BatteryLevel1 + BatteryLevelUnfiltered;
            // The window is sampleRate / 5 packets, e.g. 100 packets for a sampleRate of 500. The
            // sum is divided by 100 times that count, which gives the window mean over 100.
            if (BatteryLevelCounter >= DAQ1.DAQProperties1.sampleRate / 5.0)
            {
                BatteryLevel = BatteryLevel1 / (100.0 * DAQ1.DAQProperties1.sampleRate / 5.0); //100=scaling of Batterylevel from 1-255 to 0.01-2.55
                BatteryLevel1 = 0;
                BatteryLevelCounter = 0;
            }
            //..............................
            Int32 PacketCounterDiff = PacketCounterRx - PacketCounter;
            if (PacketCounterDiff < 0) PacketCounterDiff += 65536;
            // Across the wrap the difference stays small and positive: expected 65535 and received
            // 1 gives 2. A counter that is behind, e.g. 5 when 10 is expected, gives 65531 and
            // resyncs without a fill.
            if (PacketCounterDiff >= 32768)
            {
                PacketCounter = PacketCounterRx;
                PacketCounterDiff = 0;
            }
            //--------------------PacketLoss-------------------------------------------------
            if (PacketCounterDiff != 0)
            {
                NumLossPackets += (int)PacketCounterDiff;
                // Each lost packet becomes ten samples, so DecodeFIFO and DAQ1.Time keep one slot
                // per expected sample. PacketCounter reaches the received counter, and the step
                // after the fill points it at the next one.
                for (Int32 LossCounter = 0; LossCounter < PacketCounterDiff; LossCounter++)
                {
                    for (int i2 = 0; i2 < 10; i2++)
                    {
                        for (int i1 = 0; i1 < DAQ1.DAQProperties1.NumberOfChannels; i1++)
                        {
                            DAQ1.DecodeFIFO.DataChannel[i1, DAQ1.DecodeFIFO.WritePointer] = LastValue[i1];
                        }
                        // One sample period is 1000 / sampleRate, e.g. 2 at a sampleRate of 500.
                        // The cast to double keeps the fraction.
                        DAQ1.Time += (1000 / (double)DAQ1.DAQProperties1.sampleRate);
                        DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                        DAQ1.DecodeFIFO.AddWritePointer();
                    }
                    PacketCounter++;
                    if (PacketCounter > 65535) PacketCounter = 0;
                }
            }
            PacketCounter++;
            if (PacketCounter > 65535) PacketCounter = 0;

            //------------------------------------------------
            for (j = 0; j < 10; j++)
            {
                Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                // Only the low four bits are kept for the last channel, giving 0 to 15. This byte
                // is read before the other channels of the sample.
                DataOut[DAQ1.DAQProperties1.NumberOfChannels - 1] = Data4[0] & 0b00001111;

                for (i = 0; i < DAQ1.DAQProperties1.NumberOfChannels-1; i++)
                {
                    Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    DataOut[i] = (int)(65536 * Convert.ToUInt32(Data4[2]) + Convert.ToUInt32(Data4[1]) * 256 + Convert.ToUInt32(Data4[0]));
                    // Values above 8388607 are negative in 24-bit two's complement: 800000 hex is
                    // 8388608, and subtracting 16777216 gives -8388608.
                    if (DataOut[i] > 8388607) //==>Negative
                    {
                        DataOut[i] = (int)(DataOut[i] - 16777216);
                    }
                }

                for (i = 0; i < DAQ1.DAQProperties1.NumberOfChannels; i++)
                {
                    DAQ1.DecodeFIFO.DataChannel[i, DAQ1.DecodeFIFO.WritePointer] = DataOut[i];
                    LastValue[i] = DataOut[i];
                }

                DAQ1.Time += (1000 / (double)DAQ1.DAQProperties1.sampleRate);
                DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                DAQ1.DecodeFIFO.AddWritePointer();
            } //packet

            //-----------Footer-----------------
            Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            //-----------Footer-----------------
            j = (int)(Math.Pow(256, 2) * Convert.ToUInt32(Data4[2]) + 256 * Convert.ToUInt32(Data4[1])
                       + Convert.ToUInt32(Data4[0]));
        }//Data extraction loop
    }
}
