/*
 * Runs as a setup custom action that, on install, writes a settings text file into the folder
 * above the install directory. It then optionally runs bundled Flash installers and a USB driver
 * tool. Install reads the "Dir", "IsflashInstall" and "IsUsbInstall" context parameters. Each tool
 * is waited on, so they run one after another. Commit, Rollback and Uninstall only defer to the
 * base Installer.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ClassLibrary2
{

    [RunInstaller(true)]
    public partial class Installer1 : Installer
    {
        public Installer1()
        {
            InitializeComponent();
        }

        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);

        }

        public override void Install(IDictionary stateSaver)
        {
            // The base step runs before any custom work, so files written below are not part of
            // the base installer's saved state.
            base.Install(stateSaver);//please do not remove this code
            string path = Context.Parameters["Dir"];
            // A null "Dir" makes Split throw and fails the install.
            string[] DocumentFile = path.Split(new char[] { '\\' });
            string cDir = DocumentFile[0];
            // Rejoins every segment except the last, so "C:\App\Bin" gives "C:\App", while
            // "C:\App\Bin\" ends in an empty segment and gives "C:\App\Bin".
            for (int i = 1; i < (DocumentFile.Length - 1); i++)
                cDir = cDir + "\\" + DocumentFile[i]; //Get the Document file Dir

            //Create setting file
            using (StreamWriter sw = File.CreateText(cDir + "\\valdeLioSetting.txt"))
            {
                sw.WriteLine(cDir + "Protocol");
                sw.WriteLine(cDir + "RecordedFiles");
                sw.WriteLine(cDir + "RecordedFiles\\DefaultSaveFile");
                sw.WriteLine(cDir + "RecordedFiles");
                sw.WriteLine(cDir + "Protocol\\Baseline");
                sw.WriteLine(cDir + "Stimulation\\Baseline");
                sw.WriteLine("5"); 
                sw.WriteLine("Ch1,Ch2,Ch3,Ch4,Ch5,Custom");
            }

            //Install flash player
             string aFilePath = Context.Parameters["Dir"] + "\\Flash\\Install Adobe Flash Player ActiveX.exe";
             string bFilePath = Context.Parameters["Dir"] + "\\Flash\\Install Adobe Flash Player Plugin.exe";
             string driverPath = Context.Parameters["Dir"] + "\\USB Driver\\zadig-2.3.exe";
             // Only the exact string "1" enables this step; a missing or different value skips
             // both Flash installers.
             if (Context.Parameters["IsflashInstall"] == "1")
             {
                 try
                 {
                     // The plugin installer runs before the ActiveX one, and a missing file is
                     // skipped without any message.
                     if (File.Exists(bFilePath))
                     {
                         Process processB = new Process();
                         processB.StartInfo.FileName = bFilePath;
                         processB.Start();
                         // Blocks setup until the launched installer exits.
                         processB.WaitForExit();
                     }
                 }
                 catch
                 {  
                     // A failure to start is reported but does not stop the install, so the next
                     // tool still runs.
                     MessageBox.Show("There was a problem installing the flash2!");
                 }
                 try
                 {
                     if (File.Exists(aFilePath))
                     {
                         Process processA = new Process();

                         processA.StartInfo.FileName = aFilePath;
                         processA.Start();
                         processA.WaitForExit();
                     }
                 }
                 catch
                 { 
                     MessageBox.Show("There was a problem installing the flash2!");
                 }
             }

            //Install USB driver
             OperatingSystem os = Environment.OSVersion;
             Version vs = os.Version;
             bool IsWin7 = false;
             // The check is true for version 6.1 (Windows 7) and above; 6.0 and earlier never run
             // the driver tool.
             if (vs.Major > 6 || (vs.Major == 6 && vs.Minor >= 1))
             { IsWin7 = true; }
             // Both the parameter and the version check must hold, so older systems never launch
             // the driver tool.
             if ((Context.Parameters["IsUsbInstall"] == "1") & IsWin7 )
             {

                 try
                 {
                     if (File.Exists(driverPath))
                     {
                         Process processA = new Process();

                         processA.StartInfo.FileName = driverPath;
                         processA.Start();
                         // Setup waits here until the driver tool window is closed.
                         processA.WaitForExit();
                     }
                 }
                 catch
                 {
                     MessageBox.Show("There was a problem installing the USB Driver!");
                 }
             }
            
        }

        public override void Rollback(IDictionary savedState)
        {
            base.Rollback(savedState);

        }

        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
        }
    }
}
