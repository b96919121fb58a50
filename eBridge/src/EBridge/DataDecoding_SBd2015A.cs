/*
 * Decodes one 2015_A packet from DAQ1.DAQFIFO1 into DAQ1.DecodeFIFO. The packet holds a four-byte
 * header, then 10 samples, then three trailing bytes. The header's power reading feeds a
 * 100-packet sum that sets BatteryLevel. Before the new samples are written, any gap in the
 * header's 16-bit counter is filled with copies of LastValue. Every written sample advances
 * DAQ1.Time, calls DcMicroVolt on its slot and then moves the write pointer. PacketCounter,
 * LastValue and the battery sums persist between calls, so packets must be decoded in arrival
 * order.
 */
using System;

namespace eBridge
{
    public class DataDecoding_SBd2015A : DataDecoding
    {

        /// <summary>
        /// Decode Sb Data 2015_A
        /// </summary>
        public override void DecodeReceivedData()
        {

            Byte[] data4 = new Byte[100];
            int rr = 0;
            Double raw_power = 0;

            int j;

            // The counter arrives high byte first: bytes 0x01 then 0x02 give rr = 258.
            data4[3] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            rr = 256 * Convert.ToInt32(data4[3]) + Convert.ToInt32(data4[2]);
            // The low nibble of the third byte gives the top four bits and the fourth byte the
            // rest, so the reading spans 0 to 4095; for example, 0x1A and 0x05 give 2565.
            raw_power = 256 * ((Convert.ToUInt32(data4[1]) & 0xf)) + (Convert.ToUInt32(data4[0]));
            //Number of Packets Lost
            BatteryLevelCounter++;
            BatteryLevel1 = BatteryLevel1 + raw_power;
            if (BatteryLevelCounter >= 100)
            {
                // After 100 packets the summed readings are offset and scaled by the two
                // constants, so BatteryLevel changes only once per 100 packets.
                BatteryLevel = BatteryLevel1;
                BatteryLevel = (BatteryLevel - 134352) / 22392;
                BatteryLevel1 = 0.0;
                BatteryLevelCounter = 0;
            }

            // Masking to 16 bits lets a gap cross the counter wrap: an expected 65535 and an rr of
            // 2 give 3 missing packets.
            int lostpackets = (rr - PacketCounter) & 0xFFFF;
            if (lostpackets >= 0x8000)
            {
                // Duplicate or out-of-order packet: resync to the received counter without filling.
                PacketCounter = rr;
                lostpackets = 0;
            }
            if (lostpackets != 0)
            {
                NumLossPackets = NumLossPackets + lostpackets;
                // Each missing packet becomes 10 repeated samples, matching a received packet, so
                // DAQ1.Time stays continuous. PacketCounter steps once per packet and ends equal
                // to rr.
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

            PacketCounter++;
            if (PacketCounter > 65535)
                PacketCounter = 0;

            for (int sampleloop = 0; sampleloop < 10; sampleloop++)
            {

                //-------------------------------------

                data4[4] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                data4[3] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                // Each sample starts with three auxiliary values for the last three channels: two
                // big-endian 16-bit words, then the low nibble of one byte. NumberOfChannels must
                // therefore be at least 3.
                DataOut[(DAQ1.DAQProperties1.NumberOfChannels - 1)] = (256 * (Convert.ToInt32(data4[4])) + (Convert.ToInt32(data4[3])));

                data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                DataOut[(DAQ1.DAQProperties1.NumberOfChannels - 2)] = (256 * (Convert.ToInt32(data4[2])) + (Convert.ToInt32(data4[1])));

                data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                DataOut[(DAQ1.DAQProperties1.NumberOfChannels - 3)] = data4[0] & 0xf;
                for (int channelloop = 0; channelloop < (DAQ1.DAQProperties1.NumberOfChannels - 3); channelloop++)
                {
                    data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);

                    // The remaining channels are 24-bit big-endian values. Values above 0x7FFFFF
                    // have 0xFFFFFF subtracted, so 0xFFFFFE becomes -1.
                    DataOut[channelloop] = 65536 * (Convert.ToInt32(data4[2])) + (256 * (Convert.ToInt32(data4[1])) + (Convert.ToInt32(data4[0])));
                    if (DataOut[channelloop] > 0x7fffff)
                        DataOut[channelloop] = DataOut[channelloop] - 0xffffff;
                }
                for (int ChannelLoop = 0; ChannelLoop < DAQ1.DAQProperties1.NumberOfChannels; ChannelLoop++)
                {
                    DAQ1.DecodeFIFO.DataChannel[ChannelLoop, DAQ1.DecodeFIFO.WritePointer] = DataOut[ChannelLoop];
                    LastValue[ChannelLoop] = DataOut[ChannelLoop];
                }

                // Each sample adds 1000 / sampleRate to DAQ1.Time; a sampleRate of 500 adds 2.0.
                DAQ1.Time = DAQ1.Time + (1000.0 / DAQ1.DAQProperties1.sampleRate);
                DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                DAQ1.DecodeFIFO.AddWritePointer();

                //-------------------------------------
            }
            // The three trailing bytes are read so the whole packet is consumed before the next
            // call reads a header.
            data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            j = Convert.ToInt32(Math.Pow(256, 2) * Convert.ToUInt32(data4[2]) + 256 * Convert.ToUInt32(data4[1]) + Convert.ToUInt32(data4[0]));
        }
    }
}
