/*
 * Carries a command name and its value as two strings.
 */
using Newtonsoft.Json.Linq;

namespace eBridge.valdeLioLinux.SB_Panel
{
    public class ClientRequestData
    {
        public string command;

        public string value;
    }
    
    
    

}
