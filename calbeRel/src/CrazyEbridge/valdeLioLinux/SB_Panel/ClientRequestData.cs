/*
 * Pairs a command string with a value string, both public fields null until set.
 */
namespace CrazyEbridge.valdeLioLinux.SB_Panel
{
    public class ClientRequestData
	{
        public string command;
        public string value;
    }
}
