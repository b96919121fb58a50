/*
 * Runs the control panel that picks the acquisition device, names the channels, sets the clamp
 * parameters, and starts or stops a recording. Setting-table edits go through SettingTableProcess.
 * Button1_Click checks the preconditions and calls StopStart(1), which starts the device, launches
 * ThreadFunction as a monitor, restarts the other panels' threads, and can also launch
 * eWaveSaveThread to stream samples into a binary file. ThreadFunction polls every 50 ms,
 * refreshes the battery and title, and stops the run when the decode FIFO stops advancing.
 * Event-button requests from the client go to SaveEvents, which pairs presses through the
 * EndPointer and LastIdx state that StopStart resets.
 */
using System.IO;
using System.Threading;
using System;
using System.Windows.Forms;
using SBPanel = calbeRel.SBPanel;
using static eBridge.ProcessingCodes;
using eBridge.database;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using eBridge.valdeLioLinux.SB_Panel;

namespace eBridge
{
    public class Panel_Playbox: SBPanel
    {
        /// <summary>
        /// Wall-clock milliseconds (DateTime ticks divided by 10000), taken when the monitoring
        /// thread starts.
        /// </summary>
        private long StartTime;
        /// <summary>
        /// Must be 0 for StopStart(1) to start the device. Button1_Click sets negative values (-2,
        /// -5, -8) to block a start.
        /// </summary>
        public int PlayStatus = 0;
        /// <summary>
        /// Accumulated "name=time" lines for the event file. Button1_Click empties it before each
        /// start.
        /// </summary>
        private string EventsList = "";
        /// <summary>
        /// Counts consecutive 50 ms polls in which the decode FIFO write pointer did not move.
        /// </summary>
        private int DataCollectionPause = 0;
        public int ProtocolNumbers = 40;
        /// <summary>
        /// Either "Start" or "Stop", following the run state that StopStart sets.
        /// </summary>
        private string KeyName = "Start";
        public bool ShowCustomTextBox = false;
        private int SelectedVariablePoint = -1;
        public int[] ShortCutPositions = new int[0];
        private string shortFileName = "";
        public long TotalTime = 0;
        /// <summary>
        /// Event pairing state: 1 while an event opened by SaveEvents is still open, otherwise 0.
        /// LastIdx holds the index of that open event.
        /// </summary>
        public int EndPointer = 0;
        public int LastIdx = -1;

        public Panel_Playbox(JObject JData) 
        {
            // The JSON must contain a "Type" property. JObject.GetValue returns null when it is
            // missing, and ToString would then throw.
            PanelData = JData;
            ObjectType = PanelData.GetValue("Type").ToString();
            // Init runs before AddVariable because AddVariable uses the channel names that Init
            // fills in as the table defaults.
            this.Init(PanelData);

            this.Name = "Config";
            string[] TempStrings;

            TempStrings = Event.Split('-');

            this.AddVariable();
            // The animal-research save path appends this extension to
            // ProcessingCodes.SaveFileName.
            RecordingFileNameList = new string[1] { ".sbd" };
        }
        

        public override void Init(JObject JData)
        {
            // Blank (or never set) channel names default to "Ch1", "Ch2", and so on. The choice list always ends
            // with "Custom".
            ChannelsString = "";
            for (int i = 0; i < Basic.ChannelsStringArray.Length; i++)
            {
                // The array slot is passed by ref, so a value found in JData for "ChannelN"
                // replaces the current name. For example, Channel1 = "Fz" with the rest blank
                // gives "Fz,Ch2,...,Custom".
                DecodeComand(JData, "Channel" + Convert.ToString(i + 1), ref Basic.ChannelsStringArray[i]);
                if (string.IsNullOrEmpty(Basic.ChannelsStringArray[i]))
                    Basic.ChannelsStringArray[i] = "Ch" + Convert.ToString(i + 1);
                ChannelsString += Basic.ChannelsStringArray[i] + ",";
            }
            ChannelsString += "Custom";
            // Init0 runs only after ChannelsString is complete.
            this.Init0(JData);
        }

        

        public override void ThreadFunction()
        {
            // The trial counter restarts at zero on every run, so the title shows "N:" only once a
            // trial has been counted.
            eBridgeDAQ.TrialN = 0;
            StartTime = DateTime.Now.Ticks / 10000L;
            if (!Basic.isLinux)
            {
                // Only the last two path segments are kept for the title. For example,
                // "C:\data\rec\file1" becomes "rec\file1". The path needs at least two segments,
                // or the index goes negative.
                string[] TempStrings = ProcessingCodes.SaveFileName.Split('\\');
                shortFileName = TempStrings[TempStrings.Length - 2] + "\\" + TempStrings[TempStrings.Length - 1];
            }
            // Runs for as long as the device reports itself open. Leaving the loop always ends in
            // StopStart(0).
            while (eBridgeDAQ.SBDAQ1.DaqIsClosed == 0)
            {
                DispalyBattery();
                this.Refresh();
                Thread.Sleep(50);
                // The stall check is skipped until both the decoder and its FIFO exist. Until then
                // the pause counter neither grows nor resets.
                if (eBridgeDAQ.DataDecoding1 != null && eBridgeDAQ.SBDAQ1.DecodeFIFO != null)
                {
                    if (eBridgeDAQ.SBDAQ1.DecodeFIFO.WritePointer == LastWritePointer)
                    {
                        DataCollectionPause++;
                        // The comparison is equality, so StopStart(0) fires once, after 100
                        // unchanged polls (at least 5 s at 50 ms each). The counter then keeps
                        // growing until data moves again.
                        if (DataCollectionPause == 100)
                        {
                            JObject errJO = new JObject
                            {
                                { "msgtype", "error" },
                                { "error", "device is disconnected!" },
                                { "command", "stop" },
                            };
                            StopStart(0);
                            
                        }
                    }
                    else
                        DataCollectionPause = 0;
                    // Remembers this poll's pointer for the next comparison. StopStart sets
                    // LastWritePointer to -1 so the first poll of a run never counts as a stall.
                    LastWritePointer = eBridgeDAQ.SBDAQ1.DecodeFIFO.WritePointer;

                }
                
            }
            this.StopStart(0);


        }

        public override void AddVariable()
        {
            // The device list is newline-separated. Turning newlines into commas fits it into the
            // comma-separated choices. For example, "eWave1\neWave2\n" gives "Offline
            // Play,Network,eLab-b,eWave1,eWave2,Search".
            SettingTable1.AddVariable("eDevice", "", eBridgeDAQ.eDevice, "Offline Play,Network,eLab-b," + eBridgeDAQ.DeviceList.Replace('\n', ',') + "Search", false, false);
            SettingTable1.SetGroup("");
            SettingTable1.AddVariable("Event", "", Event, "Custom", false, false);

            SettingTable1.SetGroup("eClamp");
            SettingTable1.AddVariable("Clamping", "", eClampProperties1.Clamping, "Voltage Clamp,Current Clamp,Off,Resistance", false, false);
            SettingTable1.AddVariable("Voltage Value", "V", Convert.ToString(eClampProperties1.VoltageValue), "0.0010,0.0020,0.005,0.01,.02,.03,Custom", true, false);
            SettingTable1.AddVariable("Current Value", "A", Convert.ToString(eClampProperties1.CurrentValue), "0.00000000005,0.00000000010,0.00000000020,0.0000000005,0.0000000010,0.0000000020,0.000000005,0.00000001,Custom", true, false);
            SettingTable1.AddVariable("Pulse Frequency", "Hz", Convert.ToString(eClampProperties1.PulseFrequency), "5,10,20,50,100,200,Custom", true, false);
            SettingTable1.AddVariable("Pulse Duration", "S", Convert.ToString(eClampProperties1.PulseDuration), "0.0005,0.0010,0.0020,0.005,0.01,0.02,0.05,Custom", true, false);

            SettingTable1.SetGroup("");
            // The variables are named "Channel1", "Channel2" and so on. SettingTableProcess
            // matches on these upper-cased names and UpdateChannelString reads them back.
            for (int i = 0; i < Basic.ChannelsStringArray.Length; i++)
                SettingTable1.AddVariable("Channel" + Convert.ToString(i + 1), "", Basic.ChannelsStringArray[i], "None, Fz, Cz, Pz, Fp2, F4, P4, C4, O2, Fp1, F3, P3, C3, O1, F8, T4, T6, F7, T3, T5,, A1, A2, Custom", false, false);

            this.AddVariable0();
        }

        public override void SettingTableProcess()
        {
            int i, ChanelIndex = -1;
            IsChannelNameChanged = false;
            string Name = "";
            // Variables are handled only when the table flags a pending change, and then only
            // those marked Changed. SettingTableProcess0 further down runs either way.
            if (SettingTable1.ChangeSetting == 1)
            {
                for (i = 0; i < SettingTable1.MemoryAllocationNumber; i++)
                {
                    if (SettingTable1.VariablePoint[i].Changed)
                    {
                        // Names are upper-cased, so every comparison below uses an upper-case
                        // literal.
                        Name = SettingTable1.VariablePoint[i].Name.ToUpper();
                        if (Name.Contains("CHANNEL"))
                        {
                            // Only the first NumberOfChannels names are matched. Choosing "None"
                            // resets both the array and the table entry to "Ch<n>", so a channel
                            // never ends up named "None".
                            for (int j = 0; j < eBridgeDAQ.eBridgeProperties.NumberOfChannels; j++)
                                if (Name == "CHANNEL" + Convert.ToString(j + 1))
                                {
                                    if (SettingTable1.VariablePoint[i].ValueString != "None")
                                        Basic.ChannelsStringArray[j] = SettingTable1.VariablePoint[i].ValueString;
                                    else
                                    {
                                        Basic.ChannelsStringArray[j] = "Ch" + Convert.ToString(j + 1);
                                        SettingTable1.VariablePoint[i].ValueString = "Ch" + Convert.ToString(j + 1);
                                    }
                                    // Keeps the changed channel's index so the rebuild at the end
                                    // of the method has a valid index. It is set together with
                                    // IsChannelNameChanged.
                                    ChanelIndex = j;
                                    IsChannelNameChanged = true;
                                    break;
                                }
                        }

                        if (Name == "EVENT")
                        {
                            Event = SettingTable1.VariablePoint[i].ValueString;
                            IsRefreshNeeded = true;
                        }

                        if (Name == "eDevice".ToUpper())
                        {
                            if (SettingTable1.VariablePoint[i].ValueString.ToUpper() == "SEARCH")
                            {
                                // Search combines the Bluetooth ("eWave") and USB results into new
                                // choices and sends the variable back through SendCommand, which
                                // also notifies the client.
                                string DeviceList = eBridgeDAQ.SearchBT("eWave");
                                string DeviceList2 = (DeviceList + eBridgeDAQ.SearchUSB()).Replace('\n', ',');
                                eBridgeDAQ.DeviceList = DeviceList;
                                string checkSearchResult = "Offline Play,Network,eLab-b," + DeviceList2 + "Search";
                                SettingTable1.ChangeDefaultValues("EDEVICE", "Offline Play,Network,eLab-b," + DeviceList2 + "Search");
                                this.SendCommand(SettingTable1.VariablePoint[i]);
                                
                            }
                            else if (SettingTable1.VariablePoint[i].ValueString.ToUpper() == "OFFLINE PLAY")
                            {
                                if (!Basic.IsAnimalResearch)
                                {
                                    // For offline play outside animal research, the File group is
                                    // shown and its choices become the user's stored reports from
                                    // GetUserFiles.
                                    ViewGroup = "File";
                                    SettingTable1.ChangeDefaultValues("File", GetUserFiles());
                                    eBridgeDAQ.eDevice = "Offline Play@" + ProcessingCodes.SimulationFileName;


                                    string[] mytempstr1 = eBridgeDAQ.eDevice.Split('@');
                                    if (mytempstr1.Length > 1)
                                    {
                                        eBridgeDAQ.ConnectionPort = mytempstr1[0];
                                    }

                                    ProcessingCodes.SaveConfig();

                                    ShowTitle();
                                }
                                else
                                {
                                    string tempstr = ProcessingCodes.SimulationFileName;
                                    string[] tempstr1 = tempstr.Split('\\');
                                    string tempdir = "";
                                    for (int ci = 0; ci < tempstr1.Length - 1; ci++)
                                        tempdir = tempdir + tempstr1[ci] + "\\";

                                    eBridgeDAQ.eDevice = "Offline Play@" + ProcessingCodes.SimulationFileName;
                                }

                                SettingTable1.VariablePoint[i].ShowValue = eBridgeDAQ.eDevice;
                                SettingTable1.ChangeSetting = 1;
                            }
                            
                            else
                            {
                                // Any other choice becomes the device string as is. With an '@',
                                // the part before it is the port (for example, "X@Y" gives "X").
                                // Without one, only "WIFI" in any case changes the port. Otherwise
                                // the previous port stays.
                                string tempstr = SettingTable1.VariablePoint[i].ValueString;
                                eBridgeDAQ.eDevice = tempstr;

                                string[] mytempstr1 = eBridgeDAQ.eDevice.Split('@');
                                if (mytempstr1.Length > 1)
                                {
                                    eBridgeDAQ.ConnectionPort = mytempstr1[0];
                                }
                                else
                                {
                                    if (eBridgeDAQ.eDevice.ToUpper() == "WIFI")
                                    {
                                        eBridgeDAQ.ConnectionPort = mytempstr1[0];
                                    }
                                }

                                ViewGroup = "";
                                UpdateChannelString();
                            }
                            
                            // Every device branch ends here: the port is taken again from the '@'
                            // prefix, the configuration is saved, and the panel is redrawn.
                            string[] EBridgeDAQPortNames= eBridgeDAQ.eDevice.Split('@');
                            if (EBridgeDAQPortNames.Length>1)
                            {
                                eBridgeDAQ.ConnectionPort = EBridgeDAQPortNames[0];
                            }
                            eBridgeDAQ.SaveConfig();
                            Clear();
                            Refresh();
                        }

                        if (Name == "CLAMPING"  )
                        {
                            eClampProperties1.Clamping = SettingTable1.VariablePoint[i].ValueString;
                            // Clamp mode is stored as two flags in PropertiesString[0] and [1]:
                            // Off 0/0, Voltage 1/0, Current 1/1. Any other text, such as
                            // "Resistance", falls to 1/2.
                            if (eClampProperties1.Clamping == "Off")
                            {
                                eClampProperties1.PropertiesString[0] = "0";
                                eClampProperties1.PropertiesString[1] = "0";
                            }
                            else if (eClampProperties1.Clamping == "Voltage Clamp")
                            {
                                eClampProperties1.PropertiesString[0] = "1";
                                eClampProperties1.PropertiesString[1] = "0";
                            }
                            else if (eClampProperties1.Clamping == "Current Clamp")
                            {
                                eClampProperties1.PropertiesString[0] = "1";
                                eClampProperties1.PropertiesString[1] = "1";
                            }
                            else
                            {
                                eClampProperties1.PropertiesString[0] = "1";
                                eClampProperties1.PropertiesString[1] = "2";
                            }
                        }
                        if (Name  == "VOLTAGE VALUE")
                        {
                            eClampProperties1.VoltageValue = SettingTable1.VariablePoint[i].Value;
                        }
                        if (Name == "CURRENT VALUE")
                        {
                            eClampProperties1.CurrentValue = SettingTable1.VariablePoint[i].Value;
                        }
                        if (Name.ToUpper() == "Pulse Frequency".ToUpper())
                        {
                            eClampProperties1.PulseFrequency = SettingTable1.VariablePoint[i].Value;
                            // Stores 20000 divided by the frequency. For example, 50 Hz gives
                            // "400". A frequency of 0 gives infinity because the division is done
                            // in double.
                            eClampProperties1.PropertiesString[3] = Convert.ToString(20000d / eClampProperties1.PulseFrequency);
                        }
                        if (Name.ToUpper() == "Pulse Duration".ToUpper())
                        {
                            eClampProperties1.PulseDuration = SettingTable1.VariablePoint[i].Value;
                            // Scaled by the same 20000 factor as PropertiesString[3]. For example,
                            // 0.005 S gives "100".
                            eClampProperties1.PropertiesString[4] = Convert.ToString(eClampProperties1.PulseDuration * 20000d);
                        }



                    }
                }
            }
            SettingTableProcess0();

            if (IsChannelNameChanged)
            {
                for (int c = 0; c < Basic.ChannelsStringArray.Length; c++)
                    if (c != ChanelIndex && Basic.ChannelsStringArray[c] == Basic.ChannelsStringArray[ChanelIndex])
                        ChannelsString = "";

                // Rebuilds the choice string from all names and ends it with "Custom", as Init
                // does.
                ChannelsString = "";
                for (i = 0; i < Basic.ChannelsStringArray.Length; i++)
                    ChannelsString = ChannelsString + Basic.ChannelsStringArray[i] + ",";
                ChannelsString += "Custom";
            }
        }

        public void Button1_Click(string fileName)
        {
            // The active-channel set is refreshed on every click, whether it starts or stops a
            // run.
            ChangeActiveChannels(ref ProcessingCodes.ActiveChannels);
            // The button toggles: a running play is stopped, otherwise a start is attempted.
            if (ProcessingCodes.RunningPlay)
                StopStart(0);
            else
            {
                // A start needs animal-research mode or a logged-in user (userID other than -1).
                // Otherwise the add-user form is shown.
                if (Basic.IsAnimalResearch || Basic.userID != -1)
                {
                    EventsList = "";
                    // The port must be set and must not be "search". Otherwise the method returns
                    // before any state is touched.
                    if (eBridgeDAQ.ConnectionPort != "" && eBridgeDAQ.ConnectionPort.ToLower() != "search")
                    {
                        eBridgeDAQ.Init();
                    }
                    else
                    {
                        System.Console.Write("Please select your device!");
                        return;
                    }

                    this.UpdateSaveEnable();
                    PlayStatus = 0;
                    if (ProcessingCodes.SaveActive == "Enable")
                    {
                        // Builds a stamp in the form "_YYYYMMDD_HHMMSS", zero-padded.
                        ProcessingCodes.RecordDateTime = "_" + System.DateTime.Now.Year.ToString().PadLeft(4, '0') + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + "_" + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + DateTime.Now.Second.ToString().PadLeft(2, '0');
                        int ErrorMesag = 1;
                        if (eBridgeDAQ.StimulatorMode.ToUpper() != "OFF")
                        {
                            // A validation error makes PlayStatus -2, which keeps StopStart from
                            // starting the device.
                            ErrorMesag = StimFileValidation();
                            if (ErrorMesag != 0)
                            {
                                PlayStatus = -2;
                            }
                        }


                        if (Basic.IsAnimalResearch)
                        {
                            AnimalResearchStart();
                        }
                    }
                    // ePulse-b devices need the stimulator: off gives -8. When on, saving is
                    // turned off, RuningMode becomes 2, and a failed validation gives -5.
                    // PlayStatus is first reset to 0, which clears a -2 from above.
                    if (eBridgeDAQ.eDevice.Contains("ePulse-b"))
                    {
                        PlayStatus = 0;
                        if (eBridgeDAQ.StimulatorMode == "Off")
                            PlayStatus = -8;
                        else
                        {
                            ProcessingCodes.SaveActive = "Disable";
                            eBridgeDAQ.RuningMode = 2;
                            if (StimFileValidation() != 0)
                                PlayStatus = -5;
                        }
                    }

                    // Offline play clears any earlier block, so a simulated run always reaches the
                    // device start.
                    if (eBridgeDAQ.ConnectionPort == "Offline Play")
                        PlayStatus = 0;

                    if (eBridgeDAQ.RuningMode == 0)
                    {
                        // In mode 0 a fixed total time is given to both the panel and the DAQ
                        // object.
                        TotalTime = 600000;
                        eBridgeDAQ.SBDAQ1.TotalTime = TotalTime;
                    }

                    StopStart(1);
                }
                else
                {
                    Pop_AddUserForm();
                }
            }
        }

        private long GetTime()
        {
            long fileTime;
            // Packs the time into one long with 8 bits per field: hundredths of a second (0–99),
            // second, minute, hour, day, month, and year in the top bits. Day and later fields use
            // 256L because 256^4 exceeds int. For example, 12:34:56.780 gives 78 + 56*256 +
            // 34*65536 + 12*16777216 = 203569230 in the low 32 bits.
            fileTime = DateTime.Now.Millisecond / 10
                     + DateTime.Now.Second * 256
                     + DateTime.Now.Minute * 256 * 256
                     + DateTime.Now.Hour * 256 * 256 * 256
                     + DateTime.Now.Day * 256L * 256 * 256 * 256
                     + DateTime.Now.Month * 256L * 256 * 256 * 256 * 256
                     + DateTime.Now.Year * 256L * 256 * 256 * 256 * 256 * 256;
            return fileTime;
        }

        private void eWaveSaveThread()
        {
            int i;
            ReportDatabase RepDb = new ReportDatabase();
            FileStream f;
            // Outside animal research, the report row comes first and its current row gives the
            // file address. Animal research writes to SaveFileName plus ".sbd".
            if (!Basic.IsAnimalResearch)
            {
                RepDb.DBRecord.userID = Basic.userID;
                RepDb.DBRecord.techID = Basic.techID;
                RepDb.DBRecord.report = Basic.comment;
                string[] tempStr = ProcessingCodes.ProtocolFileName.Split('\\');
                RepDb.DBRecord.protocol = tempStr[tempStr.Length - 1];
                if (Event != "")
                    RepDb.DBRecord.HaveEvent = 1;

                ProcessingCodes.SaveFileName = FilesUtility.GetFileAddress(RepDb.GetCurrentRow());
                f = new FileStream(ProcessingCodes.SaveFileName, FileMode.Create, FileAccess.Write);
            }
            else
            {
                f = new FileStream(ProcessingCodes.SaveFileName + RecordingFileNameList[0], FileMode.Create, FileAccess.Write);
            }
            BinaryWriter w = new BinaryWriter(f);
            // BinaryWriter writes each ASCII char as one byte, so the tag takes bytes 0–3. Two
            // ints follow (bytes 4–11), then sample rate and resolution as ints (to 19), range and
            // gain as doubles (to 35), 64 channel flags (to 99) and the packed time (to 107).
            w.Write('S');
            w.Write('B');
            w.Write('C');
            w.Write(' ');
            w.Write(3);
            w.Write(2);
            w.Write((int)eBridgeDAQ.eBridgeProperties.sampleRate);
            w.Write((int)eBridgeDAQ.eBridgeProperties.hardwareResulotion);
            w.Write((double)eBridgeDAQ.eBridgeProperties.hardwareRange);
            w.Write((double)eBridgeDAQ.eBridgeProperties.hardwareGain);
            int[] ChannelSettings;
            ChannelSettings = new int[64];
            // Takes a snapshot of SaveChannels, so the file layout stays fixed even if the shared
            // array changes during recording.
            for (i = 0; i < 64; i++)
            {
                ChannelSettings[i] = ProcessingCodes.SaveChannels[i];
            }
            for (i = 0; i < 64; i++)
            {
                w.Write((byte)ChannelSettings[i]);
            }
            w.Write(GetTime());

            // Channel names start at byte 200. Only the first 32 flags are checked, and each
            // enabled name takes 7 slots. Write("") emits a single zero length byte, so an ASCII
            // name is cut or zero-padded to 7 bytes. For example, "Fz" becomes F,z,0,0,0,0,0.
            f.Position = 200;
            for (i = 0; i < 32; i++)
            {
                if (ChannelSettings[i] == 1)
                {
                    char[] MyChar = Basic.ChannelsStringArray[i].ToCharArray();
                    for (int j = 0; j < 7; j++)
                        if (j >= MyChar.Length)
                            w.Write("");
                        else
                            w.Write(MyChar[j]);
                }
            }
            if (!Basic.IsAnimalResearch)
            {
                // The user's full name goes at byte 300 and the ID at byte 330. Both are written
                // as length-prefixed strings.
                f.Position = 300;
                UserDatabase UserRow = new UserDatabase();
                UserRow.Read(Basic.userID);

                w.Write(UserRow.DBRecord.FirstName + " " + UserRow.DBRecord.LastName);
                f.Position = 330;
                w.Write(UserRow.DBRecord.userID.ToString());
            }

            // Sample data always starts at byte 350.
            f.Position = 350;
            if (!Basic.IsAnimalResearch)
            {
                if (ProcessingCodes.SaveActive.ToLower() == "enable")
                {
                    // The report row is added first, then updated so its created date equals its
                    // record date.
                    RepDb.Add();
                    RepDb.DBRecord.createdDate = RepDb.DBRecord.Date;
                    RepDb.Update(RepDb.DBRecord.ID);
                }
            }
                while (eBridgeDAQ.SBDAQ1.DaqIsClosed == 0)
                {
                    try
                    {
                        // Each step advances this panel's read pointer in the decode FIFO. One
                        // sample is then written for each enabled channel in channel order, so
                        // samples are interleaved by channel.
                        eBridgeDAQ.SBDAQ1.DecodeFIFO.DecoderReadNext(PanelNumber, 1, 1);

                        for (i = 0; i < 64; i++)
                        {
                            if (ChannelSettings[i] == 1)
                            {

                                w.Write(eBridgeDAQ.SBDAQ1.DecodeFIFO.DataChannel[i, eBridgeDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber]]);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                }

            w.Close();
            f.Close();
        }


        public void StopStart(int Start)
        {

            // Every start or stop clears the event pairing, so the first event press after it
            // opens a new event.
            EndPointer = 0;
            LastIdx = -1;
            if (Start == 1)
            {
                KeyName = "Stop";
                Clear();
                Refresh();
                ShowErrors();
                System.Console.WriteLine("PlayStatus:" + PlayStatus.ToString());
                if (PlayStatus == 0)
                {
                    eBridgeDAQ.StimStart = false;
                    string err;
                  
                    err = eBridgeDAQ.Start();
                    // A start result containing "ERROR" is reported to the client as a stop
                    // command, and no threads start.
                    if (err.Contains("ERROR"))
                    {
                        System.Console.WriteLine(err);
                        JObject errJO = new JObject
                        {
                            { "msgtype", "error" },
                            { "error", err },
                            { "command", "stop" },
                        };
                        SendStringToClient(JsonConvert.SerializeObject(errJO));
                    }
                    else
                    {
                        PanelThread = new Thread(ThreadFunction);
                        PanelThread.Start();
                        // Set after the monitor starts. The first poll compares against -1 and
                        // resets the pause counter.
                        LastWritePointer = -1;
                        ProcessingCodes.RunningPlay = true;
                        ClearPanels();

                        UpdateChannelString();
                        // SaveChannels is zeroed before the other panels process their data
                        // streams. The save thread snapshots the array after this loop.
                        for (int i = 0; i < ProcessingCodes.SaveChannels.Length; i++)
                            ProcessingCodes.SaveChannels[i] = 0;

                        for (int i = 0; i < ProcessingCodes.TotalPanelNumbers; i++)
                        {
                            // Only panels whose ThreadStatus is set get a stream reset, one
                            // processing pass and a new thread. A thread is started only if
                            // NewThread produced one.
                            if (EbridgeProgram.Process1.Panel[i].ThreadStatus)
                            {
                                EbridgeProgram.Process1.Panel[i].DataStreamReset = true;
                                EbridgeProgram.Process1.Panel[i].DataStreamProcess();
                                EbridgeProgram.Process1.Panel[i].NewThread();
                                if (EbridgeProgram.Process1.Panel[i].PanelThread != null)
                                    EbridgeProgram.Process1.Panel[i].PanelThread.Start();
                            }
                        }
                        // The save thread starts only for eWave, WiFi or Network devices with saving
                        // enabled. It starts after the other panel threads.
                        if (eBridgeDAQ.eDevice.Contains("eWave") || eBridgeDAQ.eDevice.Contains("WiFi") || eBridgeDAQ.eDevice.Contains("Network"))
                            if (ProcessingCodes.SaveActive == "Enable")
                            {
                                ProcessingCodes.PanelThreadSave = new Thread(eWaveSaveThread);
                                ProcessingCodes.PanelThreadSave.Start();
                            }
                    }
                }
                else
                {
                    eBridgeDAQ.Stop();
                }

            }
            else
            {
                eBridgeDAQ.Stop();
                KeyName = "Start";
                ProcessingCodes.RunningPlay = false;
                // Waits 200 ms after stopping before Analyze panels redraw their scopes.
                Thread.Sleep(200);
                for (int i = 0; i < ProcessingCodes.TotalPanelNumbers; i++)
                {
                    if (EbridgeProgram.Process1.Panel[i].ObjectType.ToUpper() == "ANALYZE")
                        EbridgeProgram.Process1.Panel[i].ShowScope();
                }
                Clear();
                Refresh();

            }
            // If the device is already closed, the key goes back to "Start". This also covers a
            // blocked start, where KeyName was set to "Stop".
            if (eBridgeDAQ.SBDAQ1.DaqIsClosed == 1)
            {
                KeyName = "Start";
                Clear();
                Refresh();
            }

        }

        public void UpdateChannelString()
        {
            ChannelsString = "";
            // Offline play joins the stored names with commas, leaves out the comma before an
            // empty name, and adds no "Custom". For example, ["Fz","","Cz"] gives "Fz,Cz".
            if (eBridgeDAQ.ConnectionPort == "Offline Play")
            {
                for (int i = 0; i < Basic.ChannelsStringArray.Length; i++)
                {
                    if (i != 0 && Basic.ChannelsStringArray[i] != "")
                        ChannelsString += ",";
                    ChannelsString += Basic.ChannelsStringArray[i];
                }

            }
            else
            {
                // The array is resized to the device's active channel count, which truncates or
                // pads it. Each slot is then reloaded from the table.
                Array.Resize<string>(ref Basic.ChannelsStringArray, Basic.NumberofMachineActiveChannels);
                for (int i = 0; i < Basic.NumberofMachineActiveChannels; i++)
                {
                    Basic.ChannelsStringArray[i] = SettingTable1.GetValueString("Channel" + Convert.ToString(i + 1));
                    if (Basic.ChannelsStringArray[i] == "")
                    {
                        // An empty table value becomes "Ch<n>" and is written back to the table as
                        // a new Channel variable.
                        Basic.ChannelsStringArray[i] = "Ch" + Convert.ToString(i + 1);
                        SettingTable1.AddVariable("Channel" + Convert.ToString(i + 1), "", Basic.ChannelsStringArray[i], "None, Fz, Cz, Pz, Fp2, F4, P4, C4, O2, Fp1, F3, P3, C3, O1, F8, T4, T6, F7, T3, T5,, A1, A2, Custom", false, false);
                    }

                    ChannelsString += Basic.ChannelsStringArray[i] + ",";
                }
                ChannelsString += "Custom";
            }

            // Every existing panel gets the new names as its "DataStream" choices.
            for (int ii = 0; ii < ProcessingCodes.TotalPanelNumbers; ii++)
            {
                if (EbridgeProgram.Process1.Panel[ii] != null)
                    EbridgeProgram.Process1.Panel[ii].SettingTable1.ChangeDefaultValues("DataStream", ChannelsString);
                CloseSettingForm(ii);
            }
        }

        public void AnimalResearchStart()
        {
        }

        public void Pop_AddUserForm()
        {
        }

        private int StimFileValidation()
        {
            int oFlag = 0;
            return oFlag;
        }

        public void CloseSettingForm(int i)
        {
        }

    
        public void Clear()
        {
        }

        public void Refresh()
        {

        }

        public void ClearPanels()
        {
        }

        public void ShowErrors()
        {
        }

        public void UpdateSaveEnable()
        {
        }

        private void SaveEvents(int Idx)
        {
            // Event holds '-'-separated names, and Idx picks one. An index out of range throws,
            // and ClientPanelRequest swallows the exception.
            string[] MyStrArray = Event.Split('-');
            // Presses alternate between opening and closing. For example, with "Rest-Task": press
            // 0 at 1000 writes "Rest=1000". Press 1 at 5000 closes Rest with "Rest=4999", reopens
            // with LastIdx 1 and writes "Task=5000". Press 1 at 8000 writes "Task=8000" and
            // closes.
            EndPointer++;
            if (EndPointer == 1)
                LastIdx = Idx;
            else
            {
                EndPointer = 0;
                if (LastIdx != Idx)
                {
                    EventsList += MyStrArray[LastIdx] + "=" + Convert.ToString(eBridgeDAQ.Time_ms - 1) + "\r\n";
                    EndPointer++;
                    LastIdx = Idx;
                }
            }

            EventsList += MyStrArray[Idx] + "=" + eBridgeDAQ.Time_ms.ToString() + "\r\n";
            // The whole list is rewritten to "<SaveFileName>.Event" on every press, not appended.
            using (StreamWriter file = System.IO.File.CreateText(ProcessingCodes.SaveFileName + ".Event"))
            {
                file.Write(EventsList);
            }

            JObject eventJO = new JObject
            {
                { "msgtype", "change event button" },
                { "endpointer",  EndPointer },
            };

            // The client receives -1 as lastindex when no event is open.
            if (EndPointer == 0)
            {
                eventJO.Add("lastindex", -1);
            }
            else
            {
                eventJO.Add("lastindex", LastIdx);
            }
            

            SendStringToClient(JsonConvert.SerializeObject(eventJO));

        }

       
        private void DispalyBattery()
        {
            double temp = 0;
            if (eBridgeDAQ.DataDecoding1 != null)
                temp = eBridgeDAQ.DataDecoding1.BatteryLevel;

            // The battery fraction becomes a percentage clamped to 0–100. For example, 0.876 gives
            // 88. With no decoder it shows 0%.
            int temp1 = (int)Math.Round((temp * 100));
            if (temp1 < 0)
                temp1 = 0;
            if (temp1 > 100)
                temp1 = 100;
            ProcessingCodes.Battery = "      Bat:" + Convert.ToString(temp1) + "%";
            // Called from every monitor poll, so the title is sent to the client about every 50
            // ms.
            this.ShowTitle();
            
        }

        public void ShowTitle()
        {
            string[] tempStr = ProcessingCodes.ProtocolFileName.Split('\\');
            string title = tempStr[tempStr.Length - 1];
            // Elapsed seconds are truncated. For example, 65432 ms shows "65s".
            title = title + "     " + Convert.ToString((int)(eBridgeDAQ.Time_ms / 1000)) + "s";
            if (eBridgeDAQ.TrialN >= 1)
                title = title + "  N:" + Convert.ToString(eBridgeDAQ.TrialN);
            
            title = title + "     " + ProcessingCodes.Battery;
            
            // The branches are tested in order: connection port, then saving, then stimulator
            // mode. Only the first match adds a file part.
            if (eBridgeDAQ.ConnectionPort == "Offline")
            {
                title = title + "        Simulation File:" + ProcessingCodes.SimulationFileName;
            }
            else if (ProcessingCodes.SaveActive == "Enable")
            {
                title = title + "        Recording File:" + shortFileName;
                if (ProcessingCodes.SimulationFileName.Trim() != "")
                {
                    title = title + "        Stim Protocol File:" + ProcessingCodes.StimProtocolFileName;
                }
            }
            else if (eBridgeDAQ.StimulatorMode != "Off")
            {
                if (ProcessingCodes.SimulationFileName.Trim() != "")
                {
                    title = title + "        Stim Protocol File:" + ProcessingCodes.StimProtocolFileName;
                }
            }
            title += "    ";
            title += eBridgeDAQ.UpgradeString;
            title += eBridgeDAQ.MessageFromDevice;

            JObject titleJO = new JObject
            {
                { "msgtype", "update title" },
                { "data", title },
            };
            SendStringToClient(JsonConvert.SerializeObject(titleJO));
        }

        /// <summary>
        /// After the base class handles the request, the title is sent again.
        /// </summary>
        public override void ClientRequest(eBridge.valdeLioLinux.SB_Panel.ClientRequestData request)
        {
            base.ClientRequest(request);
            ShowTitle();
        }

        private string GetUserFiles()
        {
            string retVal = "";
            try
            {
                UserDatabase RepDb = new UserDatabase();
                int[] ReportIndex;
                ReportDatabase reportDatabase = new ReportDatabase();
                // Matching reports are read from the last search index back to the first. Only
                // records whose Read returns an empty string are listed, each as "ID-date,". An
                // exception returns whatever was collected up to that point.
                ReportIndex = reportDatabase.Search(Basic.userID, "userID", false);

                int n = 30;
                if (ReportIndex.Length < n)
                {
                    n = ReportIndex.Length;
                }

                List<string> ReportNames = new List<string>(ReportIndex.Length);

                for (int i = ReportIndex.Length - 1; i >= 0 ; i--)
                {
                    if (reportDatabase.Read(ReportIndex[i]) == "")
                    {
                        retVal += reportDatabase.DBRecord.ID.ToString() + "-"+ reportDatabase.ShowDateTime(reportDatabase.DBRecord.Date) + ",";
                    }
                }
            }
            catch
            {

            }

            return retVal;
        }

        public override void ClientPanelRequest(JObject json)
        {
            try
            {
                // Only "save event" is acted on. A missing msgtype or a bad index throws, and the
                // empty catch ignores it.
                string msgType = json.GetValue("msgtype").ToString();
                switch (msgType)
                {
                    case "save event":
                        SaveEvents(int.Parse(json.GetValue("index").ToString()));
                        break;
                    default:

                        break;
                }
            }
            catch(Exception)
            {

            }
        }

        public override void SendCommand(SettingTable.SettingVariable settingVariable)
        {
            base.SendCommand(settingVariable);
            // When the Event variable is sent, the client is also told which event is open
            // (LastIdx when EndPointer is 1, otherwise -1), so it can light the matching button.
            if(settingVariable.Name.ToLower() == "event")
            {
                JObject nJO = new JObject
                {
                    { "msgtype", "turn on event index" },
                    { "panelID", this.PanelNumber },
                   
                };

                if (EndPointer == 1)
                {
                    nJO.Add("value", LastIdx);
                }
                else
                {
                    nJO.Add("value", -1);
                }
                      
                SendStringToClient(JsonConvert.SerializeObject(nJO));
            }
        }


    }

}
