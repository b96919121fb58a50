using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SocketServerApp
{
    /// <summary>
    /// Feedback server for the RubyGame games: each game request (a message ending in "&lt;EOF&gt;")
    /// is answered with Input ("1" in the target, "0" not) and the connection is closed. It
    /// listens on port 8888 of the address the host name resolves to, as the games connect there.
    /// </summary>
    public static class SocketServerLogic
    {
        public static string Input = "0";
        public static int Port = 8888;
        private static TcpListener listener;

        /// <summary>Starts the listener once; the requests are served on a background thread.</summary>
        public static void StartListening()
        {
            lock (typeof(SocketServerLogic))
            {
                if (listener != null) return;
                IPAddress address = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0];
                listener = new TcpListener(address, Port);
                listener.Start();
            }
            Thread serve = new Thread(Serve);
            serve.IsBackground = true;
            serve.Start();
        }

        private static void Serve()
        {
            while (true)
            {
                try
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        byte[] buffer = new byte[1024];
                        string request = "";
                        int read;
                        while (!request.Contains("<EOF>") && (read = stream.Read(buffer, 0, buffer.Length)) > 0)
                            request += Encoding.ASCII.GetString(buffer, 0, read);
                        byte[] answer = Encoding.ASCII.GetBytes(Input);
                        stream.Write(answer, 0, answer.Length);
                    }
                }
                catch (SocketException) { }
                catch (System.IO.IOException) { }
            }
        }
    }
}
