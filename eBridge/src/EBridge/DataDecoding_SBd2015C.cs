/*
 * Decodes one 2015_C packet from DAQ1.DAQFIFO1 into DAQ1.DecodeFIFO. The packet holds a header
 * with a 16-bit counter and a 12-bit power reading, then 10 samples in which every channel is a
 * 24-bit value, then three trailing bytes. Power readings are summed over 100 packets into
 * BatteryLevel. Counter gaps are filled from LastValue before the new samples are stored.
 * PacketCounter, LastValue and the battery sums carry over between calls, so packets must arrive
 * in order.
 */
using System;

namespace eBridge
{
    public class DataDecoding_SBd2015C : DataDecoding
    {

        /// <summary>
        /// Decode Sb Data 2015_C
        /// </summary>
        public override void DecodeReceivedData()
        {

            Byte[] data4 = new Byte[100];
            int rr = 0;
            Double raw_power = 0;

            int i;

            data4[3] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            // Counter bytes come high first: 0x00 then 0x2A give rr = 42.
            rr = 256 * Convert.ToInt32(data4[3]) + Convert.ToInt32(data4[2]);
            // Only the low nibble of the third byte counts, above the fourth byte, giving 0 to
            // 4095.
            raw_power = 256 * ((Convert.ToUInt32(data4[1]) & 0xf)) + (Convert.ToUInt32(data4[0]));
            //Number of Packets Lost
            BatteryLevelCounter++;
            BatteryLevel1 = BatteryLevel1 + raw_power;
            if (BatteryLevelCounter >= 100)
            {
                // The 100-reading sum is converted with the fixed offset and divisor, then both
                // accumulators restart from zero.
                BatteryLevel = BatteryLevel1;
                BatteryLevel = (BatteryLevel - 134352) / 22392;
                BatteryLevel1 = 0.0;
                BatteryLevelCounter = 0;
            }

            // Each missing packet is filled with 10 copies of the last output. A counter behind
            // the expected one resyncs PacketCounter and is not filled.
            int lostpackets = (rr - PacketCounter) & 0xFFFF;
            if (lostpackets >= 0x8000)
            {
                PacketCounter = rr;
                lostpackets = 0;
            }
            if (lostpackets != 0)
            {
                NumLossPackets = NumLossPackets + lostpackets;
                // PacketCounter advances once per filled packet, so after the loop it matches rr
                // and the step below moves it past this packet.
                for (int Lost = 0; Lost < lostpackets; Lost++)
                {
                    for (int Lostsample = 0; Lostsample < 10; Lostsample++)
                    {
                        for (int lostchannel = 0; lostchannel < DAQ1.DAQProperties1.NumberOfChannels; lostchannel++)
                        {

                            DAQ1.DecodeFIFO.DataChannel[lostchannel, DAQ1.DecodeFIFO.WritePointer] = LastValue[lostchannel]; ;
                        }
                        DAQ1.Time = DAQ1.Time + (1000.0 / DAQ1.DAQProperties1.sampleRate);
                        DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                        DAQ1.DecodeFIFO.AddWritePointer();
                    }
                    PacketCounter++;
                    if (PacketCounter > 65535)
                        PacketCounter = 0;
                }
            }

            // The counter wraps from 65535 to 0, mirroring the 16-bit field.
            PacketCounter++;
            if (PacketCounter > 65535)
                PacketCounter = 0;

            for (int sampleloop = 0; sampleloop < 10; sampleloop++)
            {

                //-------------------------------------


                for (int channelloop = 0; channelloop < (DAQ1.DAQProperties1.NumberOfChannels); channelloop++)
                {
                    // Bytes arrive most significant first: 0x00, 0x01, 0x00 give 256. Values above
                    // 0x7FFFFF have 0xFFFFFF subtracted.
                    data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);

                    DataOut[channelloop] = 65536 * (Convert.ToInt32(data4[2])) + (256 * (Convert.ToInt32(data4[1])) + (Convert.ToInt32(data4[0])));
                    if (DataOut[channelloop] > 0x7fffff)
                        DataOut[channelloop] = DataOut[channelloop] - 0xffffff;
                }
                for (int ChannelLoop = 0; ChannelLoop < DAQ1.DAQProperties1.NumberOfChannels; ChannelLoop++)
                {
                    DAQ1.DecodeFIFO.DataChannel[ChannelLoop, DAQ1.DecodeFIFO.WritePointer] = DataOut[ChannelLoop];
                    // LastValue keeps the newest sample for filling a later gap.
                    LastValue[ChannelLoop] = DataOut[ChannelLoop];
                }

                // Time moves by one sample period, 1000 / sampleRate, for each stored sample.
                DAQ1.Time = DAQ1.Time + (1000.0 / DAQ1.DAQProperties1.sampleRate);
                DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                DAQ1.DecodeFIFO.AddWritePointer();

                //-------------------------------------
            }
            // The trailing three bytes are read so the next call starts at the following header.
            data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            i = Convert.ToInt32(Math.Pow(256, 2) * Convert.ToUInt32(data4[2]) + 256 * Convert.ToUInt32(data4[1]) + Convert.ToUInt32(data4[0]));
        }
    }
}
