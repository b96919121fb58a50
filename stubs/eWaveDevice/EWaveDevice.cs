// Stand-in for the eWave network device: on 127.0.0.1 it answers the REST call api/application/start
// (port 3478) and, on the TCP data port (10000), takes the commands the program sends (8-byte frames
// CA 9D 26 4E B5 op a b, op 8 followed by a payload of a bytes, and text lines), answers start (op 2) and
// "Application Property" with its Key=Value properties and streams SBd2018A data packets until stop
// (op 3, "Stop", "NetOff") or disconnect: 50 samples per packet, a sine on each channel but the last.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace eWaveDevice
{
    public class EWaveDevice : IDisposable
    {
        public const int Channels = 4, SampleRate = 1000, PacketSamples = 50;
        public static readonly string Properties = "AppVersion=1.0;Mode=Active;DataPackFormat=SBd2018A;Connection=Network;SampleRate=" + SampleRate +
            ";BoardName=U3000;AvailableChannels=" + Channels + ";HardwareResolution=24;HardwareRange=5;HardwareGain=1;Name=eWaveStandIn";
        readonly TcpListener rest, data;
        readonly object sendLock = new object();
        public readonly List<string> RestRequests = new List<string>(), Texts = new List<string>();
        public readonly List<byte> Ops = new List<byte>();
        volatile bool streaming;

        public EWaveDevice(IPAddress address, int restPort = 3478, int dataPort = 10000)
        {
            rest = new TcpListener(address, restPort);
            data = new TcpListener(address, dataPort);
            rest.Start();
            data.Start();
            new Thread(ServeRest) { IsBackground = true }.Start();
            new Thread(ServeData) { IsBackground = true }.Start();
        }

        /// <summary>Sample n of channel ch as the device sends it (24-bit counts); the last channel is not sent.</summary>
        public static int Sample(int ch, long n) => (int)(100000 * (ch + 1) * Math.Sin(2 * Math.PI * 5 * (ch + 1) * n / SampleRate));

        void ServeRest()
        {
            while (true)
            {
                TcpClient client;
                try { client = rest.AcceptTcpClient(); }
                catch (Exception) { return; }
                try
                {
                    using (client)
                    {
                        var stream = client.GetStream();
                        var request = new StringBuilder();
                        var buffer = new byte[4096];
                        int end, n;
                        while ((end = request.ToString().IndexOf("\r\n\r\n")) < 0 && (n = stream.Read(buffer, 0, buffer.Length)) > 0)
                            request.Append(Encoding.ASCII.GetString(buffer, 0, n));
                        string head = request.ToString(0, end);
                        int length = 0;
                        foreach (string line in head.Split('\n'))
                        {
                            if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(line.Substring(15).Trim());
                            if (line.StartsWith("Expect:", StringComparison.OrdinalIgnoreCase)) Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                        }
                        while (request.Length < end + 4 + length && (n = stream.Read(buffer, 0, buffer.Length)) > 0)
                            request.Append(Encoding.ASCII.GetString(buffer, 0, n));
                        lock (RestRequests) RestRequests.Add(request.ToString());
                        bool start = head.StartsWith("POST /api/application/start");
                        string body = start ? "{\"status\":200,\"message\":\"started\"}" : "{\"status\":404}";
                        Write(stream, (start ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Type: application/json\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body);
                    }
                }
                catch (Exception) { }
            }
        }

        static void Write(NetworkStream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        void ServeData()
        {
            while (true)
            {
                TcpClient client;
                try { client = data.AcceptTcpClient(); }
                catch (Exception) { return; }
                using (client)
                {
                    var stream = client.GetStream();
                    try { ReadCommands(stream); }
                    catch (Exception) { }
                    streaming = false;
                }
            }
        }

        void ReadCommands(NetworkStream stream)
        {
            var pending = new List<byte>();
            var buffer = new byte[4096];
            int n;
            while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                for (int i = 0; i < n; i++) pending.Add(buffer[i]);
                while (pending.Count > 0)
                {
                    if (pending[0] == 0xCA)
                    {
                        if (pending.Count < 8 || (pending[5] == 8 && pending.Count < 8 + pending[6])) break;
                        byte op = pending[5];
                        pending.RemoveRange(0, op == 8 ? 8 + pending[6] : 8);
                        lock (Ops) Ops.Add(op);
                        if (op == 2) Start(stream);
                        if (op == 3) streaming = false;
                    }
                    else
                    {
                        int nl = pending.IndexOf((byte)'\n');
                        if (nl < 0) break;
                        string text = Encoding.ASCII.GetString(pending.GetRange(0, nl).ToArray());
                        pending.RemoveRange(0, nl + 1);
                        if (text == "") continue;
                        lock (Texts) Texts.Add(text);
                        if (text == "Application Property") SendProperties(stream);
                        if (text == "Stop" || text == "NetOff") streaming = false;
                    }
                }
            }
        }

        void SendProperties(NetworkStream stream)
        {
            byte[] text = Encoding.ASCII.GetBytes(Properties);
            int crc = 0;
            foreach (byte b in text) crc += b;
            var frame = new List<byte> { 0xCA, 170, 63, 87, (byte)(text.Length >> 8), (byte)text.Length };
            frame.AddRange(text);
            frame.AddRange(new[] { (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc });
            lock (sendLock) stream.Write(frame.ToArray(), 0, frame.Count);
        }

        void Start(NetworkStream stream)
        {
            SendProperties(stream);
            if (streaming) return;
            streaming = true;
            new Thread(() =>
            {
                var clock = Stopwatch.StartNew();
                long packet = 0;
                try
                {
                    while (streaming)
                    {
                        for (; streaming && packet < clock.ElapsedMilliseconds * SampleRate / 1000 / PacketSamples; packet++)
                        {
                            byte[] frame = Packet(packet);
                            lock (sendLock) stream.Write(frame, 0, frame.Length);
                        }
                        Thread.Sleep(5);
                    }
                }
                catch (Exception) { streaming = false; }
            }) { IsBackground = true }.Start();
        }

        /// <summary>SBd2018A packet: sync word, counter (high, low), stimulus byte, 50 samples of 24-bit values, 3 check bytes.</summary>
        static byte[] Packet(long packet)
        {
            var frame = new List<byte> { 0x9B, 85, 189, 103, (byte)(packet >> 8), (byte)packet, 0 };
            int sum = 0;
            for (int s = 0; s < PacketSamples; s++)
                for (int ch = 0; ch < Channels - 1; ch++)
                {
                    int v = Sample(ch, packet * PacketSamples + s) & 0xFFFFFF;
                    frame.AddRange(new[] { (byte)(v >> 16), (byte)(v >> 8), (byte)v });
                    sum += v;
                }
            frame.AddRange(new[] { (byte)(sum >> 16), (byte)(sum >> 8), (byte)sum });
            return frame.ToArray();
        }

        public void Dispose()
        {
            streaming = false;
            rest.Stop();
            data.Stop();
        }
    }
}
