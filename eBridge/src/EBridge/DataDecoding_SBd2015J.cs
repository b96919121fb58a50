/*
 * Decodes one packet from DAQ1.DAQFIFO1 into DAQ1.DecodeFIFO: a four-byte header with a 16-bit
 * counter and a battery byte, then ten samples, then a three-byte footer. Each sample carries two
 * single-byte channels, stored at the last two indexes, followed by 24-bit signed values for the
 * rest. Every channel is stored negated, in DecodeFIFO and LastValue alike. Gaps are filled first
 * with ten copies of LastValue per lost packet.
 */
using System;
using System.Linq;

namespace eBridge
{
    public class DataDecoding_SBd2015J : DataDecoding
    {
        public override void DecodeReceivedData()
        {

            int i, j;

            byte[] Data4 = new Byte[100];
            Int32 PacketCounterRx = 0;
            double BatteryLevelUnfiltered = 0;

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
            // BatteryLevelCounter at -1 means no average exists yet, so the first byte is shown
            // directly, e.g. 150 gives 1.5.
            if (BatteryLevelCounter == -1) BatteryLevel = ((double)BatteryLevelUnfiltered) / 100;
            BatteryLevelCounter = BatteryLevelCounter + 1;
            BatteryLevel1 = BatteryLevel1 + BatteryLevelUnfiltered;
            // The window is sampleRate / 5 packets; with a sampleRate of 1000 it is 200. The sum
            // is divided by 100 * 200 to give the mean over 100.
            if (BatteryLevelCounter >= DAQ1.DAQProperties1.sampleRate / 5.0)
            {
                BatteryLevel = BatteryLevel1 / (100.0 * DAQ1.DAQProperties1.sampleRate / 5.0); //100=scaling of Batterylevel from 1-255 to 0.01-2.55
                BatteryLevel1 = 0;
                BatteryLevelCounter = 0;
            }
            //..............................

            //--------------------PacketLoss-------------------------------------------------
            Int32 PacketCounterDiff = (PacketCounterRx - PacketCounter) & 0xFFFF;
            // Masking with 0xFFFF gives the difference modulo 65536, e.g. expected 65535 and
            // received 2 gives -65533, masked to 3.
            if (PacketCounterDiff >= 0x8000)
            {
                PacketCounter = PacketCounterRx;
                PacketCounterDiff = 0;
            }
            // A zero difference skips the fill. A counter behind the expected one resyncs
            // PacketCounter; only a forward gap, also across the wrap, inserts samples.
            if (PacketCounterDiff != 0)
            {
                NumLossPackets += PacketCounterDiff;
                for (Int32 LossCounter = 0; LossCounter < PacketCounterDiff; LossCounter++)
                {
                    for (int i2 = 0; i2 < 10; i2++)
                    {
                        for (int i1 = 0; i1 < DAQ1.DAQProperties1.NumberOfChannels; i1++)
                        {
                            DAQ1.DecodeFIFO.DataChannel[i1, DAQ1.DecodeFIFO.WritePointer] = LastValue[i1];
                        }
                        // Every slot adds 1000 / sampleRate to DAQ1.Time, e.g. 4 at a sampleRate
                        // of 250.
                        DAQ1.Time += (1000 / (double)DAQ1.DAQProperties1.sampleRate);
                        DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                        DAQ1.DecodeFIFO.AddWritePointer();
                    }
                    // The fill leaves PacketCounter at the received counter, and the step below
                    // then points it at the next one.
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
                // The first byte of a sample goes to the second-last channel and the next byte to
                // the last channel. Each is kept whole, 0 to 255, and NumberOfChannels must be at
                // least 2.
                DataOut[DAQ1.DAQProperties1.NumberOfChannels - 2] = Data4[0] & 0b11111111;

                Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                DataOut[DAQ1.DAQProperties1.NumberOfChannels - 1] = Data4[1] & 0b11111111;

                for (i = 0; i < DAQ1.DAQProperties1.NumberOfChannels-2; i++)
                {
                    Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    // This is 24-bit two's complement, high byte first: 7F FF FF is 8388607 and
                    // stays positive, while 80 00 00 becomes -8388608.
                    DataOut[i] = (int)(65536 * Convert.ToUInt32(Data4[2]) + Convert.ToUInt32(Data4[1]) * 256 + Convert.ToUInt32(Data4[0]));
                    if (DataOut[i] > 8388607) //==>Negative
                    {
                        DataOut[i] = (int)(DataOut[i] - 16777216);
                    }
                }

                for (i = 0; i < DAQ1.DAQProperties1.NumberOfChannels; i++)
                {
                    // Negation also covers the two byte channels, so they are stored as 0 to -255.
                    DAQ1.DecodeFIFO.DataChannel[i, DAQ1.DecodeFIFO.WritePointer] = -DataOut[i];
                    LastValue[i] = -DataOut[i];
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
