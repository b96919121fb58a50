using System;
using System.Linq;

namespace EBridge
{
    public class EBridgeBaseSocket
    {
        public event OnDataReceived DataReceived;

        public void CallEvent(string data, System.Net.Sockets.NetworkStream networkStream)
        {
            // Raising the event with no subscriber throws NullReferenceException, so a handler
            // must be attached before CallEvent is used.
            DataReceived(data, networkStream);
        }

        public EBridgeBaseSocket()
        {
            EditHtmlFiles();
        }
 
        public string GetIpAddress()
        {
            // Resolves a host name or IP address to an `IPHostEntry` instance.
            string hostName = System.Net.Dns.GetHostName(); // Retrive the Hostname.
            Console.WriteLine(hostName);
            // Gets first IP address associated with a localhost.
            string myIP = System.Net.Dns.GetHostByName(hostName).AddressList[0].ToString();
            // This is the first entry of the resolved list, and which address comes first depends
            // on the resolver.
            return myIP;
        }

        void EditHtmlFiles()
        {
            // this functions writes the local ip address into the javascript constants,
            // reads the protocol directory and paste all file names 
            // fetched from the directory on the default html page.

            Console.WriteLine("editing files");
            var ipAddress = GetIpAddress();
            var jsPath = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "js", "constants.js");
            Console.WriteLine("javascript path: " + jsPath);
            var constantJs = System.IO.File.ReadAllLines(jsPath);
            // Only the first line is replaced, so the file must already exist with at least one
            // line.
            constantJs[0] = "var webSocketIPAddress = 'ws://" + ipAddress + ":4000';";
            System.IO.File.WriteAllLines(jsPath, constantJs);


            Console.WriteLine("ipaddress is: " + ipAddress);
            var n = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "Protocol", "1");
            // Taking the directory of a child path gives the Protocol folder itself. Example:
            // cwd\Protocol\1 gives cwd\Protocol.
            var path = System.IO.Path.GetDirectoryName(n);
            Console.WriteLine("protocol list path: " + path);
            // Lists files only, not subfolders, and their names go into the links unchanged.
            string[] txtList = System.IO.Directory.GetFiles(path);
             var allLi = "<ul>\r\n";
            for(int i = 0; i < (txtList.Length); i++)
            {
                String fileName = System.IO.Path.GetFileName(txtList[i]);
                allLi = allLi + "<li><a href='protocol.html?p="+fileName+"'>"+ fileName+ "</a></li>\r\n";
            }
            allLi += "</ul>";
            var defaultHtmlPath = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "default.html");
            Console.WriteLine("default html path: " + defaultHtmlPath);
            try
            {
                Console.WriteLine("writing default html data...");
                // Only this write is guarded; missing js or Protocol paths above throw out of the
                // constructor.
                System.IO.File.WriteAllText(defaultHtmlPath, allLi);
            }
            catch(Exception e)
            {
                Console.WriteLine("writing default error: " + e.Message);
            }
 
        }

        public virtual void SendToSocket(
           eBridge.ProcessingCodes.SendTypes sendType,
           byte[] data, eBridge.ProcessingCodes.MessageType messageType,
           bool typeNeeded,
           bool isSecondScreen = false)
        {
        }

    }
}
