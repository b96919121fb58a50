/*
 * Exposes a static front end over a single device object, SBDAQ1, that every other member forwards
 * to. Init reads the saved settings through LoadConfig, splits eDevice into ConnectionPort and
 * SellectedDeviceName, and picks the device class from the port part. Init0 picks a class from
 * fields set earlier, and InitHttpListener installs an HTTP or simulated device directly. Start
 * opens the chosen device and waits for it to report ready, then saves the settings. Stop closes
 * it, and the data accessors read decoded samples from its DecodeFIFO by channel and read pointer.
 * One of the init methods must run before Start, Stop or any accessor, since those use SBDAQ1
 * without a null check.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using System.Linq;
using System.Management;

using System.Threading;
using Device;
using System.Net.NetworkInformation;

namespace eBridge
{
    /// <summary>
    /// Static front end that picks the device class from the saved connection string, opens and
    /// closes it, and reads samples from its decode FIFO.
    /// </summary>
    public class eBridgeDAQ
    {
        /// <summary>
        /// The one device instance behind all static members; Init replaces it on every call and
        /// Init0 creates a base SBDAQ only when it is still null.
        /// </summary>
        public static SBDAQ SBDAQ1;
        /// <summary>
        /// Second device, created by Init only when IsToyBTActive is set; Start opens it after
        /// SBDAQ1 and Stop closes it after SBDAQ1.
        /// </summary>
        public static SBDAQ ToySBDAQ;
        /// <summary>
        /// Default command frame sent to the device; the first five bytes are fixed and the last
        /// three vary.
        /// </summary>
        public static Byte[] Command = new Byte[8] { 0xCA, 0x9D, 0x26, 0x4E, 0xB5, 0x00, 0x00, 00 };
        public static string LogInfo = "";
        public static bool IsCustomSend = false;
        public static string CustomText = "";
        /// <summary>
        /// A fixed 100-slot table; SearchResault joins every slot, so its length sets the number of
        /// entries reported.
        /// </summary>
        public static string[] devices = new string[100];
        /// <summary>
        /// Reset to zero at the start of both SearchBT and SearchResault, so it only reflects the
        /// most recent of those calls.
        /// </summary>
        static int devicesCount = 0;
        public static string wifiIP = "192.168.0.1";
        private static String wifiPort = "10000";
        /// <summary>
        /// Fourth line of the settings file; the 2016 decoder compares it case-insensitively with
        /// "OFF" to decide whether samples are stored without waiting for a marker.
        /// </summary>
        public static string StimulatorMode = "Off";
        public static bool IsFlasher = false;
        public static int StimulatorCurrent = 0;
        /// <summary>
        /// First line of the settings file, in the form "port@name"; Init splits it at '@' and also
        /// derives DataCodeVersion from the name part.
        /// </summary>
        public static string eDevice = "eNone";
        public static string eDeviceSN = "";
        /// <summary>
        /// Set by Init to "2018" or "2019" from the device name; the offline-play path returns
        /// before setting it.
        /// </summary>
        public static string DataCodeVersion = "2018";
        public static string CommandStr = "";
        public static string SendingMode = "Normal";
        /// <summary>
        /// Copy of eDevice taken by Init just before it is split.
        /// </summary>
        public static string OldeDevice = "";
        public static string eDevice2 = "ePulse-b";
        /// <summary>
        /// Port part of eDevice, or "OFFLINE" or "USB@eWave" from InitHttpListener; Start refuses
        /// to run while it is empty.
        /// </summary>
        public static string ConnectionPort = "";
        /// <summary>
        /// Gates the creation, opening and closing of ToySBDAQ.
        /// </summary>
        public static bool IsToyBTActive = false;
        public static bool IseDeviceChanged = false;
        public static bool StimDataSend = false;
        public static byte[] StimData = new byte[384];
        public static int StimDataLenght = 0;
        static int dni = -1;
        public static string PropertyStr = "";
        public static bool FirstTimeStart = true;
        public static String DeviceName = "";
        /// <summary>
        /// Name part of eDevice, passed to SBDAQ1.Open by Start and used as the address for named
        /// network devices.
        /// </summary>
        public static string SellectedDeviceName = "";
        /// <summary>
        /// Returns only the first device with vendor ID 6682. An empty friendly name is reported as
        /// both eWave and eLabc.
        /// </summary>
        public static string SearchUSB()
        {
            string str = "";
            UsbRegDeviceList allDevices = UsbDevice.AllDevices;
            for (int j = 0; j < allDevices.Count; j++)
            {
                if (allDevices[j].Vid == 6682)
                {
                    object buff = null;
                    allDevices[j].DeviceProperties.TryGetValue("FriendlyName", out buff);
                    // TryGetValue leaves buff null when the property is absent, so ToString throws
                    // in that case.
                    if (buff.ToString() == "") str += "USB@eWave,USB@eLabc,";
                    else str += "USB@" + buff + ",";
                    // The loop stops at the first matching device, so further devices with the
                    // same vendor ID are not listed.
                    break;
                }
            }
            
            return str;
        }
        /// <summary>
        /// Returns the DeviceID property of the first device with vendor ID 6682, "NULL" when that
        /// property is an empty string, and an empty string when no such device is present.
        /// </summary>
        public static string SerialNumber()
        {
            string str = "";
            UsbRegDeviceList allDevices = UsbDevice.AllDevices;
            for (int j = 0; j < allDevices.Count; j++)
            {
                if (allDevices[j].Vid == 6682)
                {
                    object buff = null;
                    allDevices[j].DeviceProperties.TryGetValue("DeviceID", out buff);
                    if (buff.ToString() == "") str += "NULL";
                    else str += buff;
                    break;
                }
            }

            return str;
        }

        /// <summary>
        /// Each match overwrites str, so only the last matching device is returned even though
        /// devicesCount counts all of them.
        /// </summary>
        public static String SearchBT(string prefix)
        {
            string str = "";
            devicesCount = 0;
            try
            {
                InTheHand.Net.Sockets.BluetoothClient bc = new InTheHand.Net.Sockets.BluetoothClient();
                InTheHand.Net.Sockets.BluetoothDeviceInfo[] array = bc.DiscoverDevices();
                    foreach (InTheHand.Net.Sockets.BluetoothDeviceInfo d in array)
                    {
                        // Contains is case-sensitive, and an empty prefix matches every discovered
                        // name.
                        if (d.DeviceName.Contains(prefix))
                        {

                            long add = d.DeviceAddress.ToInt64();
                            // The Bluetooth address is written as a decimal 64-bit number after
                            // the name.
                            str = "BT@" + d.DeviceName + "-" + add.ToString() + ",";
                            devicesCount++;
                        }
                    }
            }
            catch
            {
                // Any failure during discovery appends this error marker to whatever str already
                // holds, so callers should look for the "[E]" entry rather than an empty result.
                string toy4Names = "[E] Bluetooth Error!,";
                str += toy4Names;
            }
            return str;
        }
        /// <summary>
        /// Writes one value per line, and LoadConfig reads them back in this same order; changing
        /// the order on one side breaks the other.
        /// </summary>
        public static string SaveConfig()
        {
            try
            {
                // The file sits in Basic.working_path, which Run or Init sets; an empty working
                // path places it relative to the root.
                string saveAddress = Basic.working_path + "\\eBridgeSetting.txt";
              
                // CreateText replaces any existing file, so fields not written below are lost from
                // it.
                using (System.IO.StreamWriter writer = System.IO.File.CreateText(saveAddress))
                {
                    writer.WriteLine(eDevice);
                    writer.WriteLine(eDevice2);
                    // An empty DeviceList still writes a blank line, which keeps the later lines
                    // at their positions for LoadConfig.
                    writer.WriteLine(DeviceList);
                    writer.WriteLine(StimulatorMode);
                    // Written as decimal text and read back with Convert.ToInt16, so only values
                    // from -32768 to 32767 load again.
                    writer.WriteLine(StimulatorCurrent.ToString());
                    writer.WriteLine(PropertyStr);
                }

                // Success is reported as "DONE\n" and failure as text starting with "ERROR: ";
                // callers read the string, since no exception leaves this method.
                return "DONE\n";
            }
            catch (Exception e)
            {

                return "ERROR: " + e.Message;
            }
        }
        /// <summary>
        /// Third line of the settings file.
        /// </summary>
        public static string DeviceList = "";
        public static string SelectedToyName = "";
        /// <summary>
        /// Missing trailing lines keep their current values; an empty file sets eDevice to "BT@"
        /// with an empty device name.
        /// </summary>
        public static string LoadConfig()
        {
            string saveAddress = Basic.working_path + "\\eBridgeSetting.txt";
            
           
            if (System.IO.File.Exists(saveAddress))
            {
                using (System.IO.StreamReader reader = System.IO.File.OpenText(saveAddress))
                {
              
               
                    // A zero-length file takes the else branch below instead of reading lines.
                    if (reader.BaseStream.Length > 0)
                    {

                        if (!reader.EndOfStream)
                        {
                            eDevice = reader.ReadLine();
                        }
                        if (!reader.EndOfStream)
                        {
                            eDevice2 = reader.ReadLine();
                        }
                        if (!reader.EndOfStream)
                        {
                            DeviceList = reader.ReadLine();
                        }
                        if (!reader.EndOfStream)
                        {
                            StimulatorMode = reader.ReadLine();
                        }
                        if (!reader.EndOfStream)
                        {
                            // Convert.ToInt16 throws on non-numeric text, and LoadConfig itself
                            // has no try/catch, so a bad current line reaches the caller.
                            StimulatorCurrent = Convert.ToInt16(reader.ReadLine());
                        }
                        if (!reader.EndOfStream)
                        {
                            PropertyStr = reader.ReadLine();



                        }
                    }
                    else
                    {
                        eDevice = "BT@";
                        eDevice2 = "";
                    }

                    return "DONE\n";
                }
            }
            else
            {
                // When the file is missing, every field keeps its current value and only this
                // message reports the problem.
                return "ERROR: Please copy 'eBridgeSetting.txt' file to\n your current workspase or:\n [1] Call Search()\n [2] Call Init(DNI)\n";
            }
        }
     

      
        public static void SendCommand(Byte[] Command, int Length)
        {
            // Forwards the first Length bytes of the given frame, which may be the static Command
            // array or any other buffer.
            SBDAQ1.WriteToPort(Command, Length);
        }
        public static string Start()
        {
            try
            {
                // Empty means no init method set a port, or the saved eDevice was empty.
                if (ConnectionPort == "")
                {
                    return "ERROR: Please initialize your eBridge!";
                }

                    // The device is opened before the status checks; a negative DaqStatus then
                    // marks it closed and returns an error.
                    SBDAQ1.Open(SellectedDeviceName);
                    if (IsToyBTActive)
                    {
                        string[] strs = SelectedToyName.Split('@');
                        // Only the text after the first '@' in SelectedToyName is used as the
                        // toy's name; a name without '@' aborts before the main status checks.
                        if (strs.Length > 1) ToySBDAQ.Open(strs[1]);
                        else { SBDAQ1.DaqIsClosed = 1; return "ERROR: Select Proper Toy!"; }
                        // A failed toy connection also closes the already opened main device.
                        if (ToySBDAQ.DaqStatus == -1) { SBDAQ1.Close(); return "ERROR: Cannot connect to the Toy!"; }
                    }
                    if (SBDAQ1.DaqStatus == -1) { SBDAQ1.DaqIsClosed = 1; return "ERROR: Cannot connect to device!"; }
                    if (SBDAQ1.DaqStatus == -2) { SBDAQ1.DaqIsClosed = 1; return "ERROR: Cannot find proper device!"; }
                    if (SBDAQ1.DaqStatus == -3) { SBDAQ1.DaqIsClosed = 1; return "ERROR: Offline file does not exist!"; }
                    if (SBDAQ1.DaqStatus == -4) { SBDAQ1.DaqIsClosed = 1; return "ERROR: Wrong Data Format!"; }

                    int i = 0;
                    // Waits up to about 4000 one-millisecond sleeps, roughly 4 s, for status 1; it
                    // stops early if the device closes itself.
                    while (SBDAQ1.DaqStatus != 1 && SBDAQ1.DaqIsClosed == 0)
                    {
                        Thread.Sleep(1);
                        i++;
                        if (i >= 4000) { SBDAQ1.Close(); return "ERROR: Device error!"; }
                    }
                    // Settings are saved only after a successful start.
                    SaveConfig();
                    return "DONE\n";
             
            }
            catch (Exception e)
            {
                // Exceptions are turned into text, so a caller checking only for "DONE" sees every
                // failure the same way.
                return "ERROR: " + e.Message + "\n";
            }
        }
        public static string Stop()
        {
            try
            {
                // If closing the main device throws, the toy device is not closed and the error
                // text is returned.
                SBDAQ1.Close();
                if (IsToyBTActive)
                {
                    ToySBDAQ.Close();
                }

                return "DONE\n";
            }
            catch (Exception e)
            {
                return "ERROR: " + e.Message + "\n";
            }
        }
        /// <summary>
        /// Arguments are passed unchanged to the FIFO's DecoderWait.
        /// </summary>
        public static void WaitForData(int Index, int delay, int sleep)
        {
            SBDAQ1.DecodeFIFO.DecoderWait(Index, delay, sleep);
        }
        public static int GetNextReadPointer(int Index, int delay)
        {
            return SBDAQ1.DecodeFIFO.DecoderReadNext(Index, delay);
        }
        /// <summary>
        /// Same as the two-argument overload but also passes the sleep value to DecoderReadNext.
        /// </summary>
        public static int GetNextReadPointer(int Index, int delay, int sleep)
        {
            return SBDAQ1.DecodeFIFO.DecoderReadNext(Index, delay, sleep);
        }
        public static int GetAvailableDataCount(int Index)
        {
            return SBDAQ1.DecodeFIFO.DecoderDataAvailable(Index);
        }
        public static int GetRawData(int channel, int readPointer)
        {
            return SBDAQ1.DecodeFIFO.DataChannel[channel, readPointer];
        }
        /// <summary>
        /// Returns the same raw count as GetRawData, only widened to double; no scaling or
        /// filtering is applied.
        /// </summary>
        public static double GetData(int channel, int readPointer)
        {
            return SBDAQ1.DecodeFIFO.DataChannel[channel, readPointer];
        }
        public static double GetScaledData(int channel, int readPointer)
        {
            // Converts raw counts to microvolts using the device voltage scale.
            return SBDAQ1.DecodeFIFO.DataChannel[channel, readPointer] * eBridgeProperties.voltageScale * 1000000.0;
        }
        public static int ViewData(int channel,int readPointer)
        {
            // Identical to GetRawData.
            return SBDAQ1.DecodeFIFO.DataChannel[channel, readPointer];
        }
        /// <summary>
        /// Cutoffs are normalised by the sample rate; for example 1 Hz at 1000 Hz gives 0.001. A
        /// cutoff of zero or less keeps the previous filter.
        /// </summary>
        public static void FilterInit(double f3dBHigh, double f3dbLow)
        {
            // Each call builds a new filter object for the given cutoff, replacing the previous
            // one, so the sample rate must already be known when this runs.
            if (f3dBHigh > 0) SBDAQ1.HPF = new SB_Filter.Filter(f3dBHigh / SBDAQ1.DAQProperties1.sampleRate, 2, "Highpass", 0);
            if (f3dbLow > 0) SBDAQ1.LPF = new SB_Filter.Filter(f3dbLow / SBDAQ1.DAQProperties1.sampleRate, 2, "Lowpass", 0);
        }
        /// <summary>
        /// OnLineFilter is called in order on each value, so calls should follow sample order on
        /// one channel.
        /// </summary>
        public static double GetFilteredData(int channel, int readPointer)
        {
            // The value is passed through the high-pass filter first and the low-pass second; both
            // must already exist or the calls fail.
            double value = SBDAQ1.DecodeFIFO.DataChannel[channel, readPointer];
            value = SBDAQ1.HPF.OnLineFilter(value);
            value = SBDAQ1.LPF.OnLineFilter(value);
            return value;
        }
        public static void WriteToPort(string str)
        {
            SBDAQ1.WriteToPort(str);
        }
        public static void StartUpgradeDevice()
        {
            SBDAQ1.StartUpgradeDevice();
            // Set after StartUpgradeDevice returns, so it overwrites any status text that call
            // set.
            SBDAQ1.upgradeString = "Erasing...";
        }
        public static double ScaleData(int data)
        {
            // Same scaling as GetScaledData but applied to a given count; for example a count of
            // 100 with a voltage scale of 1e-7 gives 10 microvolts.
            return (double)(data * SBDAQ1.DAQProperties1.voltageScale * 1000000);
        }
        public static void SetStim(uint[] Stimulator, string InputStr)
        {
            SBDAQ1.SetStim(Stimulator, InputStr);
        }
        /// <summary>
        /// An empty file name selects the HTTP eWave device; any other name selects offline
        /// simulation, and the name itself is not passed on.
        /// </summary>
        public static String InitHttpListener(string filename)
         {
            if (filename =="")
            {
                // The HTTP device gets fixed port, device and name values, overriding anything
                // loaded from the settings file.
                SBDAQ1 = new Device.DEV_eWave_HTTP();
                ConnectionPort = "USB@eWave";
                eDevice = "eWave";
                eDevice2 = "eNone";
                DeviceName = "eWave8d17079";
            }
            else
            {
                // The simulation path sets only ConnectionPort, leaving eDevice and the other
                // names as they were.
                SBDAQ1 = new DAQ_Simulation();
                ConnectionPort = "OFFLINE";
            }
              

                return "DONE\n";

        }
        /// <summary>
        /// Activation failures are ignored here; the PasswordValid check below decides whether a
        /// device is created.
        /// </summary>
        public static String Init()
        {
            try
            {
                Basic.Activation();
            }
            catch
            {

            }
            // A base SBDAQ replaces the previous device before any check, so even an Init that
            // returns an error leaves this new object in place.
            SBDAQ1 = new SBDAQ();

            // The registry is consulted only when no working path is set yet.
            if (Basic.working_path == "")
            {
                 Microsoft.Win32.RegistryKey rkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\calbeRel");
                if (rkey != null)
                {
                    if (rkey.GetValue("AppDirectory").ToString() != null)
                    {
                        Basic.working_path = rkey.GetValue("AppDirectory").ToString();

                        // The last path segment is dropped, so the working path becomes the parent
                        // folder of AppDirectory.
                        string[] wpath = Basic.working_path.Split('\\');
                        Basic.working_path = wpath[0];
                        // For example "D:\Apps\Tool\bin" splits into four parts and is rebuilt as
                        // "D:\Apps\Tool"; a value with no backslash stays unchanged.
                        for (int i = 1; i < wpath.Length - 1; i++) Basic.working_path = Basic.working_path + "\\" + wpath[i];
                    }
                }
                // Used only when the registry gave no usable path.
                if (Basic.working_path == "") Basic.working_path = @"C:\DalleVo\calbeRel";
            }
            // The result is ignored, so a missing settings file leaves eDevice at its default and
            // the checks below work on that value.
            LoadConfig();

            // A value of 1 at index Basic.valdeLio is treated as activated; anything else returns
            // the not-activated error.
            if (Basic.PasswordValid[Basic.valdeLio] == 1)
            {
                // Non-Linux hosts choose a class from the saved port, while Linux always uses the
                // HTTP device below.
                if (!Basic.isLinux)
                {

                    OldeDevice = eDevice;
                    // eDevice has the form "port@name"; the port part selects the device class
                    // below.
                    string[] words = eDevice.Split('@');
                    if (words.Length > 1)
                    {
                        ConnectionPort = words[0];
                        SellectedDeviceName = words[1];
                    }
                    else
                    {
                        // Without '@', the whole eDevice becomes the port and SellectedDeviceName
                        // keeps its previous value.
                        ConnectionPort = words[0];
                    }
                    // Offline play returns before DataCodeVersion is set.
                    if (ConnectionPort.ToUpper() == "OFFLINE PLAY")
                    {
                        SBDAQ1 = new DAQ_Simulation();
                        return "DONE\n";
                    }


                    // The port comparison is case-insensitive here, while the "Network", "BT" and
                    // "USB Net" checks below are case-sensitive.
                    if (ConnectionPort.ToUpper() == "USB")
                    {
                        SBDAQ1 = new DEV_eLab_c();

                    }
                    else if (ConnectionPort.Contains("Network"))
                    {
                        // "Network@<address>" names the device (192.168.12.1 on its hotspot); a
                        // bare "Network" connects to 192.168.0.1 without the start request.
                        if (words.Length > 1)
                        {
                            // The start request carries the device address from eDevice, and
                            // HotSpotBaseURL is set first so PostApi uses that address.
                            JObject k1 = new JObject();
                            k1.Add("IP", SellectedDeviceName);
                            valdeLio.Devices.DEV_eBridge_API.HotSpotBaseURL = SellectedDeviceName;
                            string res = valdeLio.Devices.DEV_eBridge_API.PostApi(k1, 2, "api/application/start");
                            // This network device is created only if the start request answers
                            // with text containing "200".
                            if (res.Contains("200")) SBDAQ1 = new DEV_eWave_WIFI(SellectedDeviceName, wifiPort);
                            else return "Network is Offline\n select another eDevice";
                        }
                        else
                        {
                            SBDAQ1 = new DEV_eWave_WIFI("192.168.0.1", wifiPort);
                        }
                    }
                    else if (ConnectionPort == "BT")
                    {
                        // Bluetooth is chosen only for a port of exactly "BT".
                        SBDAQ1 = new DEV_eWave_BT();
                    }
                    else if (ConnectionPort == "USB Net")
                    {
                        // Same start handshake as the named network case, but addressed through
                        // USBBaseURL and sending 1 instead of 2 as PostApi's second argument.
                        JObject k1 = new JObject();
                        k1.Add("IP", valdeLio.Devices.DEV_eBridge_API.USBBaseURL);
                        string res = valdeLio.Devices.DEV_eBridge_API.PostApi(k1, 1, "api/application/start");
                        if (res.Contains("200")) SBDAQ1 = new DEV_eWave_WIFI(valdeLio.Devices.DEV_eBridge_API.USBBaseURL, wifiPort);
                        else return "USB Net is Offline\n select another eDevice";
                    }
                    else
                    {
                        // For example the default eDevice "eNone" has no '@', becomes a non-empty
                        // unknown port and returns this message, leaving the base SBDAQ as the
                        // device.
                        if (ConnectionPort != "")
                        {

                            return "Select The Value of eDevice! It is empty\n working path is:"+ Basic.working_path;

                        }
                    }
                    if (IsToyBTActive)
                    {
                        // The toy device is created only on the non-Linux path, after the main
                        // device class is chosen.
                        ToySBDAQ = new DAQ_ToyBT();
                    }
                }
                else
                {
                    Console.WriteLine("initing httpdaq");
                    // The result is discarded; the HTTP path always sets eDevice to "eWave", so
                    // the check below then passes.
                    string k3 = InitHttpListener("");
                }
            }
            else
            {

                return "ERROR: eBridge is not activated\n";


            }
            // For example "BT@eWave12x" leaves "12x" after removing "eWave", which contains 'x'
            // and gives "2019", while "USB@eLabc" leaves "eLabc" and gives "2018"; an eDevice
            // without '@' always gives "2018".
            string buf = eDevice;
            if (eDevice != "")
            {

                string buf789 = "";
                string[] words = buf.Split('@');
                if (words.Length > 1) buf789 = words[1];
                // A device name containing "x" once "eWave" is removed selects the 2019 data
                // format; anything else selects 2018.
                buf789 = buf789.Replace("eWave", "");
                if (buf789.Contains("x"))
                {
                    DataCodeVersion = "2019";
                }
                else
                {
                    DataCodeVersion = "2018";
                }



                return "DONE\n";
            }
            else
            {
                // Reached only when eDevice is empty, such as after an empty saved first line.
                return "ERROR in valdeLioSetting\n";
            }
        }
        /// <summary>
        /// The argument is not read; the device class comes from ConnectionPort and eDevice set
        /// earlier.
        /// </summary>
        public static String Init0(int connectionDeviceNumber)
        {
           
            if(SBDAQ1 == null)
            {
                SBDAQ1 = new SBDAQ();
            }
            try
            {
                Basic.Activation();
            }catch
            {

            }
            if (Basic.PasswordValid[Basic.valdeLio]==1)
            {
                // A USB port is matched in any letter case, but eDevice values containing "eLab-b"
                // skip this branch and fall through to the Bluetooth check.
                if (ConnectionPort.ToUpper().Contains("USB") && !eDevice.Contains("eLab-b"))
                {
                    SBDAQ1 = new DEV_eLab_c();
                }
                else if(ConnectionPort.ToUpper().Contains("BT-"))
                {
                    // Chosen when the upper-cased port contains "BT-".
                    SBDAQ1 = new DEV_eWave_BT();
                }
                else {
                    return "ERROR: Invalid DNI(Device Name ID)!\nPlease call Search()!\n";
                }


                return "DONE\n";
            }
            else
            {
                return "ERROR: eBridge is not activated\n";
            }
        }
        public static void ProcessData(double Data)
        {
        }
        /// <summary>
        /// Forwards the current device's properties; each Init that replaces SBDAQ1 changes what
        /// this returns.
        /// </summary>
        public static eBridge.SBDAQ.DAQProperties eBridgeProperties
        {
            get { return SBDAQ1.DAQProperties1; }
        }
        public static int UpgradeState
        {
            get { return SBDAQ1.upgradeState; }
        }
        /// <summary>
        /// This walks all 100 slots and replaces null entries with empty strings, so the result
        /// always holds 100 commas.
        /// </summary>
        public static string SearchResault
        {
            get
            {
                String str = "";

                devicesCount = 0;
                for (int i = 0; i < devices.Length; i++)
                {
                    if (devices[i] == null) { devices[i] = ""; }
                    devicesCount++;
                    str += devices[i] + ",";
                }


                return str;
            }
        }
        /// <summary>
        /// Start treats 0 as still open and sets 1 when it abandons an opening attempt.
        /// </summary>
        public static int DaqIsClosed
        {
            get { 
                return SBDAQ1.DaqIsClosed; }
        }


        public static FiFo.DecodeFIFOs DecodeFIFO
        {
            get { return SBDAQ1.DecodeFIFO; }
        }
        public static SBDAQ.Protocols[] Protocol
        {
            get { return SBDAQ1.Protocol; }
            set { SBDAQ1.Protocol = value; }
        }


        public static DataDecoding DataDecoding1
        {
            get { return SBDAQ1.DataDecoding1; }
        }
        /// <summary>
        /// Start treats 1 as ready and -1 to -4 as specific connection failures.
        /// </summary>
        public static int DaqStatus
        {
            get { return SBDAQ1.DaqStatus; }
        }
        public static double Time_ms
        {
            get { return SBDAQ1.Time; }
        }
        /// <summary>
        /// The 2016 decoder delays storing samples in mode 2 while the stimulator is not off.
        /// </summary>
        public static int RuningMode
        {
            get { return SBDAQ1.RuningMode; }
            set { SBDAQ1.RuningMode = value; }
        }
        public static int MultiProtocolEnable
        {
            get { return SBDAQ1.MultiProtocolEnable; }
            set { SBDAQ1.MultiProtocolEnable = value; }
        }
        public static int ProtocolNumbers
        {
            get { return SBDAQ1.ProtocolNumbers; }
            set { SBDAQ1.ProtocolNumbers = value; }
        }
        public static int[] StimOrder
        {
            get { return SBDAQ1.stimOrder; }
            set { SBDAQ1.stimOrder = value; }
        }
        public static int SorterModeEnabled
        {
            get { return SBDAQ1.SorterModeEnabled; }
            set { SBDAQ1.SorterModeEnabled = value; }
        }
        public static bool StimStart
        {
            get { return (SBDAQ1.StimStart); }
            set { SBDAQ1.StimStart = value; }


        }
        public static int TrialN
        {
            get { return (SBDAQ1.TrialN); }
            set { SBDAQ1.TrialN = value; }
        }
        public static string MessageFromDevice
        {
            get { return (SBDAQ1.messageFromDevice); }
            set { SBDAQ1.messageFromDevice = value; }
        }
        public static string UpgradeString
        {
            get { return (SBDAQ1.upgradeString); }
            set { SBDAQ1.upgradeString = value; }
        }
        /// <summary>
        /// Holds network flags with their start values; nothing in this class reads them.
        /// </summary>
        public static class NetworkProperties
        {
            public static string NetworkMode = "No";
            public static bool IsNetworkSending = false;
            public static bool IsNetWorkRun = false;
        }
    }
}
