/*
 * Configures one display and analysis panel from a saved protocol and places it on screen. Init
 * passes either the old "Key=Value" lines or a JSON object to the matching Init0. Init0 reads
 * every setting through the DecodeComand overloads into this panel's fields, takes a panel number
 * and a unique ID from counters reached through BioFeedback, turns the signal channel into a
 * zero-based index and builds a PictureBox hosted either on form1 or inside
 * Program.valdeLioForm1.PicBox. form1 must be assigned before Init0 runs: the text path always
 * reads its size, while the JSON path treats a null form1 as a headless panel sized from
 * Basic.Width and Basic.Height and stops before any control is made. Mouse hit tests, text drawing
 * on Graph and moves all act on the fields Init0 leaves behind, and NewThread only prepares
 * PanelThread for ThreadFunction without starting it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Media;
using System.Globalization;
using Accord.Math;
using System.IO.Ports;
using Newtonsoft.Json.Linq;
using System.IO;
using eBridge;

namespace calbeRel
{
    /// <summary>
    /// "SBPanel", This class is a revolutionary structure method in BioFeedback Systems which convert any parts of signal analysis to the panel object.
    /// Each SBPanel can serve as an independent and completly separated signal analyzer unit.
    /// It also is capable to draw its output on the form panel, in small to large sizes, and customizable colors.
    /// </summary>
    public partial class SBPanel
    {
        /// <summary>
        /// These two array are containing folder and their file names 
        /// </summary>
        public static string[] StateFolders;
        public static string[][] StateFiles;
        public Sorting sorting;
        public SortingAuto sortingAuto;
        public const double Slope = 26.5;
        public const double Intercept = -185;
        public double MinValue = 0;
        public int MinTime = 0;
        /// <summary>
        /// Default cluster count, replaced by the "ClusterNumbers" entry in either configuration
        /// format.
        /// </summary>
        public int NumberOfAutoClusters = 8;
        /// <summary>
        /// Two entries, filled from the "AnalyzeThreshold0" and "AnalyzeThreshold1" keys
        /// respectively.
        /// </summary>
        public int[] AnalyzeThreshold = new int[2];
        public string AnalyzeMode = "Bands";
        /// <summary>
        /// Set to the page that is current when Init0 runs; the JSON "Page" key can override it,
        /// and the result decides whether the PictureBox starts visible.
        /// </summary>
        public int PageNumber = 0;
        public int[] ScopeThreshold = new int[2];
        public string OutputFileType = "";
        public string AudioMode;
        /// <summary>
        /// Integer flag read from the "IsResultText" key; kept as an int, not a bool, so the
        /// configuration value is copied as written.
        /// </summary>
        public int IsResultText = 0;
        public TextBox[] TextBoxArray;
        public Movie Movie1;
        public Music Music1;
        public SB_valdeLio valdeLio1;
        public Flash Flash1;
        /// <summary>
        /// Receives VerticalScale, HorizentalScale and SignalVerticalOffset from the configuration;
        /// PrintProperties1 below is a separate instance that Init0 does not fill.
        /// </summary>
        public DisplayProperties DisplayProperties1 = new DisplayProperties();
        public DisplayProperties PrintProperties1 = new DisplayProperties();
        public double PicturesXposition = 0;
        public double PicturesYposition = 0;
        public double PicturesSize = 10;
        /// <summary>
        /// Kept as text exactly as read from the "FolderIdxs" and "PictureIdxs" keys; both default
        /// to "0".
        /// </summary>
        public string FolderIdxs = "0";
        public string PictureIdxs = "0";
        public RubyGames RubyGame1;
        public Animation Anim1;
        public WebBrowser webBrowser1;
        public Microsoft.Toolkit.Forms.UI.Controls.WebView webview1;
        public STATE State1;
        public double Amplitude;
        public EEGPoints QEEGPoints;
        public Color[] VerticalLineStyle;
        public Color[] HorizontalLineStyle;
        public string DataStream = "";
        public string PanelMode = "Real Time";
        public string ViewGroup = "";
        /// <summary>
        /// Fixed room for 1000 result strings, with ResultNumber as the matching counter.
        /// </summary>
        public string[] ResultText = new string[1000];
        public int ResultNumber = 0;
        public string HistogramType = "PSTH";
        public double PSTH_Hscale = 1;
        public double PSTH_Vscale = 1;
        int ActiveCluster = 0;
        public string GameType = "MUSIC";
        public int MovieStartTime = 0;
        public int ScoreCounter = 0;
        public string SignalType = "Others";
        /// <summary>
        /// Starts at -1 so that the first write position can be told apart from index 0.
        /// </summary>
        public int LastWritePointer = -1;
        /// <summary>
        /// Comma-separated band labels, most with a frequency range in parentheses; the last label
        /// has no range.
        /// </summary>
        public string BandNames = "Delta(1-4),Theta(4-8),ThAlpha(6-10),Alpha(8-12),LowAlPha(8-10),HighAlpha(10-12),Mu(8-13),SMR(12-15),Beta(12-35),LowBeta(13-21),LowBeta2(16-21),Beta1(15-18),Beta2(18-22),Beta3(22-26),Beta4(26-30),Beta5(30-35),HighBeta(20-32),Gama(35-100),LowArtifact(1-2),HighArtifact(43-59),AlphaTheta";
        public string ResultTextName = "None";
        /// <summary>
        /// Created by Init0 at Xposition/Yposition with Width x Height; it stays null for a
        /// headless JSON panel.
        /// </summary>
        public PictureBox PicBox;
        public Bitmap BMP;
        /// <summary>
        /// Drawing surface used by both AddText overloads; it must be set before they are called.
        /// </summary>
        public Graphics Graph;
        public Bitmap Bitmap2;
        public Graphics Graph2;
        /// <summary>
        /// Filled by NewThread; null when ExistanceStatus is 2.
        /// </summary>
        public Thread PanelThread;
        public static string ChannelsString;
        public System.Windows.Forms.Form form1;
        public Toys Toys1;
        public int X1, Y1;
        /// <summary>
        /// Filter objects whose cutoffs come from LPFCutoff and HPFCutoff.
        /// </summary>
        public SB_Filter.Filter LPF;
        public SB_Filter.Filter HPF;
        /// <summary>
        /// Four outer slots whose inner arrays start null until something assigns them.
        /// </summary>
        public SBPanel[][] LogicPanels = new SBPanel[4][];
        public Bitmap cropped;
        public calbeRelExpression Offline_Experssion;
        public int OffsetCounter = 0;
        /// <summary>
        /// Created with the panel, so its fixed-size arrays exist before any configuration is read.
        /// </summary>
        public calbeRel.EventInfo EventInfo1 = new calbeRel.EventInfo();

        /// <summary>
        /// Constructor
        /// </summary>
        public SBPanel()
        {
        }
        /// <summary>
        /// This function in not using in the Probe Code, however its function is using in the TransferForms class for individual object manipulation from the outside like debugging
        /// </summary>
        /// <param name="X">horizental location</param>
        /// <param name="Y">vertical location</param>
        /// <returns></returns>
        public bool CheckMousePosition(int X, int Y)
        {
            // The test compares the global page with this panel's PanelNumber, not with its
            // PageNumber field; when they differ the point never counts as inside.
            if (BioFeedback.PageNumber == PanelNumber)
            {
                // Bounds are strict, so a point exactly on an edge is outside: with Xposition 100
                // and Width 150, X from 101 to 249 passes and 100 or 250 fails.
                if (X > Xposition && X < Xposition + Width
                    && Y > Yposition && Y < Yposition + Height)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        private double Hrv_Avg_BPM = 0;
        private double Old_Avg = 0;
        private double MSigma2 = 0;
        private double Sigma2 = 0;
        /// <summary>
        /// Evaluates to 2 / 100² = 0.0002.
        /// </summary>
        private double sigma2Invers = 2 / Math.Pow(100, 2);

        /// <summary>
        /// Hit-tests a point given relative to the panel (it compares against 0, Width and Height,
        /// not Xposition and Yposition), sets form1.Cursor to match and returns a zone name; the
        /// result is "" when the panel's number is not the current page or when no zone matches.
        /// </summary>
        public string CheckMouseLocation(int x, int y)
        {
            string Flag = "";
            if (BioFeedback.PageNumber == PanelNumber)
            {
                // Each edge zone is a band 10 px wide on both sides of the edge, so it reaches 10
                // px outside the panel as well as inside.
                int section = 10;
                // Right edge: x strictly between Width-10 and Width+10; the y tests then pick a
                // corner or the plain side.
                if (x > Width - section && x < Width + section)
                {
                    if (y > Height - section && y < Height + section)
                    { form1.Cursor = Cursors.SizeNWSE; Flag = "RightDown"; }
                    else if (y > -section && y < section)
                    { form1.Cursor = Cursors.SizeNESW; Flag = "RightUP"; }
                    else { form1.Cursor = Cursors.SizeWE; Flag = "Right"; }
                }
                // The blocks run in turn and later ones overwrite Flag and the cursor, so for a
                // point in several zones the last matching block decides the result.
                if (x > -section && x < section)
                {
                    if (y > Height - section && y < Height + section)
                    { form1.Cursor = Cursors.SizeNESW; Flag = "LeftDown"; }
                    else if (y > -section && y < section)
                    { form1.Cursor = Cursors.SizeNWSE; Flag = "LeftUP"; }
                    else { form1.Cursor = Cursors.SizeWE; Flag = "Left"; }
                }
                // Bottom edge repeats the corner checks; a bottom-right point gives "RightDown"
                // from both the right block and this block.
                if (y > Height - section && y < Height + section)
                {
                    if (x > Width - section && x < Width + section)
                    { form1.Cursor = Cursors.SizeNWSE; Flag = "RightDown"; }
                    else if (x > -section && x < section)
                    { form1.Cursor = Cursors.SizeNESW; Flag = "LeftDown"; }
                    else
                    { form1.Cursor = Cursors.SizeNS; Flag = "Down"; }
                }
                // Top edge runs last among the edge blocks, so a point near a top corner returns
                // "RightUp" or "LeftUp" as spelled here, overwriting the value the right or left
                // block set.
                if (y > -section && y < section)
                {
                    if (x > Width - section && x < Width + section)
                    { form1.Cursor = Cursors.SizeNESW; Flag = "RightUp"; }
                    else if (x > -section && x < section)
                    { form1.Cursor = Cursors.SizeNWSE; Flag = "LeftUp"; }
                    else
                    { form1.Cursor = Cursors.SizeNS; Flag = "Up"; }
                }
                // Interior: strictly more than 10 px inside every edge. With Width 150, x from 11
                // to 139 gives "Move".
                if (x > section && x < Width - section && y > section && y < Height - section)
                { form1.Cursor = Cursors.SizeAll; Flag = "Move"; }
            }
            // A point exactly 10 px from an edge, for example x = 10 with y mid-height, meets none
            // of the strict tests, so Flag stays "" and the cursor is not changed.
            return Flag;
        }

        /// <summary>
        /// Empty body for derived panels to override; NewThread binds it as the thread entry point.
        /// </summary>
        public virtual void ThreadFunction()
        {
        }

        //---Old format------
        public virtual void NewThread()
        {
            // An ExistanceStatus of 2 leaves PanelThread null, so callers must check for null
            // before Start; the thread is created here but not started.
            if (ExistanceStatus != 2)
                PanelThread = new Thread(new ThreadStart(ThreadFunction));
            else
                PanelThread = null;
        }

        public virtual void Init(string[] Command)
        {
            Init0(Command);
        }
        //---New format-------
        public virtual void Init(JObject JData)
        {
            // Parsing comes first so that DataStreamProcess sees the decoded DataStream; the reset
            // flag is raised just before the call.
            Init0(JData);
            DataStreamReset = true;
            DataStreamProcess();
        }
        /// <summary>
        /// This is OLD version of decording incoming Text. It is not using anymore.
        /// </summary>
        /// <param name="Command">This inputs comes from LogFileReader class from Main function</param>
        public void Init0(string[] Command)
        {
            // Prepares the three shared text formats: all centred vertically, and horizontally
            // centred, near and far.
            CenterFormat.LineAlignment = StringAlignment.Center;
            CenterFormat.Alignment = StringAlignment.Center;
            LeftFormat.LineAlignment = StringAlignment.Center;
            LeftFormat.Alignment = StringAlignment.Near;
            RightFormat.LineAlignment = StringAlignment.Center;
            RightFormat.Alignment = StringAlignment.Far;

            // Takes the next value of the global counter and advances it, so panels built in order
            // receive 0, 1, 2 and so on.
            PanelNumber = BioFeedback.TotalPanelNumbers;
            BioFeedback.TotalPanelNumbers++;
            // The old format has no page key, so every panel is placed on the page current at load
            // time.
            PageNumber = BioFeedback.PageNumber;    //current page
            //---Read each peace of command from the file-
            for (int j = 0; j < Command.Length; j++)
            {
                // Each line is tried against every key; a key matches only when the whole text
                // before the first '=' equals it without regard to case, so "THRESHOLDA=5" does
                // not fill LevelPercent.
                DecodeComand(Command[j], "THRESHOLD", ref LevelPercent);
                DecodeComand(Command[j], "THRESHOLDA", ref Threshold[0]);
                DecodeComand(Command[j], "THRESHOLDB", ref Threshold[1]);
                DecodeComand(Command[j], "NAME", ref Name);
                // In this format X, Y, H and W are absolute pixel values, unlike the proportional
                // values of the JSON format.
                DecodeComand(Command[j], "X", ref Xposition);
                DecodeComand(Command[j], "Y", ref Yposition);
                DecodeComand(Command[j], "MenuX", ref MenuXposition);
                DecodeComand(Command[j], "MenuY", ref MenuYposition);
                DecodeComand(Command[j], "H", ref Height);
                DecodeComand(Command[j], "W", ref Width);
                // The channel is written 1-based here and turned into a 0-based index after the
                // loop.
                DecodeComand(Command[j], "Ch", ref SignalChannel);
                DecodeComand(Command[j], "VS", ref DisplayProperties1.VerticalScale);
                DecodeComand(Command[j], "HS", ref DisplayProperties1.HorizentalScale);
                // "HPF" and "TC" both write HPFCutoff, as do "LPF" and "HF" for LPFCutoff;
                // whichever line appears later in Command wins.
                DecodeComand(Command[j], "HPF", ref HPFCutoff);
                DecodeComand(Command[j], "LPF", ref LPFCutoff);
                DecodeComand(Command[j], "TC", ref HPFCutoff);
                DecodeComand(Command[j], "HF", ref LPFCutoff);
                DecodeComand(Command[j], "BAND", ref MultiSelectBand);
                DecodeComand(Command[j], "FILE", ref FileName);
                DecodeComand(Command[j], "FOLDER", ref FolderName);
                DecodeComand(Command[j], "Window Time", ref FFTtime);
                DecodeComand(Command[j], "INVERT", ref Inverted);
                DecodeComand(Command[j], "UniqID", ref UniqID);
                DecodeComand(Command[j], "Signal", ref SignalType);
                DecodeComand(Command[j], "Ports", ref Ports);
                DecodeComand(Command[j], "Theme", ref Theme);
                DecodeComand(Command[j], "ClusterNumbers", ref NumberOfAutoClusters);
                DecodeComand(Command[j], "Audio", ref AudioMode);
                DecodeComand(Command[j], "TRIGER", ref TrigerMode);
                DecodeComand(Command[j], "TextAlignment", ref TextAlignment);
                DecodeComand(Command[j], "Color", ref ColorStr);
                DecodeComand(Command[j], "TextFont", ref TextFont);
                DecodeComand(Command[j], "TextFontSize", ref TextFontSize);
                DecodeComand(Command[j], "IsResultText", ref IsResultText);
                DecodeComand(Command[j], "ViewGroup", ref ViewGroup);
                DecodeComand(Command[j], "FolderIdxs", ref FolderIdxs);
                DecodeComand(Command[j], "PictureIdxs", ref PictureIdxs);
                DecodeComand(Command[j], "PicturesXposition", ref PicturesXposition);
                DecodeComand(Command[j], "PicturesYposition", ref PicturesYposition);
                DecodeComand(Command[j], "PicturesSize", ref PicturesSize);
                DecodeComand(Command[j], "ResultText", ref ResultTextName);
                DecodeComand(Command[j], "DataStream", ref DataStream);
                DecodeComand(Command[j], "AnalyzeThreshold0", ref AnalyzeThreshold[0]);
                DecodeComand(Command[j], "AnalyzeThreshold1", ref AnalyzeThreshold[1]);
                DecodeComand(Command[j], "ANALYZEMODE", ref AnalyzeMode);
                DecodeComand(Command[j], "BinSize", ref BinSize);
                DecodeComand(Command[j], "Spike Channel", ref SpikeChannelStr);
                DecodeComand(Command[j], "Threshold Time", ref ThresholdTime);
                DecodeComand(Command[j], "Reward Time", ref RewardTime);
                DecodeComand(Command[j], "Output", ref StateOutput);
                DecodeComand(Command[j], "Artifact", ref Artifact);
                DecodeComand(Command[j], "psthDuration", ref psthDuraton);
                DecodeComand(Command[j], "psthOffset", ref psthOffset);
            }
            if (LevelPercent != "Manual")
            {
                string Temp1 = LevelPercent.Replace('%', ' ');
                Percent = Convert.ToDouble(Temp1) / 100;
            }
            // Needs form1 set; a menu position outside the form is reset to 100.
            if (MenuXposition > form1.Width || MenuXposition < 0)
                MenuXposition = 100;
            if (MenuYposition > form1.Height || MenuYposition < 0)
                MenuYposition = 100;

            // Only the exact text "Yes" inverts the signal; any other value, such as "yes", leaves
            // Invert at 1.
            if (Inverted == "Yes")
                Invert = -1;
            else
                Invert = 1;
            ColorRGB = ColorStrToRGB(ColorStr);
            // FixDefaultSettings runs for every non-scope type, and for a scope only when
            // PanelMode is exactly "RealTime".
            if (ObjectType.ToUpper() != "SCOPE" || PanelMode == "RealTime")
                FixDefaultSettings();

            // A non-zero UniqID from the configuration is stored without checking for duplicates;
            // zero means one is drawn at random.
            bool Flag = false;
            if (UniqID != 0)
                BioFeedback.UnitIDStorage[BioFeedback.IDcount] = UniqID;
            else
            {
                while (Flag == false)
                {
                    // Random.Next(1, 1000) excludes the upper bound, so candidates run from 1 to
                    // 999.
                    UniqID = Var.Next(1, 1000);
                    Flag = true;
                    // Scans stored IDs from slot 0 through IDcount, capped by the array length,
                    // and draws again on any match.
                    for (int j = 0; j <= BioFeedback.IDcount && j < BioFeedback.UnitIDStorage.Length; j++)
                        if (UniqID == BioFeedback.UnitIDStorage[j])
                            Flag = false;
                }
                BioFeedback.UnitIDStorage[BioFeedback.IDcount] = UniqID;
            }
            // Advanced in both branches, so every panel takes exactly one storage slot.
            BioFeedback.IDcount++;
            //--------Band process---
            string[] BandName = MultiSelectBand.Split(',');
            // String.Split returns at least one element, so the first band name is always handed
            // to BandProcess; the other selected bands are not processed here.
            if (BandName.Length != 0)
            {
                BandProcess(BandName[0]);
            }
            // Turns the 1-based channel into an index: "Ch=1", or no Ch entry at all with the
            // default 1, gives 0.
            SignalChannel--;
            //--- PictureBox Generation-----------
            //------------
            PicBox = new PictureBox();
            PicBox.Location = new Point(Xposition, Yposition);
            PicBox.Size = new Size(Width, Height);
            PicBox.BringToFront();
            PicBox.BorderStyle = BorderStyle.None;
            // Mouse handlers are attached here, once per PictureBox, so calling Init0 again on the
            // same panel builds and wires a second box.
            PicBox.MouseDown += Object_MouseDown;
            PicBox.MouseMove += Object_MouseMove;
            PicBox.MouseUp += Object_MouseUp;
            PicBox.MouseLeave += Object_MouseLeave;
            //------------
            BackgroundColoring();
            // Only panels on the current page start visible.
            if (BioFeedback.PageNumber == PageNumber)
                Visiblity(true);
            else
                Visiblity(false);
            // A PLAYBOX is placed directly on form1. Every other type is hosted inside the PicBox
            // of valdeLioForm1.
            if (ObjectType.ToUpper() == "PLAYBOX")
            {
                form1.Controls.Add(PicBox);
            }
            else
            {
                Program.valdeLioForm1.PicBox.Controls.Add(PicBox);
            }
            // The text path clears and redraws at once; the JSON path below does not.
            Clear();
            Refresh();
        }
        /// <summary>
        /// This function decodes incoming Text, Grabs proper information form the Text and arranges proper object/variables. This fucntion is after importing the Text from the data file into a JSON object.
        /// </summary>
        /// <param name="JData">JSON type object containig all the information for the SBPanel</param>
        public void Init0(JObject JData)
        {
            CenterFormat.LineAlignment = StringAlignment.Center;
            CenterFormat.Alignment = StringAlignment.Center;
            LeftFormat.LineAlignment = StringAlignment.Center;
            LeftFormat.Alignment = StringAlignment.Near;
            RightFormat.LineAlignment = StringAlignment.Center;
            RightFormat.Alignment = StringAlignment.Far;

            // The counter is read here without being advanced, unlike the text version.
            PanelNumber = form1 == null ? ProcessingCodes.TotalPanelNumbers : BioFeedback.TotalPanelNumbers; // a headless panel is counted by the eBridge server
            PageNumber = BioFeedback.PageNumber;    //current page
            //---Read each peace of command from the file-
            DecodeComand(JData, "Mode", ref DisplayMode);
            DecodeComand(JData, "Threshold", ref LevelPercent);
            DecodeComand(JData, "ThresholdA", ref Threshold[0]);
            DecodeComand(JData, "ThresholdB", ref Threshold[1]);
            DecodeComand(JData, "Name", ref Name);
            // X, Y, H and W are fractions of the form size, turned into pixels further down.
            DecodeComand(JData, "X", ref PropotionalX);
            DecodeComand(JData, "Y", ref PropotionalY);
            DecodeComand(JData, "H", ref PropotionalH);
            DecodeComand(JData, "W", ref PropotionalW);
            // Read through the int overload, which also raises BioFeedback.TotalPagenumber to the
            // highest page seen so far.
            DecodeComand(JData, "Page", ref PageNumber);
            DecodeComand(JData, "Content", ref Content);
            // "Script" is read after "Content", so when both are present the script text is kept.
            DecodeComand(JData, "Script", ref Content);
            DecodeComand(JData, "MenuX", ref MenuXposition);
            DecodeComand(JData, "MenuY", ref MenuYposition);
            DecodeComand(JData, "Channel", ref SignalChannel);
            DecodeComand(JData, "V/D", ref DisplayProperties1.VerticalScale);
            DecodeComand(JData, "T/D", ref DisplayProperties1.HorizentalScale);
            DecodeComand(JData, "HPF", ref HPFCutoff);
            DecodeComand(JData, "LPF", ref LPFCutoff);
            // "TC" and "HF" are read after "HPF" and "LPF", so they win when both keys of a pair
            // are present.
            DecodeComand(JData, "TC", ref HPFCutoff);
            DecodeComand(JData, "HF", ref LPFCutoff);
            DecodeComand(JData, "AC Filter", ref NotchFilterEnable);
            DecodeComand(JData, "Band", ref MultiSelectBand);
            DecodeComand(JData, "File", ref FileName);
            DecodeComand(JData, "Folder", ref FolderName);
            DecodeComand(JData, "Window Time", ref FFTtime);
            DecodeComand(JData, "Invert", ref Inverted);
            DecodeComand(JData, "UniqID", ref UniqID);
            DecodeComand(JData, "Signal", ref SignalType);
            DecodeComand(JData, "Ports", ref Ports);
            DecodeComand(JData, "eDevice", ref eBridgeDAQ.eDevice);
            DecodeComand(JData, "Theme", ref Theme);
            DecodeComand(JData, "ClusterNumbers", ref NumberOfAutoClusters);
            DecodeComand(JData, "Audio", ref AudioMode);
            DecodeComand(JData, "Triger", ref TrigerMode);
            DecodeComand(JData, "TextAlignment", ref TextAlignment);
            DecodeComand(JData, "Color", ref ColorStr);
            DecodeComand(JData, "TextFont", ref TextFont);
            DecodeComand(JData, "TextFontSize", ref TextFontSize);
            DecodeComand(JData, "IsResultText", ref IsResultText);
            DecodeComand(JData, "ViewGroup", ref ViewGroup);
            DecodeComand(JData, "FolderIdxs", ref FolderIdxs);
            DecodeComand(JData, "PictureIdxs", ref PictureIdxs);
            DecodeComand(JData, "PicturesXposition", ref PicturesXposition);
            DecodeComand(JData, "PicturesYposition", ref PicturesYposition);
            DecodeComand(JData, "PicturesSize", ref PicturesSize);
            DecodeComand(JData, "ResultText", ref ResultTextName);
            DecodeComand(JData, "DataStream", ref DataStream);
            DecodeComand(JData, "AnalyzeThreshold0", ref AnalyzeThreshold[0]);
            DecodeComand(JData, "AnalyzeThreshold1", ref AnalyzeThreshold[1]);
            DecodeComand(JData, "AnalyzeMode", ref AnalyzeMode);
            DecodeComand(JData, "BinSize", ref BinSize);
            DecodeComand(JData, "Spike Channel", ref SpikeChannelStr);
            DecodeComand(JData, "Threshold Time", ref ThresholdTime);
            DecodeComand(JData, "Reward Time", ref RewardTime);
            DecodeComand(JData, "Output", ref StateOutput);
            DecodeComand(JData, "Artifact", ref Artifact);
            DecodeComand(JData, "psthDuration", ref psthDuraton);
            // HScale and VScale set the PSTH scales; V/D and T/D above set the display scales.
            DecodeComand(JData, "HScale", ref PSTH_Hscale);
            DecodeComand(JData, "VScale", ref PSTH_Vscale);
            DecodeComand(JData, "PSTH Offset", ref psthOffset);
            DecodeComand(JData, "ShorcutKey", ref ShortcutEnableKeysStr);
            DecodeComand(JData, "Offset", ref DisplayProperties1.SignalVerticalOffset);
            // Band takes the whole multi-select string, commas included, not only its first name.
            Band = MultiSelectBand;
            // With no DataStream key the panel uses the first entry of Basic.ChannelsStringArray.
            if (DataStream == "")
                DataStream = Basic.ChannelsStringArray[0];
            if (LevelPercent != "Manual")
            {
                string Temp1 = LevelPercent.Replace('%', ' ');
                Percent = Convert.ToDouble(Temp1) / 100;
            }
            // a headless panel (eBridge server) has no form: its size is a part of the client screen
            Size FormSize = form1 == null ? new Size((int)Basic.Width, (int)Basic.Height) : form1.Size;
            if (MenuXposition > FormSize.Width || MenuXposition < 0)
                MenuXposition = 100;
            if (MenuYposition > FormSize.Height || MenuYposition < 0)
                MenuYposition = 100;

            // Each proportion above 1 is halved until it is at most 1: 3.0 becomes 1.5 and then
            // 0.75; exactly 1 stays, and values of 0 or below are left alone.
            while (PropotionalW > 1)
            {
                PropotionalW /= 2;
            }
            while (PropotionalH > 1)
            {
                PropotionalH /= 2;
            }
            while (PropotionalX > 1)
            {
                PropotionalX /= 2;
            }
            while (PropotionalY > 1)
            {
                PropotionalY /= 2;
            }
            // Pixel values are fraction times form size, truncated: W 0.25 on an 800 px wide form
            // gives 200 px.
            Width = (int)(PropotionalW * FormSize.Width);
            Height = (int)(PropotionalH * FormSize.Height);
            Xposition = (int)(PropotionalX * FormSize.Width);
            Yposition = (int)(PropotionalY * FormSize.Height);

            if (Inverted == "Yes")
                Invert = -1;
            else
                Invert = 1;
            ColorRGB = ColorStrToRGB(ColorStr);
            // A HospitalEEG scope resizes itself after the pixel geometry is set; this path does
            // not call FixDefaultSettings.
            if (ScopeType=="HospitalEEG" && ObjectType.ToUpper()=="SCOPE")
            {
                HospitalEEGCalculateSize();
            }
            // Same unique-ID assignment as the text version: a given non-zero ID is stored,
            // otherwise random IDs from 1 to 999 are drawn until none of the stored ones match.
            bool Flag = false;
            if (UniqID != 0)
                BioFeedback.UnitIDStorage[BioFeedback.IDcount] = UniqID;
            else
            {
                while (Flag == false)
                {
                    UniqID = Var.Next(1, 1000);
                    Flag = true;
                    for (int j = 0; j <= BioFeedback.IDcount && j < BioFeedback.UnitIDStorage.Length; j++)
                        if (UniqID == BioFeedback.UnitIDStorage[j])
                            Flag = false;
                }
                BioFeedback.UnitIDStorage[BioFeedback.IDcount] = UniqID;
            }
            BioFeedback.IDcount++;
            //--------Band process---
            string[] BandName = MultiSelectBand.Split(',');
            if (BandName.Length != 0)
            {
                BandProcess(BandName[0]);
            }
            // Converts the 1-based channel to an index before the headless return below, so
            // headless panels also get the 0-based value.
            SignalChannel--;
            // PicBox stays null for a panel that returns here.
            if (form1 == null) return; // a headless panel (eBridge server) has no window
            //--- PictureBox Generation-----------
            //------------
            PicBox = new PictureBox();
            PicBox.Location = new Point(Xposition, Yposition);
            PicBox.Size = new Size(Width, Height);
            PicBox.BringToFront();
            PicBox.BorderStyle = BorderStyle.None;
            PicBox.MouseDown += Object_MouseDown;
            PicBox.MouseMove += Object_MouseMove;
            PicBox.MouseUp += Object_MouseUp;
            PicBox.MouseLeave += Object_MouseLeave;
            //------------
            BackgroundColoring();
            if (BioFeedback.PageNumber == PageNumber)
                Visiblity(true);
            else
                Visiblity(false);
            // Same hosting rule as the text version: PLAYBOX on form1, every other type inside
            // valdeLioForm1's PicBox.
            if (ObjectType.ToUpper() == "PLAYBOX")
            {
                form1.Controls.Add(PicBox);
            }
            else
            {
                Program.valdeLioForm1.PicBox.Controls.Add(PicBox);
            }
        }
        /// <summary>
        /// This is a fucntion that does not attached to the SBPanel, it is just a fucntion to add "text" to the SBPanel class using "Gprahics" format.
        /// </summary>
        /// <param name="x">horizental location</param>
        /// <param name="y">vertical location</param>
        /// <param name="Width">The width of the object, how far can text extend</param>
        /// <param name="Height">The height of the area for this text</param>
        /// <param name="Text">Text to show</param>
        /// <returns>returns the Width of the text</returns>
        public int AddText(int x, int y, int Width, int Height, string Text)
        {
            Font _Font = new Font(TextFont, (float)Convert.ToDouble(TextFontSize));
            StringFormat _CenterFormat = new StringFormat(StringFormatFlags.NoClip);
            // The copy keeps the NoClip flag and the default Near alignments; only the
            // TextAlignment checks below change it.
            StringFormat _LeftFormat = new StringFormat(_CenterFormat);
            Rectangle Rn = new Rectangle(new Point(x, y), new Size(Width, Height));
            _CenterFormat.LineAlignment = StringAlignment.Near;
            _CenterFormat.Alignment = StringAlignment.Center;
            // Compared without case; a value other than RIGHT, LEFT or CENTER draws with the
            // copy's default near/near alignment.
            if (TextAlignment.ToUpper() == "RIGHT")
            {
                _LeftFormat.LineAlignment = StringAlignment.Near;
                _LeftFormat.Alignment = StringAlignment.Far;
            }
            if (TextAlignment.ToUpper() == "LEFT")
            {
                _LeftFormat.LineAlignment = StringAlignment.Near;
                _LeftFormat.Alignment = StringAlignment.Near;
            }
            if (TextAlignment.ToUpper() == "CENTER")
            {
                _LeftFormat.LineAlignment = StringAlignment.Center;
                _LeftFormat.Alignment = StringAlignment.Center;
            }
            // A drawing failure is ignored and the width is still measured and returned.
            try
            {
                Graph.DrawString(Text, _Font, new SolidBrush(ColorRGB), Rn, _LeftFormat);
            }
            catch
            {
            }
            // Measured without the rectangle, so the returned width can exceed the Width argument;
            // this call is outside the try, so a null Graph throws here.
            SizeF Size1 = Graph.MeasureString(Text, _Font);
            return (int)Size1.Width;
        }
        /// <summary>
        /// Some what similar to the above fucntion but specificly use for defualt menus
        /// </summary>
        /// <param name="x">horizental location</param>
        /// <param name="y">vertical location</param>
        /// <param name="Text">Text to show</param>
        /// <param name="Font1">the font for the menu</param>
        /// <param name="color1">font color</param>
        /// <param name="color2">background color</param>
        /// <returns></returns>
        public int AddText(int x, int y, string Text, System.Drawing.Font Font1, Color color1, Color color2)
        {
            // Measures the text first so the background bar fits it exactly.
            int Wid = (int)Graph.MeasureString(Text, Font1).Width;
            // The bar always starts at y = 0 and is 22 px high, whatever y the text is drawn at.
            Graph.FillRectangle(new SolidBrush(color2), x, 0, Wid, 22);
            Graph.DrawString(Text, Font1, new SolidBrush(color1), x, y);
            // The returned width has a floor of 20 even though the bar painted above uses the
            // measured width; an empty string paints nothing and returns 20.
            if (Wid < 20) Wid = 20;
            return Wid;
        }
        /// <summary>
        /// Convert a string of color to a fully formed RGB color
        /// </summary>
        /// <param name="ColorStr">The target string</param>
        public Color ColorStrToRGB(string ColorStr)
        {
            Color tempColor = Color.White;
            // Expects "R-G-B", for example "255-128-0", which gives (255, 128, 0).
            string[] spr = ColorStr.Split('-');
            int[] Command = new int[3];
            // Parts after the third are ignored and missing or non-numeric parts become 0: "200"
            // gives (200, 0, 0); a part outside 0..255 makes Color.FromArgb throw.
            for (int j = 0; j < spr.Length && j < 3; j++)
            {
                int Value = 0;
                bool IsNumber = int.TryParse(spr[j], out Value);
                if (IsNumber)
                {
                    Command[j] = Value;
                }
                else
                {
                    Command[j] = 0;
                }//else
            }//for j
            return Color.FromArgb(Command[0], Command[1], Command[2]);
        }
        /// <summary>
        /// This is an intractive fucntion that can move the object in the proper way for the multi purpose tool box 
        /// </summary>
        /// <param name="X">Target </param>
        /// <param name="Y"></param>
        public virtual void Move(int X, int Y)
        {
            int Temp1 = Xposition;
            int Temp2 = Yposition;
            // Negative targets clamp to 0 and targets past the form edge go to 10 px inside it: on
            // an 800 px form, X = 900 becomes 790 and X = -5 becomes 0.
            Xposition = X > 0 ? X : 0;
            Xposition = Xposition < form1.Width ? Xposition : form1.Width - 10;
            Yposition = Y > 0 ? Y : 0;
            Yposition = Yposition < form1.Height ? Yposition : form1.Height - 10;
            // Only the location changes; the size and the proportional fields stay as they were.
            PicBox.Location = new Point(Xposition, Yposition);
        }
        /// <summary>
        /// A fucntion to Check the status of the entered Short Cut key
        /// </summary>
        /// <param name="ShortCutTextBoxValue">The text box value</param>
        public virtual void GetShortCutTextBoxValue(string ShortCutTextBoxValue)
        {
        }

        /// <summary>
        /// This a variation of DecodeComand used mainly
        /// for integer entry. 
        /// </summary>
        /// <param name="JData">Json object</param>
        /// <param name="Category">Expected category</param>
        /// <param name="OutValue">Output value</param>
        public void DecodeComand(JObject JData, string Category, ref int OutValue)
        {
            // A missing key, or text that is not a whole number such as "1.5", leaves OutValue
            // unchanged without an error.
            if (JData.GetValue(Category) != null)
            {
                int Value = 0;
                bool IsNumber = int.TryParse(JData.GetValue(Category).ToString(), out Value);
                if (IsNumber)
                {
                    OutValue = Value;
                    // Keeps BioFeedback.TotalPagenumber at the largest page index met while
                    // parsing.
                    if (Category == "Page")
                        if (Value >= BioFeedback.TotalPagenumber)
                            BioFeedback.TotalPagenumber = Value;
                }
            }//if oo
        }

        /// <summary>
        /// This a variation of DecodeComand used mainly
        /// for double float entry. 
        /// </summary>
        /// <param name="JData">Json object</param>
        /// <param name="Category">Expected category</param>
        /// <param name="OutValue">Output value</param>
        public void DecodeComand(JObject JData, string Category, ref double OutValue)
        {
            if (JData.GetValue(Category) != null)
            {
                string Data = JData.GetValue(Category).ToString();
                string Data1 = "";
                // A '/' is read as the decimal point, so "0/5" becomes 0.5.
                if (Data.Contains("/"))
                {
                    Data1 = Data.Replace("/", ".");
                }
                else Data1 = Data;
                // "∞" leaves the current value in place; any other non-numeric text makes
                // Double.Parse throw, unlike the int overload.
                if (Data1 != "∞")
                {
                    // Invariant culture, so "," is never taken as a decimal separator.
                    OutValue = Double.Parse(
                            Data1,
                            CultureInfo.InvariantCulture
                        );
                }//if oo
            }//if oo
        }//DecodeComand
        /// <summary>
        /// Text entry: a missing key leaves OutValue unchanged.
        /// </summary>
        public void DecodeComand(JObject JData, string Category, ref string OutValue)
        {
            // Non-string tokens come back as their JSON text; a number 12 gives "12".
            if (JData.GetValue(Category) != null)
                OutValue = JData.GetValue(Category).ToString();
        }
        /// <summary>
        /// The old "Key=Value" text entries (Init0(string[])), compared without case. Only CONTENT
        /// keeps the text after a further '='.
        /// </summary>
        public void DecodeComand(string Command, string Category, ref string OutValue)
        {
            // Splits on every '=' with no trimming, so "X = 5" has the key "X " and matches
            // nothing.
            string[] strRowTemp = Command.Split('=');
            if (strRowTemp.Length > 1 && strRowTemp[0].ToUpper() == Category.ToUpper())
            {
                // Parts are joined without the separator: "Content=a=b" gives "ab", while
                // "Name=a=b" keeps only "a".
                if (strRowTemp[0].ToUpper() == "CONTENT")
                {
                    OutValue = "";
                    for (int i = 1; i < strRowTemp.Length; i++)
                        OutValue = OutValue + strRowTemp[i];
                }
                else
                    OutValue = strRowTemp[1];
            }
        }
        public void DecodeComand(string Command, string Category, ref int OutValue)
        {
            // Convert.ToInt32 throws on text such as "X=abc" or "X=1.5" instead of skipping it.
            string[] strRowTemp = Command.Split('=');
            if (strRowTemp.Length > 1 && strRowTemp[0].ToUpper() == Category.ToUpper())
                OutValue = Convert.ToInt32(strRowTemp[1]);
        }
        public void DecodeComand(string Command, string Category, ref double OutValue)
        {
            // Uses the current culture, unlike the invariant parse of the JSON double overload.
            string[] strRowTemp = Command.Split('=');
            if (strRowTemp.Length > 1 && strRowTemp[0].ToUpper() == Category.ToUpper())
                OutValue = Convert.ToDouble(strRowTemp[1]);
        }

        //--Variables--
        public int[] ChannelNumbers = new int[130];
        public partial class calbeRelExpression
        {
            /// <summary>
            /// Holds a formula and its evaluated results; OutStartTime and OutStopTime default to 0
            /// and 2000.
            /// </summary>
            public string Formula = "";
            public bool IsConverted = false;
            public int PanelNumber = 0;
            public string PanelVariable = "";
            public bool IsWaveData = false;
            public bool IsArray = false;
            public bool IsReal = false;
            public double RealValue = 0;
            public double[] RealValueArray;
            public double[][] Matrix1;
            public int Size = 0;
            public int Output = 0;
            public double[][] OutMatrix;
            public double[] OutMatrixR;
            public double[] OutMatrixG;
            public double[] OutMatrixB;
            public int OutStartTime = 0;
            public int OutStopTime = 2000;
            public bool NumericOutput;
            public bool LogicalOutput;
            public double EquationScore;
            public double[] EquationArrayScore;
        }
        /// <summary>
        /// 100 slots, all null until expressions are assigned.
        /// </summary>
        public calbeRelExpression[] Pre_expression = new calbeRelExpression[100];
        public partial class SpikeWindow
        {
            public int isUsed = 0;
            public int CalculationRange;
            public string Array;
            public string Origin = "Threshold";
            public int TriggerTimeDest = 0;
            public int ClusterNumber = 0;
            public int ActiveCluster = 0;
            public int TriggerTime = 1;
            public int TriggerTimeSource = 0;
            public int Spike_Count = 0;
            public int RawCountIndexer = 0;
            public double Dx;
            public int Start = 10;
            public int Duration = 700;
            public int FetchTime = 2;
            public int SpikeAmplitude;
            public int LevelPercent = 10;
            public int StopTime = 10;
            public string LastStage = "STOP";
            public double kernel1;
            public int Basic = 10;
            public int Slope = 100;
            public int jj = 0;
            public int OldValue = 0;
            public double Len_Mean = 0;
            public int Sample = 0;
            public int CursorLocation = 10;
            public string TriggerType = "Internal";
            /// <summary>
            /// Outer arrays here have fixed counts, but their inner arrays start null and must be
            /// allocated before use.
            /// </summary>
            public string[][] RawSample = new string[150][];
            public int[][][] DataArray = new int[128][][];
            public int[][] RawAvgArray = new int[55][];
            public int[][] RawSTDArray = new int[55][];
            public double[][] AvgArray = new double[55][];
            public double[][] STDArray = new double[55][];
            public double[][] Xn = new double[55][];
            public double[][] Yn = new double[55][];
            public byte[][] autoClusteredClass = new byte[55][];
            public int[] CypherCode = new int[256];
            public int[] Autocence = new int[100];
            public int[] Cluster = new int[6];
            public int[] TriggerStatus = new int[6];
            public double[][] Slope_Array = new double[6][];
            int jjj = 0;
            public int SelectedPort = 0;
        }
        public int downSample = 1;
        public string[] Qresult = new string[1000];
        public int QresultNum = 0;
        public string ScopeTypeNames = "Biofeedback,HospitalEEG";
        public string ScopeType = "Biofeedback";
        public string[] RecordingFileNameList;
        public string BandFormula = "";
        public class EventInfo
        {
            /// <summary>
            /// Flat arrays are allocated at fixed sizes; the jagged ones have null inner arrays.
            /// </summary>
            public double[] svm = new double[1000];
            public double[] param = new double[1000];
            public double[] amp = new double[100];
            public double[] sBand = new double[1000];
            public double[] eBand = new double[1000];
            public double[] sDur = new double[1000];
            public double[] eDur = new double[1000];
            public double[][] spindlePoint3 = new double[1000][];
            public double[][] spindlePoint35 = new double[1000][];
            public double[][] kComplex3 = new double[1000][];
            public double[][] kComplex35 = new double[1000][];
            public double[] chanNum = new double[100];
            public double[] clustNum = new double[100];
            public double[] numChan = new double[100];
        }
        /// <summary>
        /// FFT output and the running real and imaginary sums each have 5000 slots; the statistics
        /// arrays below have 100.
        /// </summary>
        public double[] FFTout = new double[5000];
        public double[] SumReal = new double[5000];
        public double[] SumImg = new double[5000];
        public double[] SumAvg = new double[100];
        public double[] SumSTD = new double[100];
        public double[] SumSin = new double[100];
        public double[] SumCos = new double[100];
        public double[] SumSin2 = new double[100];
        public double[] SumCos2 = new double[100];
        public double[] Tau = new double[100];
        public double SignalValue1 = 0, SignalValue2 = 0;
        /// <summary>
        /// Ascending band edge values.
        /// </summary>
        public int[] EEGBands = new int[] { 4, 8, 12, 30, 100, 500 };
        public double HPFCutoff = 1;
        public double LPFCutoff = 40;
        public double Threshold50Hz = 15;
        public string Inverted = "No";
        public int Invert = 1;
        public bool ThreadStatus = true;
        public string LevelPercent = "Manual";
        /// <summary>
        /// Default ratio, replaced from LevelPercent whenever it is not "Manual".
        /// </summary>
        public double Percent = 0.7;
        public int PanelStatus = 0;
        /// <summary>
        /// A value of 2 makes NewThread leave PanelThread null.
        /// </summary>
        public int ExistanceStatus = 0;
        public int[] PanelOut = new int[4];
        public double FFTtime = 1;
        /// <summary>
        /// Index 0 comes from "ThresholdA" and index 1 from "ThresholdB".
        /// </summary>
        public double[] Threshold = new double[2];
        public string FileName = "";
        public string FolderName = "";
        public Image[] Anim = new Image[20];
        /// <summary>
        /// Starts as 1 and becomes 0 after Init0 if no channel is configured.
        /// </summary>
        public int SignalChannel = 1;
        public bool IsChannelBased = false;
        public string Band = "ALPHA(8-12)";
        public string MultiSelectBand = "ALPHA(8-12)";
        public int StartBand = 0;
        public int StopBand = 50;
        public int BinSize = 1;
        public string NotchFilterEnable = "Off";
        /// <summary>
        /// Defaults only; the JSON path always overwrites Width, Height, Xposition and Yposition
        /// from the proportional values.
        /// </summary>
        public int Width = 150;
        public int Height = 150;
        public int Xposition = 0;
        public int Yposition = 0;
        public double PropotionalX = 0;
        public double PropotionalY = 0;
        /// <summary>
        /// Default proportions: a tenth of the form width and a fifth of its height.
        /// </summary>
        public double PropotionalW = 0.1;
        public double PropotionalH = 0.2;
        public string ObjectType = "";
        public string Name = "";
        public string Content = "";
        public string TextFont = "Times New Roman";
        public string TextFontSize = "12";
        public int MenuXposition = 20;
        public int MenuYposition = 20;
        /// <summary>
        /// Parsed into ColorRGB by Init0; until then ColorRGB stays black even though this default
        /// text means white.
        /// </summary>
        public string ColorStr = "255-255-255";
        public Color ColorRGB = Color.Black;
        public string BackColor = "255-255-255";
        public string TextAlignment = "LEFT";
        public int currentStaeFileNumber = 0;
        public Form FullScreenForm = new Form();
        public int Counter = 0;
        public bool IsRefreshNeeded = false;
        public bool IsStorageRefreshNeeded = false;
        public bool IseTracePresent = false;
        public string DisplayMode = "RAW";
        public string TrigerMode = "Continuous";
        public string Artifact = "Off";
        public string Theme = "Blue";
        public string StimulatorMode = "Off";
        public string StimulatorRunningMode = "Scope";
        public string ShortcutEnableKeysStr = "";
        public bool DataStreamReset = true;
        public string fileFilter = "xxxxxxxxxx";
        public string QEEGMethod = "Gaussian";
        public string[] ActionLogic = new string[4];
        public int FFTStartTimer = 0;
        public JObject PanelData = new JObject();
        /// <summary>
        /// Built once when the panel is created, from the protocol file name at that moment.
        /// </summary>
        string LogFileName = BioFeedback.ProtocolFileName + "log.txt";
        /// <summary>
        /// Per-panel generator used to draw unique IDs.
        /// </summary>
        System.Random Var= new System.Random();
        public int UniqID = 0;
        public int NetworkPort = 10000;
        public string ServerIPAddress = "Disable";
        public string Ports = "A";
        public string ActiveSpikeWindowLevel = "Locked";
        public double ThresholdTime = 1;
        public ERPPoint erpPoint = new ERPPoint(numberOfERPEEGPoints);
        /// <summary>
        /// Assigned in Init0 from the panel counter.
        /// </summary>
        public int PanelNumber = 0;
        public double trialTime = 5;
        public int showTime = 5000;
        public int SelectedShortCut = -1;
        public string StateOutput = "";
        public uint[] Stimulator = new uint[50];
        public int StimulatorCurrent = 0;
        /// <summary>
        /// Three slots, all null until SpikeWindow objects are assigned.
        /// </summary>
        public SpikeWindow[] Window = new SpikeWindow[3];
        public int ProcessMode = 0;
        public string GameFile = "";
        public SettingTable SettingTable1 = new SettingTable();
        public int plotWidth=100, plotHeight=100;
        public Color headColor = Color.Gray;
        public Color faceColor = Color.White;
        public Color textColor = Color.Black;
        public CheckBox Check = new CheckBox();
        public Color SignalColor = Color.LightGreen;
        public Color ScaleColor = Color.White;
        public int ThemeNumber = 1;
        public int ViewDirection = 0;
        public bool Visible = true;
        /// <summary>
        /// The three formats are given their alignments at the start of Init0.
        /// </summary>
        public StringFormat CenterFormat=new StringFormat(StringFormatFlags.NoClip);
        public StringFormat LeftFormat = new StringFormat(StringFormatFlags.NoClip);
        public StringFormat RightFormat = new StringFormat(StringFormatFlags.NoClip);
        /// <summary>
        /// Read from "psthOffset" in the text format and "PSTH Offset" in JSON; the duration comes
        /// from "psthDuration" in both.
        /// </summary>
        public int psthOffset = 0;
        public int psthDuraton = 2000;
        public partial class LineSettings
        {
            public Color LineColor = Color.White;
            public double Xpos = 0;
            public double Width = 10;
            public int Style = 0;
        }
        public LineSettings LineSettings1 = new LineSettings();
        public double RewardTime = 1;
        public string SpikeChannelStr = "1";
        public string SortingMode = "Manual";
        public int NumberofSignals = 8;
        public int ViewShift = 25;
        public double VStep = 20;
        public int Height2 = 10;
        public int Width2 = 10;
        public partial class Instruction
        {
            public string Action="";
        }
        /// <summary>
        /// 100 null slots, with TotalInstructionNumber as the count in use.
        /// </summary>
        public Instruction[] Instruction1= new Instruction[100];
        public int TotalInstructionNumber = 0;
        public partial class Functions
        {
            public string FuncName;
            public string localVariables;
            public string Lines;
        }
        /// <summary>
        /// Starts as an empty array, so it must be replaced before any element is read.
        /// </summary>
        public Functions[] Codes = new Functions[0];
        public partial class DataMixer
        {
            public string NewSignal;
            public string Expression;
        }
        /// <summary>
        /// Also starts empty; any index reads out of range until a new array is assigned.
        /// </summary>
        public DataMixer[] DataMixer1 = new DataMixer[0];
        /// <summary>
        /// Private buffer of 100 pack numbers.
        /// </summary>
        int[] PackNumberFiFo = new int[100];
        public int Pointer = 0;
        public int PackNumber = 0;
    }
}
