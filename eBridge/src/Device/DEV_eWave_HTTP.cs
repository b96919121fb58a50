/*
 * Reads checksummed property frames from DAQFIFO1 for one USB acquisition device and acts on their
 * text. Each frame is a two-byte big-endian length, that many payload bytes, then a three-byte
 * big-endian sum of those bytes, and only frames whose sum matches are acted on. Valid replies
 * drive three acknowledged transfers in turn: stimulator protocols, stimulus info packs and
 * firmware upgrade packs. In each transfer the device's reply carries a 0x07 byte, a tag and a
 * pack number, and the counter either advances or the same pack is resent. The transfers share
 * packTransferErroeCntr and dontSendPack, and upgradeState steps forward across successive valid
 * frames.
 */
using System;
using System.Threading;

namespace Device
{
    class DEV_eWave_HTTP : eBridge.DAQ_USB_ST
    {
        /// <summary>
        /// Counts frames whose checksum matched; it is only ever incremented here.
        /// </summary>
        int messageCntr = 0;
        int stimSendCntr = 0;
        /// <summary>
        /// Counts consecutive mismatched acknowledgements and is shared by all three transfers;
        /// every matching acknowledgement resets it to 0. Example: 11 mismatched Stimm replies in a
        /// row raise it to 11, which passes the limit of 10 and sets DaqIsClosed.
        /// </summary>
        int packTransferErroeCntr = 0;
        /// <summary>
        /// Index of the next info pack the device must acknowledge; it restarts at 0 once all
        /// protocols are sent.
        /// </summary>
        int stimInfoPackNumber = 0;
        bool endOfPackInfo = false;
        /// <summary>
        /// Set when the device reports endOfData. Once set, no further info or upgrade packets are
        /// sent until a new transfer starts.
        /// </summary>
        bool dontSendPack = false;

        public DEV_eWave_HTTP()
        {
            // All 40 Protocol slots are filled, so Protocol[stimSendCntr] is never null while the
            // counter stays below the cap of 20 used below.
            for (int i = 0; i < 40; i++)
                Protocol[i] = new eBridge.SBDAQ.Protocols();
        }

        public override void Open()
        {
            // Reset before scanning; fatal errors in this class set it back to 1.
            DaqIsClosed = 0;
            mRegDevices = LibUsbDotNet.UsbDevice.AllDevices;

            for (int i = 0; i < mRegDevices.Count; ++i)
            {
                // The first matching device that opens is used.
                if (mRegDevices[i].Vid == 0x1A1A)
                {
                    // Only devices with vendor id 0x1A1A are tried. openIndex reports through
                    // DaqStatus, and a negative value moves on to the next match.
                    openIndex(i);
                    if (DaqStatus >= 0) break;
                }
            }
        }

        public override void DecodeReceivedString()
        {

            // Scratch buffer; only bytes 0 to 2 are used, for the length and checksum fields.
            byte[] tmp = new byte[100];

            // The high byte arrives first. Example: bytes 0x01 then 0x2C give 256*1 + 44 = 300
            // payload bytes.
            tmp[1] = DAQFIFO1.ReadNextMatch(1);
            tmp[0] = DAQFIFO1.ReadNextMatch(1);
            int propertyLength = 256 * (int)Convert.ToUInt32(tmp[1]) + (int)Convert.ToUInt32(tmp[0]);
            string receivedProperty = "";
            int calculatedCRC = 0;

            for (int i = 0; i < propertyLength; i++)
            {
                byte data = DAQFIFO1.ReadNextMatch(1);
                // The checksum is a plain sum of the payload bytes. A 65535-byte payload of 0xFF
                // sums to 16,711,425, which still fits the three-byte field (at most 16,777,215).
                calculatedCRC = calculatedCRC + data;
                // Casting to char maps each byte to the char with the same code, so bytes above
                // 0x7F become Latin-1 characters rather than UTF-8 text.
                receivedProperty = receivedProperty + (char)data;
            }

            tmp[2] = DAQFIFO1.ReadNextMatch(1);
            tmp[1] = DAQFIFO1.ReadNextMatch(1);
            tmp[0] = DAQFIFO1.ReadNextMatch(1);
            // Three bytes, most significant first. Example: 0x00, 0x01, 0x2C give 65536*0 + 256*1
            // + 44 = 300.
            int receivedProperty_CRC = (int)(Math.Pow(256, 2) *
                         Convert.ToUInt32(tmp[2]) +
                                      256 * Convert.ToUInt32(tmp[1])
                                   + Convert.ToUInt32(tmp[0]));

            // PropertyStr is set before the checksum test, so after a bad frame it holds that
            // frame's payload.
            PropertyStr = receivedProperty;

            // check CRC

            if (calculatedCRC != receivedProperty_CRC)
            {
                // A bad frame is only reported and answered with this text, and none of the
                // handling below runs for it.
                WriteToPort("\nApplication Property\n");
                eBridgeMessagesFlag = true;
                eBridgeMessages = eBridgeMessages + "\nNew Message from " + ToString() + ": Wrong Property Received";
            }

            // property is correct
            if (calculatedCRC == receivedProperty_CRC)
            {
                messageCntr++;

                // State 2 was set at the end of the previous valid frame, and this later valid
                // frame moves it to 3.
                if (upgradeState == 2)
                {
                    upgradeState = 3;
                }


                if (PropertyStr.Contains("BootVersion"))
                {
                    DecodeProperty();
                    // Only this exact boot version enables the upgrade path; state 1 becomes 2 at
                    // the end of this same frame.
                    if (DAQProperties1.bootVersion == "U3098V20161008")
                    {
                        upgradeState = 1;
                    }
                }

                else if (PropertyStr.Contains("AppVer"))
                {
                    DecodeProperty();

                    if (DAQProperties1.ActiveMode == "Expired")
                    {
                        eBridgeMessagesFlag = true;
                        eBridgeMessages = eBridgeMessages + "\nNew Message from " + ToString() + ": Expired!";
                        // Close is called, but the RuningMode checks below still run for this
                        // frame.
                        Close();
                    }

                    if (RuningMode == 2)
                    {
                        // With several protocols only protocol 0 is sent here. The rest follow one
                        // by one as each Stimm acknowledgement arrives.
                        if ((MultiProtocolEnable == 1) && (ProtocolNumbers > 1))
                        {

                            stimSendCntr = 0;
                            SetStim(Protocol[stimSendCntr].Stimulator,
                                        "StimOn");



                        }
                        else
                        {
                            SetStim(Protocol[0].Stimulator, "StimOn");
                            // With a single protocol there is no acknowledgement step: after a 100
                            // ms pause the custom text or Start is written directly.
                            Thread.Sleep(100);
                            if (eBridge.eBridgeDAQ.IsCustomSend == true)
                                WriteToPort("\n" + eBridge.eBridgeDAQ.CustomText + "\n");
                            else
                                WriteToPort("\nStart\n");
                        }

                    }

                    // RuningMode 0 sends StimOff, while modes other than 0 and 2 send nothing.
                    if ((RuningMode == 0))
                        WriteToPort("\nStimOff\n");

                }

                // These two checks use exact equality, unlike the Contains checks elsewhere, so
                // the reply must carry no extra text.
                if (PropertyStr == "stim on!")
                {
                    StimStart = true;
                }

                if (PropertyStr == "No pattern!")
                {
                    eBridgeMessagesFlag = true;
                    eBridgeMessages = eBridgeMessages + "\nNew Message from " + ToString() + ": No pattern is assigned in stimulator protocol!";
                    DaqIsClosed = 1;
                }

                if (PropertyStr.Contains("\u0007Stimm")) // It indicates that packet have transformed to the device successfully and the device is waiting for the next packet
                {
                    // A matching acknowledgement advances to the next protocol. A mismatch leaves
                    // stimSendCntr unchanged, so the send below repeats the same protocol.
                    if (PropertyStr.Contains("\u0007Stimm" + stimSendCntr.ToString()))
                    {
                        packTransferErroeCntr = 0;
                        stimSendCntr++;
                    }
                    else
                    {
                        packTransferErroeCntr++;
                        if (packTransferErroeCntr > 10)
                        {
                            eBridgeMessagesFlag = true;
                            eBridgeMessages = eBridgeMessages + "\nNew Message from " + ToString() + ": Communication Error!";
                            DaqIsClosed = 1;
                        }
                    }

                    // go to next protocol until reaches protocolnumbers
                    if (stimSendCntr < ProtocolNumbers && stimSendCntr < 20)
                    {
                        // The next protocol is sent, capped at 20. Example: with ProtocolNumbers
                        // 3, acknowledgements 0 and 1 send protocols 1 and 2, and acknowledgement
                        // 2 moves stimSendCntr to 3, which starts the info packs.
                        SetStim(Protocol[stimSendCntr].Stimulator,
                                    "StimOn");
                    }
                    else
                    {
                        // Once all protocols are sent, the info-pack transfer starts from pack 0
                        // with sending re-enabled.
                        stimInfoPackNumber = 0;
                        dontSendPack = false;
                        endOfPackInfo = SendStimInfoPack(stimInfoPackNumber);
                    }

                    messageFromDevice = PropertyStr;
                }

                if (PropertyStr.Contains("\u0007StimInfo")) // It indicates that packet have transformed to the device successfully and the device is waiting for the next packet
                {
                    // Info packs follow the same scheme: a matching acknowledgement advances the
                    // pack number, and a mismatch resends the same pack through the call below.
                    if (PropertyStr.Contains("\u0007StimInfo" + stimInfoPackNumber.ToString()))
                    {
                        stimInfoPackNumber++;
                        packTransferErroeCntr = 0;
                        // The device marks its last pack with endOfData, and dontSendPack then
                        // stops the send below.
                        if (PropertyStr.Contains("endOfData")) // to stop the communication end on the last time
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
                            eBridgeMessages = eBridgeMessages + "\nNew Message from " + ToString() + ": Communication Error!";
                            DaqIsClosed = 1;
                        }
                    }

                    if (!dontSendPack)
                        endOfPackInfo = SendStimInfoPack(stimInfoPackNumber);


                    messageFromDevice = PropertyStr;
                }


                if (PropertyStr.Contains("start to update"))
                {
                    // The reply must contain upgradePackLength as text before pack 0 is sent.
                    // Otherwise the start request is repeated until more than 20 mismatches close
                    // the device.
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
                            eBridgeMessages = eBridgeMessages + "\nNew Message from " + ToString() + ": Communication Error!";
                            DaqIsClosed = 1;
                        }
                        else
                        {
                            StartUpgradeDevice();
                            // Set to 1 so that it becomes 2 at the end of this frame.
                            upgradeState = 1;

                        }
                    }
                }

                // The status checks after this block are else-ifs, so they are skipped whenever
                // the reply is an upgrade acknowledgement.
                if (PropertyStr.Contains("\u0007UpgradePack"))
                {
                    messageFromDevice = PropertyStr;
                    bool upgradePackAccepted = false;
                    if (PropertyStr.Contains("\u0007UpgradePack" + upgradePackNumber.ToString()))
                    {

                        // Progress uses integer division before adding 1. Example: pack 49 of 100
                        // gives 49*100/100 + 1 = 50, shown as " 50%".
                        upgradeString = "Updating... " + (upgradePackNumber * 100 / upgradePackLength + 1).ToString().PadLeft(3) + "%";

                        upgradePackNumber++;
                        upgradePackAccepted = true;
                        packTransferErroeCntr = 0;
                        if (PropertyStr.Contains("endOfData"))
                        {
                            dontSendPack = true;
                            // The last pack ends the upgrade: after a 250 ms pause the device is
                            // told to jump to the application, and this object closes.
                            Thread.Sleep(250);
                            WriteToPort("\nJump to Application\n");
                            messageFromDevice = PropertyStr + upgradePackNumber.ToString();
                            upgradeString = "";
                            eBridgeMessagesFlag = true;
                            eBridgeMessages = eBridgeMessages + "\nNew Message from " + ToString() + ": Upgrade done!";
                            Close();

                        }
                    }
                    else
                    {
                        packTransferErroeCntr++;
                        if (packTransferErroeCntr > 20)
                        {
                            eBridgeMessagesFlag = true;
                            eBridgeMessages = eBridgeMessages + "\nNew Message from " + ToString() + ": Communication Error!";
                            DaqIsClosed = 1;
                        }
                    }
                    // Only an accepted acknowledgement sends the next pack, written three times 2
                    // ms apart. A mismatched upgrade acknowledgement sends nothing and waits for
                    // another reply.
                    if (!dontSendPack && upgradePackAccepted)
                    {
                        Thread.Sleep(2);
                        endOfPackInfo = SendUpgradePack(upgradePackNumber);
                        Thread.Sleep(2);
                        endOfPackInfo = SendUpgradePack(upgradePackNumber);
                        Thread.Sleep(2);
                        endOfPackInfo = SendUpgradePack(upgradePackNumber);
                    }

                    messageFromDevice = PropertyStr;
                }

                else if (PropertyStr.Contains("jumped to boot!"))
                {
                }

                else if (PropertyStr.Contains("application code updated!"))
                {
                    // Each status reply below appends the current upgradePackNumber to
                    // messageFromDevice, and this one also closes the device.
                    WriteToPort("\nJump to Application\n");
                    messageFromDevice = PropertyStr + upgradePackNumber.ToString();
                    Close();
                }

                // if device doesn't jumped to boot mode
                else if (PropertyStr.Contains("cannot jump"))
                {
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



                // This runs for every valid frame after the checks above: state 1 set during this
                // frame becomes 2, and the next valid frame turns 2 into 3.
                if (upgradeState == 1)
                {
                    upgradeState = 2;
                }
            }
        }
    }
}
