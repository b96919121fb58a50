/*
 * Decodes one packet per call from DAQ1.DAQFIFO1: a 16-bit big-endian packet counter, then 50
 * samples of 24-bit big-endian signed values per channel, then a 3-byte trailer. With 8 channels a
 * call consumes 2 + 1200 + 3 = 1205 bytes. The counter is compared with PacketCounter, and any gap
 * is filled with held LastValue samples before the received ones. Each sample, filled or received,
 * is written to the DecodeFIFO slot at WritePointer. Then Time advances, DcMicroVolt is called for
 * that slot and AddWritePointer moves on.
 */
using System;

namespace eBridge
{
    /// <summary>
    /// Same layout and handling as 2015_B: packets of 50 samples with one 24-bit big-endian value
    /// for every channel.
    /// </summary>
    public class DataDecoding_SBd2015B_Sorting : DataDecoding
    {

        /// <summary>
        /// Decode Sb Data 2015_B
        /// </summary>
        public override void DecodeReceivedData()
        {
        
            Byte[] data4 = new Byte[100];
            int rr = 0;
 
            int i; 

            data4[3] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            // A 2-byte counter header with no battery data.
            rr = 256 * Convert.ToInt32(data4[3]) + Convert.ToInt32(data4[2]);
            //Number of Packets Lost

            int lostpackets = (rr - PacketCounter) & 0xFFFF;
            // A difference of 0x8000 or more means the counter went backwards. For example,
            // PacketCounter 10 and rr 5 give 65531, so PacketCounter resyncs to 5 and nothing is
            // filled.
            if (lostpackets >= 0x8000)
            {
                PacketCounter = rr;
                lostpackets = 0;
            }
            if (lostpackets != 0)
            {
                NumLossPackets = NumLossPackets + lostpackets;
                // Across the wrap, PacketCounter 65535 and rr 1 give 2 lost packets and 100 held
                // samples, and PacketCounter ends at 1 before the increment below.
                for (int Lost = 0; Lost < lostpackets; Lost++)
                {
                    for (int Lostsample = 0; Lostsample < 50; Lostsample++)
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

            // Counts the packet being decoded, so PacketCounter holds the value expected in the
            // next header.
            PacketCounter++;
            if (PacketCounter > 65535)
                PacketCounter = 0;

            for (int sampleloop = 0; sampleloop < 50; sampleloop++)
            {

                //-------------------------------------

                for (int channelloop = 0; channelloop < DAQ1.DAQProperties1.NumberOfChannels; channelloop++)
                {
                    data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);

                    // Bytes arrive high byte first, so 0x01, 0x02, 0x03 give 66051.
                    DataOut[channelloop] = 65536 * (Convert.ToInt32(data4[2])) + (256 * (Convert.ToInt32(data4[1])) + (Convert.ToInt32(data4[0])));
                    // Sign conversion offsets by 0xFFFFFF, so 0x800000 becomes -0x7FFFFF.
                    if (DataOut[channelloop] > 0x7fffff)
                        DataOut[channelloop] = DataOut[channelloop] - 0xffffff;
                }
                // Copied only after all channels are decoded, so LastValue holds a complete sample
                // for loss filling.
                for (int ChannelLoop = 0; ChannelLoop < DAQ1.DAQProperties1.NumberOfChannels; ChannelLoop++)
                {
                    DAQ1.DecodeFIFO.DataChannel[ChannelLoop, DAQ1.DecodeFIFO.WritePointer] = DataOut[ChannelLoop];
                    LastValue[ChannelLoop] = DataOut[ChannelLoop];
                }

                DAQ1.Time = DAQ1.Time + (1000.0 / DAQ1.DAQProperties1.sampleRate);
                DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                DAQ1.DecodeFIFO.AddWritePointer();

                //-------------------------------------
            }
            // Trailer read only to consume its bytes.
            data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            i = Convert.ToInt32(Math.Pow(256, 2) * Convert.ToUInt32(data4[2]) + 256 * Convert.ToUInt32(data4[1]) + Convert.ToUInt32(data4[0]));
        }
    }
}
