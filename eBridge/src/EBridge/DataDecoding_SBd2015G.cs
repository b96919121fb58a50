/*
 * Decodes one packet from DAQ1.DAQFIFO1 into DAQ1.DecodeFIFO: a four-byte header with a 16-bit
 * counter and a battery byte, then ten samples, then a three-byte footer. A counter gap is filled
 * first with ten copies of LastValue per lost packet. Every channel of a received sample is stored
 * negated, and the same negated value goes to LastValue, so filled samples match the sign of
 * received ones.
 */
using System;


namespace eBridge
{
    public class DataDecoding_SBd2015G :DataDecoding
    {
        public override void DecodeReceivedData()
        {
            int i, j;


            byte[] Data4 = new Byte[100];
            int PacketCounterRx = 0;
            Double BatteryLevelUnfiltered = 0;



            // The counter is the first two header bytes, high byte first, and the battery byte is
            // the fourth.
            Data4[3] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            PacketCounterRx = 256 * (int)Convert.ToUInt32(Data4[3]) + (int)Convert.ToUInt32(Data4[2]);

            // Battery Level: 1 Byte
            BatteryLevelUnfiltered = Convert.ToUInt32(Data4[0]);
            // The window is fixed at 100 packets: the sum divided by 10000 is the mean over 100,
            // e.g. a constant 180 gives 1.8.
            BatteryLevelCounter = BatteryLevelCounter + 1;
            BatteryLevel1 = BatteryLevel1 + BatteryLevelUnfiltered;
            if (BatteryLevelCounter >= 100)
            {
                BatteryLevel = BatteryLevel1 / (100 * 100);
                BatteryLevel1 = 0;
                BatteryLevelCounter = 0;
            }

            //--------------------PacketLoss-------------------------------------------------
            int PacketCounterDiff = PacketCounterRx - PacketCounter;
            // A difference across the wrap is taken modulo 65536; a counter behind the expected
            // one resyncs PacketCounter to the received counter, and no fill is written for it.
            if (PacketCounterDiff < 0) PacketCounterDiff += 65536;
            if (PacketCounterDiff >= 32768)
            {
                PacketCounter = PacketCounterRx;
                PacketCounterDiff = 0;
            }
            if (PacketCounterDiff != 0)
            {
                NumLossPackets += PacketCounterDiff;
                // E.g. expected 100 and received 103 gives 3 lost packets and 30 filled samples.
                // PacketCounter is left at 103 before the step for the received packet.
                for (int LossCounter = 0; LossCounter < PacketCounterDiff; LossCounter++)
                {
                    for (int i2 = 0; i2 < 10; i2++)
                    {
                        for (int i1 = 0; i1 < DAQ1.DAQProperties1.NumberOfChannels; i1++)
                        {
                            DAQ1.DecodeFIFO.DataChannel[i1, DAQ1.DecodeFIFO.WritePointer] = LastValue[i1];
                        }
                        // Each slot, filled or received, adds 1000 / sampleRate to DAQ1.Time.
                        DAQ1.Time += (1000 / (double)DAQ1.DAQProperties1.sampleRate);
                        DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                        DAQ1.DecodeFIFO.AddWritePointer();
                    }
                    PacketCounter++;
                    if (PacketCounter > 65535) PacketCounter = 0;

                }
            }
            //--------------------PacketLoss--------------------------------------------------

            PacketCounter++;
            if (PacketCounter > 65535) PacketCounter = 0;

            //------------------------------------------------

            for (j = 0; j < 10; j++)
            {
                // The last and second-last channels are 16-bit values, high byte first, and are
                // read before the rest. NumberOfChannels must be at least 3 for these indexes.
                Data4[4] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                Data4[3] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                DataOut[DAQ1.DAQProperties1.NumberOfChannels-1] = (int)(256 * Convert.ToUInt32(Data4[4]) + Convert.ToUInt32(Data4[3]));

                Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                DataOut[DAQ1.DAQProperties1.NumberOfChannels-2] = (int)(256 * Convert.ToUInt32(Data4[2]) + Convert.ToUInt32(Data4[1]));

                Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                // The full byte is kept for the third-last channel, giving 0 to 255.
                DataOut[DAQ1.DAQProperties1.NumberOfChannels - 3] = Data4[0] & 0b11111111;



                for (i = 0; i < DAQ1.DAQProperties1.NumberOfChannels-3; i++)
                {
                    Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    // This is 24-bit two's complement, high byte first: FF FF FF gives 16777215,
                    // which becomes -1 after subtracting 16777216.
                    DataOut[i] = (int)(65536 * Convert.ToUInt32(Data4[2]) + Convert.ToUInt32(Data4[1]) * 256 + Convert.ToUInt32(Data4[0]));
                    if (DataOut[i] > 8388607)
                    {
                        DataOut[i] = (int)(DataOut[i] - 16777216);
                    }
                }

                for (i = 0; i < DAQ1.DAQProperties1.NumberOfChannels; i++)
                {
                    // Negation covers all channels, so the unsigned 16-bit and byte channels
                    // become zero or negative, e.g. 300 is stored as -300.
                    DAQ1.DecodeFIFO.DataChannel[i, DAQ1.DecodeFIFO.WritePointer] = -DataOut[i];
                    LastValue[i] = -DataOut[i];
                }

                DAQ1.Time += (1000 / (double)DAQ1.DAQProperties1.sampleRate);
                DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                DAQ1.DecodeFIFO.AddWritePointer();
            } //packet


            // The footer bytes combine high byte first into a 24-bit value in j.
            Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            //-----------Footer-----------------
            j = (int)(Math.Pow(256, 2) * Convert.ToUInt32(Data4[2]) + 256 * Convert.ToUInt32(Data4[1])
                      + Convert.ToUInt32(Data4[0]));

        }//Data extraction loop
    }
}
