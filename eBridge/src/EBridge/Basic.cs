/*
 * Holds process-wide static state and helpers: screen pixel density, acquisition-mode enums,
 * channel tables, montage and thermistor settings, and a per-machine activation check. Activation
 * builds a machine number from WMI serials with identifier and pack and derives one expected code
 * of at most ten digits per toolbox. It then sets PasswordValid[i] to 1 for each code stored under
 * the current user's registry key that matches. SaveActivation writes the values Activation reads,
 * and Serial writes a request file built from the same serials plus the disk signature.
 */
using System;
using System.Drawing;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;


namespace eBridge
{
    public class Basic
    {
        public static calbeRelModes calbeRelMode = Basic.calbeRelModes.None;
        public static String ProductKey;
        public static String savingFileName;
        public static double Width;
        public static double Height;
        public static string eDevice = "Electromodule";
        public static string SignalTypeNames = "ECG,EEG,EMG,RRI,BVP,IBP,GSR,Spike,Field,TEMP,Respiration,Others,RatRRI,RatBVP,HRV,ERPEvent";
        public static string IMPThreshold = "50-100";
        /// <summary>
        /// Each value is the matching bound in IMPThreshold multiplied by 1000: 50 becomes 50000.0
        /// and 100 becomes 100000.0.
        /// </summary>
        public static double[] ImpThreshValue = { 50000.0, 100000.0 };
        /// <summary>
        /// Two rows whose inner arrays stay null until they are assigned.
        /// </summary>
        public static string[][] DataStreamCodes = new string[2][];
        public static int NumberofMachineActiveChannels = 5;

        public static class ComputerDeviceSpec
        {
            /// <summary>
            /// GDI GetDeviceCaps indexes for the physical screen width and height in millimetres.
            /// </summary>
            const int HORZSIZE = 4;
            const int VERTSIZE = 6;

            [DllImport("gdi32.dll")]
            static extern int GetDeviceCaps(
    IntPtr hdc, // handle to DC
    int nIndex // index of capability
   );
            private const double MM_TO_INCH_CONVERSION_FACTOR = 25.4;
            /// <summary>
            /// Used as the default until GetPixelPermm replaces it with a measured value.
            /// </summary>
            public static double XPixelPermm = 52;
            public static double YPixelPermm = 52;
            public static int horizontalSizeInMilliMeters = 0;
            public static int vertivalSizeInMilliMeters = 0;
            public static int MonitorWidthInPixel = 0;
            public static int MonitorHeigthInPixel = 0;

            public static double XScale =1;
            public static double YScale =1;

            private enum DeviceCap
            {
                Desktopvertres = 117,
                Desktophorzres = 118
            }

            public static void GetPixelPermm()
            {


                // A Graphics for the null window handle gives a device context for the whole
                // screen, and ReleaseHdc must follow GetHdc before the Graphics is used again.
                Graphics g = Graphics.FromHwnd(IntPtr.Zero);
                IntPtr hdc = g.GetHdc();
                

                horizontalSizeInMilliMeters = GetDeviceCaps(hdc, HORZSIZE);
                vertivalSizeInMilliMeters = GetDeviceCaps(hdc, VERTSIZE);
                g.ReleaseHdc(hdc);
                // Pixels come from the primary screen while millimetres come from the screen
                // device context, so the ratio assumes both describe the same monitor.
                MonitorWidthInPixel =    Screen.PrimaryScreen.Bounds.Width;
                 MonitorHeigthInPixel = Screen.PrimaryScreen.Bounds.Height ;

                // Example: 1920 px over 480 mm gives 4 px per mm. The division is done in double,
                // so a reported size of 0 mm yields Infinity rather than an exception.
                XPixelPermm = (double)MonitorWidthInPixel / (double)horizontalSizeInMilliMeters;
                YPixelPermm = (double)MonitorHeigthInPixel / (double)vertivalSizeInMilliMeters;
                // Writes a diagnostic file into working_path, replacing any earlier one; while
                // working_path is still empty the file goes to the current directory.
                using (StreamWriter outputFile = System.IO.File.CreateText(System.IO.Path.Combine(Basic.working_path, "Sizetest.txt")))
                {
                    outputFile.WriteLine("horizontalSizeInMilliMeters =" + horizontalSizeInMilliMeters.ToString());
                    outputFile.WriteLine("vertivalSizeInMilliMeters =" + vertivalSizeInMilliMeters.ToString());
                    outputFile.WriteLine("MonitorHeigthInPixel =" + MonitorHeigthInPixel.ToString());
                    outputFile.WriteLine("MonitorWidthInPixel =" + MonitorWidthInPixel.ToString());
                    outputFile.WriteLine("XPixelPermm =" + XPixelPermm.ToString());
                    outputFile.WriteLine("YPixelPermm =" + YPixelPermm.ToString());


                }

            }

        }
        /// <summary>
        /// Value type: assigning or passing it copies every field, so changes to a copy don't reach
        /// the original.
        /// </summary>
        public struct _Window
        {
            public int Level;
            public int Level1;
            public int Level2;
            public byte Triger;
            public byte Level2Crossed;
            public int BufferCounter;
            public int SpikeStart;
            public int MinimumSpikewidth;
            public int MaximumSpikewidth;
            public byte Direction;
            public int Max;
            public int MaxPosition;
            public int Min;
            public int MinPosition;
            public byte MinTriger;
            public int MinBufferCounter;
        }

        /// <summary>
        /// Later names alias earlier members and share their integer values, so eTraceEx and
        /// RawData_AD_Scope compare equal.
        /// </summary>
        public enum calbeRelModes { None, eTrace, eSpike, eSorter, valdeLio, eSpikeFast,eSpikeDemo, SmartePro2, ExtraCellular, eLab, SpikeSorter, ShuttleBox, ShuttleBoxTwoSpout, RZ2_TTL, OrginalCode, RawData_AD_Scope, SpikeSorting_online,
            eTraceEx = RawData_AD_Scope, eSpikeEx = SpikeSorting_online, eSor = eSorter }; // the menus' names for the acquisition modes

        public class InputParam
        {
            public string Text = " ";
            public double Value = 1;
            public double Maximum = 1000;
            public double Minimum = 1;
        }



        /// <summary>
        /// Returns the named property of the first WMI instance whose value can be read and
        /// converted to text. It returns an empty string when there are no instances or every read
        /// throws, because the catch skips instances whose property is missing or null.
        /// </summary>
        public static string identifier(string wmiClass, string wmiProperty)
        {


            //Return a hardware identifier 

            string result = "";
            System.Management.ManagementClass mc = new System.Management.ManagementClass(wmiClass);
            System.Management.ManagementObjectCollection moc = mc.GetInstances();
            foreach (System.Management.ManagementObject mo in moc)
            {
                if (result == "")
                {

                    try
                    {
                        result = mo[wmiProperty].ToString();
                        break;
                    }
                    catch
                    {
                    }

                }
            }
            return result;
        }



        public static long pack(string text)
        {
            //Convert a hardware identifier into a long integer
            //Parameters: the identifying string
            //Returns: an integer derived from the identifier
            //NOTE: This value will always be the same for a particular hardware configuration

            string stext = text;
            // Add up the Unicode values of the characters
            long value = 0;
            long multiplier = 1;
            foreach (char c in text)
            {
                // Each character code is weighted by a doubling multiplier. Example: "AB" gives
                // 65*1 + 66*2 = 197. Past index 62 the multiplier reaches 2 to the 63rd and wraps
                // the long in unchecked arithmetic.
                value = value + (c * multiplier);
                multiplier = multiplier * 2;
            }
            return value;
        }

        public static string SimulationFile_PatientName = "";

        public static string[] ChannelsStringArray = new string[300];
        public static int[] ChannelStringPoints = new int[300];
        public static bool[] IsChannelCode = new bool[300];

        public static string HardwareSerialNumber = "N/A";
        public static void SaveActivation(String ProductKey, string ToolName)
        {


            RegistryKey key;

            // Each toolbox key is stored as its own value under HKCU\SOFTWARE\calbeRel, named after
            // the toolbox.
            key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\calbeRel");
            // CreateSubKey opens the key if it already exists, so saving again for the same
            // ToolName replaces the value. Activation only checks values whose names equal a
            // ToolBoxNames entry.
            key.SetValue(ToolName, ProductKey);
            key.Close();



        }

        /// <summary>
        /// These int fields index ToolBoxNames, Passwords and PasswordValid, and they are separate
        /// from the calbeRelModes members with the same names.
        /// </summary>
        public static int eTraceEx = 0, eTraceAn = 1, eSpikeEx = 2, eSpikeAn = 3, valdeLio = 4, eTechSoft = 3;
        public static int Simulation = 0;
        //This function create a serial file Please generate the HD or Mother board serial code to inverstegate among 
        //BIOS, BaseBoard, PhysicalMedia

        public static bool IsAnimalResearch = false;
        public static bool EditEnable = false;
        public static void Activation()
        {

            int i;
            try
            {
                // Fills all five ToolBoxNames slots. These strings are also the registry value
                // names and the keys matched in the serial file.
                ToolBoxNames[eTraceEx] = "eTrace Experiment";
                ToolBoxNames[eTraceAn] = "eTrace Analysis";
                ToolBoxNames[eSpikeEx] = "eSpike Experiment";
                ToolBoxNames[eSpikeAn] = "eSpike Analysis";
                ToolBoxNames[valdeLio] = "valdeLio";
               
                //Passwords generated for each toolbox based on bios and motherboard serial + HD serial no  for each Toolbox to validate a 10 digit passwoed
                i = 0;
                // Validity is cleared for indexes 0 to 14 before any check, so a missing registry
                // key leaves every toolbox invalid.
                while (i < 15)
                {
                    PasswordValid[i] = 0;
                    ++i;
                }
                // The machine number uses only the baseboard and BIOS serials; the disk signature
                // used in Serial is not part of it.
                Serial1 = Math.Abs(pack(identifier("Win32_BaseBoard", "SerialNumber") + identifier("Win32_BIOS", "SerialNumber")));//serial read from motherboardand BIOS
                // Each expected code sums powers of the machine number's remainders and keeps only
                // the last ten decimal digits through % 10000000000.
                Passwords[eTraceEx] = (long)((Math.Pow(((double)(Serial1 % 532)), 4.0)) + ((Math.Pow((double)(Serial1 % 4782), 3))) + (Math.Pow((double)(Serial1 % 9832), 2))) % 10000000000L;
                Passwords[eTraceAn] = (((long)(Math.Pow((double)(Serial1 % 998), 2))) + ((long)(Math.Pow((double)(Serial1 % 3377), 3))) + ((long)(Math.Pow((double)(Serial1 % 604), 4)))) % 10000000000L;
                Passwords[eSpikeEx] = (((long)(Math.Pow((double)(Serial1 % 835), 3))) + ((long)(Math.Pow((double)(Serial1 % 4896), 3))) + ((long)(Math.Pow((double)(Serial1 % 834), 4)))) % 10000000000L;
                Passwords[eSpikeAn] = (((long)(Math.Pow((double)(Serial1 % 238), 4))) + ((long)(Math.Pow((double)(Serial1 % 8109), 2))) + ((long)(Math.Pow((double)(Serial1 % 3479), 4)))) % 10000000000L;
                Passwords[valdeLio] = (((long)(Math.Pow((double)(Serial1 % 532), 4))) + ((long)(Math.Pow((double)(Serial1 % 4782), 3))) + ((long)(Math.Pow((double)(Serial1 % 9832), 2)))) % 10000000000L;
                Passwords[eTechSoft] = (((long)(Math.Pow((double)(Serial1 % 1371), 4))) + ((long)(Math.Pow((double)(Serial1 % 523), 3))) + ((long)(Math.Pow((double)(Serial1 % 1992), 2)))) % 10000000000L;
                Passwords[eTraceAn] = (((long)(Math.Pow((double)(Serial1 % 998), 2))) + ((long)(Math.Pow((double)(Serial1 % 3377), 3))) + ((long)(Math.Pow((double)(Serial1 % 604), 4)))) % 10000000000L;
                Passwords[eSpikeAn] = (((long)(Math.Pow((double)(Serial1 % 238), 4))) + ((long)(Math.Pow((double)(Serial1 % 8109), 2))) + ((long)(Math.Pow((double)(Serial1 % 3479), 4)))) % 10000000000L;


                try
                {
                    RegistryKey key;
                    key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\calbeRel");
                    if (key != null)
                    {

                        // Codes are only checked when the key holds more than two values.
                        if (key.ValueCount > 2)
                        {
                            double passDouble = 65478987786567;
                            for (i = 0; i < ToolBoxNames.Length; ++i)
                            {
                                if (key.GetValue(ToolBoxNames[i]) != null)
                                {
                                    string TED = key.GetValue(ToolBoxNames[i]).ToString();
                                    // TryParse sets passDouble to 0 when the stored text is not a
                                    // number, so the initial value is never compared.
                                    Boolean result = Double.TryParse(TED, out passDouble);
                                    // The long code is compared with the parsed double; codes
                                    // below 10^10 are exact in a double, so the comparison loses
                                    // no digits.
                                    if (Passwords[i] == passDouble)
                                    {
                                        PasswordValid[i] = 1;
                                    }
                                }
                            }
                            string TemplateVersion = key.GetValue("TemplateVersion").ToString();
                            EditEnable = false;
                            IsAnimalResearch = false;
                            // Only the exact text "1" sets IsAnimalResearch, and EditEnable is
                            // always left false here.
                            if (TemplateVersion == "1")
                                IsAnimalResearch = true;

                        }
                    }

                    i = 0;
                    // Expected codes are zeroed after the check, so afterwards only PasswordValid
                    // carries the result.
                    while (i < 15)
                    {
                        Passwords[i] = 0;
                        ++i;
                    }
                }

                catch (System.Exception err)
                {
                    // Registry errors go to the console, and PasswordValid keeps whatever was set
                    // before the failure.
                    Console.WriteLine(err.Message);
                }
                //***End of this function***
            }
            catch (System.Exception er)
            {
                Console.WriteLine(er.Message);
            }
        }
        public static string working_path = "";
        /// <summary>
        /// Writes calbeRelSerial.txt with the machine number and the toolbox request lines, keeping
        /// any lines already present.
        /// </summary>
        private void Serial()
        {

            int i;
            string aux;

            string path = Basic.working_path;
            path = path + "\\calbeRelSerial.txt";
            // Unlike Serial1, this number adds the disk signature ahead of the baseboard and BIOS
            // serials and is not passed through Math.Abs.
            long ser = pack(identifier("Win32_DiskDrive", "Signature") + identifier("Win32_BaseBoard", "SerialNumber") + identifier("Win32_BIOS", "SerialNumber"));

            //New ID
            string[] newIDKeys = new string[100];
            for (i = 0; i < 100; i++)
                newIDKeys[i] = "";
            string newID = "";

            if (System.IO.File.Exists(path))
            {

                using (StreamReader sr = System.IO.File.OpenText(path))
                {


                    while (!sr.EndOfStream)
                    {


                        aux = sr.ReadLine();
                        aux = aux.Trim();

                        newID = aux;
                        aux = aux.ToUpper();
                        // Lines are trimmed and uppercased before splitting, so the toolbox match
                        // ignores case, while the kept text is the trimmed line in its original
                        // case. Lines without '=' are ignored, and a later line for the same
                        // toolbox replaces an earlier one.
                        var s = aux.Split('=');


                        if (s.Length > 1)
                        {
                            for (i = 0; i < ToolBoxNames.Length; ++i)
                            {
                                string ToolBoxNamesUp = ToolBoxNames[i].ToUpper();
                                // Only the text before the first '=' is compared, and apart from
                                // case it must equal the toolbox name exactly, including inner
                                // spaces.
                                if (s[0] == ToolBoxNamesUp)
                                    newIDKeys[i] = newID;
                            }
                        }
                    }
                }
            }
            // Create the file.    

            for (i = 0; i < ToolBoxNames.Length; i++)
                if (newIDKeys[i] == "")
                    newIDKeys[i] = ToolBoxNames[i] + "=Yes";

            // Toolboxes with no line in the old file get a default Name=Yes entry above.
            // CreateText then replaces the whole file, so every other line is rewritten from this
            // template.
            using (StreamWriter outputFile = System.IO.File.CreateText(path))
            {
                outputFile.WriteLine("Organization=Write your organizaion name here");
                outputFile.WriteLine("User's Name=Write your first and last name here");
                outputFile.WriteLine("User's Email=Write your email address here");
                outputFile.WriteLine(string.Format("calbeRel Version= {0}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()));
                // Prints the combined disk, baseboard and BIOS number in decimal.
                outputFile.WriteLine("calbeRel Serial Number=" + Convert.ToString(ser));
                outputFile.WriteLine("eModule=Write your Electromodule back panel serial number" + Convert.ToString(ser));

                outputFile.WriteLine();
                outputFile.WriteLine("Write yes next to any of following calbeRel toolboxes that you are interested to active");
                outputFile.WriteLine();
                for (i = 0; i < ToolBoxNames.Length; i++)
                    outputFile.WriteLine(newIDKeys[i]);
                outputFile.WriteLine();
                outputFile.WriteLine("Email this file to register@licensing.example to get activation file");
            }



        }


        string Versioncode = "";
        /// <summary>
        /// Five slots, matching indexes 0 to 4 of the toolbox index fields.
        /// </summary>
        public static string[] ToolBoxNames = new string[5];
        /// <summary>
        /// Sized 100, although Activation only clears indexes below 15 and only sets indexes below
        /// 5.
        /// </summary>
        public static int[] PasswordValid = new int[100];
        public static string resourceName = "U3013-V31-IS717.rbf";
        public static long[] Passwords = new long[100];
        /// <summary>
        /// Replaced by Activation with the value derived from the machine serials.
        /// </summary>
        public static long Serial1 = 1242352345346;

        public static bool isLinux = false;
        public static bool ThreadAbort = false;
        public static int userID = -1;
        public static int fileID = -1;
        public static string printerName = "";
        public static int TrimTexBoxStatus = 0;
        public static string comment = "";
        public static int techID = -1;
        public static string SelectedUserName = "";
        public static int EndAll = 0;
        public static string ConfigStatusStr = "";
        /// <summary>
        /// Montage display settings held in static fields, so there is one set of values for the
        /// whole process.
        /// </summary>
        public static class MontageSettings
        {

            public static string MontageNames;
            public static string[] MontageChannels;
            public static string[] MontageNameArray;
            public static double LPFCutoff = 1;
            public static double HPFCutoff = 1;
            public static double Sensivity = 0.00001;
            public static double Speed = 5;
            public static int ACFilter = 0;
            public static string Montage = "I";
            public static int MontageCode = 0;
            public static bool IsDataMixerChanged = false;

        }

        public static class NTCProperties
        {
            /// <summary>
            /// Thermistor constants: a fixed Beta plus a calibration resistance and temperature
            /// that can change at run time.
            /// </summary>
            public const Double Beta = 4400;
            public static bool IsCalibrehChanged = false;//this flag will be on when clicking on NTC calibratiom button
            public static Double CalibrehResistance = 50000; //Ohm
            public static Double CalibrehTemp = 25; //celsius
        }


    }

}
