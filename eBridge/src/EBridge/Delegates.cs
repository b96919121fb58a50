/*
 * Declares delegate types for callbacks that take a byte array or a string.
 */
namespace eBridge
{
    public delegate void DelegateByteArray(byte[] data);
    public delegate void DelegateString(string data);
}
