/*
 * Decodes one packet from DAQ1.DAQFIFO1 into DAQ1.DecodeFIFO: a four-byte header with a 16-bit
 * counter and a battery byte, a hundred samples of unsigned 16-bit values per channel, and a
 * three-byte footer. A counter gap is filled first with copies of LastValue, a hundred per lost
 * packet, to match the packet size.
 */
using System;


namespace eBridge
{
    public class DataDecoding_SBd2015H :DataDecoding
    {
        public override void DecodeReceivedData()
        {
            int i, j;

            byte[] Data4 = new Byte[100];
            int PacketCounterRx = 0;
            Double BatteryLevelUnfiltered = 0;



            Data4[3] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            // The counter comes from the first two bytes, high byte first, e.g. 0x00 then 0xFF
            // gives 255.
            PacketCounterRx = 256 * (int)Convert.ToUInt32(Data4[3]) + (int)Convert.ToUInt32(Data4[2]);

            // Battery Level: 1 Byte
            BatteryLevelUnfiltered = Convert.ToUInt32(Data4[0]);
            BatteryLevelCounter = BatteryLevelCounter + 1;
            BatteryLevel1 = BatteryLevel1 + BatteryLevelUnfiltered;
            // The battery byte is averaged over 100 packets: the sum divided by 10000 is the mean
            // over 100.
            if (BatteryLevelCounter >= 100)
            {
                BatteryLevel = BatteryLevel1 / (100 * 100);
                BatteryLevel1 = 0;
                BatteryLevelCounter = 0;
            }

            //--------------------PacketLoss-------------------------------------------------
            int PacketCounterDiff = PacketCounterRx - PacketCounter;
            // E.g. expected 65534 and received 0 gives -65534 + 65536 = 2 lost packets, so 200
            // samples are filled.
            if (PacketCounterDiff < 0) PacketCounterDiff += 65536;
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
                    // A lost packet is filled with a hundred samples, the same count as a received
                    // packet, which keeps DAQ1.Time and DecodeFIFO aligned with the counter.
                    for (int i2 = 0; i2 < 100; i2++)
                    {
                        for (int i1 = 0; i1 < DAQ1.DAQProperties1.NumberOfChannels; i1++)
                        {
                            DAQ1.DecodeFIFO.DataChannel[i1, DAQ1.DecodeFIFO.WritePointer] = LastValue[i1];
                        }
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

            for (j = 0; j < 100; j++)
            {
                for (i = 0; i < DAQ1.DAQProperties1.NumberOfChannels; i++)
                {
                    // Unlike the header, each channel arrives low byte first: 0x2C then 0x01 gives
                    // 300. Values span 0 to 65535 with no sign conversion.
                    Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    DataOut[i] = (int)(256 * (Convert.ToUInt32(Data4[1]) & 0b11111111) + Convert.ToUInt32(Data4[0]));

                    // Each value is stored at once and copied to LastValue for a later fill.
                    DAQ1.DecodeFIFO.DataChannel[i, DAQ1.DecodeFIFO.WritePointer] = DataOut[i];
                    LastValue[i] = DataOut[i];
                    
                }

                // The step is 1000 / sampleRate per sample, e.g. 1 at a sampleRate of 1000.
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
