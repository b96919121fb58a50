// Stand-in for the 32feet Bluetooth library (InTheHand.Net): no radio here, so discovery finds
// no device and Connect fails as it does when no device answers.
using System;
using System.IO;
using System.Net.Sockets;

namespace InTheHand.Net
{
    public class BluetoothAddress
    {
        private readonly long address;
        public BluetoothAddress(long address) { this.address = address; }
        public long ToInt64() { return address; }
    }

    public class BluetoothEndPoint
    {
        public BluetoothEndPoint(BluetoothAddress address, Guid service) { }
    }
}

namespace InTheHand.Net.Bluetooth
{
    public static class BluetoothService
    {
        // Serial Port Profile UUID (0x1101 on the Bluetooth base UUID).
        public static readonly Guid SerialPort = new Guid("00001101-0000-1000-8000-00805F9B34FB");
    }

    public static class BluetoothSecurity
    {
        // No radio: nothing to pair with.
        public static bool PairRequest(BluetoothAddress device, string pin) { return false; }
    }
}

namespace InTheHand.Net.Sockets
{
    public class BluetoothDeviceInfo
    {
        public string DeviceName { get; set; }
        public BluetoothAddress DeviceAddress { get; set; }
    }

    public class BluetoothClient
    {
        private Stream stream;

        public bool Connected { get { return stream != null; } }

        public BluetoothDeviceInfo[] DiscoverDevices() { return new BluetoothDeviceInfo[0]; }

        public void Connect(BluetoothEndPoint remoteEP)
        {
            throw new SocketException(10060); // timed out: no device answers
        }

        public Stream GetStream()
        {
            if (stream == null) throw new InvalidOperationException("The client is not connected.");
            return stream;
        }

        public void Close() { stream = null; }
    }
}
