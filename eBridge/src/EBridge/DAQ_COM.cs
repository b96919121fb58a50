/*
 * Drives a data-acquisition device over a serial port at 115200 baud, 8 data bits, no parity and
 * one stop bit. Open configures the port and opens it on a helper thread, waiting up to about five
 * seconds; it then creates the FIFOs and starts the inherited decoding thread. Incoming bytes
 * arrive through the DataReceived event and are copied into DAQFIFO1. Start-up and stop commands
 * are either newline-framed text (2018 protocol) or a command buffer queued in SendFIFO. Firmware
 * is sent as a size header followed by checksummed packets of up to 100 bytes.
 */
using System;
using System.Threading;
using System.IO.Ports;
using System.IO;

namespace eBridge
{
    public class DAQ_COM : SBDAQ
    {
        /// <summary>
        /// Replaced on each Open and set to null by Close, so code running after Close must handle
        /// null.
        /// </summary>
        public SerialPort serialPort = new SerialPort();
        /// <summary>
        /// Index of the firmware packet to send next; -1 when no packet is pending.
        /// </summary>
        public int Cnt = -1;
        private byte[] NewDoc = new byte[40000];
        private byte[] SumT = new byte[3];
        /// <summary>
        /// ns counts the full 100-byte firmware packets; ms is the length of the last, shorter one.
        /// </summary>
        private int ns;
        private int ms;
        private int PackS;
        private int Sum;
        public override void Open(string ConnectionPort)
        {
            DaqIsClosed = 0;
            DaqStatus = -1;
            // A port left open from an earlier session is closed before a new SerialPort object
            // replaces it.
            if (serialPort != null && serialPort.IsOpen) serialPort.Close();

            serialPort = new SerialPort();

            serialPort.PortName = ConnectionPort;
            serialPort.BaudRate = 115200;
            serialPort.Handshake = Handshake.None;
            serialPort.DataBits = 8;
            serialPort.StopBits = StopBits.One;
            serialPort.Parity = Parity.None;
            // With a threshold of 1, DataReceived fires as soon as any byte is waiting.
            serialPort.ReceivedBytesThreshold = 1;
            // -1 is SerialPort.InfiniteTimeout, so reads and writes wait without limit.
            serialPort.ReadTimeout = -1;
            serialPort.WriteTimeout = -1;
            // Same size as the array the DataReceived handler reads into.
            serialPort.ReadBufferSize = 100000;
            serialPort.WriteBufferSize = 1000;
            serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort1_DataReceived);
            Thread SerialPortOpenThread;
            // The port is opened on its own thread while the loop below polls IsOpen every 100 ms
            // for up to 50 tries, so this method stops waiting after about 5 s. Open errors are
            // recorded by SerialPortOpenFunction, which sets DaqIsClosed to 1.
            SerialPortOpenThread = new Thread(new ThreadStart(SerialPortOpenFunction));
            SerialPortOpenThread.Start();
            int i = 0;
            for (i = 0; i < 50 && !serialPort.IsOpen; i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            // The helper thread is aborted whether or not the port opened.
            SerialPortOpenThread.Abort();
            if (serialPort.IsOpen)
            {
                DaqStatus = 0;
                DecodeFIFO = new FiFo.DecodeFIFOs(100000, 200, 35);
                DAQFIFO1 = new FiFo.DAQFIFO(1000000);
                System.Threading.Thread DataDecodeThread;
                DataDecodeThread = new System.Threading.Thread(new System.Threading.ThreadStart(DataDecodingFunction));
                DAQFIFO1.MatchFlag = 0;
                DataDecodeThread.Start();

                if (UpgradeReq) StartUpgradeDevice();
                else
                {
                    // 2018 protocol: newline-framed text commands with 10 ms pauses. Other
                    // versions set byte 5 of the shared command buffer to 2 and queue the buffer
                    // in SendFIFO.
                    if (eBridgeDAQ.DataCodeVersion == "2018")
                    {
                        WriteToPort("\nStop\n");
                        System.Threading.Thread.Sleep(10);
                        string tmpStr = "\neDevice2;" + eBridgeDAQ.eDevice2 + "\n";
                        WriteToPort(tmpStr);
                        System.Threading.Thread.Sleep(10);
                        WriteToPort("\nCalibrate\n");
                        System.Threading.Thread.Sleep(10);
                        WriteToPort("\nApplication Property\n");
                        System.Threading.Thread.Sleep(10);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(10);
                        eBridgeDAQ.Command[5] = 2;
                        SendFIFO.WriteCommand(eBridgeDAQ.Command, eBridgeDAQ.Command.Length);
                    }
                    ThreadAbort = false;
                }
            }
        }
        public override void Close()
        {
            if (serialPort != null)
            if (serialPort.IsOpen)
            {
                // Stop commands go out only while DaqIsClosed is 0; after a receive or open error
                // it is 1, and the port is just closed.
                if (DaqIsClosed == 0)
                {
                    if (eBridgeDAQ.DataCodeVersion == "2018")
                    {
                        WriteToPort("\nStop\n");
                        WriteToPort("\nStop\n");
                        WriteToPort("\nStop\n");
                        WriteToPort("\nStop\n");
                        WriteToPort("\nStop\n");
                        System.Threading.Thread.Sleep(500);
                    }
                    else
                    {
                        eBridgeDAQ.Command[5] = 3;
                        SendFIFO.WriteCommand(eBridgeDAQ.Command, eBridgeDAQ.Command.Length);
                        System.Threading.Thread.Sleep(500);
                    }
                }
                serialPort.Close();
                // With serialPort null, a second Close only runs base.Close, and the next Open
                // builds a fresh port.
                serialPort = null;
            }
            base.Close();
        }

        /// <summary>
        /// Sends firmware packet Cnt: a 3-byte sum of its bytes (high byte first), then the bytes
        /// at offset 100*Cnt. Packet ns is the ms-byte remainder, and sending it resets Cnt to -1.
        /// For a 250-byte image, ns=2 and ms=50, so Cnt=2 sends bytes 200..249; a sum of 0x1234
        /// goes out as 0x00, 0x12, 0x34.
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
                SumT[0] = (byte)(Sum / 0x10000);
                SumT[1] = (byte)(Sum / 0x100);
                SumT[2] = (byte)(Sum);
                serialPort.Write(SumT, 0, 3);
                serialPort.Write(NewDoc, 100 * Cnt, PackS);
            }
            if (Cnt == ns)
            {
                Cnt = -1;
            }
        }

        public override void StartUpgradeDevice()
        {
            // Jumps to the boot loader, waits 1 s, and requests code update. It then reads the
            // embedded firmware and sends ns as two bytes (high first) followed by ms, leaving Cnt
            // at -1.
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

            ns = NewDoc.Length / 100;
            ms = NewDoc.Length % 100;
            Cmm[0] = (byte)(ns / 256);
            Cmm[1] = (byte)(ns % 256);
            Cmm[2] = (byte)ms;
            serialPort.Write(Cmm, 0, 3);
            Cnt = -1;
        }
        public override void WriteToPort(string Data)
        {
            // Written with the SerialPort's Encoding; exceptions are not caught here and reach the
            // caller.
            serialPort.Write(Data);
        }
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // A fresh 100000-byte array is used per event. Only the BytesToRead count is
            // requested, and the count actually read is what goes to DAQFIFO1.
            byte[] Bytes = new byte[100000];
            int i = 0;
            try
            {
                if (serialPort.IsOpen)
                {
                    i = serialPort.BytesToRead;
                    i = serialPort.Read(Bytes, 0, i);
                    DAQFIFO1.WriteFIFO(Bytes, i);
                }
            }
            catch (Exception myexception)
            {
                // Errors are appended to the shared message text and raise the message flag.
                // DaqIsClosed=1 makes Close skip its stop commands.
                eBridgeMessagesFlag = true;
                eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": " + myexception.ToString();
                DaqIsClosed = 1;
            }
        }

        private void SerialPortOpenFunction()
        {
            try
            {
                serialPort.Open();
            }
            catch (Exception myexception)
            {
                eBridgeMessagesFlag = true;
                eBridgeMessages = eBridgeMessages + "\nNew Message from " + this.ToString() + ": " + myexception.ToString();
                DaqIsClosed = 1;
            }
        }
    }
}
