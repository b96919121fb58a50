/*
 * Runs the server side of a WebSocket connection for one connected socket on a background thread.
 * The first incoming data is treated as the HTTP upgrade request and answered with the handshake.
 * After that, bytes build up in one buffer, GetFrameLength decides when a whole frame is present,
 * and GetDecodedData unmasks it for DataReceived. Close frames are answered and end the
 * connection, pings get pongs, and the bytes of a partial frame stay at the front of the buffer
 * for the next read.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Text.RegularExpressions;
using EBridge;

namespace eBridge
{
    public class WebSocketHandler
    {
        public Socket socket;
        public NetworkStream NetStream;
        public Thread DataCollectionHandler;
        public event OnDataReceived DataReceived;
        /// <summary>
        /// Checked on each pass of the loop, and setting it nonzero stops reading.
        /// </summary>
        public int StopAll = 0;
        /// <summary>
        /// Stays 1 until the handshake reply is sent, and while it is 1, received data is examined
        /// only as an HTTP request.
        /// </summary>
        public int First = 1;
        private SocketHandler current = null;

        public void Initialize()
        {
            DataCollectionHandler = new Thread(new ThreadStart(DataCollection));
            DataCollectionHandler.Start();
        }

        private void DataCollection()
        {
            Console.WriteLine("data collection started");
            int sleeper = 1;
            // this should be enough to save more data than one would send to or collect from this device.
            byte[] bytes = new byte[100000];
            int sizeOfData = 0;
            // The number of bytes of an unfinished frame kept at the start of bytes; each read
            // appends after them.
            int buffered = 0;
            while (StopAll == 0)
            {                
                sleeper = 1;
                sizeOfData = socket.Available;
                // Poll is also true when the peer has closed, so with no bytes available before
                // and after it the connection is treated as closed.
                if (sizeOfData == 0 && socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0)
                {
                    NetStream.Close();
                    socket.Close();
                    return;
                }
                if (sizeOfData > 8000) sizeOfData = 8000;
                // Also keeps the read inside the 100000-byte buffer, after the bytes already held.
                if (sizeOfData > bytes.Length - buffered) sizeOfData = bytes.Length - buffered;
                if (sizeOfData != 0)
                {
                    sleeper = 0;
                    int received = 0;
                    if (NetStream.CanRead)
                    {
                        received = NetStream.Read(bytes, buffered, sizeOfData);
                    }
                    // From here on, sizeOfData is the total of held and new bytes, not the size of
                    // this read.
                    sizeOfData = buffered + received;

                    //decode:
                    byte[] decoded = new byte[Math.Max(sizeOfData - 6, 0)];
                    for (int j = 0; j < sizeOfData-6; j++)
                    {
                        // every byte is masked with one of the four key bytes, see standard
                        decoded[j] = (byte)(bytes[6 + j] ^ bytes[2 + j % 4]);
                    }

                    if (First == 1)
                    {

                        string dataAsString = System.Text.Encoding.UTF8.GetString(bytes);
                        // A first request starting with GET is taken as the upgrade request; any
                        // other first data gets no reply and First stays 1.
                        if (new Regex("^GET").IsMatch(dataAsString))
                        {

                            //This is the handshake sent back to the client to accept the WebSocket connection
                            // (HTTP lines end in CR LF on every system, not in Environment.NewLine)
                            Byte[] toSend = System.Text.Encoding.UTF8.GetBytes("HTTP/1.1 101 Switching Protocols" + "\r\n"
                                + "Connection: Upgrade" + "\r\n"
                                + "Upgrade: websocket" + "\r\n"
                                + "Sec-WebSocket-Accept: " + Convert.ToBase64String(
                                    System.Security.Cryptography.SHA1.Create().ComputeHash(
                                        System.Text.Encoding.UTF8.GetBytes(
                                            new Regex("Sec-WebSocket-Key: (.*)").Match(dataAsString).Groups[1].Value.Trim() + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11"
                                        )
                                    )
                                ) + "\r\n"
                                + "\r\n");                                


                            // The accept value is the base64 SHA-1 of the client's
                            // Sec-WebSocket-Key joined with the fixed WebSocket GUID, which the
                            // client checks before switching to frames.
                            NetStream.Write(toSend, 0, toSend.Length);
                            First = 0;
                        }
                    }
                    else
                    {
                        int frameLength;
                        // Handles each complete frame in the buffer. It stops when GetFrameLength
                        // returns 0 for an incomplete header, or when the frame is longer than the
                        // bytes held.
                        while ((frameLength = GetFrameLength(bytes, sizeOfData)) > 0 && frameLength <= sizeOfData)
                        {
                            // The low four bits of the first byte are the opcode: below 8 for
                            // data, 8 for close, 9 for ping.
                            int opcode = bytes[0] & 0x0F;
                            // Unmasks the payload in place, which also leaves it unmasked for the
                            // pong copy below.
                            string receivedData = GetDecodedData(bytes, frameLength);
                            if (opcode == 0x8)
                            {
                                // 0x88 is a final close frame, and 0x00 gives it no payload.
                                byte[] closeFrame = new byte[] { 0x88, 0x00 };
                                NetStream.Write(closeFrame, 0, closeFrame.Length);
                                NetStream.Close();
                                socket.Close();
                                return;
                            }
                            if (opcode == 0x9)
                            {
                                // The payload starts at offset 6, after two header bytes and four
                                // mask bytes, when its length fits in seven bits. It is echoed
                                // back unmasked with opcode 0xA.
                                int payloadLength = bytes[1] & 127;
                                byte[] pong = new byte[payloadLength + 2];
                                pong[0] = 0x8A;
                                pong[1] = (byte)payloadLength;
                                Array.Copy(bytes, 6, pong, 2, payloadLength);
                                NetStream.Write(pong, 0, pong.Length);
                            }
                            else if (opcode < 0x8)
                            {
                                DataReceived(receivedData, NetStream);
                            }
                            // Shifts the remaining bytes to the front so the next frame starts at
                            // index 0, as GetFrameLength and the opcode read expect. Example: with
                            // 20 bytes held and an 11-byte frame, 9 bytes move down.
                            Buffer.BlockCopy(bytes, frameLength, bytes, 0, sizeOfData - frameLength);
                            sizeOfData -= frameLength;
                        }
                        // Whatever is left is a partial frame kept for the next read.
                        buffered = sizeOfData;
                    }
                }
                if(sleeper==1) Thread.Sleep(1);
            }
        }


        /// <summary>
        /// Returns the full size of one masked client frame from its header, or 0 when the header
        /// is not all present. Example: a second byte of 0x85 gives 5 + 6 = 11, and 0xFE followed
        /// by 0x01 0x2C gives 300 + 8 = 308. The 127 case needs ten header bytes and adds 14.
        /// </summary>
        private static int GetFrameLength(byte[] buffer, int length)
        {
            if (length < 2) return 0;
            int len = buffer[1] & 127;
            if (len < 126) return len + 6;
            if (len == 126) return length < 4 ? 0 : ((buffer[2] << 8) | buffer[3]) + 8;
            if (length < 10) return 0;
            return (int)BitConverter.ToInt64(new byte[] { buffer[9], buffer[8], buffer[7], buffer[6], buffer[5], buffer[4], buffer[3], buffer[2] }, 0) + 14;
        }

        /// <summary>
        /// Reads the payload length and mask key from the frame header, XORs the payload in place
        /// with the key bytes in turn, and returns it as UTF-8. Any exception, including a frame
        /// longer than length, is printed and yields an empty string. Subtracting 128 removes the
        /// mask bit, so 0x85 means a 5-byte payload at offset 6 with the key at offset 2.
        /// </summary>
        private string GetDecodedData(byte[] buffer, int length)
        {
            byte b = buffer[1];
            int dataLength = 0;
            int totalLength = 0;
            int keyIndex = 0;

            try
            {
                if (b - 128 <= 125)
                {
                    dataLength = b - 128;
                    keyIndex = 2;
                    totalLength = dataLength + 6;
                }

                if (b - 128 == 126)
                {
                    // The two-byte big-endian length is reversed into the order BitConverter reads
                    // on a little-endian machine.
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

                if (totalLength > length)
                    throw new Exception("The buffer length is small than the data length");

                byte[] key = new byte[] { buffer[keyIndex], buffer[keyIndex + 1], buffer[keyIndex + 2], buffer[keyIndex + 3] };

                int dataIndex = keyIndex + 4;
                int count = 0;
                for (int i = dataIndex; i < totalLength; i++)
                {
                    buffer[i] = (byte)(buffer[i] ^ key[count % 4]);
                    count++;
                }

                return System.Text.Encoding.UTF8.GetString(buffer, dataIndex, dataLength);
            }
            catch (Exception e) {
                Console.WriteLine("exeception:"+e.Message);
                return "";
            }
        }
    }
}
