/*
 * Reads raw bytes from a connected socket on a background thread and raises DataReceived with each
 * chunk decoded as UTF-8 text, together with the stream so a handler can reply. Callers set
 * socket, NetStream and a DataReceived handler, then call Initialize. The loop runs until StopAll
 * becomes nonzero or the peer closes, then closes the stream and socket. GetDecodedData unmasks
 * one client WebSocket frame in place.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using EBridge;

namespace eBridge
{
    public class SocketHandler
    {
        public Socket socket;
        public NetworkStream NetStream;
        public Thread DataCollectionHandler;
        public event OnDataReceived DataReceived;
        /// <summary>
        /// Checked on every pass of the collection loop, and any nonzero value ends it. The loop
        /// sets it to 1 itself when it finishes, so a caller can read it to see that the thread is
        /// done.
        /// </summary>
        public int StopAll = 0;
        public int First = 1;

        /// <summary>
        /// Starts the collection loop on a new thread and returns at once, so the socket, the
        /// stream and a DataReceived handler must already be set.
        /// </summary>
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
            byte[] bytes = new byte[8096];
            int sizeOfData = 0;
            while (StopAll == 0)
            {                
                sleeper = 1;
                sizeOfData = socket.Available;
                // Poll reports readable both when data is waiting and when the peer has closed.
                // With nothing available before and after the poll, it is a close, so the loop
                // exits to the cleanup below.
                if (sizeOfData == 0 && socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0) break;
                // Caps one read at 8000 bytes so it fits the 8096-byte buffer.
                if (sizeOfData > 8000) sizeOfData = 8000;
                if (sizeOfData != 0)
                {
                    sleeper = 0;                                                          
                    if (NetStream.CanRead)
                    {
                        NetStream.Read(bytes, 0, sizeOfData);                           
                    }
                    DataReceived(System.Text.Encoding.UTF8.GetString(bytes, 0, sizeOfData), NetStream);
                }
                if(sleeper==1) Thread.Sleep(1);
            }
            NetStream.Close();
            socket.Close();
            StopAll = 1;
        }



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
                    dataLength = BitConverter.ToInt16(new byte[] { buffer[3], buffer[2] }, 0);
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
