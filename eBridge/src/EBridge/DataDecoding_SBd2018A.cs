/*
 * Decodes one packet from DAQ1.DAQFIFO1 into DAQ1.DecodeFIFO. The packet holds a big-endian 16-bit
 * counter, one stimulus-event byte, 50 samples of 24-bit signed values for every channel but the
 * last, and three trailing bytes. Missing packets are found by comparing against TestPacketCounter
 * and filled with 50 copies of LastValue each. Every sample, filled or read, advances DAQ1.Time,
 * is passed to DAQ1.DcMicroVolt and moves the write pointer, with no start condition.
 */
using SB_Filter;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eBridge
{
    public class DataDecoding_SBd2018A : DataDecoding
    {
        public override void DecodeReceivedData()
        {
            byte[] Buffer = new byte[100];
            int packetCN = 0;
            Buffer[3] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Buffer[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            packetCN = 256 * Convert.ToInt32(Buffer[3]) + Convert.ToInt32(Buffer[2]);
            // There is one event byte per packet, and it is stored against each of the packet's 50
            // received samples; filled samples leave StimEventChannel untouched.
            Byte StimEvent = DAQ1.DAQFIFO1.ReadNextMatch(1);
            
            // The gap wraps at 16 bits: TestPacketCounter 65535 and packetCN 0 give 1 missing
            // packet, while a result of 0x8000 or more means the device is behind, so the counter
            // resynchronises without filling.
            int howMuchLost = (packetCN - TestPacketCounter) & 0xFFFF;
            if (howMuchLost >= 0x8000)
            {
                TestPacketCounter = packetCN;
                howMuchLost = 0;
            }
            if (howMuchLost != 0)
            {
                NumLossPackets += howMuchLost;

                for (int i = 0; i < howMuchLost; i++)
                {
                    for (int j = 0; j < 50; j++)
                    {
                        for (int ch = 0; ch < DAQ1.DAQProperties1.NumberOfChannels; ch++)
                        {
                            DAQ1.DecodeFIFO.DataChannel[ch, DAQ1.DecodeFIFO.WritePointer] = LastValue[ch];
                        }
                            DAQ1.Time = DAQ1.Time + 1000.0 / DAQ1.DAQProperties1.sampleRate;
                            DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                            DAQ1.DecodeFIFO.AddWritePointer();
                    }
                    TestPacketCounter += 1;
                    if (TestPacketCounter > 65535) TestPacketCounter = 0;
                }
            }
            // This advances past the received packet, wrapping 65535 to 0, so the counter equals
            // the one expected next.
            TestPacketCounter += 1;
            if (TestPacketCounter > 65535) TestPacketCounter = 0;

            for (int i = 0; i < 50; i++)
            {
                // Only channels 0 to NumberOfChannels-2 are read from the stream, three bytes
                // each, high byte first.
                for (int j = 0; j < DAQ1.DAQProperties1.NumberOfChannels - 1; j++)
                {
                    Buffer[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Buffer[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Buffer[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    DataOut[j] = 65536 * Convert.ToInt32(Buffer[2]) + (int)(256 * Convert.ToUInt32(Buffer[1]) + Convert.ToInt32(Buffer[0]));
                    // Values above 0x7FFFFF are negative in 24-bit two's complement: 0x800000
                    // becomes -8388608.
                    if (DataOut[j] > 0x7fffff) DataOut[j] -= 16777216;

                }
                for (int ch = 0; ch < DAQ1.DAQProperties1.NumberOfChannels; ch++)
                {
                    DAQ1.DecodeFIFO.DataChannel[ch, DAQ1.DecodeFIFO.WritePointer] = DataOut[ch];
                    DAQ1.DecodeFIFO.StimEventChannel[DAQ1.DecodeFIFO.WritePointer] = StimEvent;
                    LastValue[ch] = DataOut[ch];
                }
                    DAQ1.Time = DAQ1.Time + 1000.0 / DAQ1.DAQProperties1.sampleRate;
                    DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                    DAQ1.DecodeFIFO.AddWritePointer();
                    
            }
            Buffer[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Buffer[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Buffer[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            int cksum = (int)(Math.Pow(256.0, 2.0) * Convert.ToUInt32(Buffer[2]) + 256 * Convert.ToUInt32(Buffer[1]) + Convert.ToUInt32(Buffer[0]));
        }

    }
}
