/*
 * Connects the eBridge acquisition layer to a device either over USB, through LibUsbDotNet, or
 * over TCP, using the SBDAQ base for state and decoding. In both classes, opening a device starts
 * a receive thread that pushes raw bytes into DAQFIFO1 and a DataDecodingFunction thread that
 * parses them. Commands either go straight to the device, as in the 2018 text protocol of the USB
 * class, or are queued in SendFIFO and written by a SendData thread. DaqIsClosed and ThreadAbort
 * are the shared flags the loops test, and DaqStatus reads -1 while opening, 0 once open and -2
 * after a failed USB open. The USB class also carries firmware upgrade steps: StartUpgradeDevice
 * loads and announces an image cut into 65-byte packs, and SendUpgradePack sends one pack per
 * call.
 */
using System;
using eBridge;
using System.Net.Sockets;
using System.Threading;
using System.Linq;
using System.IO;

namespace eBridge
{
    public class DAQ_USB_ST:SBDAQ
    {
        /// <summary>
        /// mUsbDevice, mEpReader and mEpWriter are set by openDevice and set back to null by
        /// closeDevice; every write method treats a null mEpWriter as a lost device and closes.
        /// </summary>
        protected LibUsbDotNet.UsbDevice mUsbDevice;
        protected LibUsbDotNet.UsbEndpointReader mEpReader ;
        protected LibUsbDotNet.UsbEndpointWriter mEpWriter ;
        /// <summary>
        /// Filled by CheckIsOpen and Open(string); Open() and the open helpers index into it, so
        /// one of those must run first.
        /// </summary>
        protected LibUsbDotNet.Main.UsbRegDeviceList mRegDevices;
        public int ReadBufferSize = 1024;
        /// <summary>
        /// One endpoint number serves both directions: OR-ing 0x80 gives IN endpoint 0x82 for
        /// reading, and plain 2 is OUT endpoint 0x02 for writing.
        /// </summary>
        private byte epNum = (byte) 2;
        public int WriteUSBRequest = 0;
        public string WriteUSBdata = "";
        public int AppPropertyCounter = 0;
        public int upgradePackNumber = -1;
        /// <summary>
        /// Set by StartUpgradeDevice to the padded image length divided by 65; SendUpgradePack
        /// refuses pack numbers at or above it.
        /// </summary>
        public int upgradePackLength;//升级总包数
        /// <summary>
        /// Firmware image that SendUpgradePack slices into 65-byte packs; StartUpgradeDevice
        /// replaces it with a buffer sized to the resource.
        /// </summary>
        private byte[] NewDoc=new byte[40000];
        public int ms;
        private int Sum;
        private byte[] SumT=new byte[3];
        private bool isFirstBootDataPack = true;

        public override void CheckIsOpen()
        {
            // Closes through the base class only when no USB device at all is enumerated; the
            // 0x1A1A vendor ID is not checked here.
            mRegDevices = LibUsbDotNet.UsbDevice.AllDevices;
            if (mRegDevices.Count == 0) base.Close();
        }
        public override void Open(string connectionString)
        {
            DaqIsClosed = 0;
            DaqStatus = -1;
            // Enumeration is refreshed here and kept in mRegDevices for later Open() calls. Only
            // vendor ID 0x1A1A entries are tried, and openIndex leaves DaqStatus at 0 on success
            // or -2 on failure, so the loop stops at the first device that opens.
            mRegDevices = LibUsbDotNet.UsbDevice.AllDevices;
            int i = 0;
            foreach (LibUsbDotNet.Main.UsbRegistry regDevice in mRegDevices)
            {
                if (mRegDevices[i].Vid == 0x1A1A)
                {
                    Object deviceName = null;
                    if (!Basic.isLinux)
                    {
                        mRegDevices[i].DeviceProperties.TryGetValue("FriendlyName", out deviceName);
                    }
                    if (Basic.isLinux)
                    {
                        openIndex(i);
                    }
                    else
                    {
                        // A device with an empty FriendlyName is opened regardless of
                        // connectionString. On Linux the name is never read, and the first device
                        // with this vendor ID that opens is used.
                        if (deviceName.ToString() == connectionString || deviceName.ToString() == "")
                        {
                            openIndex(i);
                        }
                    }
                    if (DaqStatus >= 0) break;
                }
                i++;
            }
        }

        public override void Open()
        {
            DaqIsClosed = 0;
            DaqStatus = -1;
            // Reuses mRegDevices without enumerating again, so it depends on an earlier
            // CheckIsOpen or Open(string); the first vendor 0x1A1A device that opens is kept.
            for (int i = 0; i < mRegDevices.Count; i++)
            {
                if (mRegDevices[i].Vid != 0x1A1A) continue;
                openIndex(i);
                if (DaqStatus >= 0) break;
            }
        }

        /// <summary>
        /// Reads with timeout -1 into DAQFIFO1 in chunks of AT00Constant_StimOrderLength bytes; any
        /// transfer error ends the loop and closes the device, and errors from that close are
        /// swallowed.
        /// </summary>
        private void ReadData1(Object context)
        {
            int ReadBufferSize = AT00Constant_StimOrderLength;
            int Timeout = 10;
            int ReadOKFlag = 0;
            byte[] readBuffer = new byte[65536];

            while ((DaqIsClosed != 1) && (!ThreadAbort))
            {
                int xferred;
                LibUsbDotNet.Main.ErrorCode ec = mEpReader.Transfer(readBuffer, 0,
                        ReadBufferSize, -1, out xferred);
                if (ec == LibUsbDotNet.Main.ErrorCode.None)
                {
                    DAQFIFO1.WriteFIFO(readBuffer, xferred);
                }
                else
                {
                    break;
                }
            }
            try
            {
                closeDevice();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Consumer of SendFIFO for the 2019 protocol: each pass sends at most one queued command
        /// and then sleeps 1 ms. Resetting both pointers first drops anything queued before the
        /// thread began. Any exception ends the thread silently.
        /// </summary>
        private void SendData()
        {
            int CommandCounter = 0;
            SendFIFO.ReadPointer = 0;
            SendFIFO.WritePointer = 0;
            try
            {
                while ((DaqIsClosed != 1) && (!ThreadAbort))
                {
                    CommandCounter++;
                    // Once DaqStatus is 1, every 800 passes, which is at least 800 ms given the 1
                    // ms sleeps, Command is queued with byte 5 set to 20.
                    if (CommandCounter >= 800 && DaqStatus == 1)
                    {
                        eBridgeDAQ.Command[5] = 20;
                        SendFIFO.WriteCommand(eBridgeDAQ.Command, eBridgeDAQ.Command.Length);
                        CommandCounter = 0;
                    }
                    byte[] com = SendFIFO.ReadCommand();
                    if (com != null)
                    {
                        WriteToPort(com, com.Length);
                    }
                    Thread.Sleep(1);
                }
            }
            catch (Exception Exc1)
            {
            }
        }
        /// <summary>
        /// Main USB receive loop started by openDevice; it pushes raw bytes into DAQFIFO1 for
        /// DataDecodingFunction to parse. It starts with 512-byte reads and a 10 s timeout.
        /// </summary>
        private void ReadData(Object context)
        {
            int ReadBufferSize = 512;
            int Timeout = 10000;
            int ReadOKFlag = 0;
            int ReadBufferCounter = 0;
            byte[] readBuffer = new byte[65536];
            try
            {
            while ((DaqIsClosed != 1) && (!ThreadAbort))
            {
                int xferred;
                LibUsbDotNet.Main.ErrorCode ec = mEpReader.Transfer(readBuffer, 0,
                        ReadBufferSize, Timeout, out xferred);
                // Bytes are pushed before the error code is checked, so data from a transfer that
                // ended with a timeout or other error is still kept. A timeout does not end
                // reading; any other non-None code ends the loop.
                if (xferred> 0) DAQFIFO1.WriteFIFO(readBuffer, xferred);
                    ReadBufferCounter += xferred;
                if (ec == LibUsbDotNet.Main.ErrorCode.None)
                {
                    // Runs once, on the first good transfer after DaqStatus becomes 1. Read size
                    // becomes NumberOfChannels*64, rounded down to a multiple of 512 and clamped
                    // to 512..2048, and the timeout drops to 100 ms. For example, 20 channels give
                    // 1280, rounded to 1024; 4 channels give 256, rounded to 0 and raised to 512;
                    // 40 channels give 2560, capped at 2048.
                    if (DaqStatus == 1 && ReadOKFlag == 0)
                    {
                        ReadBufferSize = DAQProperties1.NumberOfChannels * 64;
                        ReadBufferSize = (ReadBufferSize / 512) * 512;
                        if (ReadBufferSize < 512) ReadBufferSize = 512;
                        if (ReadBufferSize > 2048) ReadBufferSize = 2048;
                        Timeout = 100;
                        ReadOKFlag = 1;
                    }
                }
                else if (ec != LibUsbDotNet.Main.ErrorCode.IoTimedOut)
                {
                    break;
                }
            }
                    // The device is closed whenever the loop ends, whether through DaqIsClosed,
                    // ThreadAbort or a transfer error.
                    try
                    {
                        closeDevice();
                    }
                    catch
                    {
                    }
            }
            catch (Exception Exc1)
            {
            }
        }
        /// <summary>
        /// Returns false and starts nothing if the registry entry cannot be opened. On success both
        /// endpoints are flushed and ReadData starts at highest priority. SendData starts only for
        /// DataCodeVersion "2019"; the 2018 path in openIndex writes its text commands directly.
        /// </summary>
        public virtual bool openDevice(int index)
        {
            if (mRegDevices[index].Open(out mUsbDevice))
            {
                mEpReader = mUsbDevice.OpenEndpointReader((LibUsbDotNet.Main.ReadEndpointID)(epNum | 0x80));
                mEpReader.Flush();
                mEpWriter = mUsbDevice.OpenEndpointWriter((LibUsbDotNet.Main.WriteEndpointID)epNum);
                mEpWriter.Flush();
                Thread receiveDataThread = new Thread(new ParameterizedThreadStart(ReadData));
                receiveDataThread.Priority = ThreadPriority.Highest;
                if (eBridgeDAQ.DataCodeVersion == "2019")
                {
                    Thread SendDataThread = new Thread(new ThreadStart(SendData));
                    SendDataThread.Start();
                }
                receiveDataThread.Start();
                Thread.Sleep(10);
                return true;
            }
            else return false;
        }
        /// <summary>
        /// DaqStatus ends as 0 after a successful open or -2 when openDevice fails, and the Open
        /// loops stop searching at 0 or more. On success the method builds the decode and raw FIFOs
        /// and starts DataDecodingFunction with DAQFIFO1.MatchFlag cleared.
        /// </summary>
        public virtual void openIndex(int i)
        {
            DaqStatus = -1;
            if (openDevice(i))
            {
                DaqStatus = 0;
                DecodeFIFO = new FiFo.DecodeFIFOs(10000, 200, 1, true);
                DAQFIFO1 = new FiFo.DAQFIFO(10000000);

                SortingChannel = 4;
                Thread dataDecodeThread;
                // On the 2018 path, base.Open runs before the decode thread starts.
                if (eBridgeDAQ.DataCodeVersion == "2018")
                {
                    base.Open();
                }
                dataDecodeThread = new Thread(new ThreadStart(DataDecodingFunction));

                DAQFIFO1.MatchFlag = 0;
                dataDecodeThread.Start();
                // The 2018 handshake is plain text written synchronously: a stop, the eDevice2
                // line sent three times, then the application property request, with pauses
                // between the steps.
                if (eBridgeDAQ.DataCodeVersion == "2018")
                {
                    WriteToPort("\nStop\n");
                    Thread.Sleep(10);
                    string DeviceString = "\neDevice2;" + eBridgeDAQ.eDevice2 + "\n";
                    WriteToPort(DeviceString);
                    WriteToPort(DeviceString);
                    WriteToPort(DeviceString);
                    Thread.Sleep(10);
                    Thread.Sleep(10);
                    WriteToPort("\nApplication Property\n");
                    Thread.Sleep(100);
                    Thread.Sleep(10);

                }
                else
                {
                    // On the 2019 path, byte 5 of Command selects the request. Value 2 is queued
                    // here and sent by the SendData thread; Close uses 3, and the periodic send in
                    // SendData uses 20.
                    eBridgeDAQ.Command[5] = 2;
                    SendFIFO.WriteCommand(eBridgeDAQ.Command, eBridgeDAQ.Command.Length);
                    Thread.Sleep(10);
                }

                // Cleared last, so the loops that test ThreadAbort keep running.
                ThreadAbort = false;
            }
            else DaqStatus = -2;
        }

        /// <summary>
        /// Unlike openIndex, this creates no FIFOs and starts no decode thread. It writes the whole
        /// Command array straight to the endpoint instead of queuing it, and on failure DaqStatus
        /// stays -1 rather than -2.
        /// </summary>
        protected  void OpenAndSendCommand(int i)
        {
            DaqStatus = -1;
            if (openDevice(i))
            {
                DaqStatus = 0;
                base.Open();
                WriteToPort(eBridgeDAQ.Command, eBridgeDAQ.Command.Length);
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// A stop is sent only when DaqIsClosed is 0 and the device is still open: the text "Stop"
        /// for 2018, otherwise Command byte 5 = 3 queued for SendData. The 200 ms pause leaves time
        /// for the stop to go out before base.Close, which runs in every case.
        /// </summary>
        public override void Close()
        {
            AppPropertyCounter = 0;
            if (DaqIsClosed == 0)
            {
                if (mUsbDevice != null)
                {
                    if (mUsbDevice.IsOpen)
                    {
                        //stop
                        if (eBridgeDAQ.DataCodeVersion == "2018")
                        {
                            WriteToPort("\nStop\n");
                        }
                        else
                        {
                            eBridgeDAQ.Command[5] = 3;
                            SendFIFO.WriteCommand(eBridgeDAQ.Command, eBridgeDAQ.Command.Length);
                        }
                        Thread.Sleep(200);
                    }
                }
            }
            base.Close();
        }
        /// <summary>
        /// Each char is cast to one byte, keeping only its low 8 bits; '\n' becomes 0x0A. A failed
        /// write (10 s timeout) or a missing writer closes the device and sets DaqIsClosed to 1,
        /// which ends the read and send loops.
        /// </summary>
        public override void WriteToPort(string Data)
        {
            //这个是发送字符串
            char[] values = Data.ToCharArray();
            Byte[] Val = new Byte[values.Length];
            for (int i = 0; i < values.Length; i++)
                Val[i] = (Byte)values[i];

            int uiTransmitted;
            if (mEpWriter != null)
            {
                if (mEpWriter.Write(Val, 10000, out uiTransmitted) != LibUsbDotNet.Main.ErrorCode.None)
                {
                    closeDevice();
                    DaqIsClosed = 1;
                }
            }
            else
            {
                closeDevice();
                DaqIsClosed = 1;
            }
        }
        /// <summary>
        /// The whole Command array is written whatever the int argument holds, because that
        /// parameter only receives the transferred byte count through out. Failure handling matches
        /// the string overload.
        /// </summary>
        public override void WriteToPort(Byte[] Command, int uiTransmitted)
        {
            if (mEpWriter != null)
            {
                {
                    if (mEpWriter.Write(Command, 10000, out uiTransmitted) != LibUsbDotNet.Main.ErrorCode.None)
                    {
                        closeDevice();
                        DaqIsClosed = 1;
                    }
                }
            }
            else
            {
                closeDevice();
                DaqIsClosed = 1;
            }
        }
        /// <summary>
        /// Pushes e.Count bytes of each received buffer into DAQFIFO1, the same sink that ReadData
        /// uses.
        /// </summary>
        private void mEp_DataReceived(object sender, LibUsbDotNet.Main.EndpointDataEventArgs e)
        {
            DAQFIFO1.WriteFIFO(e.Buffer, e.Count);
        }
        /// <summary>
        /// Does nothing unless mUsbDevice is non-null and open. After a 150 ms wait the reader is
        /// flushed, aborted, disposed and nulled, then the writer the same way, and finally the
        /// device is closed and nulled, so later writes see a null writer. Any exception is
        /// appended to eBridgeMessages and marks the DAQ closed.
        /// </summary>
        protected void closeDevice()
        {
            try
            {
                if (mUsbDevice != null)
                {
                    if (mUsbDevice.IsOpen)
                    {
                        if (mEpReader != null)
                        {
                            Thread.Sleep(150);
                            mEpReader.Flush();
                            mEpReader.Abort();
                            mEpReader.Dispose();
                            mEpReader = null;
                        }

                        if (mEpWriter != null)
                        {
                            mEpWriter.Flush();
                            mEpWriter.Abort();
                            mEpWriter.Dispose();
                            mEpWriter = null;
                        }
                        mUsbDevice.Close();
                        mUsbDevice = null;
                    }
                }
            }
            catch (Exception Ex1)
            {
                eBridgeMessagesFlag = true;
                eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": " + Ex1.ToString();
                DaqIsClosed = 1;
            }
        }
        /// <summary>
        /// Copies count bytes starting at offset into a new array, so offset + count must not
        /// exceed data.Length. It then writes with a 10 s timeout and closes the device on failure,
        /// like the other writers.
        /// </summary>
        public void WriteToPortBinary(byte[] data, int offset, int count)
        {
            byte[] values = new Byte[count];
            for (int i = 0; i < count; i++)
                values[i] = data[i + offset];

            int uiTransmitted = count;
            if (mEpWriter != null)
            {
                if ((mEpWriter.Write(values, 10000, out uiTransmitted) == LibUsbDotNet.Main.ErrorCode.None))
                {
                }
                else
                {
                    closeDevice();
                    DaqIsClosed = 1;
                }
            }
            else
            {
                closeDevice();
                DaqIsClosed = 1;
            }
        }
        /// <summary>
        /// Packs every 7 input bytes into 8 output bytes, each carrying 7 payload bits with bit 7
        /// set, reading the 56 input bits most significant first. Output byte 0 takes the top 7
        /// bits of input byte 0. Output byte j takes the bits left over from input byte j-1 and the
        /// top bits of input byte j. Output byte 7 takes the low 7 bits of input byte 6. Seven 0x00
        /// bytes become eight 0x80, and seven 0xFF bytes become eight 0xFF.
        /// </summary>
        public void WriteBootData(byte[] data8b)
        {
            // An input length that is not a multiple of 7, such as 10, sends nothing.
            if (data8b.Length % 7 != 0)
            {
                
            }
            else
            {
                // For example, 14 input bytes give a 16-byte output. New array bytes start at
                // zero, so the |= steps build each output byte from scratch.
                byte[] data7b = new byte[data8b.Length * 8 / 7];
                for (int i = 0; i < data8b.Length / 7; i++)
                {
                    //编码getConfig包
                    data7b[i * 8] |= 0x80;
                    data7b[i * 8] |= (byte)(data8b[i * 7] >> 1);
                    for (int j = 1; j < 7; j++)
                    {
                        data7b[i * 8 + j] |= 0x80;
                        data7b[i * 8 + j] |= (byte)((data8b[i * 7 + j - 1] << (7 - j)) & 0x7F);
                        data7b[i * 8 + j] |= (byte)((data8b[i * 7 + j]) >> (j + 1));
                    }
                    data7b[i * 8 + 7] |= 0x80;
                    data7b[i * 8 + 7] |= (byte)(data8b[i * 7 + 6] & 0x7F);
                }
                WriteToPortBinary(data7b, 0, data7b.Length);
            }
        }
        /// <summary>
        /// 将获取的7字节数据包解码为8字节数据包
        /// </summary>
        public bool Decode7bData(byte[] data7b)
        {
            // Returns false for a length that is not a multiple of 8, such as 12; a 16-byte input
            // fills two 7-byte groups in a local array and returns true.
            if (data7b.Length %8 != 0)
            {
                return false;
            }
            else
            {
                byte[] data8b = new byte[data7b.Length*7/8];
                
                for (int i = 0; i < data8b.Length / 7; i++)
                {
                    for (int j = 0; j < 7; j++)
                    {
                        data8b[i * 7 + j]= (byte)((data7b[i * 8 + j] & 0x7F) << (j + 1) & 0x7F);
                        data8b[i * 7 + j] |= (byte)((data7b[i * 8 + j + 1] & 0x7F) >> (6 - j));
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// Sends pack n as text: "UpgradeDataPack;n;sum;" followed by the 65 byte values in
        /// decimal, each ending in ';'. The sum is the plain total of the 65 bytes, from 0 up to
        /// 65*255 = 16575; an all-0xFF padding pack gives 16575. Returns false without sending once
        /// n reaches upgradePackLength, which StartUpgradeDevice must have set.
        /// </summary>
        public bool SendUpgradePack(int upgradePackNumber)
        {
            if (upgradePackNumber < upgradePackLength)
            {
                string bootDataString = "\nUpgradeDataPack;";
                byte[] showData = new byte[65];
                bootDataString += upgradePackNumber.ToString() + ";";
                Sum = 0;
                for (int i = 0; i < 65; i++)
                {
                    showData[i] = NewDoc[i + 65 * upgradePackNumber];
                    Sum += showData[i]&0xff;//检验和
                }
                bootDataString += Sum.ToString() + ";";
                for (int i = 0; i < 65; i++)
                {
                    bootDataString += showData[i].ToString() + ";";
                }
                bootDataString += "\n";
                WriteToPort(bootDataString);                
                return true;
            }
            else return false;
        }
        /// <summary>
        /// Loads the embedded resource named by FirmWareFileToLoad into NewDoc, padded with 0xFF up
        /// to a multiple of 65. A 1000-byte image becomes 1040 bytes, or 16 packs, the last holding
        /// 25 image bytes and 40 bytes of 0xFF. It then announces the pack count with "Update
        /// Code;16;".
        /// </summary>
        public override void StartUpgradeDevice()
        {
            string[] stringArray=this.GetType().Assembly.GetManifestResourceNames();
            using (Stream input = this.GetType().Assembly.GetManifestResourceStream(FirmWareFileToLoad))
            {
                long fileLength = input.Length;
                if (fileLength % 65 != 0)
                {
                    fileLength = ((fileLength / 65) + 1) * 65;
                }
                NewDoc = new byte[fileLength];
                for (int i = 0; i < NewDoc.Length; i++)
                {
                    NewDoc[i] = 0xFF;
                }
                BinaryReader NewBinReader = new BinaryReader(input);
                NewBinReader.Read(NewDoc, 0, (int)input.Length);
            }
            upgradePackLength = NewDoc.Length / 65;
            WriteToPort("\nUpdate Code;" + upgradePackLength.ToString()+";\n");
            
        }

    }

     /// <summary>
     /// Fills the same SBDAQ role over a TCP connection to serverIP:serverPort. Bytes read from the
     /// NetworkStream go to DAQFIFO1, and commands queued in SendFIFO go out through SendData.
     /// </summary>
     public class DAQ_WIFI : SBDAQ
    {
        protected NetworkStream stream;
        private TcpClient client;
        protected string serverIP = "";
        protected string serverPort = "";
        byte[] PacketData = new byte[1000];
        int[] DataOut = new int[300];
        int[] LastValue = new int[300];

        /// <summary>
        /// Runs on its own thread so that Open can limit the wait. serverPort is parsed with
        /// Convert.ToInt32; a non-numeric port or a failed connect calls base.Close instead of
        /// throwing.
        /// </summary>
        private void WIFIOpenFunction()
        {
            try
            {
                Int32 port = System.Convert.ToInt32(serverPort);
                client = new TcpClient(serverIP, port);
                client.ReceiveTimeout = 1000;
                client.ReceiveBufferSize = 1000000;
                stream = client.GetStream();
            }
            catch
            {
                base.Close();
            }
        }

        /// <summary>
        /// Any earlier stream and client are closed first. SendData starts before the connection
        /// exists, and Open then polls up to 50 times at 100 ms, about 5 s, for client.Connected,
        /// aborting the connect thread either way. Without a connection DaqStatus stays -1, and no
        /// FIFOs or receive threads are made.
        /// </summary>
        public override void Open()
        {
            DaqIsClosed = 0;
            DaqStatus = -1;
            if (stream != null) stream.Close();
            if (client != null) client.Close();
            Thread WIFIOpenThread = new Thread(WIFIOpenFunction);
            Thread SendDataThread = new Thread(this.SendData);
            SendDataThread.Start();
            WIFIOpenThread.Start();
            int j;
            for (j = 0; j < 50 && (client == null || !client.Connected); j++)
            {
                Thread.Sleep(100);
            }
            WIFIOpenThread.Abort();
            if (client != null) if (client.Connected)
                {
                    // After a connection the order is: FIFOs, a 1 s wait, the receive thread, the
                    // decode thread with MatchFlag cleared, an 800 ms wait, and finally the start
                    // request (Command byte 5 = 2) queued for SendData.
                    DaqStatus = 0;
                    DecodeFIFO = new FiFo.DecodeFIFOs(100000, 200, 210);
                    DAQFIFO1 = new FiFo.DAQFIFO(1000000);

                    Thread.Sleep(1000);
                    Thread ReceiveDataThread = new Thread(this.ReceiveData);
                    ReceiveDataThread.Start();


                    Thread DataDecode = new Thread(new ThreadStart(DataDecodingFunction));
                    DAQFIFO1.MatchFlag = 0;
                    DataDecode.Start();
                    Thread.Sleep(800);
                    eBridgeDAQ.Command[5] = 2;
                    SendFIFO.WriteCommand(eBridgeDAQ.Command, eBridgeDAQ.Command.Length);
                    Thread.Sleep(10);

                    ThreadAbort = false;

                }
        }

        /// <summary>
        /// The stop request (byte 5 = 3) is queued for SendData and given 200 ms to go out before
        /// "NetOff" is written directly; only after that are the stream and client closed. Stream
        /// and client are closed even when DaqIsClosed is already set.
        /// </summary>
        public override void Close()
        {
            if (DaqIsClosed == 0)
            {
                eBridgeDAQ.Command[5] =3;
                SendFIFO.WriteCommand(eBridgeDAQ.Command, eBridgeDAQ.Command.Length);
                Thread.Sleep(200);
                WriteToPort("\nNetOff\n");
            }

            if (stream != null) stream.Close();
            if (client != null) client.Close();
            base.Close();
        }

        /// <summary>
        /// Chars are cast to single bytes as in the USB class, and the stream is flushed after each
        /// string.
        /// </summary>
        public override void WriteToPort(string Str)
        {
            char[] values = Str.ToCharArray();
            byte[] Val = new Byte[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                Val[i] = (Byte)values[i];
            }
            if (stream.CanWrite) stream.Write(Val, 0, Val.Length);
            stream.Flush();
        }

        /// <summary>
        /// Unlike the USB overload, Length limits how many bytes are taken from the start of data.
        /// </summary>
        public override void WriteToPort(Byte[] data, int Length)
        {
            if (stream.CanWrite) stream.Write(data, 0, Length);
        }
        /// <summary>
        /// Same loop as the USB SendData: it drains one queued command per pass, queues the byte 5
        /// = 20 request every 800 passes once DaqStatus is 1, and ends silently on any exception,
        /// such as a write to a closed stream.
        /// </summary>
        private void SendData()
        {
            int CommandCounter = 0;
            SendFIFO.ReadPointer = 0;
            SendFIFO.WritePointer = 0;
            try
            {
                while ((DaqIsClosed != 1) && (!ThreadAbort))
                {
                    CommandCounter++;
                    if (CommandCounter >= 800 && DaqStatus == 1)
                    {
                        eBridgeDAQ.Command[5] = 20;
                        SendFIFO.WriteCommand(eBridgeDAQ.Command, eBridgeDAQ.Command.Length);
                        CommandCounter = 0;
                    }
                    byte[] com = SendFIFO.ReadCommand();
                    if (com != null)
                    {
                        WriteToPort(com, com.Length);
                    }
                    Thread.Sleep(1);
                }
            }
            catch (Exception Exc1)
            {
            }
        }
        /// <summary>
        /// Reads only when DataAvailable is true, so Read does not wait on an idle link. Each read
        /// takes up to 1,000,000 bytes, matching the client's receive buffer size, and all of it
        /// goes to DAQFIFO1.
        /// </summary>
        private void ReceiveData()
        {

            int ReceiveLength = 0;
            Byte[] TempData = new Byte[1000000];
            int Count = 0;
            string ips = string.Empty;
            // ArgumentNullException and SocketException are reported and reading continues. An
            // IOException or ObjectDisposedException ends the receive loop.
            while (DaqIsClosed == 0)
            {
                try
                {
                    ReceiveLength = 0;
                    if (stream.CanRead && stream.DataAvailable)
                    {
                        stream.ReadTimeout = 3000;
                        ReceiveLength = stream.Read(TempData, 0, TempData.Length);
                        DAQFIFO1.WriteFIFO(TempData, ReceiveLength);
                    }
                }
                catch (ArgumentNullException ex1)
                {
                    eBridgeMessagesFlag = true;
                    eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": " + "ArgumentNullException: " + ex1;
                }
                catch (SocketException ex1)
                {
                    eBridgeMessagesFlag = true;
                    eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": " + "SocketException: " + ex1;
                }
                catch (IOException ex1)
                {
                    eBridgeMessagesFlag = true;
                    eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": " + "IOException: " + ex1;
                    break;
                }
                catch (ObjectDisposedException)
                {
                    break;
                }
                // Sleeps 1 ms after an idle pass or a read of fewer than 100 bytes, so the loop
                // does not spin; after a larger read it polls again at once.
                if (ReceiveLength < 100) Thread.Sleep(1);
            }
        }
    }

}
