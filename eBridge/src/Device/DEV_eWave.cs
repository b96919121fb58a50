/*
 * Two device classes, one over Bluetooth and one over a COM port, parse the same framed replies: a
 * two-byte length, that many text bytes, and a three-byte byte sum that must match. When no
 * upgrade is requested, an "AppVer" reply starts acquisition or stimulation by writing "Start",
 * "StimOff", custom text or a command. Later replies drive the firmware upgrade through
 * ContinueUpgrade and Cnt. Frames with a wrong sum are dropped with no reply.
 */
using System;
using System.Linq;
using System.Threading;
namespace Device
{
    public class DEV_eWave_BT : eBridge.DAQ_BlueTooth
    {

        /// <summary>
        /// Creates Protocol slots 0 to 39, so the Protocol[0] reads below find an object.
        /// </summary>
        public DEV_eWave_BT()
        {
            for (int protIndx = 0; protIndx < 40; protIndx++)
                Protocol[protIndx] = new eBridge.SBDAQ.Protocols();
        }
        public override void DecodeReceivedString()
        {

            byte[] TempChar = new byte[100];
            TempChar[1] = DAQFIFO1.ReadNextMatch(1);
            TempChar[0] = DAQFIFO1.ReadNextMatch(1);
            // Length is high byte first: bytes 0 and 12 give 12 text bytes.
            int PropertyLength = ((int)(256 * Convert.ToUInt32(TempChar[1]) + Convert.ToUInt32(TempChar[0])));
            string Property = "";
            int paritycheck = 0;
            // Each byte is added to the sum and cast straight to a char.
            for (int kk = 0; kk < PropertyLength; kk++)
            {
                byte tempchar = DAQFIFO1.ReadNextMatch(1);
                paritycheck = paritycheck + tempchar;
                Property = Property + (char)(tempchar);

            }
            TempChar[2] = DAQFIFO1.ReadNextMatch(1);
            TempChar[1] = DAQFIFO1.ReadNextMatch(1);
            TempChar[0] = DAQFIFO1.ReadNextMatch(1);
            // Expected sum, high byte first: bytes 0, 1, 44 give 256 + 44 = 300.
            int Paritycheck2 = (int)(Math.Pow(256, 2) * Convert.ToUInt32(TempChar[2]) + 256 * Convert.ToUInt32(TempChar[1]) + Convert.ToUInt32(TempChar[0]));

            PropertyStr = Property;
            if (paritycheck == Paritycheck2)
            {
                if (PropertyStr.Contains("AppVer"))
                {
                    DecodeProperty();

                    // While UpgradeReq is true, an "AppVer" reply only updates DAQProperties1 and
                    // starts nothing.
                    if (UpgradeReq == false)
                    {
                        // Expired mode posts a message and closes; the mode checks below still
                        // run.
                        if (DAQProperties1.ActiveMode == "Expired")
                        {
                            eBridgeMessagesFlag = true;
                            eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": Expired!";
                            Close();
                        }
                        // Mode 2 always sends StimOn for Protocol[0]. Only when multi-protocol is
                        // off or there is a single protocol does it then wait 100 ms and send
                        // custom text or "\nStart\n".
                        if (RuningMode == 2)
                        {
                            if (MultiProtocolEnable == 1 && ProtocolNumbers > 1)
                            {
                                SetStim(Protocol[0].Stimulator, "StimOn");
                            }
                            else
                            {
                                SetStim(Protocol[0].Stimulator, "StimOn");
                                System.Threading.Thread.Sleep(100);
                                if (eBridge.eBridgeDAQ.IsCustomSend)
                                {
                                    WriteToPort("\n" + eBridge.eBridgeDAQ.CustomText + "\n");
                                }
                                else
                                {
                                    WriteToPort("\nStart\n");
                                }
                            }
                        }

                        // Mode 0 sends custom text if set. For data code version "2018" it sends
                        // "StimOff" with pack format "SBd2015J" and "Start" otherwise. For other
                        // versions it sets byte 5 of the shared command (Normal 1, ActiveImpedance
                        // 7, RefImpedance 4, BaselineNoise 5, Temp 6) and queues the array on
                        // SendFIFO.
                        if (RuningMode == 0)
                        {
                            if (eBridge.eBridgeDAQ.IsCustomSend)
                            {
                                WriteToPort("\n" + eBridge.eBridgeDAQ.CustomText + "\n");
                            }
                            else
                            {
                                if (eBridge.eBridgeDAQ.DataCodeVersion == "2018")
                                {
                                    if (eBridge.eBridgeDAQ.SBDAQ1.DataPackFormat == "SBd2015J")
                                    {
                                        WriteToPort("\nStimOff\n");
                                    }
                                    else
                                    {
                                        WriteToPort("\nStart\n");
                                    }
                                }
                                else
                                {
                                    if (eBridge.eBridgeDAQ.SendingMode == "Normal")
                                    {
                                        eBridge.eBridgeDAQ.Command[5] = 1;
                                    }
                                    else
                                    {
                                        if (eBridge.eBridgeDAQ.CommandStr == "ActiveImpedance")
                                            eBridge.eBridgeDAQ.Command[5] = 7;
                                        else if (eBridge.eBridgeDAQ.CommandStr == "RefImpedance")
                                            eBridge.eBridgeDAQ.Command[5] = 4;
                                        else if (eBridge.eBridgeDAQ.CommandStr == "BaselineNoise")
                                            eBridge.eBridgeDAQ.Command[5] = 5;
                                        else if (eBridge.eBridgeDAQ.CommandStr == "Temp")
                                            eBridge.eBridgeDAQ.Command[5] = 6;
                                    }

                                    SendFIFO.WriteCommand(eBridge.eBridgeDAQ.Command, eBridge.eBridgeDAQ.Command.Length);
                                }
                            }
                        }

                    }
                }
                if (PropertyStr == "stim on!")
                {
                    StimStart = true;

                }
                if (PropertyStr == "No pattern!")
                {
                    eBridgeMessagesFlag = true;
                    eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": No pattern is assigned in stimulator protocol!";
                    DaqIsClosed = 1;
                }

                // The upgrade replies form one else-if chain, so only the first match is handled;
                // "start to update" is matched but takes no action.
                if (PropertyStr.Contains("start to update"))
                {
                }
                else if (PropertyStr == "pack received")
                {
                    // "pack received" must match exactly; Cnt advances before ContinueUpgrade,
                    // while "sumcheck error" calls ContinueUpgrade with Cnt unchanged.
                    Cnt++;
                    ContinueUpgrade();
                }
                else if (PropertyStr == "sumcheck error")
                {
                    ContinueUpgrade();
                }

                else if (PropertyStr.Contains("jumped to boot!"))
                {

                }
                else if (PropertyStr.Contains("application code updated!"))
                {
                    // When the device reports its code updated, it is told to jump to the
                    // application, a message is posted, and the connection is closed.
                    WriteToPort("\nJump to Application\n");
                    eBridgeMessagesFlag = true;
                    eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": Upgrade done!";
                    Close();
                }
                else if (PropertyStr.Contains("cannot jump"))
                {

                }
                else if (PropertyStr.Contains("jumped to application!"))
                {

                }
                else if (PropertyStr.Contains("device is in boot mode!"))
                {

                }
                else if (PropertyStr.Contains("device is in app mode!"))
                {

                }
            }

        }


    }
    /// <summary>
    /// COM-port version of the same frame handler; it chooses what to start by device name instead
    /// of by RuningMode.
    /// </summary>
    public class DEV_eWave_COM : eBridge.DAQ_COM
    {

        public DEV_eWave_COM()
        {
            // Creates Protocol slots 0 to 39, so Protocol[CurrentProtocol] finds an object for
            // indexes in that range.
            for (int protIndx = 0; protIndx < 40; protIndx++)
                Protocol[protIndx] = new eBridge.SBDAQ.Protocols();
        }
        public override void DecodeReceivedString()
        {

            byte[] TempChar = new byte[100];
            TempChar[1] = DAQFIFO1.ReadNextMatch(1);
            TempChar[0] = DAQFIFO1.ReadNextMatch(1);
            // Same two-byte length and three-byte sum as the Bluetooth class.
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
            if (paritycheck == Paritycheck2)
            {
                if (PropertyStr.Contains("AppVer"))
                {
                    DecodeProperty();
                    // After an "AppVer" reply with no upgrade request, an expired mode closes the
                    // device. A name with "eWave" but not "eWaveS" gets "\nStart\n", one with
                    // "eWaveS" gets StimOn for Protocol[CurrentProtocol], and any other name gets
                    // nothing.
                    if (UpgradeReq == false)
                    {
                        if (DAQProperties1.ActiveMode == "Expired")
                        {
                            eBridgeMessagesFlag = true;
                            eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": Expired!";
                            Close();
                        }
                        else
                            if (eBridge.eBridgeDAQ.eDevice.Contains("eWave") && !eBridge.eBridgeDAQ.eDevice.Contains("eWaveS"))
                            {
                                WriteToPort("\nStart\n");
                            }
                            else
                            {
                                if (eBridge.eBridgeDAQ.eDevice.Contains("eWaveS"))
                                {
                                    SetStim(Protocol[CurrentProtocol].Stimulator, "StimOn");
                                }
                            }
                    }
                }
                // Either reply is answered with "\nStart\n", so for eWaveS the StimOn above is
                // followed by Start once such a reply arrives.
                if (PropertyStr == "stim on!" || PropertyStr == "stim off!")
                {
                    WriteToPort("\nStart\n");
                }
                if (PropertyStr == "No pattern!")
                {
                    eBridgeMessagesFlag = true;
                    eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": No pattern is assigned in stimulator protocol!";
                    DaqIsClosed = 1;
                }

                // Same upgrade chain as the Bluetooth class, where the first match wins.
                if (PropertyStr.Contains("start to update"))
                {
                }
                else if (PropertyStr == "pack received")
                {
                    // Cnt counts acknowledged packs; "sumcheck error" continues without advancing
                    // it.
                    Cnt++;
                    ContinueUpgrade();
                }
                else if (PropertyStr == "sumcheck error")
                {
                    ContinueUpgrade();
                }

                else if (PropertyStr.Contains("jumped to boot!"))
                {

                }
                else if (PropertyStr.Contains("application code updated!"))
                {
                    WriteToPort("\nJump to Application\n");
                    eBridgeMessagesFlag = true;
                    eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": Upgrade done!";
                    Close();
                }
                else if (PropertyStr.Contains("cannot jump"))
                {

                }
                else if (PropertyStr.Contains("jumped to application!"))
                {

                }
                else if (PropertyStr.Contains("device is in boot mode!"))
                {

                }
                else if (PropertyStr.Contains("device is in app mode!"))
                {

                }
            }

        }


    }
}
