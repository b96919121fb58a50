/*
 * Declares the callback type for string data that arrives together with the NetworkStream it came
 * from.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace EBridge
{
    public delegate void OnDataReceived(string data, NetworkStream netStream);
}
