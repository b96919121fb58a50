/*
 * Draws and drives the top control strip of the biofeedback workspace: a start/stop glyph, page
 * tabs, up to seven event buttons, a save checkbox, and cycling shortcuts for the active panel's
 * settings. Its setting table chooses the acquisition device, channel names, impedance thresholds,
 * clamp values and events, and writes them into the shared static eBridge and BioFeedback state. A
 * run starts in Button1_Click, goes through StimFileValidation and random_generation when a
 * stimulator is used, and then calls StopStart(1). StopStart(1) starts the DAQ, this panel's
 * ThreadFunction, every threaded panel and, when saving, eWaveSaveThread. Both threads loop until
 * eBridgeDAQ.DaqIsClosed becomes nonzero, and StopStart(0) stops the DAQ and restores the idle
 * drawing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using NAudio.Dsp;
using NAudio.Wave;
using Microsoft.Toolkit.Forms.UI.Controls;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using calbeRel;
using calbeRel.valdeLio;
using eBridge.database;
namespace calbeRel
{
    /// <summary>
    /// Mouse handling follows the drawing layout in Clear. The start/stop glyph covers x 22 to 40,
    /// the page tabs cover x 40 to 500 (80 px each from x 150), and the shortcut labels start at x
    /// 500. The event buttons are child controls placed from x 650.
    /// </summary>
    public class Panel_Playbox : SBPanel
    {

        /// <summary>
        /// Wall-clock start of the monitoring loop in milliseconds (DateTime ticks divided by
        /// 10000).
        /// </summary>
        long StartTime;
        /// <summary>
        /// Event buttons. Button n shows EventInfo1 entry n, so a button index is always also the
        /// index into EventNameArray, EventType and the other event arrays.
        /// </summary>
        Button[] Buttons2;
        public ComboBox[] ComboBox1;
        /// <summary>
        /// Start verdict read by StopStart(1). A value of 0 starts acquisition, each listed
        /// negative code shows its own message, and any nonzero value stops the DAQ instead.
        /// Button1_Click uses -4 only as its loop marker while resolving file collisions, and -5
        /// has no message branch.
        /// </summary>
        public int PlayStatus = 0;
        /// <summary>
        /// Event log of "name=ms" lines built by SaveEvents. Each press rewrites the whole .Event
        /// file from this text, and Button1_Click empties it before a new run.
        /// </summary>
        string EventsList = "";
        /// <summary>
        /// Press counter for the event buttons: 0 means no event is open, and 1 means one was
        /// opened and the next press closes or switches it. StopStart and the timed expiry in
        /// ThreadFunction reset it to 0.
        /// </summary>
        public int EndPointer = 0;
        /// <summary>
        /// Index of the button that opened the current event; SaveEvents compares it with the next
        /// pressed button to tell a close from a switch.
        /// </summary>
        public int LastIdx = -1;
        /// <summary>
        /// Consecutive monitoring passes during which the decode FIFO write pointer did not move.
        /// </summary>
        int DataCollectionPause = 0;
        /// <summary>
        /// Number of loaded protocols. StimFileValidation replaces the default of 40 with the count
        /// it reads, and random_generation iterates over that many protocols.
        /// </summary>
        public int ProtocolNumbers = 40;
        /// <summary>
        /// Either "Start" or "Stop"; Clear draws a triangle for the first and a square for the
        /// second.
        /// </summary>
        string KeyName = "Start";
        Button[] Browse = new Button[3];
        public bool ShowCustomTextBox = false;
        /// <summary>
        /// Holds the clicked shortcut slot first, then the VariablePoint index of that slot in the
        /// active panel. GetShortCutTextBoxValue relies on the value left here by the last click.
        /// </summary>
        int SelectedVariablePoint = -1;
        TextBox TextBox1 = new TextBox();
        /// <summary>
        /// Two x positions per drawn shortcut, in panel coordinates. Even entries mark where the
        /// "Name:" label ends and the value begins; odd entries mark where the value ends.
        /// </summary>
        public int[] ShortCutPositions = new int[0];
        bool IseSorterPresent = false;
        /// <summary>
        /// Limits the low-battery dialog to one showing per panel instance.
        /// </summary>
        bool IsLowBatteryErrorSend = false;
        /// <summary>
        /// Run length in milliseconds, handed to SBDAQ1.TotalTime.
        /// </summary>
        public long TotalTime = 0;
        /// <summary>
        /// Protocol index for each trial in the randomised play order, rebuilt by
        /// random_generation.
        /// </summary>
        public int[] random_array_result = new int[1];
        public int number_of_all_trials = 0;

        public Button NewUserBuuton = new Button();
        public Button NewTechBuuton = new Button();

        /// <summary>
        /// Builds the strip's picture box, checkbox and hidden event buttons, then registers
        /// settings and draws. Buttons2 must exist before Clear runs, because Clear shows and
        /// labels the buttons from the parsed event list.
        /// </summary>
        public Panel_Playbox(Form form, JObject JData)
        {
            form1 = form;
            PicBox = new PictureBox();
            PanelData = JData;
            ObjectType = PanelData.GetValue("Type").ToString();
            Init(PanelData);
            Name = "Config";
            // A bare "Offline Play" device, with no "@file" part, is cleared together with the
            // port. Button1_Click then refuses to start until a device is chosen again.
            if (eBridge.eBridgeDAQ.eDevice == "Offline Play") {
                eBridge.eBridgeDAQ.eDevice = "";
                eBridge.eBridgeDAQ.ConnectionPort = "";
            }
            Xposition = 300;
            Yposition = 3;
            Height = 20;
            Width = Program.valdeLioForm1.Width;
            PicBox.Location = new Point(Xposition, Yposition);
            PicBox.Size = new Size(Width, Height);
            PicBox.BringToFront();
            PicBox.BorderStyle = BorderStyle.None;
            TextBox1.Visible = false;
            PicBox.Controls.Add(TextBox1);
            Check = new CheckBox();
            Check.Location = new Point(60, 2);
            Check.Size = new Size(90, 18);
            Check.BackColor = Color.FromArgb(200, 200, 200);
            Check.Text = "Save Enable";
            PicBox.Controls.Add(Check);

            Check.CheckedChanged += Check_changed;
            // Saving is not offered while a file is being replayed.
            if (eBridge.eBridgeDAQ.ConnectionPort == "Offline Play") Check.Enabled = false;
            else Check.Enabled = true;
            if (eBridge.Basic.IsAnimalResearch) Check.Visible = false;

            if (eBridge.Basic.IsAnimalResearch) Check.Visible = false;

            // Seven buttons cap the number of usable events, and Clear hides any button beyond the
            // parsed event count. With Height 20 the buttons sit at y 0 and x = 600 + 50·n, so E1
            // is at 650 and E7 at 950.
            Buttons2 = new Button[7];//max event number
            for (int cnt = 1; cnt <= Buttons2.Length; cnt++)
            {
                Buttons2[cnt - 1] = new Button();
                PicBox.Controls.Add(Buttons2[cnt - 1]);
                Buttons2[cnt - 1].Text = "E" + Convert.ToString(cnt);
                Buttons2[cnt - 1].Location = new Point(600 + 50 * cnt, Height - 20);
                Buttons2[cnt - 1].Size = new Size(40, 20);
                Buttons2[cnt - 1].BackColor = Color.White;
                // Each button gets its own handler, which calls SaveEvents with the zero-based
                // index.
                if (cnt == 1) Buttons2[cnt - 1].Click += Buttons_Click1;
                if (cnt == 2) Buttons2[cnt - 1].Click += Buttons_Click2;
                if (cnt == 3) Buttons2[cnt - 1].Click += Buttons_Click3;
                if (cnt == 4) Buttons2[cnt - 1].Click += Buttons_Click4;
                if (cnt == 5) Buttons2[cnt - 1].Click += Buttons_Click5;
                if (cnt == 6) Buttons2[cnt - 1].Click += Buttons_Click6;
                if (cnt == 7) Buttons2[cnt - 1].Click += Buttons_Click7;
                Buttons2[cnt - 1].Visible = false;
            }
            AddVariable();

            Clear();
            Refresh();

            TextBox1.KeyPress += textBox1_KeyPress;

            // Suffix appended to BioFeedback.SaveFileName when an animal-research recording is
            // written. It is also checked for existing files before a run.
            RecordingFileNameList = new string[1];
            RecordingFileNameList[0] = ".sbd";
        }

        /// <summary>
        /// Loads the saved configuration from JSON: channel names, the event string, the command
        /// mode and the impedance thresholds. Empty channel names become "Ch1", "Ch2" and so on.
        /// Everything else is handed to Init0.
        /// </summary>
        public override void Init(JObject JData)
        {

            ChannelsString = "";
            for (int cnt = 0; cnt < eBridge.Basic.ChannelsStringArray.Length; cnt++)
            {
                DecodeComand(JData, "Channel" + Convert.ToString(cnt + 1), ref eBridge.Basic.ChannelsStringArray[cnt]);
                if (eBridge.Basic.ChannelsStringArray[cnt] == "") eBridge.Basic.ChannelsStringArray[cnt] = "Ch" + Convert.ToString(cnt + 1);
                ChannelsString = ChannelsString + eBridge.Basic.ChannelsStringArray[cnt] + ",";
            }
            ChannelsString += "DeselectAll,Custom";
            DecodeComand(JData, "Event", ref EventInfo1.Event);
            DecodeComand(JData, "SendCommand", ref eBridge.eBridgeDAQ.CommandStr);
            // Thresholds are stored as "low-high" in kΩ and converted to ohms, so "50-100" gives
            // 50000 and 100000. The invariant culture makes "0.5" parse the same on any locale.
            // Text without a dash leaves the previous values in place.
            DecodeComand(JData, "ImpedanceThresholds (kΩ)", ref eBridge.Basic.IMPThreshold);
            string[] Index = eBridge.Basic.IMPThreshold.Split('-');
            if (Index.Length > 1)
            {
                eBridge.Basic.ImpThreshValue[0] = 1000 * double.Parse(Index[0], System.Globalization.CultureInfo.InvariantCulture);
                eBridge.Basic.ImpThreshValue[1] = 1000 * double.Parse(Index[1], System.Globalization.CultureInfo.InvariantCulture);
            }
            // Any command other than "None" switches the DAQ to sending that command instead of
            // normal streaming.
            if (eBridge.eBridgeDAQ.CommandStr != "None") {
                eBridge.eBridgeDAQ.SendingMode = "CustomCommand";
            }
            else {
                eBridge.eBridgeDAQ.SendingMode = "Normal";
            }
            Init0(JData);

        }

        /// <summary>
        /// Runs on PanelThread while the DAQ is open; each pass takes about 50 ms plus drawing
        /// time. A pass updates the battery text and title, ends a timed event whose duration has
        /// run out, redraws, and watches the decode FIFO for stalls. When the loop ends it calls
        /// StopStart(0) to return the strip to idle.
        /// </summary>
        public override void ThreadFunction()
        {
            // The DAQ trial counter is reset, so counting starts from 0 on every run.
            eBridge.eBridgeDAQ.TrialN = 0;
            StartTime = DateTime.Now.Ticks / 10000; //ms
            while (eBridge.eBridgeDAQ.DaqIsClosed == 0)
            {
                DispalyBattery(); 
                
                Program.valdeLioForm1.ShowTitle();
                if (EventInfo1.Event != "")
                {
                    // Timed events expire here. An event triggered at 12000 ms with a 5 s duration
                    // turns its button white once DAQ time reaches 17000. An event whose duration
                    // did not parse holds -1, so it meets the test on the next pass.
                    if ((EventInfo1.IsEventActive == true) && !(EventInfo1.ActiveEventIndex < 0))
                    {
                        if ((EventInfo1.TrigeredTime_ms + EventInfo1.EventDuration_ms[EventInfo1.ActiveEventIndex]) <= eBridge.eBridgeDAQ.Time_ms)
                        {
                            Buttons2[EventInfo1.ActiveEventIndex].BackColor = Color.White;
                            EventInfo1.IsEventActive = false;
                            EndPointer = 0;
                        }
                    }
                }

                Refresh();
                Thread.Sleep(50);
                if ((eBridge.eBridgeDAQ.DataDecoding1 != null) && (eBridge.eBridgeDAQ.DecodeFIFO != null))
                {
                    // A write pointer equal to the one seen on the previous pass counts as a
                    // stalled pass, and 100 in a row means at least five seconds without data. The
                    // counter keeps rising past 100 until data arrives, so the warning appears
                    // once per stall. The message box blocks this thread until it is dismissed,
                    // and StopStart(0) then stops acquisition.
                    if (eBridge.eBridgeDAQ.DecodeFIFO.WritePointer == LastWritePointer)
                    {
                        DataCollectionPause++;
                        if (DataCollectionPause == 100)
                        {
                            MessageBox.Show("Your connection is interrupted!","warning");
                            eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Your connection is interrupted!";
                            StopStart(0);
                        }
                    }
                    else DataCollectionPause = 0;
                    // StopStart sets LastWritePointer to -1 at each start, so a pointer left over
                    // from the previous run is not compared here.
                    LastWritePointer = eBridge.eBridgeDAQ.DecodeFIFO.WritePointer;
                }
            }
            StopStart(0);
        }

        /// <summary>
        /// Shows every panel on the given page and hides all others. Panels on that page with
        /// ExistanceStatus 2 are left as they are. A state panel on the page also redraws the
        /// connection lines. Clear calls this only when the page number has changed.
        /// </summary>
        private void Goto(int GoToPageNumber)
        {
            Program.valdeLioForm1.Clear();
            for (int cnt = 0; cnt < BioFeedback.TotalPanelNumbers; cnt++)
            {
                if (Program.valdeLioForm1.BioFeedBack1.Panel[cnt].PageNumber == GoToPageNumber)
                {
                    if (Program.valdeLioForm1.BioFeedBack1.Panel[cnt].ExistanceStatus != 2)
                    {
                        Program.valdeLioForm1.BioFeedBack1.Panel[cnt].Visiblity(true);
                        Program.valdeLioForm1.BioFeedBack1.Panel[cnt].Refresh();
                        if (Program.valdeLioForm1.BioFeedBack1.Panel[cnt].ObjectType.ToUpper() == "STATE") {
                            Program.valdeLioForm1.BioFeedBack1.DrawLines(Program.valdeLioForm1.Graph);
                        }
                    }
                }
                else
                {
                    Program.valdeLioForm1.BioFeedBack1.Panel[cnt].Visiblity(false);
                    
                }
            }
            Program.valdeLioForm1.Refresh();
            Refresh();
        }
        /// <summary>
        /// Handles page naming in edit mode when Enter is pressed. In new-page mode, non-empty text
        /// appends a page after the last index, marks it visible, saves, and leaves new-page mode;
        /// empty text does nothing. Otherwise the text renames the current page. Empty text deletes
        /// the current page when TotalPagenumber is above 1, then reopens the template at page 0.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (BioFeedback.EditMode)
            {
                if (e.KeyChar == Convert.ToChar(Keys.Return))
                {
                    if (BioFeedback.NewPageNumber != -1)
                    {
                        if (TextBox1.Text != "")
                        {
                            BioFeedback.PageNumber = BioFeedback.TotalPagenumber + 1;
                            BioFeedback.PagesName[BioFeedback.TotalPagenumber + 1] = TextBox1.Text;
                            BioFeedback.PagesStatus[BioFeedback.TotalPagenumber + 1] = 1;
                            BioFeedback.TotalPagenumber++;
                            Program.valdeLioForm1.BioFeedBack1.AutomaticSave();
                            BioFeedback.NewPageNumber = -1;
                            TextBox1.Visible = false;
                            Clear();
                            Refresh();
                        }
                    }
                    else
                    {
                        if (TextBox1.Text == "")
                        {
                            if (BioFeedback.TotalPagenumber > 1)
                            {
                                Program.valdeLioForm1.BioFeedBack1.DeletePage();
                                BioFeedback.PageNumber = 0;
                                Program.valdeLioForm1.OpenTemplate();
                            }
                        }
                        else
                        {
                            BioFeedback.PagesName[BioFeedback.PageNumber] = TextBox1.Text;
                            Program.valdeLioForm1.BioFeedBack1.AutomaticSave();
                            TextBox1.Visible = false;
                            Clear();
                            Refresh();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Applies a typed shortcut value to the active panel's setting at SelectedVariablePoint,
        /// so Object_MouseDown must have set a valid index first. The active panel then reprocesses
        /// its table, and the shortcuts are redrawn with the new value.
        /// </summary>
        public override void GetShortCutTextBoxValue(string ShortCutTextBoxValue)
        {
            BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].ValueString = ShortCutTextBoxValue;
            BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].Changed = true;
            BioFeedback.ActivePanel.SettingTableProcess();
            Program.valdeLioForm1.ShortCutTextBox.Visible = false;
            ShortCut();
            Refresh();
        }
        /// <summary>
        /// Full redraw of the strip, skipped while the main form cannot take focus. When idle, it
        /// first re-parses the event string into EventInfo1 and relabels the buttons. It then
        /// paints the start/stop glyph, the page tabs and the shortcuts.
        /// </summary>
        public override void Clear()
        {
            if (Program.valdeLioForm1.CanFocus)
            {
                if (!BioFeedback.RunningPlay && Buttons2 != null)
                {
                    // Events are "name:seconds" items joined by '-'. "Eyes:30-Flasher10hz:5" gives
                    // "Eyes" (Others, 30 s, 30000 ms) and "Flasher10hz" (Flasher, shown as
                    // "F10hz", frequency "10", stimulus file under working_path\Stimulation). An
                    // empty string yields one event with an empty name, so no button is shown.
                    string[] EventIndex = EventInfo1.Event.Split('-');
                    EventInfo1.EventNameArray = new string[EventIndex.Length];
                    EventInfo1.EventTimeArray_sec = new int[EventIndex.Length];
                    EventInfo1.EventDuration_ms = new double[EventIndex.Length];
                    EventInfo1.EventType = new string[EventIndex.Length];
                    EventInfo1.EventStimFreq = new string[EventIndex.Length];
                    for (int cnt = 0; cnt < EventIndex.Length; cnt++)
                    {
                        string[] WordDecode = EventIndex[cnt].Split(':');
                        // The flasher test ignores case, but the "Flasher" and "hz" replacements
                        // are case-sensitive. Only that exact spelling is shortened to "F" and
                        // reduced to the bare frequency.
                        if (WordDecode[0].ToUpper().Contains("FLASH")) {
                            EventInfo1.EventType[cnt] = "Flasher";
                            EventInfo1.EventStimFileName[cnt] = eBridge.Basic.working_path + "\\Stimulation\\" + WordDecode[0];
                            EventInfo1.EventNameArray[cnt] = WordDecode[0].Replace("Flasher", "F");
                            EventInfo1.EventStimFreq[cnt] = WordDecode[0].Replace("Flasher", "");
                            EventInfo1.EventStimFreq[cnt] = EventInfo1.EventStimFreq[cnt].Replace("hz", "");
                        }
                        else {
                            EventInfo1.EventType[cnt] = "Others";
                            EventInfo1.EventNameArray[cnt] = WordDecode[0];
                        }
                        EventInfo1.EventTimeArray_sec[cnt] = 0;
                        // A missing ":seconds" part throws on WordDecode[1] and lands in the
                        // catch, giving -1. "Eyes:2.5" fails int.Parse, so the time is -1, but
                        // double.Parse uses the current culture and gives 2500 ms where '.' is the
                        // decimal mark. A -1 duration marks an open-ended event that SaveEvents
                        // closes on the next press.
                        try
                        {
                            EventInfo1.EventTimeArray_sec[cnt] = int.Parse(WordDecode[1]);
                        }
                        catch
                        {
                            EventInfo1.EventTimeArray_sec[cnt] = -1;
                        }
                        try
                        {
                            EventInfo1.EventDuration_ms[cnt] = double.Parse(WordDecode[1]) * 1000; //ms
                        }
                        catch
                        {
                            EventInfo1.EventDuration_ms[cnt] = -1; //ms
                        }
                    }
                    // Only the first seven events can get a button, and an event with an empty
                    // name hides its button.
                    for (int cnt = 0; cnt < Buttons2.Length; cnt++)
                    {
                        if ((cnt < EventInfo1.EventNameArray.Length) && (EventInfo1.EventNameArray[cnt] != ""))
                        {
                            Buttons2[cnt].Visible = true;
                            Buttons2[cnt].Text = EventInfo1.EventNameArray[cnt];
                        }
                        else
                        {
                            Buttons2[cnt].Visible = false;
                        }
                    }
                }
                if (!BioFeedback.EditMode) TextBox1.Visible = false;
                // The checkbox stays locked during a run and in offline replay, where saving is
                // also forced off.
                if (BioFeedback.RunningPlay) Check.Enabled = false;
                else if (eBridge.eBridgeDAQ.ConnectionPort == "Offline Play") {
                    BioFeedback.SaveActive = "Disable";
                    Check.Checked = false;
                    Check.Enabled = false;
                }
                else Check.Enabled = true;

                if (TextBox1.CanFocus) TextBox1.Size = new Size(60, 16);

                TextAlignment = "CENTER";
                try
                {
                    Graph.Clear(Color.LightGray);
                }
                catch
                {
                }
                // The glyph is hidden in animal-research mode outside edit mode. This matches the
                // click test in Object_MouseDown, which ignores the same area in that case.
                if ((KeyName == "Start") && (!eBridge.Basic.IsAnimalResearch || BioFeedback.EditMode))
                {
                    Point[] TrianglePoints = new Point[]
                {
                    new Point(25, 3),
                    new Point(40, 11),
                    new Point(25, 18),
                };
                    try
                    {
                        System.Drawing.Drawing2D.GraphicsPath myPath = new System.Drawing.Drawing2D.GraphicsPath();
                        myPath.AddPolygon(TrianglePoints);
                        Graph.FillPath(new SolidBrush(Color.Red), myPath);
                    }
                    catch
                    {
                    }
                }
                else if ((KeyName == "Stop") && (!eBridge.Basic.IsAnimalResearch || BioFeedback.EditMode))
                {
                    Rectangle recBound = new Rectangle(0, 0, 20, 20);
                    try
                    {
                        Graph.FillRectangle(new SolidBrush(Color.Red), 25, 3, 15, 15);
                    }
                    catch
                    {
                    }
                }
                // Tabs are placed by visible position, not by page index. The third page with
                // PagesStatus 1 gets TabIndex 2 and is drawn at x 152 + 160 = 312, 76 px wide. The
                // current page is filled teal, and the rename textbox moves over it.
                int TabIndex = 0;
                for (int cnt = 0; cnt <= BioFeedback.TotalPagenumber; cnt++)
                {
                    if (BioFeedback.PagesStatus[cnt] == 1)
                    {
                        if (BioFeedback.PageNumber == cnt)
                        {
                            // Goto runs only when the page has changed since the last draw.
                            // OldPageNumber is updated right after, so later redraws of the same
                            // page do not re-show panels.
                            if (BioFeedback.OldPageNumber != BioFeedback.PageNumber) {
                                Goto(BioFeedback.PageNumber);
                            }
                            try
                            {
                                Graph.FillRectangle(new SolidBrush(Color.FromArgb(0, 154, 165)), 152 + TabIndex * 80, 0, 76, 19);
                            }
                            catch
                            {
                            }
                            TextBox1.Location = new Point(160 + TabIndex * 80, 0);
                            TextBox1.Text = BioFeedback.PagesName[cnt];
                            AddText(150 + TabIndex * 80, 0, 80, 20, BioFeedback.PagesName[cnt]);
                            if (BioFeedback.OldPageNumber != BioFeedback.PageNumber) {
                                BioFeedback.OldPageNumber = BioFeedback.PageNumber;
                            }
                        }
                        else
                        {
                            Graph.FillRectangle(new SolidBrush(Color.DarkGray), 152 + TabIndex * 80, 0, 76, 19);
                            AddText(150 + TabIndex * 80, 0, 80, 20, BioFeedback.PagesName[cnt]);
                        }
                        TabIndex++;
                    }
                }
                // In new-page mode the textbox sits just right of the last visible tab, holding
                // placeholder text.
                if (BioFeedback.NewPageNumber != -1)
                {
                    TextBox1.Location = new Point(160 + TabIndex * 80, 0);
                    TextBox1.Text = "NewPage";
                }
                if(BioFeedback.ShortCutFlag!=0)
                    ShortCut();
            }
        }
        /// <summary>
        /// Registers every row of this panel's settings window with its current value and choice
        /// list. The device choices come from DeviceList with line breaks turned into commas. They
        /// end with "Search", which SettingTableProcess treats as a scan request. Each row belongs
        /// to the group set by the preceding SetGroup call.
        /// </summary>
        public override void AddVariable()
        {
            SettingTable1.AddVariable("eDevice", "", eBridge.eBridgeDAQ.eDevice, "Offline Play,Network,eLab-b," + eBridge.eBridgeDAQ.DeviceList.Replace('\n', ',') + "Search", false);
            SettingTable1.SetGroup("File");
            SettingTable1.AddVariable("File", "", "", GetUserFiles(), false);
            SettingTable1.SetGroup("");
            SettingTable1.AddVariable("eDevice2", "", eBridge.eBridgeDAQ.eDevice2, "ePulse-b,Other,eWave128,None", false);
            SettingTable1.SetGroup("");
            SettingTable1.AddVariable("Event", "", EventInfo1.Event, "Custom", false);
            SettingTable1.AddVariable("Montage", "", "", "Import", false);
            SettingTable1.AddVariable("SendCommand", "", eBridge.eBridgeDAQ.CommandStr, "None,ActiveImpedance,RefImpedance,BaselineNoise,Temp,Custom", false);
            SettingTable1.AddVariable("ImpedanceThresholds (kΩ)", "kΩ", eBridge.Basic.IMPThreshold, "50-100,Custom", false);
            SettingTable1.SetGroup("eClamp");
            SettingTable1.AddVariable("Clamping", "", eClampProperties1.Clamping, "Voltage Clamp,Current Clamp,Off,Resistance", false);
            SettingTable1.AddVariable("Voltage Value", "V", Convert.ToString(eClampProperties1.VoltageValue), "0.0010,0.0020,0.005,0.01,.02,.03,Custom", true);
            SettingTable1.AddVariable("Current Value", "A", Convert.ToString(eClampProperties1.CurrentValue), "0.00000000005,0.00000000010,0.00000000020,0.0000000005,0.0000000010,0.0000000020,0.000000005,0.00000001,Custom", true);
            SettingTable1.AddVariable("Pulse Frequency", "Hz", Convert.ToString(eClampProperties1.PulseFrequency), "5,10,20,50,100,200,Custom", true);
            SettingTable1.AddVariable("Pulse Duration", "S", Convert.ToString(eClampProperties1.PulseDuration), "0.0005,0.0010,0.0020,0.005,0.01,0.02,0.05,Custom", true);
            SettingTable1.SetGroup("");
            // Channels flagged in IsChannelCode are data-stream codes appended by
            // UpdateDataStreamCode, so they get no channel-name row.
            for (int cnt = 0; cnt < eBridge.Basic.ChannelsStringArray.Length; cnt++)
            {
                if (!eBridge.Basic.IsChannelCode[cnt])
                    SettingTable1.AddVariable("Channel" + Convert.ToString(cnt + 1), "", eBridge.Basic.ChannelsStringArray[cnt], "None,Fp1,Fp2,F3,F4,C3,C4,P3,P4,O1,O2,F7,F8,T3,T4,T5,T6,Fz,Cz,Pz,A1,A2,Custom", false);
            }
            AddVariable0();
        }
        /// <summary>
        /// Left-pads with zeros to four digits: 7 gives "0007", 42 gives "0042", and 1234 stays
        /// "1234". Values of 10000 or more return an empty string. A negative value such as -5
        /// becomes "000-5" because it is below 10.
        /// </summary>
        public static string Get4DigitsNumber(int number)
        {
            string NumberStr = "";
            if (number < 10)
            {
                NumberStr = "000" + number.ToString();
            }
            else if (number < 100)
            {
                NumberStr = "00" + number.ToString();
            }
            else if (number < 1000)
            {
                NumberStr = "0" + number.ToString();
            }
            else if (number < 10000)
            {
                NumberStr = Convert.ToString(number);
            }
            return NumberStr;
        }
        /// <summary>
        /// Applies every setting row marked Changed, but only when the table reports ChangeSetting
        /// 1. Rows are dispatched by their upper-cased name. After the base SettingTableProcess0
        /// runs, a changed channel name is checked for duplicates and ChannelsString is rebuilt.
        /// </summary>
        public override void SettingTableProcess()
        {
            int ChannelNumber = -1;
            IsChannelNameChanged = false;
            if (SettingTable1.ChangeSetting == 1)
            {
                for (int cnt = 0; cnt < SettingTable1.MemoryAllocationNumber; cnt++)
                {
                    if (SettingTable1.VariablePoint[cnt].Changed)
                    {
                        string Index = SettingTable1.VariablePoint[cnt].Name.ToUpper();
                        if (Index.Contains("CHANNEL"))
                        {
                            // Only names "CHANNEL1" up to the device's channel count are applied.
                            // Choosing "None" resets the name to "ChN" in both the global array
                            // and the row itself.
                            for (int cnt2 = 0; cnt2 < eBridge.eBridgeDAQ.eBridgeProperties.NumberOfChannels; cnt2++)
                            {
                                if (Index == "CHANNEL" + Convert.ToString(cnt2 + 1))
                                {
                                    if (SettingTable1.VariablePoint[cnt].ValueString != "None") eBridge.Basic.ChannelsStringArray[cnt2] = SettingTable1.VariablePoint[cnt].ValueString;
                                    else {
                                        eBridge.Basic.ChannelsStringArray[cnt2] = "Ch" + Convert.ToString(cnt2 + 1);
                                        SettingTable1.VariablePoint[cnt].ValueString = "Ch" + Convert.ToString(cnt2 + 1);
                                    }
                                    ChannelNumber = cnt2;
                                    IsChannelNameChanged = true;
                                    break;
                                }
                            }
                        }
                        if (Index == "EVENT")
                        {
                            EventInfo1.Event = SettingTable1.VariablePoint[cnt].ValueString;
                            IsRefreshNeeded = true;
                        }
                        if (Index == "SENDCOMMAND")
                        {
                            string SendingCommand = SettingTable1.VariablePoint[cnt].ValueString;
                            if (SendingCommand != "None")
                            {
                                eBridge.eBridgeDAQ.SendingMode = "CustomCommand";
                                eBridge.eBridgeDAQ.CommandStr = SendingCommand;
                            }
                            else {
                                eBridge.eBridgeDAQ.SendingMode = "Normal";
                            }
                        }
                        // Uses the same "low-high" kΩ parsing as Init, so "50-100" becomes 50000
                        // and 100000 ohms.
                        if (Index.Contains("ImpedanceThresholds".ToUpper()))
                        {
                            eBridge.Basic.IMPThreshold = SettingTable1.VariablePoint[cnt].ValueString;
                            string[] Index2 = eBridge.Basic.IMPThreshold.Split('-');
                            if (Index2.Length > 1)
                            {
                                eBridge.Basic.ImpThreshValue[0] = 1000 * double.Parse(Index2[0], System.Globalization.CultureInfo.InvariantCulture);
                                eBridge.Basic.ImpThreshValue[1] = 1000 * double.Parse(Index2[1], System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                        if (Index == "MONTAGE")
                        {
                            if (SettingTable1.VariablePoint[cnt].ValueString == "Import")
                            {
                                Program.valdeLioForm1.MontageForm = new calbeRel.valdeLio.Forms.MontageSettingForm();
                                Program.valdeLioForm1.MontageForm.Show();
                            }
                        }
                        // Handles a device change. Every branch ends in the shared code below,
                        // which splits eDevice at '@' to set ConnectionPort, saves the DAQ
                        // configuration and redraws.
                        if (Index == "eDevice".ToUpper())
                        {
                            string[] Index2;
                            // Switching to USB networking stops any running DAQ and waits 300 ms.
                            // The new port is then set, and the channel names are rebuilt from the
                            // settings.
                            if (SettingTable1.VariablePoint[cnt].ValueString.ToUpper() == "USB NET")
                            {
                                eBridge.eBridgeDAQ.Stop();
                                Thread.Sleep(300);
                                Check.Enabled = true;
                                string Devicename = SettingTable1.VariablePoint[cnt].ValueString;
                                eBridge.eBridgeDAQ.eDevice = Devicename;
                                eBridge.eBridgeDAQ.ConnectionPort = "USB Net";
                                ViewGroup = "";
                                SettingTable1.ParameterList1Init();
                                SettingTable1.ParameterList1[0].DrawList();
                                eBridge.eBridgeDAQ.PropertyStr = "";
                                UpdateChannelString();
                            }
                            else if (SettingTable1.VariablePoint[cnt].ValueString.ToUpper() == "SEARCH")
                            {
                                Program.valdeLioForm1.Cursor = Cursors.WaitCursor;
                                string btDevices = eBridge.eBridgeDAQ.SearchBT("eWave");
                                string devicename = (btDevices + eBridge.eBridgeDAQ.SearchUSB()).Replace('\n', ',');
                                Ping ping = new Ping();
                                PingReply pingresult = ping.Send(eBridge.valdeLio.Devices.DEV_eBridge_API.USBBaseURL);
                                eBridge.eBridgeDAQ.wifiIP = "192.168.0.1";

                                if (pingresult.Status == IPStatus.Success)
                                {
                                    devicename += "USB Net,";
                                    eBridge.eBridgeDAQ.DeviceList = btDevices + ",USB Net,";
                                    eBridge.eBridgeDAQ.wifiIP = "192.168.12.1";
                                }
                                else
                                {
                                    eBridge.eBridgeDAQ.DeviceList = btDevices;
                                }
                                string[] EventIndex;
                                // The network entry carries the address after '@' only when the
                                // USB network answered. Picking that entry later sets the port to
                                // "Network".
                                if (eBridge.eBridgeDAQ.wifiIP == "192.168.12.1")
                                {
                                    EventIndex = ("Offline Play,Network@192.168.12.1,eLab-b," + devicename + "Search").Split(',');
                                }
                                else
                                {
                                    EventIndex = ("Offline Play,Network,eLab-b," + devicename + "Search").Split(',');
                                }
                                SettingTable1.ParameterList1[1].Length = 1;
                                foreach (string index in EventIndex)
                                {
                                    SettingTable1.ParameterList1[1].Add(index);
                                }
                                SettingTable1.ParameterList1[1].DrawList();
                                Program.valdeLioForm1.Cursor = Cursors.Default;
                                IsRefreshNeeded = true;
                                Program.valdeLioForm1.ShowTitle();
                                ViewGroup = "";
                                SettingTable1.VariablePoint[cnt].ValueString = Theme;
                                SettingTable1.ParameterList1Init();
                                SettingTable1.ParameterList1[0].DrawList();
                            }

                            else if (SettingTable1.VariablePoint[cnt].ValueString.ToUpper() == "OFFLINE PLAY")
                            {
                                if (!eBridge.Basic.IsAnimalResearch)
                                {
                                    ViewGroup = "File";
                                    SettingTable1.ChangeDefaultValues("File", GetUserFiles());
                                    SettingTable1.ParameterList1[1].DrawList();
                                    SettingTable1.ParameterList1Init();
                                    SettingTable1.ParameterList1[0].DrawList();
                                    eBridge.eBridgeDAQ.eDevice = "Offline Play@" + BioFeedback.SimulationFileName;
                                    string[] SubIndex = eBridge.eBridgeDAQ.eDevice.Split(new[] { '@' });
                                    if (SubIndex.Length > 1)
                                    {
                                        eBridge.eBridgeDAQ.ConnectionPort = SubIndex[0];
                                    }
                                    BioFeedback.SaveConfig();
                                    Program.valdeLioForm1.ShowTitle();
                                }
                                else
                                {
                                    // The folder is rebuilt by joining every '\'-separated part
                                    // except the last. A cancelled dialog keeps the previous file.
                                    string PalaFileName = BioFeedback.SimulationFileName;

                                    string[] PalaFileNameIndex = PalaFileName.Split('\\');
                                    string PalaFilePath = "";
                                    for (int cnt2 = 0; cnt2 < PalaFileNameIndex.Length - 1; cnt2++)
                                        PalaFilePath = PalaFilePath + PalaFileNameIndex[cnt2] + "\\";
                                    OpenFileDialog openFileDialog = new OpenFileDialog();
                                    if (Directory.Exists(PalaFilePath))
                                    {
                                        openFileDialog.InitialDirectory = PalaFilePath;
                                        openFileDialog.FileName = PalaFileNameIndex[PalaFileNameIndex.Length - 1];
                                    }
                                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                                    {
                                        BioFeedback.SimulationFileName = openFileDialog.FileName;
                                        BioFeedback.SaveConfig();
                                        Program.valdeLioForm1.ShowTitle();
                                    }
                                    eBridge.eBridgeDAQ.eDevice = "Offline Play@" + BioFeedback.SimulationFileName;
                                }
                                Check.Enabled = false;
                                SettingTable1.VariablePoint[cnt].ShowValue = eBridge.eBridgeDAQ.eDevice;
                                SettingTable1.ChangeSetting = 1;
                                SettingTable1.ParameterList1[0].DrawList();
                            }
                            else
                            {
                                eBridge.eBridgeDAQ.Stop();
                                Thread.Sleep(300);
                                Check.Enabled = true;
                                string Devicename = SettingTable1.VariablePoint[cnt].ValueString;
                                eBridge.eBridgeDAQ.eDevice = Devicename;
                                string[] Index3 = eBridge.eBridgeDAQ.eDevice.Split(new[] { '@' });
                                if (Index3.Length > 1)
                                {
                                    eBridge.eBridgeDAQ.ConnectionPort = Index3[0];
                                }
                                else
                                {
                                    if (Index3[0] == "WiFi")
                                    {
                                        eBridge.eBridgeDAQ.ConnectionPort = Index3[0];
                                    }
                                }
                                ViewGroup = "";
                                SettingTable1.ParameterList1Init();
                                SettingTable1.ParameterList1[0].DrawList();
                                eBridge.eBridgeDAQ.PropertyStr = "";
                                UpdateChannelString();
                            }
                            // Shared by all branches. A "Network" port always uses the same fixed
                            // Wi-Fi address.
                            Index2 = eBridge.eBridgeDAQ.eDevice.Split(new[] { '@' });
                            if (Index2.Length > 1) {
                                eBridge.eBridgeDAQ.ConnectionPort = Index2[0];
                                if (eBridge.eBridgeDAQ.ConnectionPort == "Network")
                                    eBridge.eBridgeDAQ.wifiIP = "192.168.12.1";
                            }
                            eBridge.eBridgeDAQ.SaveConfig();
                            Clear();
                            Refresh();
                        }
                        if (Index == "FILE")
                        {
                            SetUserFile(SettingTable1.VariablePoint[cnt].ValueString);
                        }
                        if (Index ==  "eDevice2".ToUpper())
                        {
                            eBridge.eBridgeDAQ.eDevice2 = SettingTable1.VariablePoint[cnt].ValueString;
                        }
                        // Clamp mode becomes two flag strings: Off gives 0/0, Voltage Clamp 1/0,
                        // Current Clamp 1/1, and any other choice, such as Resistance, 1/2.
                        if (Index == "CLAMPING")
                        {
                            eClampProperties1.Clamping = SettingTable1.VariablePoint[cnt].ValueString;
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
                        if (Index == "VOLTAGE VALUE")
                        {
                            eClampProperties1.VoltageValue = SettingTable1.VariablePoint[cnt].Value;
                        }
                        if (Index == "CURRENT VALUE")
                        {
                            eClampProperties1.CurrentValue = SettingTable1.VariablePoint[cnt].Value;
                        }
                        // Frequency is stored as 20000 divided by the frequency, so 50 Hz gives
                        // "400". The pulse duration below is multiplied by the same 20000, so
                        // 0.005 s gives "100"; both values share one count scale.
                        if (Index.ToUpper() == "Pulse Frequency".ToUpper())
                        {
                            eClampProperties1.PulseFrequency = SettingTable1.VariablePoint[cnt].Value;
                            eClampProperties1.PropertiesString[3] = Convert.ToString(20000.0 / eClampProperties1.PulseFrequency);                           
                        }
                        if (Index.ToUpper() == "Pulse Duration".ToUpper())
                        {
                            eClampProperties1.PulseDuration = SettingTable1.VariablePoint[cnt].Value;
                            eClampProperties1.PropertiesString[4] = Convert.ToString(eClampProperties1.PulseDuration *20000.0);
                        }
                    }
                }
                // Redraws requested by an event or device change are held back during a run, since
                // Clear does not re-parse events while RunningPlay is set.
                if (IsRefreshNeeded && !BioFeedback.RunningPlay)
                {
                    IsRefreshNeeded = false;
                    Clear();
                    Refresh();
                }
            }
            SettingTableProcess0();
            // A duplicate name is only reported; the new name is kept.
            if (IsChannelNameChanged)
            {
                for (int cnt = 0; cnt < eBridge.Basic.ChannelsStringArray.Length; cnt++)
                    if ((cnt != ChannelNumber) && (eBridge.Basic.ChannelsStringArray[cnt] == eBridge.Basic.ChannelsStringArray[ChannelNumber]))
                    {
                        MessageBox.Show("The name you selected now has been selected before!");
                        break;
                    }
                ChannelsString = "";
                for (int cnt = 0; cnt < eBridge.Basic.ChannelsStringArray.Length; cnt++)
                    ChannelsString = ChannelsString + eBridge.Basic.ChannelsStringArray[cnt] + ",";
                ChannelsString += "Deselect All,Custom";


            }

        }

        /// <summary>
        /// Detaches the picture box from the host form and the rename textbox from the picture box.
        /// </summary>
        public override void Remove()
        {
            if (PicBox != null)
                form1.Controls.Remove(PicBox);
            if (TextBox1 != null)
                PicBox.Controls.Remove(TextBox1);
        }
        /// <summary>
        /// Refreshes the device choices with a fresh USB search before opening the settings window
        /// at the menu position.
        /// </summary>
        public override void ShowPlayBoxSetting()
        {
            string Index0 = (eBridge.eBridgeDAQ.DeviceList + eBridge.eBridgeDAQ.SearchUSB()).Replace('\n', ',');
            string[] EventIndex = ("Offline Play,Network,eLab-b," + Index0 + "Search").Split(',');
            SettingTable1.ChangeDefaultValues("EDEVICE", "Offline Play,Network,eLab-b," + Index0 + "Search");
            SettingTable1.ShowVariableWindow(MenuXposition, MenuYposition, this);
        }
        /// <summary>
        /// Handles left clicks only. The glyph area toggles the run, and the tab area selects or
        /// adds pages. Every other click is tested against the shortcut positions drawn by
        /// ShortCut.
        /// </summary>
        public override void Object_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if ((e.X < 40) && (e.X > 22))
                {
                    if (!eBridge.Basic.IsAnimalResearch || BioFeedback.EditMode)
                    {
                        Button1_Click();
                        Clear();
                        Refresh();
                    }
                }
                if ((e.X > 40) && (e.X < 500))
                {
                    Program.valdeLioForm1.ShortCutTextBox.Visible = false;
                    // Clicking a tab clears the active panel, so ShortCut draws nothing until
                    // another panel is activated.
                    BioFeedback.ActivePanel = null;
                    // Integer division truncates toward zero, so any x from 71 to 229 gives tab 0,
                    // and x 330 gives tab 2. An index past TotalPagenumber enters new-page mode.
                    // The loop maps the visible-tab index back to a page number by counting pages
                    // with status 1, and the result is clamped to TotalPagenumber.
                    int PageIndex = (e.X - 150) / 80;
                    int CurrentPageIndex = -1;
                    if (PageIndex > BioFeedback.TotalPagenumber)
                    {
                        BioFeedback.NewPageNumber = BioFeedback.TotalPagenumber + 1;
                    }
                    else BioFeedback.NewPageNumber = -1;
                    if (BioFeedback.EditMode) TextBox1.Visible = true;
                    else TextBox1.Visible = false;
                    for (int cnt = 0; cnt <= BioFeedback.TotalPagenumber; cnt++)
                    {
                        if (BioFeedback.PagesStatus[cnt] == 1)
                            CurrentPageIndex++;
                        if (CurrentPageIndex == PageIndex)
                        {
                            BioFeedback.PageNumber = cnt;
                            break;
                        }
                    }
                    if (BioFeedback.PageNumber >= BioFeedback.TotalPagenumber)
                        BioFeedback.PageNumber = BioFeedback.TotalPagenumber;
                    Clear();
                    Refresh();
                }
                else
                {
                    // Shortcut hit test: slot 0 spans from x 500 to ShortCutPositions[1], and slot
                    // k spans from ShortCutPositions[2k-1] to ShortCutPositions[2k+1]. With
                    // positions [570, 610], a click at 520 lands on the "Name:" label and opens
                    // the text box for a custom value. A click at 590 lands on the value and
                    // cycles it.
                    ShowCustomTextBox = false;
                    SelectedVariablePoint = -1;
                    for (int cnt = 0; cnt < ShortCutPositions.Length; cnt += 2)
                    {
                        if (cnt == 0)
                        {
                            if ((e.X > 500) && (e.X < ShortCutPositions[cnt + 1]))
                            {
                                SelectedVariablePoint = cnt;
                                if (e.X < ShortCutPositions[cnt]) ShowCustomTextBox = true;
                                break;
                            }
                        }
                        else
                        {
                            if ((e.X > ShortCutPositions[cnt - 1]) && (e.X < ShortCutPositions[cnt + 1]))
                            {
                                SelectedVariablePoint = cnt / 2;
                                if (e.X < ShortCutPositions[cnt]) ShowCustomTextBox = true;
                                break;
                            }
                        }
                    }
                    if (SelectedVariablePoint != -1)
                    {
                        SelectedShortCut = SelectedVariablePoint;
                        // Turns the slot number into a VariablePoint index by counting
                        // ShortCutEnable rows. The last row is skipped, exactly as ShortCut does
                        // when drawing, so slots and rows stay aligned.
                        int SelectedVariablePointIndex = 0;
                        for (int cnt = 0; cnt < BioFeedback.ActivePanel.SettingTable1.VariablePoint.Length - 1; cnt++)
                        {
                            if (BioFeedback.ActivePanel.SettingTable1.VariablePoint[cnt].ShortCutEnable)
                            {
                                if (SelectedVariablePointIndex == SelectedVariablePoint)
                                {
                                    SelectedVariablePoint = cnt;
                                    break;
                                }
                                SelectedVariablePointIndex++;
                            }
                        }

                        if (ShowCustomTextBox)
                        {
                            // The text box appears under the clicked label: at the panel's x plus
                            // the end of the previous slot, or plus 500 for the first slot.
                            if (SelectedShortCut > 0)
                                Program.valdeLioForm1.ShortCutTextBox.Location = new Point(Xposition + ShortCutPositions[2 * SelectedShortCut - 1], 30);
                            else
                                Program.valdeLioForm1.ShortCutTextBox.Location = new Point(Xposition + 500, 30);
                            Program.valdeLioForm1.ShortCutTextBox.Visible = true;
                        }
                        else
                        {
                            Program.valdeLioForm1.ShortCutTextBox.Visible = false;
                            // Cycling moves to the next choice and jumps over "Custom", which
                            // needs typed input. With choices "5,10,20,Custom" and "20" selected,
                            // Pointer goes from 2 to 4. If Length is 4, Pointer wraps to 0, giving
                            // "5".
                            if (BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].DefaultValues.Contains("Custom"))
                            {
                                if (BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].SplitedDefaultValues[BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].Pointer + 1] != "Custom")
                                    BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].Pointer += 1;
                                else
                                    BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].Pointer += 2;
                            }
                            else
                                BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].Pointer += 1;

                            if (BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].Pointer >= BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].Length)
                                BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].Pointer = 0;
                            BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].ValueString = BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].SplitedDefaultValues[BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].Pointer];
                            BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].Changed = true;
                            if (SelectedVariablePoint != -1)
                            {
                                // Numeric rows also get Value, from UnitToNumber followed by
                                // TryParse. Text that does not parse leaves the old Value.
                                if (BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].IsaNumber)
                                {
                                    double temp = 0;
                                    string TempStr = BioFeedback.ActivePanel.SettingTable1.UnitToNumber(BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].ValueString);
                                    bool Result = double.TryParse(TempStr, out temp);
                                    if (Result)
                                    {
                                        BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].Value = temp;
                                    }
                                }
                                // ChangeSetting must be 1 for the active panel's
                                // SettingTableProcess to apply the changed row.
                                BioFeedback.ActivePanel.SettingTable1.ChangeSetting = 1;
                                BioFeedback.ActivePanel.SettingTable1.VariablePoint[SelectedVariablePoint].Changed = true;
                                BioFeedback.ActivePanel.SettingTableProcess();
                            }
                            Clear();
                            Refresh();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Start/stop button. While a run is active it stops it. Otherwise it checks the device and
        /// saving conditions, sets the DAQ mode and save flag, and validates stimulus and save
        /// files. It then calls StopStart(1) with the resulting PlayStatus.
        /// </summary>
        public override void Button1_Click()
        {
            ChangeActiveChannels(ref BioFeedback.ActiveChannels);
            if (BioFeedback.RunningPlay)
            {
                StopStart(0);
            }
            else
            {
                EventInfo1.ActiveEventIndex = -1;
                IseSorterPresent = false;
                for (int cnt = 0; cnt < BioFeedback.TotalPanelNumbers; cnt++)
                {
                    if ((Program.valdeLioForm1.BioFeedBack1.Panel[cnt].ExistanceStatus != 2) && (Program.valdeLioForm1.BioFeedBack1.Panel[cnt].ObjectType.ToUpper() == "ESORTER"))
                    {
                        IseSorterPresent = true;
                        break;
                    }
                }

                // A run starts in animal research, with a selected user, or without saving. Saving
                // for a human subject with no user selected opens the add-user form instead and
                // starts nothing.
                if ((eBridge.Basic.IsAnimalResearch || (eBridge.Basic.userID != -1)) || (BioFeedback.SaveActive != "Enable"))
                {
                    EventsList = "";
                    // Without a ConnectionPort nothing can be initialised, so the run is refused
                    // with a message.
                    if (eBridge.eBridgeDAQ.ConnectionPort != "") {
                        eBridge.eBridgeDAQ.Init();
                    }
                    else
                    {
                        MessageBox.Show("Please select your device!");
                        eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Please select your device!";
                        return;
                    }
                    // RuningMode 0 is plain streaming and 2 is recording (checkbox, or
                    // StimulatorRunningMode "Save", in animal research). Mode 1 is a sample run;
                    // "Sample" wins over "Save" because it is checked last.
                    BioFeedback.SaveActive = "Disable";
                    eBridge.eBridgeDAQ.RuningMode = 0;
                    if (eBridge.Basic.IsAnimalResearch)
                    {
                        if ((Check.CheckState == CheckState.Checked) || (StimulatorRunningMode == "Save"))
                        {
                            BioFeedback.SaveActive = "Enable";
                            eBridge.eBridgeDAQ.RuningMode = 2;
                        }
                        if (StimulatorRunningMode == "Sample")
                        {
                            eBridge.eBridgeDAQ.RuningMode = 1;
                            BioFeedback.SaveActive = "Disable";
                        }

                    }
                    else
                    {
                        if (Check.CheckState == CheckState.Checked)
                        {
                            BioFeedback.SaveActive = "Enable";
                        }
                    }

                    PlayStatus = 0;
                    // In sample mode the stimulator files are validated unless the stimulator is
                    // off. A failure is reported through -2.
                    if (eBridge.eBridgeDAQ.RuningMode == 1)
                    {
                        int StimErrorFlag = 1;
                        if (eBridge.eBridgeDAQ.StimulatorMode.ToUpper() != "OFF")
                        {
                            StimErrorFlag = StimFileValidation();
                            if (StimErrorFlag != 0)
                            {
                                PlayStatus = -2;
                            }
                        }
                    }
                    
                    if (BioFeedback.SaveActive == "Enable")
                    {
                    
                        // Timestamp suffix in the form "_YYYYMMDD_hhmmss", with each part
                        // zero-padded.
                        BioFeedback.RecordDateTime = "_" + DateTime.Now.Year.ToString().PadLeft(4, '0') + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0') + "_" + DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + DateTime.Now.Second.ToString().PadLeft(2, '0');
                        int StimErrorFlag = 1;
                        if (eBridge.Basic.IsAnimalResearch)
                        {
                            if (eBridge.eBridgeDAQ.StimulatorMode.ToUpper() != "OFF")
                            {
                                StimErrorFlag = StimFileValidation();
                                if (StimErrorFlag != 0)
                                {
                                    PlayStatus = -2;
                                }
                            }
                            // PlayStatus -4 keeps this loop going until the save target is
                            // settled. The folder must exist, otherwise the status is -2, and any
                            // panel's recording file that already exists is listed. Answering Yes
                            // replaces those files (status 0), and No opens a save dialog. A new
                            // name leaves -4, so the check repeats, while cancelling gives -2.
                            if (PlayStatus == 0)
                            {
                                PlayStatus = -4;
                                while (PlayStatus == -4)
                                {
                                    int cnt = 0;
                                    // The first protocol's RecordingFile is filled from
                                    // SaveFileName only when StimFileValidation has not already
                                    // set it. The collision checks append each panel's
                                    // RecordingFileNameList suffix to this value.
                                    if (eBridge.eBridgeDAQ.Protocol[0] != null)
                                        if (eBridge.eBridgeDAQ.Protocol[0].RecordingFile == null)
                                            eBridge.eBridgeDAQ.Protocol[0].RecordingFile = BioFeedback.SaveFileName;
                                    // The folder is rebuilt from the '\'-separated parts, using
                                    // '/' as the separator.
                                    string[] FileNameIndex = BioFeedback.SaveFileName.Split('\\');
                                    string SavingPath = "";
                                    for (cnt = 0; cnt < FileNameIndex.Length - 1; cnt++)
                                        SavingPath = SavingPath + FileNameIndex[cnt] + "/";
                                    if (Directory.Exists(SavingPath))
                                    {
                                        string Message = "";
                                        int ErrorFlag = 0;
                                        for (int cnt2 = 0; cnt2 < BioFeedback.TotalPanelNumbers; cnt2++)
                                        {
                                            if (Program.valdeLioForm1.BioFeedBack1.Panel[cnt2].RecordingFileNameList != null)
                                            {
                                                for (cnt = 0; cnt < Program.valdeLioForm1.BioFeedBack1.Panel[cnt2].RecordingFileNameList.Length; cnt++)
                                                    if (File.Exists(eBridge.eBridgeDAQ.Protocol[0].RecordingFile + Program.valdeLioForm1.BioFeedBack1.Panel[cnt2].RecordingFileNameList[cnt]))
                                                    {

                                                        ErrorFlag = 1;
                                                        Message = Message + "\r\n" + eBridge.eBridgeDAQ.Protocol[0].RecordingFile + Program.valdeLioForm1.BioFeedBack1.Panel[cnt2].RecordingFileNameList[cnt];
                                                    }
                                            }
                                        }
                                        for (cnt = 0; cnt < RecordingFileNameList.Length; cnt++)
                                        {
                                            if (eBridge.eBridgeDAQ.Protocol[0] != null)
                                            {
                                                if (File.Exists(eBridge.eBridgeDAQ.Protocol[0].RecordingFile + RecordingFileNameList[cnt]))
                                                {
                                                    ErrorFlag = 1;
                                                    Message = Message + "\r\n" + eBridge.eBridgeDAQ.Protocol[0].RecordingFile + RecordingFileNameList[cnt];
                                                }
                                            }
                                        }
                                        if (ErrorFlag == 1)
                                        {
                                            DialogResult dialogResult = MessageBox.Show(Message + "\r\n already exists, Do you want to replace the existing file(s)?", "warning", MessageBoxButtons.YesNo);
                                            if (dialogResult == DialogResult.Yes)
                                            {
                                                PlayStatus = 0;
                                            }
                                            else if (dialogResult == DialogResult.No)
                                            {
                                                string PalaFileName = BioFeedback.SaveFileName;

                                                string[] PalaFileNameIndex = PalaFileName.Split('\\');
                                                string PalaFilePath = "";
                                                for (int cnt2 = 0; cnt2 < PalaFileNameIndex.Length - 1; cnt2++)
                                                    PalaFilePath = PalaFilePath + PalaFileNameIndex[cnt2] + "\\";
                                                SaveFileDialog openFileDialog = new SaveFileDialog();
                                                if (Directory.Exists(PalaFilePath))
                                                {
                                                    openFileDialog.InitialDirectory = PalaFilePath;
                                                    openFileDialog.FileName = PalaFileNameIndex[PalaFileNameIndex.Length - 1];
                                                }
                                                if (openFileDialog.ShowDialog() == DialogResult.OK)
                                                {
                                                    BioFeedback.SaveFileName = openFileDialog.FileName;
                                                    string[] OpenFileDialogIndex = BioFeedback.SaveFileName.Split('\\');
                                                    string OpenFileDialogPath = "";
                                                    for (int cnt2 = 0; cnt2 < OpenFileDialogIndex.Length - 1; cnt2++)
                                                        OpenFileDialogPath = OpenFileDialogPath + OpenFileDialogIndex[cnt2] + "\\";
                                                    BioFeedback.SavingPath = OpenFileDialogPath;
                                                    BioFeedback.SaveConfig();
                                                    Program.valdeLioForm1.ShowTitle();
                                                }
                                                else
                                                {
                                                    PlayStatus = -2;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            PlayStatus = 0;
                                        }
                                    }
                                    else
                                    {
                                        PlayStatus = -2;
                                    }
                                }
                            }
                            else
                            {
                                // A failed stimulus validation in animal-research recording turns
                                // its -2 into -5. StopStart(1) treats -5 as a plain refusal with
                                // no message of its own.
                                PlayStatus = -5;
                            }
                        }
                        
                    }
                    // Device names containing the pulse-device tag override the earlier status. A
                    // stimulator set to "Off" gives -8. Otherwise saving is turned off, and a
                    // failed stimulus validation gives -5.
                    if (eBridge.eBridgeDAQ.eDevice.Contains("ePulse-b"))
                    {
                        PlayStatus = 0;
                        if (eBridge.eBridgeDAQ.StimulatorMode == "Off") PlayStatus = -8;
                        else
                        {
                            BioFeedback.SaveActive = "Disable";
                            if (StimFileValidation() != 0)
                                PlayStatus = -5;
                        }
                    }
                    // Offline replay always starts, whatever the checks above decided.
                    if (eBridge.eBridgeDAQ.ConnectionPort == "Offline Play")
                        PlayStatus = 0;
                    // Live streaming without recording, while a panel that sets IseSorterPresent
                    // exists, runs for a fixed 600000 ms (ten minutes). That time is written to
                    // the DAQ and used as the first protocol's recording time and trial period.
                    if ((eBridge.eBridgeDAQ.RuningMode == 0) && (eBridge.eBridgeDAQ.ConnectionPort != "Offline Play") && (IseSorterPresent))
                    {
                        TotalTime = 600000; //ms
                        eBridge.eBridgeDAQ.SBDAQ1.TotalTime = TotalTime;
                        eBridge.eBridgeDAQ.Protocol[0].RecordingTime = (uint)eBridge.eBridgeDAQ.SBDAQ1.TotalTime;
                        eBridge.eBridgeDAQ.Protocol[0].TrialPeriod = (uint)eBridge.eBridgeDAQ.SBDAQ1.TotalTime;
                    }
                    StopStart(1);
                }
                else
                {
                    Program.valdeLioForm1.AddUserForm1 = new calbeRel.valdeLio.Forms.AddUserForm();
                    Program.valdeLioForm1.AddUserForm1.Show();
                }
            }
        }

        /// <summary>
        /// Keeps BioFeedback.SaveActive in step with the checkbox. In animal research, checking it
        /// opens a save dialog. Cancelling sets Checked back to false, which fires this handler
        /// again and sets SaveActive to "Disable".
        /// </summary>
        void Check_changed(object sender, EventArgs e)
        {
            if (Check.Checked)
            {
                if (eBridge.Basic.IsAnimalResearch)
                {
                    string PalaFileName = BioFeedback.SaveFileName;

                    string[] PalaFileNameIndex = PalaFileName.Split('\\');
                    string PalaFilePath = "";
                    for (int cnt2 = 0; cnt2 < PalaFileNameIndex.Length - 1; cnt2++)
                        PalaFilePath = PalaFilePath + PalaFileNameIndex[cnt2] + "\\";
                    SaveFileDialog openFileDialog = new SaveFileDialog();
                    if (Directory.Exists(PalaFilePath))
                    {
                        openFileDialog.InitialDirectory = PalaFilePath;
                        openFileDialog.FileName = PalaFileNameIndex[PalaFileNameIndex.Length - 1];
                    }
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        BioFeedback.SaveFileName = openFileDialog.FileName;
                        string[] OpenFileDialogIndex = BioFeedback.SaveFileName.Split('\\');
                        string OpenFileDialogPath = "";
                        for (int cnt2 = 0; cnt2 < OpenFileDialogIndex.Length - 1; cnt2++)
                            OpenFileDialogPath = OpenFileDialogPath + OpenFileDialogIndex[cnt2] + "\\";
                        BioFeedback.SavingPath = OpenFileDialogPath;
                        BioFeedback.SaveConfig();
                        Program.valdeLioForm1.ShowTitle();
                        BioFeedback.SaveActive = "Enable";
                    }
                    else
                        Check.Checked = false;
                }
                else
                    BioFeedback.SaveActive = "Enable";
            }
            else {
                BioFeedback.SaveActive = "Disable";
            }
            Program.valdeLioForm1.ShowTitle();
        }
        /// <summary>
        /// Sets both save flags to "Enable", whatever the state of the sender.
        /// </summary>
        void CheckSession_changed(object sender, EventArgs e)
        {
            BioFeedback.SaveActive = "Enable";
            BioFeedback.SaveSession = "Enable";
        }
        /// <summary>
        /// Builds the strip background as a Width × Height bitmap in which column x takes
        /// HorizontalLineStyle[x], so that array needs at least Width entries. The bitmap is
        /// round-tripped through a BMP memory stream into Anim[0]. The stream is left open, which
        /// Image.FromStream needs for the life of the image.
        /// </summary>
        public override void BackgroundColoring()
        {
            Backgroudncoloring0();
            int cnt, cnt0;
            Bitmap HorizontalLineStyle_bitmap = new Bitmap(Width, Height);
            for (cnt = 0; cnt < Width; cnt++)
            {
                for (cnt0 = 0; cnt0 < Height; cnt0++)
                {
                    HorizontalLineStyle_bitmap.SetPixel(cnt, cnt0, HorizontalLineStyle[cnt]);
                }
            }
            System.IO.Stream BmpStream = new System.IO.MemoryStream();
            HorizontalLineStyle_bitmap.Save(BmpStream, ImageFormat.Bmp);
            Anim[0] = Image.FromStream(BmpStream);
        }
        public override void Refresh()
        {
            ShowImage(PicBox, BMP);
        }
        /// <summary>
        /// Called from the monitoring loop. The decoder's battery fraction becomes a clamped
        /// percentage, stored in BioFeedback.Battery before the title refreshes. For example, 0.087
        /// rounds to 9, which is below 10 and above 0, so it triggers the one-time warning. With no
        /// decoder the level stays 0, which never warns.
        /// </summary>
        void DispalyBattery()
        {
            double BatteryLevel = 0;
            if (eBridge.eBridgeDAQ.DataDecoding1 != null)
                BatteryLevel = eBridge.eBridgeDAQ.DataDecoding1.BatteryLevel;
            int BatteryLevel2 = (int)Math.Round(BatteryLevel * 100);
            if (BatteryLevel2 < 0) BatteryLevel2 = 0;
            if (BatteryLevel2 > 100) BatteryLevel2 = 100;
            Brush brush = Brushes.LimeGreen;
            if ((BatteryLevel2 < 10) && (BatteryLevel2 != 0) && (!IsLowBatteryErrorSend))
            {
                brush = Brushes.Red;
                MessageBox.Show("Your battery is low. Charge your battery.");
                IsLowBatteryErrorSend = true;
            }
            BioFeedback.Battery = "      Bat:" + Convert.ToString(BatteryLevel2) + "%";

            Program.valdeLioForm1.ShowTitle();
        }
        /// <summary>
        /// Draws text centred, left-aligned or right-aligned inside the given rectangle according
        /// to TextAlignment. Any other alignment value keeps the default format. Size is parsed
        /// with the current culture.
        /// </summary>
        void AddText(int x, int y, int Width, int Height, string Text, Color ColorRGB, string Font, string Size)
        {
            Font MyFont = new Font(Font, (float)Convert.ToDouble(Size));
            StringFormat semafor = new StringFormat(StringFormatFlags.NoClip);
            StringFormat semafor2 = new StringFormat(semafor);
            Rectangle Rec = new Rectangle(new Point(x, y), new Size(Width, Height));
            semafor.LineAlignment = StringAlignment.Near;
            semafor.Alignment = StringAlignment.Center;
            if (TextAlignment.ToUpper() == "RIGHT")
            {
                semafor2.LineAlignment = StringAlignment.Near;
                semafor2.Alignment = StringAlignment.Far;
            }
            if (TextAlignment.ToUpper() == "LEFT")
            {
                semafor2.LineAlignment = StringAlignment.Near;
                semafor2.Alignment = StringAlignment.Near;
            }
            if (TextAlignment.ToUpper() == "CENTER")
            {
                semafor2.LineAlignment = StringAlignment.Center;
                semafor2.Alignment = StringAlignment.Center;
            }
            Graph.DrawString(Text, MyFont, new SolidBrush(ColorRGB), Rec, semafor2);
        }
        /// <summary>
        /// Packs the current local time into one long, one field per byte. Hundredths of a second
        /// sit in the lowest byte, then seconds, minutes, hours, day and month, with the year from
        /// bit 48 up. A seconds value of 30 contributes 30 × 0x100 = 7680. eWaveSaveThread writes
        /// this value as the header time stamp.
        /// </summary>
        long GetTime()
        {
            long Xtime =
            DateTime.Now.Millisecond / 10 +
            DateTime.Now.Second * (0x00000100L) +
            DateTime.Now.Minute * (0x00010000L) +
            DateTime.Now.Hour * (0x01000000L) +
            DateTime.Now.Day * (0x0100000000L) +
            DateTime.Now.Month * (0x010000000000L) +
            DateTime.Now.Year * (0x01000000000000L);
            return Xtime;
        }
        /// <summary>
        /// Loads the stimulation protocols named by BioFeedback.StimProtocolFileName into
        /// eBridgeDAQ.Protocol. When stimulation is used, it also builds the trial order. Returns 0
        /// on success, and 1 after showing a message for a missing or invalid file.
        /// </summary>
        int StimFileValidation()
        {
            int cnt, N;
            int ErrorFlag = 0;
            int FindEndFlag = 0;
            FileStream SBC_FileStream;
            BinaryReader SBC_BinaryReader;
            int FileVersion = -1;
            string file = BioFeedback.StimProtocolFileName;
            if (File.Exists(file))
            {
                SBC_FileStream = new FileStream(file, FileMode.Open, FileAccess.Read);
                SBC_BinaryReader = new BinaryReader(SBC_FileStream);
                byte[] Temp = new byte[100];
                Temp = SBC_BinaryReader.ReadBytes(100);
                // Checks the first 100 bytes, read as ASCII, for the "MULTI PROTOCOL" marker. The
                // stream is closed before the file is reopened as text.
                if (Encoding.ASCII.GetString(Temp).ToUpper().Contains("MULTI PROTOCOL"))
                {
                    eBridge.eBridgeDAQ.MultiProtocolEnable = 1;
                }
                else
                {
                    eBridge.eBridgeDAQ.MultiProtocolEnable = 0;
                }
                SBC_FileStream.Close();

                N = 0;
                if (eBridge.eBridgeDAQ.MultiProtocolEnable == 1)
                {
                    if (File.Exists(file))
                    {

                        using (StreamReader sr = File.OpenText(file))
                        {
                            string[] PalaFileNameIndex = file.Split('\\');
                            string Path = "";
                            for (int cnt2 = 0; cnt2 < PalaFileNameIndex.Length - 1; cnt2++)
                                Path = Path + PalaFileNameIndex[cnt2] + "\\";
                            // In a multi-protocol list the first line is skipped, and each later
                            // line names a protocol file relative to the list's folder. Each
                            // protocol records to SaveFileName plus " (line) ". Reading stops at
                            // end of file. A blank line becomes the folder path itself, which the
                            // existence check below rejects.
                            sr.ReadLine();
                            while (FindEndFlag == 0)
                            {
                                string s2 = sr.ReadLine();
                                if (s2 != null)
                                {
                                    string Message = s2;
                                    s2 = s2.Trim();
                                    if (s2 != null)
                                    {
                                        s2 = Path + s2;
                                        eBridge.eBridgeDAQ.Protocol[N].StimulationFile = s2;

                                        eBridge.eBridgeDAQ.Protocol[N].RecordingFile = BioFeedback.SaveFileName + " (" + Message + ") ";
                                        N++;

                                    }
                                    else FindEndFlag = 1;
                                }
                                else FindEndFlag = 1;

                            }
                            ProtocolNumbers = N;

                        }
                    }
                }
                else {
                    // A single protocol file is its own protocol 0, recording to SaveFileName.
                    eBridge.eBridgeDAQ.Protocol[N].StimulationFile = BioFeedback.StimProtocolFileName;
                    eBridge.eBridgeDAQ.Protocol[N].RecordingFile = BioFeedback.SaveFileName;
                    ProtocolNumbers = 1;
                }
                eBridge.eBridgeDAQ.ProtocolNumbers = ProtocolNumbers;
                // Protocol files are parsed only for recording, sample runs or flasher events.
                if ((eBridge.eBridgeDAQ.RuningMode == 2) || (eBridge.eBridgeDAQ.RuningMode == 1) || (eBridge.eBridgeDAQ.IsFlasher))
                {

                    for (N = 0; N < ProtocolNumbers; N++)
                    {
                        if (File.Exists(eBridge.eBridgeDAQ.Protocol[N].StimulationFile))
                        {
                            try
                            {
                                file = eBridge.eBridgeDAQ.Protocol[N].StimulationFile;
                                SBC_FileStream = new FileStream(file, FileMode.Open, FileAccess.Read);
                                SBC_BinaryReader = new BinaryReader(SBC_FileStream);
                                string mm = "";
                                // The header must start with four characters reading "SBC ",
                                // followed by type 5 and version 1 or 2 as Int32 values. Any other
                                // header leaves FileVersion at -1 and fails validation.
                                mm += SBC_BinaryReader.ReadChar().ToString(); //SBC
                                mm += SBC_BinaryReader.ReadChar().ToString();
                                mm += SBC_BinaryReader.ReadChar().ToString();
                                mm += SBC_BinaryReader.ReadChar().ToString();
                                if (mm != "SBC ")
                                {
                                    SBC_FileStream.Close();
                                }
                                if (mm == "SBC ")
                                {
                                    int Mm = SBC_BinaryReader.ReadInt32();  //type
                                    int id = SBC_BinaryReader.ReadInt32();  //version
                                    if ((Mm == 5) && (id == 1))
                                    {
                                        FileVersion = 1;
                                    }
                                    if ((Mm == 5) && (id == 2))
                                    {
                                        FileVersion = 2;
                                    }
                                }
                                if (FileVersion == -1)
                                {
                                    MessageBox.Show("Protocol file invalid!", "warning");
                                    ErrorFlag = 1;
                                    eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Protocol file invalid!";
                                }
                                if (FileVersion == 1)
                                {
                                    // Values follow the three 4-byte header words, so a 4012-byte
                                    // file holds 4012/4 - 3 = 1000 values; anything beyond that is
                                    // capped at 1000. Words 31 to 33 hold the recording time,
                                    // trial period and trial count, so a file with fewer than 34
                                    // values throws and is reported by the catch. Sample runs
                                    // always play one trial.
                                    long ValueNumber2 = SBC_FileStream.Length / 4 - 3;
                                    if (ValueNumber2 > 1000) ValueNumber2 = 1000;
                                    Array.Resize(ref eBridge.eBridgeDAQ.Protocol[N].Stimulator, (int)ValueNumber2);
                                    for (cnt = 0; cnt < ValueNumber2; cnt++) eBridge.eBridgeDAQ.Protocol[N].Stimulator[cnt] = 0;
                                    for (cnt = 0; cnt < ValueNumber2; cnt++) eBridge.eBridgeDAQ.Protocol[N].Stimulator[cnt] = SBC_BinaryReader.ReadUInt32();
                                    eBridge.eBridgeDAQ.Protocol[N].RecordingTime = eBridge.eBridgeDAQ.Protocol[N].Stimulator[31];
                                    eBridge.eBridgeDAQ.Protocol[N].TrialPeriod = eBridge.eBridgeDAQ.Protocol[N].Stimulator[32];
                                    eBridge.eBridgeDAQ.Protocol[N].TrialNumbers = eBridge.eBridgeDAQ.Protocol[N].Stimulator[33];
                                    if (eBridge.eBridgeDAQ.RuningMode == 1) eBridge.eBridgeDAQ.Protocol[N].TrialNumbers = 1;
                                    SBC_FileStream.Close();
                                }
                                if (FileVersion == 2)
                                {
                                    // Version 2 has the same layout but is written into the
                                    // existing Stimulator array without resizing it.
                                    long ValueNumber2 = SBC_FileStream.Length / 4 - 3;
                                    if (ValueNumber2 > 1000) ValueNumber2 = 1000;
                                    for (cnt = 0; cnt < ValueNumber2; cnt++) eBridge.eBridgeDAQ.Protocol[N].Stimulator[cnt] = 0;
                                    for (cnt = 0; cnt < ValueNumber2; cnt++) eBridge.eBridgeDAQ.Protocol[N].Stimulator[cnt] = SBC_BinaryReader.ReadUInt32();
                                    eBridge.eBridgeDAQ.Protocol[N].RecordingTime = eBridge.eBridgeDAQ.Protocol[N].Stimulator[31];
                                    eBridge.eBridgeDAQ.Protocol[N].TrialPeriod = eBridge.eBridgeDAQ.Protocol[N].Stimulator[32];
                                    eBridge.eBridgeDAQ.Protocol[N].TrialNumbers = eBridge.eBridgeDAQ.Protocol[N].Stimulator[33];
                                    if (eBridge.eBridgeDAQ.RuningMode == 1) eBridge.eBridgeDAQ.Protocol[N].TrialNumbers = 1;
                                    SBC_FileStream.Close();
                                }
                            }
                            catch
                            {
                                // Any read error is reported with the 1-based protocol number,
                                // including a file too short for its header or for words 31 to 33.
                                MessageBox.Show("Protocol" + Convert.ToString(N + 1) + " file invalid!", "warning");
                                eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "file invalid!";
                                ErrorFlag = 1;
                            }
                        }
                        else {
                            MessageBox.Show("Protocol" + Convert.ToString(N + 1) + " file does not exist!", "warning");
                            eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "file does not exist!";
                            ErrorFlag = 1;
                        }
                    }
                }
                // StimOrder holds 1-based protocol numbers taken from random_generation. With a
                // single protocol, every trial is 1. ActiveTrialPeriod always comes from protocol
                // 0.
                if (ErrorFlag == 0)
                {
                    if ((eBridge.eBridgeDAQ.StimulatorMode.ToUpper() != "OFF") || (eBridge.eBridgeDAQ.IsFlasher))
                    {

                        random_generation();
                        eBridge.eBridgeDAQ.StimOrder = new int[random_array_result.Length];
                        for (int cnt3 = 0; cnt3 < random_array_result.Length; cnt3++)
                        {
                            eBridge.eBridgeDAQ.StimOrder[cnt3] = random_array_result[cnt3] + 1;

                        }
                        for (int cnt3 = random_array_result.Length; cnt3 < eBridge.eBridgeDAQ.StimOrder.Length; cnt3++)
                        {
                            eBridge.eBridgeDAQ.StimOrder[cnt3] = 0;
                        }
                        if (eBridge.eBridgeDAQ.ProtocolNumbers > 1)
                        {
                            ActiveTrialPeriod = (int)eBridge.eBridgeDAQ.Protocol[0].TrialPeriod;
                            for (int cnt3 = 0; cnt3 < random_array_result.Length; cnt3++)
                            {
                                eBridge.eBridgeDAQ.StimOrder[cnt3] = random_array_result[cnt3] + 1;

                            }
                            for (int cnt3 = random_array_result.Length; cnt3 < eBridge.eBridgeDAQ.StimOrder.Length; cnt3++)
                            {
                                eBridge.eBridgeDAQ.StimOrder[cnt3] = 0;
                            }

                        }
                        else
                        {
                            ActiveTrialPeriod = (int)eBridge.eBridgeDAQ.Protocol[0].TrialPeriod;
                            for (int cnt3 = 0; cnt3 < random_array_result.Length; cnt3++)
                            {
                                eBridge.eBridgeDAQ.StimOrder[cnt3] = 1;
                            }
                            for (int cnt3 = random_array_result.Length; cnt3 < eBridge.eBridgeDAQ.StimOrder.Length; cnt3++)
                            {
                                eBridge.eBridgeDAQ.StimOrder[cnt3] = 0;
                            }

                        }

                    }
                }
            }
            else
            {
                eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Error: Stimulation file does not exist.";
                MessageBox.Show("Error: Stimulation file does not exist.");
                ErrorFlag = 1;
            }
            return ErrorFlag;
        }
        /// <summary>
        /// Writer thread started by StopStart(1) when saving. It writes a fixed-offset header, then
        /// streams every active channel's decoded samples until the DAQ closes. Finally it writes
        /// the channel-name list into the header and closes the file. Outside animal research, the
        /// path comes from FilesUtility.GetFileAddress for the report database's current row.
        /// </summary>
        void eWaveSaveThread()
        {
            long[][] Code = new long[2][];
            for (int cnt = 0; cnt < 2; cnt++)
            {
                Code[cnt] = new long[1];
            }
            Code[0][0] = eBridge.Basic.MontageSettings.MontageCode;
            Code[1][0] = 0;
            FileStream SaveStream;
            eBridge.database.ReportDatabase db = new eBridge.database.ReportDatabase();
            if (!eBridge.Basic.IsAnimalResearch)
            {
                db.DBRecord.userID = eBridge.Basic.userID;
                db.DBRecord.techID = eBridge.Basic.techID;
                db.DBRecord.report = Program.valdeLioForm1.AddUserForm1.Report;
                if (EventInfo1.Event != "") db.DBRecord.HaveEvent = 1;
                string[] ProtIndex = BioFeedback.ProtocolFileName.Split('\\');
                db.DBRecord.protocol = ProtIndex[ProtIndex.Length - 1];
                BioFeedback.SaveFileName = FilesUtility.GetFileAddress(db.GetCurrentRow());
                SaveStream = new FileStream(BioFeedback.SaveFileName, FileMode.Create, FileAccess.Write);
            }
            else SaveStream = new FileStream(BioFeedback.SaveFileName + RecordingFileNameList[0], FileMode.Create, FileAccess.Write);
            // An event string with commas is exported as start/end pairs, so "Rest:10,20" writes
            // "Rest=10" and "Rest=20". Each item must contain both ':' and ','.
            if (EventInfo1.Event != "")
            {
                if (EventInfo1.Event.Contains(","))
                {
                    string[] EventIndex = EventInfo1.Event.Split('-');
                    string EventsList = "";
                    for (int cnt = 0; cnt < EventIndex.Length; cnt++)
                    {
                        string[] WordDecode = EventIndex[cnt].Split(':');
                        string[] CommaDecode = WordDecode[1].Split(',');
                        EventsList = EventsList + WordDecode[0] + "=" + CommaDecode[0] + "\r\n";
                        EventsList = EventsList + WordDecode[0] + "=" + CommaDecode[1] + "\r\n";
                    }
                    using (StreamWriter outputFile = File.CreateText(BioFeedback.SaveFileName + ".Event"))
                    {
                        outputFile.Write(EventsList);
                    }
                }
            }

            // Header layout: "SBC " as four single-byte characters, Int32 type 3 and version 7,
            // and the sample rate and resolution as Int32. Six doubles follow (range, gain, speed,
            // sensitivity, high-pass and low-pass cutoff), then the AC filter setting.
            BinaryWriter BinaryWriter1 = new BinaryWriter(SaveStream);
            BinaryWriter1.Write('S');
            BinaryWriter1.Write('B');
            BinaryWriter1.Write('C');
            BinaryWriter1.Write(' ');
            BinaryWriter1.Write(3);   //Type
            BinaryWriter1.Write(7);   //version
            BinaryWriter1.Write((int)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate);
            BinaryWriter1.Write((int)eBridge.eBridgeDAQ.eBridgeProperties.hardwareResulotion);
            BinaryWriter1.Write((double)eBridge.eBridgeDAQ.eBridgeProperties.hardwareRange);
            BinaryWriter1.Write((double)eBridge.eBridgeDAQ.eBridgeProperties.hardwareGain);
            BinaryWriter1.Write((double)eBridge.Basic.MontageSettings.Speed);
            BinaryWriter1.Write((double)eBridge.Basic.MontageSettings.Sensivity);
            BinaryWriter1.Write((double)eBridge.Basic.MontageSettings.HPFCutoff);
            BinaryWriter1.Write((double)eBridge.Basic.MontageSettings.LPFCutoff);
            BinaryWriter1.Write(eBridge.Basic.MontageSettings.ACFilter);
            // Fixed offsets: 130 channel flags, channel names from byte 600 (200 + 400), user data
            // at 1600, and the full channel-name list at 2050. Samples start at 5050 (850 + 1200 +
            // 3000). The user JSON therefore has 450 bytes before 2050, and the name list must end
            // before 5050.
            int ChannelStringPosition = 130;
            int ChannelsByte = 400;
            int SignalTypePosition = 1200;
            int DateTimePosition = 3000;
            int[] ActiveChannel = new int[ChannelStringPosition];
            for (int cnt = 0; cnt < ChannelStringPosition; cnt++)
            {
                ActiveChannel[cnt] = BioFeedback.SaveChannels[cnt];
            }
            // One flag byte is written per channel slot, then one signal-type code per active
            // channel, so the fields that follow shift with the number of active channels.
            // StopStart(1) resets SaveChannels and SignalTypeCodes before the panels start.
            for (int cnt = 0; cnt < ChannelStringPosition; cnt++)
            {
                BinaryWriter1.Write((byte)ActiveChannel[cnt]);
            }
            for (int cnt = 0; cnt < ChannelStringPosition; cnt++)
            {
                if (ActiveChannel[cnt] == 1)
                {
                    BinaryWriter1.Write(BioFeedback.SignalTypeCodes[cnt]);
                }
            }
            BinaryWriter1.Write(4400); //reserved
            BinaryWriter1.Write((double)eBridge.Basic.NTCProperties.CalibrehTemp);
            BinaryWriter1.Write((double)eBridge.Basic.NTCProperties.CalibrehResistance);
            //Get current time with presision of 10ms
            BinaryWriter1.Write(GetTime());
            // Next come an Int32 mode flag (0 for animal research, 1 otherwise) and then 7 entries
            // per active channel name. Each entry is one character, or Write("") for padding,
            // which writes a single zero length byte. ASCII names therefore take exactly 7 bytes
            // each, and longer names are cut to 7 characters.
            SaveStream.Position = 200 + ChannelsByte;
            if (eBridge.Basic.IsAnimalResearch)
            {
                BinaryWriter1.Write(0);
            }
            else
            {
                BinaryWriter1.Write(1);
            }
            for (int cnt = 0; cnt < ChannelStringPosition; cnt++)
            {
                if (ActiveChannel[cnt] == 1)
                {
                    char[] ValueStrChar = eBridge.Basic.ChannelsStringArray[cnt].ToCharArray();
                    for (int cnt3 = 0; cnt3 < 7; cnt3++)
                    {
                        if (cnt3 < ValueStrChar.Length)
                            BinaryWriter1.Write((char)ValueStrChar[cnt3]);
                        else
                            BinaryWriter1.Write("");
                    }
                }
            }
            if (!eBridge.Basic.IsAnimalResearch)
            {
                // User data is a length-prefixed JSON string holding the subject's name and ID and
                // the report text. The report is cleared once it has been written.
                SaveStream.Position = 400 + SignalTypePosition;

                UserDatabase db1 = new UserDatabase();
                db1.Read(eBridge.Basic.userID);
                JObject data = new JObject();
                string UserInfo = "";
                data.Add("Name", db1.DBRecord.FirstName + " " + db1.DBRecord.LastName + "-" + db1.DBRecord.userID.ToString());
                data.Add("Report", Program.valdeLioForm1.AddUserForm1.Report);
                UserInfo = JsonConvert.SerializeObject(data);
                BinaryWriter1.Write(UserInfo);
                Program.valdeLioForm1.AddUserForm1.Report = "";
            }
            SaveStream.Position = 850 + SignalTypePosition + DateTimePosition;
            // The report row is added and its createdDate set only after the header is in place,
            // just before streaming starts.
            if (!eBridge.Basic.IsAnimalResearch)
            {
                db.Add();
                db.DBRecord.createdDate = db.DBRecord.Date;
                db.Update(db.DBRecord.ID);
            }

            eBridge.Basic.MontageSettings.IsDataMixerChanged = false;
            // DecoderReadNext advances this panel's read pointer, and the current sample of every
            // active channel is then written in channel order. The result is one frame per
            // read-pointer step until DaqIsClosed becomes nonzero.
            while (eBridge.eBridgeDAQ.DaqIsClosed == 0)
            {
                eBridge.eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber, 1, 1);
                for (int cnt = 0; cnt < ChannelStringPosition; cnt++)
                {
                    if (ActiveChannel[cnt] == 1)
                    {
                        BinaryWriter1.Write(eBridge.eBridgeDAQ.DecodeFIFO.DataChannel[cnt, eBridge.eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber]]);
                    }
                }
            }
            // The comma-joined names of all channels, active or not, are written last, once the
            // DAQ has closed.
            SaveStream.Position = 850 + SignalTypePosition;
            string ChannelsName = "";
            for (int cnt = 0; cnt < eBridge.Basic.ChannelsStringArray.Length; cnt++)
            {
                ChannelsName = ChannelsName + eBridge.Basic.ChannelsStringArray[cnt];
                if (cnt != eBridge.Basic.ChannelsStringArray.Length - 1) ChannelsName = ChannelsName + ",";
            }
            BinaryWriter1.Write(ChannelsName);
            BinaryWriter1.Close();
            SaveStream.Close();
        }
        /// <summary>
        /// Appends the data-stream code names after the channel names and to ChannelsString,
        /// flagging them in IsChannelCode. With 8 machine channels and codes "A","B", the array
        /// grows to 10, with "A" and "B" at indexes 8 and 9. Offline replay counts every existing
        /// name and adds the comma before the codes; live use adds it after them. IsChannelCode
        /// must be long enough for the new indexes.
        /// </summary>
        public static void UpdateDataStreamCode()
        {
            int OldChannelNumbers = eBridge.Basic.NumberofMachineActiveChannels;
            if (eBridge.eBridgeDAQ.ConnectionPort == "Offline Play")
            {
                OldChannelNumbers = eBridge.Basic.ChannelsStringArray.Length;
                ChannelsString+= ",";
            }
            if(eBridge.Basic.DataStreamCodes[0].Length!=0)
            {
                Array.Resize(ref eBridge.Basic.ChannelsStringArray, OldChannelNumbers + eBridge.Basic.DataStreamCodes[0].Length);
            }
                for (int cnt = 0; cnt < eBridge.Basic.DataStreamCodes[0].Length; cnt++)
                {
                    if(cnt!=0)
                    ChannelsString += ",";
                    eBridge.Basic.ChannelsStringArray[OldChannelNumbers+cnt] = eBridge.Basic.DataStreamCodes[0][cnt];
                    ChannelsString += eBridge.Basic.DataStreamCodes[0][cnt];
                    eBridge.Basic.IsChannelCode[OldChannelNumbers + cnt] = true;
                }
            if (eBridge.eBridgeDAQ.ConnectionPort != "Offline Play") {  
                ChannelsString += ",";
            }
        }
        void Buttons_Click1(System.Object sender, System.EventArgs e)
        {
            SaveEvents(0);
        }
        void Buttons_Click2(System.Object sender, System.EventArgs e)
        {
            SaveEvents(1);
        }
        void Buttons_Click3(System.Object sender, System.EventArgs e)
        {
            SaveEvents(2);
        }
        void Buttons_Click4(System.Object sender, System.EventArgs e)
        {
            SaveEvents(3);
        }
        void Buttons_Click5(System.Object sender, System.EventArgs e)
        {
            SaveEvents(4);
        }
        void Buttons_Click6(System.Object sender, System.EventArgs e)
        {
            SaveEvents(5);
        }
        void Buttons_Click7(System.Object sender, System.EventArgs e)
        {
            SaveEvents(6);
        }

        /// <summary>
        /// Handles a press of event button Idx. The first press opens the event, and the next press
        /// closes it; a different button also opens its own event. Every press appends "name=time"
        /// lines to EventsList and rewrites SaveFileName + ".Event".
        /// </summary>
        private void SaveEvents(int Idx)
        {
            string OLDName = "";
            EventInfo1.IsEventActive = false;
            EventInfo1.TrigeredTime_ms = eBridge.eBridgeDAQ.Time_ms;
            EndPointer++;
            if (EndPointer == 1)
            {
                LastIdx = Idx;
                for (int cnt = 0; cnt < Buttons2.Length; cnt++)
                {
                    if (cnt != Idx)
                    {
                        Buttons2[cnt].BackColor = Color.White;
                    }
                    Buttons2[Idx].BackColor = Color.Pink;
                    EventInfo1.IsEventActive = true;
                    EventInfo1.ActiveEventIndex = Idx;
                    // A flasher event programs the stimulator words from its frequency and
                    // seconds. At 10 Hz for 5 s: word 2 is a 100000 µs period, word 3 a 5000000 µs
                    // duration, word 4 50 pulses, word 6 frequency 10, word 7 seconds 5.
                    if (EventInfo1.EventType[Idx] == "Flasher") {
                        eBridge.eBridgeDAQ.IsFlasher = true;
                        eBridge.eBridgeDAQ.Protocol[0].Stimulator[0] = 0;
                        eBridge.eBridgeDAQ.Protocol[0].Stimulator[1] = 2000;
                        eBridge.eBridgeDAQ.Protocol[0].Stimulator[2] = (uint)(1000000 / Convert.ToDouble(EventInfo1.EventStimFreq[Idx]));
                        eBridge.eBridgeDAQ.Protocol[0].Stimulator[3] = (uint)(EventInfo1.EventTimeArray_sec[Idx] * 1000000);
                        eBridge.eBridgeDAQ.Protocol[0].Stimulator[4] = (uint)(EventInfo1.EventTimeArray_sec[Idx] * Convert.ToDouble(EventInfo1.EventStimFreq[Idx]));
                        eBridge.eBridgeDAQ.Protocol[0].Stimulator[5] = 1;
                        eBridge.eBridgeDAQ.Protocol[0].Stimulator[6] = (uint)Convert.ToDouble(EventInfo1.EventStimFreq[Idx]);
                        eBridge.eBridgeDAQ.Protocol[0].Stimulator[7] = (uint)EventInfo1.EventTimeArray_sec[Idx];
                        eBridge.eBridgeDAQ.SetStim(eBridge.eBridgeDAQ.Protocol[0].Stimulator, "FlashOn");
                    }
                    else {
                        eBridge.eBridgeDAQ.IsFlasher = false;
                    }
                }
            }
            else
            {
                for (int cnt = 0; cnt < Buttons2.Length; cnt++)
                {
                    Buttons2[cnt].BackColor = Color.White;
                }
                // Whether the flash is switched off depends on the type of the button pressed now.
                if (EventInfo1.EventType[Idx] == "Flasher")
                {
                    eBridge.eBridgeDAQ.SetStim(eBridge.eBridgeDAQ.Protocol[0].Stimulator, "FlashOff");
                }
                EndPointer = 0;
                if (LastIdx != Idx)
                {
                    EventInfo1.IsEventActive = true;
                    EventInfo1.ActiveEventIndex = Idx;
                    Buttons2[Idx].BackColor = Color.Pink;
                    // An open-ended event (duration -1) is closed one millisecond before the new
                    // press. EndPointer goes back to 1, so the new event stays open until the next
                    // press.
                    if (EventInfo1.EventDuration_ms[Idx] == -1)
                    {
                        OLDName = EventInfo1.EventNameArray[LastIdx];
                        if (EventInfo1.EventType[LastIdx] == "Flasher")
                        {
                            OLDName = OLDName.Replace("F", "Flasher");
                        }
                        EventsList = EventsList + OLDName + "=" + Convert.ToString(EventInfo1.TrigeredTime_ms - 1) + "\r\n";
                        EndPointer++;
                        LastIdx = Idx;
                    }
                    if (EventInfo1.EventType[Idx] == "Flasher") {
                        eBridge.eBridgeDAQ.IsFlasher = true;
                        // Switching to another flasher reloads its stimulus file through
                        // StimFileValidation before the flash starts.
                        BioFeedback.StimProtocolFileName = EventInfo1.EventStimFileName[Idx];
                        int StimErrorFlag = StimFileValidation();
                        eBridge.eBridgeDAQ.SetStim(eBridge.eBridgeDAQ.Protocol[0].Stimulator, "FlashOn");
                    }
                    else {
                        eBridge.eBridgeDAQ.IsFlasher = false;
                    }  
                }
            }
            // "F" is turned back into "Flasher" so logged names match the configured spelling;
            // every capital F in the name is replaced. A timed event logs its start and its
            // computed end. "Eyes" with 30 s, pressed at 12000 ms, gives "Eyes=12000" and
            // "Eyes=42000".
            OLDName = EventInfo1.EventNameArray[Idx];
            if (EventInfo1.EventType[Idx] == "Flasher")
            {
                OLDName = OLDName.Replace("F", "Flasher");
            }
            EventsList = EventsList + OLDName + "=" + EventInfo1.TrigeredTime_ms.ToString() + "\r\n";
            if (EventInfo1.EventDuration_ms[Idx] != -1)
            {
                EventsList = EventsList + OLDName + "=" + Convert.ToString(EventInfo1.TrigeredTime_ms + EventInfo1.EventDuration_ms[Idx]) + "\r\n";
            }
            using (StreamWriter outputFile = File.CreateText(BioFeedback.SaveFileName + ".Event"))
            {
                outputFile.Write(EventsList);
            }
            
        }
        /// <summary>
        /// With Start == 1 it draws the Stop glyph and reports any negative PlayStatus. On status 0
        /// it starts the DAQ, the monitoring thread, every threaded panel and the save thread. Any
        /// other Start value stops the DAQ, waits 200 ms, lets analyze panels show their scope, and
        /// redraws the Start glyph. EndPointer and LastIdx are reset in both cases.
        /// </summary>
        public void StopStart(int Start)
        {
            EndPointer = 0;
            LastIdx = -1;
            if (Start == 1)
            {
                KeyName = "Stop";
                Clear();
                Refresh();
                if (PlayStatus == -6)
                {
                    MessageBox.Show("Use only one scope with 'Spike' signal type!", "warning");
                    eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Use only one scope with 'Spike' signal type!";
                }
                if (PlayStatus == -3)
                {
                    eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Enable save option to use stimulator!";
                    MessageBox.Show("Enable save option to use stimulator!", "warning");
                }
                if (PlayStatus == -2)
                {
                    MessageBox.Show("Saving path does not exist!", "warning");
                    eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Saving path does not exist!";
                }
                if (PlayStatus == -1)
                {
                    MessageBox.Show("Saving is possible for 'Field' or 'Spike' signal types!", "warning");
                    eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Saving is possible for 'Field' or 'Spike' signal types!";
                }
                if (PlayStatus == -7)
                {
                    MessageBox.Show("Saving is possible for 'Field' signal type!", "warning");
                    eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Saving is possible for 'Field' signal type!";
                }
                if (PlayStatus == -8)
                {
                    MessageBox.Show("Stimulator is off!", "warning");
                    eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Stimulator is off!!";
                }
                if (PlayStatus == -9)
                {
                    MessageBox.Show("Select proper device to use stimulator!", "warning");
                    eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Select proper device to use stimulator!";
                }
                if (PlayStatus == 0)
                {
                    Program.valdeLioForm1.Cursor = Cursors.WaitCursor;
                    eBridge.eBridgeDAQ.StimStart = false;
                    // Start returns a message, and any text containing "ERROR" aborts before
                    // threads start.
                    string TempMessage = eBridge.eBridgeDAQ.Start();
                    Program.valdeLioForm1.Cursor = Cursors.Default;
                    if (TempMessage.Contains("ERROR"))
                    {
                        MessageBox.Show(TempMessage);
                        eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = TempMessage;
                    }
                    else
                    {

                        if (Check != null) Check.Enabled = false;
                        PanelThread = new Thread(ThreadFunction);
                        PanelThread.Start();
                        // ThreadFunction compares the FIFO write pointer with this value, so the
                        // reset keeps a pointer from the previous run out of the stall count.
                        LastWritePointer = -1;
                        BioFeedback.RunningPlay = true;
                        // For device names containing the wave-device tag, in edit mode, QEEG
                        // panels are cleared. Flash panels show their flash or movie players when
                        // full-screen mode is "OFF", and their picture box is hidden unless the
                        // game type is an animation.
                        if (eBridge.eBridgeDAQ.eDevice.Contains("eWave"))
                        {
                            if (BioFeedback.EditMode)
                            {
                                for (int cnt = 0; cnt < BioFeedback.TotalPanelNumbers; cnt++)
                                {
                                    int Index = Program.valdeLioForm1.BioFeedBack1.Panel[cnt].ExistanceStatus;
                                    if ((Program.valdeLioForm1.BioFeedBack1.Panel[cnt].ObjectType.ToUpper() == "QEEG") && (Index == 1))
                                    {
                                        Program.valdeLioForm1.BioFeedBack1.Panel[cnt].Clear();
                                    }
                                    if ((Program.valdeLioForm1.BioFeedBack1.Panel[cnt].ObjectType.ToUpper() == "FLASH"))
                                    {
                                        if ((Index == 1) || (Index == 0))
                                        {
                                            if (SB_Media.FullScreenMode == "OFF")
                                            {
                                                if (Program.valdeLioForm1.BioFeedBack1.Panel[cnt].GameType.ToUpper() != "ANIMATION")
                                                {
                                                    Program.valdeLioForm1.BioFeedBack1.Panel[cnt].PicBox.Visible = false;
                                                }
                                                if (Program.valdeLioForm1.BioFeedBack1.Panel[cnt].Flash1 != null) Program.valdeLioForm1.BioFeedBack1.Panel[cnt].Flash1.Visiblity(true);
                                                if (Program.valdeLioForm1.BioFeedBack1.Panel[cnt].Movie1 != null) Program.valdeLioForm1.BioFeedBack1.Panel[cnt].Movie1.Visiblity(true);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Leaving edit mode and hiding the tool panel lock the layout for the run.
                        // The scene FIFO is recreated with the decode FIFO's size.
                        BioFeedback.EditMode = false;
                        BioFeedback.ToolPanel.Visiblity(false);
                        Panel_Scene.SceneFIFO = new FiFo.DecodeFIFOs(eBridge.eBridgeDAQ.DecodeFIFO.FIFOSize);
                        UpdateChannelString();  
                        // Save flags and signal codes are reset before each threaded panel
                        // re-processes its data stream and starts its thread. eWaveSaveThread
                        // starts after that and reads them into its header.
                        for (int cnt = 0; cnt < BioFeedback.SaveChannels.Length; cnt++) BioFeedback.SaveChannels[cnt] = 0;
                        for (int cnt = 0; cnt < BioFeedback.SignalTypeCodes.Length; cnt++) BioFeedback.SignalTypeCodes[cnt] = -1;
                        for (int cnt = 0; cnt < BioFeedback.TotalPanelNumbers; cnt++)
                        {
                            if ((Program.valdeLioForm1.BioFeedBack1.Panel[cnt].ThreadStatus) && (Program.valdeLioForm1.BioFeedBack1.Panel[cnt].ExistanceStatus != 2))
                            {
                                // ETRACECBOX panels and the NBVP signal type keep their
                                // data-stream state; all other threaded panels reset it.
                                if ((Program.valdeLioForm1.BioFeedBack1.Panel[cnt].ObjectType.ToUpper() != "ETRACECBOX") && (Program.valdeLioForm1.BioFeedBack1.Panel[cnt].SignalType != "NBVP"))
                                {
                                    Program.valdeLioForm1.BioFeedBack1.Panel[cnt].DataStreamReset = true;
                                    Program.valdeLioForm1.BioFeedBack1.Panel[cnt].DataStreamProcess();
                                }
                                Program.valdeLioForm1.BioFeedBack1.Panel[cnt].NewThread();
                                if (Program.valdeLioForm1.BioFeedBack1.Panel[cnt].PanelThread != null) Program.valdeLioForm1.BioFeedBack1.Panel[cnt].PanelThread.Start();
                            }
                        }
                        // The file writer thread runs only for eWave, WiFi or Network devices with
                        // saving enabled, and not for the HospitalEEG scope type.
                        if(eBridge.eBridgeDAQ.eDevice.Contains("eWave") || eBridge.eBridgeDAQ.eDevice.Contains("WiFi") || eBridge.eBridgeDAQ.eDevice.Contains("Network"))
                        if (BioFeedback.SaveActive == "Enable")
                        {
                            if (ScopeType != "HospitalEEG")
                            {
                                BioFeedback.PanelThreadSave = new Thread(eWaveSaveThread);
                                BioFeedback.PanelThreadSave.Start();
                            }
                        }
                    }
                }
                else
                {
                    eBridge.eBridgeDAQ.Stop();
                }
            }
            else
            {
                eBridge.eBridgeDAQ.Stop();
                KeyName = "Start";
                BioFeedback.RunningPlay = false;
                Thread.Sleep(200);
                for (int cnt = 0; cnt < BioFeedback.TotalPanelNumbers; cnt++)
                {
                    if (Program.valdeLioForm1.BioFeedBack1.Panel[cnt].ObjectType.ToUpper() == "ANALYZE") Program.valdeLioForm1.BioFeedBack1.Panel[cnt].ShowScope();
                }
                Clear();
                Refresh();
            }
            if (eBridge.eBridgeDAQ.DaqIsClosed == 1)
            {
                KeyName = "Start";
                Clear();
                Refresh();
            }
        }
        /// <summary>
        /// Rebuilds ChannelsString and pushes it as the DataStream choice list of every panel.
        /// Offline, it joins the current names with a comma only before non-empty names, so
        /// "A","","B" gives "A,B", and assigns the result to real-time scopes. Live, it resizes the
        /// name array to the device's active channel count and reads names from the settings rows,
        /// creating "ChN" rows for empty ones.
        /// </summary>
        public void UpdateChannelString()
        {
            ChannelsString = "";
            if (eBridge.eBridgeDAQ.ConnectionPort == "Offline Play")
            {
                for (int cnt = 0; cnt < eBridge.Basic.ChannelsStringArray.Length; cnt++)
                {
                    if (cnt != 0) if (eBridge.Basic.ChannelsStringArray[cnt] != "") ChannelsString += ",";
                    ChannelsString += eBridge.Basic.ChannelsStringArray[cnt];
                }
                for (int cnt = 0; cnt < BioFeedback.TotalPanelNumbers; cnt++)
                {
                    if (Program.valdeLioForm1.BioFeedBack1.Panel[cnt].ObjectType.ToUpper() == "SCOPE")
                    {
                        if (Program.valdeLioForm1.BioFeedBack1.Panel[cnt].PanelMode == "Real Time")
                        {
                            Program.valdeLioForm1.BioFeedBack1.Panel[cnt].DataStream = ChannelsString;
                        }
                    }
                }
                
            }
            else
            {
                Array.Resize(ref eBridge.Basic.ChannelsStringArray, eBridge.Basic.NumberofMachineActiveChannels);
                for (int cnt = 0; cnt < eBridge.Basic.NumberofMachineActiveChannels; cnt++)
                {
                    eBridge.Basic.ChannelsStringArray[cnt] = SettingTable1.GetValueString("Channel" + Convert.ToString(cnt + 1));
                    if (eBridge.Basic.ChannelsStringArray[cnt] == "")
                    {
                        eBridge.Basic.ChannelsStringArray[cnt] = "Ch" + Convert.ToString(cnt + 1);
                        SettingTable1.AddVariable("Channel" + Convert.ToString(cnt + 1), "", eBridge.Basic.ChannelsStringArray[cnt], "None,Fp1,Fp2,F3,F4,C3,C4,P3,P4,O1,O2,F7,F8,T3,T4,T5,T6,Fz,Cz,Pz,A1,A2,Custom", false);
                    }
                    ChannelsString = ChannelsString + eBridge.Basic.ChannelsStringArray[cnt] + ",";
                }
                ChannelsString += "Deselect All,Custom";
                
            }
            for (int cnt = 0; cnt < BioFeedback.TotalPanelNumbers; cnt++)
            {
                Program.valdeLioForm1.BioFeedBack1.Panel[cnt].SettingTable1.ChangeDefaultValues("DataStream", ChannelsString);
                // Any open settings form of a panel is closed after its list changes.
                if (Program.valdeLioForm1.BioFeedBack1.Panel[cnt].SettingTable1.SettingForm1.CanFocus) Program.valdeLioForm1.BioFeedBack1.Panel[cnt].SettingTable1.SettingForm1.Close();
            }
        }
        /// <summary>
        /// Builds a random trial order across protocols. Each protocol with trials enters a pool.
        /// Each draw picks a pooled protocol at random; if it still has trials, the draw records
        /// it, adds its TrialPeriod to TotalTime and uses one trial. Protocols with 2 and 1 trials
        /// give orders such as [0, 1, 0] and TotalTime = 2·P0 + P1. The loop ends once k, the count
        /// of exhausted protocols, equals ProtocolNumbers, and the pool arrays hold 100 entries.
        /// </summary>
        public void random_generation()
        {
            int counter = 0;
            int Index = 0;
            byte i, remaining_random_alphabet_number;
            byte[] remaining_random_alphabet_array=new byte[100];
            uint[] numofpertrial = new uint[100];

            number_of_all_trials = 0;
            TotalTime = 0;
            i = 0;
            for (byte cnt = 0; cnt < ProtocolNumbers; cnt++)
            {
                numofpertrial[cnt] = eBridge.eBridgeDAQ.Protocol[cnt].TrialNumbers;
                if (numofpertrial[cnt] != 0)
                {
                    remaining_random_alphabet_array[i] = cnt;
                    i++;
                }
            }

            number_of_all_trials = 0;
            int k = 0;
            Random Re = new Random();
            while (i != 0)
            {

                Index = Re.Next(i);
                if (numofpertrial[remaining_random_alphabet_array[Index]] != 0)
                {
                    Array.Resize(ref random_array_result, number_of_all_trials + 1);
                    random_array_result[number_of_all_trials] = remaining_random_alphabet_array[Index];
                    number_of_all_trials++;
                    TotalTime = TotalTime + eBridge.eBridgeDAQ.Protocol[remaining_random_alphabet_array[Index]].TrialPeriod;
                    numofpertrial[remaining_random_alphabet_array[Index]]--;
                    if (numofpertrial[remaining_random_alphabet_array[Index]] == 0)
                    {
                        k++;
                        if (k == ProtocolNumbers) i = 0;
                    }
                }
                counter++;
            }
            // Sample runs replace the total: 2500 ms on the first start, otherwise the recording
            // time of the first pooled protocol.
            if (eBridge.eBridgeDAQ.SBDAQ1.RuningMode == 1)
            {
                 if (eBridge.eBridgeDAQ.FirstTimeStart) TotalTime = 2500;//for ePulse download time
                 else TotalTime = eBridge.eBridgeDAQ.Protocol[remaining_random_alphabet_array[0]].RecordingTime;
                
            }
            eBridge.eBridgeDAQ.SBDAQ1.TotalTime = TotalTime;
        }
        /// <summary>
        /// Draws "Name:" and the value for every shortcut-enabled row of the active panel, except
        /// the last row, starting at x 500. It records their end positions for the click test. Each
        /// row's Pointer is first synced to its current value; the last matching choice wins, and
        /// no match leaves 0.
        /// </summary>
        public void ShortCut()
        {
            if (BioFeedback.ActivePanel != null)
            {
                int Xpos = 0;
                int PositionIndex = 0;
                Color TextColor, BG;
                Color BorderColor;
                for (int cnt = 0; cnt < BioFeedback.ActivePanel.SettingTable1.VariablePoint.Length - 1; cnt++)
                {
                    if (BioFeedback.ActivePanel.SettingTable1.VariablePoint[cnt].ShortCutEnable)
                    {
                        BioFeedback.ActivePanel.SettingTable1.VariablePoint[cnt].Pointer = 0;
                        for (int cnt2 = BioFeedback.ActivePanel.SettingTable1.VariablePoint[cnt].Length, cnt3 = 0; cnt3 < cnt2; cnt3++)
                        {
                            if (BioFeedback.ActivePanel.SettingTable1.VariablePoint[cnt].ValueString == BioFeedback.ActivePanel.SettingTable1.VariablePoint[cnt].SplitedDefaultValues[cnt3])
                                BioFeedback.ActivePanel.SettingTable1.VariablePoint[cnt].Pointer = cnt3;
                        }
                        Array.Resize(ref ShortCutPositions, PositionIndex + 2);
                        // The shortcut clicked last is drawn black on white, and the others white
                        // on navy.
                        if (SelectedShortCut == PositionIndex / 2)
                        {
                            TextColor = Color.Black;
                            BG = Color.White;
                        }
                        else
                        {
                            TextColor = Color.White;
                            BG = Color.Navy;
                        }
                        BorderColor = Color.Red;
                        Xpos += AddText(500 + Xpos, 0, BioFeedback.ActivePanel.SettingTable1.VariablePoint[cnt].Name + ":", new Font("Segoe UI", 10, System.Drawing.FontStyle.Bold), BorderColor, BG);
                        ShortCutPositions[PositionIndex] = Xpos + 500;
                        Xpos += AddText(500 + Xpos, 0, BioFeedback.ActivePanel.SettingTable1.VariablePoint[cnt].ValueString, new Font("Segoe UI", 10, System.Drawing.FontStyle.Bold), TextColor, BG);
                        ShortCutPositions[PositionIndex + 1] = Xpos + 500;
                        PositionIndex += 2;
                    }
                }
                // An open settings window of the active panel is redrawn so that it shows the same
                // values.
                if (BioFeedback.ActivePanel.SettingTable1.SettingForm1.Opened == 1)
                { BioFeedback.ActivePanel.SettingTable1.ChangeSetting = 1; BioFeedback.ActivePanel.SettingTable1.ParameterList1[0].DrawList(); }
            }
        }

        /// <summary>
        /// Lists the current user's reports as "ID-date," entries for the "File" choice list, in
        /// reverse of the order Search returns. Only reports whose Read returns an empty result are
        /// added. Any exception returns whatever was built so far, which may be an empty string.
        /// </summary>
        public static string GetUserFiles()
        {
            string Index = "";

            try
            {
                UserDatabase db = new UserDatabase();

                int[] id;
                ReportDatabase db2 = new ReportDatabase();
                id = db2.Search(eBridge.Basic.userID, "userID", false);
                int start = 30;
                if (id.Length < 30)
                {
                    start = id.Length;
                }
                List<string> list = new List<string>(id.Length);

                for (int k = id.Length-1; k >=0; k--)
                {
                    string result = db2.Read(id[k]);

                    if (result == "")
                    {
                       Index = Index + db2.DBRecord.ID.ToString() + "-" + db2.ShowDateTime(db2.DBRecord.Date) + ",";

                    }
                }
            }
            catch { }
            return Index;
        }
        /// <summary>
        /// Takes the report ID from before the first '-' of the chosen entry; a non-numeric prefix
        /// throws FormatException. In offline replay, the device string and port are rebuilt from
        /// the new file and saved. Otherwise only the replay file changes.
        /// </summary>
        public override void SetUserFile(string SelectedUserFile)
        {

            string[] FileIndex = SelectedUserFile.Split('-');
            int ReportID =Convert.ToInt32(FileIndex[0]);
            // Playback path as the recorder builds it from user and report IDs:
            // working_path\recordedfiles\<000007-FirstLast>\<000042>.
            BioFeedback.SimulationFileName = FilesUtility.GetFileAddress(ReportID);

            if (eBridge.eBridgeDAQ.ConnectionPort == "Offline Play")
            {
                eBridge.eBridgeDAQ.eDevice = "Offline Play@" + BioFeedback.SimulationFileName;
                string[] PalaFileNameIndex = eBridge.eBridgeDAQ.eDevice.Split(new[] { '@' });
                if (PalaFileNameIndex.Length > 1)
                {
                    eBridge.eBridgeDAQ.ConnectionPort = PalaFileNameIndex[0];
                }
                BioFeedback.SaveConfig();
                Program.valdeLioForm1.ShowTitle();
            }
        }

        /// <summary>
        /// Lays out a user-entry form. With a second monitor it is full-screen, borderless and
        /// black on that monitor; otherwise it is 700 × 700 and white.
        /// </summary>
        void NewUserFormSetting(Form form1)
        {
            string[] Text = new string[] { "First Name", "LastName", "Age", "Phone", "Historty" };
            var screens = Screen.AllScreens;
            form1.StartPosition = FormStartPosition.Manual;
            if (screens.Length > 1)
            {
                form1.Location = new Point(screens[1].Bounds.Left, screens[1].Bounds.Top);
                form1.Size = new Size(screens[1].Bounds.Width, screens[1].Bounds.Height);
                form1.FormBorderStyle = FormBorderStyle.None;
                form1.WindowState = FormWindowState.Maximized;
                form1.BackColor = Color.Black;
                form1.ControlBox = false;
            }
            else
            {
                form1.Size = new Size(700, 700);
                form1.BackColor = Color.White;
            }
            Label[] Label1 = new Label[5];
            ComboBox1 = new ComboBox[2];
            // The two combo boxes sit at y 150 and 450 (150 + 6·cnt·50).
            for (int cnt = 0; cnt < ComboBox1.Length; cnt++)
            {
                ComboBox1[cnt] = new ComboBox();
                form1.Controls.Add(ComboBox1[cnt]);
                ComboBox1[cnt].Location = new Point(170, 150 + 6 * cnt * 50);
                ComboBox1[cnt].Size = new Size(105, 30);
                AddText(170, 150 + 8 * cnt * 50, 600, Height - 200, Text[cnt]);
            }
            // Five text boxes sit at y 200 to 400, each with a label 50 px above it.
            TextBoxArray = new TextBox[5];
            for (int cnt = 0; cnt < TextBoxArray.Length; cnt++)
            {
                TextBoxArray[cnt] = new TextBox();
                form1.Controls.Add(TextBoxArray[cnt]);
                TextBoxArray[cnt].Location = new Point(170, 150 + (cnt + 1) * 50);
                TextBoxArray[cnt].Size = new Size(105, 30);
                Label Label11 = new Label();
                form1.Controls.Add(Label11);
                Label11.Location = new Point(170, 150 + cnt * 50);
                Label11.Size = new Size(105, 30);
                Label11.Text = "Hi";
            }
        }

    }
}
