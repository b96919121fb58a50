/*
 * Decodes one packet from DAQ1.DAQFIFO1 into DAQ1.DecodeFIFO: a 16-bit counter, one byte for the
 * last channel, fifty samples of 24-bit signed values for the other channels, and a three-byte
 * footer. Loss tracking uses TestPacketCounter rather than PacketCounter, and gaps are filled with
 * fifty copies of LastValue per lost packet. No battery byte is read.
 */
using System;

namespace eBridge
{
    public class DataDecoding_SBd2015I : DataDecoding
    {

        public override void DecodeReceivedData()
        {
            int i, j;


            byte[] Data4 = new Byte[100];
            int PacketCounterRx = 0;

            // PacketCounter 2 Bytes
            Data4[3] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            // The counter is read high byte first, e.g. 0x12 then 0x34 gives 4660.
            PacketCounterRx = 256 * (int)Convert.ToUInt32(Data4[3]) + (int)Convert.ToUInt32(Data4[2]);

            Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            // This byte is read once per packet. The last channel keeps it for all fifty samples,
            // because the sample loop fills only the other channels.
            DataOut[DAQ1.DAQProperties1.NumberOfChannels - 1] = Data4[0] & 0b11111111;

            //--------------------PacketLoss-------------------------------------------------
            int PacketCounterDiff = (PacketCounterRx - TestPacketCounter) & 0xFFFF;
            // The & 0xFFFF mask takes the difference modulo 65536: expected 65535 and received 1
            // gives -65534, masked to 2. A counter that is behind, e.g. 5 when 10 is expected,
            // gives 65531 and resyncs.
            if (PacketCounterDiff >= 0x8000)
            {
                TestPacketCounter = PacketCounterRx;
                PacketCounterDiff = 0;
            }
            if (PacketCounterDiff != 0)
            {
                NumLossPackets += PacketCounterDiff;
                for (int LossCounter = 0; LossCounter < PacketCounterDiff; LossCounter++)
                {
                    // Fifty filled samples per lost packet match the fifty received, keeping
                    // DAQ1.Time on the counter's timeline.
                    for (int i2 = 0; i2 < 50; i2++)
                    {
                        for (int i1 = 0; i1 < DAQ1.DAQProperties1.NumberOfChannels; i1++)
                        {
                            DAQ1.DecodeFIFO.DataChannel[i1, DAQ1.DecodeFIFO.WritePointer] = LastValue[i1];
                        }
                        DAQ1.Time += (1000 / (double)DAQ1.DAQProperties1.sampleRate);
                        DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                        DAQ1.DecodeFIFO.AddWritePointer();
                    }
                    // TestPacketCounter ends the fill equal to the received counter, and the step
                    // afterwards makes it the next expected one.
                    TestPacketCounter++;
                    if (TestPacketCounter > 65535) TestPacketCounter = 0;
                }
            }
            //--------------------PacketLoss--------------------------------------------------

            TestPacketCounter++;
            if (TestPacketCounter > 65535) TestPacketCounter = 0;
            //------------------------------------------------

            for (j = 0; j < 50; j++)
            {
                for (i = 0; i < DAQ1.DAQProperties1.NumberOfChannels - 1; i++)
                {
                    Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);
                    // This is 24-bit two's complement, high byte first. Anything above 8388607 is
                    // negative, e.g. 80 00 01 gives -8388607.
                    DataOut[i] = (int)(65536 * Convert.ToUInt32(Data4[2]) + Convert.ToUInt32(Data4[1]) * 256 + Convert.ToUInt32(Data4[0]));
                    if (DataOut[i] > 8388607) //==>Negative
                    {
                        DataOut[i] = DataOut[i] - 16777216;
                    }
                }

                for (i = 0; i < DAQ1.DAQProperties1.NumberOfChannels; i++)
                {
                    // The loop covers every channel, and the last channel holds the packet's
                    // single byte.
                    DAQ1.DecodeFIFO.DataChannel[i, DAQ1.DecodeFIFO.WritePointer] = DataOut[i];
                    LastValue[i] = DataOut[i];
                }

                DAQ1.Time += (1000 / (double)DAQ1.DAQProperties1.sampleRate);
                DAQ1.DcMicroVolt(DAQ1.DecodeFIFO.WritePointer);
                DAQ1.DecodeFIFO.AddWritePointer();
            } //packet

            //-----------Footer-----------------
            Data4[2] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Data4[1] = DAQ1.DAQFIFO1.ReadNextMatch(1);
            Data4[0] = DAQ1.DAQFIFO1.ReadNextMatch(1);

            //-----------Footer-----------------
            i = (int)(Math.Pow(256, 2) * Convert.ToUInt32(Data4[2]) + 256 * Convert.ToUInt32(Data4[1])
                      + Convert.ToUInt32(Data4[0]));

        }//Data extraction loop
    }
}
