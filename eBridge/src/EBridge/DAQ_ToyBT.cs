/*
 * Connects to a toy device over a Bluetooth serial-port link and decodes its text replies. Open
 * pairs with the device, connects, and starts a reader thread that copies stream bytes into
 * DAQFIFO1 and a decoder thread running DecodeReceivedString. It then asks for properties with a
 * command framed by '#' and '*'. Replies are split at carriage-return or zero bytes: a line
 * containing "ToyVer" is parsed into ToyProperties1 by DecodeProperty, and a line "Error" ends the
 * session. The loops and Close test and set the closed flag of eBridgeDAQ.SBDAQ1, not this
 * object's own, so they stop when that shared flag becomes 1.
 */
using System;
using System.Threading;
using System.IO;

namespace eBridge
{
    public class DAQ_ToyBT : SBDAQ
    {
        private InTheHand.Net.Sockets.BluetoothClient BluetoothClient1 = null;
        private Stream bluetoothStream = null;
        /// <summary>
        /// Default address, replaced when the selected name carries an address part.
        /// </summary>
        private InTheHand.Net.BluetoothAddress BluetoothAddress1 = new InTheHand.Net.BluetoothAddress(553542607413L);
        int Dedoceflag = 0;
        /// <summary>
        /// Collects received characters until a line ends; cleared after each line except "Error".
        /// </summary>
        string PropertyString = "";
        #region DAQ_ToyBT
        public override void Open(string SelectedToyName)
        {
            
            // Only names containing "RubyToy" are opened; the part after the first '-' must be a
            // decimal 64-bit Bluetooth address.
            if (SelectedToyName.Contains("RubyToy"))
            {
                string[] AA;
                AA = SelectedToyName.Split('-');
                if (AA.Length > 1)
                {
                    BluetoothAddress1 = new InTheHand.Net.BluetoothAddress(Convert.ToInt64(AA[1]));
                    Open();
                }
            }
        }
        public override void Open()
        {
            // DaqStatus stays -1 on any failure, because exceptions from pairing or connecting are
            // swallowed by the empty catch.
            DaqStatus = -1;
            try
            {
                InTheHand.Net.Bluetooth.BluetoothSecurity.PairRequest(BluetoothAddress1, "1234");
                BluetoothClient1 = new InTheHand.Net.Sockets.BluetoothClient();
                InTheHand.Net.BluetoothEndPoint bep1 = new InTheHand.Net.BluetoothEndPoint(BluetoothAddress1, InTheHand.Net.Bluetooth.BluetoothService.SerialPort);
                BluetoothClient1.Connect(bep1);
                bluetoothStream = BluetoothClient1.GetStream();
                if (BluetoothClient1.Connected && bluetoothStream != null)
                {
                    System.Threading.Thread DataCollectionThread;
                    DataCollectionThread = new System.Threading.Thread(new System.Threading.ThreadStart(DataCollectionLoop));
                    DaqStatus = 0;
                    DecodeFIFO = new FiFo.DecodeFIFOs(100000, 200, 35);
                    DAQFIFO1 = new FiFo.DAQFIFO(1000000);
                    System.Threading.Thread DataDecodeThread;
                    // The decoder thread runs the text-line decoder directly, not
                    // DataDecodingFunction.
                    DataDecodeThread = new System.Threading.Thread(new System.Threading.ThreadStart(DecodeReceivedString));

                    DataCollectionThread.Start();
                    DataDecodeThread.Start();
                    // Sent after both threads have started, so the reply is collected and decoded.
                    WriteToPort("#Property*");
                    ThreadAbort = false;
                }
            }
            catch
            {
            }
        }
        public override void WriteToPort(string Data)
        {
            try
            {
                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(Data);
                bluetoothStream.Write(buffer, 0, buffer.Length);
                bluetoothStream.Flush();
            }
            catch
            {
                // Sets the shared closed flag before Close, so Close skips its stop commands
                // instead of writing to the failed stream again.
                eBridgeDAQ.SBDAQ1.DaqIsClosed = 1;
                Close();
            }
        }
        public override void Close()
        {
            if (BluetoothClient1 != null)
            {
                if (bluetoothStream != null)
                {
                    if (eBridgeDAQ.SBDAQ1.DaqIsClosed == 0)
                    {
                        WriteToPort("#Stop*");
                        WriteToPort("#Stop*");
                        WriteToPort("#Stop*");
                        WriteToPort("#Stop*");
                        WriteToPort("#Stop*");
                        System.Threading.Thread.Sleep(500);
                    }
                }
                BluetoothClient1.Close();
                System.Threading.Thread.Sleep(50);
            }
            // Setting the shared flag to 1 ends DataCollectionLoop and both decoding loops.
            // base.Close is not called here.
            eBridgeDAQ.SBDAQ1.DaqIsClosed = 1;
        }
        public void DataCollectionLoop()
        {
            byte[] buffer = new byte[1000];
            // The 500 ms timeout makes reads return regularly, so the loop sees the closed flag;
            // read errors only cause a 1 ms pause.
            bluetoothStream.ReadTimeout = 500;
            while (eBridgeDAQ.SBDAQ1.DaqIsClosed == 0)
            {
                long readlen = 0;
                try
                {
                    readlen = bluetoothStream.Read(buffer, 0, 20);
                    if (readlen > 0)
                    {
                        DAQFIFO1.WriteFIFO(buffer, (int)readlen);
                    }
                    else System.Threading.Thread.Sleep(1);
                }
                catch
                {
                    System.Threading.Thread.Sleep(1);
                }
            }
        }
        /// <summary>
        /// Builds lines one byte at a time from DAQFIFO1. A byte of 13 or 0 ends the line, whose
        /// text is published in PropertyStr and appended to LogInfo. For example, bytes spelling
        /// "ToyVersion;..." followed by 13 form a line containing "ToyVer", which triggers
        /// DecodeProperty.
        /// </summary>
        public override void DecodeReceivedString()
        {
            while (eBridgeDAQ.SBDAQ1.DaqIsClosed != 1 && !ThreadAbort)
            {
                byte SingleData = (byte)DAQFIFO1.ReadNextData(1);
                if (SingleData != 13 && SingleData != 0)
                {
                    PropertyString = PropertyString + ((char)SingleData).ToString();
                }
                else
                {
                    PropertyStr = PropertyString;
                    eBridgeDAQ.LogInfo = eBridgeDAQ.LogInfo + PropertyStr;
                    if (PropertyStr.Contains("ToyVer"))
                    {
                        DecodeProperty();
                    }
                    // An exact "Error" line marks the device as failed and sets the shared closed
                    // flag, which ends this loop on its next check.
                    if (PropertyString == "Error")
                    {
                        DaqStatus = -1;
                        eBridgeDAQ.SBDAQ1.DaqIsClosed = 1;
                    }
                    else
                    {
                        PropertyString = "";
                    }
                }
            }
        }

        /// <summary>
        /// Reads a length-prefixed string through ReadNextMatchToy: first the high byte, then the
        /// low byte, giving len = 256*high + low (0x01, 0x2C gives 300). It then takes len bytes as
        /// characters. LogInfo gets "pr," per byte and "3," after a property decode.
        /// </summary>
        public void DecodeReceivedString0()
        {
            byte[] CC = new byte[100];
            CC[1] = DAQFIFO1.ReadNextMatchToy(1);
            CC[0] = DAQFIFO1.ReadNextMatchToy(1);
            Int32 len = 256 * Convert.ToInt32(CC[1]) + Convert.ToInt32(CC[0]);
            string str = "";
            int su = 0;
            for (int i = 0; i < len; i++)

            {
                eBridgeDAQ.LogInfo = eBridgeDAQ.LogInfo + "pr,";
                byte SingleData = DAQFIFO1.ReadNextMatchToy(1);
                su = su + SingleData;
                str = str + ((char)SingleData).ToString();

            }
            PropertyStr = str;
            if (PropertyStr.Contains("ToyVer"))
            {
                DecodeProperty();
                eBridgeDAQ.LogInfo = eBridgeDAQ.LogInfo + "3,";
            }
            if (str == "Error")
            {
                DaqStatus = -1;
                eBridgeDAQ.SBDAQ1.DaqIsClosed = 1;
            }
        }
        /// <summary>
        /// Dispatches on DAQFIFO1.MatchFlag: 2 hands off to DataDecoding1 if it is set, and 1 goes
        /// to the text decoder. MatchProcessing is 1 while a handler runs, and ReadNextMatchToy is
        /// called only when it is 0. DecodeReceivedString loops until the closed flag or
        /// ThreadAbort is set, so the flag-1 branch does not return before then.
        /// </summary>
        public override void DataDecodingFunction()
        {
            while (eBridgeDAQ.SBDAQ1.DaqIsClosed != 1 && !ThreadAbort)
            {
                if (DAQFIFO1.MatchProcessing == 0) DAQFIFO1.ReadNextMatchToy(1);
                if (DAQFIFO1.MatchFlag == 2)

                {
                    DAQFIFO1.MatchProcessing = 1;
                    DAQFIFO1.MatchFlag = 0;
                    if (DataDecoding1 != null)
                    {
                        DataDecoding1.DecodeReceivedData();
                    }
                    DAQFIFO1.MatchProcessing = 0;
                }
                else if (DAQFIFO1.MatchFlag == 1)
                {
                    DAQFIFO1.MatchProcessing = 1;
                    DAQFIFO1.MatchFlag = 0;
                    eBridgeDAQ.LogInfo = eBridgeDAQ.LogInfo + "2,";
                    DecodeReceivedString();
                    DAQFIFO1.MatchProcessing = 0;
                }
            }
        }
        /// <summary>
        /// Runs only while DaqStatus is 0 (connected, properties not yet read) and sets it to 1 at
        /// the end, so properties are decoded once per connection. The reply is split on ';', and
        /// DecodeComand tries every field against each key.
        /// </summary>
        public override void DecodeProperty()
        {
            if (DaqStatus == 0)
            {
                string[] Str = PropertyStr.Split(';');
                for (int i = 0; i < 4; i++)
                {
                    // Clears the first four channel ranges, so ranges missing from this reply read
                    // as 0.
                    ToyProperties1.ChannelRange[i] = 0;
                }
                for (int i = 0; i < Str.Length; i++)
                {
                    string TempStr = Str[i];


                    DecodeComand(TempStr, "ToyVersion", ref ToyProperties1.ToyVersion);
                    DecodeComand(TempStr, "ToyMode", ref ToyProperties1.ToyMode);
                    DecodeComand(TempStr, "ChannelNumber", ref ToyProperties1.ChannelNumbers);
                    
                    // Per-channel keys are checked only up to ChannelNumbers as decoded so far, so
                    // a ChannelNumber field must come before the per-channel range fields. With
                    // ChannelNumbers=2, "Channel1Range" goes to index 0 and "Channel2Range" to
                    // index 1.
                    for (int j = 0; j < ToyProperties1.ChannelNumbers; j++)
                    {
                        DecodeComand(TempStr, "Channel" + Convert.ToString(j+1) + "Range", ref ToyProperties1.ChannelRange[j]);
                    }
                    // A plain ChannelRange field sets the first channel's range, at index 0.
                    DecodeComand(TempStr, "ChannelRange", ref ToyProperties1.ChannelRange[0]);
                }
                // Version "2018A" forces the first channel's range to 30, whatever the reply said.
                if (ToyProperties1.ToyVersion == "2018A") ToyProperties1.ChannelRange[0] = 30;
                DaqStatus = 1;
            }
        }
        #endregion
    }
}
