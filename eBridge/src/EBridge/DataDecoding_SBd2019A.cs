/*
 * Decodes one 2019_A packet from DAQ1.DAQFIFO1 into DAQ1.DecodeFIFO. The header carries a 16-bit
 * counter and a one-byte power reading, and 16 samples follow. The first sample carries a full
 * 24-bit value per data channel, and each later sample carries a 16-bit difference from the
 * previous value, held per channel in OldData. The header's counter drives gap filling from
 * LastValue, and its power readings are averaged over sampleRate/5 packets into BatteryLevel.
 * Every stored value is negated. OldData, LastValue, PacketCounter and the battery sums persist
 * across calls, so packets must be decoded in order.
 */
using System;

namespace eBridge
{
    public class DataDecoding_SBd2019A : DataDecoding
    {
        /// <summary>
        /// Previous decoded value of each data channel, which later samples subtract their
        /// difference from; it allows at most 130 data channels.
        /// </summary>
        public int[] OldData = new int[130];

        /// <summary>
        /// Decode Sb Data 2019_A
        /// </summary>
        public override void DecodeReceivedData()
        {

            Byte[] data4 = new Byte[100];
            int rr = 0;
            Double raw_power = 0;

            int j;

            data4[3] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            rr = 256 * Convert.ToInt32(data4[3]) + Convert.ToInt32(data4[2]);
            // Only the fourth header byte is the power reading, 0 to 255. While
            // BatteryLevelCounter is -1, BatteryLevel is set at once to this reading divided by
            // 100.
            raw_power = (Convert.ToUInt32(data4[0]));
            //Number of Packets Lost
            if (BatteryLevelCounter == -1)
                BatteryLevel = (raw_power) / 100;
            BatteryLevelCounter++;
            BatteryLevel1 = BatteryLevel1 + raw_power;
            // The window is sampleRate/5 packets: at 500 Hz, 100 readings are summed and divided
            // by 100 * 100.
            if (BatteryLevelCounter >= (double)DAQ1.DAQProperties1.sampleRate / 5)
            {
                BatteryLevel = (BatteryLevel1 / (100 * (DAQ1.DAQProperties1.sampleRate / (double)5)));
                BatteryLevel1 = 0;
                BatteryLevelCounter = 0;
            }

            // A zero difference means the packet is in sequence. A gap across the counter wrap is
            // filled; a counter behind the expected one resyncs PacketCounter without a fill.
            int lostpackets = (rr - PacketCounter) & 0xFFFF;
            if (lostpackets >= 0x8000)
            {
                PacketCounter = rr;
                lostpackets = 0;
            }
            if (lostpackets != 0)
            {
                NumLossPackets = NumLossPackets + lostpackets;
                for (int Lost = 0; Lost < lostpackets; Lost++)
                {
                    // A missing packet is filled with 16 samples, the count a received packet
                    // holds.
                    for (int Lostsample = 0; Lostsample < 16; Lostsample++)
                    {
                        for (int lostchannel = 0; lostchannel < DAQ1.DAQProperties1.NumberOfChannels; lostchannel++)
                        {
                            DAQ1.DecodeFIFO.DataChannel[lostchannel, DAQ1.DecodeFIFO.WritePointer] = LastValue[lostchannel];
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

            for (int sampleloop = 0; sampleloop < 16; sampleloop++)
            {

                data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1); //AUX
                // Each sample starts with two bytes, AUX then Check, stored in the last two
                // channels; the data channels follow.
                DataOut[DAQ1.DAQProperties1.NumberOfChannels - 2] = data4[0] & 0xff;
                data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1); //Check
                DataOut[DAQ1.DAQProperties1.NumberOfChannels - 1] = data4[1] & 0xff;

                for (int channelloop = 0; channelloop < (DAQ1.DAQProperties1.NumberOfChannels - 2); channelloop++)
                {
                    //-------------------------------------
                    if (sampleloop == 0)
                    {
                        // The three bytes fill data4[0..2] with data4[3] cleared, so
                        // BitConverter.ToInt32 reads a 24-bit value, low byte first on a
                        // little-endian host. Values above 0x7FFFFF have 0xFFFFFF subtracted.
                        data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                        data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                        data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                        data4[3] = 0;
                        DataOut[channelloop] = BitConverter.ToInt32(data4, 0);
                        if (DataOut[channelloop] > 0x7fffff)
                            DataOut[channelloop] = DataOut[channelloop] - 0xffffff;
                        OldData[channelloop] = DataOut[channelloop];
                    }
                    else
                    {
                        data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                        data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                        // Later samples read a signed 16-bit difference, -32768 to 32767, and
                        // subtract it from the channel's previous value: a previous 1000 with
                        // bytes 0x0A, 0x00 gives 990.
                        DataOut[channelloop] = BitConverter.ToInt16(data4, 0);
                        DataOut[channelloop] = OldData[channelloop] - DataOut[channelloop];
                        OldData[channelloop] = DataOut[channelloop];
                    }
                    //-------------------------------------
                }
                for (int ChannelLoop = 0; ChannelLoop < (DAQ1.DAQProperties1.NumberOfChannels) ; ChannelLoop++)
                {
                    // All channels, AUX and Check included, are stored negated. LastValue keeps
                    // the negated value, so gap fills repeat exactly what was output.
                    DAQ1.DecodeFIFO.DataChannel[ChannelLoop, DAQ1.DecodeFIFO.WritePointer] = -DataOut[ChannelLoop];
                    LastValue[ChannelLoop] = -DataOut[ChannelLoop];
                }
                // Each sample adds 1000 / sampleRate to DAQ1.Time before DcMicroVolt processes the
                // slot.
                DAQ1.Time = DAQ1.Time + (1000.0 / DAQ1.DAQProperties1.sampleRate);
                DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                DAQ1.DecodeFIFO.AddWritePointer();
                //-------------------------------------
            }
            // Three trailing bytes finish the packet so the next call begins at a header.
            data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            j = Convert.ToInt32(Math.Pow(256, 2) * Convert.ToUInt32(data4[2]) + 256 * Convert.ToUInt32(data4[1]) + Convert.ToUInt32(data4[0]));
        }
    }
}
