/*
 * Declares callback types for sending binary data with a send type, or a plain string.
 */
using System.Net.Sockets;

namespace eBridge
{
    public delegate void OnSendBinaryData(byte[] data, ProcessingCodes.SendTypes sendType);
    public delegate void OnSendStringData(string data);
}
