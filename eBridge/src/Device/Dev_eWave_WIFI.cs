/*
 * Decodes checksummed property frames for a networked device, using the same layout: a two-byte
 * length, the payload, then a three-byte sum of the payload bytes. The constructor stores the
 * server address and fills 40 Protocol slots. Open(string) ignores its argument, so the endpoint
 * always comes from the constructor. Valid AppVer and amp on! replies write byte 5 of the shared
 * eBridgeDAQ.Command array and queue the whole array on SendFIFO.
 */
using System;

namespace Device
{
    public class DEV_eWave_WIFI : eBridge.DAQ_WIFI
    {
        public DEV_eWave_WIFI(string serverIP0, string serverPort0)
        {
            serverIP = serverIP0;
            serverPort = serverPort0;
            for (int i = 0; i < 40; i++)
                Protocol[i] = new eBridge.SBDAQ.Protocols();
        }

        public override void Open(string connectionString)
        {
            Open();
        }

        public override void DecodeReceivedString()
        {
            byte[] tmp = new byte[100];
            string receivedProperty = "";
            int calculatedCRC = 0;


            tmp[1] = DAQFIFO1.ReadNextMatch(1);
            tmp[0] = DAQFIFO1.ReadNextMatch(1);
            int propertyLength = 256 * (int)Convert.ToUInt32(tmp[1]) + (int)Convert.ToUInt32(tmp[0]);
            for (int i = 0; i < propertyLength; i++)
            {
                byte data = DAQFIFO1.ReadNextMatch(1);
                calculatedCRC = calculatedCRC + data;
                receivedProperty = receivedProperty + (char)data;
            }

            tmp[2] = DAQFIFO1.ReadNextMatch(1);
            tmp[1] = DAQFIFO1.ReadNextMatch(1);
            tmp[0] = DAQFIFO1.ReadNextMatch(1);
            int receivedProperty_CRC = (int)(Math.Pow(256, 2) *
                         Convert.ToUInt32(tmp[2]) +
                                      256 * Convert.ToUInt32(tmp[1])
                                   + Convert.ToUInt32(tmp[0]));


            PropertyStr = receivedProperty;


            if (calculatedCRC != receivedProperty_CRC)
            {
                // A frame whose sum mismatches is only reported, and PropertyStr still holds its
                // payload.
                WriteToPort("Application Property\n");
                eBridgeMessagesFlag = true;
                eBridgeMessages = eBridgeMessages + "\nNew Message from " + ToString() + ": Wrong Property Received";
            }


            if (calculatedCRC == receivedProperty_CRC)
            {

                if (PropertyStr.Contains("AppVer"))
                {
                    DecodeProperty();

                    if (DAQProperties1.ActiveMode == "Expired")
                    {
                        eBridgeMessagesFlag = true;
                        eBridgeMessages = eBridgeMessages + "\nNew Message from " + ToString() + ": Expired!";
                        // Close runs, but the command below is still queued for this frame.
                        Close();
                    }


                    // Command is static, so byte 5 keeps this value for any later sender until it
                    // is changed again.
                    eBridge.eBridgeDAQ.Command[5] = 9;
                    SendFIFO.WriteCommand(eBridge.eBridgeDAQ.Command, eBridge.eBridgeDAQ.Command.Length);


                }

                if (PropertyStr == "No pattern!")
                {
                    eBridgeMessagesFlag = true;
                    eBridgeMessages = eBridgeMessages + "\nNew Message from " + ToString() + ": No pattern is assigned in stimulator protocol!";
                    DaqIsClosed = 1;
                }

                // This is an exact match, so the reply must be this text and nothing more.
                if (PropertyStr == "amp on!")
                {
                    eBridge.eBridgeDAQ.Command[5] = 1;
                    SendFIFO.WriteCommand(eBridge.eBridgeDAQ.Command, eBridge.eBridgeDAQ.Command.Length);
                }

            }
        }

    }
}
