/*
 * Handles each framed text reply from the eLab_c device. It reads a length-prefixed frame from
 * DAQFIFO1, checks a byte-sum checksum, and then reacts to the text. Depending on the reply it
 * starts stimulation, sends protocol and stimulation-order data, or drives a firmware upgrade pack
 * by pack. Replies are matched by substring, so one frame can trigger several branches. Transfers
 * are handshakes: an echo naming the expected counter advances stimSendCntr, stimInfoPackNumber or
 * upgradePackNumber and triggers the next send, while mismatches feed a shared error counter that
 * sets DaqIsClosed past its limit.
 */
using System;
using System.Linq;
using System.Threading;
namespace Device
{
    public class DEV_eLab_c : eBridge.DAQ_USB_ST
    {
        /// <summary>
        /// Number of frames whose checksum matched; incremented once per valid frame.
        /// </summary>
        int messageCntr = 0;
        /// <summary>
        /// Index of the protocol whose "\aStimm" echo is expected next; it also selects which
        /// protocol gets the next StimOn.
        /// </summary>
        int stimSendCntr = 0;
        /// <summary>
        /// Consecutive echo mismatches, shared by the stimulation, info-page and upgrade transfers;
        /// any matching echo resets it to 0.
        /// </summary>
        int packTransferErroeCntr = 0;
        /// <summary>
        /// Page index passed to SendStimInfoPack; set to 0 when the protocol sends finish and
        /// advanced on each matching "\aStimInfo" echo.
        /// </summary>
        int stimInfoPackNumber = 0;
        /// <summary>
        /// Holds the latest value returned by SendStimInfoPack or SendUpgradePack.
        /// </summary>
        bool endOfPackInfo = false;
        /// <summary>
        /// Set once an echo contains "endOfData"; while true, no further info or upgrade pages are
        /// sent, and each new transfer clears it.
        /// </summary>
        bool dontSendPack = false;

        /// <summary>
        /// Fills Protocol slots 0 to 39 with new Protocols objects, so the Protocol[i].Stimulator
        /// reads below find an object in each of those slots.
        /// </summary>
        public DEV_eLab_c()
        {
            for (int protIndx = 0; protIndx < 40; protIndx++)
                Protocol[protIndx] = new eBridge.SBDAQ.Protocols();
        }
        public override void DecodeReceivedString()
        {
            // Scratch buffer; only indexes 0 to 2 are used, first for the two length bytes and
            // then for the three checksum bytes.
            byte[] TempChar = new byte[100];
            TempChar[1] = DAQFIFO1.ReadNextMatch(1);
            TempChar[0] = DAQFIFO1.ReadNextMatch(1);
            // The length is two bytes, high byte first: bytes 1 and 4 give 256*1 + 4 = 260 text
            // bytes.
            int PropertyLength = ((int)(256 * Convert.ToUInt32(TempChar[1]) + Convert.ToUInt32(TempChar[0])));
            string Property = "";
            int paritycheck = 0;
            // Each text byte is added to a running sum and cast straight to a char, with no text
            // encoding applied.
            for (int kk = 0; kk < PropertyLength; kk++)
            {
                byte tempchar = DAQFIFO1.ReadNextMatch(1);
                paritycheck = paritycheck + tempchar;
                Property = Property + (char)(tempchar);
            }

            TempChar[2] = DAQFIFO1.ReadNextMatch(1);
            TempChar[1] = DAQFIFO1.ReadNextMatch(1);
            TempChar[0] = DAQFIFO1.ReadNextMatch(1);
            // The expected sum is three bytes, high byte first: bytes 0, 2, 10 give 65536*0 +
            // 256*2 + 10 = 522, which must equal the plain sum of the text bytes.
            int Paritycheck2 = (int)(Math.Pow(256, 2) * Convert.ToUInt32(TempChar[2]) + 256 * Convert.ToUInt32(TempChar[1]) + Convert.ToUInt32(TempChar[0]));
            // PropertyStr holds this frame's text even when the checksum fails.
            PropertyStr = Property;
            if (paritycheck != Paritycheck2)
            {
                // On a checksum mismatch the device is sent "\nApplication Property\n" and a
                // warning is appended; none of the handlers below run for this frame.
                WriteToPort("\nApplication Property\n");

                eBridgeMessagesFlag = true;
                eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": Wrong Property Received";
            }
            if (paritycheck == Paritycheck2)
            {
                messageCntr++;
                // Moves upgradeState from 2 to 3. A state of 1 set during an earlier frame was
                // turned into 2 at the end of that frame, so 3 is reached on the next valid frame
                // after it.
                if (upgradeState == 2)
                {
                    upgradeState = 3;
                }

                #region Decode messages
                // A "BootVersion" reply is decoded into DAQProperties1; one fixed boot version
                // string puts upgradeState at 1, which becomes 2 before this call returns.
                if (PropertyStr.Contains("BootVersion"))
                {
                    DecodeProperty();
                    if (DAQProperties1.bootVersion == "U3098V20161008")
                        upgradeState = 1;
                }
                else if (PropertyStr.Contains("AppVer"))
                {
                    // When ActiveMode is "Expired", a message is posted and Close is called; the
                    // mode checks below still run afterward.
                    DecodeProperty();
                    if (DAQProperties1.ActiveMode == "Expired")
                    {
                        eBridgeMessagesFlag = true;
                        eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": Expired!";
                        Close();
                    }
                    // Modes 1 and 2 start stimulation. The multi-protocol path needs
                    // MultiProtocolEnable 1, stimVer "2018A" and more than one protocol.
                    if (RuningMode == 2 || RuningMode == 1)
                    {
                        if (MultiProtocolEnable == 1 && DAQProperties1.stimVer == "2018A" && ProtocolNumbers > 1)
                        {
                            string msg = "";

                            msg = "";
                            // Sends a "StimInfo" set-up for each protocol from 0 to
                            // ProtocolNumbers-1, 40 ms apart.
                            for (int i = 0; i < ProtocolNumbers; i++)
                            {

                                SetStim(Protocol[i].Stimulator, i, "StimInfo");
                                System.Threading.Thread.Sleep(40);
                            }

                            msg = "";
                            // StimOrder is sent in chunks of 20 as "\nStimOrder;offset;v;v;...\n",
                            // each value one less than stored, 30 ms apart. The loop runs
                            // Length/20 + 1 times: with 45 entries it sends offsets 0, 20 and 40,
                            // the last carrying 5 values; with 40 entries the third chunk carries
                            // only its offset.
                            for (int i = 0; i < eBridge.eBridgeDAQ.StimOrder.Length / 20 + 1; i++)
                            {
                                msg = "\nStimOrder;";
                                msg += Convert.ToString(i * 20) + ";";
                                for (int j = 0; j < 20; j++)
                                {
                                    if (i * 20 + j < eBridge.eBridgeDAQ.StimOrder.Length)
                                    {
                                        msg += Convert.ToString(eBridge.eBridgeDAQ.StimOrder[i * 20 + j] - 1) + ";";
                                    }
                                }
                                msg += "\n";
                                WriteToPort(msg);
                                System.Threading.Thread.Sleep(30);
                            }
                            // After all protocols and the order are sent, "StimRun" is sent with
                            // Protocol[0]'s stimulator.
                            SetStim(Protocol[0].Stimulator, "StimRun");

                        }
                        else
                        {
                            // Multi-protocol was requested but the checks above failed, so a note
                            // is posted and the device is closed.
                            if (MultiProtocolEnable == 1)
                            {
                                eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "NOTE: Your device does not support multiprotocol.\r\n";

                                eBridgeMessagesFlag = true;
                                eBridgeMessages += eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages;
                                Close();
                            }
                            else
                            {
                                SetStim(Protocol[0].Stimulator, "StimOn");
                            }
                        }
                    }
                    // Mode 0 sends no stimulation. It sends custom text if set, "\nStimOff\n" for
                    // data code version "2018", and otherwise the shared command.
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
                                WriteToPort("\nStimOff\n");
                            }
                            else
                            {
                                // Byte 5 of the shared eBridgeDAQ.Command selects the request:
                                // Normal gives 1; otherwise ActiveImpedance gives 7, RefImpedance
                                // 4, BaselineNoise 5 and Temp 6. Any other CommandStr leaves byte
                                // 5 as it was.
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

                                // The whole command array is queued on SendFIFO rather than
                                // written to the port here.
                                SendFIFO.WriteCommand(eBridge.eBridgeDAQ.Command, eBridge.eBridgeDAQ.Command.Length);
                            }
                        }
                    }

                }
                // Exact-match replies: "stim on!" sets StimStart, and "No pattern!" posts a
                // message and sets DaqIsClosed.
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

                // Protocol hand-off: an echo naming stimSendCntr confirms that protocol. A
                // mismatch counts an error, and the 11th mismatch in a row sets DaqIsClosed.
                if (PropertyStr.Contains("\a" + "Stimm"))
                {
                    if (PropertyStr.Contains("\a" + "Stimm" + stimSendCntr.ToString()))
                    {
                        packTransferErroeCntr = 0;
                        stimSendCntr++;
                        StimStart = true;
                    }
                    else
                    {
                        packTransferErroeCntr++;
                        if (packTransferErroeCntr > 10)
                        {
                            eBridgeMessagesFlag = true;
                            eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": Communication Error!";
                            DaqIsClosed = 1;
                        }

                    }
                    // Up to 20 protocols are sent, one per echo; since stimSendCntr is unchanged
                    // after a mismatch, the same protocol is sent again. Once the limit is
                    // reached, the info-page transfer starts from page 0 with dontSendPack
                    // cleared.
                    if (stimSendCntr < ProtocolNumbers && stimSendCntr < 20)
                    {
                        SetStim(Protocol[stimSendCntr].Stimulator, "StimOn");
                    }
                    else
                    {
                        stimInfoPackNumber = 0;
                        dontSendPack = false;
                        endOfPackInfo = SendStimInfoPack(stimInfoPackNumber);
                    }
                    messageFromDevice = PropertyStr;
                }
                if (PropertyStr.Contains("\a" + "StimInfo"))
                {
                    // Each acknowledged info page advances the page counter. A reply containing
                    // "endOfData" stops further sends through dontSendPack until a new transfer
                    // starts.
                    if (PropertyStr.Contains("\a" + "StimInfo" + stimInfoPackNumber.ToString()))
                    {
                        stimInfoPackNumber++;
                        packTransferErroeCntr = 0;
                        if (PropertyStr.Contains("endOfData"))
                        {
                            dontSendPack = true;
                        }
                    }
                    else
                    {
                        packTransferErroeCntr++;
                        if (packTransferErroeCntr > 10)
                        {
                            eBridgeMessagesFlag = true;
                            eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": Communication Error!";
                            DaqIsClosed = 1;
                        }
                    }
                    // Sends the page now in stimInfoPackNumber: the next page after a match, or
                    // the same page again after a mismatch.
                    if (!dontSendPack)
                        endOfPackInfo = SendStimInfoPack(stimInfoPackNumber);
                    messageFromDevice = PropertyStr;
                }
                // Upgrade start: the reply must contain upgradePackLength as decimal text, and
                // then packs start from 0. Otherwise StartUpgradeDevice is retried with
                // upgradeState 1, until the 21st consecutive mismatch sets DaqIsClosed instead.
                if (PropertyStr.Contains("start to update"))
                {
                    if (PropertyStr.Contains(upgradePackLength.ToString()))
                    {
                        upgradeString = "Updating...  0%";
                        packTransferErroeCntr = 0;
                        upgradePackNumber = 0;
                        dontSendPack = false;
                        SendUpgradePack(upgradePackNumber);
                    }
                    else
                    {
                        packTransferErroeCntr++;
                        if (packTransferErroeCntr > 20)
                        {
                            eBridgeMessagesFlag = true;
                            eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": Communication Error!";
                            DaqIsClosed = 1;
                        }
                        else
                        {
                            StartUpgradeDevice();
                            upgradeState = 1;
                        }
                    }
                }
                if (PropertyStr.Contains("\a" + "UpgradePack"))
                {
                    messageFromDevice = PropertyStr;
                    bool upgradePackAccepted = false;
                    if (PropertyStr.Contains("\a" + "UpgradePack" + upgradePackNumber.ToString()))
                    {
                        // Progress uses the pack number before the increment: pack 49 of 100 gives
                        // 49*100/100 + 1 = 50, padded to " 50%".
                        upgradeString = "Updating... " + ((upgradePackNumber * 100) / upgradePackLength + 1).ToString().PadLeft(3) + "%";
                        upgradePackNumber++;
                        upgradePackAccepted = true;
                        packTransferErroeCntr = 0;
                        // The last pack's echo carries "endOfData". After 250 ms the device is
                        // told to jump to the application, the pack count is appended to
                        // messageFromDevice, and the device is closed.
                        if (PropertyStr.Contains("endOfData"))
                        {
                            dontSendPack = true;
                            System.Threading.Thread.Sleep(250);
                            WriteToPort("\nJump to Application\n");
                            messageFromDevice = PropertyStr + upgradePackNumber.ToString();
                            upgradeString = "";
                            eBridgeMessagesFlag = true;
                            eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": Upgrade done!";
                            Close();
                        }
                    }
                    else
                    {
                        // Same counting as the other transfers but with a limit of 20: the 21st
                        // consecutive mismatch sets DaqIsClosed.
                        packTransferErroeCntr++;
                        if (packTransferErroeCntr > 20)
                        {
                            eBridgeMessagesFlag = true;
                            eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": Communication Error!";
                            DaqIsClosed = 1;
                        }

                    }
                    // After a matching echo, the next upgrade pack is written three times, 2 ms apart. The echo check
                    // above moves past a pack only once, so repeated copies appear as mismatches
                    // in packTransferErroeCntr.
                    if (!dontSendPack && upgradePackAccepted)
                    {
                        System.Threading.Thread.Sleep(2);
                        endOfPackInfo = SendUpgradePack(upgradePackNumber);
                        System.Threading.Thread.Sleep(2);
                        endOfPackInfo = SendUpgradePack(upgradePackNumber);
                        System.Threading.Thread.Sleep(2);
                        endOfPackInfo = SendUpgradePack(upgradePackNumber);
                    }
                    messageFromDevice = PropertyStr;

                }
                else if (PropertyStr.Contains("jumped to boot!"))
                {

                }
                else if (PropertyStr.Contains("application code updated!"))
                {
                    // These status replies chain off the "\aUpgradePack" test, so they are checked
                    // only when that text is absent. "application code updated!" sends the jump
                    // command and closes the device.
                    WriteToPort("\nJump to Application\n");
                    messageFromDevice = PropertyStr + upgradePackNumber.ToString();
                    Close();

                }
                else if (PropertyStr.Contains("cannot jump"))
                {
                    // The remaining status replies only store the text with the current upgrade
                    // pack number appended.
                    messageFromDevice = PropertyStr + upgradePackNumber.ToString();
                }
                else if (PropertyStr.Contains("jumped to application!"))
                {
                    messageFromDevice = PropertyStr + upgradePackNumber.ToString();

                }
                else if (PropertyStr.Contains("device is in boot mode!"))
                {

                    messageFromDevice = PropertyStr + upgradePackNumber.ToString();
                }
                else if (PropertyStr.Contains("device is in app mode!"))
                {

                    messageFromDevice = PropertyStr + upgradePackNumber.ToString();
                }


                // Moves a state of 1, whether set earlier in this call or before it, on to 2; the
                // next valid frame makes it 3.
                if (upgradeState == 1)
                {
                    upgradeState = 2;
                }
                #endregion

            }

        }


    }
}
