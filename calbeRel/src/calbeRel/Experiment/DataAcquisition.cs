/*
 * Runs one acquisition session. A button click calls SimulationSetting and Initialization. For
 * sample and experiment runs it then calls validate, and for experiments also random_generation,
 * before StartThreads launches worker threads for the current Basic.calbeRelMode. Samples reach
 * the DecodeFIFO ring buffer either from the eBridge device (through SpikeSortingLoop) or from a
 * demo file fed by a WinForms timer or FastRunning. Each written sample goes through
 * WindowOnlineSorting, which marks detected spikes in SpikeChannel rows. Display loops read the
 * same FIFO through their own read pointers to draw traces, count PSTH bins and write .Trace,
 * .Stream, .PSTH and .Event files. Every loop polls the static Basic.EndAll flag (0 run, 1 normal
 * stop, 2 device error), and SBscope.RunningStatus blocks a second start while one is active.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using eBridge;
using calbeRel;
using calbeRel.Experiment;
using File = System.IO.File;
using Sorting = calbeRel.Experiment.Sorting;
using System.Runtime.InteropServices;
using SB_Filter;

namespace Experiment
{
    /// <summary>
    /// Keeps all session state in instance fields shared by the UI thread, the worker threads and
    /// the demo timer. Several methods go through Program.DataAq instead of this, so they only act
    /// on this instance's buffers when Program.DataAq refers to it.
    /// </summary>
    class DataAcquisition
    {
        /// <summary>
        /// Overlays four bytes on one int. byte1 shares offset 0 with the lowest-addressed byte of
        /// int1, so on a little-endian machine it is the least significant byte: setting
        /// byte1..byte4 to 1,0,0,0 makes int1 equal 1.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct byte_array
        {
            [FieldOffset(0)]
            public byte byte1;
            [FieldOffset(1)]
            public byte byte2;
            [FieldOffset(2)]
            public byte byte3;
            [FieldOffset(3)]
            public byte byte4;
            [FieldOffset(0)]
            public int int1;
        }
        /// <summary>
        /// One stimulation protocol. validate copies stimulator words 31, 32 and 33 into
        /// RecordingTime, TrialPeriod and TrialNumbers, and words 40 and 41 into the rise times.
        /// Times are in ms, because loops run RecordingTime * SampleRate samples at 50 samples per
        /// ms. PSTH holds two rows of per-ms spike counts sized by Initialization. Each count is a
        /// byte, so a bin wraps to 0 after 255.
        /// </summary>
        public struct Protocols
        {
            public uint RiseTime1;
            public uint RiseTime2;
            public int BinSize_;
            public uint TrialNumbers;
            public uint TrialPeriod;
            public uint RecordingTime;
            public int TimeFrom_;
            public int TimeTo_;
            public uint[] Stimulator;
            public string StimulationFile;
            public string RecordingFile;
            public byte[][] PSTH;
        }
        /// <summary>
        /// Per-display state for DigitalScope and eSorterDigitalScope. Triger goes 0 (never
        /// triggered) to 1, and then toggles 1/2 around each drawn sample. X is the sample position
        /// in the current sweep. Number is this display's bit in the shared TriggerDelay mask.
        /// ScopeNumber indexes Scope.
        /// </summary>
        private struct SpikeSortingSetting
        {

            public int Trigered;
            public int Number;
            public int Refresh;
            public int Triger;
            public int ColorCounter;
            public int SpikeCount;
            public int SpikeFrequency;
            public int SpikeError;
            public int X;
            public int Data;
            public int LastData;
            public int ScopeNumber;

        }
        /// <summary>
        /// Stimulator output settings per channel. In this class only Current is set, from protocol
        /// word 34 or 35 or from the numeric boxes.
        /// </summary>
        public struct StimulatorParameters
        {
            public uint Current;
            public uint OutputRelay;
            public uint PolarityRelay;
            public uint RangeRelay;
        }
        /// <summary>
        /// Threshold window state for one detection channel. Level1 is the trigger level and Level2
        /// the rejection level. Triger is 0 idle, 1 inside an event, 2 back across Level1.
        /// BufferCounter counts samples since the trigger. Max and MaxPosition hold the peak and
        /// its FIFO index. ValidLevel, PrePeakTime and duration are used only by the three-argument
        /// eSortingThresholdDetection.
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
            public double Max;
            public int MaxPosition;
            public double ValidLevel;
            public byte PrePeakTime;
            public byte duration;
        }
        /// <summary>
        /// Replaced in the constructor. Each entry plus "button" becomes a button Name, which
        /// StartbuttonFunction matches, and ToggleButtons tells the Stop button apart by the text
        /// "Stop".
        /// </summary>
        string[] ButtonNameStr = new string[]{ "Scope", "Sample", "Start", "Stop"};

        public System.Windows.Forms.Timer timer1;
        public FileStream DemofileStream;
        public BinaryReader DemoFileReader;
        public int ScopeNumbers;
        /// <summary>
        /// Amplitude histogram used to derive thresholds. The detectors index at most 40000
        /// (three-argument version) or 10000 (eSorter version).
        /// </summary>
        private int[] MedianDatas=new int[50000];

        /// <summary>
        /// [0] is the demo file path, [1] the sample width in bits as text ("32" reads Int32,
        /// anything else Int16), [2] the file rate in kHz. SimulationSetting overwrites [1] and [2]
        /// from a demo line.
        /// </summary>
        public string[] SimulationFileName=new string[3] { "Comet-orexin.bin", "16", "50" };
        /// <summary>
        /// Running count, sum and sum of squares of every input seen by the three-argument
        /// eSortingThresholdDetection. The count also gates its histogram updates and the start of
        /// detection.
        /// </summary>
        private int ThresholdMeanCounter = 0;
        private double ThresholdSum = 0;
        private double ThresholdSqr = 0;
        public int DAQType=1;
        /// <summary>
        /// Static, so every instance shares it. It is started for SpikeSorting_online hardware runs
        /// and for eSorter runs, and stopped at the end of eSpikeScope.
        /// </summary>
        public static Audio Audio1 = new Audio(50000);
        /// <summary>
        /// Per-channel filters used by FastRunning. Setting FilterCommand[i] to 1 makes FastRunning
        /// rebuild LPF[i] and HPF[i] from the cutoffs and then clear the flag. timer1_Tick reads
        /// FilterCommand[0] but rebuilds Scope[0]'s filters instead.
        /// </summary>
        public Filter[] LPF = new Filter[10];
        public Filter[] HPF = new Filter[10];
        public Filter[] NF = new Filter[10];
        /// <summary>
        /// Multiplies the filtered demo sample. The array starts at zero, so channel 0 demo data is
        /// written as 0 until Invert[0] is set to 1 or -1.
        /// </summary>
        public int[] Invert = new int[10];
        public double[] HPFcutoff = new double[10];
        public double[] LPFcutoff = new double[10];
        public long DataInCounter = 0;
        public int[] FilterCommand=new int[10];

        /// <summary>
        /// Pairs of [frequency, amplitude] appended by SimulationSetting. Null adds no sine noise
        /// to demo samples.
        /// </summary>
        public  double[] Noise=null;
        public int DemoSpeed = 0;
        private double LastDemoData=0;

        public long[] PasswordsInput=new long[100];
        public int[] PasswordValid = new int[1000];
        public string[] Password_Text = new string[1000];
        public short[] PasswordNumber = new short[1000];
        public long[] PassStr = new long[1000];

        /// <summary>
        /// Resized to ProtocolNumbers by each display loop. WriteEvent writes only to entry 0.
        /// </summary>
        public StreamWriter[] EventWriter;
        public string[] EventString;
        private StreamWriter[] RRIWriter;
        private FileStream[] TraceFile;
        private BinaryWriter[] TraceWriter;

        public double ResistanceValue;
        private double[] Omega=new double[4];
        public double[] Constant = new double[4];

        /// <summary>
        /// Ten pending-event slots. WriteEvent checks only the first five: a slot whose status is 1
        /// is written once with its value and comment, then reset to 0. Initialization clears all
        /// ten statuses.
        /// </summary>
        public int[] EventStatus = new int[10];
        public string[] EventComment = new string[10];
        public int[] EventValue = new int[10];
        public byte HardwareEvents = 0;
        public byte LastHardwareEvents = 0;

        public int CurrentProtocol = 0;

        public double[] Scale = new double[3];
        public StimulatorParameters[] StimParam = new StimulatorParameters[2];
        public int ImpedancRepeat = 0;

        /// <summary>
        /// Counts samples pushed by timer1_Tick in demo mode.
        /// </summary>
        public int CurrentTime = 0;
        public int CurrentTrialNumber = 0;


        public int ns=0;
        public int PlayMode = 0;
        public int SetTrial = 0;
        public int data_aquisition_started=0;
        public long total= 1;
        public long large= 1;
        public double index= 1.0;
        public int demo = 0;
        public int ActionPotential_Write= 1;
        public int ActionPotential_Read= 0;
        public int ActiveProtocol = 0;
        public int FirstClick = 0;
        public string strDataOut = "";
        public int q1l_old = 0;
        public int p1h_old = 0;
        public int q1h_old = 0;
        public int OldAnalog = 0;
        /// <summary>
        /// Session length in samples, used as the progress-bar denominator. Initialization sets
        /// 1,800,000, then scope mode, demo loading, sample mode or random_generation overwrite it.
        /// </summary>
        public long TotalTime = 0;
        /// <summary>
        /// Protocol index for each trial, in run order. eSpikeScope reads entry j for trial j, so
        /// it must hold number_of_all_trials entries.
        /// </summary>
        public int[] random_array_result=new int[1];
        public int number_of_all_trials = 0;
        /// <summary>
        /// Samples consumed by the display loop. At 50 samples per ms, 50,000 means one second.
        /// </summary>
        public long TimeElapsed = 0;

        /// <summary>
        /// 14-pixel-high progress bar, drawn row by row through g9 and shown in
        /// pictureBoxElapsedTime.
        /// </summary>
        public Bitmap b9=new Bitmap(1030, 14);
        public Graphics g9;
        int RRI = 0;
        long LastGlobalWritePointer = 0;

        public int GraphsOff = 0;
        int Max = 0;

        /// <summary>
        /// Only entries 0 and 1 are created, and only in SpikeSorting_online mode. They draw onto
        /// the two PSTH bitmaps.
        /// </summary>
        public Graphics[] PSTH1dc=new Graphics[4];

        PictureBox PSTHPictureBox1, PSTHPictureBox2;
        Bitmap PSTHbitmap1, PSTHbitmap2;
        /// <summary>
        /// Plot height, bin width in ms and first ms shown, all used by PSTHRefresh.
        /// </summary>
        public int height;
        public int BinSize;
        public int TimeFrom;
        TextBox RFNTextBox, SFNTextBox;

        /// <summary>
        /// -1 makes PSTHRefresh show the active protocol.
        /// </summary>
        public int PSTHprotocolNumber = -1;

        public NumericUpDown Stim1Numeric, Stim2Numeric;

        public TextBox EventText;
        public TextBox MessageLabel;
        public PictureBox pictureBoxElapsedTime;

        /// <summary>
        /// Per hardware channel: gain, ADC bits and input range in volts. VerticalScale0 turns
        /// these into counts per volt.
        /// </summary>
        public double[] HardwareGain = new double[4];
        public double[] VerticalScale0 = new double[4];
        public double[] HardwareResulotion= new double[4];
        public double[] HardwareRange = new double[4];
        public double DigitalGain = 1.0;
        public int MultiProtocolEnable = 0;
        public int PSTH_Hscale = 1;

        public double PSTH_Vscale;

        /// <summary>
        /// Two rows of 10001 ints, allocated and zeroed by Initialization. This is separate from
        /// Protocol[].PSTH.
        /// </summary>
        public int[][] PSTH;
        /// <summary>
        /// Samples that eSorterDigitalScope stays behind the writer. ThresholdDetection0 also
        /// subtracts it when placing a spike marker.
        /// </summary>
        public int DelayValue;

        public SBscope[] Scope;
        /// <summary>
        /// Detection windows. ThresholdDetection0 uses entries 0 and 1, and the eSorter detector
        /// compares against Window[0].Level1.
        /// </summary>
        public _Window[] Window = new _Window[3];
        public int StimulationMode=0;
        /// <summary>
        /// Ring buffer shared by the producer (device loop or demo timer), the detectors and the
        /// display readers. Initialization replaces it on every start.
        /// </summary>
        public DecodeFIFOs DecodeFIFO = new DecodeFIFOs(500000, 50);

        /// <summary>
        /// Starts at 40 to match the Protocol array length. validate sets it to the number of
        /// list-file lines, or to 1. The list must therefore have at most 40 lines.
        /// </summary>
        public int ProtocolNumbers = 40;

        public Protocols[] Protocol = new Protocols[40];

        /// <summary>
        /// 0 scope, 1 sample, 2 experiment (recorded to files), 3 impedance. Set from the clicked
        /// button name.
        /// </summary>
        public int RuningMode = 0;
        public uint microcontroller_software_version = 0;
        public uint hardware_device_configuration = 0;
        public uint fpga_rom_version = 0;
        public byte hardware_buffer_full = 0;
        public int save_read_pointer = 0;
        /// <summary>
        /// Samples per ms, so 50 means 50 kHz. The loops turn ms into sample counts with it.
        /// </summary>
        public int SampleRate=50;
        public int FilterEnable = 0;

        public byte StimAoutput_mode = 0;
        public byte StimBoutput_mode = 0;
        public byte WindowChannel = 0;
        public byte WindowChange = 0;
        public byte ConfigurationDone = 0;
        public byte[] StimulationBuffer = new byte[500];
        public int StimulationCounter = 0;
        public int TemplateScale = 10;

        /// <summary>
        /// Five slots. At most four button names are created.
        /// </summary>
        Button[] StartbuttonA = new Button[5];
        Button Demobutton = new Button();


        /// <summary>
        /// 0 hosts the buttons on form1, 1 on TabPage1.
        /// </summary>
        private int PageMode=0;

        /// <summary>
        /// Tab-page host. PageMode 1 makes AddContol and RemoveControl use TabPage1, so the form1
        /// field passed on, which this constructor does not set, is not used for the buttons.
        /// </summary>
        public DataAcquisition(int DAQtype, SBscope[] OnlineScope, System.Windows.Forms.TabPage tabPage, NumericUpDown Stim1, NumericUpDown Stim2, TextBox EventTextBox, TextBox Messsage, TextBox RFN, TextBox SFN, PictureBox timeelapsedbox, int ButtonX, int ButtonY, PictureBox PsthPictureBox1, PictureBox PsthPictureBox2 , Sorting Sorting)
        {
            PageMode = 1;
            TabPage1 = tabPage;
            DataAcquisition0(DAQtype, OnlineScope, form1, Stim1, Stim2, EventTextBox, Messsage, RFN, SFN, timeelapsedbox, ButtonX, ButtonY, PsthPictureBox1, PsthPictureBox2, Sorting);
        }
        public DataAcquisition(int DAQtype, SBscope[] OnlineScope, System.Windows.Forms.Form form, NumericUpDown Stim1, NumericUpDown Stim2, TextBox EventTextBox, TextBox Messsage, TextBox RFN, TextBox SFN, PictureBox timeelapsedbox, int ButtonX, int ButtonY, PictureBox PsthPictureBox1, PictureBox PsthPictureBox2 , Sorting Sorting)
        {
            // Form host. PageMode 0 and form1 must be set before DataAcquisition0 adds the
            // buttons.
            PageMode = 0;
            form1 = form;
            DataAcquisition0(DAQtype, OnlineScope, form1, Stim1, Stim2, EventTextBox, Messsage, RFN, SFN, timeelapsedbox, ButtonX, ButtonY, PsthPictureBox1, PsthPictureBox2, Sorting);
        }

        TabPage TabPage1;
        Form form1;
        /// <summary>
        /// Shared setup for both constructors. It fixes the hardware gain, range and resolution
        /// tables, builds the mode buttons, keeps references to the UI controls, computes vertical
        /// scales for channels 0 and 1, and creates the PSTH drawing surfaces in
        /// SpikeSorting_online mode.
        /// </summary>
        private void DataAcquisition0(int DAQtype, SBscope[] OnlineScope, System.Windows.Forms.Form form1, NumericUpDown Stim1, NumericUpDown Stim2, TextBox EventTextBox, TextBox Messsage, TextBox RFN, TextBox SFN, PictureBox timeelapsedbox, int ButtonX, int ButtonY, PictureBox PsthPictureBox1, PictureBox PsthPictureBox2 ,Sorting Sorting)
        {
            Sorting1 = Sorting;
            DAQType = DAQtype;
            HardwareGain[0] = 51.0;
            HardwareGain[1] = 51.0;
            HardwareGain[2] = 1.0;
            HardwareGain[3] = 1.0;

            HardwareRange[0] = 5.0;
            HardwareRange[1] = 5.0;
            HardwareRange[2] = 5.0;
            HardwareRange[3] = 5.0;

            HardwareResulotion[0] = 24;
            HardwareResulotion[1] = 24;
            HardwareResulotion[2] = 24;
            HardwareResulotion[3] = 24;

            Stim1Numeric = Stim1;
            Stim2Numeric = Stim2;
            pictureBoxElapsedTime = timeelapsedbox;
            MessageLabel = Messsage;
            RFNTextBox = RFN;
            SFNTextBox = SFN;
            g9 = Graphics.FromImage(b9);

            // DAQ type 1 gets four buttons and any other type three. eSorter mode overrides both
            // with Run and Stop.
            if (DAQtype == 1) ButtonNameStr = "Scope,Sample,Start,Stop".Split(',');
            else ButtonNameStr = "Scope,Start,Stop".Split(',');
            if (Basic.calbeRelMode == Basic.calbeRelModes.eSorter) ButtonNameStr = "Run,Stop".Split(',');
            int i;
            int offset = 0;
            // Buttons stack 27 px apart from (ButtonX, ButtonY). With three names they sit at
            // ButtonY, +27 and +54, with TabIndex 183 to 185.
            for (i = 0; i < ButtonNameStr.Length; i++)
            {
                StartbuttonA[i] = new System.Windows.Forms.Button();
                StartbuttonA[i].Location = new Point(ButtonX, ButtonY + offset);
                StartbuttonA[i].Name = ButtonNameStr[i] + "button";
                StartbuttonA[i].Size = new Size(95, 25);
                StartbuttonA[i].TabIndex = 183 + i;
                StartbuttonA[i].Text = ButtonNameStr[i];
                StartbuttonA[i].BringToFront();
                StartbuttonA[i].UseVisualStyleBackColor = true;
                offset = offset + 27;
                AddContol(StartbuttonA[i]);
                // Stop starts disabled because nothing is running yet. Every other name routes to
                // Startbutton_Click.
                if (ButtonNameStr[i] == "Stop")
                {
                    StartbuttonA[i].Click += new EventHandler(Stopbutton_Click);
                    StartbuttonA[i].Enabled = false;
                }
                else
                {
                    StartbuttonA[i].Click += new EventHandler(Startbutton_Click);
                    StartbuttonA[i].Enabled = true;
                }
            }
            this.Scope = OnlineScope;
            EventText = EventTextBox;
            // Counts per volt. For channel 0: 51 * 2^24 / 5 = 855,638,016 / 5 ≈ 171,127,603.
            VerticalScale0[0] = HardwareGain[0] * Math.Pow(2.0, HardwareResulotion[0]) / HardwareRange[0];
            VerticalScale0[1] = HardwareGain[1] * Math.Pow(2.0, HardwareResulotion[1]) / HardwareRange[1];
            // The PSTH bitmaps are 724 x 140 and only exist in this mode. PSTHRefresh draws into
            // them, so it must not be reached in other modes.
            if (Basic.calbeRelMode == Basic.calbeRelModes.SpikeSorting_online)
            {
                PSTHPictureBox1 = PsthPictureBox1;
                PSTHPictureBox2 = PsthPictureBox2;
                PSTHbitmap1 = new Bitmap(724, 140);
                PSTHbitmap2 = new Bitmap(724, 140);
                PSTH1dc[0] = Graphics.FromImage(PSTHbitmap1);
                PSTH1dc[1] = Graphics.FromImage(PSTHbitmap2);
                height = PSTHPictureBox1.Height - 5;
            }

        }

        /// <summary>
        /// Mode 0 is running: only Stop is enabled. Any other value is idle: every button except
        /// Stop is enabled.
        /// </summary>
        private void ToggleButtons(int Mode)
        {
            int i;
            if (Mode == 0)
            {
                for (i = 0; i < ButtonNameStr.Length; i++)
                {
                    if (ButtonNameStr[i] == "Stop") StartbuttonA[i].Enabled = true;
                    else StartbuttonA[i].Enabled = false;
                }
            }
            else
            {
                for (i = 0; i < ButtonNameStr.Length; i++)
                {
                    if (ButtonNameStr[i] != "Stop") StartbuttonA[i].Enabled = true;
                    else StartbuttonA[i].Enabled = false;
                }
            }
        }

        /// <summary>
        /// The button's Name, such as "Scopebutton", is what StartbuttonFunction compares against.
        /// </summary>
        private void Startbutton_Click(object sender, EventArgs e)
        {
            Button Startbutton_Clicked = (Button)sender;
            if (sender is Button)
            {

                Startbutton_Clicked = (Button)sender;
            }
            StartbuttonFunction(Startbutton_Clicked.Name);

        }
        /// <summary>
        /// Starts a session from a button name. Start maps to mode 2, Play, Scope and Run to mode
        /// 0, Sample to 1, Impedance to 3. The buttons built here never carry the Play or Impedance
        /// names, so those come only from direct calls. Settings and buffers are reset first. The
        /// rest runs only when no session is active, and each mode then checks its inputs before
        /// StartThreads.
        /// </summary>
        public void StartbuttonFunction(string buttonClickedName)
        {
            // Both run on every call, before the running check. SimulationSetting may switch demo
            // mode on. Initialization resets EndAll, the FIFO and the PSTH buffers.
            SimulationSetting();
            Initialization();
            if (SBscope.RunningStatus == 0)
            {
                if (buttonClickedName == "Startbutton")
                {
                    RuningMode = 2;
                    if (Basic.Simulation == 1)
                    {
                        // Demo: the sample count is file bytes / (bits / 8), and RecordingTime is
                        // samples / kHz in ms. A 10,000,000-byte 16-bit file at 50 kHz gives
                        // 5,000,000 samples and 100,000 ms. InitializeTimer must follow
                        // Initialization because it resets the new FIFO's pointers.
                        DemofileStream = new FileStream(SimulationFileName[0], FileMode.Open, FileAccess.Read);
                        DemoFileReader = new BinaryReader(DemofileStream);
                        TotalTime = DemofileStream.Length / (Convert.ToInt32(SimulationFileName[1])/8);
                        Protocol[ActiveProtocol].RecordingTime = (uint)(TotalTime / Convert.ToInt32(SimulationFileName[2]));
                        InitializeTimer();

                        Protocol[ActiveProtocol].TrialPeriod = Protocol[ActiveProtocol].RecordingTime;

                    }
                }
                if (buttonClickedName == "Playbutton")
                {
                    RuningMode = 0;
                    ActiveProtocol = 0;
                    if (Basic.Simulation == 1)
                    {
                        DemofileStream = new FileStream(SimulationFileName[0], FileMode.Open, FileAccess.Read);
                        DemoFileReader = new BinaryReader(DemofileStream);
                        TotalTime = DemofileStream.Length / (Convert.ToInt32(SimulationFileName[1])/8);
                        Protocol[ActiveProtocol].RecordingTime = (uint)(TotalTime / Convert.ToInt32(SimulationFileName[2]));
                        InitializeTimer();

                        Protocol[ActiveProtocol].TrialPeriod = Protocol[ActiveProtocol].RecordingTime;

                    }
                }
                // Scope or Run: 30,000,000 samples at 50 per ms gives RecordingTime 600,000 ms. In
                // demo mode the file length replaces these values.
                if (buttonClickedName == "Scopebutton" || buttonClickedName == "Runbutton")
                {
                    RuningMode = 0;
                    ActiveProtocol = 0;
                    TotalTime = 30000000;
                    Protocol[ActiveProtocol].RecordingTime = (uint)(TotalTime / SampleRate);
                    Protocol[ActiveProtocol].TrialPeriod = Protocol[ActiveProtocol].RecordingTime;
                    if (Basic.Simulation == 1)
                    {
                        DemofileStream = new FileStream(SimulationFileName[0], FileMode.Open, FileAccess.Read);
                        DemoFileReader = new BinaryReader(DemofileStream);
                        TotalTime = DemofileStream.Length / (Convert.ToInt32(SimulationFileName[1]) / 8);
                        Protocol[ActiveProtocol].RecordingTime = (uint)(TotalTime / Convert.ToInt32(SimulationFileName[2]));
                        InitializeTimer();
                        Protocol[ActiveProtocol].TrialPeriod = Protocol[ActiveProtocol].RecordingTime;
                    }
                }
                if (buttonClickedName == "Impedancebutton")
                {
                    RuningMode = 3;
                }
                // Sample mode only sets the mode here. Its setup follows validate below.
                if (buttonClickedName == "Samplebutton") RuningMode = 1;
                TimeElapsed = 0;
                if (Basic.calbeRelMode != Basic.calbeRelModes.eSorter)
                {
                    // Event labels may be typed one per line or comma-separated. Both become
                    // entries of EventString.
                    string x = EventText.Text;
                    x = x.Replace("\r\n", ",");
                    EventString = x.Split(',');
                }
                Basic.EndAll = 0;
                // Scope mode skips validate and random_generation and starts at once.
                if (RuningMode == 0) StartThreads();
                else if (RuningMode == 1) //sampling
                {
                    // Sample mode runs one trial of protocol 0. TotalTime is 50 samples per ms
                    // times RecordingTime.
                    if (validate() == 0)
                    {
                        ActiveProtocol = 0;
                        TotalTime = 50 * Protocol[ActiveProtocol].RecordingTime;
                        random_array_result[0] = 0;
                        number_of_all_trials = 1;
                        // A stimulator flag word of 1 (29 for channel 0, 30 for channel 1) takes
                        // the current from word 34 or 35. Otherwise the numeric box value is used.
                        if (Protocol[ActiveProtocol].Stimulator[29] == 1) StimParam[0].Current = Protocol[ActiveProtocol].Stimulator[34];
                        else StimParam[0].Current = (UInt32)Stim1Numeric.Value;
                        if (Protocol[ActiveProtocol].Stimulator[30] == 1) StimParam[1].Current = Protocol[ActiveProtocol].Stimulator[35];
                        else StimParam[1].Current = (UInt32)Stim2Numeric.Value;
                        StartThreads();
                    }
                }

                else if (RuningMode == 2)
                {
                    int i = 0;
                    int j;

                    // The directory part of the recording name is rebuilt with "/". For example
                    // "C:\data\rat1" gives "C:/data/". An empty name gives an empty path, which
                    // fails the Exists check.
                    string X = RFNTextBox.Text;
                    string[] Path = X.Split('\\', '/');
                    string destpath = "";

                    for (i = 0; i < Path.Length - 1; i++) destpath = destpath + Path[i] + "/";

                    if (Directory.Exists(destpath))
                    {
                        if (validate() == 0)
                        {
                            // j becomes 1 if the user refuses to overwrite any existing file, and
                            // then nothing starts.
                            j = 0;
                            for (i = 0; i < ProtocolNumbers; i++)
                            {
                                // SpikeSorting_online checks the .Stream name that eSpikeScope
                                // creates. Other modes check the .Trace name that TraceScope
                                // creates.
                                if (Basic.calbeRelMode == Basic.calbeRelModes.SpikeSorting_online)
                                {
                                    // Existing output is checked for every protocol. A No on any
                                    // prompt stops the start.
                                    if (File.Exists(Protocol[i].RecordingFile + ".Stream"))
                                    {
                                        DialogResult result = MessageBox.Show("The file " + Protocol[0].RecordingFile +
                                                                              " already exists, Do you want to replace the existing file?",
                                                                              "!", MessageBoxButtons.YesNo);
                                        if (result == DialogResult.No) j = 1;
                                    }
                                }
                                else
                                {
                                    if (File.Exists(Protocol[i].RecordingFile + ".Trace"))
                                    {
                                        DialogResult result = MessageBox.Show("The file " + Protocol[0].RecordingFile +
                                                                              " already exists, Do you want to replace the existing file?",
                                                                              "!", MessageBoxButtons.YesNo);
                                        if (result == DialogResult.No) j = 1;
                                    }
                                }
                            }
                            if (j == 0)
                            {
                                if (Protocol[ActiveProtocol].Stimulator[29] == 1) StimParam[0].Current = Protocol[ActiveProtocol].Stimulator[34];
                                else StimParam[0].Current = (UInt32)Stim1Numeric.Value;
                                if (Protocol[ActiveProtocol].Stimulator[30] == 1) StimParam[1].Current = Protocol[ActiveProtocol].Stimulator[35];
                                else StimParam[1].Current = (UInt32)Stim2Numeric.Value;
                                // Builds the shuffled trial order and sets TotalTime to the sum of
                                // the trial periods in samples.
                                random_generation();
                                ToggleButtons(0);
                                StartThreads();
                            }
                        }
                    }
                    else MessageBox.Show("Recording  Path does not exists");

                }
                else if (RuningMode == 3)
                {
                    // Impedance: a fixed stimulator pattern, 4000 ms trial, one trial, both
                    // currents 0.
                    SetImpedancStimulator();
                    ActiveProtocol = 0;
                    Protocol[ActiveProtocol].RecordingTime = 4000;
                    Protocol[ActiveProtocol].TrialPeriod = 4000;
                    TotalTime = 50 * Protocol[ActiveProtocol].RecordingTime;
                    random_array_result[0] = 0;
                    number_of_all_trials = 1;
                    StimParam[0].Current = 0;
                    StimParam[1].Current = 0;
                    ToggleButtons(0);
                    StartThreads();
                    MessageLabel.Text = "";
                }
                else
                {
                    // Any other mode leaves the start buttons enabled.
                    ToggleButtons(1);
                }

            }
        }
        public Sorting Sorting1;
        /// <summary>
        /// Creates and starts the worker threads for the current calbeRel mode. The UI buttons are
        /// locked first and unlocked by the scope loop when it ends.
        /// </summary>
        private void StartThreads()
        {
            ToggleButtons(0);
            int RetValue = 0;
            if (Basic.calbeRelMode == Basic.calbeRelModes.RawData_AD_Scope || Basic.calbeRelMode == Basic.calbeRelModes.SpikeSorting_online)
            {
                // The device is only initialised when a connection port is configured. It takes
                // channel 0's stimulator current.
                if (eBridgeDAQ.ConnectionPort != "")
                {
                    eBridgeDAQ.Init();
                    eBridgeDAQ.StimulatorCurrent = (int)StimParam[0].Current;
                }
            }
            MessageLabel.Text = Basic.ConfigStatusStr;

            if (RetValue == 0 || Basic.Simulation == 1)
            {
                if (RuningMode == 0) MessageLabel.Text = "Scope is running ...";
                else if (RuningMode == 1) MessageLabel.Text = "Sample Experiment ...";
                else if (RuningMode == 2) MessageLabel.Text = "Expriment is running ...";
                // Guards against a second start. RunningStatus is set to 1 here and reset to 0 by
                // the display loop or the demo timer when the session ends.
                if (SBscope.RunningStatus == 0)
                {
                    Basic.EndAll = 0;
                    SBscope.RunningStatus = 1;
                    Thread SetboxDialogThread = null;
                    Thread Scope2 = null;
                    Thread Scope3 = null;
                   
                    // Thread layout by mode. RawData_AD_Scope has only the TraceScope display
                    // loop. SpikeSorting_online and OrginalCode add SpikeSortingLoop as producer
                    // and DigitalScope as spike display. eSorter uses eSpikeScope with
                    // eSorterDigitalScope.
                    if (Basic.calbeRelMode == Basic.calbeRelModes.RawData_AD_Scope)
                    {
                        SetboxDialogThread = new Thread(new ThreadStart(TraceScope));
                    }
                    if (Basic.calbeRelMode == Basic.calbeRelModes.SpikeSorting_online || Basic.calbeRelMode == Basic.calbeRelModes.OrginalCode)
                    {
                        SetboxDialogThread = new Thread(new ThreadStart(eSpikeScope));
                        Scope3 = new Thread(new ThreadStart(SpikeSortingLoop));
                        Scope2 = new Thread(new ThreadStart(DigitalScope));
                        Scope3.Priority = ThreadPriority.Highest;
                    }
                    if (Basic.calbeRelMode == Basic.calbeRelModes.eSorter)
                    {
                        SetboxDialogThread = new Thread(new ThreadStart(eSpikeScope));
                        Scope2 = new Thread(new ThreadStart(eSorterDigitalScope));
                        Sorting1.Scaling();
                    }
                    
                    // SetboxDialogThread is null for any mode other than the three above, so
                    // calbeRelMode must be one of them.
                    SetboxDialogThread.Priority = ThreadPriority.AboveNormal;
                    Thread.Sleep(100);
                    // Hardware: the device gets the mode and protocol 0's stimulator words. A
                    // reply containing "ERROR" sets EndAll to 2, so the loops exit at once and
                    // report a device error.
                    if (Basic.Simulation == 0)
                    {
                        eBridgeDAQ.SBDAQ1.RuningMode = RuningMode;
                        eBridgeDAQ.Protocol[0].Stimulator = Protocol[0].Stimulator;
                        string  RetSt= eBridgeDAQ.Start();
                        if (RetSt.Contains("ERROR"))
                        {
                            Basic.ConfigStatusStr = RetSt;
                            Basic.EndAll = 2;
                        }

                        // Hardware spike sorting: SpikeSortingLoop copies device samples into this
                        // FIFO and runs detection, and DigitalScope displays the spikes it marks.
                        if (Basic.calbeRelMode == Basic.calbeRelModes.SpikeSorting_online)
                        {
                            Scope3.Start();
                            Scope2.Start();
                            Audio1.Start();
                        }
                    }
                    else
                    {
                        // Demo: timer1 fills the FIFO in place of SpikeSortingLoop, so Scope3 is
                        // not started.
                        if (Basic.calbeRelMode == Basic.calbeRelModes.RawData_AD_Scope) timer1.Start();
                        if (Basic.calbeRelMode == Basic.calbeRelModes.SpikeSorting_online)
                        {
                            Scope2.Start();
                            timer1.Start();
                        }
                    }
                    // The display loop starts after its producers.
                    SetboxDialogThread.Start();
                    // eSorter resets the spike count, repaints the clusters, starts the cluster
                    // display, and starts the demo timer only when Audio1.Start returns 0.
                    if (Basic.calbeRelMode == Basic.calbeRelModes.eSorter)
                    {
                        Program.DataAq.Sorting1.SpikeNumber = 0;
                        Program.DataAq.Sorting1.PaintClusters();
                        Scope2.Start();
                        if (Audio1.Start() == 0)
                            if (Basic.Simulation == 1) timer1.Start();
                        // Each histogram panel gets its own thread.
                        for (int i=0; i<Program.eSorter1.eLab1.CurrentPanelNumber;i++){
                            Program.eSorter1.eLab1.HistogramPannel[i].DefineThread();
                            Program.eSorter1.eLab1.HistogramPannel[i].PanelThread.Start();

                        }

                    }
                    // OrginalCode reads the whole demo file in FastRunning on a highest-priority
                    // thread.
                    if (Basic.calbeRelMode == Basic.calbeRelModes.OrginalCode)
                    {
                        Thread thread1 = new Thread(new ThreadStart(FastRunning));
                        thread1.Priority = ThreadPriority.Highest;
                        thread1.Start();
                    }
                }
            }
            else
            {
                ToggleButtons(1);
            }
        }
        
        /// <summary>
        /// Display and record loop for raw data. In experiment mode it creates a .Trace file per
        /// protocol with a header and per-trial marker bytes, and an .Event file for protocol 0.
        /// Then, for each trial, it reads one FIFO sample per step, filters device data, draws
        /// every ScopeDownSample-th sample and writes saved channels. On exit it closes files,
        /// reports the ending, re-enables buttons, sets EndAll to 1 and releases RunningStatus.
        /// </summary>
        public void TraceScope()
        {
            int i;
            int j;
            int k;
            byte Tab = 9;
            byte[] temp = new byte[10];
            byte[] temp1 = new byte[10];
            k = 0;
            byte[] Comment = new byte[50];
            int  StreamChannelNumber=0;
            
            TimeElapsed = 0;
            // These locals hide the TraceWriter field. EventWriter gets one entry per protocol,
            // though only entry 0 is opened here.
            Array.Resize(ref EventWriter, ProtocolNumbers);
            FileStream[] Traces=new FileStream[ProtocolNumbers];
            BinaryWriter[] TraceWriter = new BinaryWriter[ProtocolNumbers];
            if (Basic.EndAll == 0)
            {

                int[] SpikeCounter = new int[8];
                SpikeCounter[0] =0;
                SpikeCounter[1] =0;
                
                k = 0;
                // Only displayed channels (ShowMode nonzero) are saved, and StreamChannelNumber
                // counts them for the header. Two displayed channels give a count of 2.
                for (i = 0; i < ScopeNumbers; i++)
                {
                    Scope[i].Setting.SaveChannel = 0;
                    Scope[i].StartFilter = 0;
                    if (Scope[i].Setting.ShowMode != 0)
                    {
                        StreamChannelNumber++;
                        Scope[i].Setting.SaveChannel = 1;
                    }
                    Scope[i].RecordingLPF = new Filter(0.06, 2, "LowPass", 0);
                }
                String tempStr = "";

                // Clears the progress bar to white before the run.
                for (i = 0; i < 14; i++)
                    g9.DrawLine(new Pen(Color.White), 0, i, pictureBoxElapsedTime.Width, i);
                SBPanel.ShowImage(pictureBoxElapsedTime, b9);
                if (RuningMode == 2)
                {
                    for (i = 0; i < ProtocolNumbers; i++)
                    {
                        // Header: "SBC " as four one-byte chars, then int32 values 1, 3, the data
                        // offset (200 + TrialNumbers), TrialNumbers, TrialPeriod, RecordingTime,
                        // both currents, the saved-channel count and 10. Each saved channel then
                        // adds 20 bytes (int 24, int 5, double gain, int scope gain).
                        Traces[i] = new FileStream(Protocol[i].RecordingFile + ".Trace",FileMode.Create, FileAccess.Write);
                        TraceWriter[i] = new BinaryWriter(Traces[i]);
                        if (i == 0)
                        {
                            EventWriter[0] = File.CreateText(Protocol[0].RecordingFile + ".Event");
                            EventWriter[0].Write("Time(ms)");
                            EventWriter[0].Write((char)Tab);
                            EventWriter[0].Write("Comment");
                            EventWriter[0].WriteLine();
                        }

                        TraceWriter[i].Write('S');
                        TraceWriter[i].Write('B');
                        TraceWriter[i].Write('C');
                        TraceWriter[i].Write(' ');
                        TraceWriter[i].Write(1); //Trace Mode
                        TraceWriter[i].Write(3);
                        TraceWriter[i].Write((int)(Protocol[i].TrialNumbers +200));
                        TraceWriter[i].Write((int)Protocol[i].TrialNumbers);
                        TraceWriter[i].Write((int)Protocol[i].TrialPeriod);
                        TraceWriter[i].Write((int)Protocol[i].RecordingTime);
                        TraceWriter[i].Write((int)StimParam[0].Current);
                        TraceWriter[i].Write((int)StimParam[1].Current);

                        TraceWriter[i].Write(StreamChannelNumber);
                        TraceWriter[i].Write(10);
                                       
                        for (j = 0; j < ScopeNumbers; j++)
                        {
                            if (Scope[j].Setting.ShowMode != 0)
                            {

                                TraceWriter[i].Write(24);
                                TraceWriter[i].Write(5);
                                TraceWriter[i].Write((double)(HardwareGain[Scope[j].Setting.ChannelNumber]));
                                TraceWriter[i].Write((int)(Scope[j].Setting.Gain));
                            }
                        }
                        // The header is 44 bytes plus 20 per saved channel, so it stays below
                        // offset 200 with up to seven channels. One 0xFF byte per trial follows
                        // from offset 200, so with 10 trials samples start at 210, the offset
                        // stored in the header.
                        Traces[i].Position = 200;
                        for (j = 0; j < Protocol[i].TrialNumbers; j++) TraceWriter[i].Write((Byte)255);
                    }
                }


                // Experiment mode runs Protocol[0].TrialNumbers trials and every other mode runs
                // one. Any nonzero EndAll ends both loops.
                for (j = 0; Basic.EndAll == 0 && ((RuningMode == 2 && j < Protocol[0].TrialNumbers) || (RuningMode != 2 && j < 1)); j++)
                {
                    for (i = 0; i < ScopeNumbers; i++)
                    {
                        Scope[i].Setting.CurrentTime = 0;
                    }
                    // Per-trial sample budget: unbounded in scope mode, RecordingTime * SampleRate
                    // in sample mode, TrialPeriod * SampleRate in experiment mode. A 2000 ms
                    // period gives 100,000 steps.
                    for (i = 0; Basic.EndAll == 0 && (RuningMode == 0 || (RuningMode == 1 && i < Protocol[0].RecordingTime * SampleRate) || (RuningMode == 2 && i < Protocol[0].TrialPeriod * SampleRate)); i++)
                    {
                        // SampleRate * 1000 = 50,000 samples, so the status text updates once per
                        // second of data.
                        if (((RuningMode == 2) || (RuningMode == 1)) && TimeElapsed % (SampleRate * 1000) == 0)
                        {
                            if (RuningMode == 2) tempStr = "Expriment is running...           ";
                            if (RuningMode == 1) tempStr = "Sample is running...                ";
                            tempStr = tempStr + "\r\n Trial Number:" +
                                      Convert.ToString(j + 1) + "    Elapsed Time:" +
                                      Convert.ToString((TimeElapsed) / (SampleRate*1000));
                            MessageLabel.Text = tempStr;
                            MessageLabel.Invalidate();
                        }
                        if (RuningMode == 0 && TimeElapsed % (SampleRate * 1000) == 0)
                        {
                            tempStr = "Scope is running...         ";
                            tempStr = tempStr + "         Elapsed Time:" + Convert.ToString((TimeElapsed) / (SampleRate*1000));
                            MessageLabel.Text = tempStr;
                            MessageLabel.Invalidate();
                        }

                        // Every 1000 samples (20 ms) the bar is redrawn to TimeElapsed * Width /
                        // (TotalTime + 1). The +1 keeps a zero TotalTime from dividing by zero.
                        // Halfway through 30,000,000 samples on a 1030-px bar gives 515 px.
                        if (TimeElapsed % (SampleRate * 20) == 0)
                        {
                            for (k = 0; k < 14; k++)
                                g9.DrawLine(new Pen(Color.Blue), 0, k, (int)((TimeElapsed * pictureBoxElapsedTime.Width) / (TotalTime + 1)), k);
                            pictureBoxElapsedTime.Image = b9;
                        }

                        int i2 = 0;
                        // Demo mode reads the samples the demo timer has already filtered into DecodeFIFO.
                        if (Basic.Simulation == 1)
                        {
                            DecodeFIFO.DecoderReadNext(0, 1);
                        }
                        else
                        {
                            eBridgeDAQ.DecodeFIFO.DecoderReadNext(0, 1);
                        }
                        // One slot per scope, so ScopeNumbers must not exceed 4.
                        int[] A = new int[4];
                        int[] BB = new int[4];
                        for (k = 0; k < ScopeNumbers; k++)
                        {
                            if (Basic.Simulation == 1)
                            {
                                A[k] = DecodeFIFO.AnalogChannel[Scope[k].Setting.ChannelNumber, DecodeFIFO.ReadPointer[0]];
                            }
                            else
                            {
                                // Device samples go through the scope's high-pass and then
                                // low-pass filter. Demo samples arrive already filtered by the
                                // timer.
                                A[k] = eBridgeDAQ.DecodeFIFO.DataChannel[Scope[k].Setting.ChannelNumber, eBridgeDAQ.DecodeFIFO.ReadPointer[0]];
                                double TempData = Scope[k].HPF.OnLineFilter(A[k]);
                                A[k] = (int)Scope[k].LPF.OnLineFilter(TempData);
                            }
                            // Only every ScopeDownSample-th sample is drawn or saved. CurrentTime
                            // counts those kept samples.
                            if (i % Scope[k].Setting.ScopeDownSample == 0)
                            {
                                if (Scope[k].Setting.SaveChannel == 1)
                                {
                                    if (RuningMode == 2)
                                    {
                                        // Saving stops once the trial's kept samples reach
                                        // RecordingTime * ScopeSampleRate, so the rest of a longer
                                        // TrialPeriod is shown but not stored. Every saved channel
                                        // goes to the protocol 0 file as int32 values, interleaved
                                        // in scope order.
                                        if (Scope[k].Setting.CurrentTime < Protocol[0].RecordingTime * Scope[k].Setting.ScopeSampleRate)
                                        {
                                            
                                            TraceWriter[0].Write(A[k]);
                                            // Pending events are flushed alongside the saved
                                            // samples.
                                            WriteEvent();
                                        }
                                    }

                                }

                                Scope[k].DrawSignal(A[k], Scope[k].Setting.ChannelNumber, 0);
                                Scope[k].Setting.CurrentTime += 1;

                            }
                        }
                        i2++;
                        // Advances once per FIFO sample, including samples that are not drawn.
                        TimeElapsed++;
                    }

                }
            }
            // Closes the protocol 0 trace and the event file.
            if (RuningMode == 2 && Traces[0] != null)
            {
                Traces[0].Close();
                EventWriter[0].Close();
            }

            // EndAll 2 means the device reported an error. EndAll 1 is a normal or user stop.
            if (Basic.EndAll == 2)
            {
                Basic.ConfigStatusStr = "Terminated by Device Error";
                MessageLabel.Text = Basic.ConfigStatusStr;
            }
            if (Basic.EndAll == 1)
            {
                for (i = 0; i < 14; i++)
                    g9.DrawLine(new Pen(Color.Blue), 0, i, pictureBoxElapsedTime.Width, i);
                pictureBoxElapsedTime.Image = b9;
                if (RuningMode == 2) MessageLabel.Text = "Recording is Finished";
                if (RuningMode == 1) MessageLabel.Text = "Sample is Finished";
                if (RuningMode == 0) MessageLabel.Text = "eLab is ready";
            }
            // Cleanup order: buttons back to idle, EndAll = 1 so every other loop and the timer
            // stop, device stopped, and RunningStatus cleared last so a new start is accepted only
            // after this.
            ToggleButtons(1);
            Basic.EndAll = 1;
            eBridgeDAQ.Stop();
            SBscope.RunningStatus = 0;
        }
        /// <summary>
        /// Hardware producer for spike sorting. For each device sample it stores the raw value in
        /// FIFO row 1 and the high- then low-pass filtered value in row 0 at the write pointer. It
        /// then runs detection on that slot and advances the pointer. Readers use row 0 for
        /// detection and drawing, and eSpikeScope saves row 1.
        /// </summary>
        public void SpikeSortingLoop()
        {

            while (Basic.EndAll == 0)
            {
                eBridgeDAQ.DecodeFIFO.DecoderReadNext(0, 1);
                int[] A = new int[4];
                for (int k = 0; k < ScopeNumbers; k++)
                {
                    A[k] = eBridgeDAQ.DecodeFIFO.DataChannel[Scope[k].Setting.ChannelNumber, eBridgeDAQ.DecodeFIFO.ReadPointer[0]];
                    // Written through Program.DataAq, so these values land in that instance's
                    // FIFO.
                    Program.DataAq.DecodeFIFO.AnalogChannel[1, Program.DataAq.DecodeFIFO.WritePointer] = A[k];
                    double TempData = Scope[k].HPF.OnLineFilter(A[k]);
                    A[k] = (int)Scope[k].LPF.OnLineFilter(TempData);
                    Program.DataAq.DecodeFIFO.AnalogChannel[0, Program.DataAq.DecodeFIFO.WritePointer] = A[k];
                }

                    // Detection must run before the pointer moves, because it works on the slot at
                    // WritePointer.
                    Program.DataAq.WindowOnlineSorting();
                    Program.DataAq.DecodeFIFO.WritePointer++;
                        // On wrap, all four reader flags are set to 1 to record that the writer
                        // has lapped them. DecoderReadNext then measures distance across the wrap
                        // until each reader wraps too and clears its flag.
                        if (Program.DataAq.DecodeFIFO.WritePointer >= Program.DataAq.DecodeFIFO.FIFOSize)
                        {
                            Program.DataAq.DecodeFIFO.WritePointer = 0;
                            Program.DataAq.DecodeFIFO.Flag[0] = 1;
                            Program.DataAq.DecodeFIFO.Flag[1] = 1;
                            Program.DataAq.DecodeFIFO.Flag[2] = 1;
                            Program.DataAq.DecodeFIFO.Flag[3] = 1;
                }
            }
        }
        /// <summary>
        /// Display and record loop for spike modes. In experiment mode it opens .Stream, .Event and
        /// .PSTH files for every protocol. It runs the trials in random_array_result order, counts
        /// spike markers into per-ms PSTH bins, stores raw samples and packed spike bytes, draws
        /// the filtered trace, and advances the progress display. Cleanup matches TraceScope and
        /// also stops the audio.
        /// </summary>
        public void eSpikeScope()
        {
            int i;
            int j;
            SetTrial = 0;
            TimeElapsed = 0;
            FileStream[] Streams = new FileStream[ProtocolNumbers];
            BinaryWriter[] StreamWriter = new BinaryWriter[ProtocolNumbers];
            Array.Resize(ref EventWriter, ProtocolNumbers);
            FileStream[] PSTHs = new FileStream[ProtocolNumbers];
            BinaryWriter[] PSTHWriter = new BinaryWriter[ProtocolNumbers];
            int k;
            int StreamChannelNumber = 0;
            Scope[0].Setting.CurrentTime = 0;
            string tempstr = "";

            if (Basic.EndAll == 0)
            {

                byte Tab = 9;
                byte[] temp = new byte[10];
                byte[] temp1 = new byte[10];

                int[] SpikeCounter = new int[8];
                SpikeCounter[0] = 0;
                SpikeCounter[1] = 0;
                byte[] Comment = new byte[50];
                int StimulatorChannel = 0;
                // One packed spike stream is recorded in experiment mode, so the PSTH header count
                // is 1 there and 0 otherwise.
                if (RuningMode == 2) StreamChannelNumber++;

                for (k = 0; k < 14; k++)
                    g9.DrawLine(new Pen(Color.White), 0, k, pictureBoxElapsedTime.Width, k);
                pictureBoxElapsedTime.Image = b9;
                TimeElapsed = 0;
                if (RuningMode == 2)
                {
                    for (i = 0; i < ProtocolNumbers; i++)
                    {
                        // Each protocol gets its own .Stream, .Event and .PSTH file, and the
                        // trial's ActiveProtocol picks which ones are written.
                        Streams[i] = new FileStream(Protocol[i].RecordingFile + ".Stream",
                                                                  FileMode.Create, FileAccess.Write);
                        StreamWriter[i] = new BinaryWriter(Streams[i]);

                        EventWriter[i] = File.CreateText(Protocol[i].RecordingFile + ".Event");
                        EventWriter[i].Write("Time(ms)");
                        EventWriter[i].Write((char)Tab);
                        EventWriter[i].Write("Comment");
                        EventWriter[i].WriteLine();

                        PSTHs[i] = new FileStream(Protocol[i].RecordingFile + ".PSTH", FileMode.Create, FileAccess.Write);
                        PSTHWriter[i] = new BinaryWriter(PSTHs[i]);

                        // PSTH header: "SBC " then int32 2, int32 2, uint data offset
                        // (TrialNumbers + 100), TrialNumbers, TrialPeriod, RecordingTime and the
                        // stream count. That is 32 bytes in all.
                        PSTHWriter[i].Write('S');
                        PSTHWriter[i].Write('B');
                        PSTHWriter[i].Write('C');
                        PSTHWriter[i].Write(' ');
                        PSTHWriter[i].Write(2);

                        PSTHWriter[i].Write(2);
                        PSTHWriter[i].Write(Protocol[i].TrialNumbers + 100);
                        PSTHWriter[i].Write(Protocol[i].TrialNumbers);

                        PSTHWriter[i].Write(Protocol[i].TrialPeriod);
                        PSTHWriter[i].Write(Protocol[i].RecordingTime);

                        PSTHWriter[i].Write(StreamChannelNumber);

                        // Marker bytes start at 100, one 0xFF per trial, so with 10 trials packed
                        // spike bytes begin at 110.
                        PSTHs[i].Position = 100;
                        for (j = 0; j < Protocol[i].TrialNumbers; j++) PSTHWriter[i].Write((Byte)255);

                    }
                }

                // Only scope 0 is recorded, and only when it is displayed.
                Scope[0].Setting.SaveChannel = 0;
                if (Scope[0].Setting.ShowMode != 0)
                {

                    Scope[0].Setting.SaveChannel = 1;

                }

                SetTrial = 0;

                // Experiment mode runs every shuffled trial, other modes one trial of
                // random_array_result[0].
                for (j = 0; Basic.EndAll == 0 && ((RuningMode == 2 && j < number_of_all_trials) || (RuningMode != 2 && j < 1)); j++)
                {
                    Scope[0].Setting.CurrentTime = 0;
                    // The protocol changes per trial, and all file writes and PSTH counts below
                    // follow it.
                    ActiveProtocol = random_array_result[j];
                    
                    // Modes 2 and 3 run TrialPeriod * SampleRate samples per trial, sample mode
                    // RecordingTime * SampleRate, and scope mode runs until stopped.
                    for (i = 0; Basic.EndAll == 0 && (RuningMode == 0 || (RuningMode == 1 && i < Protocol[ActiveProtocol].RecordingTime * SampleRate) || (RuningMode == 2 && i < Protocol[ActiveProtocol].TrialPeriod * SampleRate) || (RuningMode == 3 && i < Protocol[ActiveProtocol].TrialPeriod * SampleRate)); i++)
                    {
                        //Shows counting time Plus Progress Bar
                        if (((RuningMode == 2) || (RuningMode == 1)) && TimeElapsed % (SampleRate * 1000) == 0)
                        {
                            if (RuningMode == 2) tempstr = "Expriment is running...         \r\n";
                            if (RuningMode == 1) tempstr = "Sample is running... \r\n";
                            tempstr = tempstr + "Elapsed Time:" + Convert.ToString((TimeElapsed) / (1000 * SampleRate)) + " / "+Convert.ToString(TotalTime / (1000 * SampleRate))+" S\r\n";
                            tempstr = tempstr + "Trial Number:" + Convert.ToString(j + 1) + " / " + Convert.ToString(number_of_all_trials) + "\r\n";
                            tempstr = tempstr + "Protocol: " + Convert.ToString(random_array_result[j]+1) + " / " + Convert.ToString(ProtocolNumbers);


                            MessageLabel.Text = tempstr;
                            MessageLabel.Invalidate();

                        }
                        // SampleRate * 200 = 10,000 samples, so scope status and the bar refresh
                        // every 200 ms.
                        if (RuningMode == 0 && TimeElapsed % (SampleRate *200) == 0)
                        {
                            tempstr = "";
                            if (Basic.calbeRelMode == Basic.calbeRelModes.SpikeSorting_online) tempstr = "Scope is running...       \r\n";
                            tempstr = tempstr + "Elapsed Time:" + Convert.ToString((TimeElapsed) / (1000 * SampleRate)) + " / "+Convert.ToString(TotalTime / (1000 * SampleRate))+" S \r\n";
                            MessageLabel.Text = tempstr;
                            MessageLabel.Invalidate();
                        }

                        if (TimeElapsed % (SampleRate * 200) == 0)
                        {
                            for (k = 0; k < 14; k++)
                                g9.DrawLine(new Pen(Color.Blue), 0, k,
                                            (int)((TimeElapsed * pictureBoxElapsedTime.Width) / (TotalTime + 1)), k);
                            // Ends the session once the consumed samples pass TotalTime. This is
                            // checked only at these 200 ms points.
                            if(TimeElapsed > TotalTime) Basic.EndAll = 1;
                            pictureBoxElapsedTime.Image = b9;
                        }

                        int i2 = 0;
                        int[] A = new int[4];
                        // Calls the FIFO's own DecoderReadNext with a delay of 200. TraceScope
                        // passes 1.
                        Program.DataAq.DecodeFIFO.DecoderReadNext(0, 200);

                        for (int k1 = 0; k1 < 2; k1++)
                        {
                            // Row 0 holds the filtered sample (drawn) and row 1 the raw sample
                            // (stored), as written by SpikeSortingLoop.
                            A[k1] = Program.DataAq.DecodeFIFO.AnalogChannel[k1, Program.DataAq.DecodeFIFO.ReadPointer[0]];
                        }
                        if (DecodeFIFO.SpikeChannel[0, DecodeFIFO.ReadPointer[0]] > 0)
                        {
                            // A marker on channel 0 adds one to bin i / 50, the trial's
                            // millisecond at 50 samples per ms. Sample 12,345 lands in bin 246.
                            // The bins come from Initialization (TotalTime + 1 entries), so trials
                            // must stay within that many ms.
                            Protocol[ActiveProtocol].PSTH[0][i / 50]++;
                            SpikeCounter[0] = 1;
                        }

                        if (DecodeFIFO.SpikeChannel[1, DecodeFIFO.ReadPointer[0]] > 0)
                        {
                            Protocol[ActiveProtocol].PSTH[1][i / 50]++;
                            SpikeCounter[1] = 1;
                        }

                        // In experiment mode the raw int32 sample is saved while drawn samples are
                        // below RecordingTime * ScopeSampleRate.
                        if (RuningMode==2 && Scope[0].Setting.SaveChannel != 0)
                        {
                            if (Scope[0].Setting.CurrentTime < Protocol[ActiveProtocol].RecordingTime * Scope[0].Setting.ScopeSampleRate)
                            {
                                StreamWriter[ActiveProtocol].Write(A[1]);
                            }
                           
                            if (Scope[0].Setting.SaveChannel != 0)
                            {
                                // Every PSTHDownSample samples one byte is written: bit 0 means a
                                // channel-0 spike since the last byte, bit 1 a channel-1 spike.
                                // Both give 3, none gives 0. The flags then clear.
                                if (i % Scope[0].Setting.PSTHDownSample == 0)
                                {

                                    PSTHWriter[ActiveProtocol].Write((byte)(SpikeCounter[1] * 2 + SpikeCounter[0]));
                                    SpikeCounter[0] =(byte) 0;
                                    SpikeCounter[1] = (byte)0;
                                }

                            }

                            // Pending events are flushed once per recorded sample.
                            WriteEvent();

                        }

                        // Only every ScopeDownSample-th filtered sample is drawn, and CurrentTime
                        // counts drawn samples.
                        if (i % Scope[0].Setting.ScopeDownSample == 0)
                        {
                                Scope[0].DrawSignal(A[0], Scope[0].Setting.ChannelNumber, 0);
                                Scope[0].Setting.CurrentTime += 1;
                        }
                        i2++;
                        TimeElapsed++;
                    }

                }
                // Every protocol's files were opened, so all are closed.
                if (RuningMode == 2)
                {
                    for (i = 0; i < ProtocolNumbers; i++)
                    {
                        PSTHWriter[i].Close();
                        StreamWriter[i].Close();
                        EventWriter[i].Close();
                    }
                }


            }
            // Same ending report as TraceScope. "eLab is ready" appears only for scope mode in
            // SpikeSorting_online.
            if (Basic.EndAll == 2)
            {
                Basic.ConfigStatusStr = "Terminated by Device Error";
                MessageLabel.Text = Basic.ConfigStatusStr;
            }
            if (Basic.EndAll == 1)
            {
                for (i = 0; i < 14; i++)
                    g9.DrawLine(new Pen(Color.Blue), 0, i, pictureBoxElapsedTime.Width, i);
                pictureBoxElapsedTime.Image = b9;
                if (RuningMode == 2) MessageLabel.Text = "Recording is Finished";
                if (RuningMode == 1) MessageLabel.Text = "Sample is Finished";                
                if (RuningMode == 0 && Basic.calbeRelMode == Basic.calbeRelModes.SpikeSorting_online) MessageLabel.Text = "eLab is ready";
            }
            Audio1.Stop();


            ToggleButtons(1);
            // EndAll = 1 stops the producer, DigitalScope and the demo timer. RunningStatus is
            // cleared last.
            Basic.EndAll = 1;
            eBridgeDAQ.Stop();
            SBscope.RunningStatus = 0;

        }
        /// <summary>
        /// Draws the FIFO channel of scope 0 while running. Each pass reads one sample through the
        /// FIFO's DecoderReadNext and then calls AddReadPointer five times on the same reader.
        /// </summary>
        public void eSorterScope()
        {
            int j = 0;
            int A = 0;
            while (Basic.EndAll == 0)
            {
                Program.DataAq.DecodeFIFO.DecoderReadNext(j, 6);
                    A = DecodeFIFO.AnalogChannel[Scope[0].Setting.ChannelNumber, DecodeFIFO.ReadPointer[0]];
                    Program.DataAq.Scope[0].DrawSignal(A, Program.DataAq.Scope[0].Setting.ChannelNumber, 0);
                    Program.DataAq.Scope[0].Setting.CurrentTime++;

                Program.DataAq.DecodeFIFO.AddReadPointer(j);
                Program.DataAq.DecodeFIFO.AddReadPointer(j);
                Program.DataAq.DecodeFIFO.AddReadPointer(j);
                Program.DataAq.DecodeFIFO.AddReadPointer(j);
                Program.DataAq.DecodeFIFO.AddReadPointer(j);

            }
        }
        /// <summary>
        /// Spike-triggered display for detection windows 0 and 1, drawn on Scope[1] and Scope[2],
        /// so Scope needs at least three entries. It walks the FIFO one sample at a time through
        /// reader 1. A marker in a window's spike row starts or restarts a sweep of filtered
        /// samples and colours it by overlap. Once per 50,000 samples it shows the spike count,
        /// redraws the scopes and refreshes the PSTH.
        /// </summary>
        public void DigitalScope()
        {
            
            SpikeSortingSetting[] ScopeD = new SpikeSortingSetting[2];

            int TempData = 0;

            int ScopeChannel = 0;
            // Sweep tail length in samples, also read by the colour rules below.
            Max = 60;
            int colorcountervalue = 2;


            for (int i = 0; i < 2; i++)
            {

                ScopeD[i].X = 0;
                ScopeD[i].Data = 0;
                ScopeD[i].LastData = 0;
                ScopeD[i].ColorCounter = 0;
                ScopeD[i].Refresh = 0;
                ScopeD[i].SpikeError = 0;
                ScopeD[i].SpikeCount = 0;
                ScopeD[i].SpikeFrequency = 0;
                ScopeD[i].Triger = 0;
                ScopeD[i].Trigered = 0;
                // For windows 0 and 1 both the bit mask and the scope index are 1 and 2.
                ScopeD[i].ScopeNumber = (int)Math.Pow(2, i);
                ScopeD[i].Number= (int)Math.Pow(2, i);
            }
            // refresh1 counts loop passes toward the 50,000 refresh. TriggerDelay keeps one bit
            // per window that saw a spike in the last 60 samples.
            int refresh1 = 0;
            int TriggerDelay = 0;
            int i1 = 0;
            while (Basic.EndAll == 0)
            {
                // Waits until reader 1 is more than 100 samples behind the writer, then advances
                // it by one.
                DecoderReadNext(1, 100);
                if (GraphsOff == 0)
                {
                    for (i1 = 0; i1 < colorcountervalue; i1++)
                    {
                        if (ScopeD[i1].Refresh == 2)
                        {
                            Scope[ScopeD[i1].ScopeNumber].Clear(Color.Black);
                            ScopeD[i1].Refresh = 0;
                        }
                        // ThresholdDetection0 writes 1 at the spike position. WindowOnlineSorting
                        // clears each new slot to -1.
                        if (DecodeFIFO.SpikeChannel[i1, DecodeFIFO.ReadPointer[1]] == 1)
                        {
                                                     
                            ScopeD[i1].SpikeCount++;
                            TriggerDelay |= ScopeD[i1].Number;
                            ScopeD[i1].ColorCounter = 0;

                            // Only the very first spike resets X from the idle state. Later spikes
                            // restart the sweep through the X > Max rule below.
                            if (ScopeD[i1].Triger == 0)
                            {
                                ScopeD[i1].Triger = 1;
                                TempData = DecodeFIFO.AnalogChannel[0, DecodeFIFO.ReadPointer[1]];
                                ScopeD[i1].SpikeFrequency++;
                                if (GraphsOff == 0)
                                {
                                    if (ScopeD[i1].Refresh == 1)
                                    {
                                        ScopeD[i1].Refresh = 0;
                                    }
                                }
                                ScopeD[i1].X = 0;
                            }
                        }
                        // The window's bit stays set for 60 samples after its latest spike
                        // (ColorCounter resets on each spike), then is cleared.
                        if ((TriggerDelay & ScopeD[i1].Number )== ScopeD[i1].Number)
                        {
                            ScopeD[i1].ColorCounter++;
                            if (ScopeD[i1].ColorCounter == Max)
                            {
                                ScopeD[i1].ColorCounter = 0;
                                TriggerDelay -= ScopeD[i1].Number;
                            }
                        }
                        // After the first trigger this runs on every sample, so the sweep keeps
                        // drawing.
                        if (ScopeD[i1].Triger >= 1 && Basic.EndAll == 0)
                        {
                            ScopeD[i1].Data = DecodeFIFO.AnalogChannel[0, DecodeFIFO.ReadPointer[1]];


                            if (ScopeD[i1].Triger == 1)
                            {
                                ScopeD[i1].LastData = ScopeD[i1].Data;
                            }
                            ScopeD[i1].Triger = 2;

                            // A spike arriving after the sweep passed 60 samples restarts it at X
                            // = 0. Spikes within the first 60 samples extend the current sweep
                            // instead.
                            if (ScopeD[i1].X > Max && ((TriggerDelay & ScopeD[i1].Number )== ScopeD[i1].Number) )
                            {
                                ScopeD[i1].X = 0;
                                ScopeD[i1].LastData = ScopeD[i1].Data;
                            }
                            if (GraphsOff == 0)
                                if ((TriggerDelay & ScopeD[i1].Number) == ScopeD[i1].Number)
                                {


                                    {
                                        // Green when this is the only window with a recent spike,
                                        // which also marks the window for the periodic redraw.
                                        // With both windows active it is white within the first 60
                                        // samples and gray after. Without a recent spike it is
                                        // gray.
                                        if (TriggerDelay == ScopeD[i1].Number)
                                        {
                                            Scope[ScopeD[i1].ScopeNumber].DrawDigitalSignal(ScopeD[i1].Data, ScopeD[i1].X, 
                                                0, Color.Green);
                                            ScopeD[i1].Trigered = 1;
                                        }
                                        else
                                        {
                                            if (ScopeD[i1].X <= Max)
                                                Scope[ScopeD[i1].ScopeNumber].DrawDigitalSignal(ScopeD[i1].Data, ScopeD[i1].X, 
                                                    0, Color.White);
                                            else
                                                Scope[ScopeD[i1].ScopeNumber].DrawDigitalSignal(ScopeD[i1].Data, ScopeD[i1].X, 
                                                    0, Color.Gray);
                                        }
                                    }


                                }
                                else
                                    Scope[ScopeD[i1].ScopeNumber].DrawDigitalSignal(ScopeD[i1].Data, ScopeD[i1].X, 
                                        0, Color.Gray);
                            // X grows by one per sample. The 2/1 toggle marks that a sample was
                            // drawn.
                            ScopeD[i1].X++;
                            ScopeD[i1].LastData = ScopeD[i1].Data;
                            if (ScopeD[i1].Triger == 2)
                            {

                                ScopeD[i1].Triger = 1;
                            }
                        }
                        // 50,000 passes is one second at 50 samples per ms, so the "Freq:" value
                        // is spikes per second. Only windows with a green sweep redraw.
                        if (GraphsOff == 0 && refresh1 == 50000)
                        {

                            if (ScopeD[i1].Trigered == 1)
                            {
                                if (Basic.calbeRelMode == Basic.calbeRelModes.SpikeSorting_online) Scope[ScopeD[i1].ScopeNumber].DrawString(
                                    "Freq:" + Convert.ToString(ScopeD[i1].SpikeCount), Color.White, 230, 130);
                                Scope[ScopeD[i1].ScopeNumber].Refresh();
                                Scope[ScopeD[i1].ScopeNumber].DrawDigitalScope(Scope[0].LevelColor[i1 * 2], 
                                    Scope[0].LevelColor[1 + i1 * 2], i1);
                            }
                            if(Basic.calbeRelMode == Basic.calbeRelModes.SpikeSorting_online) PSTHRefresh(PSTHprotocolNumber);
                            ScopeD[i1].Trigered = 0;
                            ScopeD[i1].SpikeCount = 0;
                            // The counter resets after window 1 so both windows are handled at
                            // 50,000.
                            if (i1 == 1) refresh1 = 0;
                        }
                    }
                }
                refresh1++;
            }
        }
        /// <summary>
        /// Cluster display for eSorter mode. It walks reader 1 behind the writer by DelayValue.
        /// When FIFO row 9 holds a spike number written by the eSorter detector, it draws that
        /// spike through Sorting1 and marks its cluster. The cluster plot is refreshed once the
        /// refresh counter reaches 50,000.
        /// </summary>
        public void eSorterDigitalScope()
        {
            SpikeSortingSetting[] ScopeD = new SpikeSortingSetting[10];

            int TempData = 0;
            Max = 60;
            int colorcountervalue = 1;


            for (int i = 0; i < colorcountervalue; i++)
            {

                ScopeD[i].X = 0;
                ScopeD[i].Data = 0;
                ScopeD[i].LastData = 0;
                ScopeD[i].ColorCounter = 0;
                ScopeD[i].Refresh = 0;
                ScopeD[i].SpikeError = 0;
                ScopeD[i].SpikeCount = 0;
                ScopeD[i].SpikeFrequency = 0;
                ScopeD[i].Triger = 0;
                ScopeD[i].Trigered = 0;
                ScopeD[i].ScopeNumber = i + 1;
                ScopeD[i].Number = (int)Math.Pow(2, i);
            }
            int refresh1 = 0;
            ScopeD[0].ScopeNumber = 1;
            int[] TempPattern = new int[130];
            while (Basic.EndAll == 0)
            {

                // The detector writes row 9 between 30 and 89 samples behind the writer, so
                // DelayValue must exceed that for every spike to be seen.
                DecoderReadNext(1, DelayValue);
                if (GraphsOff == 0)
                {

                    // Row 9 holds a spike number at the spike start and -1 elsewhere.
                    if (DecodeFIFO.SpikeChannel[(10 - 1), DecodeFIFO.ReadPointer[1]] != -1)
                    {
                        int numbah = DecodeFIFO.SpikeChannel[(10 - 1), DecodeFIFO.ReadPointer[1]];
                        // Column 14 of the feature table is read as the cluster index. It must be
                        // below 10 to index ScopeD.
                        int ClusterNumber = Sorting1.SpikeFeature[numbah, 14];
                        Color ColorOfPoint = Sorting1.Clusterinfo[ClusterNumber].ClusterColor;
                        Sorting1.DrawSpike(DecodeFIFO.SpikeChannel[(10 - 1), DecodeFIFO.ReadPointer[1]]);
                        ScopeD[ClusterNumber].Trigered = 1;
                        // A spike advances the counter by 71, its waveform length, and a plain
                        // sample by 1, so the plot refreshes sooner while spikes are frequent.
                        refresh1 += 71;
                    }
                    else refresh1++;

                    if (GraphsOff == 0 && refresh1 >= 50000)
                    {
                        for (int i1 = 0; i1 < colorcountervalue; i1++)
                            if (ScopeD[i1].Trigered == 1)
                            {
                                Sorting1.RefreshPcluster();
                                ScopeD[i1].Trigered = 0;
                                ScopeD[i1].SpikeCount = 0;
                            }
                        refresh1 = 0;
                    }
                }
            }
        }


        /// <summary>
        /// Builds the protocol list and, for sample and experiment runs, loads each stimulation
        /// file. Returns 0 when every file is usable. Otherwise it returns 1, shows the reason and
        /// re-enables the buttons.
        /// </summary>
        public int validate()
        {
            int ProtocolNumber;
            int i, j;
            int stop = 0;
            int Found = 0;
            FileStream Stimulator;
            BinaryReader STMReader;
            int mode = -1;

            string ProtocolNames = SFNTextBox.Text;
            ProtocolNumber = 0;
            // Multi-protocol: the stimulation box names a list file with one stimulation file per
            // line, relative to the list's folder. If the list file is missing, the protocol count
            // stays as it was.
            if (MultiProtocolEnable == 1)
            {
                if (File.Exists(ProtocolNames))
                {
                    using (StreamReader sr = File.OpenText(ProtocolNames))
                    {
                        // The folder is built with "\" only. "C:\prot\list.txt" gives "C:\prot\".
                        string[] Path = ProtocolNames.Split('\\');
                        string destpath = "";
                        for (i = 0; i < Path.Length - 1; i++) destpath = destpath + Path[i] + "\\";
                        while (Found == 0)
                        {
                            string s = sr.ReadLine();

                            if (s != null)
                            {
                                string s2 = s;
                                s = s.Trim();
                                if (s != null)
                                {
                                    s = destpath + s;
                                    Protocol[ProtocolNumber].StimulationFile = s;
                                    // Uses the untrimmed line. A recording box of "C:\data\rat1"
                                    // and a line "a.stm" give "C:\data\rat1 (a.stm) ", to which
                                    // the extensions are appended.
                                    Protocol[ProtocolNumber].RecordingFile = RFNTextBox.Text + " (" + s2 + ") ";
                                    ProtocolNumber++;
                                }
                                else Found = 1;
                            }
                            else Found = 1;
                        }
                        ProtocolNumbers = ProtocolNumber;
                    }
                }
            }
            else
            {

                Protocol[0].StimulationFile = SFNTextBox.Text;
                Protocol[0].RecordingFile = RFNTextBox.Text;
                ProtocolNumbers = 1;
            }

            // Scope and impedance runs never read stimulation files.
            if (RuningMode == 2 || RuningMode == 1)
            {
                for (ProtocolNumber = 0; ProtocolNumber < ProtocolNumbers; ProtocolNumber++)
                {
                    if (File.Exists(Protocol[ProtocolNumber].StimulationFile))
                    {

                        try
                        {
                            string X = Protocol[ProtocolNumber].StimulationFile;
                            Stimulator = new FileStream(X, FileMode.Open, FileAccess.Read);
                            STMReader = new BinaryReader(Stimulator);
                            string Header = "";
                            Header = Header + STMReader.ReadChar();
                            Header = Header + STMReader.ReadChar();
                            Header = Header + STMReader.ReadChar();
                            Header = Header + STMReader.ReadChar();
                            // BinaryReader decodes UTF-8 by default, so the four ASCII header
                            // chars take four bytes.
                            if (Header != "SBC ")
                            {
                                Stimulator.Close();
                            }
                            if (Header == "SBC ")
                            {
                                // Only filemode 5 with version 1 or 2 is accepted. Both versions
                                // are parsed the same way.
                                int filemode = STMReader.ReadInt32();
                                int version = STMReader.ReadInt32();
                                if (filemode == 5 && version == 1)
                                {
                                    mode = 1;
                                }
                                if (filemode == 5 && version == 2)
                                {
                                    mode = 2;
                                }
                            }
                            if (mode == -1)
                            {
                                MessageLabel.Text = "Protocol File Invalid!";
                                stop = 1;
                            }
                            if (mode == 1)
                            {
                                // Words after the 12-byte header: length / 4 - 3, capped at 1000.
                                // A 412-byte file gives 100 words. Stimulator must already hold
                                // that many entries.
                                long Stimparameters = (Stimulator.Length / 4) - 3;
                                if (Stimparameters > 1000) Stimparameters = 1000;
                                for (i = 0; i < Stimparameters; i++) Protocol[ProtocolNumber].Stimulator[i] = 0;
                                for (i = 0; i < Stimparameters; i++) Protocol[ProtocolNumber].Stimulator[i] = STMReader.ReadUInt32();
                                // Fixed word positions: 40 and 41 rise times, 31 recording ms, 32
                                // trial period ms, 33 trial count.
                                Protocol[ProtocolNumber].RiseTime1 = Protocol[ProtocolNumber].Stimulator[40];
                                Protocol[ProtocolNumber].RiseTime2 = Protocol[ProtocolNumber].Stimulator[41];
                                Protocol[ProtocolNumber].RecordingTime = Protocol[ProtocolNumber].Stimulator[31];
                                Protocol[ProtocolNumber].TrialPeriod = Protocol[ProtocolNumber].Stimulator[32];
                                Protocol[ProtocolNumber].TrialNumbers = Protocol[ProtocolNumber].Stimulator[33];
                                // A sample run always uses a single trial.
                                if (RuningMode == 1) Protocol[ProtocolNumber].TrialNumbers = 1;
                                Stimulator.Close();
                            }
                            if (mode == 2)
                            {
                                long Stimparameters = (Stimulator.Length / 4) - 3;
                                if (Stimparameters > 1000) Stimparameters = 1000;
                                for (i = 0; i < Stimparameters; i++) Protocol[ProtocolNumber].Stimulator[i] = 0;
                                for (i = 0; i < Stimparameters; i++) Protocol[ProtocolNumber].Stimulator[i] = STMReader.ReadUInt32();
                                Protocol[ProtocolNumber].RiseTime1 = Protocol[ProtocolNumber].Stimulator[40];
                                Protocol[ProtocolNumber].RiseTime2 = Protocol[ProtocolNumber].Stimulator[41];
                                Protocol[ProtocolNumber].RecordingTime = Protocol[ProtocolNumber].Stimulator[31];
                                Protocol[ProtocolNumber].TrialPeriod = Protocol[ProtocolNumber].Stimulator[32];
                                Protocol[ProtocolNumber].TrialNumbers = Protocol[ProtocolNumber].Stimulator[33];
                                if (RuningMode == 1) Protocol[ProtocolNumber].TrialNumbers = 1;
                                Stimulator.Close();
                            }
                        }
                        catch
                        {
                            // Any read failure, such as a file shorter than its header, marks that
                            // protocol invalid.
                            MessageLabel.Text = "Protocol" + Convert.ToString(ProtocolNumber + 1) + " file Invalid!";
                            stop = 1;
                        }
                    }
                    else
                    {
                        // A missing stimulation file fails validation.
                        stop = 1;
                        MessageLabel.Text = "Protocol" + Convert.ToString(ProtocolNumber + 1) + " file not exist!";

                    }

                }
                if (stop == 1)
                {
                    ToggleButtons(1);
                }
            }

            return stop;
        }
        /// <summary>
        /// Resets per-session state. It clears pending events, replaces the FIFO, sets the default
        /// session length, sizes and zeroes each protocol's PSTH rows, resets the detection windows
        /// and sizes the PSTH display arrays. StartbuttonFunction calls it before validate, so the
        /// rows are sized for the ProtocolNumbers left by the previous validate (40 at first
        /// start).
        /// </summary>
        public void Initialization()
        {
            uint RetValue = 0;
            Basic.EndAll = 0;
            int i;
            int j;
            for (i = 0; i < 10; i++) EventStatus[i]=0;
            // Replaces the FIFO object, so any earlier reference to the old one no longer sees new
            // data.
            DecodeFIFO = new DecodeFIFOs(500000, 50);

            DecodeFIFO.GolobalWritePointer = 0;
            LastGlobalWritePointer = 0;
            Basic.EndAll = 0;
            // 1,800,000 samples is 36 s at 50 per ms. It also sets each PSTH row to 1,800,001
            // entries.
            TotalTime = 1800000;

            for (i = 0; i < ProtocolNumbers; i++)
            {
                Array.Resize(ref Protocol[i].PSTH,2);
                Array.Resize(ref Protocol[i].PSTH[0], (int)(TotalTime + 1));
                Array.Resize(ref Protocol[i].PSTH[1], (int)(TotalTime + 1));
                for (j = 0; j < TotalTime + 1; j++)
                {
                    Protocol[i].PSTH[0][j] = 0;
                    Protocol[i].PSTH[1][j] = 0;
                }
            }


            TimeElapsed = 0;
            // Windows 0 and 1 accept spikes 2 to 19,999 samples wide and take a 70-sample window
            // with the peak 20 samples in.
            Window[0].BufferCounter = 0;
            Window[0].MinimumSpikewidth = 2;
            Window[0].MaximumSpikewidth = 20000;
            Window[0].Triger = 0;
            Window[0].Level2Crossed = 0;
            Window[0].Direction = 0;
            Window[0].PrePeakTime=20;
            Window[0].duration = 70;


            Window[1].BufferCounter = 0;
            Window[1].MinimumSpikewidth = 2;
            Window[1].MaximumSpikewidth = 20000;
            Window[1].Triger = 0;
            Window[1].Level2Crossed = 0;
            Window[1].Direction = 0;
            Window[1].PrePeakTime=20;
            Window[1].duration = 70;

            Window[2].BufferCounter = 0;
            Window[2].MinimumSpikewidth = 2;
            Window[2].MaximumSpikewidth = 20000;
            Window[2].Triger = 0;
            Window[2].Level2Crossed = 0;
            Window[2].Direction = 0;
            ActionPotential_Write=1;

            // 10001 entries per row, with the first 10000 cleared.
            Array.Resize(ref PSTH, 2);
           for (i = 0; i < 2;i++ )
           {
                Array.Resize(ref PSTH[i], 10001);
                for (j = 0; j < 10000; j++) PSTH[i][j] = 0;
           }
            Basic.EndAll = 0;

        }

        
        /// <summary>
        /// Demo only. It rewinds Program.DataAq's four read pointers and its write pointer, and
        /// builds a stopped 10 ms timer that StartThreads starts. It forces 50 samples per ms to
        /// match the 500 samples pushed per tick.
        /// </summary>
        public void InitializeTimer()
        {
            if (Basic.Simulation == 1)
            {
                DataInCounter = 0;
                
                Program.DataAq.DecodeFIFO.ReadPointer[0] = 0;
                Program.DataAq.DecodeFIFO.ReadPointer[1] = 0;
                Program.DataAq.DecodeFIFO.ReadPointer[2] = 0;
                Program.DataAq.DecodeFIFO.ReadPointer[3] = 0;
                Program.DataAq.DecodeFIFO.WritePointer = 0;
                // A new Timer and handler are created on each call.
                timer1 = new System.Windows.Forms.Timer();
                timer1.Interval = 10;
                timer1.Tick += new EventHandler(timer1_Tick);
                timer1.Stop();
                SampleRate = 50;
            }
        }

        /// <summary>
        /// Feeds the demo file into the FIFO at 500 samples per 10 ms tick, nominally 50 samples
        /// per ms. multiply = 50 / file rate in kHz. A new file sample is read only every
        /// multiply-th slot and held in between. For example, a 25 kHz file gives multiply 2, so
        /// each file value fills two FIFO samples. Rates above 50 use a multiply of 1.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            int l,h;
            double TempData=0;
            double TempData0 = 0;
            
            double TempData1 = 0;
            int multiply = 1;

            // Integer division: 50 kHz gives 1, 25 gives 2, 16 gives 3. Rates above 50 give 0,
            // which is raised to 1.
            multiply = 50 / Convert.ToInt32(SimulationFileName[2]);
            if (multiply < 1) multiply = 1;
            // A pending filter change rebuilds scope 0's filters from its cutoffs before this
            // tick's samples.
            if(FilterCommand[0]==1)
            {
                Scope[0].LPF = new Filter(Scope[0].LPFcutoff, 2, "Lowpass", 0);
                Scope[0].HPF = new Filter(Scope[0].HPFcutoff, 2, "Highpass", 0);
                FilterCommand[0] = 0;
            }
            for (h = 0; h < 500; h++)
            {
                // Once the file is used up, TempData is no longer updated. Later slots in this
                // tick repeat the last value, and later ticks write 0.
                if (DemofileStream.Position < DemofileStream.Length)
                {
                    // A new file value is read only every multiply-th slot. Slots in between reuse
                    // LastDemoData.
                    if (h % multiply == 0)
                    {
                        TempData = 0;
                        if (Noise != null)
                        {
                            // Each noise pair adds amp * sin(DataInCounter * freq / 5000). The
                            // phase advances freq / 5000 radians per FIFO sample, so freq 1000
                            // adds 0.2 rad per sample.
                            for (l = 0; l < Noise.Length; l += 2) TempData = TempData + Noise[l + 1] * Math.Sin((double)DataInCounter * (double)Noise[l] / (double)5000);
                        }
                                          
                        // The file is read as little-endian signed values whose width is set by
                        // the bits setting.
                        if (SimulationFileName[1] == "32") TempData += (DemoFileReader.ReadInt32());
                        else TempData += (DemoFileReader.ReadInt16());
                        LastDemoData = TempData;
                    }
                    // The filter runs on every slot, including repeated values. The high-pass
                    // stage is skipped when HPFcutoff[0] is 0.
                    TempData=Scope[0].LPF.OnLineFilter(LastDemoData);
                    if (HPFcutoff[0] != 0) TempData = Scope[0].HPF.OnLineFilter(TempData);
                    TempData = Invert[0] * TempData;
                }
                
                // Row 0 gets the processed sample, the event row 1, and the spike row is cleared
                // before detection.
                DecodeFIFO.AnalogChannel[0, DecodeFIFO.WritePointer] = (int)TempData;
                DecodeFIFO.EventChannel[DecodeFIFO.WritePointer] = 1;
                DecodeFIFO.SpikeChannel[0, DecodeFIFO.WritePointer] = -1;


                // Raw-data scope mode skips spike detection.
                if (Basic.calbeRelMode != Basic.calbeRelModes.RawData_AD_Scope)
                {
                    WindowOnlineSorting();
                }
                DecodeFIFO.WritePointer++;
                DecodeFIFO.GolobalWritePointer++;

                CurrentTime++;

                // Wrapping sets every reader's lap flag, as in SpikeSortingLoop.
                if (DecodeFIFO.WritePointer >= DecodeFIFO.FIFOSize)
                {
                    DecodeFIFO.WritePointer = 0;
                    DecodeFIFO.Flag[0] = 1;
                    DecodeFIFO.Flag[1] = 1;
                    DecodeFIFO.Flag[2] = 1;
                    DecodeFIFO.Flag[3] = 1;
                }
                DataInCounter++;
            }

            // On stop the timer stops itself, closes the file and clears Basic.Simulation. The
            // next start uses hardware unless SimulationSetting finds a demo line again.
            if (Basic.EndAll != 0)
            {
                SBscope.RunningStatus = 0;
                timer1.Stop();

                DemofileStream.Close();
                Basic.Simulation = 0;
            }


        }

        /// <summary>
        /// Reads the whole demo file in one unpaced loop, storing each raw sample in FIFO row 0 and
        /// running detection on it. File metadata is set the same way as in StartbuttonFunction.
        /// </summary>
        public void FastRunning()
        {
            int m, i;
            double TempData = 0;
            double TempData0 = 0;
            double TempData1 = 0;
            int multiply = 1;

            g9.Clear(Color.White);
            TimeElapsed = 0;

            DemofileStream = new FileStream(SimulationFileName[0], FileMode.Open, FileAccess.Read);
            DemoFileReader = new BinaryReader(DemofileStream);
            // Sample count = bytes / (bits / 8). RecordingTime = samples / kHz, in ms.
            TotalTime = DemofileStream.Length / (Convert.ToInt32(SimulationFileName[1]) / 8);
            Protocol[ActiveProtocol].RecordingTime = (uint)(TotalTime / Convert.ToInt32(SimulationFileName[2]));
            Protocol[ActiveProtocol].TrialPeriod = Protocol[ActiveProtocol].RecordingTime;

            multiply = 50 / Convert.ToInt32(SimulationFileName[2]);
            // Filters are rebuilt for each channel whose FilterCommand is 1.
            for (i = 0; i < ScopeNumbers; i++)
            {
                if (FilterCommand[i] == 1)
                {
                    LPF[i] = new Filter(LPFcutoff[i], 2, "Lowpass", 0);
                    HPF[i] = new Filter(HPFcutoff[i], 2, "Highpass", 0);
                    FilterCommand[i] = 0;
                }
            }

            // Stops at end of file or when EndAll becomes nonzero.
            for (i = 0; Basic.EndAll == 0 && DemofileStream.Position < DemofileStream.Length; i++)
            {
                TempData = 0;
                if (SimulationFileName[1] == "32") TempData += (DemoFileReader.ReadInt32());
                else TempData += (DemoFileReader.ReadInt16());
                LastDemoData = TempData;
                DecodeFIFO.AnalogChannel[0, DecodeFIFO.WritePointer] = (int)TempData;
                TempData = LPF[0].OnLineFilter(LastDemoData);
                if (HPFcutoff[0] != 0) TempData = HPF[0].OnLineFilter(TempData);
                TempData = Invert[0] * TempData;

                DecodeFIFO.SpikeChannel[0, DecodeFIFO.WritePointer] = -1;

                DecodeFIFO.EventChannel[DecodeFIFO.WritePointer] = 1;

                // Detection runs before the write pointer advances.
                WindowOnlineSorting();
                DecodeFIFO.WritePointer++;
                if (DecodeFIFO.WritePointer >= DecodeFIFO.FIFOSize)
                {
                    DecodeFIFO.WritePointer = 0;
                    DecodeFIFO.Flag[0] = 1;
                    DecodeFIFO.Flag[1] = 1;
                    DecodeFIFO.Flag[2] = 1;
                    DecodeFIFO.Flag[3] = 1;
                }
            }
                DemofileStream.Close();
        }

        /// <summary>
        /// Per-sample detection hook, called by every producer before it advances the write
        /// pointer. It clears this slot's spike rows, runs the detector for the current mode, then
        /// keeps this sample as OldAnalog so ThresholdDetection0 can see the crossing between the
        /// previous and current sample.
        /// </summary>
        public void WindowOnlineSorting()
        {
            // These slots held data from the previous lap, so stale markers must be cleared.
            DecodeFIFO.SpikeChannel[0, DecodeFIFO.WritePointer] = -1;
            DecodeFIFO.SpikeChannel[1, DecodeFIFO.WritePointer] = -1;
            if (Basic.calbeRelMode == Basic.calbeRelModes.eSorter)
            {
                DecodeFIFO.SpikeChannel[9, DecodeFIFO.WritePointer] = -1;

                eSortingThresholdDetection(0, DecodeFIFO.WritePointer);
            }
            if (Basic.calbeRelMode == Basic.calbeRelModes.SpikeSorting_online || Basic.calbeRelMode == Basic.calbeRelModes.OrginalCode)

            {
                ThresholdDetection0(0,DecodeFIFO.WritePointer);
                ThresholdDetection0(1, DecodeFIFO.WritePointer);
            }
            // Updated after both windows, so both compare against the same previous sample.
            OldAnalog = DecodeFIFO.AnalogChannel[WindowChannel, DecodeFIFO.WritePointer];

        }
        /// <summary>
        /// Detector with an adaptive level. Samples are histogrammed, and every 50,000 samples the
        /// level is set near their 95th percentile. From 100,000 samples on, a crossing opens a
        /// window of duration - PrePeakTime samples that tracks the peak. The spike is marked
        /// PrePeakTime samples before the peak, coded by which level bands of windows 0 and 1
        /// contain the peak. Returns that code, or 0 after an exception.
        /// </summary>
        public int eSortingThresholdDetection(int WindowChannel, int ReadPointer, int Channel)
        {
            try
            {
                int RetValue = 0;

                double Input = DecodeFIFO.AnalogChannel[Channel, ReadPointer];

                ThresholdMeanCounter++;
                ThresholdSum += Input;
                ThresholdSqr += Input * Input;
                // Only non-negative samples are counted, clipped to 40000.
                int Tempdata=(int)Input;
                if (Tempdata >= 0)
                {
                    if (Tempdata > 40000) Tempdata = 40000;
                    if (Tempdata < 0) Tempdata = 0;
                    MedianDatas[Tempdata]++;
                    // The level becomes one past the bin where the cumulative count reaches 95%.
                    // If 95% of counted samples lie at or below 812, both Level1 and ValidLevel
                    // become 813. The histogram then restarts.
                    if (ThresholdMeanCounter % 50000 == 0)
                        {
                            int j;
                            int MedianSum = 0;
                        int SumHold=0;
                            for (j = 0; j < 40000;j++ )
                            {
                                MedianSum += MedianDatas[j];
                            }

                            MedianSum =(int)( 0.95*MedianSum);
                            for (j = 0; j < 40000 && SumHold <MedianSum; j++)
                            {
                                SumHold+=MedianDatas[j];
                            }
                            Window[WindowChannel].Level1 = j;
                            Window[WindowChannel].ValidLevel = j;
                            for (j = 0; j < 40000; j++) MedianDatas[j] = 0;
                        }
                }
                // Detection starts only after 100,000 samples, so the level has been computed
                // twice.
                if (ThresholdMeanCounter > 100000)
                {
                    if ((Window[WindowChannel].Triger == 0) && (Input > Window[WindowChannel].Level1))
                    {
                            Window[WindowChannel].BufferCounter = 0;
                            Window[WindowChannel].Triger = 1;
                            Window[WindowChannel].MaxPosition = ReadPointer;
                            Window[WindowChannel].Max = Input;
                    }
                    if (Window[WindowChannel].Triger != 0)
                    {
                        Window[WindowChannel].BufferCounter++;
                        if (Input > Window[WindowChannel].Max)
                        {
                            Window[WindowChannel].Max = Input;
                            Window[WindowChannel].MaxPosition = ReadPointer;
                        }
                        // Windows 0 and 1 close after 70 - 20 = 50 samples.
                        if (Window[WindowChannel].BufferCounter >= Window[WindowChannel].duration - Window[WindowChannel].PrePeakTime)
                        {
                                Window[WindowChannel].BufferCounter = 0;
                                Window[WindowChannel].Triger = 0;
                            // The marker goes 20 samples before the peak, wrapping below 0. A peak
                            // at index 10 in a FIFO of size N lands at N - 10.
                            int write_pointer= Window[WindowChannel].MaxPosition - Window[WindowChannel].PrePeakTime;
                                if (write_pointer < 0) write_pointer += DecodeFIFO.FIFOSize;
                                RetValue = 0;
                                // A peak in window 0's band sets bit 1 and one in window 1's band
                                // sets bit 2. A peak in both gives 3.
                                if (Window[WindowChannel].Max >= Window[WindowChannel].ValidLevel)
                                {                                    
                                    if (Window[WindowChannel].Max > Window[0].Level1 &&
                                        Window[WindowChannel].Max < Window[0].Level2)
                                    {
                                        RetValue |= 1;
                                                DecodeFIFO.SpikeChannel[0, write_pointer] = 1;
                                    }
                                    if (Window[WindowChannel].Max > Window[1].Level1 &&
                                        Window[WindowChannel].Max < Window[1].Level2)
                                    {
                                        RetValue |= 2;
                                                DecodeFIFO.SpikeChannel[1, write_pointer] = 1;
                                    }
                                    // The combined code also goes into the row of the input
                                    // channel.
                                    DecodeFIFO.SpikeChannel[Channel, write_pointer] = RetValue;
                                }
                            }
                        }

                    }

                DataInCounter++;
                return RetValue;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// eSorter detector. With ActiveWindow -2 the level adapts to the median of |sample| / 0.3
        /// every 50,000 write positions. A sample above Window[0].Level1 opens a 60-sample window
        /// that tracks the peak. A 71-sample waveform from 30 before the peak is then passed to
        /// feature extraction and clustering. The cluster goes in row 8 and the spike number in row
        /// 9 at the waveform start.
        /// </summary>
        private void eSortingThresholdDetection(int WindowChannel, int write_pointer)
        {
            if (Scope[0].ActiveWindow == -2)
            {
                // Bin = |x| / 0.3, capped at 10000.
                int Medvalue = (int)(Math.Abs(DecodeFIFO.AnalogChannel[0, DecodeFIFO.WritePointer]) / 0.3);
                if (Medvalue > 10000) Medvalue = 10000;
                MedianDatas[Medvalue]++;
                // Level1 becomes one past the median bin, about median(|x|) / 0.3. A median
                // absolute value of 60 gives bin 200 and Level1 201, compared with raw samples.
                if (DecodeFIFO.WritePointer % 50000 == 0)
                {
                    int j;
                    int MedianSum = 0;
                    int SumHold = 0;
                    for (j = 0; j < 10000; j++)
                    {
                        MedianSum += MedianDatas[j];
                    }

                    MedianSum = MedianSum / 2;
                    for (j = 0; j < 10000 && SumHold < MedianSum; j++)
                    {
                        SumHold += MedianDatas[j];
                    }
                    Window[0].Level1 = j;
                    for (j = 0; j < 10000; j++) MedianDatas[j] = 0;
                }
            }
            if ((Window[WindowChannel].Triger == 0) && (DecodeFIFO.AnalogChannel[WindowChannel, DecodeFIFO.WritePointer] > Window[0].Level1))
            {
                Window[WindowChannel].BufferCounter = 0;
                Window[WindowChannel].Triger = 1;
                Window[WindowChannel].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                Window[WindowChannel].MaxPosition = write_pointer;
            }
            if (Window[WindowChannel].Triger != 0)
            {
                Window[WindowChannel].BufferCounter++;
                if ((DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] > Window[WindowChannel].Max))
                {
                    Window[WindowChannel].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                    Window[WindowChannel].MaxPosition = write_pointer;
                }
                // The trigger sample counts as 1, so at 60 the writer is 59 samples past the
                // trigger.
                if (Window[WindowChannel].BufferCounter == 60)
                {
                    Window[WindowChannel].BufferCounter = 0;
                    Window[0].Triger = 0;
                    // The waveform starts 30 samples before the peak, wrapping at the FIFO edge
                    // both at the start and during the copy.
                    int start_pointer = Window[WindowChannel].MaxPosition - 30;
                    if (start_pointer < 0) start_pointer += DecodeFIFO.FIFOSize;
                    int D0;
                    int[] D1=new int[100];
                    for (D0 = 0; D0 < 71; D0++)
                    {
                        int temP = start_pointer + D0;
                        if (temP >= DecodeFIFO.FIFOSize) temP -= DecodeFIFO.FIFOSize;
                        D1[D0] = DecodeFIFO.AnalogChannel[0, temP];
                               
                    }
                    // Sorting1 stores this spike's features at index SpikeNumber, which the
                    // projection below reads.
                    Sorting1.FeatureExtraction(ref D1);
                    int PC1p =(int)Math.Round(Sorting1.SpikeFeature[Sorting1.SpikeNumber, Sorting1.PC1] / Sorting1.SpikeFeatureScale[Sorting1.PC1]);
                    int PC2p =(int) Math.Round(Sorting1.SpikeFeature[Sorting1.SpikeNumber, Sorting1.PC2] / Sorting1.SpikeFeatureScale[Sorting1.PC2]);
                                        
                    // The first two features, divided by their scale factors and rounded, are the
                    // point passed to clustering.
                    DecodeFIFO.SpikeChannel[8, start_pointer] = Sorting1.SpikeClustering(PC1p, PC2p, Sorting1.SpikeNumber);
                    DecodeFIFO.SpikeChannel[9, start_pointer] = Sorting1.SpikeNumber;
                    Sorting1.SpikeNumber++;
                    
                }
            }
        }
        /// <summary>
        /// Variant with a 50-sample window. It marks 1 in the window channel's spike row 30 samples
        /// before the peak and extracts 61 samples, without clustering.
        /// </summary>
        private void eSortingThresholdDetectionFastMode(int WindowChannel, int write_pointer)
        {
            if ((Window[WindowChannel].Triger == 0) && (DecodeFIFO.AnalogChannel[WindowChannel, DecodeFIFO.WritePointer] > Window[0].Level1))
            {
                Window[WindowChannel].BufferCounter = 0;
                Window[WindowChannel].Triger = 1;
                Window[WindowChannel].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                Window[WindowChannel].MaxPosition = write_pointer;
            }
            if (Window[WindowChannel].Triger != 0)
            {
                Window[WindowChannel].BufferCounter++;
                if ((DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] > Window[WindowChannel].Max))
                {
                    Window[WindowChannel].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                    Window[WindowChannel].MaxPosition = write_pointer;
                }
                
                if (Window[WindowChannel].BufferCounter == 50)
                {
                    Window[WindowChannel].BufferCounter = 0;
                    Window[0].Triger = 0;
                    int start_pointer = Window[WindowChannel].MaxPosition - 30;
                    if (start_pointer < 0) start_pointer += DecodeFIFO.FIFOSize;
                    DecodeFIFO.SpikeChannel[WindowChannel, start_pointer] = 1;
                    int D0;
                    int[] D1=new int[100];
                    for (D0 = 0; D0 < 61; D0++)
                    {
                        int temP = start_pointer + D0;
                        if (temP >= DecodeFIFO.FIFOSize) temP -= DecodeFIFO.FIFOSize;
                        D1[D0] = DecodeFIFO.AnalogChannel[0, temP];
                               
                    }
                    Sorting1.FeatureExtraction(ref D1);
                    Sorting1.SpikeNumber++;
                }
                       
                }
        }
        /// <summary>
        /// Two-level window discriminator. Level2 &gt;= Level1 looks for upward spikes, otherwise
        /// downward ones. A crossing of Level1 from the previous sample starts an event and tracks
        /// the peak. A return across Level1 ends it. Events wider than the limits or reaching
        /// Level2 are dropped. Accepted spikes get a 1 in this window's spike row. Both windows
        /// read channel WindowChannel, so they differ only in their levels.
        /// </summary>
        private void ThresholdDetection0(int WindowNumber, int write_pointer)
        {
            // Direction changes only while idle, so moving the levels mid-event does not flip the
            // test.
            if (Window[WindowNumber].Level2 >= Window[WindowNumber].Level1 && Window[WindowNumber].Triger == 0) Window[WindowNumber].Direction = 0;
            if (Window[WindowNumber].Level2 < Window[WindowNumber].Level1 && Window[WindowNumber].Triger == 0) Window[WindowNumber].Direction = 1;
            if (Window[WindowNumber].Direction == 0)
            {
                // Upward trigger: previous sample at or below Level1, current one above it.
                if ((OldAnalog <=Window[WindowNumber].Level1) && (Window[WindowNumber].Triger == 0) && (DecodeFIFO.AnalogChannel[WindowChannel, DecodeFIFO.WritePointer] > Window[WindowNumber].Level1))
                {
                    Window[WindowNumber].BufferCounter = 0;
                    Window[WindowNumber].Triger = 1;
                    Window[WindowNumber].Level2Crossed = 0;
                    Window[WindowNumber].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                    Window[WindowNumber].MaxPosition = write_pointer;
                }
                if (Window[WindowNumber].Triger == 1)
                {
                    if ((DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] > Window[WindowNumber].Max))
                    {
                        Window[WindowNumber].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                        Window[WindowNumber].MaxPosition = write_pointer;
                    }
                }
                // Falling back below Level1 ends the event for width checks.
                if ((OldAnalog >= Window[WindowNumber].Level1) && (Window[WindowNumber].Triger == 1) && (DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] < Window[WindowNumber].Level1))
                {
                    Window[WindowNumber].Triger = 2;
                }
                // Reaching beyond Level2 at any point in the event marks it for rejection.
                if ((Window[WindowNumber].Triger == 1) && (DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] > Window[WindowNumber].Level2))
                {
                    Window[WindowNumber].Level2Crossed = 1;
                }
            }
            // Mirror of the upward case for negative spikes.
            if (Window[WindowNumber].Direction == 1)
            {
                if ((OldAnalog >= Window[WindowNumber].Level1) && (Window[WindowNumber].Triger == 0) && (DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] < Window[WindowNumber].Level1))
                {
                    Window[WindowNumber].BufferCounter = 0;
                    Window[WindowNumber].Triger = 1;
                    Window[WindowNumber].Level2Crossed = 0;
                    Window[WindowNumber].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                    Window[WindowNumber].MaxPosition = write_pointer;
                }
                if (Window[WindowNumber].Triger == 1)
                {
                    if ((DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] < Window[WindowNumber].Max))
                    {
                        Window[WindowNumber].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                        Window[WindowNumber].MaxPosition = write_pointer;
                    }
                }
                if ((OldAnalog <=Window[WindowNumber].Level1) && (Window[WindowNumber].Triger == 1) && (DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] > Window[WindowNumber].Level1))
                {
                    Window[WindowNumber].Triger = 2;
                }
                if ((Window[WindowNumber].Triger == 1) && (DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] < Window[WindowNumber].Level2))
                {
                    Window[WindowNumber].Level2Crossed = 1;
                }
            }

            
            // The trigger sample itself is counted, so the width equals the samples from trigger
            // to return, inclusive.
            if (Window[WindowNumber].Triger != 0)
            {
                
                Window[WindowNumber].BufferCounter++;
                // Too narrow or too wide: the event is discarded and the window resets to idle.
                if ((Window[WindowNumber].Triger == 2) &&
                    ((((Window[WindowNumber].BufferCounter) < 
                    Window[WindowNumber].MinimumSpikewidth) ||
                   (!((Window[WindowNumber].BufferCounter) <
                     Window[WindowNumber].MaximumSpikewidth)))))
                {
                    Window[WindowNumber].Triger = 0;
                    Window[WindowNumber].Level2Crossed = 0;
                    Window[WindowNumber].BufferCounter = 0;
                }
                int BufferVariable;
                if ((Window[WindowNumber].Triger == 2) && (Window[WindowNumber].BufferCounter >= 
                    Window[WindowNumber].MinimumSpikewidth) && 
                    (Window[WindowNumber].BufferCounter <
                    Window[WindowNumber].MaximumSpikewidth))
                {
                    // Events that reached Level2 reset without a marker.
                    if ((Window[WindowNumber].Level2Crossed == 0))
                    {
                        // The marker goes BufferCounter + DelayValue samples back. A trigger at
                        // 988 with a return at 999 gives width 12 and, with DelayValue 0, a marker
                        // at 987, one sample before the trigger. Negative indexes wrap to the FIFO
                        // end.
                        BufferVariable = write_pointer - Window[WindowNumber].BufferCounter - DelayValue;
                        if (BufferVariable < 0) BufferVariable += DecodeFIFO.FIFOSize;
                        DecodeFIFO.SpikeChannel[WindowNumber, BufferVariable] = 1;
                        Window[WindowNumber].SpikeStart = BufferVariable;
                    }
                    Window[WindowNumber].Triger = 0;
                    Window[WindowNumber].Level2Crossed = 0;
                    Window[WindowNumber].BufferCounter = 0;
                }
            }
        }
        /// <summary>
        /// Appends each pending event among slots 0 to 4 to the protocol 0 event file as
        /// "value&lt;TAB&gt;comment" and clears its status, so it is written once. EventWriter[0]
        /// must be open, which happens only in experiment mode.
        /// </summary>
        private void WriteEvent() 
        {
            int i;
            for (i = 0; i < 5; i++)
            {
                if (EventStatus[i] == 1)
                {
                    EventWriter[0].Write(Convert.ToString(EventValue[i]));
                    EventWriter[0].Write('\t');
                    EventWriter[0].Write(Convert.ToString(EventComment[i]));
                    EventWriter[0].WriteLine();
                    EventStatus[i] = 0;
                }
            }

        }

        /// <summary>
        /// PageMode decides whether the host is the form or the tab page.
        /// </summary>
        private void RemoveControl(Control control)
        {
            if (PageMode == 0) form1.Controls.Remove(control);
            else TabPage1.Controls.Remove(control);
        }
        private void AddContol(Control control)
        {
            if(PageMode==0)form1.Controls.Add(control);
            else TabPage1.Controls.Add(control);
        }
        /// <summary>
        /// In experiment mode the stop is confirmed first, then EndAll = 1 and the device is
        /// stopped. Other modes stop at once. Each running loop sees EndAll, exits and does its own
        /// cleanup.
        /// </summary>
        private void Stopbutton_Click(object sender, EventArgs e)
        {
            if (RuningMode == 2)
            {
                MessageLabel.Text = "...";
                if (MessageBox.Show("Are you sure to stop the experiment?", "Warning!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Basic.EndAll = 1;
                    MessageLabel.Text = "Recording is stoped";
                    eBridgeDAQ.Stop();
                }
            }
            else
            {
                Basic.EndAll = 1;
                MessageLabel.Text = "";
            }
        }

        /// <summary>
        /// Advances reader Index by one once it is more than delay samples behind the writer. Flag
        /// 0 means the reader and writer are on the same lap: with FIFOSize 1000, write 150, read
        /// 40 and delay 100, the distance 110 allows the advance. Flag 1 means the writer has
        /// wrapped: with write 20 and read 950 the gap is 1000 - 930 = 70, so it waits. A nonzero
        /// EndAll ends the wait.
        /// </summary>
        public void DecoderReadNext(int Index, int delay)
        {
            // Sleeping 1 ms per check keeps the wait from spinning the CPU.
            if (DecodeFIFO.Flag[Index] == 0)
                while (Basic.EndAll == 0 && Math.Abs(DecodeFIFO.WritePointer - DecodeFIFO.ReadPointer[Index]) <= delay)
                {
                    Thread.Sleep(1);
                }
            if (DecodeFIFO.Flag[Index] == 1)
                while (Basic.EndAll == 0 && DecodeFIFO.FIFOSize - Math.Abs(DecodeFIFO.ReadPointer[Index] - DecodeFIFO.WritePointer) <= delay)
                {
                    Thread.Sleep(1);
                }
            // Reaching FIFOSize wraps the reader to 0 and clears its lap flag, since it is now on
            // the writer's lap.
            DecodeFIFO.ReadPointer[Index]++;
            if (DecodeFIFO.ReadPointer[Index] == DecodeFIFO.FIFOSize)
            {
                DecodeFIFO.ReadPointer[Index] = 0;
                DecodeFIFO.Flag[Index] = 0;
            }
        }

        /// <summary>
        /// Draws the two PSTH plots for a protocol. For each channel it clears the bitmap, draws
        /// five y ticks and x ticks every 100 px, regroups the per-ms counts into BinSize-ms bins
        /// from TimeFrom, and draws bars PSTH_Hscale px wide and PSTH_Vscale px per count. Both
        /// picture boxes then get their bitmaps.
        /// </summary>
        public void PSTHRefresh(int ProtocolNumber)
        {
            int i;
            int j;
            int k;
            int[,] PSTH = new int[2, 1000];

            // -1 follows the active protocol.
            if (ProtocolNumber == -1) ProtocolNumber = ActiveProtocol;

            for (k=0;k<2;k++)
            {
                PSTH1dc[k].Clear(Color.FromArgb(224, 224, 224));
                // Tick i is at i/5 of the plot height. Its label is that height in counts: with
                // height 135 and PSTH_Vscale 2, tick 1 reads 104 * 0.2 / 2 = 10.4.
                for (i = 1; i <= 5; i++)
                {
                    PSTH1dc[k].DrawString(WSI.ConverToString((height - 31) * i * 0.2 / PSTH_Vscale, 2), new Font("Microsoft Sans Serif", 8), new SolidBrush(Color.FromArgb(0, 0, 0)), 3, height - 36 - (i - 1) * (height - 11) / 5);
                    PSTH1dc[k].DrawLine(new Pen(Color.Black), 29, height - 31 - (i - 1) * (height - 11) / 5, 25, height - 31 - (i - 1) * (height - 11) / 5);
                }

                PSTH1dc[k].DrawLine(new Pen(Color.Black), 29, height - 12, 1000, height - 12);
                PSTH1dc[k].DrawLine(new Pen(Color.Black), 29, 1, 29, height - 12);
                // 100 px covers 100 / PSTH_Hscale bins, so tick j is labelled TimeFrom + BinSize *
                // j * 100 / PSTH_Hscale ms.
                for (j = 0; j < 15; j++)
                {
                    PSTH1dc[k].DrawLine(new Pen(Color.Black), 30 + 100 * j, height - 11, 30 + 100 * j, height - 8);
                    if (j == 0) PSTH1dc[k].DrawString(WSI.ConverToString(TimeFrom + (double)BinSize * j * 100, 3) + "ms", new Font("Microsoft Sans Serif", 8), new SolidBrush(Color.FromArgb(0, 0, 0)), j * 100 + 30, height - 11);
                    else PSTH1dc[k].DrawString(WSI.ConverToString(TimeFrom + (double)BinSize * j * 100 / PSTH_Hscale, 3), new Font("Microsoft Sans Serif", 8), new SolidBrush(Color.FromArgb(0, 0, 0)), j * 100 + 30, height - 11);
                }

                int DataPointer = 0;
                int Startpoint = 0;
                int Endpoint = 0;
                for (j = 0; j < 1000; j++) PSTH[0, j] = 0;
                for (j = 0; j < 1000; j++) PSTH[1, j] = 0;

                // A zero bin size is forced to 1 ms to avoid dividing by zero.
                if (BinSize == 0) BinSize = 1;
                for(j=0;j<1000;j++) PSTH[k,j]=0;
                // With TimeFrom 100 and BinSize 5, ms 100 to 104 fall in bin 0 and 105 to 109 in
                // bin 1, up to TrialPeriod. Bins from 1000 on are dropped.
                Startpoint = TimeFrom / BinSize;
                for (j = TimeFrom; j < Protocol[ProtocolNumber].TrialPeriod; j++)
                {
                    DataPointer = (j / BinSize) - Startpoint;
                if (DataPointer < 1000)PSTH[k, DataPointer] += Protocol[ProtocolNumber].PSTH[k][j];
                }

                // 700 px in total: PSTH_Hscale 2 draws 350 bins of 2 px. PSTH_Hscale must not be
                // 0.
                int TargetWidth =700 / PSTH_Hscale;
                for (j = 0; j < TargetWidth; j++)
                {
                    
                    for (i = 0; i < PSTH_Hscale; i++) PSTH1dc[k].DrawLine(new Pen(Color.Red), j * PSTH_Hscale + 30 + i, height - 12, j * PSTH_Hscale + 30 + i, height - 12 - (float)PSTH_Vscale * PSTH[k,j]);
                }
            }
            PSTHPictureBox1.Image = PSTHbitmap1;
            PSTHPictureBox2.Image = PSTHbitmap2;
            PSTHPictureBox1.Enabled = false;
            PSTHPictureBox2.Enabled = false;
        }
        /// <summary>
        /// Reads Activation.txt from the working folder. Lines are lower-cased and comma-separated.
        /// "demo,&lt;x&gt;,&lt;bits&gt;,&lt;kHz&gt;" switches demo mode on and sets the demo sample
        /// width and rate. Each "noise,&lt;freq&gt;,&lt;amp&gt;" adds a sine pair to Noise.
        /// "gain,&lt;value&gt;" sets the gain of hardware channel 0.
        /// </summary>
        public void SimulationSetting()
        {
        
            int i = 0;
            string line;
            // A missing Activation.txt leaves every setting, including Basic.Simulation, as it
            // was.
            string WorkingPath = Basic.working_path;
            WorkingPath += "\\Activation.txt";
            int noiseCounter = 0;


            if (File.Exists(WorkingPath))
            {
                using (StreamReader sr = File.OpenText(WorkingPath))
                {
                    while (!sr.EndOfStream)
                    {
                        line = sr.ReadLine();
                        // Keywords must be lowercase after this. Numeric fields are unaffected.
                        line = line.ToLower();
                        line = line.Trim();
                        string[] temp1 = line.Split(',');
                        if (temp1.Length > 0)
                        {
                            if (temp1.Length > 1 && temp1[0] == "demo")
                            {
                                Basic.Simulation = 1;
                                SimulationFileName[1] = (temp1[2]);
                                SimulationFileName[2] = (temp1[3]);
                            }

                            if (temp1.Length > 2 && temp1[0] == "noise")
                            {
                                // noiseCounter restarts at 0 on each call, so the first noise line
                                // resizes Noise back to two entries. A file without noise lines
                                // leaves the previous Noise in place.
                                Array.Resize(ref Noise, noiseCounter + 2);
                                Noise[noiseCounter] = Convert.ToDouble(temp1[1]);
                                Noise[noiseCounter + 1] = Convert.ToDouble(temp1[2]);
                                noiseCounter += 2;
                            }
                            if (temp1.Length > 1 && temp1[0] == "gain")
                            {
                                HardwareGain[0] =Convert.ToDouble(temp1[1]);
                            }
                            
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Shuffles the trials. Each protocol with a nonzero TrialNumbers appears that many times
        /// in random_array_result, in random order. TotalTime becomes the sum of their trial
        /// periods times SampleRate. Protocols A with 2 trials of 1000 ms and B with 1 trial of
        /// 2000 ms might give A, B, A and TotalTime (1000 + 2000 + 1000) * 50 = 200,000 samples.
        /// </summary>
        public void random_generation()
        {
            int j = 0;
            int k;
            byte s, i;
            byte[] array = new byte[100];
            uint[] stimb = new uint[100];

            number_of_all_trials = 0;
            TotalTime = 0;
            s = 0;
            i = 0;
            // Only protocols with trials go into the candidate list. The list holds 100 entries
            // and is indexed by bytes.
            for (i = 0; i < ProtocolNumbers; i++)
            {
                stimb[i] = Protocol[i].TrialNumbers;
                if (stimb[i] != 0)
                {
                    array[s] = i;s++;
                }
            }
            number_of_all_trials = 0;
            // Protocols with no trials count as finished from the start. With none having trials
            // the loop is skipped and TotalTime stays 0.
            int ProtocolsChecked = ProtocolNumbers - s;
            while (s != 0)
            {
                // The seed is the time of day in ms plus the pass count, so seeds differ even
                // within one millisecond.
                Random RandomIndex = new Random((int)Math.Round(DateTime.UtcNow.TimeOfDay.TotalMilliseconds+j, 0));
                k = RandomIndex.Next(s);
                // A pick of an already used-up protocol just retries on the next pass.
                if (stimb[array[k]] != 0)
                {
                    Array.Resize(ref random_array_result, number_of_all_trials + 1);
                    random_array_result[number_of_all_trials] = array[k];
                    number_of_all_trials++;
                    TotalTime += Protocol[array[k]].TrialPeriod;
                    stimb[array[k]]--;
                    // The loop ends when every protocol's remaining count has reached zero.
                    if (stimb[array[k]] == 0)
                    {
                        ProtocolsChecked++;
                        if (ProtocolsChecked == ProtocolNumbers) s = 0;
                    }
                }
                j++;
            }
            // Converts ms to samples at 50 per ms.
            TotalTime=TotalTime * SampleRate;
        }
        public void CloseDAQ()
        {
        }

        /// <summary>
        /// Loads a fixed stimulator pattern into protocol 0 for impedance runs. It clears words 0
        /// to 49, then sets fixed values. Words 31, 32 and 33 give a 4000 ms recording, a 4000 ms
        /// period and one trial, matching the values StartbuttonFunction sets.
        /// Protocol[0].Stimulator must already exist.
        /// </summary>
        private void SetImpedancStimulator() {
    
            int i;
            for (i = 0; i < 50; i++) Protocol[0].Stimulator[i] = 0;
            Protocol[0].Stimulator[0] = 0;
            Protocol[0].Stimulator[1] = 125000;
            Protocol[0].Stimulator[2] = 250000;
            Protocol[0].Stimulator[3] = 4000000;
            Protocol[0].Stimulator[4] = 8;
            Protocol[0].Stimulator[5] = 1;
            Protocol[0].Stimulator[31] = 4000;

            Protocol[0].Stimulator[6] = 2000000;
            Protocol[0].Stimulator[7] = 71428;
            Protocol[0].Stimulator[8] = 142857;
            Protocol[0].Stimulator[9] = 4000000;
            Protocol[0].Stimulator[10] = 14;
            Protocol[0].Stimulator[11] = 1;
            Protocol[0].Stimulator[31] = 4000;


            Protocol[0].Stimulator[26] = 67;

            Protocol[0].Stimulator[32] = 4000;

            Protocol[0].Stimulator[33] = 1;
            Protocol[0].Stimulator[36] = 1;
            Protocol[0].Stimulator[37] = 1;

        }



    }
}
