using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

// The tests (tests/Tests.csproj) start the program's internal parts themselves.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]


namespace calbeRel
{
    static class Program
    {
        #region Private Variables

        private static System.Threading.Mutex Mutex1;
        private static FileStream InstanceLock;

        #endregion

        #region Public Variables

        public static Welcome Welcome1 = new Welcome();

		public static int OpenSample = 0;

        //analysis form
        public static Analysis.eTraceAnalysisForm eTraceAnalysisForm1;

        public static valdeLioForm valdeLioForm1;
        public static System.Windows.Forms.Form FullScreenForm;

        public static global::Experiment.DataAcquisition DataAq;

        public static global::Experiment.OldeSorter2 eSorter1;

        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {

            Boolean FirstInstance;
            // The named mutex, keyed by product name, detects a second copy of the program.
            Mutex1 = new System.Threading.Mutex(true, Application.ProductName.ToString(), out FirstInstance);
            // Mono keeps named mutexes inside one process, so a lock on a file of this user's in the
            // temp folder, held while the program runs, is what other processes see.
            InstanceLock = new FileStream(Path.Combine(Path.GetTempPath(), "calbeRel-" + Environment.UserName + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                InstanceLock.Lock(0, 1);
            }
            catch (IOException)
            {
                FirstInstance = false;
            }
            if (!FirstInstance)
            {
                MessageBox.Show(Application.ProductName.ToString() + " is already running");
            }
            else
            {
                Application.EnableVisualStyles();
                // The mutex is released straight after it is acquired. The handle stays open, so
                // later launches still see that the mutex exists.
                Mutex1.ReleaseMutex();
                // Turns off the WinForms check for controls touched from non-UI threads.
                Control.CheckForIllegalCrossThreadCalls = false;

                System.Diagnostics.Process.GetCurrentProcess().PriorityBoostEnabled = true;
                // RealTime priority class. Without administrator rights, Windows may grant only
                // High; where the request is refused (Mono for a normal user), the priority stays.
                try
                {
                    System.Diagnostics.Process.GetCurrentProcess().PriorityClass = System.Diagnostics.ProcessPriorityClass.RealTime;
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
                //Search where it has been installed

                #region DetectPath
                     
                RegistryKey reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\calbeRel");
				if( reg != null && ( reg.GetValue("AppDirectory") != null ) ) {

					eBridge.Basic.working_path = reg.GetValue("AppDirectory").ToString();

					// Drops the last path segment of the stored value, for example C:\A\B\x.exe
					// becomes C:\A\B.
					string[] tempsp = eBridge.Basic.working_path.Split('\\');
				
					eBridge.Basic.working_path = tempsp[0];
					for (int i = 1; i < tempsp.Length-1; i++)
						eBridge.Basic.working_path += "\\" +tempsp[i];

				}
                #endregion

                // If the registry gives no path, this falls back to the current directory. That
                // fallback relies on working_path starting out as "".
                if (eBridge.Basic.working_path == "")
					eBridge.Basic.working_path = Directory.GetCurrentDirectory();

                valdeLioForm1 = new valdeLioForm();
                      try
                     {
                            Application.Run(valdeLioForm1);
                      }
                     catch (Exception error)
                      {
                          MessageBox.Show(error.ToString());
                       }

            }
        }
    }
}
