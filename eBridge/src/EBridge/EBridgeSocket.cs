/*
 * Accepts TCP connections on port 4001 at Address, keeps them in a shared list and passes each
 * received text to the base class through CallEvent. It also sends length-prefixed messages back
 * to one of those connections. The constructor binds the listener and starts a background thread
 * that checks for waiting clients once a second. The list is locked both on that thread and in
 * SendToSocket, because the two run on different threads. A send goes to a connection chosen only
 * by list order: the earliest one still held is the main target and the next one is the second
 * screen.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using EBridge;

namespace eBridge
{
    // regular socket (this device) does not need ebridge websocket but regular ebridge socket
    public class EBridgeSocket: EBridgeBaseSocket
    {
        private TcpListener ServerListener;
        private Thread WebSocketThread;
        private int port;
        private string ipAddress;
        /// <summary>
        /// Accepted connections in the order they were accepted. Closed ones are removed only when
        /// the next connection is accepted, so stopped handlers can stay in the list until then.
        /// </summary>
        public LinkedList<SocketHandler> sockets = new LinkedList<SocketHandler>();
        /// <summary> The address it listens on: the app setting "EBridgeSocketAddress" (this machine), else 192.168.0.159. </summary>
        public static string Address = System.Configuration.ConfigurationManager.AppSettings["EBridgeSocketAddress"] != null ? System.Configuration.ConfigurationManager.AppSettings["EBridgeSocketAddress"] : "192.168.0.159";
        public EBridgeSocket()
        {
            port = 4001;            
            Listen();
        }

        /// <summary>
        /// Binds the listener to Address and the fixed port, then starts the accept thread. A bind
        /// failure is only logged.
        /// </summary>
        private void Listen()
        {
            IPAddress ipAddress = System.Net.IPAddress.Parse(Address);

            IPEndPoint endPoint = new IPEndPoint(ipAddress, port);
                        
            try
            {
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
                Console.WriteLine("SocketExceptionhhh:" + e.Message);
            }

            if (WebSocketThread != null)
            {
                WebSocketThread.Abort();
            }

            Console.WriteLine("starting websocket thread;");
            WebSocketThread = new Thread(new ThreadStart(WebSocketListenerInit));
            WebSocketThread.Start();
        }

        private void WebSocketListenerInit()
        {
            Console.WriteLine("acception...");
            while (true)
            {
                try
                {
                    // Pending lets the loop check for a waiting client without blocking in
                    // AcceptSocket, so it accepts only when a client is waiting and otherwise just
                    // sleeps a second.
                    if (ServerListener.Pending())
                    {
                        lock (sockets)
                        {
                            // ToArray copies the matches first, because removing from the list
                            // while the Where query enumerates it would invalidate the enumerator.
                            // A handler with a nonzero StopAll counts as closed.
                            foreach (SocketHandler closed in sockets.Where(s => s.StopAll != 0).ToArray()) sockets.Remove(closed);
                        }
                        SocketHandler newSocket=new SocketHandler();
                        Socket socket = ServerListener.AcceptSocket();
                        socket.ReceiveTimeout = 60000; // receives are blockig so we need a maximum time before returning
                        socket.SendTimeout = 60000;
                        Console.WriteLine("accepted");
                        NetworkStream ns = new NetworkStream(socket);
                        newSocket.socket = socket;
                        newSocket.NetStream = ns;
                        newSocket.DataReceived += new OnDataReceived(Handler_DataReceived);
                        lock (sockets)
                        {
                            sockets.AddLast(newSocket);
                        }
                        newSocket.Initialize();
                    }
                    Thread.Sleep(1000);
                }
                catch (Exception e)
                {
                    Console.WriteLine("accept exception:" + e.Message);
                }
            }
        }

        private void Handler_DataReceived(string data, NetworkStream netStream)
        {
            CallEvent(data, netStream);                        
        }

        /// <summary>
        /// Returns the first IPv4 address in the DNS entry for this host name, skipping IPv6
        /// entries, or an empty string when there is none.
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
            // because of implementation its better to send byte array instead of string

            // we have to pass the size of the data also because of the unpredictable receive method blocking
            byte[] toSend;
            // The frame is a 4-byte length from BitConverter in host byte order counting
            // everything after itself, then a type byte, then the 4-byte send type for binary
            // only, then the data. For example, 10 data bytes give a 19-byte binary frame with
            // length 15, or a 15-byte text frame with length 11.
            if (messageType == ProcessingCodes.MessageType.Binary)
            {
                toSend = new byte[data.Length + 9];
                Array.Copy(BitConverter.GetBytes(toSend.Length - 4), 0, toSend, 0, 4);
                toSend[4] = 2;// MessageType.Binary;
                Array.Copy(BitConverter.GetBytes((Int32)sendType), 0, toSend, 5, 4);
                Array.Copy(data, 0, toSend, 9, data.Length);
            }
            else
            {
                toSend = new byte[data.Length + 5];
                Array.Copy(BitConverter.GetBytes(toSend.Length - 4), 0, toSend, 0, 4);
                toSend[4] = 1; // MessageType.Text;
                Array.Copy(data, 0, toSend, 5, data.Length);
            }
            try
            {
                // The first connection in the list gets normal sends and the second gets
                // second-screen sends. Any exception, including one from too few connections for
                // the index, is swallowed and nothing is sent.
                lock (sockets)
                {
                    if (!isSecondScreen)
                    {
                        sockets.ElementAt(0).socket.Send(toSend);
                    } else 
                    {
                        sockets.ElementAt(1).socket.Send(toSend);
                    }
                }

            }
            catch (Exception)
            {
            }
        }
    }
}
