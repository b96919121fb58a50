/*
 * Decodes one 2021_A packet from DAQ1.DAQFIFO1 into DAQ1.DecodeFIFO. The header has a 16-bit
 * counter and a one-byte power reading, and 16 samples follow. Sample 0 carries a full 24-bit
 * value per data channel. Each later sample starts with flag bytes that choose, channel by
 * channel, between a new 24-bit value and a one-byte signed difference from OldData. The header's
 * counter drives gap filling from LastValue, and power readings are averaged over sampleRate/5
 * packets. Values are stored negated. OldData, LastValue, PacketCounter and the battery sums
 * persist across calls, so packets must be decoded in arrival order.
 */
using System;

namespace eBridge
{
    public class DataDecoding_SBd2021A : DataDecoding
    {
        /// <summary>
        /// Last decoded value per data channel, which one-byte differences are applied to; it has
        /// room for 130 channels.
        /// </summary>
        public int[] OldData = new int[130];
        /// <summary>
        /// Counts full 24-bit values read, while CompressedPacketCounter counts one-byte
        /// differences; they are only incremented here.
        /// </summary>
        private int AllPacketCounter = 0;
        private int CompressedPacketCounter = 0;
        /// <summary>
        /// Decode Sb Data 2021_A
        /// </summary>
        public override void DecodeReceivedData()
        {

            Byte[] data4 = new Byte[100];
            int rr = 0;
            Double raw_power = 0;
            // One flag byte per eight data channels, so the 16 bytes cover up to 128 data
            // channels.
            Byte[] CheckCompressed = new byte[16];
            int j;

            data4[3] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            rr = 256 * Convert.ToInt32(data4[3]) + Convert.ToInt32(data4[2]);
            // Only the fourth header byte is the power reading. While BatteryLevelCounter is -1,
            // BatteryLevel is set straight from this reading divided by 100.
            raw_power = (Convert.ToUInt32(data4[0]));
            //Number of Packets Lost
            if (BatteryLevelCounter == -1)
                BatteryLevel = (raw_power) / 100;
            BatteryLevelCounter++;
            BatteryLevel1 = BatteryLevel1 + raw_power;
            // At 500 Hz the window is 100 packets, and the sum is divided by 100 * 100.
            if (BatteryLevelCounter >= (double)DAQ1.DAQProperties1.sampleRate / 5)
            {
                BatteryLevel = (BatteryLevel1 / (100 * (DAQ1.DAQProperties1.sampleRate / (double)5)));
                BatteryLevel1 = 0;
                BatteryLevelCounter = 0;
            }

            // The masked difference is 0 for the expected packet. An expected 10 with an rr of 13
            // gives 3 missing packets, while an rr of 9 gives 0xFFFF and takes the resync branch.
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
                    // Loss filling adds 16 samples per missing packet, the same number a received
                    // packet holds.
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
                // The AUX and Check bytes lead every sample and land in the last two channels.
                DataOut[DAQ1.DAQProperties1.NumberOfChannels - 2] = data4[0] & 0xff;
                data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1); //Check
                DataOut[DAQ1.DAQProperties1.NumberOfChannels - 1] = data4[1] & 0xff;

                if (sampleloop == 0)
                {
                    for (int channelloop = 0; channelloop < (DAQ1.DAQProperties1.NumberOfChannels - 2); channelloop++)
                    {
                        AllPacketCounter++;
                        //-------------------------------------

                        data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                        // Bytes arrive low first and are combined as data4[2] * 65536 + data4[1] *
                        // 256 + data4[0]. Values above 0x7FFFFF have 0xFFFFFF subtracted, so
                        // 0xFFFFFE becomes -1.
                        data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                        data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                        data4[3] = 0;
                        DataOut[channelloop] = 65536 * (Convert.ToInt32(data4[2])) + (256 * (Convert.ToInt32(data4[1])) + (Convert.ToInt32(data4[0])));
                        if (DataOut[channelloop] > 0x7fffff)
                            DataOut[channelloop] = DataOut[channelloop] - 0xffffff;
                        OldData[channelloop] = DataOut[channelloop];

                    }

                }

                else
                {
                    // The flag-byte count is (NumberOfChannels - 2) / 8 with integer division: 32
                    // data channels read 4 flag bytes.
                    for (int i2 = 0; i2 < (DAQ1.DAQProperties1.NumberOfChannels - 2) / 8; i2++)
                    {
                        CheckCompressed[i2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                        //Is it Compressed?
                    }

                    for (int ChL = 0; ChL < (DAQ1.DAQProperties1.NumberOfChannels - 2); ChL++)
                    {
                        // Bit 0 of the channel's flag byte is tested, and the byte is shifted
                        // right after each channel, so channel 8k + b uses bit b of byte k. A set
                        // bit means a full 24-bit value follows.
                        if ((CheckCompressed[ChL / 8] & 0x01) == 1)
                        {
                            AllPacketCounter++;
                            data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                            data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                            data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                            data4[3] = 0;
                            DataOut[ChL] = 65536 * (Convert.ToInt32(data4[2])) + (256 * (Convert.ToInt32(data4[1])) + (Convert.ToInt32(data4[0])));
                            if (DataOut[ChL] > 0x7fffff)
                                DataOut[ChL] = DataOut[ChL] - 0xffffff;
                            OldData[ChL] = DataOut[ChL];
                        }
                        else
                        {
                            CompressedPacketCounter++;
                            // A clear bit means one signed byte, -128 to 127, is subtracted from
                            // the previous value: a previous 500 and byte 0xFE (-2) give 502.
                            DataOut[ChL] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                            if (DataOut[ChL] > 127)
                                DataOut[ChL] = DataOut[ChL] - 256;
                            DataOut[ChL] = OldData[ChL] - DataOut[ChL];
                            if (DataOut[ChL] > 0x7fffff)
                                DataOut[ChL] = DataOut[ChL] - 0xffffff;

                            OldData[ChL] = DataOut[ChL];
                        }
                        CheckCompressed[ChL / 8] = (byte)(CheckCompressed[ChL / 8] >> 1);
                    }
                }
                for (int ChannelLoop = 0; ChannelLoop < (DAQ1.DAQProperties1.NumberOfChannels); ChannelLoop++)
                {
                    // Every channel, AUX and Check included, is stored negated, and LastValue
                    // keeps that negated value for later gap fills.
                    DAQ1.DecodeFIFO.DataChannel[ChannelLoop, DAQ1.DecodeFIFO.WritePointer] = -DataOut[ChannelLoop];
                    LastValue[ChannelLoop] = -DataOut[ChannelLoop];
                }
                // Each sample advances DAQ1.Time by 1000 / sampleRate before DcMicroVolt runs on
                // the slot and the pointer moves.
                DAQ1.Time = DAQ1.Time + (1000.0 / DAQ1.DAQProperties1.sampleRate);
                DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                DAQ1.DecodeFIFO.AddWritePointer();
                //-------------------------------------
            }
            // The three trailing bytes are read so the whole packet is consumed before the next
            // header.
            data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            j = Convert.ToInt32(Math.Pow(256, 2) * Convert.ToUInt32(data4[2]) + 256 * Convert.ToUInt32(data4[1]) + Convert.ToUInt32(data4[0]));
        }
    }
}
