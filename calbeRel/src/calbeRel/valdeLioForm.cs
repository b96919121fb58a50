/*
 * The main window of the program: its Load handler activates the device layer, reads a positional
 * settings file and the montage file into shared static state, sets up the database and the
 * acquisition driver, lays a full-window picture box over the form and opens the current template.
 * Most state it works with is static and lives in BioFeedback and eBridge.Basic, such as protocol
 * paths, channel names and the selected user and technician IDs, so other forms see the same
 * values. Drawing uses two bitmaps: BMP0 holds a painted gradient background, BMP is the frame
 * shown in PicBox, Clear copies the first into the second and Refresh0 pushes BMP to the screen.
 * Many menu handlers check the activation flag in eBridge.Basic.PasswordValid before opening a
 * child form or toggling edit mode. A block of user-database helpers finds, formats, adds and
 * updates user, technician and report records and returns JSON text or "ID-Name-userID" lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO.Ports;
using System.Reflection;
using System.IO;

using System.Diagnostics;
using Analysis;

using Experiment;

using System.ServiceProcess;
using System.Deployment.Application;

using MathNet.Numerics.IntegralTransforms;
using MathNet.Numerics;
using DataBaseLibrary;
using calbeRel.valdeLio.Forms;

using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace calbeRel
{
    public partial class valdeLioForm : Form
    {
        /// <summary>
        /// One eBridgeDAQ instance shared by the whole class; the code below reaches the driver
        /// through static members such as Init, Stop, WriteToPort and Time_ms rather than through
        /// this field.
        /// </summary>
        public static eBridge.eBridgeDAQ ebr = new eBridge.eBridgeDAQ();

        /// <summary>
        /// BMP is the frame that drawing code paints into and that PicBox displays; BMP0 keeps the
        /// gradient background that Clear copies over BMP. Both are null until BackgroundColoring
        /// runs and are sized to the form at that moment.
        /// </summary>
        public Bitmap BMP, BMP0;
        /// <summary>
        /// Draws onto BMP. BackgroundColoring replaces both BMP and this object, so a Graphics
        /// reference taken before a later call keeps drawing on the old bitmap.
        /// </summary>
        public Graphics Graph;  //Bitmap for Displaying Scope
        /// <summary>
        /// Created in the Load handler with this form and Program.FullScreenForm; OpenTemplate,
        /// Object_MouseDown and the closing handler all dereference it, so they rely on Load having
        /// run first.
        /// </summary>
        public BioFeedback BioFeedBack1; //Create Class
                                         //
        public int[][] LoadSettingBar_Param;


        /// <summary>
        /// Value type holding one protocol's recording and stimulation settings. Because it is a
        /// struct, assigning it copies the scalar fields, while the Stimulator and PSTH arrays stay
        /// shared between the copies since only their references are copied.
        /// </summary>
        public struct Protocols
        {
            public int Enable;
            public int BinSize;
            public double Scale;
            public uint TrialNumbers;
            public uint TrialPeriod;
            public uint RecordingTime;
            public int TimeFrom;
            public int TimeTo;
            public UInt32[] Stimulator;
            public string StimulationFile;
            public string RecordingFile;
            public int[][] PSTH;
        }



        /// <summary>
        /// Assigned only when the User menu item is clicked; AddUser0 writes new and updated rows
        /// into its listBox1, so that form is expected to be open while users are added or edited.
        /// </summary>
        public AddUserForm AddUserForm1;
        public MontageSettingForm MontageForm;
        public DataStreamMixture DataStreamForm;
        /// <summary>
        /// Each experiment menu click replaces this reference with a fresh window, so only the most
        /// recently opened one stays referenced here.
        /// </summary>
        private eTraceExperimentForm eTraceExperimentForm1;
        private eSpike eSpike1;

        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        public OpenFileDialog openFileDialog2;

        /// <summary>
        /// Wrapper around a single int array; ScopeLoad starts with one element whose StateNumber
        /// array is still null.
        /// </summary>
        public struct SavelLoadSetting
        {
            public int[] StateNumber;
        }
        public SavelLoadSetting[] ScopeLoad = new SavelLoadSetting[1];



        /// <summary>
        /// Hidden text box placed on PicBox during Load; when Return is pressed in it, its text is
        /// handed to the play box panel as a shortcut value.
        /// </summary>
        public TextBox ShortCutTextBox = new TextBox();

        /// <summary>
        /// Hidden text box placed at (170, 25) on PicBox during Load; its key presses drive a name
        /// search in the user database once it holds at least two characters.
        /// </summary>
        public TextBox SetUserTextBox = new TextBox();

        private string TemplateName = "";
        /// <summary>
        /// Reset to 0 during Load after the drawing surfaces are prepared.
        /// </summary>
        public int FirstLoad = 0;
        public int ProtocolNumber = 0;
        public int GraphsOff = 0;
        /// <summary>
        /// A fixed table of 1000 strings allocated with the form.
        /// </summary>
        private string[] ConfigStr = new string[1000];
        /// <summary>
        /// Added during Load at (0, 0) with the form's size at that moment, so it covers the client
        /// area and shows BMP; its MouseDown is routed to Object_MouseDown.
        /// </summary>
        public PictureBox PicBox = new PictureBox();
        /// <summary>
        /// Created empty, placed at (350, 5), brought to the front and kept hidden by the Load
        /// handler.
        /// </summary>
        public Label UpgradeLabel = new Label();
        /// <summary>
        /// Builds only the designer menu and dialogs; bitmaps, settings, database and device state
        /// are all prepared later in NewExpriment_Load.
        /// </summary>
        public valdeLioForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Clears BioFeedback.RefreshRequest, then hands BMP to PicBox and forces an immediate
        /// repaint. PicBox.Image holds the BMP object itself, so anything drawn through Graph
        /// afterwards appears on the next repaint of the picture box.
        /// </summary>
        public void Refresh0()
        {
            BioFeedback.RefreshRequest = 0;
            PicBox.Image = BMP;
            PicBox.Refresh();
        }

        /// <summary>
        /// Allocates a new BMP with its Graphics and a new BMP0 at the current form size and paints
        /// the gradient into BMP0 only. BMP stays blank until Clear copies the background over it,
        /// so Load calls Clear straight after this.
        /// </summary>
        public void BackgroundColoring()
        {
            BMP = new Bitmap(this.Width, this.Height);
            Graph = Graphics.FromImage(BMP);
           
            BMP0 = new Bitmap(this.Width, this.Height);  
            Graphics Gr = Graphics.FromImage(BMP0);
            int i;

            int blue = 0; 
            // Scales the row index so the colour ramp reaches its peak at the middle row. For
            // Height 662, Delta is about 0.464; at i = 330, blue = (int)153.1 = 153, giving green
            // (int)(0.55 * 153 + 30) = 114 and blue (int)(0.8 * 153) + 30 = 152.
            double Delta = (double)307.2 / this.Height;

            // Each pass paints one row from the top and the mirror row from the bottom, so the
            // gradient is symmetric: rows 0 and Height - 1 get (0, 30, 30) and the rows nearest
            // the middle get the brightest colour.
            for (i = 0; i < this.Height / 2; i++)
            {    
                blue = (int)(Delta * i);//Gradiant Color RGB Portion
              
                // The three-argument FromArgb gives an opaque colour with red fixed at 0; green
                // grows by 0.55 and blue by 0.8 per unit of blue, so the tint shifts toward blue
                // as it brightens.
                Gr.DrawLine(new Pen(Color.FromArgb(0, (int)(0.55 * blue + 30), (int)(0.8 * blue) + 30)), new Point(0, i), new Point(this.Width, i));
                Gr.DrawLine(new Pen(Color.FromArgb(0, (int)(0.55 * blue + 30), (int)(0.8 * blue) + 30)), new Point(0, this.Height - i - 1), new Point(this.Width, this.Height - i - 1)); 
            }

        }

        /// <summary>
        /// Overwrites all of BMP with the stored background without repainting the screen; Refresh0
        /// is needed to show the result. Needs BackgroundColoring to have run, since Graph and BMP0
        /// are null before that.
        /// </summary>
        public void Clear()
        {
            
            Graph.DrawImage(BMP0, 0, 0);
        }
        /// <summary>
        /// Draws Text centred both horizontally and vertically inside the given rectangle on BMP.
        /// TopLeft only serves as the template copied into StringFormatStyle, so its NoClip flag
        /// carries over while the alignment set on it afterwards does not affect the drawn text.
        /// </summary>
        private void AddText(int x, int y, int Width, int Height, string Text, Color ColorRGB, Font font)
        {
            StringFormat TopLeft = new StringFormat(StringFormatFlags.NoClip);
            StringFormat StringFormatStyle = new StringFormat(TopLeft);
            Rectangle r = new Rectangle(new Point(x, y), new Size(Width, Height));
            TopLeft.LineAlignment = StringAlignment.Near;
            TopLeft.Alignment = StringAlignment.Center;
            StringFormatStyle.LineAlignment = StringAlignment.Center;
            StringFormatStyle.Alignment = StringAlignment.Center;
            Graph.DrawString(Text, font, new SolidBrush(ColorRGB), r, StringFormatStyle);
        }

        /// <summary>
        /// Rebuilds the montage tables in eBridge.Basic from MontageSetting.txt in working_path.
        /// Lines holding "Define:" add a pair of data stream codes, any other non-empty line adds
        /// one montage name with its channel list, and at the end all montage names are joined into
        /// MontageNames.
        /// </summary>
        public void DecodeMontageFile()
        {
            string MontageFile = eBridge.Basic.working_path + "\\MontageSetting.txt";
            if (File.Exists(MontageFile))
            {
                using (StreamReader MontageSettingFile = File.OpenText(MontageFile))
                {
                    // The arrays are reset only when the file exists; with no file, whatever
                    // MontageNameArray held before is kept and only the joined name string is
                    // rebuilt from it.
                    eBridge.Basic.MontageSettings.MontageNameArray = new string[1];
                    eBridge.Basic.MontageSettings.MontageChannels = new string[1];
                    int MontageCounter = 0, DefineCounter = 0;
                    // Two rows, each starting with one slot: row 0 collects the first
                    // '='-separated piece of every Define line and row 1 the second. For
                    // "Define:A=B", row 0 gets "A" and row 1 gets "B"; a Define text with no '='
                    // makes Split('=')[1] throw.
                    eBridge.Basic.DataStreamCodes = new string[2][];
                    for (int i = 0; i < eBridge.Basic.DataStreamCodes.Length; i++)
                    {
                        eBridge.Basic.DataStreamCodes[i] = new string[1];
                    }
                    while (!MontageSettingFile.EndOfStream)
                    {
                        string line = MontageSettingFile.ReadLine();
                        if (line != "")
                        {
                            if (line.Contains("Define:"))//Define:DataStreamMontage= LFPs Amplifier = LFPs * 10,LFPs Oscilloscope= LFPs * 10.., NeuroAmp = A
                            {
                                // Keeps only the text between the first and second colon, so
                                // anything after a second colon on a Define line is dropped.
                                string nameCodes = line.Split(':')[1];
                                if (nameCodes != "")
                                {
                                    // The first Define line resizes both rows to length 1,
                                    // overwriting the initial empty slot rather than adding after
                                    // it.
                                    DefineCounter += 1;
                                    for (int i = 0; i < eBridge.Basic.DataStreamCodes.Length; i++)
                                    {
                                        Array.Resize(ref eBridge.Basic.DataStreamCodes[i], DefineCounter);
                                        eBridge.Basic.DataStreamCodes[i][DefineCounter - 1] = nameCodes.Split('=')[i];
                                    }
                                }
                            }
                            else
                            {




                                // The counter and both arrays grow before the line is checked, so
                                // a line containing neither ':' nor '=' leaves a null entry at its
                                // position.
                                MontageCounter += 1;
                                Array.Resize(ref eBridge.Basic.MontageSettings.MontageNameArray, MontageCounter);
                                Array.Resize(ref eBridge.Basic.MontageSettings.MontageChannels, MontageCounter);
                                // Colons become '=' so "Front:Ch1,Ch2" and "Front=Ch1,Ch2" parse
                                // alike; name "Front", channels "Ch1,Ch2". Only the first two
                                // pieces are kept, so text after a further '=' is lost.
                                line = line.Replace(':', '=');
                                string[] LineComponents = line.Split('=');
                                if (LineComponents.Length > 1)
                                {
                                    eBridge.Basic.MontageSettings.MontageNameArray[MontageCounter - 1] = line.Split('=')[0];
                                    eBridge.Basic.MontageSettings.MontageChannels[MontageCounter - 1] = line.Split('=')[1];
                                }
                            }
                        }
                    }
                }
            }

            // Joins names with commas, e.g. {"A", "B"} gives "A,B"; a null entry adds nothing but
            // still gets its separating comma.
            eBridge.Basic.MontageSettings.MontageNames = "";
            if (eBridge.Basic.MontageSettings.MontageNameArray != null)
            {
                for (int i = 0; i < eBridge.Basic.MontageSettings.MontageNameArray.Length; i++)
                {
                    if (i != 0)
                        eBridge.Basic.MontageSettings.MontageNames += ",";
                    eBridge.Basic.MontageSettings.MontageNames += eBridge.Basic.MontageSettings.MontageNameArray[i];
                }
            }
        }
        /// <summary>
        /// The order of steps matters: activation and pixel metrics come first, then settings,
        /// montage, database and driver set-up, then drawing surfaces, and the template is opened
        /// last because OpenTemplate draws through Graph and BioFeedBack1. Menu items are shown or
        /// hidden from the animal-research and edit flags before any of that.
        /// </summary>
        private void NewExpriment_Load(object sender, EventArgs e)
        {
            eBridge.Basic.Activation();
            eBridge.Basic.ComputerDeviceSpec.GetPixelPermm();
            if (eBridge.Basic.IsAnimalResearch)
            {
                setUserToolStripMenuItem.Visible = false;
                analysisToolStripMenuItem.Visible = true;
            }
            if (eBridge.Basic.EditEnable)
            {
                toolBoxToolStripMenuItem1.Visible = true;
                newProtocolToolStripMenuItem.Visible = true;
            }
            this.Focus();
            BioFeedBack1 = new BioFeedback(this, Program.FullScreenForm);


            // Reads valdeLioSetting.txt by position, one value per line in this order: protocol path,
            // saving path, save file name, simulation file name, protocol file name, stim protocol
            // file name, channel count, channel string, calibration resistance, calibration
            // temperature. Lines missing at the end leave those static values unchanged.
            string SettingsPath = eBridge.Basic.working_path + "\\valdeLioSetting.txt";
            // An existing file with content is read line by line; an existing but empty file gets
            // the built-in defaults.
            if (File.Exists(SettingsPath))
            {
                using (StreamReader SetïngFile = File.OpenText(SettingsPath))
                {
                    if (SetïngFile.BaseStream.Length > 0)
                    {

                        if (!SetïngFile.EndOfStream)
                            BioFeedback.ProtocolPath = SetïngFile.ReadLine();
                        if (!SetïngFile.EndOfStream)
                            BioFeedback.SavingPath = SetïngFile.ReadLine();
                        if (!SetïngFile.EndOfStream)
                        {
                            string ch = SetïngFile.ReadLine();
                            BioFeedback.SaveFileName = ch;
                        }
                        if (!SetïngFile.EndOfStream)
                            BioFeedback.SimulationFileName = SetïngFile.ReadLine();
                        if (!SetïngFile.EndOfStream)
                            BioFeedback.ProtocolFileName = SetïngFile.ReadLine();
                        if (!SetïngFile.EndOfStream)
                            BioFeedback.StimProtocolFileName = SetïngFile.ReadLine();
                        if (!SetïngFile.EndOfStream)
                        {
                            string line = SetïngFile.ReadLine();
                            // int.TryParse stores 0 when the line is not a number, so a bad
                            // channel-count line sets the count to 0, which OpenTemplate then uses
                            // to resize ChannelsStringArray to an empty array.
                            int.TryParse(line, out eBridge.Basic.NumberofMachineActiveChannels);
                        }
                        if (!SetïngFile.EndOfStream)
                            SBPanel.ChannelsString = SetïngFile.ReadLine();
                        if (!SetïngFile.EndOfStream)
                        {
                            string line = SetïngFile.ReadLine();
                            // double.TryParse stores 0 on a non-numeric line, so a bad calibration
                            // line replaces the previous value with 0, and the same holds for the
                            // temperature line below.
                            double.TryParse(line, out eBridge.Basic.NTCProperties.CalibrehResistance);
                        }
                        if (!SetïngFile.EndOfStream)
                        {
                            string line = SetïngFile.ReadLine();
                            double.TryParse(line, out eBridge.Basic.NTCProperties.CalibrehTemp);
                        }
                    }
                    else
                    {
                        BioFeedback.ProtocolPath = eBridge.Basic.working_path + "\\Protocol";
                        BioFeedback.SavingPath = eBridge.Basic.working_path + "\\RecordedFiles";
                        BioFeedback.SaveFileName = eBridge.Basic.working_path + "\\RecordedFiles" + "\\DefaultSaveFile";
                        BioFeedback.SimulationFileName = eBridge.Basic.working_path + "\\RecordedFiles";
                        BioFeedback.ProtocolFileName = eBridge.Basic.working_path + "\\Protocol" + "\\Baseline";
                        BioFeedback.StimProtocolFileName = "\\Stimulation\\Baseline";
                        // Five channels go with the five ChN names in the default channel string,
                        // which also offers a "Custom" entry.
                        eBridge.Basic.NumberofMachineActiveChannels = 5;
                        SBPanel.ChannelsString = "Ch1,Ch2,Ch3,Ch4,Ch5,Custom";
                    }
                }
            }
            else
            {
                // A missing settings file is created empty and the defaults apply; nothing is
                // written into it here, so the next start finds an empty file and takes the
                // defaults again.
                using (File.CreateText(eBridge.Basic.working_path + "\\valdeLioSetting.txt"))
                {
                    BioFeedback.ProtocolPath = eBridge.Basic.working_path + "\\Protocol";
                    BioFeedback.SavingPath = eBridge.Basic.working_path + "\\RecordedFiles";
                    BioFeedback.SaveFileName = eBridge.Basic.working_path + "\\RecordedFiles" + "\\DefaultSaveFile";
                    BioFeedback.SimulationFileName = eBridge.Basic.working_path + "\\RecordedFiles";
                    BioFeedback.ProtocolFileName = eBridge.Basic.working_path + "\\Protocol" + "\\Baseline";
                    BioFeedback.StimProtocolFileName = "\\Stimulation\\Baseline";
                    eBridge.Basic.NumberofMachineActiveChannels = 5;
                    SBPanel.ChannelsString = "Ch1,Ch2,Ch3,Ch4,Ch5,Custom";
                }
            }
            // Runs after the settings block, so montage data is in place before the driver is
            // initialised and the template opened.
            DecodeMontageFile();
          
            // Sets up the database files in the database folder under working_path, passing this
            // assembly; the user, technician and report helpers below work against those
            // databases.
            string result = new DataBase().InitAllDataBase(
                Assembly.GetExecutingAssembly(), eBridge.Basic.working_path + "/database/");

            KeyPreview = true;
            //
            string st1 = eBridge.eBridgeDAQ.Init();
            if (st1.Contains("ERROR"))
            {
                System.Windows.Forms.MessageBox.Show(st1);
            }

            PicBox.BackColor = Color.Black;
            PicBox.Location = new Point(0, 0);
            PicBox.Size = new Size(this.Width, this.Height);
            this.Controls.Add(PicBox);


            ShortCutTextBox.Visible = false;
            // Both text boxes are children of PicBox, so they appear over the picture instead of
            // under it.
            PicBox.Controls.Add(ShortCutTextBox);
            ShortCutTextBox.KeyPress += new KeyPressEventHandler(ShortCutTextBox_KeyPress);
            ShortCutTextBox.Size = new Size(150, 16);

            SetUserTextBox.Visible = false;
            PicBox.Controls.Add(SetUserTextBox);
            SetUserTextBox.KeyPress += new KeyPressEventHandler(SetUserTextBox_KeyPress);
            SetUserTextBox.Size = new Size(150, 16);
            SetUserTextBox.Location = new Point(170, 25);
            // BackgroundColoring has to precede Clear, which needs BMP0 and Graph, and Refresh0
            // then shows the painted background.
            BackgroundColoring();
            Clear();
            FirstLoad = 0;
            KeyPreview = true;

            Refresh0();
            // The template is opened only when activated. If the saved protocol file is missing,
            // Baseline.SBT in ProtocolPath is tried, and that fallback name stays in
            // ProtocolFileName even when it does not exist either.
            if (eBridge.Basic.PasswordValid[eBridge.Basic.valdeLio] == 1)
            {
                if (File.Exists(BioFeedback.ProtocolFileName))
                {
                    OpenTemplate();

                }
                else
                {
                    BioFeedback.ProtocolFileName = BioFeedback.ProtocolPath + "\\" + "Baseline.SBT";
                    if (File.Exists(BioFeedback.ProtocolFileName))
                        OpenTemplate();
                    else
                        MessageBox.Show("Your template does not exist");
                }
            }
            else
            {
                MessageBox.Show("calbeRel is not activated");
            }




            UpgradeLabel.Text = "";
            UpgradeLabel.Location = new System.Drawing.Point(350, 5);
            UpgradeLabel.Size = new System.Drawing.Size(250, 15);
            UpgradeLabel.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(UpgradeLabel);
            UpgradeLabel.BringToFront();
            UpgradeLabel.Visible = false;
            // The handler is attached through Program.valdeLioForm1 rather than this, so it lands
            // on the label just created only when that static field refers to this same form.
            Program.valdeLioForm1.UpgradeLabel.Click += new System.EventHandler(this.UpgradeLabel_Click);
            // Clicks on the picture box are forwarded to Object_MouseDown, which records the paste
            // position and may pass the event on to BioFeedBack1.
            PicBox.MouseDown += new MouseEventHandler(this.Object_MouseDown);

            // In animal-research mode the store item is hidden too, alongside the User item hidden
            // and the Tools menu shown at the start of Load.
            if (eBridge.Basic.IsAnimalResearch)
            {
                valdeLioStoreToolStripMenuItem.Visible = false;
            }
         
        }


        /// <summary>
        /// Passes a fixed web address to Process.Start, which opens it with the system's default
        /// handler.
        /// </summary>
        private void Popup_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.evritor.com");
        }
        /// <summary>
        /// Only the Return key acts; the text is read at that moment, and other keys are typed into
        /// the box as usual.
        /// </summary>
        private void ShortCutTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
                BioFeedback.PlayBoxPanel.GetShortCutTextBoxValue(ShortCutTextBox.Text);
        }
        public void Object_MouseUp(object sender, MouseEventArgs e)
        {
        }

        public void Object_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every click stores its position in BioFeedback.PasteX and PasteY, whatever is selected;
        /// the event is forwarded to BioFeedBack1 only when the selected panel's type is "TOOL".
        /// </summary>
        public void Object_MouseDown(object sender, MouseEventArgs e)
        {

            int X = e.X;
            int Y = e.Y;
            BioFeedback.PasteX = X;
            BioFeedback.PasteY = Y;


            // SelectedPanel is checked for null before its ObjectType is read, so a click with
            // nothing selected only records the position.
            if (BioFeedback.SelectedPanel != null)
                if (BioFeedback.SelectedPanel.ObjectType == "TOOL")//Toolbox is activated by right button
                {
                    BioFeedBack1.form1_MouseDown(sender, e);
                }
        }



        /// <summary>
        /// Runs as the window closes and never cancels it. A running play is stopped first, then
        /// every panel's full-screen window is closed when full-screen mode is on, and RunningPlay
        /// is cleared in every case.
        /// </summary>
        private void TraceNewExperiment_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (BioFeedback.RunningPlay)
            {
                eBridge.eBridgeDAQ.Stop();

                // Blocks the UI thread for 1000 ms after Stop before the panels are closed.
                System.Threading.Thread.Sleep(1000);
            }

            if (SB_Media.FullScreenMode == "ON")
            {
                // Walks all TotalPanelNumbers panels and closes only those that currently have a
                // full-screen window.
                for (int i = 0; i < BioFeedback.TotalPanelNumbers; i++)
                {
                    if (BioFeedBack1.Panel[i].FullScreenForm != null)
                        BioFeedBack1.Panel[i].FullScreenForm.Close();
                }
                SB_Media.FullScreenMode = "OFF";
            }
            BioFeedback.RunningPlay = false;
        }
        /// <summary>
        /// Opens the template chooser as a non-modal window, so the main form stays usable while it
        /// is open.
        /// </summary>
        private void openProtocolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (eBridge.Basic.PasswordValid[eBridge.Basic.valdeLio] == 1)
            {
                AddTemplate templateForm = new AddTemplate();
                templateForm.Show();
            }
            else
            {
                MessageBox.Show("calbeRel is not activated");
            }
        }
        /// <summary>
        /// Builds the window title from the loaded template. With ProtocolFileName
        /// "C:\P\Baseline.SBT" and Time_ms 3725000 the title starts "calbeRel | Baseline
        /// 01:02:05". Seconds are truncated by the int cast, and "hh" shows only the hours
        /// component, so a run of 25 hours displays as 01.
        /// </summary>
        public void ShowTitle()
        {
            if (BioFeedback.HaveProtocol == 1)
            {
                // Empty pieces are dropped, so the last element is the file name even when the
                // path contains doubled backslashes.
                string[] SplitructureName = BioFeedback.ProtocolFileName.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                // Replace is case-sensitive, so only an upper-case ".SBT" extension is removed
                // from the shown name.
                string Values = "calbeRel | " + SplitructureName[SplitructureName.Length - 1].Replace(".SBT", "");
                TimeSpan TimeSpan0 = TimeSpan.FromSeconds((int)(eBridge.eBridgeDAQ.Time_ms / 1000));
                Values += "     " + TimeSpan0.ToString(@"hh\:mm\:ss");
                // The battery reading is shown only for a device whose name contains "eWave" and
                // only when not playing a file offline.
                if (eBridge.eBridgeDAQ.DeviceName.Contains("eWave") && eBridge.eBridgeDAQ.ConnectionPort != "Offline Play")
                    Values += "     " + BioFeedback.Battery;
                // At most one extra part is added, tested in this order: offline play first, then
                // active saving, then an enabled stimulator in animal-research mode.
                if (eBridge.eBridgeDAQ.ConnectionPort == "Offline Play")
                {
                    if (eBridge.Basic.IsAnimalResearch)
                        Values += "        Offline File:" + BioFeedback.SimulationFileName;
                    else
                        Values += "        Offline File:" + eBridge.Basic.SimulationFile_PatientName;
                }
                else if (BioFeedback.SaveActive == "Enable")
                {
                    if (eBridge.Basic.IsAnimalResearch)
                    {
                        Values += "        Recording File:" + BioFeedback.SaveFileName;
                        Values += "        Stim Protocol File:" + BioFeedback.StimProtocolFileName;
                    }
                    else
                    {
                        Values += "        Set User:       " + eBridge.Basic.SelectedUserName;
                    }
                }
                else if (eBridge.eBridgeDAQ.StimulatorMode != "Off" && eBridge.Basic.IsAnimalResearch)
                {
                    Values += "        Stim Protocol File:" + BioFeedback.StimProtocolFileName;
                }
                // Upgrade and device messages are appended right after the trailing spaces with no
                // separator between them.
                this.Text = Values + "    ";
                this.Text += eBridge.eBridgeDAQ.UpgradeString;
                this.Text += eBridge.eBridgeDAQ.MessageFromDevice;
            }
            else
                this.Text = "Template is not valid";
        }

        /// <summary>
        /// Resets page, ID, undo and edit state, hides the tool panel, rebuilds the default channel
        /// names, reads the template through TemplateNameInitJson, refreshes the title, stops
        /// acquisition, redraws and finally calls AutomaticSave. ShortCutFlag is 0 while this runs
        /// and 1 when it ends.
        /// </summary>
        public void OpenTemplate()
        {
            BioFeedback.PageNumber = 1;
            BioFeedback.IDcount = 0;
            // A fresh 1000-slot storage with IDcount back at 0, so unit IDs from the previous
            // template are discarded.
            BioFeedback.UnitIDStorage = new int[1000];
            BioFeedback.ShortCutFlag = 0;
            BioFeedback.EditMode = false;
            // Opening any template leaves both the current edit mode and the global edit
            // permission switched off.
            eBridge.Basic.EditEnable = false;

            if (BioFeedback.ToolPanel != null)
            {
                BioFeedback.ToolPanel.Visiblity(false);
                BioFeedback.ToolPanel.Clear();
                BioFeedback.ToolPanel.Refresh();
            }

            eBridge.eBridgeDAQ.IsToyBTActive = false;
          


            // Resizes and fills ChannelsStringArray with plain names, e.g. a count of 3 gives
            // {"Ch1", "Ch2", "Ch3"}, replacing any names held before. A count of 0 leaves it
            // empty, and a negative count makes Array.Resize throw.
            System.Array.Resize(ref eBridge.Basic.ChannelsStringArray, eBridge.Basic.NumberofMachineActiveChannels);
            for (int i = 0; i < eBridge.Basic.ChannelsStringArray.Length; i++)
            {
                eBridge.Basic.ChannelsStringArray[i] = "Ch" + Convert.ToString(i + 1);
            }   

            // ShowTitle runs after this call, so the title reflects whatever HaveProtocol and
            // ProtocolFileName hold once the template has been read.
            BioFeedBack1.TemplateNameInitJson();



            ShowTitle();
            eBridge.eBridgeDAQ.Stop(); //Reset data Headers

            // Gives the undo list 1000 fresh slots and resets the counter, through
            // Program.valdeLioForm1, which is expected to be this same form.
            Program.valdeLioForm1.BioFeedBack1.UnDoList = new BioFeedback.UnDo[1000];
            BioFeedback.UnDo.UnDoCounter = 0;
            // Any exception thrown while drawing is swallowed, so the shortcut flag is still set
            // and the automatic save still runs.
            try
            {
                Program.valdeLioForm1.BioFeedBack1.DrawLines(Program.valdeLioForm1.Graph);
            }
            catch { }
            BioFeedback.ShortCutFlag = 1;
            Program.valdeLioForm1.BioFeedBack1.AutomaticSave();
        }
        /// <summary>
        /// Asks for a file name, writes a minimal template with one PLAYBOX panel on page 0 and one
        /// page named "1", then opens it. ".SBT" is always appended to the name the dialog returns.
        /// </summary>
        public void newProtocolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (eBridge.Basic.PasswordValid[eBridge.Basic.valdeLio] == 1)
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.InitialDirectory = BioFeedback.ProtocolPath;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    BioFeedback.ProtocolFileName = saveFileDialog1.FileName + ".SBT";
                    // Positions are stored as fractions of the form size. For a 1004 x 662 form: Y
                    // = 3/662 ≈ 0.0045, H = 20/662 ≈ 0.030, X = 300/1004 ≈ 0.299 and W ≈ 0.701, a
                    // 20-pixel strip from x = 300 to the right edge, 3 pixels from the top.
                    // Convert.ToString follows the current culture's decimal separator.
                    string valueY = Convert.ToString((double)3 / (Program.valdeLioForm1.Height));
                    string valueX = Convert.ToString(1 - (double)300 / (Program.valdeLioForm1.Width));
                    string valueX0 = Convert.ToString((double)300 / (Program.valdeLioForm1.Width));
                    string valueH = Convert.ToString((double)20 / (Program.valdeLioForm1.Height));
                    JObject JO_SBPanel0 = new JObject();
                    JO_SBPanel0.Add("Type", "PLAYBOX");  //1
                    JO_SBPanel0.Add("Page", "0"); //2
                    JO_SBPanel0.Add("X", valueX0);  //3
                    JO_SBPanel0.Add("Y", valueY); //4
                    JO_SBPanel0.Add("H", valueH); //5
                    JO_SBPanel0.Add("W", valueX); //6
                    JObject JO = new JObject();
                    JO.Add("SBPanel0", JO_SBPanel0);
                    JObject JO_P1N = new JObject();
                    JO_P1N.Add("P1Name", "1");
                    JO.Add("PagesNames", JO_P1N);
                    // The version is written as the string "96", and page names live in their own
                    // object keyed as "P1Name".
                    JO.Add("Version", "96");


                    //Write
                    string J = JsonConvert.SerializeObject(JO);
                    using (StreamWriter wrt = File.CreateText(BioFeedback.ProtocolFileName))
                    {
                        wrt.Write(J);
                    };
                    //
                    BioFeedback.ShortCutFlag = 0;
                    OpenTemplate();
                    BioFeedback.ShortCutFlag = 1;
                }
            }
            else
            {
                MessageBox.Show("calbeRel is not activated");
            }
        }

        /// <summary>
        /// Opens a new trace analysis window on each click and stores it in
        /// Program.eTraceAnalysisForm1, replacing the previous reference.
        /// </summary>
        private void eTraceToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (eBridge.Basic.PasswordValid[eBridge.Basic.valdeLio] == 1)
            {
                Program.eTraceAnalysisForm1 = new Analysis.eTraceAnalysisForm();
                Program.eTraceAnalysisForm1.Show();
            }
            else
            {
                MessageBox.Show("calbeRel Analysis is not activated");
            }
        }

        /// <summary>
        /// Opens a new PSTH file chooser on each click once the main activation flag is set.
        /// </summary>
        private void eSpikeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (eBridge.Basic.PasswordValid[eBridge.Basic.valdeLio] == 1)
            {
                OpenPSTH OpenFilesForm = new OpenPSTH();
                OpenFilesForm.Show();
            }
            else
            {
                MessageBox.Show("calbeRel Analysis is not activated");
            }
        }

        private void aboutCalbeRelToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            About About0 = new About();
            About0.Show();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {

        }

        private void BrowseProtocolbutton_Click(object sender, EventArgs e)
        {

        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles edit mode only when activated, a template is loaded and no play is running, then
        /// shows or hides the tool panel and clears and refreshes both panels. While play runs the
        /// toggle is refused and a message box is shown.
        /// </summary>
        public void toolBoxToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            if (eBridge.Basic.PasswordValid[eBridge.Basic.valdeLio] == 1)
            {
                // With no template both checks below fail, so only the message appears.
                if (BioFeedback.HaveProtocol == 0)
                {
                    MessageBox.Show("Open a valid template or create a new one");

                }
                if (BioFeedback.HaveProtocol == 1)
                {
                    int BackUpPageNumber = BioFeedback.PageNumber;
                    {

                        if (!BioFeedback.RunningPlay)
                        {
                            if (eBridge.Basic.PasswordValid[eBridge.Basic.valdeLio] == 1)
                            {

                                BioFeedback.EditMode = !BioFeedback.EditMode;
                              
                                if (BioFeedback.EditMode)
                                {
                                    BioFeedback.ToolPanel.Visiblity(true);
                                }
             
                                else
                                    BioFeedback.ToolPanel.Visiblity(false);

                                // Clearing and refreshing both panels makes the changed edit state
                                // show right away.
                                if (BioFeedback.ToolPanel != null)
                                {
                                    BioFeedback.ToolPanel.Clear();
                                    BioFeedback.ToolPanel.Refresh();
                                }
                                if (BioFeedback.PlayBoxPanel != null)
                                {
                                    BioFeedback.PlayBoxPanel.Clear();
                                    BioFeedback.PlayBoxPanel.Refresh();
                                }

                            }

                        }
                        else
                            MessageBox.Show("calbeRel is not activated");

                    }
                }
            }
            else
            {
                MessageBox.Show("calbeRel is not activated");

            }
        }






        /// <summary>
        /// The Device menu opens the play box settings, which exist only once a template is loaded,
        /// so the HaveProtocol flag is checked first.
        /// </summary>
        private void settingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (eBridge.Basic.PasswordValid[eBridge.Basic.valdeLio] == 1)
            {
                if (BioFeedback.HaveProtocol == 1)
                {
                    BioFeedback.PlayBoxPanel.ShowPlayBoxSetting();
                }
                else
                    MessageBox.Show("Open Template First");
            }
            else
            {
                MessageBox.Show("calbeRel is not activated");
            }
        }

        private void axShockwaveFlash1_Enter(object sender, EventArgs e)
        {

        }

        private void axShockwaveFlash1_Enter_1(object sender, EventArgs e)
        {

        }

        private void axShockwaveFlash2_Enter(object sender, EventArgs e)
        {

        }

        private void axShockwaveFlash2_Enter_1(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Acts on the driver's UpgradeState: at 0 it offers to switch the device into boot mode,
        /// at 2 it either starts the upgrade or sends the device back to its application. Any other
        /// state does nothing.
        /// </summary>
        private void hardwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (eBridge.eBridgeDAQ.UpgradeState == 0)
            {
                DialogResult dialogResult = MessageBox.Show("It seems you are using an absolute version of hardware system." + "\n" + "Do you want to upgrade your system?", "Upgrade", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    // The command text goes straight to the device port; acquisition is stopped
                    // afterwards, and the message tells the user the program will close.
                    eBridge.eBridgeDAQ.WriteToPort("\nJump to Boot\n");
                    MessageBox.Show("Your calbeRel will be closed automatically!" + "\n" + "Please run calbeRel to start upgrading!", "Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // A 200 ms pause on the UI thread separates writing the command from stopping
                    // the driver.
                    System.Threading.Thread.Sleep(200);
                    eBridge.eBridgeDAQ.Stop();
                }
            }
            else if (eBridge.eBridgeDAQ.UpgradeState == 2)
            {
                DialogResult dialogResult = MessageBox.Show("Do you want to upgrade your system?", "Upgrade", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    eBridge.eBridgeDAQ.StartUpgradeDevice();
                }
                else
                {
                    eBridge.eBridgeDAQ.WriteToPort("\nJump to Application\n");
                    MessageBox.Show("Your calbeRel will be closed automatically!", "Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    System.Threading.Thread.Sleep(200);
                    eBridge.eBridgeDAQ.Stop();
                }
            }

        }

        /// <summary>
        /// Sends the boot command with no confirmation or state check, then stops the driver after
        /// the same 200 ms pause.
        /// </summary>
        private void goToBoot_Click(object sender, EventArgs e)
        {

            eBridge.eBridgeDAQ.WriteToPort("\nJump to Boot\n");
            MessageBox.Show("Your calbeRel will be closed automatically!" + "\n", "Boot", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            System.Threading.Thread.Sleep(200);
            eBridge.eBridgeDAQ.Stop();
        }

        /// <summary>
        /// Opens a new hardware window, non-modal, on each click.
        /// </summary>
        private void hardwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_Hardware fhd = new Form_Hardware();

            fhd.Show();
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void stimToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void UpgradeLabel_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// KeyPress fires before the typed key reaches Text, so the length test counts only earlier
        /// characters and the search begins on the third key press. Each qualifying key press runs
        /// a new search.
        /// </summary>
        private void SetUserTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (SetUserTextBox.Text.Count() >= 2)
            {
                SearchInUsers0(SetUserTextBox.Text);
            }
        }

        #region User result on calbeRel

        /// <summary>
        /// Search user in database with updating textbox action
        /// </summary>
        /// <param name="value">name of user as a string with blank between first name and last name</param>
        public string[] SearchInUsers0(string value)
        {
            eBridge.database.UserDatabase userDatabase = new eBridge.database.UserDatabase();
            int[] indexesFirstName = userDatabase.Search(value, "FirstName", true);
            int[] indexesLastName = userDatabase.Search(value, "LastName", true);
            List<int> indexes = new List<int>(indexesFirstName.Length + indexesLastName.Length);
            for (int i = 0; i < indexesFirstName.Length; i++)
            {
                indexes.Add(indexesFirstName[i]);
            }
            for (int i = 0; i < indexesLastName.Length; i++)
            {
                // Duplicates are filtered with a linear Contains, so a record matching both names
                // appears once and keeps its first-name position.
                if (!indexes.Contains(indexesLastName[i]))
                {
                    indexes.Add(indexesLastName[i]);
                }
            }

            string[] devinationStrings = new string[0];
            int countdevinationStrings = 0;
            for (int i = 0; i < indexes.Count; i++)
            {
                // Read is treated as successful when it returns an empty string, after which
                // DBRecord holds that row; records that fail to read are skipped.
                if (userDatabase.Read(indexes[i]) == "")
                {
                    // The result array is resized by one for every hit, so its length always
                    // equals the number of records that read successfully.
                    Array.Resize(ref devinationStrings, countdevinationStrings + 1);
                    devinationStrings[countdevinationStrings] = userDatabase.DBRecord.ID.ToString() + "-" + userDatabase.DBRecord.FirstName + " " +
                    userDatabase.DBRecord.LastName + "-" + userDatabase.DBRecord.userID.ToString();
                    countdevinationStrings += 1;
                }
            }

            return devinationStrings;
        }
        private void SearchInUsers(JObject json)
        {
            bool isUserID;
            if (bool.TryParse(json.GetValue("isUserID").ToString(), out isUserID))
            {
                eBridge.database.UserDatabase userDatabase = new eBridge.database.UserDatabase();
                if (isUserID)
                {
                    ulong userID;
                    if (ulong.TryParse(json.GetValue("value").ToString(), out userID))
                    {
                        int[] indexes = userDatabase.Search(userID, "userID", true);
                        for (int i = 0; i < indexes.Length; i++)
                        {
                            if (userDatabase.Read(indexes[i]) == "")
                            {
                            }
                        }
                    }
                }
                else
                {
                    string value = json.GetValue("value").ToString();
                    int[] indexesFirstName = userDatabase.Search(value, "FirstName", true);
                    int[] indexesLastName = userDatabase.Search(value, "LastName", true);
                    List<int> indexes = new List<int>(indexesFirstName.Length + indexesLastName.Length);
                    for (int i = 0; i < indexesFirstName.Length; i++)
                    {
                        indexes.Add(indexesFirstName[i]);
                    }
                    for (int i = 0; i < indexesLastName.Length; i++)
                    {
                        if (!indexes.Contains(indexesLastName[i]))
                        {
                            indexes.Add(indexesLastName[i]);
                        }
                    }
                    for (int i = 0; i < indexes.Count; i++)
                    {
                        if (userDatabase.Read(indexes[i]) == "")
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Joins first and last name, leaving out any part that starts with four spaces, then
        /// returns the name plus the userID. "Ann" with a blank last name and ID 42 gives "Ann 42";
        /// a blank first name with "Lee" gives " Lee 42", with a leading space.
        /// </summary>
        private string SendTemoUser0(eBridge.database.UserDatabase userDatabase)
        {
            string name = "";
            if (!userDatabase.DBRecord.FirstName.StartsWith("    "))
            {
                name += userDatabase.DBRecord.FirstName;
            }
            if (!userDatabase.DBRecord.LastName.StartsWith("    "))
            {
                name += " " + userDatabase.DBRecord.LastName;
            }
            ulong userID = userDatabase.DBRecord.userID;
            JObject request = new JObject();
            request.Add("msgtype", "tempusers");
            request.Add("name", name);
            request.Add("userID", userID);
            request.Add("ID", userDatabase.DBRecord.ID);

            return (name + " " + userID.ToString());
        }

        /// <summary>
        /// Reads "value" as a numeric userID; non-numeric text returns an empty string. Otherwise
        /// the matching rows go to SendUserDataToClient0 with message type "useraddsearch".
        /// </summary>
        public string SearchInUsersCompleteResponse0(JObject json)
        {
            string returnValue = "";
            ulong userID;
            if (ulong.TryParse(json.GetValue("value").ToString(), out userID))
            {
                eBridge.database.UserDatabase userDatabase = new eBridge.database.UserDatabase();
                int[] indexes = userDatabase.Search(userID, "userID", true);
                returnValue = SendUserDataToClient0(indexes, "useraddsearch");
            }
            return returnValue;
        }

        /// <summary>
        /// Show all users that are in database; Usually unusded method
        /// </summary>
        /// <returns>Return array of strings that it's elements are in this pattern[ID-Name-PatientID]</returns>
        public string[] ShowAllUsers()
        {

            // Walks every row index below GetCurrentRow(), reads each one and keeps only rows
            // whose Read returns an empty string, in the same "ID-First Last-userID" form as
            // SearchInUsers0.
            eBridge.database.UserDatabase userDatabase = new eBridge.database.UserDatabase();
            int countvalues = 0;
            string[] values = new string[0];
            for (int i = 0; i < userDatabase.GetCurrentRow(); i++)
            {
                if (userDatabase.Read(i) == "")
                {
                    Array.Resize(ref values, countvalues + 1);
                    values[countvalues] = userDatabase.DBRecord.ID.ToString() + "-" + userDatabase.DBRecord.FirstName + " " +
                    userDatabase.DBRecord.LastName + "-" + userDatabase.DBRecord.userID.ToString();
                    countvalues += 1;
                }
            }

            return values;

        }

        /// <summary>
        /// Builds one JSON object per readable record, but returnValue is overwritten on each pass,
        /// so the result is the JSON of the last readable index; no indexes, or none readable,
        /// gives "". Blank-padded text fields are sent as a single space.
        /// </summary>
        private string SendUserDataToClient0(int[] indexes, string msgtype)
        {
            eBridge.database.UserDatabase userDatabase = new eBridge.database.UserDatabase();
            string returnValue = "";
            if (indexes.Length != 0)
            {
                for (int i = 0; i < indexes.Length; i++)
                {
                    if (userDatabase.Read(indexes[i]) == "")
                    {

                        JObject request = new JObject();
                        request.Add("msgtype", msgtype);
                        string firstname;
                        // FirstName counts as blank only when it starts with five spaces, while
                        // last name, address and complaint use four.
                        if (userDatabase.DBRecord.FirstName.StartsWith("     "))
                        {
                            firstname = " ";
                        }
                        else
                        {
                            firstname = userDatabase.DBRecord.FirstName;
                        }
                        string lastname;
                        if (userDatabase.DBRecord.LastName.StartsWith("    "))
                        {
                            lastname = " ";
                        }
                        else
                        {
                            lastname = userDatabase.DBRecord.LastName;
                        }
                        string handedness;
                        string address;
                        if (userDatabase.DBRecord.Address.StartsWith("    "))
                        {
                            address = " ";
                        }
                        else
                        {
                            address = userDatabase.DBRecord.Address;
                        }
                        string chief;
                        if (userDatabase.DBRecord.chiefComplaint.StartsWith("    "))
                        {
                            chief = " ";
                        }
                        else
                        {
                            chief = userDatabase.DBRecord.chiefComplaint;
                        }
                        // Handedness 0 is sent as "c" and every other value as "r"; further down,
                        // gender 1 becomes "m" and every other value "f".
                        if (userDatabase.DBRecord.handedness == 0)
                        {
                            handedness = "c";
                        }
                        else
                        {
                            handedness = "r";
                        }
                        string tech;
                        JArray drugs = new JArray();
                        eBridge.database.DrugsDatabase drugsDatabase = new eBridge.database.DrugsDatabase();
                        // The record keeps drug IDs; each is looked up in the drugs database and
                        // only readable entries add their name, in stored order. Medical history
                        // is resolved the same way through the sickness database.
                        for (int j = 0; j < userDatabase.DBRecord.drugs.Length; j++)
                        {
                            if (drugsDatabase.Read(userDatabase.DBRecord.drugs[j]) == "")
                            {
                                drugs.Add(drugsDatabase.DBRecord.name);
                            }
                        }

                        eBridge.database.SicknessDatabase sicknessDatabase = new eBridge.database.SicknessDatabase();
                        JArray medicalHistory = new JArray();
                        for (int k = 0; k < userDatabase.DBRecord.medicalHistory.Length; k++)
                        {
                            if (sicknessDatabase.Read(userDatabase.DBRecord.medicalHistory[k]) == "")
                            {
                                medicalHistory.Add(sicknessDatabase.DBRecord.name);
                            }
                        }

                        eBridge.database.TechnicianDatabase technicianDatabase = new eBridge.database.TechnicianDatabase();
                        tech = "";
                        // The technician name stays empty when the stored techID does not read.
                        if (technicianDatabase.Read(userDatabase.DBRecord.techID) == "")
                        {
                            tech = technicianDatabase.DBRecord.name;
                        }
                        request.Add("ID", userDatabase.DBRecord.ID);
                        request.Add("fname", firstname);
                        request.Add("lname", lastname);
                        request.Add("address", address);
                        request.Add("hand", handedness);
                        request.Add("age", userDatabase.DBRecord.age);
                        request.Add("tel", userDatabase.DBRecord.telephone);
                        request.Add("userID", userDatabase.DBRecord.userID);
                        request.Add("medicalhistory", medicalHistory);
                        request.Add("drugs", drugs);
                        request.Add("status", userDatabase.DBRecord.Status);
                        request.Add("tech", tech);
                        if (userDatabase.DBRecord.gender == 1)
                        {
                            request.Add("gender", "m");
                        }
                        else
                        {
                            request.Add("gender", "f");
                        }
                        request.Add("chief", chief);


                        returnValue = JsonConvert.SerializeObject(request);
                    }
                }
            }
            else
            {

            }
            return returnValue;
        }
        /// <summary>
        /// Validates the input, fills a user record from the JSON and either adds it or updates the
        /// row that already has the same userID, then makes it the selected user. The userID must
        /// be present and numeric, and the technician name must exist, or a message is shown and
        /// nothing is stored.
        /// </summary>
        public void AddUser0(JObject json)
        {
            string fname, lname, address, chief;
            long tel = -1;
            ulong userID = 0;
            Int16 age;
            Byte hand = 0;
            if (json.GetValue("userID").ToString() != "")
            {
                if (!ulong.TryParse(json.GetValue("userID").ToString(), out userID))
                {
                    MessageBox.Show("Enter a valid ID");
                    return;
                }
                byte gender;
                eBridge.database.UserDatabase userDatabase = new eBridge.database.UserDatabase();
                // Row index of an existing user with this userID, or -1; it decides between add
                // and update below.
                int find = userDatabase.Find(userID, "userID");
                string tech = json.GetValue("tech").ToString();
                eBridge.database.TechnicianDatabase technicianDatabase = new eBridge.database.TechnicianDatabase();
                int techID = technicianDatabase.Find(tech, "name");
                if (techID > -1)
                {
                    fname = json.GetValue("fname").ToString();
                    lname = json.GetValue("lname").ToString();
                    address = json.GetValue("address").ToString();
                    chief = json.GetValue("chief").ToString();

                    // TryParse writes 0 on failure, so a bad telephone becomes 0 rather than the
                    // initial -1, and a bad age becomes 0.
                    long.TryParse(json.GetValue("tel").ToString(), out tel);
                    Int16.TryParse(json.GetValue("age").ToString(), out age);
                    if (json.GetValue("gender").ToString() == "m")
                    {
                        gender = 1;
                    }
                    else
                    {
                        gender = 0;
                    }
                    // Drugs and history arrive as comma-separated ID lists; an empty value splits
                    // into one empty element.
                    string[] drugs = json.GetValue("drugs").ToString().Split(',');
                    string[] medicalHistory = json.GetValue("medicalhistory").ToString().Split(',');
                    // Only "l" maps to 0; any other hand value, including an empty one, stores 1.
                    if (json.GetValue("hand").ToString() == "l")
                    {
                        hand = 0;
                    }
                    else
                    {
                        hand = 1;
                    }

                    if (fname == null)
                    {
                        fname = "";
                    }
                    if (lname == null)
                    {
                        lname = "";
                    }
                    if (address == null)
                    {
                        address = "";
                    }


                    eBridge.database.UserDatabase userDatabase0 = new eBridge.database.UserDatabase();
                    userDatabase0.DBRecord.FirstName = fname;
                    userDatabase0.DBRecord.LastName = lname;
                    userDatabase0.DBRecord.Address = address;
                    userDatabase0.DBRecord.telephone = tel;
                    userDatabase0.DBRecord.userID = userID;
                    userDatabase0.DBRecord.age = age;
                    userDatabase0.DBRecord.handedness = hand;
                    userDatabase0.DBRecord.gender = gender;
                    userDatabase0.DBRecord.chiefComplaint = chief;
                    userDatabase0.DBRecord.techID = techID;
                    // Copies at most DBRecord.drugs.Length IDs and ignores the rest. An entry of
                    // "-1" leaves its slot as it was, while a non-numeric entry parses to 0 and is
                    // stored as 0, because TryParse resets val on failure.
                    for (int i = 0; i < drugs.Length; i++)
                    {
                        if (i < userDatabase0.DBRecord.drugs.Length)
                        {
                            Int16 val = -1;
                            Int16.TryParse(drugs[i], out val);
                            if (val != -1)
                            {
                                userDatabase0.DBRecord.drugs[i] = val;
                            }
                        }
                    }
                    for (int i = 0; i < medicalHistory.Length; i++)
                    {
                        if (i < userDatabase0.DBRecord.medicalHistory.Length)
                        {
                            Int16 val = -1;
                            Int16.TryParse(medicalHistory[i], out val);
                            if (val != -1)
                            {
                                userDatabase0.DBRecord.medicalHistory[i] = val;
                            }
                        }
                    }
                    // A new user is added; Add returns -1 on failure, otherwise the new line is
                    // appended to the open user form's list and selected.
                    if (find == -1)
                    {
                        int IndexOfAdd = userDatabase0.Add();
                        if (IndexOfAdd == -1)
                            MessageBox.Show("User is not added");
                        else
                        {
                            if (AddUserForm1 != null)
                            {
                                AddUserForm1.listBox1.Items.Add(userDatabase0.DBRecord.ID.ToString() + "-" + userDatabase0.DBRecord.FirstName + " " +
                                   userDatabase0.DBRecord.LastName + "-" + userDatabase0.DBRecord.userID.ToString());
                                AddUserForm1.listBox1.SetSelected(AddUserForm1.listBox1.Items.Count - 1, true);
                            }
                        }

                    }
                    else
                    {
                        // An update renames the user's recording folder when the name changes:
                        // with the old name "Ann"+"Lee" and the new "Anna"+"Lee", the folder
                        // "<digits>-AnnLee" under recordedfiles moves to "<digits>-AnnaLee", only
                        // when the old folder exists and the new one does not.
                        eBridge.database.UserDatabase tempUserDatabase = new eBridge.database.UserDatabase();
                        tempUserDatabase.Read(find);
                        string lastFolderName = eBridge.Basic.working_path + "\\recordedfiles" + "\\" +
      eBridge.database.FilesUtility.Get4DigitsNumber(find) + "-" + tempUserDatabase.DBRecord.FirstName + tempUserDatabase.DBRecord.LastName;
                        string newFolderName = eBridge.Basic.working_path + "\\recordedfiles" + "\\" +
                            eBridge.database.FilesUtility.Get4DigitsNumber(find) + "-" + fname + lname;
                        if (Directory.Exists(lastFolderName) && !Directory.Exists(newFolderName))
                        {
                            Directory.Move(lastFolderName, newFolderName);
                        }
                        userDatabase0.Update(find);
                        // The database row index doubles as the list index, so this relies on
                        // listBox1 listing users in row order.
                        AddUserForm1.listBox1.Items[find] = userDatabase0.DBRecord.ID.ToString() + "-" + userDatabase0.DBRecord.FirstName + " " +
                                   userDatabase0.DBRecord.LastName + "-" + userDatabase0.DBRecord.userID.ToString();
                        AddUserForm1.listBox1.SetSelected(find, true);

                    }
                    // The added or updated user becomes the current one, passing its ID and "First
                    // Last" to SetDefaultUser.
                    JObject JO_SBPanel0 = new JObject();
                    JO_SBPanel0.Add("ID", userDatabase0.DBRecord.ID.ToString());  //1
                    JO_SBPanel0.Add("Name", userDatabase0.DBRecord.FirstName + " " + userDatabase0.DBRecord.LastName); //3

                    Program.valdeLioForm1.SetDefaultUser(JO_SBPanel0);
                }
                else
                    MessageBox.Show("Enter a valid tech");
            }
            else
                MessageBox.Show("Fill out the ID section");
        }



        /// <summary>
        /// Adds a technician only when searching by name, with the last argument false, returns no
        /// index, so an existing name is not added twice.
        /// </summary>
        public void AddTechnician(JObject json)
        {
            string name = json.GetValue("name").ToString();
            eBridge.database.TechnicianDatabase technicianDatabase = new eBridge.database.TechnicianDatabase();
            technicianDatabase.DBRecord.name = name;
            int[] indexes = technicianDatabase.Search(name, "name", false);
            if (indexes.Length == 0)
            {
                int ID = technicianDatabase.Add();
                if (ID == -1)
                {

                }
                else
                {

                }
            }
            else
            {

            }
        }

        /// <summary>
        /// Sets the current user and technician together: the user row index found by patientID
        /// goes to Basic.userID and the first technician found by name goes to Basic.techID. Both
        /// are set only when both are found, and any parse or lookup exception leaves them
        /// unchanged.
        /// </summary>
        private void SetTechAndPatient(JObject json)
        {
            try
            {
                ulong userID = ulong.Parse(json.GetValue("patientID").ToString());
                eBridge.database.UserDatabase userDatabase = new eBridge.database.UserDatabase();
                int userIndex = userDatabase.Find(userID, "userID");
                if (userIndex > -1)
                {
                    string name = json.GetValue("tech").ToString();
                    eBridge.database.TechnicianDatabase technicianDatabase = new eBridge.database.TechnicianDatabase();
                    int[] indexes = technicianDatabase.Search(name, "name", false);
                    if (indexes.Length != 0)
                    {
                        eBridge.Basic.userID = userIndex;
                        eBridge.Basic.techID = indexes[0];
                    }
                    else
                    {

                    }
                }
                else
                {

                }
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Makes the user described by "ID" and "Name" the current one. int.TryParse writes 0 on
        /// failure, so a non-numeric ID selects 0, and only the text "-1" leaves the current user
        /// unchanged.
        /// </summary>
        public void SetDefaultUser(JObject json)
        {
            int id = -1;
            string name = json.GetValue("Name").ToString();
            int.TryParse(json.GetValue("ID").ToString(), out id);
            if (id != -1)
            {
                eBridge.Basic.userID = id;
                eBridge.Basic.SelectedUserName = name;
            }
            else
            {

            }
        }


        #endregion


        /// <summary>
        /// A new user form on each click; AddUser0 writes into this latest instance through
        /// AddUserForm1.
        /// </summary>
        private void setUserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddUserForm1 = new calbeRel.valdeLio.Forms.AddUserForm();
            AddUserForm1.Show();
        }

        /// <summary>
        /// Looks up the technician by name with Find; a match sets the global techID to its index,
        /// and -1 shows a message while the previous techID stays.
        /// </summary>
        public void SetTechnician(JObject json)
        {
            string name = json.GetValue("tech").ToString();
            eBridge.database.TechnicianDatabase technicianDatabase = new eBridge.database.TechnicianDatabase();
            int index = technicianDatabase.Find(name, "name");
            if (index > -1)
                eBridge.Basic.techID = index;
            else
                MessageBox.Show("Select a valid Technician");
        }

        private void stimulatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProtocolForm protocolForm = new ProtocolForm();
            protocolForm.Show();
        }

        private void aboutCalbeRelToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void aboutCalbeRel2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About abt = new About();
            abt.Show();
        }

        /// <summary>
        /// The Help menu's Hardware Update item calls this handler, and that item starts hidden. It
        /// follows the same UpgradeState rules as hardwareUpdateToolStripMenuItem_Click.
        /// </summary>
        private void hardwareUpdate2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (eBridge.eBridgeDAQ.UpgradeState == 0)
            {
                DialogResult dialogResult = MessageBox.Show("It seems you are using an absolute version of hardware system." + "\n" + "Do you want to upgrade your system?", "Upgrade", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    eBridge.eBridgeDAQ.WriteToPort("\nJump to Boot\n");
                    MessageBox.Show("Your calbeRel will be closed automatically!" + "\n" + "Please run calbeRel to start upgrading!", "Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    System.Threading.Thread.Sleep(200);
                    eBridge.eBridgeDAQ.Stop();
                }
            }
            else if (eBridge.eBridgeDAQ.UpgradeState == 2)
            {
                DialogResult dialogResult = MessageBox.Show("Do you want to upgrade your system?", "Upgrade", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    eBridge.eBridgeDAQ.StartUpgradeDevice();
                }
                else
                {
                    eBridge.eBridgeDAQ.WriteToPort("\nJump to Application\n");
                    MessageBox.Show("Your calbeRel will be closed automatically!", "Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    System.Threading.Thread.Sleep(200);
                    eBridge.eBridgeDAQ.Stop();
                }
            }
        }

        /// <summary>
        /// Uses its own activation slot, eTraceEx, and switches the global calbeRelMode before the
        /// experiment window is created.
        /// </summary>
        private void eTraceExperimentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (eBridge.Basic.PasswordValid[eBridge.Basic.eTraceEx] == 1)
            {
                eBridge.Basic.calbeRelMode = eBridge.Basic.calbeRelModes.eTraceEx;
                eTraceExperimentForm1 = new global::Experiment.eTraceExperimentForm();
                eTraceExperimentForm1.Show();
            }
            else
            {
                MessageBox.Show("eTrace is not activated");
            }
        }

        /// <summary>
        /// Checked against the eSpikeEx activation slot; the mode is switched to eSpikeEx before
        /// the window opens.
        /// </summary>
        private void eSpikeExperimentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (eBridge.Basic.PasswordValid[eBridge.Basic.eSpikeEx] == 1)
            {
                eBridge.Basic.calbeRelMode = eBridge.Basic.calbeRelModes.eSpikeEx;
                eSpike1 = new global::Experiment.eSpike();
                eSpike1.Show();
            }
            else
            {
                MessageBox.Show("eSpike is not activated");
            }
        }

        /// <summary>
        /// Sets the mode and replaces Program.eSorter1 with a new window, with no activation check.
        /// </summary>
        private void eSorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            eBridge.Basic.calbeRelMode = eBridge.Basic.calbeRelModes.eSor;
            Program.eSorter1 = new global::Experiment.OldeSorter2();
            Program.eSorter1.Show();
        }

        /// <summary>
        /// Takes the deployment's version when the program runs as a network-deployed application,
        /// otherwise the version of the executing assembly.
        /// </summary>
        private void softwareUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string currentVersion = ApplicationDeployment.IsNetworkDeployed
            ? ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString()
            : System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
        /// <summary>
        /// Makes sure the browser emulation setting under the current user has a DWORD value for
        /// appName. A missing key shows a message and returns; a value already reading 8000 is left
        /// alone; a missing or empty value is written; any other existing value is kept. The key is
        /// closed in finally.
        /// </summary>
        private void SetIE8KeyforWebBrowserControl(string appName)
        {
            Microsoft.Win32.RegistryKey Key = null;
            try
            {
                // For 64 bit machine
                if (Environment.Is64BitOperatingSystem)
                    Key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", true);
                else  //For 32 bit machine
                    Key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", true);
                // If the path is not correct or
                // If user't have priviledges to access registry
                if (Key == null)
                {
                    MessageBox.Show("Application Settings Failed - Address Not found");
                    return;
                }

                // Convert.ToString turns a missing value into an empty string, which the
                // IsNullOrEmpty test below treats as absent.
                string FindAppkey = Convert.ToString(Key.GetValue(appName));

                //Check if key is already present for 8000(Decimal code for 8000)
                if (FindAppkey == "8000")
                {
                    Key.Close();
                    return;
                }

                //If key is not present add the key , Kev value 8000- Decimal
                if (string.IsNullOrEmpty(FindAppkey))
                    Key.SetValue(appName, unchecked((int)0x1F40), Microsoft.Win32.RegistryValueKind.DWord);

                // check for the key after adding
                FindAppkey = Convert.ToString(Key.GetValue(appName));

            }
            catch (Exception ex)
            {
                MessageBox.Show("Application Settings Failed");
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close the Registry
                if (Key != null)
                    Key.Close();
            }

        }



        /// <summary>
        /// Checks connectivity first, then sets the browser setting for "calbeRel.exe", which takes
        /// effect only if it matches the running executable's file name, and opens the support
        /// window.
        /// </summary>
        private void onlineSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (online_import.IsConnectedToInternet())
            {
                SetIE8KeyforWebBrowserControl("calbeRel.exe");
                calbeRel.valdeLio.Forms.support_online SupOnline = new calbeRel.valdeLio.Forms.support_online();
                SupOnline.Show();
            }
            else
            {
                MessageBox.Show("The Internet is not connected or there is a problem connecting to the server.", "Connection error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }



        }

        private void vRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_VR fvr = new Form_VR();
            fvr.Show();
        }

        private void valdeLioStoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_valdeLio_Store form_valdeLio_Store = new Form_valdeLio_Store();
            form_valdeLio_Store.Show();
        }

        private void setingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            calbeRel.valdeLio.Forms.FRM_Setting frmset = new calbeRel.valdeLio.Forms.FRM_Setting();
            frmset.Show();
        }

        /// <summary>
        /// Lists the current user's report records as "ID-&lt;date&gt;," strings, walking the
        /// search hits from the last index to the first and skipping rows that fail to read or have
        /// a non-zero DeletedStatus. For hits {3, 8} the entry for 8 comes first; with no hits the
        /// result is one empty string.
        /// </summary>
        public string[] GetUserFiles()
        {
            string[] value = { "" };
            try
            {
                int[] indexes;
                eBridge.database.ReportDatabase reportDatabase = new eBridge.database.ReportDatabase();
                // Searches by the global eBridge.Basic.userID, so the list follows whichever user
                // was last selected.
                indexes = reportDatabase.Search(eBridge.Basic.userID, "userID", false);
                int counter = 30;
                if (indexes.Length < counter)
                {
                    counter = indexes.Length;
                }
                List<string> values = new List<string>(indexes.Length);
                int valcount = 0;
                for (int i = indexes.Length - 1; i >= 0; i--)
                {
                    if (reportDatabase.Read(indexes[i]) == "")
                    {
                        if (reportDatabase.DBRecord.DeletedStatus == 0)
                        {
                            // The array starts with one empty slot, so the first kept report
                            // overwrites it and each later one grows the array by one.
                            Array.Resize(ref value, valcount + 1);
                            value[valcount] = reportDatabase.DBRecord.ID.ToString() + "-" + reportDatabase.ShowDateTime(reportDatabase.DBRecord.Date) + ",";
                            valcount += 1;
                        }
                    }
                }    
            }
            catch { }
            // Any exception is swallowed, so the caller gets whatever entries were gathered before
            // it, or the single empty string.
            return value;
        }


    }
}
