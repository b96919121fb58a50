/*
 * Drives the eLab_e device over USB with a fixed 8-byte command in which only byte 5 changes.
 * openIndex creates the decode buffers, starts the decoding thread and sends byte 5 = 2, and Close
 * sends byte 5 = 3 first. Incoming frames use the same length, text and three-byte sum layout as
 * the other device classes. In mode 0, each valid frame is answered with the command chosen from
 * SendingMode and CommandStr.
 */
using System;
using System.Linq;
using System.Threading;
namespace Device
{
    public class DEV_eLab_e : eBridge.DAQ_USB_ST
    {
        int messageCntr = 0;
        int stimSendCntr = 0;
        /// <summary>
        /// Sent as WriteToPort(Command, 8); this class only writes index 5, which holds the request
        /// code.
        /// </summary>
        byte[] Command = new byte[] { 202, 157, 54, 74, 181, 0, 0, 0 };
        int packTransferErroeCntr = 0;
        int stimInfoPackNumber = 0;
        bool endOfPackInfo = false;
        bool dontSendPack = false;

        public DEV_eLab_e()
        {
            // Creates Protocol slots 0 to 39.
            for (int protIndx = 0; protIndx < 40; protIndx++)
                Protocol[protIndx] = new eBridge.SBDAQ.Protocols();
        }
        public override void DecodeReceivedString()
        {
            byte[] TempChar = new byte[100];
            TempChar[1] = DAQFIFO1.ReadNextMatch(1);
            TempChar[0] = DAQFIFO1.ReadNextMatch(1);
            int PropertyLength = ((int)(256 * Convert.ToUInt32(TempChar[1]) + Convert.ToUInt32(TempChar[0])));
            string Property = "";
            int paritycheck = 0;
            for (int kk = 0; kk < PropertyLength; kk++)
            {
                byte tempchar = DAQFIFO1.ReadNextMatch(1);
                paritycheck = paritycheck + tempchar;
                Property = Property + (char)(tempchar);
            }

            TempChar[2] = DAQFIFO1.ReadNextMatch(1);
            TempChar[1] = DAQFIFO1.ReadNextMatch(1);
            TempChar[0] = DAQFIFO1.ReadNextMatch(1);
            int Paritycheck2 = (int)(Math.Pow(256, 2) * Convert.ToUInt32(TempChar[2]) + 256 * Convert.ToUInt32(TempChar[1]) + Convert.ToUInt32(TempChar[0]));
            PropertyStr = Property;
            if (paritycheck != Paritycheck2)
            {
            }
            // Frames whose sum does not match get no reply.
            if (paritycheck == Paritycheck2)
            {

                #region Decode messages
                if (PropertyStr.Contains("AppVer"))
                {
                    DecodeProperty();
                }
                // This test sits outside the "AppVer" check, so in mode 0 every valid frame
                // resends the command. Mapping here: Normal 1, ActiveImpedance 4, RefImpedance 7,
                // BaselineNoise 5, Temp 6; any other CommandStr keeps the previous byte.
                if (RuningMode == 0)
                {
                    if (eBridge.eBridgeDAQ.SendingMode == "Normal")
                    {
                        Command[5] = 1;
                    }
                    else
                    {
                        if (eBridge.eBridgeDAQ.CommandStr == "ActiveImpedance")
                            Command[5] = 4;
                        else if (eBridge.eBridgeDAQ.CommandStr == "RefImpedance")
                            Command[5] = 7;
                        else if (eBridge.eBridgeDAQ.CommandStr == "BaselineNoise")
                            Command[5] = 5;
                        else if (eBridge.eBridgeDAQ.CommandStr == "Temp")
                            Command[5] = 6;
                    }
                    WriteToPort(Command, 8);
                }
                #endregion

            }

        }


        private void open(int i)
        {

        }

        public override void openIndex(int i)
        {
            // DaqStatus is -1 while opening, 0 once openDevice succeeds, and -2 if it fails.
            DaqStatus = -1;


            if (openDevice(i))
            {
                DaqStatus = 0;
                #region Data Variables
                // The buffers are built before the decoding thread starts, so DataDecodingFunction
                // finds them. DecodeFIFO gets 10000 slots, 200 reader indexes and one data channel
                // with event arrays, and DAQFIFO1 gets 10,000,000 bytes.
                DecodeFIFO = new FiFo.DecodeFIFOs(10000, 200, 1, true);
                DAQFIFO1 = new FiFo.DAQFIFO(1000 * 10000);
                SortingChannel = 4;
                System.Threading.Thread t1 = new System.Threading.Thread(DataDecodingFunction);
                DAQFIFO1.MatchFlag = 0;
                t1.Start();
                #endregion
                // Byte 5 = 2 is sent after the thread starts, followed by a 10 ms pause.
                Command[5] = 2;
                WriteToPort(Command, 8);
                System.Threading.Thread.Sleep(10);
                ThreadAbort = false;

            }
            else
                DaqStatus = -2;
        }

        public override void Close()
        {
            // The closing command is sent only when DaqIsClosed is 0 and the USB device is open,
            // followed by 200 ms before base.Close.
            AppPropertyCounter = 0;
            {
                if (DaqIsClosed == 0)
                {
                    if (mUsbDevice != null)
                    {
                        if (mUsbDevice.IsOpen)
                        {
                            Command[5] = 3;
                            WriteToPort(Command, 8);
                            System.Threading.Thread.Sleep(200);
                        }
                    }
                }
            }
            base.Close();
        }


    }
}
