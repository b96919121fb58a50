/*
 * Connects to a data-acquisition device over a Bluetooth serial-port link and moves bytes between
 * the device and the shared FIFOs. Open pairs with the device and connects. It then starts a
 * reader thread that copies stream bytes into DAQFIFO1, the inherited decoding thread, and, for
 * the 2019 protocol, a sender thread that drains SendFIFO to the stream. Start-up and stop
 * commands are sent either as newline-framed text (2018 protocol) or by setting byte 5 of
 * eBridgeDAQ.Command and queuing the buffer. Firmware upgrade is a separate path:
 * StartUpgradeDevice sends a size header, and each ContinueUpgrade call then sends one checksummed
 * packet of up to 100 bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;

namespace eBridge
{
    public class DAQ_BlueTooth: SBDAQ
    {
        /// <summary>
        /// A new client is created on each Open; Close only closes it when it is not null.
        /// </summary>
        private InTheHand.Net.Sockets.BluetoothClient BluetoothClient1 = null;
        private Stream bluetoothStream = null;
        /// <summary>
        /// Index of the firmware packet to send next; -1 means no packet is pending. It is public
        /// so the index can be set before each ContinueUpgrade call.
        /// </summary>
        public int Cnt = -1;
        /// <summary>
        /// Firmware image; StartUpgradeDevice replaces this buffer with one sized exactly to the
        /// embedded resource.
        /// </summary>
        private byte[] NewDoc = new byte[40000];
        /// <summary>
        /// Three-byte checksum sent ahead of each firmware packet, high byte first.
        /// </summary>
        private byte[] SumT = new byte[3];
        private const int IOCTL_BTH_DISCONNECT_DEVICE = 0x41000C;
        private bool CanSend = true;

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern bool DeviceIoControl(IntPtr hDevice, uint dwIoControlCode, ref long InBuffer, int nInBufferSize, IntPtr OutBuffer, int nOutBufferSize, out int pBytesReturned, IntPtr lpOverlapped);
        /// <summary>
        /// Default device address, replaced by Open(string) when eDevice carries an address part.
        /// </summary>
        private InTheHand.Net.BluetoothAddress BluetoothAddress1 = new InTheHand.Net.BluetoothAddress(553542607413L);
        /// <summary>
        /// ns is the count of full 100-byte packets and ms the length of the final short packet,
        /// both derived from the firmware length.
        /// </summary>
        private int ns;
        private int ms;
        private int PackS;
        private int Sum;
        public override void Open(string connectionString)
        {
            string[] AA;
            // eDevice is read as "name-address", where the part after the first '-' is a decimal
            // 64-bit Bluetooth address; without a '-' nothing is opened.
            AA = eBridgeDAQ.eDevice.Split('-');
            if (AA.Length > 1)
            {
                BluetoothAddress1 = new InTheHand.Net.BluetoothAddress(Convert.ToInt64(AA[1]));
                Open();
            }
        }
        public override void Open()
        {
            // Clearing DaqIsClosed lets the reader and sender loops run; DaqStatus stays -1 unless
            // the connection succeeds.
            DaqIsClosed = 0;
            DaqStatus = -1;
            try
            {
                // Pairs with a fixed PIN, then connects on the serial-port service; any failure
                // here or in Connect lands in the empty catch and leaves DaqStatus at -1.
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
                    // The FIFOs must exist before the threads start, because the reader writes
                    // into DAQFIFO1 and the decoder reads from it.
                    DecodeFIFO = new FiFo.DecodeFIFOs(100000, 200, 35);
                    DAQFIFO1 = new FiFo.DAQFIFO(1000000);
                    System.Threading.Thread DataDecodeThread;
                    DataDecodeThread = new System.Threading.Thread(new System.Threading.ThreadStart(DataDecodingFunction));
                    DAQFIFO1.MatchFlag = 0;
                    // Only the 2019 protocol gets a sender thread, which carries commands queued
                    // in SendFIFO to the device.
                    if (eBridgeDAQ.DataCodeVersion == "2019")
                    {
                        System.Threading.Thread SendDataThread;
                        SendDataThread = new System.Threading.Thread(new System.Threading.ThreadStart(SendData));
                        SendDataThread.Start();
                    }
                    DataCollectionThread.Start();
                    DataDecodeThread.Start();
                    // An upgrade request skips the normal start-up commands entirely.
                    if (UpgradeReq) StartUpgradeDevice();
                    else
                    {
                        if (eBridgeDAQ.DataCodeVersion == "2018")
                        {
                            // 2018 start-up sequence: stop, send the eDevice2 setting, calibrate,
                            // then request application properties three times, with 10 ms pauses
                            // between lines.
                            WriteToPort("\nStop\n");
                            System.Threading.Thread.Sleep(10);
                            System.Threading.Thread.Sleep(10);
                            WriteToPort("\neDevice2;" + eBridgeDAQ.eDevice2 + "\n");
                            System.Threading.Thread.Sleep(10);
                            WriteToPort("\nCalibrate\n");
                            System.Threading.Thread.Sleep(10);
                            WriteToPort("\nApplication Property\n");
                            System.Threading.Thread.Sleep(10);
                            WriteToPort("\nApplication Property\n");
                            System.Threading.Thread.Sleep(10);
                            WriteToPort("\nApplication Property\n");
                            System.Threading.Thread.Sleep(10);
                        }
                        else
                        {
                            // Byte 5 of the shared command buffer selects the command (2 here, 3
                            // in Close); the whole buffer is queued for the sender thread.
                            eBridgeDAQ.Command[5] = 2;
                            SendFIFO.WriteCommand(eBridgeDAQ.Command, eBridgeDAQ.Command.Length);
                            System.Threading.Thread.Sleep(10);
                        }
                        // ThreadAbort is cleared only on the normal start path, not after an
                        // upgrade start.
                        ThreadAbort = false;
                    }
                }
            }
            catch
            {
            }
        }
        public override void Close()
        {
            if (BluetoothClient1 != null)
            {
                if (bluetoothStream != null)
                {
                    // Stop commands are sent only while DaqIsClosed is 0. The string WriteToPort
                    // sets it to 1 before calling Close after a write failure, so that path skips
                    // these writes instead of failing again.
                    if (DaqIsClosed == 0)
                    {
                        if (eBridgeDAQ.DataCodeVersion == "2018")
                        {
                            WriteToPort("\nStop\n");
                            WriteToPort("\nStop\n");
                            WriteToPort("\nStop\n");
                            WriteToPort("\nStop\n");
                            WriteToPort("\nStop\n");
                        }
                        else
                        {
                            eBridgeDAQ.Command[5] = 3;
                            SendFIFO.WriteCommand(eBridgeDAQ.Command, eBridgeDAQ.Command.Length);
                        }
                        // Waits 500 ms after the stop commands before the client is closed.
                        System.Threading.Thread.Sleep(500);
                    }
                }
                BluetoothClient1.Close();
                System.Threading.Thread.Sleep(50);
            }
            base.Close();
        }
        public void DataCollectionLoop()
        {
            byte[] buffer = new byte[1000];
            // The 500 ms read timeout makes Read return or throw regularly, so the loop rechecks
            // DaqIsClosed at least that often.
            bluetoothStream.ReadTimeout = 500;
            while (DaqIsClosed == 0)
            {
                long readlen = 0;
                try
                {
                    // Reads at most 20 bytes per call even though the buffer holds 1000. Timeouts
                    // and other read errors fall to the catch, and the loop continues after 1 ms.
                    readlen = bluetoothStream.Read(buffer, 0, 20);
                    if (readlen > 0) DAQFIFO1.WriteFIFO(buffer, (int)readlen);
                    else System.Threading.Thread.Sleep(1);
                }
                catch
                {
                    System.Threading.Thread.Sleep(1);
                }
            }
        }
        private void SendData()
        {
            byte[] buffer = new byte[1000];
            int i = 0;

            // Resetting both pointers empties the send queue when the thread starts.
            SendFIFO.ReadPointer = 0;
            SendFIFO.WritePointer = 0;

            try
            {
                while (DaqIsClosed != 1 && !ThreadAbort)
                {
                    long readlen = 0;
                    // A null result is skipped; the 1 ms sleep paces the polling.
                    byte[] outdata = SendFIFO.ReadCommand();
                    if (outdata != null)
                    {
                        WriteToPort(outdata, outdata.Length);
                    }
                    System.Threading.Thread.Sleep(1);
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Sends packet number Cnt: a 3-byte checksum, then the bytes at offset 100*Cnt. Packets 0
        /// to ns-1 are 100 bytes, and packet ns holds the remaining ms bytes; sending it resets Cnt
        /// to -1. Example: a 12345-byte image gives ns=123 and ms=45, so Cnt=123 sends bytes
        /// 12300..12344. If the length is a multiple of 100, the last packet is empty with a zero
        /// checksum. A Cnt above ns sends nothing.
        /// </summary>
        public void ContinueUpgrade()
        {
            if (Cnt <= ns)
            {
                if (Cnt == ns)
                    PackS = ms;
                else
                    PackS = 100;
                Sum = 0;
                for (int i = 100 * Cnt; i < 100 * Cnt + PackS; i++)
                    Sum = Sum + NewDoc[i];
                // The checksum is the plain sum of the packet bytes, split into three bytes, high
                // first; Sum=0x01A2B3 gives 0x01, 0xA2, 0xB3. A full packet sums to at most 25500,
                // so the first byte is then 0.
                SumT[0] = (byte)(Sum / 0x10000);
                SumT[1] = (byte)(Sum / 0x100);
                SumT[2] = (byte)(Sum);
                bluetoothStream.Write(SumT, 0, 3);
                bluetoothStream.Write(NewDoc, 100 * Cnt, PackS);
                bluetoothStream.Flush();

            }
            if (Cnt == ns)
            {
                Cnt = -1;
            }
        }

        /// <summary>
        /// Switches the device to its boot loader, pauses 1 s, requests code update, then loads the
        /// firmware named by FirmWareFileToLoad from the assembly's embedded resources.
        /// </summary>
        public override void StartUpgradeDevice()
        {
            WriteToPort("\nJump to Boot\n");
            Thread.Sleep(1000);
            WriteToPort("\nUpdate Code\n");
            byte[] Cmm;
            using (Stream stream = GetType().Assembly.GetManifestResourceStream(FirmWareFileToLoad))
            {
                NewDoc = new byte[stream.Length];
                BinaryReader temp = new BinaryReader(stream);
                temp.Read(NewDoc, 0, (int)stream.Length);
            }
            Cmm = new byte[3];

            // The header is ns as two bytes (high, then low), followed by ms; 12345 bytes give
            // 0x00, 0x7B, 0x2D. The two bytes hold ns up to 65535.
            ns = NewDoc.Length / 100;
            ms = NewDoc.Length % 100;
            Cmm[0] = (byte)(ns / 256);
            Cmm[1] = (byte)(ns % 256);
            Cmm[2] = (byte)ms;
            bluetoothStream.Write(Cmm, 0, 3);
            bluetoothStream.Flush();
            // Cnt is left at -1; packets go out only through later ContinueUpgrade calls with Cnt
            // set to an index.
            Cnt = -1;
        }
        public override void WriteToPort(string Data)
        {
            try
            {
                // Strings go out as UTF-8 and are flushed immediately.
                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(Data);
                bluetoothStream.Write(buffer, 0, buffer.Length);
                bluetoothStream.Flush();
            }
            catch
            {
                // Marking the session closed before calling Close makes Close skip its stop
                // commands, which would otherwise write to the failed stream again.
                DaqIsClosed = 1;
                Close();
            }
        }
        public override void WriteToPort(byte[] buffer, int Length)
        {
            try
            {
                bluetoothStream.Write(buffer, 0, Length);
                bluetoothStream.Flush();
            }
            catch
            {
                // On failure, Close is called with DaqIsClosed unchanged, so Close decides from
                // its current value whether to send stop commands.
                Close();
            }
        }
        public override void CheckIsOpen()
        {
        }
    }
}
