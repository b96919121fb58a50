/*
 * Turns decoded acquisition data into live audio, and builds a clickable strip of setting
 * selectors that push the chosen values into display, filter, stimulation and audio state. Audio
 * is an NAudio sample provider: Start wraps it in a WaveOutEvent player, and the player then calls
 * Read. Read pulls one decoder index per output sample from Program.DataAq.DecodeFIFO and emits
 * either scaled analog data or fixed-length beeps on spikes. SettingBar parses caption strings of
 * the form 'Caption:label,value,label,value' into SettingBarParam entries, lays them out left to
 * right in a 20-pixel PictureBox, and redraws them on mouse down, move and leave. A click steps an
 * entry's StateNumber, and InitSetting maps the caption to the field it changes, including the
 * AudioMode and Audivolume fields of DataAcquisition.Audio1 that Audio.Read uses. Scope repeats
 * the same parsing for a single entry and handles only the V/D and T/D captions.
 */
using System;
using calbeRel;

namespace Experiment
{
    using NAudio.Wave;
    using NAudio.Wave.SampleProviders;
    using System.Drawing;
    using System.Windows;

    /// <summary>
    /// Mono float sample source whose Read is pulled by the player that Start creates, so the mode
    /// and volume fields set from the setting bar are read there while playback runs.
    /// </summary>
    public class Audio : ISampleProvider
    {
        /// <summary>
        /// Volume multiplier applied to every output sample in Read; the setting bar's Volume entry
        /// writes this field.
        /// </summary>
        public double Audivolume = 1;
        private int sample = 0;
        /// <summary>
        /// True while a beep is playing; while it is set, Read outputs the beep level and does not
        /// look at the spike channel.
        /// </summary>
        private bool genBeep = false;
        /// <summary>
        /// Number of samples already played in the current beep; the beep ends when this reaches
        /// 50.
        /// </summary>
        private int beepCounter = 0;        
        public WaveFormat WaveFormat { get; private set; }
        private readonly float[] waveTable;        
        /// <summary>
        /// Selects the output in Read: 0 or less gives silence, 1 plays analog channel 0, and any
        /// value n of 2 or more beeps on spikes from spike channel n - 2.
        /// </summary>
        public int AudioMode = 0;
        public int WindowChannel = 0;
        public string AudioModeStr = "Raw";
        public double Audiovolume = 1;                  
        public int ClusteredAudio = 0;        
        public int signal = 0;
        public int DelayedAudioPointer = 0;                
        private byte[] m_data = new byte[10000];
        public int PannelNumber = 0;
        public byte Mute = 0;
        public int NoiseTimer = 0;
        public int Status = 0;
        public IntPtr[] AudioData = new IntPtr[100];
        public byte[] m_RecBuffer;


        /// <summary>
        /// Output format is 32-bit IEEE float with one channel at the given rate, 50000 by default;
        /// Read's beep of 50 samples lasts 1 ms at that default rate.
        /// </summary>
        public Audio(int sampleRate = 50000)
        {            
            WaveFormat = NAudio.Wave.WaveFormat.CreateIeeeFloatWaveFormat(sampleRate, 1);
        }

        /// <summary>
        /// The player is built only on the first call or after Stop, so a later call just calls
        /// Play on the existing one. The provider is wrapped in SampleToWaveProvider because
        /// WaveOutEvent.Init takes an IWaveProvider. Returns 0 on success and -1 if creating,
        /// initialising or starting the player throws.
        /// </summary>
        public int Start()
        {
            try
            {
                if (player == null)
                {                 
                    WaveOutEvent wo = new WaveOutEvent();
                    // With 100 buffers sharing a 50 ms latency target, each buffer covers only a
                    // small slice of time, so each Read call asks for few samples.
                    wo.NumberOfBuffers = 100;
                    wo.DesiredLatency = 50;
                    player = wo;
                    player.Init(new SampleToWaveProvider(this));                    
                }                
                player.Play();                
            }
            catch
            {                
                return -1;
            }            

            return 0;
        }
        private IWavePlayer player;

        /// <summary>
        /// Disposing the player stops playback; setting it to null makes the next Start build and
        /// initialise a fresh player.
        /// </summary>
        public void Stop()
        {
            if (player != null)
            {
                player.Dispose();
                player = null;
            }            
        }
        
        /// <summary>
        /// Fills buffer from offset to offset + count. Each output sample advances the decoder read
        /// position once, so the audio stays paced at one decoded sample per output sample. It
        /// always returns count, so NAudio never sees the stream end and playback continues until
        /// Stop.
        /// </summary>
        public int Read(float[] buffer, int offset, int count)
        {
            
            int sampleRate = WaveFormat.SampleRate;
            int Neuralsignal;
            for (int i = 0; i < count; i++)
            {                
                int DecoderReadIndex;                
                // Index into the decoder's AnalogChannel and SpikeChannel tables for this sample;
                // it is fetched in every mode, including silence and during beeps.
                DecoderReadIndex = Program.DataAq.DecodeFIFO.DecoderReadNext(2, 1);

                int Analogsignal;
                              
                // Each sample starts as silence; any mode or beep state that writes nothing leaves
                // it at 0.
                buffer[i + offset] = 0;
                
                if (AudioMode == 1)
                {
                    Analogsignal = Program.DataAq.DecodeFIFO.AnalogChannel[0, DecoderReadIndex];
                    // The raw analog value is scaled down by 10000 before volume is applied, so
                    // 2500 becomes 0.25.
                    buffer[i + offset] = (float)Analogsignal / 10000;                    
                }
                else if (AudioMode > 1)
                {
                    // A spike is looked for only while no beep is running, so spikes that arrive
                    // during a beep are not counted.
                    if (!genBeep)
                    {
                        Neuralsignal = Program.DataAq.DecodeFIFO.SpikeChannel[AudioMode - 2, DecoderReadIndex];                        
                        // A value of 1 marks a spike; the sample that carries it stays silent, and
                        // the beep starts on the next sample.
                        if (Neuralsignal == 1)
                        {
                            genBeep = true;
                            beepCounter = 0;
                        }
                    }
                    else
                    {
                        // The beep is a constant level, not a tone: 50 samples at 0.12 give a
                        // short click, which lasts 1 ms at the default 50000 Hz rate.
                        buffer[i + offset] = (float)(0.12);
                        beepCounter++;
                        if (beepCounter == 50)
                        {
                            genBeep = false;
                        }
                    }
                }
                
                // Volume scales every mode, including the beep level; a volume of 2 makes the beep
                // 0.24.
                buffer[i + offset] *= (float)Audivolume;
                // Running sample position within one second, wrapping to 0 at the sample rate.
                sample++;
                if (sample >= sampleRate) sample = 0;
            }
            return count;
        }
    }

    /// <summary>
    /// Scale model for one selector: the string constructor parses one caption string, and
    /// InitSetting turns the chosen V/D or T/D value into pixel scale factors.
    /// </summary>
    public class Scope
    {

        public  struct SettingBarParam
        {                   // Spike Parameters
            public int Scroll;
            public int XPosition;
            public int Length;
            public string Text;
            /// <summary>
            /// Numeric values parsed from the odd positions of the caption list, one per label,
            /// indexed by StateNumber.
            /// </summary>
            public double[] value;
            /// <summary>
            /// Index of the currently selected label and value; it is wrapped back into range when
            /// the entry is loaded.
            /// </summary>
            public int StateNumber;
            public int Event;
            public int ParameterNumbers;
        }

        public SettingBarParam[] SettingBarParameters = new SettingBarParam[1];        

        public int Grid = 25;
        public int Length = 25;
        public int Width = 25;        
        public double HorizentalScale = 0.1;  //Time
        public double VerticalScale = 0.0005;  //Voltage
        /// <summary>
        /// The parameterless constructor overwrites this value; the string constructor keeps this
        /// initial value.
        /// </summary>
        public double VerticalScale0 = 6.100805818181818E+06;
        public double HorizentalScale0 = 80;
        public System.Drawing.Color SignalColor = System.Drawing.Color.Green;
        //---------------------------------------------------------------------        
        public int CurrentTime = 0;
        //-----Interface-------
        public int ShowPointer = 0;        
        //---------------------
        public int Gain = 1;                
        public int VerticalOffset = 0;
        //---------Analysis
        public int LastSignal1 = 0;

        /// <summary>
        /// Set by T/D from the chosen time scale.
        /// </summary>
        public int ShowStep = 100;
        public int SampleRate = 2000;

        public int LastXPosition = 0;
        public double VScale = 1;
        public double HScale = 1;
        
        public int LastXA = 0;
        private int ParamNumber = 0;
        /// <summary>
        /// Reads value[StateNumber] of entry ParamNumber and recomputes the matching scale;
        /// captions other than V/D and T/D are ignored. For V/D, VScale = Gain * Grid /
        /// (VerticalScale * VerticalScale0), and Gain * Grid is multiplied as integers first.
        /// </summary>
        public void InitSetting(string Str, int ParamNumber)
        {
            int a = ParamNumber;
            if (Str == "V/D")
            {
                VerticalScale = SettingBarParameters[a].value[SettingBarParameters[a].StateNumber];
                VScale = Gain * Grid / (VerticalScale * VerticalScale0);
            }
            else if (Str == "T/D")
            {
                HorizentalScale = SettingBarParameters[a].value[SettingBarParameters[a].StateNumber];
                // Both middle comparisons are exact, so only 0.1 and 0.05 match them, and a value
                // such as 0.03 or 0.15 leaves ShowStep at its previous value. With 0.1, ShowStep
                // becomes 20 and HScale becomes 0.1 * 80 = 8.
                if (HorizentalScale >= 0.2) ShowStep = 10;
                else if (HorizentalScale == 0.1) ShowStep = 20;
                else if (HorizentalScale == 0.05) ShowStep = 50;
                else if (HorizentalScale <= 0.02) ShowStep = 1000;
                HScale = HorizentalScale * HorizentalScale0;
                ShowPointer = 0;
            }

        }


        public void DrawDigitalSignal(int SignalIn, int x, int ChannelNumber, System.Drawing.Color color, double HScale, double VScale)
        {           
        }
        public Scope()
        {
            // Derives VerticalScale0 from the default VerticalScale of 0.0005, which gives about
            // 3050.4. With Gain 1 and Grid 25, a V/D of 0.0005 would then give VScale = 25 /
            // (0.0005 * 3050.4) ≈ 16.4.
            VerticalScale0 = VerticalScale * 5.0331648E+08 / 82.5;
        }
        
        // Constructor
        public Scope(string Text, System.Drawing.Color Color1)
        {

            // Parses 'Caption:label,value,label,value...' into entry ParamNumber, which is 0 here
            // because the array holds one entry. The list must alternate label and value so that
            // labels and values pair up, and a caption without ':' makes st[1] throw. For
            // 'T/D:1ms,0.1,10ms,1', value becomes {0.1, 1}, Text becomes 'T/D:1ms,10ms', and
            // InitSetting then applies 0.1.
            SettingBarParameters[ParamNumber].Text = Text;            // Read the list
            string[] st = SettingBarParameters[ParamNumber].Text.Split(':');                            // Split for button bar caption and choose
            string strlist = st[1];
            string[] list1 = strlist.Split(',');            // Split for different button bar selection
            int NumberOfElement = list1.Length;

            // Text is rebuilt to hold only the caption and the labels, without the values.
            SettingBarParameters[ParamNumber].Text = st[0] + ":";

            // One value per label; Array.Resize creates the array when it is still null.
            Array.Resize(ref SettingBarParameters[ParamNumber].value, NumberOfElement / 2);
            for (int i = 0; i < NumberOfElement; i++)
            {
                if (i % 2 == 0)
                {
                    if (i != 0) SettingBarParameters[ParamNumber].Text += ",";
                    SettingBarParameters[ParamNumber].Text += list1[i];
                }
                else SettingBarParameters[ParamNumber].value[i / 2] = Convert.ToDouble(list1[i]);
            }

            // Splits again to find the widest label, and the first piece still carries 'Caption:'.
            // For 'T/D:1ms,10ms' the widest piece is 'T/D:1ms' (7 characters), so Length = (7 + 3)
            // * 4 = 40 pixels.
            list1 = SettingBarParameters[ParamNumber].Text.Split(',');
            NumberOfElement = list1.Length;
            int MaxLength = 0;
            for (int i = 0; i < NumberOfElement; i++) { if (list1[i].Length > MaxLength) MaxLength = list1[i].Length; }
            SettingBarParameters[ParamNumber].Length = (MaxLength + st[0].Length) * 4;
            // Entries are placed end to end: each one starts where the previous one's Length ends,
            // and the first starts at x = 5.
            if (ParamNumber > 0)
                SettingBarParameters[ParamNumber].XPosition = SettingBarParameters[ParamNumber - 1].XPosition + SettingBarParameters[ParamNumber - 1].Length;
            else
                SettingBarParameters[ParamNumber].XPosition = 5;
            SettingBarParameters[ParamNumber].ParameterNumbers = NumberOfElement;
            // Keeps a StateNumber left from an earlier load within the new label count.
            if (SettingBarParameters[ParamNumber].StateNumber >= SettingBarParameters[ParamNumber].ParameterNumbers) SettingBarParameters[ParamNumber].StateNumber = 0;
            InitSetting(st[0], ParamNumber);
            // Moves on to the next entry slot.
            ParamNumber++;

        }
    }

    /// <summary>
    /// Bar of clickable setting selectors drawn in its own PictureBox. The constructor sizes the
    /// entry array, LoadSettingBar is then called once per entry, and the bar is first drawn when
    /// the last entry is loaded.
    /// </summary>
    public class SettingBar
    {
        /// <summary>
        /// Set to 1 by InitSetting when a stimulator 1 relay or polarity value changes; this class
        /// only ever sets it.
        /// </summary>
        public static int Stim1OutputSettingReq = 0;
        public static int Stim2OutputSettingReq = 0;

        /// <summary>
        /// Holds one scope's display, filter and recording settings; InitSetting writes its scale,
        /// gain, notch and channel fields.
        /// </summary>
        public class Scope_Setting
        {
            #region Public Members

            public double ShowMode;
            public int SaveChannel;
            public int ShowStep;            
            public System.Drawing.Color SignalColor;
            public int VerticalOffset;
            public double VerticalScale;
            public uint OutputRelay1;
            public uint OutputRelay2;
            public uint PolarityRelay1;
            public uint PolarityRelay2;
            public double HorizentalScale;
            public double HorizentalScale0; 
            public int LastSignal1;
            public int LastSignal2;
            public int LastXA;
            public int ShowPointer;
            public double Gain;

            public int ScopeGrid;
            public int ScopeSampleRate;
            public int RecordingTime;
            public string RecordingFileName;
            public int DataAqSampleRate;
            public System.IO.FileStream RecordingFileStream;
            public System.IO.BinaryWriter RecordingBinaryWriter;
            public int SaveMode;
            public int FileStatus;
            public int ChannelNumber;

            public int ScopeDownSample;
            public int CurrentTime;
            public int NotchFilterEnable;
            public int PSTHDownSample;
            public int HeightScope;
            public int WidthScope;
            #endregion
            public double HScale;
            public double VScale;        
        }

        public int olda1;
        public int olda2;
        public int olda3;
        public int olda4;
        public int MouseX = 0;
        public int MouseY = 0;
        public int ActiveWindow = 0;

        /// <summary>
        /// Same layout as Scope.SettingBarParam: Text holds the caption and labels, value is the
        /// parallel value array, StateNumber is the selected index, and XPosition and Length give
        /// the span on screen.
        /// </summary>
        public struct SettingBarParam
        {   // Spike Parameters
            /// <summary>
            /// Changed by the mouse delta for entries whose first label is 'Scroll'.
            /// </summary>
            public int Scroll;
            public int XPosition;
            public int Length;
            public string Text;
            public double[] value;
            public int StateNumber;
            /// <summary>
            /// Set to 1 by ShowSettingBar while the mouse is over this entry, otherwise 0.
            /// </summary>
            public int Event;
            public int ParameterNumbers;
        }
        public struct Pixel
        {
            public byte Red;
            public byte Green;
            public byte Blue;
        }

        private Pixel[][] Pixels;
        public int Height;
        public int Width;

        #region Private Members 
        private System.Windows.Forms.PictureBox PicBox;
        public Analysis_Setting Analysis = new Analysis_Setting();
        public int StartFilter = 0;
        /// <summary>
        /// Channel index used by the HF, LF, Invert and Notch settings; nothing in this class
        /// changes it from 0.
        /// </summary>
        private int DaqChannelNumber=0;
        #endregion

        public struct Analysis_Setting
        {
            public int[] Line;
            public int ActiveLine;
            public int[] Backup;
            public int BackupPointer;
            public int[] Max;
            public int[] MaxTime;
            public int[] Min;
            public int[] MinTime;
            public int[] Slope;
        }

        #region Public Members        
        public static int Run = 0;
        public int SendAudioCommand = 1;
        public static double OutputRelay1=0;
        public static double OutputRelay2=0;
        public static int RunningStatus=0;
        /// <summary>
        /// Per-entry colour passed to the colour overload of LoadSettingBar, indexed like
        /// SettingBarParameters.
        /// </summary>
        public System.Drawing.Color[] DefaultColor = new System.Drawing.Color[50];

        public Scope_Setting Setting = new Scope_Setting();
        public int WindowsEvent = 0;
        /// <summary>
        /// 1 for a pending left click, 2 for a pending right click, 0 otherwise; ShowSettingBar
        /// clears it after using a click so that one click steps one state.
        /// </summary>
        public int MouseButton = 0;
        public int PB1MouseButton = 0;
        public int MouseDelta = 0;

        /// <summary>
        /// Replaced in the constructor by an array of ParamNumbers entries.
        /// </summary>
        public SettingBarParam[] SettingBarParameters = new SettingBarParam[1];

        public int LastXA = 0;
        /// <summary>
        /// Next slot that LoadSettingBar fills; loading more entries than the constructor allowed
        /// indexes past the array.
        /// </summary>
        public int ParamNumber = 0;
        public int ParamNumbers1 = 0;

        public int ScopeType = 0;

        public System.Drawing.Color[] LevelColor = new System.Drawing.Color[5];        
        /// <summary>
        /// Set from the value of the Mode entry.
        /// </summary>
        public static int ClearScope = -1;        
        #endregion

        //-----------------------
        //-----------CONSTRUCTOR
        //-----------------------
        public SettingBar(System.Windows.Forms.Form form1, int ParamNumbers)
        {                        
            // Width and Height are copied once from this strip, and they size every bitmap
            // ShowSettingBar draws.
            PicBox = new System.Windows.Forms.PictureBox();
            PicBox.BackColor = System.Drawing.Color.Black;
            PicBox.Size = new System.Drawing.Size(form1.ClientSize.Width, 20);
            PicBox.TabStop = false;
            form1.Controls.Add(PicBox);
            Width = PicBox.Width;
            Height = PicBox.Height;
            // Rounds half the bar width up to a multiple of ScopeGrid: with a grid of 25, a width
            // of 500 gives 10 * 25 = 250, and a width of 510 gives 11 * 25 = 275.
            Setting.VerticalOffset = Setting.ScopeGrid * (int)Math.Ceiling(Width / (double)Setting.ScopeGrid / 2);
            ParamNumbers1 = ParamNumbers;
            PicBox.MouseMove += PB2MouseMove;
            PicBox.MouseDown += PB2MouseDown;
            PicBox.MouseLeave += PB2MouseLeave;
            PicBox.MouseUp += PB2MouseUp;
            // Sized to the number of LoadSettingBar calls expected. ShowSettingBar loops over
            // every slot, so all slots must be loaded before the first mouse event.
            SettingBarParameters = new SettingBarParam[ParamNumbers1];
        }
        
        //---------------------------
        //-----------LOADSETTINGBAR
        //---------------------------
        public void LoadSettingBar(string Text)
        {            
            // Parses one caption string into the next slot in the same way as the Scope
            // constructor, then applies its current value through InitSetting. This overload
            // spaces entries 10 pixels apart.
            SettingBarParameters[ParamNumber].Text = Text;            // Read the list
            string[] st = SettingBarParameters[ParamNumber].Text.Split(':');                            // Split for button bar caption and choose
            string strlist = st[1];
            string[] list1 = strlist.Split(',');            // Split for different button bar selection
            int NumberOfElement = list1.Length;
            
            SettingBarParameters[ParamNumber].Text = st[0] + ":";

            Array.Resize(ref SettingBarParameters[ParamNumber].value, NumberOfElement / 2);
            for (int i = 0; i < NumberOfElement; i++)
            {
                if (i % 2 == 0)
                {
                    if (i != 0) SettingBarParameters[ParamNumber].Text += ",";
                    SettingBarParameters[ParamNumber].Text += list1[i];
                }
                else SettingBarParameters[ParamNumber].value[i / 2] = Convert.ToDouble(list1[i]);
            }

            list1 = SettingBarParameters[ParamNumber].Text.Split(',');
            NumberOfElement = list1.Length;
            int MaxLength = 0;
            for (int i = 0; i < NumberOfElement; i++) { if (list1[i].Length > MaxLength) MaxLength = list1[i].Length; }
            SettingBarParameters[ParamNumber].Length = (MaxLength + st[0].Length) * 4;
            if (ParamNumber > 0)
                SettingBarParameters[ParamNumber].XPosition = SettingBarParameters[ParamNumber - 1].XPosition + SettingBarParameters[ParamNumber - 1].Length + 10;
            else
                SettingBarParameters[ParamNumber].XPosition = 5;
            SettingBarParameters[ParamNumber].ParameterNumbers = NumberOfElement;
            if (SettingBarParameters[ParamNumber].StateNumber >= SettingBarParameters[ParamNumber].ParameterNumbers) SettingBarParameters[ParamNumber].StateNumber = 0;
            // The initial selection is applied at once, so load order matters when one setting
            // reads another: Gain uses Setting.VerticalScale from V/D, and HF and LF divide by
            // Setting.DataAqSampleRate.
            InitSetting(st[0], ParamNumber);
            ParamNumber++;
            // The bar is drawn only after every expected entry is loaded, because drawing reads
            // every slot.
            if (ParamNumber == ParamNumbers1)
            {            
                ShowSettingBar();                
            }
        }

        // Reload for color
        public void LoadSettingBar(string Text, System.Drawing.Color Color1)
        {            
            // Same as the plain overload, but it also records a colour for the entry and places
            // entries with no gap between them.
            DefaultColor[ParamNumber] = Color1;
            SettingBarParameters[ParamNumber].Text = Text;            // Read the list
            string[] st = SettingBarParameters[ParamNumber].Text.Split(':');                            // Split for button bar caption and choose
            string strlist = st[1];
            string[] list1 = strlist.Split(',');            // Split for different button bar selection
            int NumberOfElement = list1.Length;

            SettingBarParameters[ParamNumber].Text = st[0] + ":";

            Array.Resize(ref SettingBarParameters[ParamNumber].value, NumberOfElement / 2);
            for (int i = 0; i < NumberOfElement; i++)
            {
                if (i % 2 == 0)
                {
                    if (i != 0) SettingBarParameters[ParamNumber].Text += ",";
                    SettingBarParameters[ParamNumber].Text += list1[i];
                }
                else SettingBarParameters[ParamNumber].value[i / 2] = Convert.ToDouble(list1[i]);
            }

            list1 = SettingBarParameters[ParamNumber].Text.Split(',');
            NumberOfElement = list1.Length;
            int MaxLength = 0;
            for (int i = 0; i < NumberOfElement; i++) { if (list1[i].Length > MaxLength) MaxLength = list1[i].Length; }
            SettingBarParameters[ParamNumber].Length = (MaxLength + st[0].Length) * 4;
            if (ParamNumber > 0)
                SettingBarParameters[ParamNumber].XPosition = SettingBarParameters[ParamNumber - 1].XPosition + SettingBarParameters[ParamNumber - 1].Length;
            else
                SettingBarParameters[ParamNumber].XPosition = 5;
            SettingBarParameters[ParamNumber].ParameterNumbers = NumberOfElement;
            if (SettingBarParameters[ParamNumber].StateNumber >= SettingBarParameters[ParamNumber].ParameterNumbers) SettingBarParameters[ParamNumber].StateNumber = 0;
            InitSetting(st[0], ParamNumber);
            ParamNumber++;            
            if (ParamNumber == ParamNumbers1)
            {
                ShowSettingBar();                
            }
            
        }

        /// <summary>
        /// The left and right buttons record a pending click; other buttons leave MouseButton
        /// unchanged. The redraw then applies the click to whichever entry lies under the cursor.
        /// </summary>
        public void PB2MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left) MouseButton = 1;
            if (e.Button == System.Windows.Forms.MouseButtons.Right) MouseButton = 2;
            MouseX = e.X;
            MouseY = e.Y;
            MouseDelta = e.Delta;            
            ShowSettingBar();
        }

        /// <summary>
        /// Clears a click that ShowSettingBar did not use, such as one made outside every entry.
        /// </summary>
        public void PB2MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseButton = 0;
        }

        /// <summary>
        /// Redraws on every move so that the entry under the cursor is highlighted.
        /// </summary>
        public void PB2MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            WindowsEvent = 10;
            MouseX = e.X;
            MouseY = e.Y;
            ShowSettingBar();
        }

        /// <summary>
        /// Setting MouseX to 0 puts it left of every entry, because the first entry starts at 5 and
        /// the hit test is strict, so the redraw shows all entries unhighlighted.
        /// </summary>
        public void PB2MouseLeave(object sender, EventArgs e)
        {                    
            WindowsEvent = 30;
            MouseX = 0;
            MouseY = 0;            
            ShowSettingBar();
        }

        /// <summary>
        /// Applies the selected value of entry ParamNumber to whatever its caption controls;
        /// captions not listed here change nothing. The value read is value[StateNumber], so
        /// StateNumber must stay below the number of values.
        /// </summary>
        public void InitSetting(string Str, int ParamNumber)
        {
            int a = ParamNumber;
            if (Str == "V/D")
            {                
                Setting.VerticalScale = SettingBarParameters[a].value[SettingBarParameters[a].StateNumber];
                // With DigitalGain 1, ScopeGrid 25, a V/D of 0.0005 and a VerticalScale0 of 3000,
                // VScale = 25 / 1.5 ≈ 16.7.
                Setting.VScale = Program.DataAq.DigitalGain * Setting.ScopeGrid / (Setting.VerticalScale * Program.DataAq.VerticalScale0[Setting.ChannelNumber]);                
            }
            else if (Str == "T/D")
            {
                Setting.HorizentalScale = SettingBarParameters[a].value[SettingBarParameters[a].StateNumber];
                // Same thresholds as in Scope: 0.1 and 0.05 need exact matches, so values in
                // between keep the previous ShowStep.
                if (Setting.HorizentalScale >= 0.2) Setting.ShowStep = 10;
                else if (Setting.HorizentalScale == 0.1) Setting.ShowStep = 20;
                else if (Setting.HorizentalScale == 0.05) Setting.ShowStep = 50;
                else if (Setting.HorizentalScale <= 0.02 ) Setting.ShowStep =1000;                
                // HScale is the time scale times HorizentalScale0; with a factor of 80, 0.1 gives
                // 8.
                Setting.HScale = Setting.HorizentalScale * Setting.HorizentalScale0;
                Setting.ShowPointer = 0;                
            }

            else if (Str == "Gain")
            {
                Setting.Gain = SettingBarParameters[a].value[SettingBarParameters[a].StateNumber];
                // The gain is also written to the acquisition object, so it is used by every later
                // V/D recompute.
                Program.DataAq.DigitalGain = Setting.Gain;
                Setting.VScale = Program.DataAq.DigitalGain * Setting.ScopeGrid / (Setting.VerticalScale * Program.DataAq.VerticalScale0[Setting.ChannelNumber]);                
            }

            else if (Str == "HF")
            {
                // The cutoff is normalised by the acquisition sample rate, so 3000 Hz at a 30000
                // Hz rate becomes 0.1. A new filter replaces the old one, and FilterCommand for
                // the channel is set to 1.
                Program.DataAq.LPFcutoff[DaqChannelNumber] = (SettingBarParameters[a].value[SettingBarParameters[a].StateNumber]) / Setting.DataAqSampleRate;                
                Program.DataAq.LPF[DaqChannelNumber] = new SB_Filter.Filter(Program.DataAq.LPFcutoff[DaqChannelNumber], 2, "Lowpass", 0);
                Program.DataAq.FilterCommand[DaqChannelNumber] = 1;                
            }

            else if (Str == "LF")
            {
                Program.DataAq.HPFcutoff[DaqChannelNumber] = (SettingBarParameters[a].value[SettingBarParameters[a].StateNumber]) / Setting.DataAqSampleRate;                
                Program.DataAq.HPF[DaqChannelNumber] = new SB_Filter.Filter(Program.DataAq.HPFcutoff[DaqChannelNumber], 2, "Highpass", 0);
                Program.DataAq.FilterCommand[DaqChannelNumber] = 1;                
            }
            
            else if (Str == "Invert")
            {
                Program.DataAq.Invert[DaqChannelNumber] = (int)SettingBarParameters[a].value[SettingBarParameters[a].StateNumber];
            }
            
            else if (Str == "Notch")
            {
                Setting.NotchFilterEnable = (int)SettingBarParameters[a].value[SettingBarParameters[a].StateNumber];                
                // A new notch filter is created on every selection, whether the chosen value
                // enables the notch or not.
                Program.DataAq.NF[DaqChannelNumber] = new SB_Filter.Filter(0);
            }
            
            else if (Str == "Mode")
            {
                Setting.ShowMode = SettingBarParameters[a].value[SettingBarParameters[a].StateNumber];
                // ClearScope is static, so the Mode chosen last on any bar is the one that holds.
                ClearScope = (int)Setting.ShowMode;                
            }
            else if (Str == "Channel") Setting.ChannelNumber = (int)SettingBarParameters[a].value[SettingBarParameters[a].StateNumber];
            else if (Str == "Audio") DataAcquisition.Audio1.AudioMode = (int)SettingBarParameters[a].value[SettingBarParameters[a].StateNumber];                        
            else if (Str == "Volume")
            {
                // Writes the Audivolume field that Audio.Read multiplies every sample by; the
                // Audio entry above sets AudioMode, which Read uses to choose between silence,
                // analog output and spike beeps.
                DataAcquisition.Audio1.Audivolume = SettingBarParameters[a].value[SettingBarParameters[a].StateNumber];  
            }
            else if (Str == "Stim1")
            {
                // The value is cast from double to uint, so these entries must hold whole,
                // non-negative numbers; the request flag marks the stimulator 1 settings as
                // changed.
                Program.DataAq.StimParam[0].OutputRelay = (uint)(SettingBarParameters[a].value[SettingBarParameters[a].StateNumber]);
                Stim1OutputSettingReq = 1;
            }
            else if (Str == "Stim2")
            {                
                Program.DataAq.StimParam[1].OutputRelay = (uint)(SettingBarParameters[a].value[SettingBarParameters[a].StateNumber]);
                Stim2OutputSettingReq = 1;
            }
            else if (Str == "Stim1 Polarity")
            {
                Program.DataAq.StimParam[0].PolarityRelay = (uint)(SettingBarParameters[a].value[SettingBarParameters[a].StateNumber]);
                Stim1OutputSettingReq = 1;
            }
            else if (Str == "Stim2 Polarity")
            {
                Program.DataAq.StimParam[1].PolarityRelay = (uint)(SettingBarParameters[a].value[SettingBarParameters[a].StateNumber]);
                Stim2OutputSettingReq = 1;                
            }
            else if (Str == "Level")
            {                
                // Level, Threshold and Display Mode all store their value in ActiveWindow.
                ActiveWindow = (int)SettingBarParameters[a].value[SettingBarParameters[a].StateNumber];
            }
        
            else if (Str == "Threshold")
            {
                ActiveWindow = (int)SettingBarParameters[a].value[SettingBarParameters[a].StateNumber];
            }
            else if (Str == "Display Mode")
            {
                ActiveWindow = (int)SettingBarParameters[a].value[SettingBarParameters[a].StateNumber];                
            }
        }
               
        /// <summary>
        /// Redraws the whole bar into a new bitmap. For the entry under the mouse, it first applies
        /// any pending click or wheel delta. Clicks therefore take effect here, not in the mouse
        /// handlers.
        /// </summary>
        public void ShowSettingBar()
        {
            int i = 0;
            int Length = 0 ;            
            Bitmap image = new Bitmap(Width, Height);
            Graphics g;            
            g = Graphics.FromImage(image);
            
            int NewEevent = 0;
            i = 0;
            for (int ParaNumber = 0; ParaNumber < SettingBarParameters.Length; ParaNumber++)
            {
                System.Drawing.Color color = System.Drawing.Color.White;
                string[] st;
                string[] list1;
                // After loading, Text holds 'Caption:label0,label1...', so list1 is the label list
                // and Length is the number of states.
                st = SettingBarParameters[ParaNumber].Text.Split(':');
                string strlist = st[1];
                list1 = strlist.Split(',');
                Length = list1.Length;
                color = System.Drawing.Color.White;
                SettingBarParameters[ParaNumber].Event = 0;                    
                // The hit test is strict at both edges, so a pixel exactly at XPosition or at
                // XPosition + Length selects nothing.
                if (MouseX > SettingBarParameters[ParaNumber].XPosition && MouseX < SettingBarParameters[ParaNumber].XPosition + SettingBarParameters[ParaNumber].Length)
                {
                    SettingBarParameters[ParaNumber].Event = 1;
                    color = DefaultColor[ParaNumber];

                    string Str = list1[SettingBarParameters[ParaNumber].StateNumber];
                    SettingBarParameters[ParaNumber].Event = 1;

                    // Stimulation entries are highlighted yellow and all other entries red;
                    // entries not under the mouse are drawn white.
                    if (st[0] == "Stim1" || st[0] == "Stim2" || st[0] == "Stim1 Polarity" || st[0] == "Stim2 Polarity"
                        || st[0]== "Stim1 Current(µA)" || st[0]== "Stim2 Current(µA)")
                    color = System.Drawing.Color.Yellow;
                    else color = System.Drawing.Color.FromArgb(255, 0, 0);
                    // Normal entries step through their labels, forward on a left click and
                    // backward on a right click, wrapping at both ends. With 3 labels, state 2
                    // plus a left click becomes 0, and state 0 plus a right click becomes 2.
                    if((list1[0]!= "Scroll"))
                    { 
                        if ((MouseButton == 1))
                        {
                            SettingBarParameters[ParaNumber].StateNumber++;
                            if (SettingBarParameters[ParaNumber].StateNumber >= Length) SettingBarParameters[ParaNumber].StateNumber = 0;
                            NewEevent = 1;
                            // Clearing MouseButton stops the move events that follow from stepping
                            // again; the 200 ms sleep runs on the UI thread and pauses the form.
                            MouseButton = 0;
                            System.Threading.Thread.Sleep(200);
                        }

                        if (MouseButton == 2)
                        {
                            SettingBarParameters[ParaNumber].StateNumber--;
                            if (SettingBarParameters[ParaNumber].StateNumber < 0) SettingBarParameters[ParaNumber].StateNumber = Length - 1;
                            NewEevent = 1;
                            MouseButton = 0;
                            System.Threading.Thread.Sleep(200);
                        }
                    }

                    // Entries whose first label is 'Scroll' do not change state. The stored
                    // MouseDelta moves Scroll by 50, or by 1000 while a right click is pending,
                    // and is then cleared.
                    if(list1[0]== "Scroll")
                    {                        
                        if(MouseButton==2)
                        {
                            if (MouseDelta > 0) SettingBarParameters[ParaNumber].Scroll = SettingBarParameters[ParaNumber].Scroll + 1000;
                            if (MouseDelta < 0) SettingBarParameters[ParaNumber].Scroll = SettingBarParameters[ParaNumber].Scroll - 1000;

                        }
                        else
                        {
                            if (MouseDelta > 0) SettingBarParameters[ParaNumber].Scroll = SettingBarParameters[ParaNumber].Scroll + 50;
                            if (MouseDelta < 0) SettingBarParameters[ParaNumber].Scroll = SettingBarParameters[ParaNumber].Scroll - 50;
                        }
                        MouseDelta = 0;
                    }

                    // Only a changed state is applied, so hovering alone does not reapply
                    // settings.
                    if (NewEevent == 1)
                    {
                        InitSetting(st[0], ParaNumber);
                        NewEevent = 0;
                    }
                }
                if (list1[0] == "Scroll")
                {
                }

                // Draws the caption and the current label at the entry's x position, in the colour
                // chosen above.
                g.DrawString(st[0] + ":" + list1[SettingBarParameters[ParaNumber].StateNumber], new System.Drawing.Font("Microsoft Sans Serif", 10f), new System.Drawing.SolidBrush(color), SettingBarParameters[ParaNumber].XPosition, 1);
            }
            // Replacing the image and calling Refresh repaints the bar immediately.
            PicBox.Image = image;
            PicBox.Refresh();
        }
    }
}
