/*
 * Decodes one packet from DAQ1.DAQFIFO1 into DAQ1.DecodeFIFO. The packet holds a big-endian 16-bit
 * counter, two header bytes that go into the last two channels, 50 samples of 24-bit signed values
 * for the other channels, and three trailing bytes. Each missing packet is filled with 50 copies
 * of LastValue so the output timeline stays continuous. A committed sample advances DAQ1.Time,
 * goes through DAQ1.DcMicroVolt and moves the write pointer; until stimStart is true, samples
 * overwrite the same slot instead.
 */
using SB_Filter;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eBridge
{
    public class DataDecoding_SBd2016A : DataDecoding
    {
        /// <summary>
        /// Nothing here clears stimStart once it is set, so it holds for the life of the decoder
        /// instance; while it is false, neither the write pointer nor DAQ1.Time moves.
        /// </summary>
        bool stimStart = false;
        int total500 = 0;
        public override void DecodeReceivedData()
        {
            byte[] Buffer = new byte[100];
            int packetCN = 0;
            Buffer[3] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Buffer[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            packetCN = 256 * Convert.ToInt32(Buffer[3]) + Convert.ToInt32(Buffer[2]);
            Buffer[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            DataOut[DAQ1.DAQProperties1.NumberOfChannels - 1] = Buffer[0] & 0xff;

            Buffer[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            DataOut[DAQ1.DAQProperties1.NumberOfChannels - 2] = Buffer[0] & 0xff;
            // Outside running mode 2, or with the stimulator off, samples are committed from the
            // first packet on.
            if (DAQ1.RuningMode != 2 || eBridgeDAQ.StimulatorMode.ToUpper()=="OFF")
            {
                stimStart = true;
            }
            // A header value of 110 also starts committing, and the value is replaced by the first
            // entry of DAQ1.stimOrder before the scaling below.
            if (DataOut[DAQ1.DAQProperties1.NumberOfChannels - 2] == 110)
            {
                stimStart = true;
                DataOut[DAQ1.DAQProperties1.NumberOfChannels - 2] = DAQ1.stimOrder[0];
            }
            DataOut[DAQ1.DAQProperties1.NumberOfChannels - 2] *= 100000;

            // The gap is taken modulo 65536 so a wrap of the device counter is counted correctly;
            // a counter behind the expected one resynchronises PacketCounter without filling.
            int howMuchLost = (packetCN - PacketCounter) & 0xffff;
            // For example, PacketCounter 10 and packetCN 8 give 65534, so the counter jumps to 8
            // and is then advanced to 9 below.
            if (howMuchLost >= 32768) { PacketCounter = packetCN; howMuchLost = 0; }
            // PacketCounter 65534 and packetCN 1 give a gap of 3; the loop steps the counter
            // through 65535, 0 and 1, and the increment after it leaves 2, the counter expected
            // next.
            if (howMuchLost != 0)
            {
                NumLossPackets += howMuchLost;
                // total500 counts each packet with a gap once the running loss total has passed
                // 20.
                if (NumLossPackets > 20) { total500++;  }

                for (int i = 0; i < howMuchLost; i++)
                {
                    for (int j = 0; j < 50; j++)
                    {
                        for (int ch = 0; ch < DAQ1.DAQProperties1.NumberOfChannels; ch++)
                        {
                            DAQ1.DecodeFIFO.DataChannel[ch, DAQ1.DecodeFIFO.WritePointer] = LastValue[ch];
                        }
                        if (stimStart)
                        {
                            // This adds one sample period in milliseconds; at a sampleRate of 500
                            // it adds 2.
                            DAQ1.Time = DAQ1.Time + 1000.0 / DAQ1.DAQProperties1.sampleRate;
                            DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                            DAQ1.DecodeFIFO.AddWritePointer();
                        }
                    }
                    PacketCounter += 1;
                    if (PacketCounter > 65535) PacketCounter = 0;
                }
            }
            PacketCounter += 1;
            if (PacketCounter > 65535) PacketCounter = 0;

            for (int i = 0; i < 50; i++)
            {
                for (int j = 0; j < DAQ1.DAQProperties1.NumberOfChannels - 2; j++)
                {
                    Buffer[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Buffer[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Buffer[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    DataOut[j] = 65536 * Convert.ToInt32(Buffer[2]) + (int)(256 * Convert.ToUInt32(Buffer[1]) + Convert.ToInt32(Buffer[0]));
                    // This sign-extends the 24-bit value: bytes FF FF FE give 16777214, which
                    // becomes -2.
                    if (DataOut[j] > 0x7fffff) DataOut[j] -= 16777216;

                }
                for (int ch = 0; ch < DAQ1.DAQProperties1.NumberOfChannels; ch++)
                {
                    DAQ1.DecodeFIFO.DataChannel[ch, DAQ1.DecodeFIFO.WritePointer] = DataOut[ch];
                    LastValue[ch] = DataOut[ch];
                }
                if (stimStart)
                {
                    DAQ1.Time = DAQ1.Time + 1000.0 / DAQ1.DAQProperties1.sampleRate;
                    DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                    DAQ1.DecodeFIFO.AddWritePointer();
                    // Zeroing the two header channels after the first committed sample leaves
                    // their values on that sample of the packet only.
                    DataOut[DAQ1.DAQProperties1.NumberOfChannels - 1] = 0;
                    DataOut[DAQ1.DAQProperties1.NumberOfChannels - 2] = 0;
                }
            }
            Buffer[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Buffer[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Buffer[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            int cksum = (int)(Math.Pow(256.0, 2.0) * Convert.ToUInt32(Buffer[2]) + 256 * Convert.ToUInt32(Buffer[1]) + Convert.ToUInt32(Buffer[0]));
        }

    }
}
