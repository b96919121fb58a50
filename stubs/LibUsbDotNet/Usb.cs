// Stand-in for LibUsbDotNet: no USB device is attached, so AllDevices is empty and nothing opens.
using System;
using System.Collections.Generic;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    public class UsbDevice
    {
        /// <summary>
        /// A new empty list on each call, unlike LibUsbDotNet, which lists the attached USB
        /// devices.
        /// </summary>
        public static UsbRegDeviceList AllDevices { get { return new UsbRegDeviceList(); } }

        public bool IsOpen { get; protected set; }

        public bool Close() { IsOpen = false; return true; }

        public UsbEndpointReader OpenEndpointReader(ReadEndpointID readEndpointID) { return new UsbEndpointReader(); }

        public UsbEndpointWriter OpenEndpointWriter(WriteEndpointID writeEndpointID) { return new UsbEndpointWriter(); }
    }

    public class UsbEndpointReader : IDisposable
    {
        /// <summary>
        /// Reads nothing and always returns DeviceNotFound.
        /// </summary>
        public ErrorCode Transfer(byte[] buffer, int offset, int count, int timeout, out int transferLength)
        {
            transferLength = 0;
            return ErrorCode.DeviceNotFound;
        }
        public bool Flush() { return true; }
        public bool Abort() { return true; }
        public void Dispose() { }
    }

    public class UsbEndpointWriter : IDisposable
    {
        public ErrorCode Write(byte[] buffer, int timeout, out int transferLength)
        {
            transferLength = 0;
            return ErrorCode.DeviceNotFound;
        }
        public bool Flush() { return true; }
        public bool Abort() { return true; }
        public void Dispose() { }
    }
}

namespace LibUsbDotNet.Main
{
    public enum ErrorCode { None = 0, IoTimedOut = -7, DeviceNotFound = -11 }

    public enum ReadEndpointID : byte { }

    public enum WriteEndpointID : byte { }

    public class UsbRegistry
    {
        public int Vid { get; protected set; }
        public Dictionary<string, object> DeviceProperties { get; } = new Dictionary<string, object>();
        /// <summary>
        /// Always fails and gives null, unlike LibUsbDotNet, which opens the device.
        /// </summary>
        public bool Open(out UsbDevice usbDevice) { usbDevice = null; return false; }
    }

    public class UsbRegDeviceList : List<UsbRegistry> { }

    public class EndpointDataEventArgs : EventArgs
    {
        public byte[] Buffer { get; }
        public int Count { get; }
        public EndpointDataEventArgs(byte[] buffer, int count) { Buffer = buffer; Count = count; }
    }
}
