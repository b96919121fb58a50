/*
 * Decodes one packet from DAQ1.DAQFIFO1 into DAQ1.DecodeFIFO, using the same header, battery
 * averaging, loss fill and footer as a ten-sample packet layout. Each sample is one byte for the
 * last channel, kept whole, followed by 24-bit signed values for the other channels, which are
 * stored with their sign reversed. The last channel is written straight to DecodeFIFO, so
 * LastValue is updated only for the other channels.
 */
using System;
using System.Linq;


namespace eBridge
{
    public class DataDecoding_SBd2015F_InvertSignal :DataDecoding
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
            // With the counter at -1 no average exists yet, so the first battery byte is shown
            // directly, divided by 100.
            if (BatteryLevelCounter == -1) BatteryLevel = ((double)BatteryLevelUnfiltered) / 100;
            BatteryLevelCounter = BatteryLevelCounter + 1;
            BatteryLevel1 = BatteryLevel1 + BatteryLevelUnfiltered;
            // The window is sampleRate / 5 packets, e.g. 50 bytes at a sampleRate of 250, summed
            // and divided by 100 * 50.
            if (BatteryLevelCounter >= DAQ1.DAQProperties1.sampleRate / 5.0)
            {
                BatteryLevel = BatteryLevel1 / (100.0 * DAQ1.DAQProperties1.sampleRate / 5.0); //100=scaling of Batterylevel from 1-255 to 0.01-2.55
                BatteryLevel1 = 0;
                BatteryLevelCounter = 0;
            }
            //..............................
            Int32 PacketCounterDiff = PacketCounterRx - PacketCounter;
            if (PacketCounterDiff < 0) PacketCounterDiff += 65536;
            // E.g. expected 65535 and received 1 gives -65534 + 65536 = 2 lost packets. Received 5
            // with 10 expected gives 65531, so the counter resyncs.
            if (PacketCounterDiff >= 32768)
            {
                PacketCounter = PacketCounterRx;
                PacketCounterDiff = 0;
            }
            //--------------------PacketLoss-------------------------------------------------
            if (PacketCounterDiff != 0)
            {
                NumLossPackets += PacketCounterDiff;
                // Each lost packet yields ten samples of LastValue. For the last channel that is
                // whatever LastValue already held, because this method never sets it.
                for (Int32 LossCounter = 0; LossCounter < PacketCounterDiff; LossCounter++)
                {
                    for (int i2 = 0; i2 < 10; i2++)
                    {
                        for (int i1 = 0; i1 < DAQ1.DAQProperties1.NumberOfChannels; i1++)
                        {
                            DAQ1.DecodeFIFO.DataChannel[i1, DAQ1.DecodeFIFO.WritePointer] = LastValue[i1];
                        }
                        DAQ1.Time += (1000 / (double)DAQ1.DAQProperties1.sampleRate);
                        DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                        DAQ1.DecodeFIFO.AddWritePointer();
                    }
                    // After the fill PacketCounter equals the received counter, and the step below
                    // makes it the next expected one.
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
                // The mask keeps all eight bits, so this channel spans 0 to 255 and is not
                // inverted.
                DAQ1.DecodeFIFO.DataChannel[DAQ1.DAQProperties1.NumberOfChannels - 1, DAQ1.DecodeFIFO.WritePointer] = Data4[0] & 0b11111111;

                for (i = 0; i < DAQ1.DAQProperties1.NumberOfChannels-1; i++)
                {
                    Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    DataOut[i] = (int)(65536 * Convert.ToUInt32(Data4[2]) + Convert.ToUInt32(Data4[1]) * 256 + Convert.ToUInt32(Data4[0]));
                    if (DataOut[i] > 8388607) //==>Negative
                    {
                        DataOut[i] = (int)(DataOut[i] - 16777216);
                    }
                }

                // Negation reverses the polarity of the 24-bit channels in both DecodeFIFO and
                // LastValue, e.g. -2 is stored as 2. The value -8388608 becomes 8388608, which is
                // still within int range.
                for (i = 0; i < DAQ1.DAQProperties1.NumberOfChannels-1; i++)
                {
                    DAQ1.DecodeFIFO.DataChannel[i, DAQ1.DecodeFIFO.WritePointer] = -DataOut[i];
                    LastValue[i] = -DataOut[i];
                }

                // Time advances by 1000 / sampleRate per sample before the write pointer moves.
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
