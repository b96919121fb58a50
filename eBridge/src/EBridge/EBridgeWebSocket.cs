/*
 * Serves WebSocket-framed messages on port 4000 of every interface and sorts accepted connections
 * into a main-screen slot and a second-screen slot by the first text each one sends. Listen binds
 * the listener and starts a background accept thread. Each accepted handler becomes current until
 * its first data arrives, then Handler_DataReceived moves it into a slot, and every received text
 * goes on to CallEvent. On Linux a checker thread watches GetIpAddress and rebuilds the listener
 * when the address changes. SendToSocket wraps the payload in one WebSocket frame and writes it to
 * the chosen slot's stream.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Linq;
using EBridge;

namespace eBridge
{
    public class EBridgeWebSocket: EBridgeBaseSocket
    {
        private TcpListener ServerListener;
        private Thread WebSocketThread;
        private Thread IPCheckerThread;
        private int port;
        /// <summary>
        /// Slot 0 receives normal sends and slot 1 receives second-screen sends. StopListener
        /// clears both.
        /// </summary>
        public WebSocketHandler[] sockets=new WebSocketHandler[2];
        /// <summary>
        /// The most recently accepted connection that has not yet sent anything. The accept thread
        /// sets it, and the data handler reads and clears it.
        /// </summary>
        private WebSocketHandler current = null;
        /// <summary>
        /// The last address the listener was started for. Clearing it to empty makes any
        /// non-loopback address count as new.
        /// </summary>
        private string currentIpAddress = "";
        /// <summary>
        /// Cleared by StopListener. While it is false, SendToSocket sends nothing.
        /// </summary>
        public bool IsConnected = false;

        public EBridgeWebSocket()
        {
            port = 4000;            
            Listen();
        }

        /// <summary>
        /// On Linux, this polls every 3 ms until GetIpAddress yields something other than loopback
        /// and other than currentIpAddress, then records that address. On other systems it binds at
        /// once. The listener uses IPAddress.Any, so the address only decides when binding happens,
        /// not where.
        /// </summary>
        private void Listen()
        {
            Console.WriteLine("ipEND INITIATED");
            IPEndPoint endPoint = new IPEndPoint(IPAddress.Any, port);
            string ipaddress = GetIpAddress();
            
            while (Basic.isLinux)
            {
                if (Basic.isLinux)
                {
                    if ((ipaddress!="127.0.0.1") && (ipaddress!=currentIpAddress))
                    {
                        currentIpAddress = ipaddress;
                        break;
                    }
                }
                Thread.Sleep(3);
                ipaddress = GetIpAddress();
            }
            
            // IPCheckerThread stays set after its first start, so when the checker calls Listen
            // again through StartListener, no second checker is created.
            if (Basic.isLinux && IPCheckerThread == null) {
                IPCheckerThread=new Thread(new ThreadStart(CheckIPAddress));
                IPCheckerThread.Start();
                IsConnected = true;
            }
               
            try
            {
                IsConnected = true;
                ServerListener = new TcpListener(endPoint);
                ServerListener.Start();
                Console.WriteLine("tcp listener started");
            }
            catch (ArgumentException e)
            {
                Console.WriteLine("ArgumentException:" + e.Message);                
            }
            catch (SocketException e)
            {
                Console.WriteLine("SocketExceptionhhh:"+e.Message);                
            }

            if(WebSocketThread != null){
                WebSocketThread.Abort();
            }

            Console.WriteLine("starting websocket thread;");
            WebSocketThread = new Thread(new ThreadStart(WebSocketListenerInit));
            WebSocketThread.Start();
        }

        /// <summary>
        /// Polls every 5 seconds. A loopback or changed address stops the listener, and only a
        /// changed non-loopback address restarts it, followed by an extra 10-second wait. For
        /// example, if currentIpAddress is A and B is now reported, it stops, and Listen records B
        /// and rebinds. If loopback is reported instead, it only stops, and because StopListener
        /// empties currentIpAddress, the next non-loopback address counts as new.
        /// </summary>
        private void CheckIPAddress()
        {
            while (true) {
                Console.WriteLine("checking for new ipaddress");
                string ipaddress = GetIpAddress();
                Console.WriteLine("from ipchecker: ipaddress is: "+ipaddress);
                if (Basic.isLinux) {
                    if ((ipaddress=="127.0.0.1")|| (ipaddress!=currentIpAddress))
                    {
                        StopListener();
                        if ((ipaddress!=currentIpAddress) && (ipaddress!="127.0.0.1"))
                        {
                            Console.WriteLine("found new ip address");
                            StartListener();
                            Thread.Sleep(10000);
                        }
                    }
                }
                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Clears currentIpAddress so the wait in Listen accepts the present address, then rebinds
        /// and starts a new accept thread.
        /// </summary>
        private void StartListener()
        {
            currentIpAddress = "";
            Listen();
        }

        /// <summary>
        /// Stops the listener, sets StopAll on the pending unassigned handler, aborts the accept
        /// thread and forgets both slots. Sends report not connected until Listen runs again.
        /// </summary>
        private void StopListener()
        {
            ServerListener.Stop();
            if (current != null)
            {
                current.StopAll = 1;
            }
            try
            {
                if (WebSocketThread != null)
                {
                    WebSocketThread.Abort();
                }
            }
            catch (Exception e) {
                Console.WriteLine("WebSocketThread abortation error: "+e.Message);
            }
            IsConnected = false;
            for(int i = 0; i < sockets.Length; i++)
            {
                sockets[i] = null;
            }
            current = null;
            currentIpAddress = "";
        }

        private void WebSocketListenerInit()
        {
            Console.WriteLine("acception...");
            while (true)
            {
                try
                {
                    // Checks Pending once a second instead of blocking in AcceptSocket. Each new
                    // connection replaces current, so only the latest unassigned one is tracked.
                    if (ServerListener.Pending())
                    {
                        WebSocketHandler newSocket=new WebSocketHandler();
                        Socket socket = ServerListener.AcceptSocket();
                        socket.ReceiveTimeout = 60000; // receives are blockig so we need a maximum time before returning
                        socket.SendTimeout = 60000;
                        Console.WriteLine("accepted");
                        NetworkStream ns = new NetworkStream(socket);
                        newSocket.socket = socket;
                        newSocket.NetStream = ns;
                        newSocket.DataReceived += new OnDataReceived(Handler_DataReceived);
                        newSocket.Initialize();
                        current = newSocket;
                    }
                    Thread.Sleep(1000);
                }
                catch (Exception e)
                {
                    Console.WriteLine("accept exception:" + e.Message);
                }
            }
        }

        /// <summary>
        /// Only the first data after an accept assigns a slot. Text containing the character 6 puts
        /// the connection in slot 0 and any other text puts it in slot 1, replacing whatever held
        /// that slot before. current is then cleared, so later messages from that connection are
        /// only passed on.
        /// </summary>
        private void Handler_DataReceived(string data, NetworkStream netStream)
        {
            if (current != null)
            {
                if (data.Contains("6"))
                {
                    sockets[0] = current;
                }
                else
                {
                    sockets[1] = current;
                }
                current = null; 
            }
            CallEvent(data, netStream);            
        }

        /// <summary>
        /// Returns the first IPv4 address in this host's DNS entry, or an empty string when there
        /// is none.
        /// </summary>
        public static string GetLocalIPAddress()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());

            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }

            return "";
        }

        // send typed data
        public override void SendToSocket(ProcessingCodes.SendTypes sendType, byte[] data, ProcessingCodes.MessageType messageType, bool typeNeeded, bool isSecondScreen = false)
        {
            if (IsConnected == true)
            {
            // because of implementation its better to send byte array instead of string
            int startIndex=0;

            // type size included in data, not needed sep.
            byte[] toSend;

            // With typeNeeded, the 4-byte send type in host byte order goes before the data. For
            // example, 10 data bytes become a 14-byte payload and, after CreateFrame, a 16-byte
            // frame.
            if (typeNeeded)
            {
                toSend = new byte[data.Length + 4];
                Array.Copy(BitConverter.GetBytes((Int32)sendType), 0, toSend, 0, 4);
                startIndex = 4;
            } else
            {
                toSend = new byte[data.Length];
            }
            Array.Copy(data, 0, toSend, startIndex, data.Length);

            byte[] bytesFrame = CreateFrame(toSend, messageType);

                try
                {
                    // Writing to an empty slot throws, and the exception is only logged.
                    if (!isSecondScreen)
                    {
                        sockets.ElementAt(0).NetStream.Write(bytesFrame, 0, bytesFrame.Length);
                    } else
                    {
                        sockets.ElementAt(1).NetStream.Write(bytesFrame, 0, bytesFrame.Length);
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine("exception in send:" + exception.Message);
                }
            } else
            {
                Console.WriteLine("is not connected");
            }
        }

        /// <summary>
        /// Builds one unmasked server-to-client WebSocket frame holding the whole message, as the
        /// WebSocket protocol defines. The frame is a FIN-plus-opcode byte, a length byte, an
        /// optional extended length in network byte order, then the payload. A message type outside
        /// the three cases leaves opcode 0.
        /// </summary>
        private byte[] CreateFrame(byte[] messageBytes, ProcessingCodes.MessageType messageType = ProcessingCodes.MessageType.Binary)
        {
            byte byteIndicationOfType = 0;
            byte byteIndicationForLength = 0;


            switch (messageType)
            {
                case ProcessingCodes.MessageType.Continuos:
                    byteIndicationOfType = 0x00;
                    break;
                case ProcessingCodes.MessageType.Text:
                    byteIndicationOfType = 0x01;
                    break;
                case ProcessingCodes.MessageType.Binary:
                    byteIndicationOfType = 0x02;
                    break;
            }

            // final bit (128) + opcode
            byteIndicationOfType = (byte)(128 + byteIndicationOfType);

            // Lengths up to 125 fit in the second byte. Lengths from 126 to 65534 use marker 126
            // with a 2-byte length. Lengths of 65535 and more use marker 127 with an 8-byte
            // length, because the bound is 2^16 - 1 and the test is strict.
            if (messageBytes.Length < 126)
            {
                byteIndicationForLength = (byte)messageBytes.Length;
            }
            else
            {
                if (messageBytes.Length < (Math.Pow(2, 16) - 1))
                {
                    byteIndicationForLength = 126;
                }
                else
                {
                    byteIndicationForLength = 127;
                }
            }


            byte[] outputBytes = null;       

            // single frame
            if (byteIndicationForLength < 126)
            {
                outputBytes = new byte[messageBytes.Length + 2];
                outputBytes[0] = byteIndicationOfType;
                outputBytes[1] = byteIndicationForLength;
                Array.Copy(messageBytes, 0, outputBytes, 2, messageBytes.Length);
            }

            // for long messages the length follows in two bytes
            if (byteIndicationForLength == 126)
            { 
                outputBytes = new byte[messageBytes.Length + 4];
                outputBytes[0] = byteIndicationOfType;
                outputBytes[1] = byteIndicationForLength;
                byte[] LengthByte = BitConverter.GetBytes(messageBytes.Length);

                // Taking the two low BitConverter bytes in swapped order writes the length high
                // byte first on a little-endian host. For example, 300 is 0x012C, which gives 0x01
                // then 0x2C and a 304-byte frame.
                outputBytes[2] = (byte)(LengthByte[1] & 0xff);
                outputBytes[3] = (byte)(LengthByte[0] & 0xff);

                Array.Copy(messageBytes, 0, outputBytes, 4, messageBytes.Length);
            }
            // for too long messages the length follows in eight bytes
            if (byteIndicationForLength == 127)
            {
                outputBytes = new byte[messageBytes.Length + 10];
                outputBytes[0] = byteIndicationOfType;
                outputBytes[1] = byteIndicationForLength;


                byte[] LengthByte = BitConverter.GetBytes((Int64)messageBytes.Length);

                int index = 2;
                // Walking the eight BitConverter bytes from last to first writes the 64-bit length
                // most significant byte first on a little-endian host. For example, 70000 gives 00
                // 00 00 00 00 01 11 70 and a 70010-byte frame.
                for (int i = 7; i >= 0; i--)
                {
                    outputBytes[index] = ((byte)(LengthByte[i] & 0xff));
                    index++;
                }

                Array.Copy(messageBytes, 0, outputBytes, 10, messageBytes.Length);
            }
            return outputBytes;
        }
    }
}
