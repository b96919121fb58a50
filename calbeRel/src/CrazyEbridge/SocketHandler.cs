/*
 * Serves one WebSocket client over an already connected socket on a background thread. Initialize
 * starts DataCollection, which polls the socket and answers the first GET request with the upgrade
 * handshake. After that it buffers the incoming bytes and splits them into frames using
 * GetFrameLength. It decodes each frame with GetDecodedData and raises DataReceived with the text.
 * The socket and NetStream fields must be assigned before Initialize, and both are closed when the
 * loop ends.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace CrazyEbridge
{
    public class SocketHandler
    {
        public Socket socket;
        public NetworkStream NetStream;
        /// <summary>
        /// Any nonzero value ends the receive loop at its next check.
        /// </summary>
        public int StopAll = 0;
        /// <summary>
        /// Stays 1 until a GET handshake has been answered; while 1, received bytes that are not a
        /// GET request are dropped.
        /// </summary>
        public int First = 1;
        public Thread DataCollectionHandler;
        /// <summary>
        /// Raised once per complete data frame, on the collection thread, with the decoded text and
        /// the stream for replies.
        /// </summary>
        public event OnDataReceived DataReceived;

        public void Initialize()
        {
            DataCollectionHandler = new Thread(DataCollection);
            DataCollectionHandler.Start();
        }

        private void DataCollection()
        {
            Console.WriteLine("data collection started");
            int i;
            int j = 0;
            int sleep = 1;
            var bytes = new Byte[100000];

            int ava = 0;
            var pending = new MemoryStream();
            while (StopAll == 0)
            {
                sleep = 1;
                string appendData = "";
                ava = socket.Available;
                // Poll reports readable with nothing available when the peer has closed, so the
                // loop exits instead of spinning.
                if (ava == 0 && socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0) break;
                // Reads at most 8000 bytes per pass; the rest stays in the socket for the next
                // pass.
                if (ava > 8000) ava = 8000;
                if (ava != 0)
                {
                    bytes = new Byte[ava];
                    // Data arrived, so the loop skips the 1 ms sleep and reads again at once.
                    sleep = 0;


                    int read = 0;
                    if (NetStream.CanRead)
                        read = NetStream.Read(bytes, 0, ava);

                    var eee = new byte[Math.Max(bytes.Length - 6, 0)];

                    for (int ii = 0; ii < ava - 6; ii++)
                    {
                        eee[ii] = (byte)(bytes[6 + ii] ^ (bytes[2 + (ii % 4)]));
                    }
                    string data = System.Text.Encoding.UTF8.GetString(bytes);



                    if (First == 1)
                    {
                        if (new Regex("^GET").IsMatch(data))
                        {
                            // The accept value is the base64 SHA-1 of the client's
                            // Sec-WebSocket-Key joined with the protocol's fixed GUID.
                            Byte[] response = Encoding.UTF8.GetBytes("HTTP/1.1 101 Switching Protocols" + Environment.NewLine

                                + "Connection: Upgrade" + Environment.NewLine

                                + "Upgrade: websocket" + Environment.NewLine

                                + "Sec-WebSocket-Accept: " + Convert.ToBase64String(

                                    SHA1.Create().ComputeHash(

                                        Encoding.UTF8.GetBytes(

                                            new Regex("Sec-WebSocket-Key: (.*)").Match(data).Groups[1].Value.Trim() + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11"

                                        )

                                    )

                                )
                                + Environment.NewLine

                                + Environment.NewLine);

                            NetStream.Write(response, 0, response.Length);

                            First = 0;
                        }
                    }
                    else
                    {
                        // Bytes left over from an incomplete frame on earlier passes are kept in
                        // pending, so frames split across reads are joined here.
                        pending.Write(bytes, 0, read);
                        byte[] buf = pending.ToArray();
                        int offset = 0;
                        int frameLength;
                        bool closed = false;
                        // Stops when the header is still incomplete (-1) or the whole frame has
                        // not arrived yet.
                        while ((frameLength = GetFrameLength(buf, offset)) > 0 && offset + frameLength <= buf.Length)
                        {
                            byte[] frame = new byte[frameLength];
                            Array.Copy(buf, offset, frame, 0, frameLength);
                            offset += frameLength;
                            // Opcode 8 is a close frame; the loop stops and the connection is
                            // closed.
                            if ((frame[0] & 0x0F) == 8) { closed = true; break; }
                            data = GetDecodedData(frame, frameLength);
                            DataReceived(data, NetStream);
                        }
                        // Only the unconsumed tail is kept, ready for the next read.
                        pending.SetLength(0);
                        pending.Write(buf, offset, buf.Length - offset);
                        if (closed) break;
                    }
                }
                if (sleep == 1) Thread.Sleep(1);
            }
            NetStream.Close();
            socket.Close();
        }

        /// <summary>
        /// Returns the full size of a masked frame starting at offset, or -1 if the length bytes
        /// have not arrived. The size counts 2 header bytes, any extended length and 4 mask bytes.
        /// For example, a second byte of 0x85 gives 5 + 6 = 11, and 126 with bytes 0x01 0x00 gives
        /// 256 + 8 = 264.
        /// </summary>
        private int GetFrameLength(byte[] buffer, int offset)
        {
            int available = buffer.Length - offset;
            if (available < 2) return -1;
            int b = buffer[offset + 1] & 0x7F;
            if (b <= 125) return b + 6;
            if (b == 126) return available < 4 ? -1 : ((buffer[offset + 2] << 8) | buffer[offset + 3]) + 8;
            if (available < 10) return -1;
            long len = 0;
            for (int k = 2; k < 10; k++) len = (len << 8) | buffer[offset + k];
            return (int)(len + 14);
        }

        /// <summary>
        /// Unmasks the payload in place, so the caller's frame array is changed, and returns it as
        /// UTF-8. On any error it logs the problem and returns an empty string.
        /// </summary>
        private string GetDecodedData(byte[] buffer, int length)
        {
            byte b;
            int dataLength = 0;
            int totalLength = 0;
            int keyIndex = 0;
            try
            {
                if (length < 2 || length > buffer.Length) throw (new Exception("The buffer is too short for a frame header"));
                b = buffer[1];

                // Subtracting 128 assumes the mask bit is set. Without it the result is negative,
                // so dataLength is negative and the check below throws.
                if (b - 128 <= 125)
                {
                    dataLength = b - 128;
                    keyIndex = 2;
                    totalLength = dataLength + 6;
                }

                if (b - 128 == 126)
                {
                    dataLength = BitConverter.ToUInt16(new byte[] { buffer[3], buffer[2] }, 0);
                    keyIndex = 4;
                    totalLength = dataLength + 8;
                }

                if (b - 128 == 127)
                {
                    dataLength = (int)BitConverter.ToInt64(new byte[] { buffer[9], buffer[8], buffer[7], buffer[6], buffer[5], buffer[4], buffer[3], buffer[2] }, 0);
                    keyIndex = 10;
                    totalLength = dataLength + 14;
                }

                if (dataLength < 0 || totalLength < 0 || totalLength > length) throw (new Exception("The buffer length is small than the data length"));
                byte[] key = new byte[] { buffer[keyIndex], buffer[keyIndex + 1], buffer[keyIndex + 2], buffer[keyIndex + 3] };

                int dataIndex = keyIndex + 4;
                int count = 0;
                for (int i = dataIndex; i < totalLength; i++)
                {
                    // Each payload byte is XORed with the mask key bytes in turn, cycling every 4
                    // bytes.
                    buffer[i] = (byte)(buffer[i] ^ key[count % 4]);
                    count++;
                }
                return Encoding.UTF8.GetString(buffer, dataIndex, dataLength);

            }
            catch (Exception exp)
            {
                Console.WriteLine("exeception:" + exp.Message);
                return "";
            }

        }
    }
}
