/*
 * Runs acquisition sessions for a Windows Forms front end: it places Start and Stop buttons on a
 * form or tab page, loads stimulation protocols, and starts worker threads that read samples from
 * the shared ring buffer DecodeFIFO. Producers (timer1_Tick in simulation, FastRunning in eLab
 * mode) read a binary demo file, filter each sample, run online spike detection, and advance the
 * buffer's write pointer, setting each reader's Flag when it wraps. Consumers (TraceScope,
 * eSpikeScope, DigitalScope, eSorterDigitalScope) each wait in DecoderReadNext on their own read
 * pointer, then draw scopes, add up PSTH counts and, in record mode, write trace, PSTH and event
 * files. Basic.EndAll is the shared stop signal that every loop polls: 0 keeps running, 1 is a
 * normal stop and 2 is reported as a device error. Initialization, which replaces the buffer and
 * sizes per-protocol PSTH arrays, runs before StartThreads launches the loops, and validate loads
 * Protocol entries for sample and record modes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;
using eBridge;
using calbeRel.Experiment;

namespace Experiment2
{
    /// <summary>
    /// Holds all acquisition state as public fields shared by the UI thread, the timer producer and
    /// the worker threads; coordination between them rests on the FIFO pointers,
    /// SBscope.RunningStatus and Basic.EndAll rather than on locks.
    /// </summary>
    class DataAcquisition
    {
        /// <summary>
        /// Opened on SimulationFileName[0] when a run starts in simulation; its length sets
        /// TotalTime, and its Position tells the producers how far the demo data has been read.
        /// </summary>
        public  FileStream DemofileStream;
        public  BinaryReader DemoFileReader;
        /// <summary>
        /// Number of Scope entries the worker loops walk; it also indexes the four-slot
        /// AnalogScopeChannel arrays, so it must not exceed 4.
        /// </summary>
        public int ScopeNumbers;
        /// <summary>
        /// Resized to ProtocolNumbers by the scope threads before files are opened; WriteEvent
        /// writes only to element 0.
        /// </summary>
        public StreamWriter[] EventWriter;
        public string[] EventString;
        public double ResistanceValue;
        /// <summary>
        /// Draws onto b9, the 1030 x 14 elapsed-time bar that the loops paint row by row and show
        /// in pictureBoxElapsedTime.
        /// </summary>
        public Graphics g9;
        /// <summary>
        /// Lag in samples that DigitalScope and eSorterDigitalScope keep behind the writer, so
        /// samples after a spike are already buffered when they draw it; ThresholdDetection0 also
        /// subtracts it when it places a spike mark.
        /// </summary>
        public int DelayValue;
        /// <summary>
        /// Scope views supplied by the caller; index 0 receives the analog trace, while
        /// DigitalScope draws spike snippets into indices 1 and 2.
        /// </summary>
        public Experiment.SBscope[] Scope;
        /// <summary>
        /// Recording path; its folder must exist before a record run, and its text is the base of
        /// every RecordingFile name.
        /// </summary>
        private System.Windows.Forms.TextBox RFNTextBox;
        /// <summary>
        /// Stimulation file path, or in multi-protocol mode a text list of stimulation file names
        /// resolved against the list's own folder.
        /// </summary>
        private System.Windows.Forms.TextBox SFNTextBox;
        /// <summary>
        /// Current for stimulator 0 when word 29 of the active protocol is not 1; Stim2Numeric
        /// plays the same role for stimulator 1 with word 30.
        /// </summary>
        public System.Windows.Forms.NumericUpDown Stim1Numeric;
        public System.Windows.Forms.NumericUpDown Stim2Numeric;
        //---------- PB controls ---------------
        public System.Windows.Forms.TextBox EventText;
        /// <summary>
        /// Status text box written both from the UI thread and from the worker threads during a
        /// run.
        /// </summary>
        public System.Windows.Forms.TextBox MessageLabel;
        public System.Windows.Forms.PictureBox pictureBoxElapsedTime;
        public calbeRel.Experiment.Sorting Sorting1;
        private System.Windows.Forms.TabPage TabPage1;
        private System.Windows.Forms.Form form1;
        /// <summary>
        /// Created only by InitializeTimer in simulation; its ticks act as the producer that fills
        /// DecodeFIFO.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        //---------- internal variables----------------
        Button[] StartbuttonA = new Button[5];
        /// <summary>
        /// Replaced in DataAcquisition0; each entry becomes a button label and, with "button"
        /// appended, its Name, which Startbutton_Click compares to pick the mode.
        /// </summary>
        string[] ButtonNameStr = {"Scope", "Sample", "Start", "Stop"};
        /// <summary>
        /// Per-channel filters rebuilt by the producers whenever FilterCommand for that channel is
        /// 1; only element 0 is applied to samples.
        /// </summary>
        public SB_Filter.Filter[] LPF = new SB_Filter.Filter[10];
        public SB_Filter.Filter[] HPF = new SB_Filter.Filter[10];
        public SB_Filter.Filter[] NF = new SB_Filter.Filter[10];
        private Button Demobutton = new Button();
		private StreamWriter[] RRIWriter;
		/// <summary>
		/// TraceScope and eSpikeScope declare local TraceFile and TraceWriter arrays of the same
		/// names, which hide these two fields inside those methods.
		/// </summary>
		private FileStream[] TraceFile;
		private BinaryWriter[] TraceWriter;
        /// <summary>
        /// Chosen by whichever constructor ran; AddContol and RemoveControl use it to pick form1 or
        /// TabPage1 as the container.
        /// </summary>
        private int PageMode=0; //0: form; 1:tabpage
        /// <summary>
        /// Multiplies each filtered sample in the producers; the default 0 makes every sample 0, so
        /// a channel needs 1 or -1 before a run.
        /// </summary>
        public int[] Invert = new int[10];
        /// <summary>
        /// A cutoff of 0 makes the producers skip the high-pass stage for channel 0.
        /// </summary>
        public double[] HPFcutoff = new double[10];
        public double[] LPFcutoff = new double[10];
        /// <summary>
        /// Histogram of |sample| / 0.3 clamped to 10000, filled by eSortingThresholdDetection and
        /// cleared each time it yields a new median threshold.
        /// </summary>
        private int[] MedianDatas = new int[50000];
        /// <summary>
        /// Counts every sample timer1_Tick writes and serves as the time base of the synthetic
        /// noise sines.
        /// </summary>
        public long DataInCounter = 0;
        /// <summary>
        /// Setting an entry to 1 asks the producer to rebuild that channel's LPF and HPF with the
        /// current cutoffs; the producer clears it once rebuilt.
        /// </summary>
        public int[] FilterCommand = new int[10];
        /// <summary>
        /// Pairs of (frequency term, amplitude) read from "noise" lines of Activation.txt; null
        /// means no noise is added to the demo data.
        /// </summary>
        public double[] Noise = null;
        public int DemoSpeed = 0;
        /// <summary>
        /// Demo data file name, sample width in bits ("32" reads Int32, anything else Int16, so
        /// "16" means 2 bytes per sample) and a divisor that turns sample counts into RecordingTime
        /// and sets d1 = 50 / divisor in timer1_Tick; the last two can come from a "demo" line in
        /// Activation.txt.
        /// </summary>
        public string[] SimulationFileName = {"Comet-orexin.bin", "16", "50"};
        /// <summary>
        /// Last value read from the demo file; when d1 is above 1, the ticks between reads reuse
        /// it.
        /// </summary>
        private double LastDemoData = 0;
        public long[] PasswordsInput = new long[100];
        public int[] PasswordValid = new int[1000];
        public string[] Password_Text = new string[1000];
        public Int16[] PasswordNumber = new Int16[1000];
        public long[] PassStr = new long[1000];
        private double[] Omega = new double[4];
        public double[] Constant = new double[4];
        /// <summary>
        /// Pending-event flag per slot; WriteEvent writes slots 0 to 4 whose flag is 1 and then
        /// clears them, so each event is written once.
        /// </summary>
        public int[] EventStatus = new int[10];
        /// <summary>
        /// Text and value written for a pending event slot when WriteEvent flushes it.
        /// </summary>
        public string[] EventComment = new string[10];
        public int[] EventValue = new int[10];
        public byte HardwareEvents = 0;
        public byte LastHardwareEvents = 0;
        public int CurrentProtocol = 0;
        //---------      Eporbe variables   -------------------------
        public double[] Scale = new double[3];
        /// <summary>
        /// Per-stimulator settings; only Current is assigned in this file, taken from the protocol
        /// or the numeric boxes, and it is written into the trace file header.
        /// </summary>
        public struct StimulatorParameters
        {
            public uint Current;
            public uint OutputRelay;
            public uint PolarityRelay;
            public uint RangeRelay;
        }

        /// <summary>
        /// Two entries, index 0 for stimulator 0 and index 1 for stimulator 1.
        /// </summary>
        public StimulatorParameters[] StimParam = new StimulatorParameters[2];
        public int ImpedancRepeat = 0;
        /// <summary>
        /// Incremented once for each sample timer1_Tick writes.
        /// </summary>
        public int CurrentTime = 0;
        public int CurrentTrialNumber = 0;
        public int ns = 0;
        public int PlayMode = 0;
        public int SetTrial = 0;
        public int data_aquisition_started = 0;
        public long total = 1, large = 1;
        public double index = 1;
        public int demo = 0;
        public int ActionPotential_Write = 1;
        public int ActionPotential_Read = 0;
        public int ActiveProtocol = 0;
        public int FirstClick = 0;
        public string strDataOut = "";
        /// <summary>
        /// Per-channel display state for the spike-snippet loops: Triger is the drawing phase, X
        /// the sample offset within the drawn snippet, Number the bit this channel owns in the
        /// shared Refresh mask, ColorCounter how long that bit has been set, and SpikeCount the
        /// spikes seen in the current 50000-sample window.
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
        /// Threshold-detector state per window: Level1 arms the detector, Level2 rejects an event
        /// once passed, Triger is 0 idle, 1 armed and 2 crossed back, BufferCounter counts samples
        /// since arming, and Max with MaxPosition track the peak and its FIFO index.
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
            public int MinimumSpikewidth; //--setting--
            public int MaximumSpikewidth; //--setting--
            public byte Direction;
            public int Max;
            public int MaxPosition;
        }
        /// <summary>
        /// Overlays four bytes on one int: int1 spans offsets 0 to 3, so byte1 is its
        /// lowest-address byte, the least significant one on little-endian hardware.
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
        int RRI = 0;
        /// <summary>
        /// Run length in samples used for the progress bar and, in eSpikeScope, as the point where
        /// the run stops; set per mode in Startbutton_Click and by random_generation.
        /// </summary>
        public long TotalTime = 0;
        public int q1l_old = 0;
        public int p1h_old = 0;
        public int q1h_old = 0;
        /// <summary>
        /// Previous sample of WindowChannel, saved after every WindowOnlineSorting call so
        /// ThresholdDetection0 can see a level crossing between two consecutive samples.
        /// </summary>
        public int OldAnalog = 0;
        /// <summary>
        /// Protocol index for each trial in run order; eSpikeScope reads entry TrialCounter, so it
        /// needs at least number_of_all_trials entries.
        /// </summary>
        public int[] random_array_result = new int[1];
        public int number_of_all_trials = 0;
        public long TimeElapsed = 0;
        /// <summary>
        /// Backing bitmap of the elapsed-time bar; its 14 rows match the 14 lines each loop draws.
        /// </summary>
        public Bitmap b9 = new Bitmap(1030, 14);
        private long LastGlobalWritePointer = 0;
        /// <summary>
        /// Nonzero stops DigitalScope and eSorterDigitalScope from drawing, while they keep
        /// advancing their read pointer.
        /// </summary>
        public int GraphsOff = 0;
        private int Max = 0;
        /// <summary>
        /// Graphics objects for the two PSTH bitmaps; only indices 0 and 1 are created, and only in
        /// SmartePro2 mode.
        /// </summary>
        public Graphics[] PSTH1dc = new Graphics[4];
        /// <summary>
        /// -1 makes PSTHRefresh show ActiveProtocol instead of a fixed protocol.
        /// </summary>
        public int PSTHprotocolNumber = -1;
        /// <summary>
        /// Per-channel analog gain; together with HardwareResulotion bits and HardwareRange it
        /// gives VerticalScale0.
        /// </summary>
        public double[] HardwareGain= new double[4] ;
        /// <summary>
        /// Counts per input unit, gain x 2^bits / range; at construction channel 0 gets 11.5 x
        /// 16777216 / 10, about 19,293,798.
        /// </summary>
        public double[] VerticalScale0 = new double[4];
        public double[] HardwareResulotion = new double[4];
        public double[] HardwareRange = new double[4];
        public double DigitalGain = 1;
        public int MultiProtocolEnable = 0;
        public int PSTH_Hscale = 1;
        /// <summary>
        /// Three detection windows; ThresholdDetection0 uses 0 and 1, and the eSorter detectors use
        /// 0.
        /// </summary>
        public _Window[] Window = new _Window[3];
        public int StimulationMode = 0;
        /// <summary>
        /// Ring buffer shared between the producer and the reader threads; each reader owns one
        /// ReadPointer and one Flag entry. Initialization replaces it with a new instance before
        /// each run.
        /// </summary>
        public DecodeFIFOs DecodeFIFO = new DecodeFIFOs(500000, 50);
        /// <summary>
        /// Count of active Protocol entries; validate sets it to 1 or to the number of listed
        /// files, and it must stay at or below 40, the length of Protocol.
        /// </summary>
        public int ProtocolNumbers = 40;
        /// <summary>
        /// Builds the acquisition UI on a tab page; PageMode 1 makes AddContol place the buttons on
        /// TabPage1.
        /// </summary>
        public DataAcquisition(int DAQtype, Experiment.SBscope[] OnlineScope, System.Windows.Forms.TabPage tabPage,
            System.Windows.Forms.NumericUpDown Stim1, System.Windows.Forms.NumericUpDown Stim2,
            System.Windows.Forms.TextBox EventTextBox, System.Windows.Forms.TextBox Messsage, System.Windows.Forms.TextBox RFN, System.Windows.Forms.TextBox SFN, System.Windows.Forms.PictureBox timeelapsedbox, int ButtonX, int ButtonY,
            System.Windows.Forms.PictureBox PsthPictureBox1, System.Windows.Forms.PictureBox PsthPictureBox2, calbeRel.Experiment.Sorting Sorting)
        {
            PageMode = 1;
            TabPage1 = tabPage;
            DataAcquisition0(OnlineScope, form1, Stim1, Stim2, EventTextBox, Messsage, RFN, SFN, timeelapsedbox, ButtonX, ButtonY, PsthPictureBox1, PsthPictureBox2, Sorting);
        }
        /// <summary>
        /// Builds the acquisition UI directly on a form; PageMode 0 sends controls to form1.
        /// </summary>
        public DataAcquisition(Experiment.SBscope[] OnlineScope, System.Windows.Forms.Form form,
            System.Windows.Forms.NumericUpDown Stim1, System.Windows.Forms.NumericUpDown Stim2,
            System.Windows.Forms.TextBox EventTextBox, System.Windows.Forms.TextBox Messsage, System.Windows.Forms.TextBox RFN, System.Windows.Forms.TextBox SFN, System.Windows.Forms.PictureBox timeelapsedbox, int ButtonX, int ButtonY,
            System.Windows.Forms.PictureBox PsthPictureBox1, System.Windows.Forms.PictureBox PsthPictureBox2, calbeRel.Experiment.Sorting Sorting)
        {
            PageMode = 0;
            form1 = form;
            DataAcquisition0(OnlineScope, form1, Stim1, Stim2, EventTextBox, Messsage, RFN, SFN, timeelapsedbox, ButtonX, ButtonY, PsthPictureBox1, PsthPictureBox2, Sorting);
        }
        /// <summary>
        /// Shared constructor body: stores the controls, sets default gains, creates the mode's
        /// buttons and computes the vertical scales; the PSTH bitmaps are created only in
        /// SmartePro2 mode.
        /// </summary>
        private void DataAcquisition0(Experiment.SBscope[] OnlineScope, System.Windows.Forms.Form form1,
            System.Windows.Forms.NumericUpDown Stim1, System.Windows.Forms.NumericUpDown Stim2,
            System.Windows.Forms.TextBox EventTextBox, System.Windows.Forms.TextBox Messsage, System.Windows.Forms.TextBox RFN, System.Windows.Forms.TextBox SFN,
            System.Windows.Forms.PictureBox timeelapsedbox, int ButtonX, int ButtonY,
            System.Windows.Forms.PictureBox PsthPictureBox1, System.Windows.Forms.PictureBox PsthPictureBox2, calbeRel.Experiment.Sorting Sorting)
        {
            Sorting1 = Sorting;

            // Defaults: gain 11.5 on channel 0 and 1 elsewhere, range 10 and 24-bit resolution on
            // every channel; GainSetting can later replace the gains per hardware serial number.
            HardwareGain[0]=11.5;
            HardwareGain[1] = 1;
            HardwareGain[2] = 1;
            HardwareGain[3] = 1;
            HardwareRange[0] = 10;
            HardwareRange[1] = 10;
            HardwareRange[2] = 10;
            HardwareRange[3] = 10;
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
			// The button set decides which modes the user can start: Scope, Sample, Start and Stop
			// normally, only Run and Stop in eSorter mode.
			ButtonNameStr = "Scope,Sample,Start,Stop".Split(',');
			if (Basic.calbeRelMode == Basic.calbeRelModes.eSorter)
				ButtonNameStr = "Run,Stop".Split(',');

			int counter;
            int Y = 0;
            // Buttons stack 27 px apart from (ButtonX, ButtonY), so the third sits at ButtonY +
            // 54; StartbuttonA has five slots, so ButtonNameStr must hold five names or fewer.
            for (counter = 0; counter < ButtonNameStr.Length; counter++)
            {
                StartbuttonA[counter] = new Button();
                StartbuttonA[counter].Location = new System.Drawing.Point(ButtonX, ButtonY + Y);
                // The Name, e.g. "Scopebutton", is the key Startbutton_Click compares to select a
                // running mode.
                StartbuttonA[counter].Name = ButtonNameStr[counter] + "button";
                StartbuttonA[counter].Size = new System.Drawing.Size(95, 25);
                StartbuttonA[counter].TabIndex = 183 + counter;
                StartbuttonA[counter].Text = ButtonNameStr[counter];
                StartbuttonA[counter].UseVisualStyleBackColor = true;
                Y = Y + 27;
                AddContol(StartbuttonA[counter]);
                // Stop starts disabled and every other button enabled; ToggleButtons swaps the two
                // states when runs start and end.
                if (ButtonNameStr[counter] == "Stop")
                {
                    StartbuttonA[counter].Click += new EventHandler(Stopbutton_Click);
                    StartbuttonA[counter].Enabled = false;
                }
                else
                {
                    StartbuttonA[counter].Click += new EventHandler(Startbutton_Click);
                    StartbuttonA[counter].Enabled = true;
                }
            }
            Scope = OnlineScope;

            EventText = EventTextBox;
            // Only channels 0 and 1 are scaled here; GainSetting recomputes all four with an extra
            // 0.75 factor.
            VerticalScale0[0] = (HardwareGain[0]) * Math.Pow(2, HardwareResulotion[0]) / HardwareRange[0];
            VerticalScale0[1] = (HardwareGain[1]) * Math.Pow(2, HardwareResulotion[1]) / HardwareRange[1];
            // PSTH drawing objects exist only in this mode; PSTHRefresh depends on them and is
            // called from DigitalScope only when the mode is SmartePro2.
            if (Basic.calbeRelMode == Basic.calbeRelModes.SmartePro2)
            {
                PSTHPictureBox1 = PsthPictureBox1;
                PSTHPictureBox2 = PsthPictureBox2;
                PSTHbitmap1 = new Bitmap(724, 140);
                PSTHbitmap2 = new Bitmap(724, 140);
                PSTH1dc[0] = Graphics.FromImage(PSTHbitmap1);
                PSTH1dc[1] = Graphics.FromImage(PSTHbitmap2);
                // Plot height used by PSTHRefresh, 5 px less than the picture box.
                height = PSTHPictureBox1.Height - 5;
            }
        }
        /// <summary>
        /// Mode 0 is the running state, in which only Stop is enabled; any other value is the idle
        /// state, in which every button except Stop is enabled.
        /// </summary>
        private void ToggleButtons(int Mode)
        {
            int ButtonNumber;
            if (Mode == 0)
            {
                for (ButtonNumber = 0; ButtonNumber < ButtonNameStr.Length; ButtonNumber++)
                {
                    if (ButtonNameStr[ButtonNumber] == "Stop")
                        StartbuttonA[ButtonNumber].Enabled = true;
                    else StartbuttonA[ButtonNumber].Enabled = false;
                }
            }
            else
            {
                for (ButtonNumber = 0; ButtonNumber < ButtonNameStr.Length; ButtonNumber++)
                {
                    if (ButtonNameStr[ButtonNumber] != "Stop")
                        StartbuttonA[ButtonNumber].Enabled = true;
                    else StartbuttonA[ButtonNumber].Enabled = false;
                }
            }
        }
        /// <summary>
        /// Both helpers route to the container PageMode selects, so that container must be
        /// non-null.
        /// </summary>
        private void RemoveControl(Control control)
        {
            if (PageMode == 0)
                form1.Controls.Remove(control);
            else TabPage1.Controls.Remove(control);
        }
        private void AddContol(Control control)
        {
            if (PageMode == 0)
                form1.Controls.Add(control);
            else TabPage1.Controls.Add(control);
        }
        /// <summary>
        /// Basic.EndAll is set to 1 on entry, so every loop starts stopping before the confirmation
        /// dialog returns; in record mode the answer only changes the message text.
        /// </summary>
        private void Stopbutton_Click(object sender, EventArgs e)
        {
            Basic.EndAll = 1;
            if (RuningMode == 2)
            {
                MessageLabel.Text = "...";
                if (MessageBox.Show("Are you sure to stop the experiment?", "Warning!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Basic.EndAll = 1;
                    MessageLabel.Text = "Recording is stoped";
                }
            }
            else
            {
                Basic.EndAll = 1;
                MessageLabel.Text = "";
            }
        }
        /// <summary>
        /// Blocks until reader Index is more than delay samples behind the writer, then moves its
        /// ReadPointer on by one. Flag 0 means reader and writer are on the same lap, so the gap is
        /// WritePointer - ReadPointer; Flag 1 means the writer has wrapped and the reader has not,
        /// so the gap is FIFOSize - |ReadPointer - WritePointer|. Example with FIFOSize 1000:
        /// writer at 20, reader at 950, delay 100 gives 1000 - 930 = 70, so it keeps waiting. A
        /// nonzero Basic.EndAll ends the wait, and the pointer still advances once.
        /// </summary>
        public void DecoderReadNext(int Index, int delay)
        {
            if (DecodeFIFO.Flag[Index] == 0)
                while (Basic.EndAll == 0 && !(Math.Abs(DecodeFIFO.WritePointer - DecodeFIFO.ReadPointer[Index]) > delay))
                {
                    // Polls every millisecond, since the producers give no signal when they write.
                    System.Threading.Thread.Sleep(1);
                }
            if (DecodeFIFO.Flag[Index] == 1)
                while (Basic.EndAll == 0 && !(DecodeFIFO.FIFOSize - Math.Abs(DecodeFIFO.ReadPointer[Index] - DecodeFIFO.WritePointer) > delay))
                {
                    System.Threading.Thread.Sleep(1);
                }
            // The pointer moves after the wait, so callers read the element at the new ReadPointer
            // value.
            DecodeFIFO.ReadPointer[Index]++;
            // Reaching the end wraps the reader to 0 and clears its flag, putting it back on the
            // writer's lap; the producers set the flag when they wrap.
            if (DecodeFIFO.ReadPointer[Index] == DecodeFIFO.FIFOSize)
            {
                DecodeFIFO.ReadPointer[Index] = 0;
                DecodeFIFO.Flag[Index] = 0;
            }

        }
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
        /// Fills Protocol[0].Stimulator with a fixed impedance-test pattern after zeroing words 0
        /// to 49; the array must already exist with at least 50 entries. Words 31 and 32 are the
        /// same slots validate reads as RecordingTime and TrialPeriod.
        /// </summary>
        private void SetImpedancStimulator()
        {
            int counter;
            for (counter = 0; counter < 50; counter++)
                Protocol[0].Stimulator[counter] = 0;
            //Event 0
            Protocol[0].Stimulator[0] = 0x0;
            Protocol[0].Stimulator[1] = 125000;
            Protocol[0].Stimulator[2] = 250000;
            Protocol[0].Stimulator[3] = 4000000;
            Protocol[0].Stimulator[4] = 8;
            Protocol[0].Stimulator[5] = 1;
            Protocol[0].Stimulator[31] = 4000;
            Protocol[0].Stimulator[32] = 4000;
            //Event 1
            Protocol[0].Stimulator[6] = 2000000;
            Protocol[0].Stimulator[7] = 71428;
            Protocol[0].Stimulator[8] = 142857;
            Protocol[0].Stimulator[9] = 4000000;
            Protocol[0].Stimulator[10] = 14;
            Protocol[0].Stimulator[11] = 1;
            //Common Setting
            Protocol[0].Stimulator[31] = 4000; //RecordingTime
            Protocol[0].Stimulator[32] = 4000; //TrialPeriod
            Protocol[0].Stimulator[26] = 0x43;
            Protocol[0].Stimulator[33] = 1;
            Protocol[0].Stimulator[36] = 1;
            Protocol[0].Stimulator[37] = 1;

        }
        /// <summary>
        /// One stimulation protocol: validate copies the timing fields from Stimulator words 31 to
        /// 33 and 40 to 41, and PSTH holds two per-channel spike-count arrays that Initialization
        /// sizes to RecordingTime x 50 + 1.
        /// </summary>
        public struct Protocols
        {
            public uint RiseTime1, RiseTime2;
            public int BinSize_;
            public uint TrialNumbers, TrialPeriod, RecordingTime;
            public int TimeFrom_, TimeTo_;
            public uint[] Stimulator;
            public string StimulationFile;
            public string RecordingFile;
            public byte[][] PSTH;
        }
        /// <summary>
        /// Fixed at 40 entries; ProtocolNumbers and random_array_result values index into it.
        /// </summary>
        public Protocols[] Protocol = new Protocols[40];
        
        public int RuningMode = 0;          //0:scope 1:sample 2:record 3:impedance
        public uint microcontroller_software_version = 0;
        public uint hardware_device_configuration = 0;
        public uint fpga_rom_version = 0;
        public byte hardware_buffer_full = 0;
        public int save_read_pointer = 0;
        /// <summary>
        /// Samples per time unit, turning RecordingTime and TrialPeriod into sample counts; e.g. a
        /// RecordingTime of 4000 at 50 is 200000 samples.
        /// </summary>
        public int SampleRate = 50;
        /// <summary>
        /// Handles every non-Stop button: reloads Activation.txt, sets RuningMode from the button
        /// Name, opens the demo file in simulation, validates protocols for sample and record
        /// modes, and then starts the worker threads. Nothing happens unless SBscope.RunningStatus
        /// is 0, which StartThreads sets to 1.
        /// </summary>
        private void Startbutton_Click(object sender, EventArgs e)
        {
            // Runs first so "demo" and "noise" lines update SimulationFileName and Noise before
            // the demo file is opened below.
            SimulationSetting();
            Button btn = (Button)sender;
            if (sender is System.Windows.Forms.Button)
            {
                btn = (Button)sender;
            }
            if (Experiment.SBscope.RunningStatus == 0)
            {
                // Startbutton selects record mode 2.
                if (btn.Name == "Startbutton")
                {
                    RuningMode = 2;
                    if (Basic.Simulation == 1)
                    {
                        DemofileStream = new FileStream(SimulationFileName[0], FileMode.Open, FileAccess.Read);
                        DemoFileReader = new BinaryReader(DemofileStream);
                        // Sample count = bytes / (bits / 8): a 1,000,000-byte file with "16" holds
                        // 500000 samples, and with divisor "50" RecordingTime becomes 10000.
                        TotalTime = DemofileStream.Length / (Convert.ToInt32(SimulationFileName[1]) / 8);
                        Protocol[ActiveProtocol].RecordingTime = (uint)(TotalTime / Convert.ToInt32(SimulationFileName[2]));
                        // InitializeTimer replaces timer1, so it must run before StartThreads
                        // starts the timer.
                        InitializeTimer();
                         Protocol[ActiveProtocol].TrialPeriod = Protocol[ActiveProtocol].RecordingTime;
                    }
                    // Initialization sizes the PSTH arrays from RecordingTime, so it runs after
                    // RecordingTime is set above.
                    Initialization();

                }
                if (btn.Name == "Playbutton")
                {
                    RuningMode =0;
                    ActiveProtocol =0;
                    if (Basic.Simulation == 1)
                    {
                        DemofileStream = new FileStream(SimulationFileName[0], FileMode.Open, FileAccess.Read);
                        DemoFileReader = new BinaryReader(DemofileStream);
                        TotalTime = DemofileStream.Length / (Convert.ToInt32(SimulationFileName[1]) / 8);
                        Protocol[ActiveProtocol].RecordingTime = (uint)(TotalTime / Convert.ToInt32(SimulationFileName[2]));
                        InitializeTimer();
                        Protocol[ActiveProtocol].TrialPeriod = Protocol[ActiveProtocol].RecordingTime;
                    }
                    Initialization();
                }

                // Scope and Run share the free-running mode 0; without simulation TotalTime is
                // fixed at 30000000 samples, which is a RecordingTime of 600000 at SampleRate 50.
                if (btn.Name == "Scopebutton" || btn.Name == "Runbutton")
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
                    Initialization();
                }
                if (btn.Name == "Impedancebutton")
                {
                    RuningMode = 3;
                }
                if (btn.Name == "Samplebutton")
                {
                    RuningMode = 1;
                }
                // The elapsed counter restarts for the new run; the worker loops reset it again
                // when they start.
                TimeElapsed = 0;
                if (Basic.calbeRelMode != Basic.calbeRelModes.eSorter)
                {
                    // Line breaks are turned into commas so each event line becomes one
                    // EventString entry.
                    var strings = EventText.Text;
                    strings = strings.Replace("\r\n", ",");
                    EventString = strings.Split(',');
                }
                // EndAll is cleared so the loops started below keep running.
                Basic.EndAll = 0;
                if (RuningMode == 0)
                {
                    StartThreads();
                }
                else if (RuningMode == 1)
                {
                    // validate returns 0 only when every protocol file was read; otherwise the run
                    // does not start and validate has already re-enabled the idle buttons.
                    if (validate() == 0)
                    {
                        ActiveProtocol = 0;
                        // Sample mode runs one trial of protocol 0: TotalTime is 50 x
                        // RecordingTime samples and random_array_result holds only protocol 0.
                        TotalTime = 50 * (Protocol[ActiveProtocol].RecordingTime);
                        random_array_result[0] = 0;
                        number_of_all_trials = 1;
                        // Word 29 equal to 1 takes stimulator 0's current from protocol word 34
                        // instead of the numeric box; words 30 and 35 do the same for stimulator
                        // 1.
                        if (Protocol[ActiveProtocol].Stimulator[29] == 1)
                            StimParam[0].Current = Protocol[ActiveProtocol].Stimulator[34];
                        else StimParam[0].Current = (uint)Stim1Numeric.Value;
                        if (Protocol[ActiveProtocol].Stimulator[30] == 1)
                            StimParam[1].Current = Protocol[ActiveProtocol].Stimulator[35];
                        else StimParam[1].Current = (uint)Stim2Numeric.Value;
                        
                        StartThreads();
                    }
                }
                else if (RuningMode == 2)
                {
                    //check if recording address is valid
                    int counter = 0;
                    int Overwrite = 0;
                    // Rebuilds the folder part of the recording path with "/" separators and drops
                    // the file name, e.g. a\b\run1 becomes a/b/, which Directory.Exists accepts.
                    var s = RFNTextBox.Text;
                    string[] dir = s.Split('\\');
                    string directory = "";
                    for (counter = 0; counter < dir.Length - 1; counter++)
                        directory += dir[counter] + "/";
                    if (Directory.Exists(directory))
                    {
                        if (validate() == 0)
                        {

                            //check file overwrite
                            Overwrite = 0;
                            // Checks each protocol's output file, .Stream in SmartePro2 mode and
                            // .Trace otherwise; every existing file prompts, and the last answer
                            // given sets Overwrite.
                            for (counter = 0; counter < ProtocolNumbers; counter++)
                            {
                                if (Basic.calbeRelMode == Basic.calbeRelModes.SmartePro2)
                                {
                                    if (File.Exists(Protocol[counter].RecordingFile + ".Stream"))
                                    {
                                        var msgresult = MessageBox.Show("The file " + Protocol[0].RecordingFile + " already exists, Do you want to replace the existing file?", "!", MessageBoxButtons.YesNo);
                                        if (msgresult == DialogResult.Yes)
                                        {
                                            Overwrite = 0;
                                        }
                                        else if (msgresult == DialogResult.No)
                                            Overwrite = 1;
                                    }
                                }

                                else if (File.Exists(Protocol[counter].RecordingFile + ".Trace"))
                                {
                                    var msgresult = MessageBox.Show("The file " + Protocol[0].RecordingFile + " already exists, Do you want to replace the existing file?", "!", MessageBoxButtons.YesNo);
                                    if (msgresult == DialogResult.Yes)
                                    {
                                        Overwrite = 0;
                                    }
                                    else if (msgresult == DialogResult.No)
                                        Overwrite = 1;
                                }
                            }
                            // Overwrite 0 means no file existed or the user agreed to replace it,
                            // so the run starts.
                            if (Overwrite == 0)
                            {
                                if (Protocol[ActiveProtocol].Stimulator[29] == 1)
                                    StimParam[0].Current = Protocol[ActiveProtocol].Stimulator[34];
                                else StimParam[0].Current = (uint)Stim1Numeric.Value;
                                if (Protocol[ActiveProtocol].Stimulator[30] == 1)
                                    StimParam[1].Current = Protocol[ActiveProtocol].Stimulator[35];
                                else StimParam[1].Current = (uint)Stim2Numeric.Value;
                                // random_generation must run before the threads because
                                // eSpikeScope reads the trial order and TotalTime it produces.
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
                    // Impedance mode 3 uses the fixed pattern in Protocol[0] with 4000 for both
                    // RecordingTime and TrialPeriod, so TotalTime is 200000 samples, with both
                    // stimulator currents at 0.
                    SetImpedancStimulator();
                    ActiveProtocol = 0;
                    Protocol[ActiveProtocol].RecordingTime = 4000;
                    Protocol[ActiveProtocol].TrialPeriod = 4000;
                    TotalTime = 50 * (Protocol[ActiveProtocol].RecordingTime);
                    random_array_result[0] = 0;
                    number_of_all_trials = 1;
                    StimParam[0].Current = 0;
                    StimParam[1].Current = 0;
                    ToggleButtons(0);
                    StartThreads();
                    MessageLabel.Text = "";
                }
				else {
                    ToggleButtons(1);
                }
            }
        }
        /// <summary>
        /// Starts the consumer threads for the current calbeRelMode: TraceScope for ExtraCellular,
        /// eSpikeScope with DigitalScope for SmartePro2 and eLab, and eSpikeScope with
        /// eSorterDigitalScope for eSorter, plus FastRunning as the producer in eLab. RunningStatus
        /// 1 blocks another start until eSpikeScope or timer1_Tick sets it back to 0.
        /// </summary>
        private void StartThreads()
        {
            ToggleButtons(0);
            int status = 0;
            MessageLabel.Text = Basic.ConfigStatusStr;
            if (status == 0 || Basic.Simulation == 1)
            {
                if (RuningMode == 0) MessageLabel.Text = "Scope is running ...";
                else if (RuningMode == 1) MessageLabel.Text = "Sample Experiment ...";
                else if (RuningMode == 2) MessageLabel.Text = "Expriment is running ...";
                if (Experiment.SBscope.RunningStatus == 0)
                {
                    Basic.EndAll = 0;
                    Experiment.SBscope.RunningStatus = 1;
                    Thread thread = null;
                    Thread thread1 = null;
                    // thread stays null unless calbeRelMode is one of the four modes handled here,
                    // and the Priority assignment below needs it set.
                    if (Basic.calbeRelMode == Basic.calbeRelModes.ExtraCellular)
                    {
                        thread = new Thread(TraceScope);
                    }
                    if (Basic.calbeRelMode == Basic.calbeRelModes.SmartePro2 ||  Basic.calbeRelMode== Basic.calbeRelModes.eLab)
                    {
                        thread = new Thread(eSpikeScope);
                        thread1 = new Thread(DigitalScope);
                    }
                    if (Basic.calbeRelMode == Basic.calbeRelModes.eSorter)
                    {
                        thread = new Thread(eSpikeScope);
                        thread1 = new Thread(eSorterDigitalScope);
                        Sorting1.Scaling();
                    }
                    thread.Priority = System.Threading.ThreadPriority.AboveNormal;
                    System.Threading.Thread.Sleep(100);
                    // In simulation the timer is the producer; ExtraCellular starts it here, while
                    // eSorter starts it below once Audio1.Start returns 0.
                    if (Basic.Simulation != 0)
                    {
                        if (Basic.calbeRelMode == Basic.calbeRelModes.ExtraCellular)
                            timer1.Start();
                    }
                    thread.Start();
                    if (Basic.calbeRelMode == Basic.calbeRelModes.eSorter)
                    {
                        // Spike numbering restarts and the clusters are repainted before the
                        // sorter display thread reads them.
                        calbeRel.Program.DataAq.Sorting1.SpikeNumber = 0;
                        calbeRel.Program.DataAq.Sorting1.PaintClusters();
                        thread1.Start();
                        if (Experiment.DataAcquisition.Audio1.Start() == 0)
                            if (Basic.Simulation == 1)
                                timer1.Start();
                        // Each histogram panel gets a new thread for every run through
                        // DefineThread, since a .NET Thread object cannot be started twice.
                        for (int counter = 0; counter < calbeRel.Program.eSorter1.eLab1.CurrentPanelNumber; counter++)
                        {
                            calbeRel.Program.eSorter1.eLab1.HistogramPannel[counter].DefineThread();
                            calbeRel.Program.eSorter1.eLab1.HistogramPannel[counter].PanelThread.Start();
                        }
                    }
                    // eLab reads the whole demo file in FastRunning on its own highest-priority
                    // thread instead of using the timer.
                    if (Basic.calbeRelMode == Basic.calbeRelModes.eLab)
                    {
                        Thread thread2 = new Thread(FastRunning);
                        thread2.Priority = ThreadPriority.Highest;
                        thread2.Start();
                    }
                }
			} else {
                ToggleButtons(1);
            }
        }

        /// <summary>
        /// Consumer for ExtraCellular mode on reader 0: it skips samples whose event channel is 0,
        /// draws every ScopeDownSample-th sample on each scope with ShowMode on, and in record mode
        /// writes those samples as int32 values plus pending events. It runs one pass unless
        /// recording, when it runs Protocol[0].TrialNumbers trials of TrialPeriod x SampleRate
        /// samples each.
        /// </summary>
        public void TraceScope()
        {
            int counter1 = 0;
            int TrialCounter = 0;
            int i;
            TimeElapsed = 0;
            Array.Resize(ref EventWriter, ProtocolNumbers);
            FileStream[] TraceFile = new FileStream[ProtocolNumbers];
            BinaryWriter[] TraceWriter = new BinaryWriter[ProtocolNumbers];
            if (Basic.EndAll == 0)
            {
                byte divider = 0x09;
                byte[] Buffer = new byte[10];
                byte[] bArray = new byte[10];
                int[] EventFlashed = new int[8];
                EventFlashed[0] = 0;
                EventFlashed[1] = 0;

                byte[] temp = new byte[50];

                int ScopeChannelCounter = 0;
                TrialCounter = 0;

                // A scope is saved only while shown; ScopeChannelCounter counts the saved scopes
                // for the file header.
                for (i = 0; i < ScopeNumbers; i++)
                {
                    Scope[i].Setting.SaveChannel = 0;
                    Scope[i].StartFilter = 0;
                    if (Scope[i].Setting.ShowMode != 0)
                    {
                        ScopeChannelCounter++;
                        Scope[i].Setting.SaveChannel = 1;
                    }
                }
                string M = "";
                // Clears the 14-row progress bar to white before the run.
                for (i = 0; i < 14; i++)
                    g9.DrawLine(new Pen(Color.White), 0, i, pictureBoxElapsedTime.Width, i);
                pictureBoxElapsedTime.Image = b9;
                pictureBoxElapsedTime.Refresh();

                // Record mode creates one .Trace file per protocol with a header of four chars,
                // the ints 1 and 2, TrialNumbers + 200, the trial count, period, recording time,
                // both currents, the saved-channel count and 10, then per saved channel the ints
                // 24 and 5, its hardware gain as a double and the scope gain.
                if (RuningMode == 2)
                {
                    for (TrialCounter = 0; TrialCounter < ProtocolNumbers; TrialCounter++)
                    {
                        TraceFile[TrialCounter] = new FileStream(Protocol[TrialCounter].RecordingFile + ".Trace", FileMode.Create, FileAccess.Write);
                        TraceWriter[TrialCounter] = new BinaryWriter(TraceFile[TrialCounter]);
                        EventWriter[0] = File.CreateText(Protocol[0].RecordingFile + ".Event");
                        EventWriter[0].Write("Time(ms)");
                        EventWriter[0].Write((char)divider);
                        EventWriter[0].Write("Comment");
                        EventWriter[0].WriteLine();
                        TraceWriter[TrialCounter].Write('S');
                        TraceWriter[TrialCounter].Write('B');
                        TraceWriter[TrialCounter].Write('C');
                        TraceWriter[TrialCounter].Write(' ');
                        TraceWriter[TrialCounter].Write(1);
                        TraceWriter[TrialCounter].Write(2);
                        TraceWriter[TrialCounter].Write((int)Protocol[TrialCounter].TrialNumbers + 200);
                        TraceWriter[TrialCounter].Write(Protocol[TrialCounter].TrialNumbers);
                        TraceWriter[TrialCounter].Write(Protocol[TrialCounter].TrialPeriod);
                        TraceWriter[TrialCounter].Write(Protocol[TrialCounter].RecordingTime);
                        TraceWriter[TrialCounter].Write(StimParam[0].Current);
                        TraceWriter[TrialCounter].Write(StimParam[1].Current);
                        TraceWriter[TrialCounter].Write(ScopeChannelCounter);
                        TraceWriter[TrialCounter].Write(10);
                        for (i = 0; i < ScopeNumbers; i++)
                        {
                            if (Scope[i].Setting.ShowMode != 0)
                            {
                                TraceWriter[TrialCounter].Write(24);
                                TraceWriter[TrialCounter].Write(5);
                                TraceWriter[TrialCounter].Write(HardwareGain[Scope[i].Setting.ChannelNumber]);
                                TraceWriter[TrialCounter].Write((int)Scope[i].Setting.Gain);
                            }
                        }
                        // The header takes 44 bytes plus 20 per saved channel, so up to seven
                        // saved channels fit before offset 200; after the jump one 0xFF byte per
                        // trial follows, so samples begin at 200 + TrialNumbers, the value stored
                        // in the header.
                        TraceFile[TrialCounter].Position = 200;
                        for (i = 0; i < Protocol[TrialCounter].TrialNumbers; i++)
                            TraceWriter[TrialCounter].Write((byte)0xFF);
                    }
                }
                // The trial loop ends early once EndAll is nonzero; modes other than record make a
                // single pass.
                for (TrialCounter = 0;
                     Basic.EndAll == 0 && ((RuningMode == 2 && TrialCounter < Protocol[0].TrialNumbers) || (RuningMode != 2 && TrialCounter < 1));
                     TrialCounter++)
                {
                    for (int sc = 0; sc < ScopeNumbers; sc++)
                    {
                        Scope[sc].Setting.CurrentTime = 0;
                    }
                    counter1 = 0;
                    // Mode 0 has no sample limit and runs until stopped; mode 1 ends after
                    // RecordingTime x SampleRate samples and mode 2 after TrialPeriod x
                    // SampleRate.
                    while (Basic.EndAll == 0 && (RuningMode == 0
                        || (RuningMode == 1 && counter1 < Protocol[0].RecordingTime * SampleRate)
                        || (RuningMode == 2 && counter1 < Protocol[0].TrialPeriod * SampleRate)))
                    {
                        // The status text refreshes every SampleRate x 1000 samples, 50000 at
                        // SampleRate 50, and shows the whole number of such periods elapsed.
                        if ((RuningMode == 2 || RuningMode == 1) && TimeElapsed % (SampleRate * 1000) == 0)
                        {
                            if (RuningMode == 2) M = "Expriment is running...           ";
                            if (RuningMode == 1) M = "Sample is running...                ";
                            M = M + "\r\n Trial Number:" + Convert.ToString(TrialCounter + 1) + "    Elapsed Time:" + Convert.ToString(TimeElapsed / ((int)(SampleRate) * 1000));
                            MessageLabel.Text = M;
                            MessageLabel.Refresh();
                        }
                        if (RuningMode == 0 && TimeElapsed % (SampleRate * 1000) == 0)
                        {
                            M = "Scope is running...         ";
                            M = M + "         Elapsed Time:" + Convert.ToString(TimeElapsed / (1 * SampleRate * 1000));
                            MessageLabel.Text = M;
                            MessageLabel.Refresh();
                        }
                        // The bar fills TimeElapsed / (TotalTime + 1) of the box width and is
                        // redrawn every SampleRate x 20 samples; the +1 keeps a zero TotalTime
                        // from dividing by zero.
                        if (TimeElapsed % (SampleRate * 20) == 0)
                        {
                            for (i = 0; i < 14; i++)
                                g9.DrawLine(new Pen(Color.Blue), 0, i, (int)(TimeElapsed * pictureBoxElapsedTime.Width / ((TotalTime + 1))), i);
                            pictureBoxElapsedTime.Image = b9;
                        }
                        // Waits past samples whose EventChannel is 0, so only flagged samples are
                        // shown or saved; both producers set the flag to 1 on every sample.
                        int event_channel = 0;
                        while (event_channel == 0 && Basic.EndAll == 0)
                        {
                            DecoderReadNext(0, 100);
                            event_channel = DecodeFIFO.EventChannel[DecodeFIFO.ReadPointer[0]];
                        }
                        
                        // Four slots only, which is why ScopeNumbers must stay at 4 or below.
                        int[] AnalogScopeChannel = new int[4];
                        for (i = 0; i < ScopeNumbers; i++)
                        {
                            AnalogScopeChannel[i] = DecodeFIFO.AnalogChannel[i, DecodeFIFO.ReadPointer[0]];
                            // Only every ScopeDownSample-th sample of the trial is drawn or
                            // stored; with 10 that is samples 0, 10, 20 and so on.
                            if (counter1 % Scope[i].Setting.ScopeDownSample == 0)
                            {
                                if (Scope[i].Setting.SaveChannel == 1)
                                {
                                    if (RuningMode == 2)
                                    {
                                        // At most RecordingTime x ScopeSampleRate points are
                                        // stored per trial; CurrentTime counts the drawn points
                                        // and restarts at 0 each trial.
                                        if (Scope[i].Setting.CurrentTime < Protocol[0].RecordingTime * Scope[i].Setting.ScopeSampleRate)
                                        {
                                            TraceWriter[0].Write(AnalogScopeChannel[i]);
                                            WriteEvent();
                                        }
                                    }
                                }
                                Scope[i].DrawSignal(AnalogScopeChannel[i], Scope[i].Setting.ChannelNumber, 0);
                                Scope[i].Setting.CurrentTime++;
                            }
                        }
                        counter1++;
                        TimeElapsed++;
                    }
                }
            }
            if (RuningMode == 2)
            {
                TraceFile[0].Close();
                EventWriter[0].Close();
            }
            // EndAll 2 is reported as a device error and 1 as a normal finish.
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
                if (RuningMode == 0) MessageLabel.Text = "Electromodule is ready";
            }
            ToggleButtons(1);
            for (i = 0; i < ScopeNumbers; i++)
            {
                Scope[i].Refresh();
            }
            // EndAll is forced to 1 so the simulation timer, which stops when it sees a nonzero
            // value, shuts down as well.
            Basic.EndAll = 1;
        }
        /// <summary>
        /// Consumer for SmartePro2, eLab and eSorter modes on reader 0: for each trial in
        /// random_array_result order it bins channel 0 and 1 spike flags into the protocol's PSTH,
        /// draws scope 0 every ScopeDownSample-th sample, and in record mode writes samples, packed
        /// spike bits and events to that protocol's files. It also ends the run once TimeElapsed
        /// passes TotalTime, then stops Audio1 and resets RunningStatus.
        /// </summary>
        public void eSpikeScope()
        {
            int Counter1 = 0;
            int TrialCounter = 0;
            SetTrial = 0;
            TimeElapsed = 0;
            FileStream[] TraceFile = new FileStream[ProtocolNumbers];
            BinaryWriter[] TraceWriter = new BinaryWriter[ProtocolNumbers];
            Array.Resize(ref EventWriter, ProtocolNumbers);
            FileStream[] SpikeFile = new FileStream[ProtocolNumbers];
            BinaryWriter[] SpikeWriter = new BinaryWriter[ProtocolNumbers];
            int i;
            int ScopeChannelCounter = 0;
            int ScopeRecordingActive = 0;
            int delay = 0;
            Scope[0].Setting.CurrentTime = 0;
            string M =  "";
            if (Basic.EndAll == 0)
            {
                byte divider = 0x09;
                byte[] Buffer = new byte[10];
                byte[] bArray = new byte[10];
                int[] EventFlashed = new int[8];
                EventFlashed[0] = 0;
                EventFlashed[1] = 0;

                byte[] temp = new byte[50];
                int buffer1 = 0;

                ScopeChannelCounter = 0;
                // ScopeRecordingActive is 1 only in record mode and goes into the PSTH file
                // header.
                if (RuningMode == 2) ScopeRecordingActive++;

                for (i = 0; i < 14; i++)
                    g9.DrawLine(new Pen(Color.White), 0, i, pictureBoxElapsedTime.Width, i);
                pictureBoxElapsedTime.Image = b9;
                TimeElapsed = 0;

                // Record mode opens three files per protocol: .Stream for int32 samples, .Event
                // for event text, and .PSTH with a header of four chars, the ints 2 and 2,
                // TrialNumbers + 100, the trial count, period, recording time and the recording
                // flag.
                if (RuningMode == 2)
                {
                    for (TrialCounter = 0; TrialCounter < ProtocolNumbers; TrialCounter++)
                    {
                        TraceFile[TrialCounter] = new FileStream(Protocol[TrialCounter].RecordingFile + ".Stream", FileMode.Create, FileAccess.Write);
                        TraceWriter[TrialCounter] = new BinaryWriter(TraceFile[TrialCounter]);
                        EventWriter[TrialCounter] = File.CreateText(Protocol[TrialCounter].RecordingFile + ".Event");
                        EventWriter[TrialCounter].Write("Time(ms)");
                        EventWriter[TrialCounter].Write((char)divider);
                        EventWriter[0].Write("Comment");
                        EventWriter[0].WriteLine();
                        SpikeFile[TrialCounter] = new FileStream(Protocol[TrialCounter].RecordingFile + ".PSTH", FileMode.Create, FileAccess.Write);
                        SpikeWriter[TrialCounter] = new BinaryWriter(SpikeFile[TrialCounter]);
                        SpikeWriter[TrialCounter].Write('S');
                        SpikeWriter[TrialCounter].Write('B');
                        SpikeWriter[TrialCounter].Write('C');
                        SpikeWriter[TrialCounter].Write(' ');
                        SpikeWriter[TrialCounter].Write(2);
                        SpikeWriter[TrialCounter].Write(2);
                        SpikeWriter[TrialCounter].Write(Protocol[TrialCounter].TrialNumbers + 100u);
                        SpikeWriter[TrialCounter].Write(Protocol[TrialCounter].TrialNumbers);
                        SpikeWriter[TrialCounter].Write(Protocol[TrialCounter].TrialPeriod);
                        SpikeWriter[TrialCounter].Write(Protocol[TrialCounter].RecordingTime);
                        SpikeWriter[TrialCounter].Write(ScopeRecordingActive);
                        // That header is 32 bytes, so the jump to 100 leaves padding, and one 0xFF
                        // byte per trial follows; spike bytes therefore start at TrialNumbers +
                        // 100, the value stored in the header.
                        SpikeFile[TrialCounter].Position = 100;
                        for (i = 0; i < Protocol[TrialCounter].TrialNumbers; i++)
                            SpikeWriter[TrialCounter].Write((byte)0xFF);
                    }
                }
                Scope[0].Setting.SaveChannel = 0;
                if (Scope[0].Setting.ShowMode != 0)
                {
                    Scope[0].Setting.SaveChannel = 1;
                }
                SetTrial = 0;
                for (TrialCounter = 0; Basic.EndAll == 0 && ((RuningMode == 2 && TrialCounter < number_of_all_trials)
                    || (RuningMode != 2 && TrialCounter < 1)); TrialCounter++)
                {
                    Scope[0].Setting.CurrentTime = 0;
                    // Each trial uses the protocol random_generation picked; sample and scope
                    // modes run entry 0, which Startbutton_Click sets.
                    ActiveProtocol = random_array_result[TrialCounter];
                    Counter1 = 0;
                    // Impedance mode 3 also ends a trial after TrialPeriod x SampleRate samples.
                    while (Basic.EndAll == 0 && (RuningMode == 0
                        || (RuningMode == 1 && Counter1 < Protocol[ActiveProtocol].RecordingTime * SampleRate)
                        || ((RuningMode == 2 || RuningMode == 3) && Counter1 < Protocol[ActiveProtocol].TrialPeriod * SampleRate)))
                    {
                        if ((RuningMode == 2 || RuningMode == 1) && TimeElapsed % (SampleRate * 1000)== 0)
                        {
                            if (RuningMode == 2) M = "Expriment is running...         \r\n";
                            if (RuningMode == 1) M = "Sample is running... \r\n";
                            M = M + "Elapsed Time:" + Convert.ToString(TimeElapsed / (1000 * SampleRate)) + " / " + Convert.ToString(TotalTime / (1000 * SampleRate)) + " S\r\n";
                            M = M + "Trial Number:" + Convert.ToString(TrialCounter + 1) + " / " + Convert.ToString(number_of_all_trials) + "\r\n";
                            M = M + "Protocol: " + Convert.ToString(random_array_result[TrialCounter] + 1) + " / " + Convert.ToString(ProtocolNumbers);
                            MessageLabel.Text = M;
                            MessageLabel.Refresh();
                        }
                        // Scope mode refreshes the status five times as often as sample and record
                        // modes, every SampleRate x 200 samples, 10000 at SampleRate 50.
                        if (RuningMode == 0 && TimeElapsed % (SampleRate * 200) == 0)
                        {
                            M = "";
                            if (Basic.calbeRelMode == Basic.calbeRelModes.SmartePro2)
                                M = "Scope is running...       \r\n";
                            M = M + "Elapsed Time:" + Convert.ToString(TimeElapsed / (1000 * SampleRate)) + " / " + Convert.ToString(TotalTime / (1000 * SampleRate)) + " S \r\n";
                            MessageLabel.Text = M;
                            MessageLabel.Refresh();
                        }

                        // The TotalTime check sits inside this test, so a run is ended at most
                        // SampleRate x 200 samples after TotalTime is passed.
                        if (TimeElapsed % (SampleRate * 200) == 0)
                        {
                            for (i = 0; i < 14; i++)
                                g9.DrawLine(new Pen(Color.Blue), 0, i, (int)(TimeElapsed * pictureBoxElapsedTime.Width / (TotalTime + 1)), i);
                            if (TimeElapsed > TotalTime)
                                Basic.EndAll = 1;
                            pictureBoxElapsedTime.Image = b9;
                        }
                        int event_channel = 0;
                        while (event_channel == 0 && Basic.EndAll == 0)
                        {
                            DecoderReadNext(0, 100);
                            event_channel = DecodeFIFO.EventChannel[DecodeFIFO.ReadPointer[0]];
                        }
                        int[] AnalogScopeChannel = new int[4];
                        for (i = 0; i < ScopeNumbers; i++)
                        {
                            AnalogScopeChannel[i] = DecodeFIFO.AnalogChannel[i, DecodeFIFO.ReadPointer[0]];
                        }
                        // Spike flags are 1 where a detector marked a spike start; producers
                        // preset each position to -1.
                        byte Spike0 = 0;
                        byte Spike1 = 0;
                        if (DecodeFIFO.SpikeChannel[0, DecodeFIFO.ReadPointer[0]] == 1)
                            Spike0 = 1;
                        if (DecodeFIFO.SpikeChannel[1, DecodeFIFO.ReadPointer[0]] == 1)
                            Spike1 = 1;

                        if (Spike0 > 0)
                        {
                            // Counter1 / 50 puts 50 samples in each PSTH bin, so sample 1234 of a
                            // trial goes to bin 24; the index stays below TrialPeriod, while the
                            // array holds RecordingTime x 50 + 1 entries.
                            Protocol[ActiveProtocol].PSTH[0][Counter1 / 50]++;
                            EventFlashed[0] = 1;
                        }
                        if (Spike1 > 0)
                        {
                            Protocol[ActiveProtocol].PSTH[1][Counter1 / 50]++;
                            EventFlashed[1] = 1;
                        }
                        if (RuningMode == 2)
                        {
                            if (Scope[0].Setting.SaveChannel != 0)
                            {
                                if (Scope[0].Setting.CurrentTime < Protocol[ActiveProtocol].RecordingTime * Scope[0].Setting.ScopeSampleRate)
                                {
                                    TraceWriter[ActiveProtocol].Write(AnalogScopeChannel[0]);
                                }
                                if (Scope[0].Setting.SaveChannel != 0)
                                {
                                    if (Counter1 % Scope[0].Setting.PSTHDownSample == 0)
                                    {
                                        // Packs both channels into one byte per PSTHDownSample
                                        // samples: bit 0 for channel 0 and bit 1 for channel 1, so
                                        // 3 means both fired since the last byte; clearing the
                                        // flags afterwards makes each byte an OR over its
                                        // interval.
                                        SpikeWriter[ActiveProtocol].Write((byte)(EventFlashed[1] * 2 + EventFlashed[0]));
                                        EventFlashed[0] = 0;
                                        EventFlashed[1] = 0;
                                    }
                                }
                                WriteEvent();
                            }
                        }
                        if (Counter1 % Scope[0].Setting.ScopeDownSample == 0)
                        {
                            Scope[0].DrawSignal(AnalogScopeChannel[0], Scope[0].Setting.ChannelNumber, 0);
                            Scope[0].Setting.CurrentTime++;
                        }
                        Counter1++;
                        TimeElapsed++;
                    }
                }
                // Every protocol's three files are closed after the trials end or the run is
                // stopped.
                if (RuningMode == 2)
                {
                    for (i = 0; i < ProtocolNumbers; i++)
                    {
                        SpikeWriter[i].Close();
                        TraceWriter[i].Close();
                        EventWriter[i].Close();
                    }
                }
            }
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
                if (RuningMode == 0)
                    if (Basic.calbeRelMode == Basic.calbeRelModes.SmartePro2)
                        MessageLabel.Text = "Electromodule is ready";
            }
            // Audio1 is stopped whichever mode ran.
            Experiment.DataAcquisition.Audio1.Stop();
            ToggleButtons(1);
            Basic.EndAll = 1;
            // RunningStatus 0 lets StartThreads launch the next run.
            Experiment.SBscope.RunningStatus = 0;
        }
        /// <summary>
        /// Display thread on reader 1, lagging the writer by DelayValue so the samples after a
        /// spike are already buffered. For channels 0 and 1 it starts a snippet when a spike flag
        /// appears and draws successive channel-0 samples on scope 1 or 2, coloured through the
        /// shared Refresh bitmask; every 50000 samples it writes the spike count, redraws the scope
        /// and, in SmartePro2, refreshes the PSTH.
        /// </summary>
        public void DigitalScope()
        {
            int i, j;
            SpikeSortingSetting[] SpikeSortings = new SpikeSortingSetting[2];
            int SCVoltage = 0;
            int Bitcounter = 0;
            int PSTHbit = 2;
            // Max is the snippet length in samples: a channel's colour bit expires and its X wraps
            // after 60.
            Max = 60;
            for (j = 0; j < 2; j++)
            {
                SpikeSortings[j].X = 0;
                SpikeSortings[j].Data = 0;
                SpikeSortings[j].LastData = 0;
                SpikeSortings[j].ColorCounter = 0;
                SpikeSortings[j].Refresh = 0;
                SpikeSortings[j].SpikeError = 0;
                SpikeSortings[j].SpikeCount = 0;
                SpikeSortings[j].SpikeFrequency = 0;
                SpikeSortings[j].Triger = 0;
                SpikeSortings[j].Trigered = 0;
                // Channel j draws on scope 2^j, i.e. 1 and 2, and owns bit 2^j of Refresh.
                SpikeSortings[j].ScopeNumber = (int)Math.Pow(2, j);
                SpikeSortings[j].Number = (int)Math.Pow(2, j);
            }
            int counter = 0;
            int Refresh = 0;
            while (Basic.EndAll == 0)
            {
                DecoderReadNext(1, DelayValue);
                if (GraphsOff == 0)
                {
                    for (i = 0; i < PSTHbit; i++)
                    {
                        if (SpikeSortings[i].Refresh == 2)
                        {
                            Scope[SpikeSortings[i].ScopeNumber].Clear(System.Drawing.Color.Black);
                            SpikeSortings[i].Refresh = 0;
                        }

                        if (DecodeFIFO.SpikeChannel[i, DecodeFIFO.ReadPointer[1]] == 1)
                        {
                            SpikeSortings[i].SpikeCount++;
                            // Setting the channel's bit and restarting its colour timer keeps the
                            // highlight alive for another Max samples after each new spike.
                            Refresh |= SpikeSortings[i].Number;
                            SpikeSortings[i].ColorCounter = 0;
                            // Triger 0 means no snippet has started; the first spike starts one at
                            // X = 0, later spikes only renew the colour bit.
                            if (SpikeSortings[i].Triger == 0)
                            {

                                SpikeSortings[i].Triger = 1;
                                SCVoltage = DecodeFIFO.AnalogChannel[0, DecodeFIFO.ReadPointer[1]];
                                SpikeSortings[i].SpikeFrequency++;
                                if (GraphsOff == 0)
                                {
                                    if (SpikeSortings[i].Refresh == 1)
                                    {
                                        SpikeSortings[i].Refresh = 0;
                                    }
                                }
                                SpikeSortings[i].X = 0;
                            }
                        }
                        if ((Refresh & (SpikeSortings[i].Number)) == (SpikeSortings[i].Number))
                        {
                            SpikeSortings[i].ColorCounter++;
                            // After Max samples the bit is removed with 255 minus the bit, so
                            // Refresh 3 with channel 1's bit 2 becomes 1.
                            if (SpikeSortings[i].ColorCounter == Max)
                            {
                                SpikeSortings[i].ColorCounter = 0;
                                Refresh &= (255 - SpikeSortings[i].Number);
                            }
                        }
                        if ((SpikeSortings[i].Triger) >= 1 && Basic.EndAll == 0)
                        {
                            SpikeSortings[i].Data = DecodeFIFO.AnalogChannel[0, DecodeFIFO.ReadPointer[1]];
                            // Triger 1 takes the sample as the start value; it is set to 2 while
                            // drawing and back to 1 afterwards, so once started the snippet draws
                            // on every sample.
                            if (SpikeSortings[i].Triger == 1)
                            {
                                SpikeSortings[i].LastData = SpikeSortings[i].Data;
                            }
                            SpikeSortings[i].Triger = 2;
                            // X wraps to 0 past Max only while the channel is highlighted,
                            // starting a new sweep; otherwise X keeps growing and later samples
                            // draw in grey.
                            if (SpikeSortings[i].X > Max && (Refresh & (SpikeSortings[i].Number)) == (SpikeSortings[i].Number))
                            {
                                SpikeSortings[i].X = 0;
                                SpikeSortings[i].LastData = SpikeSortings[i].Data;
                            }
                            if (GraphsOff == 0)
                            {
                                if ((Refresh & (SpikeSortings[i].Number)) == (SpikeSortings[i].Number))
                                {
                                    // Green when this channel alone is highlighted, white while
                                    // another channel overlaps within the first Max samples, grey
                                    // otherwise.
                                    if (Refresh == SpikeSortings[i].Number)
                                    {
                                        Scope[SpikeSortings[i].ScopeNumber].DrawDigitalSignal(SpikeSortings[i].Data, SpikeSortings[i].X, 0, Color.Green);
                                        SpikeSortings[i].Trigered = 1;
                                    }
                                    else
                                    {
                                        if (SpikeSortings[i].X <= Max)
                                            Scope[SpikeSortings[i].ScopeNumber].DrawDigitalSignal(SpikeSortings[i].Data, SpikeSortings[i].X, 0, Color.White);
                                        else Scope[SpikeSortings[i].ScopeNumber].DrawDigitalSignal(SpikeSortings[i].Data, SpikeSortings[i].X, 0, Color.Gray);
                                    }
                                }
                                else Scope[SpikeSortings[i].ScopeNumber].DrawDigitalSignal(SpikeSortings[i].Data, SpikeSortings[i].X, 0, Color.Gray);
                            }
                            SpikeSortings[i].X++;
                            SpikeSortings[i].LastData = SpikeSortings[i].Data;
                            if (SpikeSortings[i].Triger == 2)
                            {
                                SpikeSortings[i].Triger = 1;
                            }
                        }
                        // counter counts samples, and both channels get their summary on the same
                        // sample; the reset after channel 1 makes SpikeCount the spikes per 50000
                        // samples.
                        if (GraphsOff == 0 && counter == 50000)
                        {
                            if (SpikeSortings[i].Trigered == 1)
                            {
                                if (Basic.calbeRelMode == Basic.calbeRelModes.SmartePro2)
                                    Scope[SpikeSortings[i].ScopeNumber].DrawString("Freq:" + Convert.ToString(SpikeSortings[i].SpikeCount), Color.White, 230, 130);
                                Scope[SpikeSortings[i].ScopeNumber].Refresh();
                                Scope[SpikeSortings[i].ScopeNumber].DrawDigitalScope(Scope[0].LevelColor[i * 2], Scope[0].LevelColor[1 + i * 2], i);
                            }
                            SpikeSortings[i].Trigered = 0;
                            SpikeSortings[i].SpikeCount = 0;
                            if (i == 1)
                            {
                                counter = 0;
                                if (Basic.calbeRelMode == Basic.calbeRelModes.SmartePro2)
                                    PSTHRefresh(PSTHprotocolNumber);
                            }
                        }
                    }
                }
                counter++;
            }
        }
        /// <summary>
        /// Alternate scope loop on reader SD (0): it waits through DecodeFIFO's own
        /// DecoderReadNext, draws one channel-0 sample on scope 0, then calls AddReadPointer five
        /// times, so only part of the stream is drawn.
        /// </summary>
        public void eSorterScope()
        {
            int CD = 0;
            int SD = 0;
            while (Basic.EndAll == 0)
            {
                calbeRel.Program.DataAq.DecodeFIFO.DecoderReadNext(SD, 6);
                CD = DecodeFIFO.AnalogChannel[0, DecodeFIFO.ReadPointer[0]];
                calbeRel.Program.DataAq.Scope[0].DrawSignal(CD, calbeRel.Program.DataAq.Scope[0].Setting.ChannelNumber, 0);
                calbeRel.Program.DataAq.Scope[0].Setting.CurrentTime++;
                calbeRel.Program.DataAq.DecodeFIFO.AddReadPointer(SD);
                calbeRel.Program.DataAq.DecodeFIFO.AddReadPointer(SD);
                calbeRel.Program.DataAq.DecodeFIFO.AddReadPointer(SD);
                calbeRel.Program.DataAq.DecodeFIFO.AddReadPointer(SD);
                calbeRel.Program.DataAq.DecodeFIFO.AddReadPointer(SD);
            }
        }
        /// <summary>
        /// Display thread for eSorter mode on reader 1: where row 9 of SpikeChannel holds a spike
        /// number instead of -1, it has Sorting1 draw that spike and adds 71 to counter1, the same
        /// count of samples eSortingThresholdDetection copies per spike; other samples add 1. When
        /// counter1 reaches 50000 the cluster plot is refreshed if a spike was seen.
        /// </summary>
        public void eSorterDigitalScope()
        {

            SpikeSortingSetting[] SpikeSortings = new SpikeSortingSetting[10];
            Max = 60;
            Sorting1.SpikeNumber = 0;
            for (int counter = 0; counter < 1; counter++)
            {
                SpikeSortings[counter].X = 0;
                SpikeSortings[counter].Data = 0;
                SpikeSortings[counter].LastData = 0;
                SpikeSortings[counter].ColorCounter = 0;
                SpikeSortings[counter].Refresh = 0;
                SpikeSortings[counter].SpikeError = 0;
                SpikeSortings[counter].SpikeCount = 0;
                SpikeSortings[counter].SpikeFrequency = 0;
                SpikeSortings[counter].Triger = 0;
                SpikeSortings[counter].Trigered = 0;
                SpikeSortings[counter].ScopeNumber = counter + 1;
                SpikeSortings[counter].Number = (int)Math.Pow(2, counter);
            }
            int counter1 = 0;
            int Refresh = 0;
            SpikeSortings[0].ScopeNumber = 1;
            int[] Sample = new int[130];
            while (Basic.EndAll == 0)
            {
                DecoderReadNext(1, DelayValue);
                if (GraphsOff == 0)
                {
                    if (DecodeFIFO.SpikeChannel[9, DecodeFIFO.ReadPointer[1]] != -1)
                    {
                        var SpikeIndex = DecodeFIFO.SpikeChannel[9, DecodeFIFO.ReadPointer[1]];
                        // The value in column 14 of SpikeFeature indexes Clusterinfo and
                        // SpikeSortings, so it must stay below 10.
                        int scopenumber = Sorting1.SpikeFeature[SpikeIndex, 14];
                        Color mycolor = Sorting1.Clusterinfo[scopenumber].ClusterColor;
                        Sorting1.DrawSpike(DecodeFIFO.SpikeChannel[9, DecodeFIFO.ReadPointer[1]]);
                        SpikeSortings[scopenumber].Trigered = 1;
                        counter1 = counter1 + 71;
                    }
                    else counter1++;
                    if (GraphsOff == 0 && counter1 >= 50000)
                    {
                        for (int counter = 0; counter < 1; counter++)
                            if (SpikeSortings[counter].Trigered == 1)
                            {
                                Sorting1.RefreshPcluster();
                                SpikeSortings[counter].Trigered = 0;
                                SpikeSortings[counter].SpikeCount = 0;
                            }
                        counter1 = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the protocol list and, in sample and record modes, each stimulation file's words
        /// into Protocol[s].Stimulator. Returns 0 on success and 1 if any file is missing,
        /// unreadable or of unknown type, writing which one to MessageLabel and re-enabling the
        /// idle buttons.
        /// </summary>
        public int validate()
        {
            int counter;
            int s;
            int ps = 0;
            int EndOfList = 0;
            s = 0;
            // Multi-protocol mode reads one stimulation file name per line and resolves it against
            // the list's folder; each recording name gets the raw line in parentheses, so base
            // "rec" and line "a.stm" give "rec (a.stm) ". If the list file is missing,
            // ProtocolNumbers keeps its previous value.
            if (MultiProtocolEnable == 1) {
                if (File.Exists(SFNTextBox.Text)) {
                    using (System.IO.StreamReader stream = System.IO.File.OpenText(SFNTextBox.Text)) {
                        string[] dir = SFNTextBox.Text.Split('\\');
                        string directory = "";
                        for (counter = 0; counter < dir.Length - 1; counter++)
                            directory += dir[counter] + "\\";
                        while (EndOfList == 0) {
                            string sfn = stream.ReadLine();
                            if (sfn != null) {
                                string sfnPath = sfn;

                                // Set the sfn path
                                sfn = sfn.Trim();
                                if (sfn != null) {
                                    sfn = directory + sfn;
                                    Protocol[s].StimulationFile = sfn;
                                    Protocol[s].RecordingFile = RFNTextBox.Text + " (" + sfnPath + ") ";
                                    s++;
                                } else EndOfList = 1;
                            } else EndOfList = 1;
                        }
                        // Every line counts, blank ones included, and the total must not exceed
                        // the 40 Protocol entries.
                        ProtocolNumbers = s;
                    }
                }
            } else {
                Protocol[0].StimulationFile = SFNTextBox.Text;
                Protocol[0].RecordingFile = RFNTextBox.Text;
                ProtocolNumbers = 1;
            }
            // Scope and impedance modes skip loading the files.
            if (RuningMode == 2 || RuningMode == 1) {
                for (s = 0; s < ProtocolNumbers; s++) {
                    FileStream file;
                    BinaryReader reader;
                    int stype = -1;
                    if (File.Exists(Protocol[s].StimulationFile)) {
                        try {
                            var path = Protocol[s].StimulationFile;
                            file = new FileStream(path, FileMode.Open, FileAccess.Read);
                            reader = new BinaryReader(file);
                            string type = "";
                            type += reader.ReadChar();
                            type += reader.ReadChar();
                            type += reader.ReadChar();
                            type += reader.ReadChar();
                            if (type != "ZALRIVO ") {
                                file.Close();
                            }
                            if (type == "ZALRIVO ") {
                                int ftype = reader.ReadInt32();
                                int ptype = reader.ReadInt32(); //Stimulation type 1 or 2
                                if (ftype == 5 && ptype == 1) {    //New ZALRIVO stimulation type 1
                                    stype = 1;
                                }
                                if (ftype == 5 && ptype == 2) {     //New ZALRIVO stimulation type 2
                                    stype = 2;
                                }
                            }
                            if (stype == -1) {
                                MessageLabel.Text = "Protocol File Invalid!";
                                ps = 1;
                            }
                            if (stype == 1) {
                                // Word count after the 12-byte start of the file, capped at 1000:
                                // a 412-byte file gives 412 / 4 - 3 = 100 words, and Stimulator
                                // must hold at least that many entries.
                                long ws = file.Length / 4 - 3;
                                if (ws > 1000) ws = 1000;
                                for (counter = 0; counter < ws; counter++)
                                    Protocol[s].Stimulator[counter] = 0;
                                for (counter = 0; counter < ws; counter++)
                                    Protocol[s].Stimulator[counter] = reader.ReadUInt32();
                                // Words 40, 41, 31, 32 and 33 become the rise times,
                                // RecordingTime, TrialPeriod and TrialNumbers; sample mode then
                                // forces a single trial.
                                Protocol[s].RiseTime1 = Protocol[s].Stimulator[40];
                                Protocol[s].RiseTime2 = Protocol[s].Stimulator[41];
                                Protocol[s].RecordingTime = Protocol[s].Stimulator[31];
                                Protocol[s].TrialPeriod = Protocol[s].Stimulator[32];
                                Protocol[s].TrialNumbers = Protocol[s].Stimulator[33];
                                if (RuningMode == 1) Protocol[s].TrialNumbers = 1;
                                file.Close();
                            }
                            if (stype == 2) {
                                long ws = file.Length / 4 - 3;
                                if (ws > 1000) ws = 1000;
                                for (counter = 0; counter < ws; counter++)
                                    Protocol[s].Stimulator[counter] = 0;
                                for (counter = 0; counter < ws; counter++)
                                    Protocol[s].Stimulator[counter] = reader.ReadUInt32();
                                Protocol[s].RiseTime1 = Protocol[s].Stimulator[40];
                                Protocol[s].RiseTime2 = Protocol[s].Stimulator[41];
                                Protocol[s].RecordingTime = Protocol[s].Stimulator[31];
                                Protocol[s].TrialPeriod = Protocol[s].Stimulator[32];
                                Protocol[s].TrialNumbers = Protocol[s].Stimulator[33];
                                if (RuningMode == 1) Protocol[s].TrialNumbers = 1;
                                file.Close();
                            }
                        } catch {
                            MessageLabel.Text = "Protocol" + Convert.ToString(s + 1) + " file Invalid!";
                            ps = 1;
                        }
                    } else {
                        ps = 1;
                        MessageLabel.Text = "Protocol" + Convert.ToString(s + 1) + " file not exist!";
                    }
                }
                if (ps == 1) {
                    ToggleButtons(1);
                }
            }
            return ps;
        }

        /// <summary>
        /// Picks per-channel gains and the resource file name from Basic.HardwareSerialNumber; an
        /// unmatched serial keeps the defaults 11.5, 11.5, 1, 1 and leaves resourceName unchanged.
        /// It then recomputes all four vertical scales.
        /// </summary>
        public void GainSetting()
        {

            HardwareGain[0] = 11.5;
            HardwareGain[1] = 11.5;
            HardwareGain[2] = 1;
            HardwareGain[3] = 1;
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2010-002A")
            {
                HardwareGain[0] = 11.5;
                HardwareGain[1] = 1;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-6N137.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2010-003A")
            {
                HardwareGain[0] = 1;
                HardwareGain[1] = 1;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-6N137.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2010-004A")
            {
                HardwareGain[0] = 11.5;
                HardwareGain[1] = 1;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-6N137.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2010-006A")
            {
                HardwareGain[0] = 100;
                HardwareGain[1] = 1;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-6N137.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2010-007A")
            {
                HardwareGain[0] = 17;
                HardwareGain[1] = 1;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-6N137.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2010-009A")
            {
                HardwareGain[0] = 100;
                HardwareGain[1] = 100;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-6N137.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2010-011A")
            {
                HardwareGain[0] = 100;
                HardwareGain[1] = 1;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-6N137.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2010-012A")
            {
                HardwareGain[0] = 51;
                HardwareGain[1] = 1;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-6N137.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2010-013A")
            {
                HardwareGain[0] = 25.5;
                HardwareGain[1] = 25.5;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-6N137.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2010-016A")
            {
                HardwareGain[0] = 25.5;
                HardwareGain[1] = 1;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-6N137.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2010-017A")
            {
                HardwareGain[0] = 11.5;
                HardwareGain[1] = 11.5;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-6N137.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2012-002A")
            {
                HardwareGain[0] = 17;
                HardwareGain[1] = 1;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-6N137.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2010-001A")
            {
                HardwareGain[0] = 11.5;
                HardwareGain[1] = 11.5;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-IS717.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2010-014A")
            {
                HardwareGain[0] = 11.5;
                HardwareGain[1] = 11.5;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-IS717.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2012-006A")
            {
                HardwareGain[0] = 11.5;
                HardwareGain[1] = 11.5;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-IS717.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2012-005A")
            {
                HardwareGain[0] = 11.5;
                HardwareGain[1] = 1;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-6N137.rbf";
            }
            if (eBridge.Basic.HardwareSerialNumber == "ZALRIVO2010-008A")
            {
                HardwareGain[0] = 11.5;
                HardwareGain[1] = 11.5;
                HardwareGain[2] = 1;
                HardwareGain[3] = 1;
                eBridge.Basic.resourceName = "U3013-V31-IS717.rbf";
            }

            // With the 0.75 factor, gain 100 at 24 bits and range 10 gives 0.75 x 100 x 16777216 /
            // 10 = 125,829,120.
            for (int i = 0; i < 4; i++)
            {
                VerticalScale0[i] = (0.75) * (HardwareGain[i]) * Math.Pow(2, HardwareResulotion[i]) / HardwareRange[i];
            }
        }

        /// <summary>
        /// Resets run state before the threads start: clears event flags, replaces DecodeFIFO so
        /// readers start on a new buffer, sizes each protocol's two PSTH arrays to RecordingTime x
        /// 50 + 1 zeroed bins, resets the three detection windows and rebuilds the shared
        /// two-channel PSTH.
        /// </summary>
        public void Initialization()
        {
            int counter, counter1, ChannelCounter;
            Basic.EndAll = 0;
			for (counter = 0; counter < 10; counter++) EventStatus[counter] = 0;
            DecodeFIFO = new DecodeFIFOs(500000, 50);
            DecodeFIFO.GolobalWritePointer = 0;
            LastGlobalWritePointer = 0;
            Basic.EndAll = 0;
            for (counter = 0; counter < ProtocolNumbers; counter++)
            {
                // Protocol holds structs, so resizing through a ref to the element changes the
                // stored entry; RecordingTime 4000 gives 200001 bins per channel.
                Array.Resize(ref Protocol[counter].PSTH, 2);
                Array.Resize(ref Protocol[counter].PSTH[0], (int)(Protocol[counter].RecordingTime * 50 + 1));
                Array.Resize(ref Protocol[counter].PSTH[1], (int)(Protocol[counter].RecordingTime * 50 + 1));
                for (counter1 = 0; counter1 < Protocol[counter].RecordingTime * 50 + 1; counter1++)
                {
                    Protocol[counter].PSTH[0][counter1] = 0;
                    Protocol[counter].PSTH[1][counter1] = 0;
                }
            }
            TimeElapsed = 0;

            Window[0].BufferCounter = 0;
            // Width limits for ThresholdDetection0: a return crossing counts only 2 to 19999
            // samples after arming.
            Window[0].MinimumSpikewidth = 2;
            Window[0].MaximumSpikewidth = 20000;
            Window[0].Triger = 0;
            Window[0].Level2Crossed = 0; //--setting--
            Window[0].Direction = 0;

            Window[1].BufferCounter = 0;
            Window[1].MinimumSpikewidth = 2;
            Window[1].MaximumSpikewidth = 20000;
            Window[1].Triger = 0;
            Window[1].Level2Crossed = 0;    //--setting--
            Window[1].Direction = 0;

            Window[2].BufferCounter = 0;
            Window[2].MinimumSpikewidth = 2;
            Window[2].MaximumSpikewidth = 20000;
            Window[2].Triger = 0;
            Window[2].Level2Crossed = 0;    //--setting--
            Window[2].Direction = 0;
            ActionPotential_Write = 1;

            Array.Resize(ref PSTH, 2);
            for (ChannelCounter = 0; ChannelCounter < 2; ChannelCounter++)
            {
                Array.Resize(ref PSTH[ChannelCounter], 10001);
                for (counter1 = 0; counter1 < 10000; counter1++)
                {
                    PSTH[ChannelCounter][counter1] = 0;
                }
            }
            Basic.EndAll = 0;
        }
        /// <summary>
        /// Called by the producer for each new sample at WritePointer before the pointer advances:
        /// presets the spike rows to -1, runs the detector for the current mode, then saves this
        /// sample as OldAnalog for the next crossing test.
        /// </summary>
        public void WindowOnlineSorting()
        {
            // Detectors mark positions behind the writer with 1, so each row is cleared here as
            // the writer reaches it and old marks do not survive a lap.
            DecodeFIFO.SpikeChannel[0, DecodeFIFO.WritePointer] = -1;
            DecodeFIFO.SpikeChannel[1, DecodeFIFO.WritePointer] = -1;
            if (Basic.calbeRelMode == Basic.calbeRelModes.eSorter)
            {
                DecodeFIFO.SpikeChannel[9, DecodeFIFO.WritePointer] = -1;
                eSortingThresholdDetection(0, DecodeFIFO.WritePointer);
            }
            if (Basic.calbeRelMode == Basic.calbeRelModes.SmartePro2 || Basic.calbeRelMode == Basic.calbeRelModes.eLab)
            {
                ThresholdDetection0(0, DecodeFIFO.WritePointer);
                ThresholdDetection0(1, DecodeFIFO.WritePointer);
            }
            // WindowChannel here is the field, not a parameter, and it also selects the channel
            // ThresholdDetection0 reads.
            OldAnalog = DecodeFIFO.AnalogChannel[WindowChannel, DecodeFIFO.WritePointer];
        }

        /// <summary>
        /// Spike detector for eSorter mode. While Scope[0].ActiveWindow is -2 it keeps Level1 at a
        /// median-based threshold, recomputed whenever WritePointer is a multiple of 50000. A
        /// sample above Level1 arms window 0; 60 samples later the peak position minus 30 starts a
        /// 71-sample snippet that Sorting1 turns into features and a cluster, stored in rows 8 and
        /// 9 of SpikeChannel at that start.
        /// </summary>
        private void eSortingThresholdDetection(int WindowChannel, int write_pointer)
        {
            if (Scope[0].ActiveWindow == -2)
            {
                // Each sample adds one to bin |x| / 0.3, clamped to 10000, so x = -300 lands in
                // bin 1000.
                int A = (int)Math.Abs(DecodeFIFO.AnalogChannel[0, DecodeFIFO.WritePointer] / 0.3);
                if (A > 10000)A = 10000;
                MedianDatas[A]++;
                if (DecodeFIFO.WritePointer % 50000 == 0)
                {
                    int j;
                    int SD = 0;
                    int count = 0;
                    for (j = 0; j < 10000; j++)
                    {
                        SD = SD + MedianDatas[j];
                    }
                    // The bins are walked until half the total count is reached, and that bin
                    // index becomes Level1; since bins are |x| / 0.3, a median |x| of 30 gives
                    // Level1 about 100, roughly 3.3 times the median.
                    SD = SD / 2;
                    for (j = 0; j < 10000 && count < SD; j++)
                    {
                        count = count + MedianDatas[j];
                    }
                    Window[0].Level1 = j;
                    for (j = 0; j < 10000; j++)
                        MedianDatas[j] = 0;
                }
            }
            // Arming reads WritePointer, which equals write_pointer as WindowOnlineSorting passes
            // it.
            if (Window[WindowChannel].Triger == 0 && DecodeFIFO.AnalogChannel[WindowChannel, DecodeFIFO.WritePointer] > Window[0].Level1)
            {
                Window[WindowChannel].BufferCounter = 0;
                Window[WindowChannel].Triger = 1;
                Window[WindowChannel].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                Window[WindowChannel].MaxPosition = write_pointer;
            }
            if (Window[WindowChannel].Triger != 0)
            {
                Window[WindowChannel].BufferCounter++;
                if (DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] > Window[WindowChannel].Max)
                {
                    Window[WindowChannel].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                    Window[WindowChannel].MaxPosition = write_pointer;
                }
                if (Window[WindowChannel].BufferCounter == 60)
                {
                    Window[WindowChannel].BufferCounter = 0;
                    Window[0].Triger = 0;
                    // The snippet starts 30 samples before the peak and wraps below 0: with a
                    // 1000-slot buffer a peak at 10 starts at 980.
                    int SpikePosition = Window[WindowChannel].MaxPosition - 30;
                    if (SpikePosition < 0) SpikePosition += DecodeFIFO.FIFOSize;
                    int counter;
                    int[] spike = new int[100];
                    for (counter = 0; counter < 71; counter++)
                    {
                        int location = SpikePosition + counter;
                        if (location >= DecodeFIFO.FIFOSize) location -= DecodeFIFO.FIFOSize;
                        spike[counter] = DecodeFIFO.AnalogChannel[0, location];
                    }
                    Sorting1.FeatureExtraction(ref spike);
                    // The PC1 and PC2 features are scaled to integer coordinates for
                    // SpikeClustering; SpikeNumber indexes the spike just extracted and moves on
                    // afterwards.
                    int n1 = (int)Math.Round(Sorting1.SpikeFeature[Sorting1.SpikeNumber, Sorting1.PC1] / Sorting1.SpikeFeatureScale[Sorting1.PC1]);
                    int n2 = (int)Math.Round(Sorting1.SpikeFeature[Sorting1.SpikeNumber, Sorting1.PC2] / Sorting1.SpikeFeatureScale[Sorting1.PC2]);
                    DecodeFIFO.SpikeChannel[8, SpikePosition] = Sorting1.SpikeClustering((int)n1, (int)n2, Sorting1.SpikeNumber);
                    DecodeFIFO.SpikeChannel[9, SpikePosition] = Sorting1.SpikeNumber;
                    Sorting1.SpikeNumber++;
                }
            }
        }
        /// <summary>
        /// Variant that waits 50 samples, copies 61 samples and marks SpikeChannel[WindowChannel]
        /// with 1 at the snippet start, without median tracking or clustering.
        /// </summary>
        private void eSortingThresholdDetectionFastMode(int WindowChannel, int write_pointer)
        {
            if (Window[WindowChannel].Triger == 0 && DecodeFIFO.AnalogChannel[WindowChannel, DecodeFIFO.WritePointer] > Window[0].Level1)
            {
                Window[WindowChannel].BufferCounter = 0;
                Window[WindowChannel].Triger = 1;
                Window[WindowChannel].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                Window[WindowChannel].MaxPosition = write_pointer;
            }
            if (Window[WindowChannel].Triger != 0)
            {
                Window[WindowChannel].BufferCounter++;
                if (DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] > Window[WindowChannel].Max)
                {
                    Window[WindowChannel].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                    Window[WindowChannel].MaxPosition = write_pointer;
                }
                if (Window[WindowChannel].BufferCounter == 50)
                {
                    Window[WindowChannel].BufferCounter = 0;
                    Window[0].Triger = 0;
                    int SpikePosition = Window[WindowChannel].MaxPosition - 30;
                    if (SpikePosition < 0) SpikePosition += DecodeFIFO.FIFOSize;
                    DecodeFIFO.SpikeChannel[WindowChannel, SpikePosition] = 1;
                    int counter;
                    int[] spike = new int[100];
                    for (counter = 0; counter < 61; counter++)
                    {
                        int location = SpikePosition + counter;
                        if (location >= DecodeFIFO.FIFOSize) location -= DecodeFIFO.FIFOSize;
                        spike[counter] = DecodeFIFO.AnalogChannel[0, location];
                    }
                    Sorting1.FeatureExtraction(ref spike);
                    Sorting1.SpikeNumber++;
                }
            }
        }
        /// <summary>
        /// Two-level window detector for SmartePro2 and eLab. While idle, Level2 &gt;= Level1 sets
        /// upward detection and otherwise downward. Crossing Level1 between OldAnalog and the
        /// current sample arms it, crossing back sets Triger 2, and passing Level2 while armed
        /// rejects the event. An event whose width is within the limits gets a 1 in SpikeChannel:
        /// armed at 100 and crossing back at 105 gives BufferCounter 6, so with DelayValue 10 the
        /// mark lands at 105 - 6 - 10 = 89.
        /// </summary>
        private void ThresholdDetection0(int WindowNumber, int write_pointer)
        {
            // Direction is recomputed only while idle, so a level change in the middle of a spike
            // does not flip it.
            if (Window[WindowNumber].Level2 >= Window[WindowNumber].Level1 && Window[WindowNumber].Triger == 0) Window[WindowNumber].Direction = 0;
            if (Window[WindowNumber].Level2 < Window[WindowNumber].Level1 && Window[WindowNumber].Triger == 0) Window[WindowNumber].Direction = 1;
            if (Window[WindowNumber].Direction == 0)
            {
                if (OldAnalog <= Window[WindowNumber].Level1 && Window[WindowNumber].Triger == 0 &&
                    DecodeFIFO.AnalogChannel[WindowChannel, DecodeFIFO.WritePointer] > Window[WindowNumber].Level1)
                {
                    Window[WindowNumber].BufferCounter = 0;
                    Window[WindowNumber].Triger = 1;
                    Window[WindowNumber].Level2Crossed = 0;
                    Window[WindowNumber].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                    Window[WindowNumber].MaxPosition = write_pointer;
                }
                if (Window[WindowNumber].Triger == 1)
                {
                    if (DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] > Window[WindowNumber].Max)
                    {
                        Window[WindowNumber].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                        Window[WindowNumber].MaxPosition = write_pointer;
                    }
                }

                if (OldAnalog >= Window[WindowNumber].Level1 && Window[WindowNumber].Triger == 1 &&
                    DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] < Window[WindowNumber].Level1)
                {
                    Window[WindowNumber].Triger = 2;    //--setting--
                }
                // Passing Level2 means the event is larger than the window allows, so it will not
                // be marked.
                if (Window[WindowNumber].Triger == 1 && DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] > Window[WindowNumber].Level2)
                {
                    Window[WindowNumber].Level2Crossed = 1;    //--setting--
                }
            }
            if (Window[WindowNumber].Direction == 1)
            {
                if (OldAnalog >= Window[WindowNumber].Level1 && Window[WindowNumber].Triger == 0 &&
                    DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] < Window[WindowNumber].Level1)
                {
                    Window[WindowNumber].BufferCounter = 0;
                    Window[WindowNumber].Triger = 1;
                    Window[WindowNumber].Level2Crossed = 0;
                    Window[WindowNumber].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                    Window[WindowNumber].MaxPosition = write_pointer;
                }
                if (Window[WindowNumber].Triger == 1)
                {
                    if (DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] < Window[WindowNumber].Max)
                    {
                        Window[WindowNumber].Max = DecodeFIFO.AnalogChannel[WindowChannel, write_pointer];
                        Window[WindowNumber].MaxPosition = write_pointer;
                    }
                }
                if (OldAnalog <= Window[WindowNumber].Level1 && Window[WindowNumber].Triger == 1 &&
                    DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] > Window[WindowNumber].Level1)
                {
                    Window[WindowNumber].Triger = 2;
                }
                if (Window[WindowNumber].Triger == 1 && DecodeFIFO.AnalogChannel[WindowChannel, write_pointer] < Window[WindowNumber].Level2)
                {
                    Window[WindowNumber].Level2Crossed = 1; //--setting--
                }

            }
            if (Window[WindowNumber].Triger != 0)
            {
                Window[WindowNumber].BufferCounter++;
                // A width outside MinimumSpikewidth to MaximumSpikewidth discards the event and
                // returns the window to idle.
                if (Window[WindowNumber].Triger == 2 && (Window[WindowNumber].BufferCounter < Window[WindowNumber].MinimumSpikewidth || Window[WindowNumber].BufferCounter >= Window[WindowNumber].MaximumSpikewidth))
                {
                    Window[WindowNumber].Triger = 0;   //--setting--
                    Window[WindowNumber].Level2Crossed = 0;   //--setting--
                    Window[WindowNumber].BufferCounter = 0;    //--setting--

                }
                if (Window[WindowNumber].Triger == 2 && Window[WindowNumber].BufferCounter >= Window[WindowNumber].MinimumSpikewidth && Window[WindowNumber].BufferCounter < Window[WindowNumber].MaximumSpikewidth)
                {
                    if (Window[WindowNumber].Level2Crossed == 0)         //--settings--
                    {
                        // Subtracting the width and DelayValue can go below 0, so the index wraps
                        // to the end of the buffer.
                        int counter = write_pointer - Window[WindowNumber].BufferCounter - DelayValue;
                        if (counter < 0) counter += DecodeFIFO.FIFOSize;
                        DecodeFIFO.SpikeChannel[WindowNumber, counter] = 1;
                        Window[WindowNumber].SpikeStart = counter;
                    }
                    Window[WindowNumber].Triger = 0;
                    Window[WindowNumber].Level2Crossed = 0;
                    Window[WindowNumber].BufferCounter = 0;
                }
            }

        }

        public void CloseDAQ()
        {
        }

        /// <summary>
        /// Creates a new 10 ms timer in simulation and fixes SampleRate at 50; the timer stays
        /// stopped until StartThreads or the eSorter start path starts it.
        /// </summary>
        public void InitializeTimer()
        {
            if (Basic.Simulation == 1)
            {
                timer1 = new System.Windows.Forms.Timer();
                timer1.Interval = 10;
                timer1.Tick += new EventHandler(timer1_Tick);
                timer1.Stop();
                SampleRate = 50;
            }
        }
        /// <summary>
        /// Simulation producer on the UI thread: each tick writes 500 samples into DecodeFIFO.
        /// Every d1-th slot reads a new demo value plus optional noise sines, other slots reuse it;
        /// each value is low-pass and optionally high-pass filtered, multiplied by Invert[0],
        /// stored, flagged as an event and passed to WindowOnlineSorting before WritePointer
        /// advances. After the file ends, the last filtered value keeps being written.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int i, j;
            double K = 0;
            double level = 0;
            double data0 = 0;
            int d1 = 1;
            // d1 = 50 / divisor, so "25" gives 2 and each file sample fills two buffer slots; the
            // divisor must be 1 to 50 for d1 to be at least 1 in the modulo below.
            d1 = 50 / Convert.ToInt32(SimulationFileName[2]);
            for (j = 0; j < ScopeNumbers; j++)
            {
                if (FilterCommand[j] == 1)
                {
                    LPF[j] = new SB_Filter.Filter(LPFcutoff[j], 2, "Lowpass", 0);
                    HPF[j] = new SB_Filter.Filter(HPFcutoff[j], 2, "Highpass", 0);
                    FilterCommand[j] = 0;
                }
            }
            for (i = 0; i < 500; i++)
            {
                if (DemofileStream.Position < DemofileStream.Length)
                {
                    if (i % d1 == 0)
                    {
                        K = 0;
                        if (Noise != null)
                        {
                            for (j = 0; j < Noise.Length; j += 2)
                                K += (Noise[j + 1]) * Math.Sin((DataInCounter * Noise[j]) / 5000);
                        }

                        if (SimulationFileName[1] == "32")
                            K += DemoFileReader.ReadInt32();
                        else K += DemoFileReader.ReadInt16();
                        LastDemoData = K;
                    }
                    // LPF[0] must already exist, which needs FilterCommand[0] to have been 1 at
                    // some earlier tick or in FastRunning.
                    K = LPF[0].OnLineFilter(LastDemoData);
                    if (HPFcutoff[0] != 0)
                        K = HPF[0].OnLineFilter(K);
                    K = Invert[0] * K;
                }
                DecodeFIFO.AnalogChannel[0, DecodeFIFO.WritePointer] = (int)K;
                DecodeFIFO.EventChannel[DecodeFIFO.WritePointer] = 1;
                DecodeFIFO.SpikeChannel[0, DecodeFIFO.WritePointer] = -1;
                // ExtraCellular mode writes samples without running online detection.
                if (Basic.calbeRelMode != Basic.calbeRelModes.ExtraCellular)
                    WindowOnlineSorting();
                DecodeFIFO.WritePointer++;
                DecodeFIFO.GolobalWritePointer++;
                CurrentTime++;
                // Wrapping sets every reader's Flag to 1, telling DecoderReadNext that the writer
                // is a lap ahead.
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
            // Once any loop sets EndAll, the timer stops itself, closes the demo file and sets
            // Basic.Simulation to 0, so later starts take the non-simulation path unless it is set
            // again.
            if (Basic.EndAll != 0)
            {
                Experiment.SBscope.RunningStatus = 0;
                timer1.Stop();
                DemofileStream.Close();
                Basic.Simulation = 0;
            }
        }

        /// <summary>
        /// eLab producer thread: reopens the demo file, recomputes TotalTime and RecordingTime as
        /// Startbutton_Click does, and pushes every sample into DecodeFIFO with WindowOnlineSorting
        /// as fast as it can, until the file ends or EndAll is set.
        /// </summary>
        public void FastRunning()
        {
            int i, pp;
            double K = 0;
            double level = 0;
            double data0 = 0;
            int d1 = 1;
            g9.Clear(Color.White);
            TimeElapsed = 0;
            DemofileStream = new FileStream(SimulationFileName[0], FileMode.Open, FileAccess.Read);
            DemoFileReader = new BinaryReader(DemofileStream);
            TotalTime = DemofileStream.Length / (Convert.ToInt32(SimulationFileName[1]) / 8);
            Protocol[ActiveProtocol].RecordingTime = (uint)(TotalTime / Convert.ToInt32(SimulationFileName[2]));
            Protocol[ActiveProtocol].TrialPeriod = Protocol[ActiveProtocol].RecordingTime;
            d1 = 50 / Convert.ToInt32(SimulationFileName[2]);
            for (i = 0; i < ScopeNumbers; i++)
            {
                if (FilterCommand[i] == 1)
                {
                    LPF[i] = new SB_Filter.Filter(LPFcutoff[i], 2, "Lowpass", 0);
                    HPF[i] = new SB_Filter.Filter(HPFcutoff[i], 2, "Highpass", 0);
                    FilterCommand[i] = 0;
                }
            }

            for (i = 0; Basic.EndAll == 0 && DemofileStream.Position < DemofileStream.Length; i++)
            {
                K = 0;
                if (SimulationFileName[1] == "32")
                    K += DemoFileReader.ReadInt32();
                else K += DemoFileReader.ReadInt16();
                LastDemoData = K;
                DecodeFIFO.AnalogChannel[0, DecodeFIFO.WritePointer] = (int)K;
                K = LPF[0].OnLineFilter(LastDemoData);
                if (HPFcutoff[0] != 0)
                    K = HPF[0].OnLineFilter(K);
                K = Invert[0] * K;
                DecodeFIFO.SpikeChannel[0, DecodeFIFO.WritePointer] = -1;
                DecodeFIFO.EventChannel[DecodeFIFO.WritePointer] = 1;
                WindowOnlineSorting();
                DecodeFIFO.WritePointer++;
                // Wrapping sets every reader's Flag so DecoderReadNext measures the gap across the
                // lap.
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
        /// Reads Activation.txt from Basic.working_path, each line lower-cased, trimmed and split
        /// on commas: "demo,x,bits,divisor" sets SimulationFileName[1] and [2], each "noise,f,a"
        /// adds a pair to Noise, and "gain,g" sets HardwareGain[0]. A missing file changes nothing.
        /// </summary>
        public void SimulationSetting()
        {
            int counter = 0;
            string Line;

            string Act_Address = Basic.working_path;
            Act_Address += "\\Activation.txt";
            int counter1 = 0;
            if (File.Exists(Act_Address))
            {
                System.IO.StreamReader file = System.IO.File.OpenText(Act_Address);
                try
                {
                    while (file.EndOfStream == false)
                    {
                        Line = file.ReadLine();
                        Line = Line.ToLower();
                        Line = Line.Trim();
                        string[] Lines = Line.Split(',');
                        if (Lines.Length > 0)
                        {
                            if (Lines.Length > 3 && Lines[0] == "demo")
                            {
                                SimulationFileName[1] = Lines[2];
                                SimulationFileName[2] = Lines[3];
                            }
                            if (Lines.Length > 2 && Lines[0] == "noise")
                            {
                                // counter1 restarts at 0 on each call, so a file with noise lines
                                // replaces Noise, while a file without them leaves the earlier
                                // pairs in place.
                                Array.Resize(ref Noise, counter1 + 2);
                                Noise[counter1] = Convert.ToDouble(Lines[1]);
                                Noise[counter1 + 1] = Convert.ToDouble(Lines[2]);
                                counter1 += 2;
                            }
                            if (Lines.Length > 1 && Lines[0] == "gain")
                            {
                                HardwareGain[0] = Convert.ToDouble(Lines[1]);
                            }
                        }
                    }
                }
                finally
                {
                    if (file != null)
                        ((IDisposable)file).Dispose();
                }
            }

        }

        /// <summary>
        /// Builds a shuffled trial order: each protocol that starts with trials appears
        /// TrialNumbers times in random_array_result, drawn at random from those protocols and
        /// skipped once its count is spent; TotalTime becomes the sum of the chosen TrialPeriods
        /// times SampleRate.
        /// </summary>
        public void random_generation()
        {
            int i = 0;
            int random_number;
            byte the_number_of_protocols, i1;
            byte[] protocolNumber = new byte[100];
            uint[] trialNumber = new uint[100];
            number_of_all_trials = 0;
            TotalTime = 0;

            the_number_of_protocols = 0;
            for (i1 = 0; i1 < ProtocolNumbers; i1++)
            {
                trialNumber[i1] = Protocol[i1].TrialNumbers;
                if (trialNumber[i1] != 0)
                {
                    protocolNumber[the_number_of_protocols] = i1;
                    the_number_of_protocols += 1;
                }
            }
            number_of_all_trials = 0;
            int zero_trial = 0;
            while (the_number_of_protocols != 0)
            {
                // A new Random is seeded on every pass from the time of day in ms plus the pass
                // count i, so passes within one millisecond still get different seeds.
                System.Random random_class = new System.Random((int)Math.Round(System.DateTime.UtcNow.TimeOfDay.TotalMilliseconds + i, 0));
                random_number = random_class.Next(the_number_of_protocols);
                if (trialNumber[protocolNumber[random_number]] != 0)
                {
                    Array.Resize(ref random_array_result, number_of_all_trials + 1);
                    random_array_result[number_of_all_trials] = protocolNumber[random_number];
                    number_of_all_trials++;
                    // Two protocols with 3 and 2 trials of TrialPeriod 1000 and 500 give 5 entries
                    // and TotalTime (3000 + 1000) x 50 = 200000 at SampleRate 50.
                    TotalTime += Convert.ToInt64(Protocol[protocolNumber[random_number]].TrialPeriod);
                    trialNumber[protocolNumber[random_number]]--;
                    if (trialNumber[protocolNumber[random_number]] == 0)
                    {
                        zero_trial++;
                        if (zero_trial == (int)ProtocolNumbers) the_number_of_protocols = 0;
                    }
                }
                i++;
            }
            TotalTime = TotalTime * SampleRate;
        }
        /// <summary>
        /// Writes each pending event in slots 0 to 4 as value, tab and comment on one line of
        /// EventWriter[0], then clears its flag; EventWriter[0] must be open, which only record
        /// mode sets up.
        /// </summary>
        private void WriteEvent()
        {
            int counter;
            for (counter = 0; counter < 5; counter++)
            {
                if (EventStatus[counter] == 1)
                {
                    EventWriter[0].Write(Convert.ToString(EventValue[counter]));
                    EventWriter[0].Write('\t');
                    EventWriter[0].Write(Convert.ToString(EventComment[counter]));
                    EventWriter[0].WriteLine();
                    EventStatus[counter] = 0;
                }

            }
        }
        //PSTH
        public int height;
        /// <summary>
        /// PSTH bin width in per-protocol PSTH entries; PSTHRefresh replaces 0 with 1.
        /// </summary>
        public int BinSize = 0;
        public int TimeFrom = 0;
        /// <summary>
        /// Pixels per count in PSTHRefresh; the vertical axis labels divide by it.
        /// </summary>
        public double PSTH_Vscale = 0;
        public int[][] PSTH;
        private Bitmap PSTHbitmap1, PSTHbitmap2;
        private PictureBox PSTHPictureBox1, PSTHPictureBox2;
        /// <summary>
        /// Redraws both PSTH bitmaps for one protocol, with -1 meaning ActiveProtocol: axes with
        /// five vertical ticks and fifteen time ticks 100 px apart, then per-protocol PSTH entries
        /// from TimeFrom up to TrialPeriod summed into bins of BinSize, each drawn as PSTH_Hscale
        /// red columns of height PSTH_Vscale x count.
        /// </summary>
        public void PSTHRefresh(int ProtocolNumber)
        {
            int counter;
            int counter2;
            int[,] ParameterValue = new int[2, 1000];
            int i, j;
            if (ProtocolNumber == -1) ProtocolNumber = ActiveProtocol;
            for (counter2 = 0; counter2 < 2; counter2++)
            {
                PSTH1dc[counter2].Clear(Color.FromArgb(224, 224, 224));
                for (counter = 1; counter <= 5; counter++)
                {
                    PSTH1dc[counter2].DrawString(Experiment.WSI.ConverToString(((height - 31) * counter * 0.2 / PSTH_Vscale), 2),
                        new System.Drawing.Font("Microsoft Sans Serif", 8), new SolidBrush(Color.FromArgb(0, 0, 0)), 3, (int)((height - 36) - (counter - 1) * (height - 11) / (5)));
                    PSTH1dc[counter2].DrawLine(new Pen(Color.Black), 29, (int)(height - 31) - (counter - 1) * (height - 11) / (5), 25, (int)(height - 31) - (counter - 1) * (height - 11) / (5));
                }
                PSTH1dc[counter2].DrawLine(new Pen(Color.Black), 29, (int)(height - 12), 1000, (int)(height - 12));
                PSTH1dc[counter2].DrawLine(new Pen(Color.Black), 29, 1, 29, height - 12);
                for (counter = 0; counter < 15; counter++)
                {
                    PSTH1dc[counter2].DrawLine(new Pen(Color.Black), 30 + 100 * (counter), height - 11, 30 + 100 * (counter), height - 8);
                    if (counter == 0)
                        PSTH1dc[counter2].DrawString(Experiment.WSI.ConverToString(TimeFrom + BinSize * counter * 100, 3) + "ms",
                            new System.Drawing.Font("Microsoft Sans Serif", 8), new SolidBrush(Color.FromArgb(0, 0, 0)), (int)(counter * 100 + 30), (int)(height - 11));
                    else PSTH1dc[counter2].DrawString(Experiment.WSI.ConverToString(TimeFrom + (double)BinSize * counter * 100 / PSTH_Hscale, 3),
                        new System.Drawing.Font("Microsoft Sans Serif", 8), new SolidBrush(Color.FromArgb(0, 0, 0)), (int)(counter * 100 + 30), (int)(height - 11));
                }

                int SpikeCounter = 0, location = 0, counter1;
                for (counter1 = 0; counter1 < 1000; counter1++) ParameterValue[0, counter1] = 0;
                for (counter1 = 0; counter1 < 1000; counter1++) ParameterValue[1, counter1] = 0;
                if (BinSize == 0) BinSize = 1;
                for (counter1 = 0; counter1 < 1000; counter1++)
                {
                    ParameterValue[counter2, counter1] = 0;
                }
                // Bins are counted from TimeFrom: entry i goes to bin i / BinSize - TimeFrom /
                // BinSize, so TimeFrom 100, BinSize 20 and i = 145 give 7 - 5 = 2; bins at 1000 or
                // above are dropped.
                location = TimeFrom / BinSize;
                for (i = TimeFrom; i < Protocol[ProtocolNumber].TrialPeriod; i++)
                {
                    counter1 = i / BinSize - location;
                    if (counter1 < 1000)
                        ParameterValue[counter2, counter1] += Protocol[ProtocolNumber].PSTH[counter2][i];
                }
                // The plot spans 700 px, so 700 / PSTH_Hscale bins are drawn, each PSTH_Hscale px
                // wide; Hscale 2 draws 350 bins.
                j = 700 / PSTH_Hscale;
                for (counter1 = 0; counter1 < j; counter1++)
                {
                    for (i = 0; i < PSTH_Hscale; i++)
                        PSTH1dc[counter2].DrawLine(new Pen(Color.Red), counter1 * PSTH_Hscale + 30 + i, height - 12, counter1 * PSTH_Hscale + 30 + i, height - 12 - (float)PSTH_Vscale * ParameterValue[counter2, counter1]);
                }
            }
            // Assigning the bitmaps makes the boxes show the new plots, and disabling the boxes
            // stops them from taking user input.
            PSTHPictureBox1.Image = PSTHbitmap1;
            PSTHPictureBox2.Image = PSTHbitmap2;
            PSTHPictureBox1.Enabled = false; PSTHPictureBox2.Enabled = false;
        }
    }
}
