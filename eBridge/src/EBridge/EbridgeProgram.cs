using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace eBridge
{
    public class EbridgeProgram
    {
        public enum ComminicationType { WebSocket, Socket };

     

        public static int OpenSample = 0;
        


        public static ProcessingCodes Process1 = new ProcessingCodes();
        public static int COMMINICATION_TYPE=0;


        /// <summary>
        /// A value of 2 means WebSocket-style communication on Linux; other values are stored
        /// unchanged.
        /// </summary>
        public static void Run(int comminicationType = 0)
        {
              if (comminicationType == 2)
              {
                  COMMINICATION_TYPE = 0;
                  Basic.isLinux = true;
              }
              else
              {
                  COMMINICATION_TYPE = comminicationType;
              }
              System.Diagnostics.Process.GetCurrentProcess().PriorityBoostEnabled = true;
              // RealTime priority is requested to keep sample decoding from falling behind;
              // without administrator rights Windows grants High instead; where the request is
              // refused (Mono for a normal user), the priority stays.
              try
              {
                  System.Diagnostics.Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.RealTime;
              }
              catch (System.ComponentModel.Win32Exception)
              {
              }
              Microsoft.Win32.RegistryKey rkey = Basic.isLinux ? null : Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\calbeRel");
              // The current directory is used only when no working path has been set already.
              if (Basic.working_path == "") Basic.working_path = System.IO.Directory.GetCurrentDirectory();
              Basic.Activation();
              Process1.NewExperimentLoad();

        }

    }
}
