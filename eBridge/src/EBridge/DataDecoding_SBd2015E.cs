/*
 * Decodes one packet from DAQ1.DAQFIFO1 into DAQ1.DecodeFIFO: a four-byte header with a 16-bit
 * counter and a battery byte, then ten samples, then a three-byte footer. A forward gap in the
 * counter is filled first with copies of LastValue, ten samples per lost packet. Each written slot
 * advances DAQ1.Time by one sample period and gets a DcMicroVolt call before the write pointer
 * moves.
 */
using System;


namespace eBridge
{
    public class DataDecoding_SBd2015E :DataDecoding
    {
        public override void DecodeReceivedData()
        {
            int i, j;


            byte[] Data4 = new Byte[100];
            int PacketCounterRx = 0;
            Double BatteryLevelUnfiltered = 0;



            // Header bytes come one per ReadNextMatch(1) call. The first two form the counter with
            // the high byte first, e.g. 0x01 then 0x2C gives 300.
            Data4[3] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            PacketCounterRx = 256 * (int)Convert.ToUInt32(Data4[3]) + (int)Convert.ToUInt32(Data4[2]);

            // Battery Level: 1 Byte
            BatteryLevelUnfiltered = Convert.ToUInt32(Data4[0]);
            // Battery bytes are summed over 100 packets. Dividing the sum by 100 * 100 gives the
            // mean over 100, e.g. 100 bytes of 250 give 2.5.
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
            // A negative difference after a wrap is taken modulo 65536; a counter behind the
            // expected one, as after a device restart, resyncs PacketCounter without a fill.
            if (PacketCounterDiff < 0) PacketCounterDiff += 65536;
            // E.g. expected 10 and received 5 gives -5 + 65536 = 65531, which resyncs. Expected
            // 65535 and received 1 gives 2 lost packets.
            if (PacketCounterDiff >= 32768)
            {
                PacketCounter = PacketCounterRx;
                PacketCounterDiff = 0;
            }
            if (PacketCounterDiff != 0)
            {
                NumLossPackets += PacketCounterDiff;
                for (int LossCounter = 0; LossCounter < PacketCounterDiff; LossCounter++)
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
                    // Stepping PacketCounter once per filled packet, with the 65535 to 0 wrap,
                    // leaves it equal to the received counter. The step after the fill then makes
                    // it the counter expected next.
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
                // Each sample begins with the last and second-last channels as unsigned 16-bit
                // values, high byte first. NumberOfChannels must be at least 3 for these indexes.
                Data4[4] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                Data4[3] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                DataOut[DAQ1.DAQProperties1.NumberOfChannels - 1] = (int)(256 * Convert.ToUInt32(Data4[4]) + Convert.ToUInt32(Data4[3]));

                Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                DataOut[DAQ1.DAQProperties1.NumberOfChannels - 2] = (int)(256 * Convert.ToUInt32(Data4[2]) + Convert.ToUInt32(Data4[1]));

                Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                // Only the low four bits are kept, so this channel spans 0 to 15.
                DataOut[DAQ1.DAQProperties1.NumberOfChannels - 3] = Data4[0] & 0b00001111;



                // The other channels are 24-bit two's complement, high byte first: FF FF FE gives
                // 16777214, and subtracting 16777216 gives -2.
                for (i = 0; i < DAQ1.DAQProperties1.NumberOfChannels - 3; i++)
                {
                    Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    DataOut[i] = (int)(65536 * Convert.ToUInt32(Data4[2]) + Convert.ToUInt32(Data4[1]) * 256 + Convert.ToUInt32(Data4[0]));
                    if (DataOut[i] > 8388607)
                    {
                        DataOut[i] = DataOut[i] - 16777216;
                    }
                }

                // LastValue keeps this sample so a later lost packet can be filled with it.
                for (i = 0; i < DAQ1.DAQProperties1.NumberOfChannels; i++)
                {
                    DAQ1.DecodeFIFO.DataChannel[i, DAQ1.DecodeFIFO.WritePointer] = DataOut[i];
                    LastValue[i] = DataOut[i];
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
