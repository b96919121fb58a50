/*
 * Accepts TCP connections on port 4000 on a background thread and wraps each accepted socket in a
 * SocketHandler. Each handler's DataReceived events are re-raised through this class's own
 * DataReceived event. The constructor starts everything: Listen creates and starts the
 * TcpListener, then starts the thread that runs the accept loop. That loop polls for pending
 * connections about once a second and never exits. Each set-up handler is appended to the public
 * sockets list.
 */
using eBridge;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace CrazyEbridge
{
    public delegate void OnDataReceived(string data, NetworkStream netStream);

    public class WebSocketHandler
    {
        private TcpListener ServerListener;

        private Thread WebSocketThread;

        public event OnDataReceived DataReceived;

        private int port;
        private string ipAddress;  

        /// <summary>
        /// The accept thread appends each handler here once its socket and stream are attached and
        /// its event is subscribed.
        /// </summary>
        public LinkedList<SocketHandler> sockets = new LinkedList<SocketHandler>();


        /// <summary>
        /// Listening starts here, so creating an instance binds port 4000 and starts the accept
        /// thread at once.
        /// </summary>
        public WebSocketHandler()
        {
            port = 4000;
            ipAddress = "192.168.42.1";
            Listen();
        }

        void Listen()
        {
            IPEndPoint _server;
            // Both branches bind every local interface on the same port; the Linux branch only
            // adds a log line.
            if (Basic.isLinux)
            {
                _server = new IPEndPoint(IPAddress.Any, port);
                Console.WriteLine("ipEND INITIATED");

            }
            else
            {
                _server = new IPEndPoint(IPAddress.Any, port);
            }

            // Argument and socket errors from binding are logged rather than thrown, so the
            // constructor returns either way and the accept thread still starts.
            try
            {
                ServerListener = new TcpListener(_server);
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


            //stop thread
            if (WebSocketThread != null)
            {
                WebSocketThread.Abort();
            }

            Console.WriteLine("starting websocket thread;");

            // The accept loop runs on its own thread so that the constructor does not block.
            WebSocketThread = new Thread(WebSocketListenerInit);
            WebSocketThread.Start();
        }

        void WebSocketListenerInit()
        {
            Console.WriteLine("acception...");
            while (true)
            {
                try
                {
                    // Pending lets the loop check for a waiting client without blocking inside
                    // AcceptSocket.
                    if (ServerListener.Pending())
                    {
                        SocketHandler handler = new SocketHandler();

                        var socket = ServerListener.AcceptSocket();

                        // Timeouts are in milliseconds, so blocking sends and receives give up
                        // after one minute.
                        socket.ReceiveTimeout = 60000;
                        socket.SendTimeout = 60000;
                        Console.WriteLine("accepted");

                        NetworkStream netstream = new NetworkStream(socket);
                        handler.socket = socket;
                        handler.NetStream = netstream;

                        handler.Initialize();
                        // Every handler's data funnels into Handler_DataReceived and from there to
                        // this class's subscribers.
                        handler.DataReceived += Handler_DataReceived;
                        sockets.AddLast(handler);
                    }
                    // The sleep also follows each accept, so at most one connection is taken per
                    // second.
                    Thread.Sleep(1000);
                }
                catch (Exception e)
                {
                    // Any exception is logged and the loop continues, so one failed accept does
                    // not end the thread.
                    Console.WriteLine("accept exception:" + e.Message);
                }
            }
        }

        /// <summary>
        /// Passes each handler's data on unchanged, together with the network stream of the
        /// connection it came from.
        /// </summary>
        private void Handler_DataReceived(string data, NetworkStream netStream)
        {

            DataReceived(data, netStream);
        }

        /// <summary>
        /// Returns the first IPv4 address in the DNS entry for this host's name, or an empty string
        /// if the entry has none.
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
    }
}
