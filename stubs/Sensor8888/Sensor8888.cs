// Stand-in for the sensor that UnityScripts/src/SocketInput.cs polls on TCP port 8888: for each connection it
// reads the request up to "<EOF>", answers Reply ("1" jump, "0" stop) and closes, as the script expects.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Sensor8888
{
    public class Sensor : IDisposable
    {
        readonly TcpListener listener;
        public volatile string Reply = "0";

        public Sensor(IPAddress address, int port = 8888)
        {
            listener = new TcpListener(address, port);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; } // listener stopped
                try
                {
                    using (client)
                    {
                        var stream = client.GetStream();
                        var request = new StringBuilder();
                        var buffer = new byte[1024];
                        int n;
                        while (!request.ToString().Contains("<EOF>") && (n = stream.Read(buffer, 0, buffer.Length)) > 0)
                            request.Append(Encoding.ASCII.GetString(buffer, 0, n));
                        var reply = Encoding.ASCII.GetBytes(Reply);
                        stream.Write(reply, 0, reply.Length);
                        client.Client.Shutdown(SocketShutdown.Send);
                        while (stream.Read(buffer, 0, buffer.Length) > 0) { } // until the script closes
                    }
                }
                catch (Exception) { } // the script dropped the connection
            }
        }

        public void Dispose() => listener.Stop();
    }
}
