/*
 * Shows averaged trial recordings as a software oscilloscope. A BGRA byte frame buffer
 * (MainScreen) is drawn by the class's own pixel and line routines and copied into PictureBox PB1
 * on Refresh. A second strip, PB2, holds a clickable setting bar. LoadSettingBar and
 * ChangeSettingBar parse setting-bar text into labels and numbers, and InitSetting applies the
 * chosen value and raises the DataChangeReq and RefreshRequst flags. RefreshScope acts on those
 * flags: DataChange rebuilds DataBuf, DrawScope and DrawSignal replot, BackupScreen keeps the
 * plot, and markers and analysis text are drawn on top. Nothing is drawn by RefreshScope until
 * FirstRefresh is non-zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.Diagnostics;
using  SB_Filter;

namespace Analysis
{
    /// <summary>
    /// One instance owns both picture boxes, the frame buffers and the scope settings. Mouse
    /// handlers and setting changes feed back into RefreshScope, which is the single path that
    /// repaints PB1 with trace, grid and markers together.
    /// </summary>
    public class eTraceScope
    {
        /// <summary>
        /// Parameters of the loaded recording. In the shown code, recording_time * sample_rate
        /// bounds every per-trial sample loop, TrialFrom..TrialTo picks the trials to average,
        /// TrialNumbers bounds the trial lists, and TrialEnable holds one bit per channel for each
        /// trial.
        /// </summary>
        public struct FileParams
        {
            /// <summary>
            /// Multiplied by sample_rate to give the number of samples per trial that DataChange
            /// clears and sums. Mouse handlers use 10 * recording_time as the upper limit for a
            /// time marker.
            /// </summary>
            public int recording_time;
            /// <summary>
            /// First sample taken from each trial; DataChange stores it at DataBuf index 0, so
            /// later samples shift left by this amount.
            /// </summary>
            public int time_from;
            public int time_to;
            public int TrialNumber;
            /// <summary>
            /// Inclusive trial range that DataChange averages and DoSetting counts. TrialTo itself
            /// is included.
            /// </summary>
            public int TrialFrom;
            public int TrialTo;
            public int TrialNumbers;
            public int trial_period;
            public int sample_rate;
            public int channel_numbers;
            public int gain;
            /// <summary>
            /// Bit n set means the trial is enabled for channel n, tested with the mask
            /// (int)Math.Pow(2, channel). For example, channel 3 gives mask 8, so a value of 0x0A
            /// (bits 1 and 3) enables the trial for channels 1 and 3. A byte has only bits 0 to 7.
            /// </summary>
            public byte[] TrialEnable;
            public short[][] buf;
            public byte[] event_buf;

        }
        /// <summary>
        /// One trial's raw samples, indexed as buf[channel][sample]. DataChange reads
        /// buf[An.ChannelNumber][t] for t from time_from up to recording_time * sample_rate.
        /// </summary>
        public struct _DataBuffer
        {
            public int[][] buf;
        }
        /// <summary>
        /// Indexed by trial number. Every index from FileParam.TrialFrom to TrialTo must exist
        /// before DataChange runs.
        /// </summary>
        public _DataBuffer[] DataBuffer;
        public FileParams FileParam;
        public int TrialNumber;
        public int SettingChanged;
        public int LineIndex1;
        public int LineIndex2;
        /// <summary>
        /// Last pointer position over PB2. ShowSettingBar compares only MouseX against each item's
        /// horizontal span.
        /// </summary>
        public int MouseX;
        public int MouseY;
        /// <summary>
        /// RGB triple returned by GetPixel; the fourth byte of a MainScreen pixel is not carried.
        /// </summary>
        public struct Pixel
        {
            public byte Red;
            public byte Green;
            public byte Blue;
        }

        /// <summary>
        /// Sized in the constructor to 200 rows of 1000 entries each.
        /// </summary>
        Pixel[][] Pixels;
        public int FirstRefresh = 0;
        /// <summary>
        /// Frame buffer of Width * Height pixels with 4 bytes each, row-major, stored as B, G, R,
        /// 255. Pixel (x, y) starts at (x + y * Width) * 4. This layout matches the Format32bppRgb
        /// bitmap that Image() fills with one block copy.
        /// </summary>
        public byte[] MainScreen;
        /// <summary>
        /// Copy of MainScreen taken right after a full redraw of grid and trace. A refresh with
        /// RefreshRequst 0 restores it, so markers can be redrawn without replotting the signal.
        /// </summary>
        public byte[] BackupScreen;
        public int bytes;
        /// <summary>
        /// When 1, the next RefreshScope redraws grid, trace and time labels and makes a new
        /// backup. When 0, it restores BackupScreen instead.
        /// </summary>
        public int RefreshRequst = 0;
        public int RunTrimming = 1;
        /// <summary>
        /// Used only in ShowMode 3. While it is 1, DataChange sums every trial in range whatever
        /// its enable bit. A channel change resets it to 0.
        /// </summary>
        public int ClickTrialList = 0;
        private PictureBox PB1;
        private PictureBox PB2;
        /// <summary>
        /// Set to 1 by InitSetting when the averaged buffer must be rebuilt. DataChange acts on it
        /// and then always clears it.
        /// </summary>
        public int DataChangeReq = 0;
        /// <summary>
        /// DataBuf starts with one element, but DataChange writes recording_time * sample_rate
        /// entries. A buffer at least that long must be assigned before DataChangeReq is set. The
        /// LPF, HPF and NF filters are created by InitSetting when their items are applied.
        /// </summary>
        public int[] DataBuf = { 0 };public Filter LPF;public Filter HPF;public Filter NF;
        
        /// <summary>
        /// One setting-bar item. After parsing, Text is "Label:opt1,opt2,...", value holds the
        /// number paired with each option, and StateNumber is the selected option. XPosition and
        /// Length give the item's horizontal hit span in PB2, and Event is 1 while the pointer is
        /// over it.
        /// </summary>
        public struct SettingBarParam
        {
            public int XPosition;
            public int Length;
            public string Text;
            public double[] value;
            public int StateNumber;
            public int Event;
            public int ParameterNumbers;
        }
        public int WindowsEvent = 0;
        /// <summary>
        /// 1 for left, 2 for right, set by the PB2 MouseDown handler. ShowSettingBar consumes the
        /// click and resets this to 0 only when the pointer is over an item.
        /// </summary>
        public int MouseButton = 0;
        /// <summary>
        /// While non-zero, the item labelled "Running Mode" cannot be cycled by clicks.
        /// </summary>
        public int RunningStatus = 0;
        public ScopeSetting Setting = new ScopeSetting();
        /// <summary>
        /// Resized to the item count in the constructor and filled in order by LoadSettingBar.
        /// </summary>
        public SettingBarParam[] SettingBarParameters = new SettingBarParam[1];
        public int LastXA = 0;
        /// <summary>
        /// Copied from PB1 in the constructor. They size MainScreen and set the bounds every
        /// drawing routine clamps to.
        /// </summary>
        public int Width = 0;
        public int Height = 0;
        /// <summary>
        /// Index of the next item LoadSettingBar fills. ParamNumbers1 is the total; when the two
        /// meet, the bar and scope are first drawn.
        /// </summary>
        public int ParamNumber = 0;
        public int ParamNumbers1 = 0;
        eTraceAnalysisForm OpenEPSP1;
        public class Scope_Setting
        {
            public Scope_Setting() { }
        }
        /// <summary>
        /// Scratch 60 x 20 bitmap. Marker labels are rendered into it with GDI+ and then copied
        /// pixel by pixel into MainScreen.
        /// </summary>
        public Bitmap b0 = new Bitmap(60, 20);
        public Graphics g0;
        public eTraceAnalysis An = new eTraceAnalysis();
        public Bitmap b5 = new Bitmap(100, 100);
        public Graphics g5;
        /// <summary>
        /// RefreshScope runs analysis and marker drawing only when this is not 1. The right-click
        /// handler sets it to 3, and RefreshScope then sets it to 0.
        /// </summary>
        public int FirstTime = 1;

        /// <summary>
        /// Adds a w x h black PictureBox at the top of the form and a 20-pixel strip under it at y
        /// = h + 1. It derives scale factors from Setting, allocates both frame buffers, wires
        /// mouse events, and sizes the setting-bar array to ParamNumbers.
        /// </summary>
        public eTraceScope(eTraceAnalysisForm openEPSP, int ParamNumbers, int h, int w)
        {
            OpenEPSP1 = openEPSP;
            g0 = Graphics.FromImage(b0);
            g5 = Graphics.FromImage(b5);
            int i, j;
            PictureBox P1 = new PictureBox();
            P1.BackColor = System.Drawing.Color.Black;
            P1.Location = new System.Drawing.Point(0, 0);
            P1.Size = new System.Drawing.Size(w, h);
            P1.TabStop = false;
            OpenEPSP1.Controls.Add(P1);

            PictureBox P2 = new PictureBox();
            P2.BackColor = System.Drawing.Color.Black;
            P2.Location = new System.Drawing.Point(0, h + 1);
            P2.Size = new System.Drawing.Size(w, 20);
            P2.TabStop = false;
            OpenEPSP1.Controls.Add(P2);

            for (i = 0; i < 4; i++)
            {
                // Vertical factor: HardwareGain * 2^resolution / (ScopeGrid * HardwareRange). For
                // example, gain 1, resolution 16, range 10 and grid 50 give 65536 / 500 = 131.072.
                Setting.GraphicVerticalScale0[i] = Setting.HardwareGain[i] * (Math.Pow(2, Setting.HardwareResulotion[i]) / (Setting.ScopeGrid * Setting.HardwareRange[i]));
            }


            // Horizontal factor: SavingSampleRate * 1000 / ScopeGrid. For example, 10 and 50 give
            // 200, which RefreshScope multiplies by HorizentalScale to get samples per pixel.
            Setting.HorizentalScale0 = Setting.SavingSampleRate * 1000 / Setting.ScopeGrid;

            PB1 = P1;
            PB2 = P2;
            Width = PB1.Width;
            Height = PB1.Height;
            // Puts the zero line on a grid line at or just below the middle. Height 400 with grid
            // 50 gives ceil(4) * 50 = 200; height 420 gives ceil(4.2) = 5, so 250. The offset is
            // copied to An so analysis uses the same baseline.
            Setting.VerticalOffset0 = Setting.ScopeGrid * (int)(Math.Ceiling(((double)Height / Setting.ScopeGrid) / 2.0));
            Setting.VerticalOffset = Setting.VerticalOffset0;
            An.Setting.VerticalOffset = Setting.VerticalOffset;
            // Four bytes per pixel. For 32 bpp the bitmap stride is always Width * 4, which lets
            // Image() copy the whole buffer in one call.
            bytes = Width * Height * 4;
            MainScreen = new byte[bytes];
            BackupScreen = new byte[bytes];

            // PB1 gets the handlers that move markers and the baseline. PB2 gets the handlers that
            // drive the setting bar.
            PB1.MouseEnter += new System.EventHandler(this.MouseEnter);
            PB1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.MouseWheel);
            PB1.MouseLeave += new System.EventHandler(this.PB1MouseLeave);
            PB1.MouseDown += new MouseEventHandler(this.PB1MouseDown);

            PB2.MouseMove += new MouseEventHandler(this.MouseMove);
            PB2.MouseDown += new MouseEventHandler(this.MouseDown);
            PB2.MouseLeave += new System.EventHandler(this.MouseLeave);

            ParamNumbers1 = ParamNumbers;
            // Makes room for one SettingBarParam per item before LoadSettingBar fills them by
            // index.
            Array.Resize(ref SettingBarParameters, ParamNumbers1);
            Setting.FileStatus = 0;
            Setting.SaveMode = 0;
            Array.Resize(ref Pixels, 200);
            for (j = 0; j < 200; j++)
                Array.Resize(ref Pixels[j], 1000);
            // Sets the first ten marker colours; DrawLines picks a colour with index % 10.
            for (int k = 0; k < 10; k++)
                An.Setting.LineColor[k] = Color.Red; 
            // Ratio of acquisition rate to saving rate. For example, 100000 / (10 * 1000) = 10.
            Setting.DownSamplingRate = Setting.DataAqSampleRate/(Setting.SavingSampleRate * 1000);

            Setting.HorizentalScale0 = Setting.SavingSampleRate * 1000 / Setting.ScopeGrid;
            // Count-to-display factor for channels 0 to 2: Gain * 1000 * Range / (HardwareGain *
            // 2^resolution). With gain 1, range 10, hardware gain 1 and resolution 16, one count
            // is 10000 / 65536, about 0.1526. PB1MouseDown multiplies a horizontal marker's value
            // by VScale[0].
            An.VScale[0] = Setting.Gain[0] * 1000 * Setting.HardwareRange[0] / (Setting.HardwareGain[0] * Math.Pow(2, Setting.HardwareResulotion[0]));
            An.VScale[1] = Setting.Gain[1] * 1000 * Setting.HardwareRange[1] / (Setting.HardwareGain[1] * Math.Pow(2, Setting.HardwareResulotion[1]));
            An.VScale[2] = Setting.Gain[2] * 1000 * Setting.HardwareRange[2] / (Setting.HardwareGain[2] * Math.Pow(2, Setting.HardwareResulotion[2]));

        }
        /// <summary>
        /// Recomputes the vertical factors for all four channels from the hardware gain, resolution
        /// and range. VerticalScale0 is the same ratio without the division by ScopeGrid. Call it
        /// after any of those hardware values change.
        /// </summary>
        public void Scaler0()
        {
            int i;
            for (i = 0; i < 4; i++)
            {
                Setting.GraphicVerticalScale0[i] = Setting.HardwareGain[i] * (Math.Pow(2, Setting.HardwareResulotion[i]) / (Setting.ScopeGrid * Setting.HardwareRange[i]));
                Setting.VerticalScale0[i] = Setting.HardwareGain[i] * (Math.Pow(2, Setting.HardwareResulotion[i]) / Setting.HardwareRange[i]);
            }

        }
        /// <summary>
        /// Turns a sum of trials into an average referred to the first sample. buf[0] is read once
        /// before the loop, so every later sample still subtracts the original first value. For
        /// example, {30, 60, 90} over 3 trials becomes {0, 10, 20}. Integer division truncates
        /// toward zero, so -7 / 3 gives -2. TrialNumbers must not be 0.
        /// </summary>
        public void AdjustData(ref int[] buf, int legnth, int TrialNumbers)
        {
            int i;
            int baseline=0;
            baseline = buf[0];
            for (i = 0; i < legnth; i++)
                buf[i] = (buf[i] - baseline ) / TrialNumbers;
        }
        /// <summary>
        /// When DataChangeReq is 1, rebuilds DataBuf as the averaged trace of the current channel
        /// over trials TrialFrom..TrialTo. Each trial is read from time_from onward, multiplied by
        /// Setting.Invert and summed into DataBuf from index 0. AdjustData then averages the sum
        /// over the enabled-trial count. The request flag is cleared either way.
        /// </summary>
        public void DataChange()
        {
            if (DataChangeReq == 1)
            {
                int t;
                // Clears the whole per-trial length first. The accumulation loops reach only
                // length minus time_from entries, so the tail stays zero.
                for (t = 0; t < FileParam.recording_time * FileParam.sample_rate; t++)
                    DataBuf[t] = 0;
                An.EnabledTrialNumbers=0;
                for (int i = FileParam.TrialFrom; i <= FileParam.TrialTo; i++)
                {
                    
                    // Counts trials enabled for this channel regardless of mode; this count is the
                    // divisor later.
                    if ((FileParam.TrialEnable[i] & (int)Math.Pow(2, An.ChannelNumber)) == (int)Math.Pow(2, An.ChannelNumber))
                        An.EnabledTrialNumbers++;

                    // Outside ShowMode 3, or in mode 3 before a trial-list click, only enabled
                    // trials are summed. Channels above 7 have no bit in the byte-wide mask and
                    // are summed for every trial. In mode 3 with ClickTrialList 1, the else branch
                    // sums all trials in range.
                    if (Setting.ShowMode != 3 || (Setting.ShowMode == 3 && ClickTrialList!=1))
                    {
                        if ((FileParam.TrialEnable[i] & (int)Math.Pow(2, An.ChannelNumber)) == (int)Math.Pow(2, An.ChannelNumber) || An.ChannelNumber>7)
                        {
                        
                            for (t = FileParam.time_from; t < FileParam.recording_time * FileParam.sample_rate; t++)
                            {
                                // Sample t lands at index t - time_from; with time_from 100,
                                // sample 100 goes to index 0. An Invert of -1 flips the sign of
                                // every added sample.
                                DataBuf[t - FileParam.time_from] = DataBuf[t - FileParam.time_from]+Setting.Invert*DataBuffer[i].buf[An.ChannelNumber][t];
                            }
                        }
                    }
                    else
                    {
                        for (t = FileParam.time_from; t < FileParam.recording_time * FileParam.sample_rate; t++)
                        {
                            DataBuf[t - FileParam.time_from] = DataBuf[t - FileParam.time_from]+Setting.Invert*DataBuffer[i].buf[An.ChannelNumber][t];
                        }
                    }

                    

                }
                // Skips averaging when no trial is enabled, so AdjustData never divides by zero
                // and the sum is left unscaled.
                if (An.EnabledTrialNumbers != 0)
                {
                    AdjustData(ref DataBuf, FileParam.recording_time * FileParam.sample_rate, An.EnabledTrialNumbers);
                }
            }
            DataChangeReq = 0;
        }

        /// <summary>
        /// Calls Focus on PB1 when the pointer enters, because the wheel handler that moves markers
        /// is attached to PB1.
        /// </summary>
        private void MouseEnter(System.Object sender, System.EventArgs e)
        {
            PB1.Focus();
        }
        /// <summary>
        /// Acts only in ShowMode 0. A left click moves the active marker to the clicked point,
        /// unless LinesListBox reads "Locked" or no marker is active. A right click moves the
        /// baseline to the clicked row and forces a full redraw.
        /// </summary>
        private void PB1MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Setting.ShowMode == 0)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    if (OpenEPSP1.LinesListBox.Text == "Locked")
                        {
                        }

                    else
                    {

                        if (An.Setting.ActiveLine > -1)
                        {
                            // Orientaion 1 is a horizontal (amplitude) marker. Its value comes
                            // from the pixel height above the baseline, VerticalOffset - e.Y, and
                            // the text box shows it times VScale[0], rounded to a whole number.
                            if (An.SamplePoint[An.Setting.ActiveLine].Orientaion == 1)
                            {
                                An.SamplePoint[An.Setting.ActiveLine].n = Setting.vPixelToData(Setting.VerticalOffset - e.Y);
                                OpenEPSP1.InputTextBox.Text = Convert.ToString(Math.Round((double)An.SamplePoint[An.Setting.ActiveLine].n * An.VScale[0],0));
                                DrawLines(An.Setting.ActiveLine);
                            }
                            else
                            {
                                // Otherwise it is a time marker. The x pixel is converted with an
                                // upper limit of 10 * recording_time - HorizentalOffset, and the
                                // text box shows the value divided by 10.
                                An.SamplePoint[An.Setting.ActiveLine].n = Setting.hPixelToData(e.X, 10 * FileParam.recording_time - Setting.HorizentalOffset);
                                OpenEPSP1.InputTextBox.Text = Convert.ToString(An.SamplePoint[An.Setting.ActiveLine].n / 10.0);
                                DrawLines(An.Setting.ActiveLine);
                            }
                            // A marker-only change: RefreshScope restores the saved trace and
                            // redraws markers, without replotting.
                            RefreshRequst = 0;
                            RefreshScope();
                        }
                    }
                }

                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    Setting.VerticalOffset = e.Y;
                    An.Setting.VerticalOffset = Setting.VerticalOffset;
                    // A value other than 1 lets RefreshScope run the analysis and marker pass; it
                    // sets FirstTime back to 0 afterwards.
                    FirstTime = 3;
                    RefreshRequst = 1; //need to refresh whole ScopeWindow
                    RefreshScope();
                }

            }
        }

        /// <summary>
        /// Renders text with GDI+ on a black 200 x 20 bitmap and copies every non-black pixel into
        /// MainScreen at (x, y). It scans about 10 pixels per character across and 12 rows down,
        /// and drops columns at or past PB1.Width.
        /// </summary>
        private void DrawString(string str, System.Drawing.Color color, int x, int y)
        {
            int i, j;
            System.Drawing.Color TempColor;
            Bitmap b = new Bitmap(200, 20);
            Graphics g = Graphics.FromImage(b);
            g.Clear(Color.Black);
            g.DrawString(str, new System.Drawing.Font("Microsoft Sans Serif", 8), new System.Drawing.SolidBrush(color), 0, 0);
            int lenth = str.Length* 10;
            int xx = x;
            if (x < PB1.Width)
            {
                for (i = 0; i < lenth; i++)
                    for (j = 0; j < 12; j++)
                    {
                        TempColor = b.GetPixel(i, j);
                        // The bitmap was cleared to opaque black, which equals FromArgb(0, 0, 0).
                        // Only glyph pixels, including their anti-aliased edges, are copied.
                        if (TempColor != System.Drawing.Color.FromArgb(0, 0, 0))
                        {
                            xx = x + i;
                            if (xx < PB1.Width)
                                SetPixel(TempColor, xx, y + j);
                        }
                    }
            }

        }
        /// <summary>
        /// Same text copy onto a white-background bitmap, used for the scale labels of the white
        /// ShowMode 2 display.
        /// </summary>
        private void DrawString2(string str, System.Drawing.Color color, int x, int y)
        {
            int i, j;
            System.Drawing.Color TempColor;
            Bitmap b = new Bitmap(200,20);
            Graphics g = Graphics.FromImage(b);
            g.Clear(Color.White);
            g.DrawString(str, new System.Drawing.Font("Microsoft Sans Serif", 8), new SolidBrush(color), 0, 0);
            int lenth = str.Length * 10;
            if (x < PB1.Width)
            {
                for (i = 0; i < lenth; i++)
                    for (j = 0; j < 12; j++)
                    {
                        TempColor = b.GetPixel(i, j);
                        if (TempColor != Color.White )
                            SetPixel(TempColor, x + i, y + j);
                    }
            }

        }
        /// <summary>
        /// Draws marker j into MainScreen, in ShowMode 0 only, then pushes the frame to PB1.
        /// Orientaion 0 gives a vertical line at the marker's time column, solid for Type 1 and
        /// dashed otherwise. Any other orientation gives a full-width horizontal line at the
        /// marker's amplitude. Each marker gets its label from b0.
        /// </summary>
        private  void DrawLines(int j)
        {
            int i, k;
            int x = 0;
            int y = 0;
            int yy = 0;
            int yyy = 0;
            int y0 = 0;
            int y1 = 0;
            int y2 = 0;
            if (Setting.ShowMode == 0)
            {
                if (An.SamplePoint[j].Orientaion == 0)
                {
                    if (An.SamplePoint[j].Type == 1)
                    {
                        x = Setting.hDataToPixel(An.SamplePoint[j].n);
                        DrawLine(new Pen(An.Setting.LineColor[j % 10]), x, 0, x, PB1.Height - 15);
                    }
                    else
                    {
                        x = Setting.hDataToPixel(An.SamplePoint[j].n);
                        // Dashes are 6-pixel runs with 4-pixel gaps: rows 0 to 5, 10 to 15, 20 to
                        // 25 and so on, until a run end passes Height - 20.
                        while (y2 <= PB1.Height - 20)
                        {
                            y2 = y0 + 5;
                            DrawLine(new Pen(An.Setting.LineColor[j % 10]), x, y0, x, y2);
                            y0 = y2 + 5;
                        }
                    }
                    g0.Clear(Color.Black);
                    g0.DrawString(An.SamplePoint[j].Text, new Font("Microsoft Sans Serif", 8),new SolidBrush(An.Setting.LineColor[j % 10]), 0, 0);
                    if ( x < PB1.Width)
                    {
                        for (i = 0; i < 30; i++)
                            for (k = 0; k < 13; k++)
                            {
                                Color TempColor = b0.GetPixel(i, k);
                                if (TempColor != System.Drawing.Color.FromArgb(0, 0, 0))
                                    SetPixel(TempColor, x + i + 2, PB1.Height - (j % 100) * 13 + k - 30);
                            }
                    }
                }
                else
                {
                    // Pixel row = baseline minus the marker value converted to pixels, so positive
                    // values sit above VerticalOffset.
                    y = Setting.VerticalOffset - Setting.vDataToPixel(An.SamplePoint[j].n);
                    DrawLine(new Pen(An.Setting.LineColor[j % 10]), 0, y, PB1.Width, y);
                    g0.Clear(Color.Black);
                    g0.DrawString(An.SamplePoint[j].Text, new Font("Microsoft Sans Serif", 8),new SolidBrush(An.Setting.LineColor[j % 10]), 0, 0);
                    x = 20;
                    for (i = 0; i < 10; i++)
                        for (k = 0; k < 13; k++)
                        {
                            Color TempColor = b0.GetPixel(i, k);
                            if (TempColor != System.Drawing.Color.FromArgb(0, 0, 0))
                                SetPixel(TempColor, x + i + 2, y - 15 + k);
                        }
                }
            }
            this.Refresh();
        }

        /// <summary>
        /// Each wheel notch moves the active marker by one data unit: downward (Delta &lt; 0) adds
        /// 1 and upward subtracts 1. Pixel limits keep it on screen. The scope is then refreshed
        /// from the backup whether or not a marker is active.
        /// </summary>
        private void MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int i;
            if (An.Setting.ActiveLine > -1)
            {
                if (An.SamplePoint[An.Setting.ActiveLine].Orientaion == 0)
                {
                    // Marker's pixel column. For example, n 500, offset 100, HorizentalScale 1 and
                    // HorizentalScale0 200 give (500 - 100) / 200 = 2.
                    i = (int)((An.SamplePoint[An.Setting.ActiveLine].n - Setting.HorizentalOffset) / (Setting.HorizentalScale * Setting.HorizentalScale0));
                    if (e.Delta < 0)
                    { 
                        if (i < Width-12)
                        {
                            // Increases stop 12 pixels before the right edge or when n plus the
                            // offset reaches 10 * recording_time. Decreases stop at column 0, and
                            // n is clamped at 0.
                            if(An.SamplePoint[An.Setting.ActiveLine].n +Setting.HorizentalOffset < 10 * FileParam.recording_time)
                                An.SamplePoint[An.Setting.ActiveLine].n += 1;
                        }
                    }
                    if (e.Delta > 0)
                    {
                        if(i>0)
                            An.SamplePoint[An.Setting.ActiveLine].n -=1;
                    }
                    if (An.SamplePoint[An.Setting.ActiveLine].n < 0)
                        An.SamplePoint[An.Setting.ActiveLine].n = 0;
                }
                else
                {
                    // Pixel row of a horizontal marker. Increases are allowed while it is above
                    // Height - 12, and decreases while it is below row 0.
                    int k = Setting.VerticalOffset-(int)(An.SamplePoint[An.Setting.ActiveLine].n / (Setting.VerticalScale * Setting.GraphicVerticalScale0[0]));
                    if (e.Delta < 0)
                    {
                        if (k < Height-12)
                            An.SamplePoint[An.Setting.ActiveLine].n +=1;
                    }
                    if (e.Delta > 0)
                    {
                        if (k > 0)
                            An.SamplePoint[An.Setting.ActiveLine].n -=1;
                    }

                }
                DrawLines(An.Setting.ActiveLine);
            }
            RefreshRequst = 0;
            RefreshScope();
        }

        /// <summary>
        /// Saves PB1's current image as a BMP. PB1.Image is set only by Refresh, so at least one
        /// Refresh must come first.
        /// </summary>
        public void SaveImage(string FileName)
        {
            PB1.Image.Save(FileName, System.Drawing.Imaging.ImageFormat.Bmp);
        }
        /// <summary>
        /// Plots one sample taken at Setting.CurrentTime. Its column is CurrentTime /
        /// HorizentalFinalScale (samples per pixel), and its row is VerticalOffset minus the value
        /// in pixels. Above 400 samples per pixel, each column becomes one min-to-max line.
        /// Otherwise consecutive samples are joined. ShowMode 2 draws in black.
        /// </summary>
        public void DrawSignal(int SignalIn, int ChannelNumber)
        {
            int CurrentSignal=0;
            // For example, CurrentTime 1000 at 500 samples per pixel gives CurrentPosition 999 /
            // 500 = 1 and NextPosition 2, so this sample closes column 1.
            int CurrentPosition = (int)((Setting.CurrentTime - 1)/ Setting.HorizentalFinalScale);
            int NextPosition = (int)(Setting.CurrentTime / Setting.HorizentalFinalScale);
            if (NextPosition < 0) NextPosition = 0;
            if (CurrentPosition < 0) CurrentPosition = 0;
            if (CurrentPosition < Width)
            {
                CurrentSignal=Setting.vDataToPixel(SignalIn);

                // At column 0 the previous value is reset to this sample, so the first segment
                // does not start from the end of an earlier pass.
                if (CurrentPosition == 0)
                    Setting.LastSignal = CurrentSignal;

                // While many samples share a column, only their highest and lowest pixel heights
                // are kept.
                if (Setting.HorizentalFinalScale > 400.0)
                {
                    if (CurrentSignal > Setting.MaxSignal)
                    {
                        Setting.MaxSignal = CurrentSignal;
                    }
                    if (CurrentSignal < Setting.MinSignal)
                    {
                        Setting.MinSignal = CurrentSignal;
                    }
                }
                if (NextPosition > CurrentPosition &&  Setting.HorizentalFinalScale > 400.0)
                {
                    if(Setting.ShowMode!=2)
                        DrawLine(new System.Drawing.Pen(Setting.SignalColor), CurrentPosition, Setting.VerticalOffset - Setting.MinSignal, NextPosition, Setting.VerticalOffset - Setting.MaxSignal);
                    else
                        DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), CurrentPosition, Setting.VerticalOffset - Setting.MinSignal, NextPosition, Setting.VerticalOffset - Setting.MaxSignal);
                    Setting.LastSignal = CurrentSignal;
                    // Resets the trackers to opposite extremes (-16777215 and 16777215) so the
                    // next sample replaces both.
                    Setting.MaxSignal = -16777215;
                    Setting.MinSignal = 0x00FFFFFF;
                }
                // At 400 or fewer samples per pixel, each sample is joined by a line to the
                // previous one.
                if (NextPosition >= CurrentPosition && Setting.HorizentalFinalScale <= 400.0)
                {
                    if (Setting.ShowMode != 2)
                        DrawLine(new System.Drawing.Pen(Setting.SignalColor), CurrentPosition, Setting.VerticalOffset - Setting.LastSignal, NextPosition, Setting.VerticalOffset - CurrentSignal);
                    else
                        DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), CurrentPosition, Setting.VerticalOffset - Setting.LastSignal, NextPosition, Setting.VerticalOffset - CurrentSignal);
                    Setting.LastSignal = CurrentSignal;
                }
            }
        }
        public void LoadSettingBar(string Text)
         {
            SettingBarParameters[ParamNumber].Text = Text;
            string[] SettingBarSplit = SettingBarParameters[ParamNumber].Text.Split(':');
            string Str1;
            Str1 = SettingBarSplit[1];
            string[] SettingBarSplit1 = Str1.Split(',');

            int Length = SettingBarSplit1.Length;
            int i;
            SettingBarParameters[ParamNumber].Text = SettingBarSplit[0] + ":";
            int MaxLength = 0;
            // One number per option/number pair: 4 tokens give 2 values.
            Array.Resize(ref SettingBarParameters[ParamNumber].value, Length / 2);

            /////////////////clear commas and spaces////////////////////
            for (i = 0; i < Length; i++)
            {
                if (i % 2 == 0)
                {
                    if (i != 0)
                        SettingBarParameters[ParamNumber].Text += ",";
                    SettingBarParameters[ParamNumber].Text += SettingBarSplit1[i];
                }
                else
                    SettingBarParameters[ParamNumber].value[i / 2] = Convert.ToDouble(SettingBarSplit1[i]);
            }
            /////////////////clear commas and spaces////////////////////
            //////////////////get the maximum strring length///////////////////
            SettingBarSplit1 = SettingBarParameters[ParamNumber].Text.Split(',');
            // Counts the rebuilt options. The first token still carries the label, so for the
            // example the longest is "Channel:Ch1" at 11 characters, and Length becomes (11 + 7) *
            // 4 = 72 pixels.
            Length = SettingBarSplit1.Length;
            for (i = 0; i < Length; i++)
            {
                if (SettingBarSplit1[i].Length > MaxLength)
                    MaxLength = SettingBarSplit1[i].Length;
            }
            //////////////////get the maximum strring length///////////////////

            SettingBarParameters[ParamNumber].Length = (MaxLength + SettingBarSplit[0].Length) * 4; //a parameter's length to be showed on the setting bar
            // Items sit 10 pixels after the previous item's span; the first starts at x = 5.
            if (ParamNumber > 0)
                SettingBarParameters[ParamNumber].XPosition = SettingBarParameters[ParamNumber - 1].XPosition + SettingBarParameters[ParamNumber - 1].Length + 10;
            else
                SettingBarParameters[ParamNumber].XPosition = 5;
            SettingBarParameters[ParamNumber].ParameterNumbers = Length;
            // Keeps a previously selected option valid when the option list is shorter.
            if (SettingBarParameters[ParamNumber].StateNumber >= SettingBarParameters[ParamNumber].ParameterNumbers)
                SettingBarParameters[ParamNumber].StateNumber = 0;

            // Applies the selected value at once; InitSetting chooses the setting by the label
            // text.
            InitSetting(SettingBarSplit[0], ParamNumber);
            ParamNumber++;
            // After the last expected item, the bar and the scope grid are drawn for the first
            // time.
            if (ParamNumber == ParamNumbers1)
            {
                ShowSettingBar();
                DrawScope();
            }
        }
        /// <summary>
        /// Re-parses an already loaded item in place with the same rules as LoadSettingBar, keeping
        /// its selection where still valid, then redraws the bar and scope. Only this item's
        /// XPosition and Length are recomputed; later items keep their positions.
        /// </summary>
        public void ChangeSettingBar(int paramnum,string Text)
        {
            SettingBarParameters[paramnum].Text = Text;
            string[] SettingBarSplit = SettingBarParameters[paramnum].Text.Split(':');
            string Str1;
            Str1 = SettingBarSplit[1];
            string[] SettingBarSplit1 = Str1.Split(',');

            int Length = SettingBarSplit1.Length;
            int i;
            SettingBarParameters[paramnum].Text = SettingBarSplit[0] + ":";
            int MaxLength = 0;
            Array.Resize(ref SettingBarParameters[paramnum].value, Length / 2);

            /////////////////clear commas and spaces////////////////////
            for (i = 0; i < Length; i++)
            {
                if (i % 2 == 0)
                {
                    if (i != 0)
                        SettingBarParameters[paramnum].Text += ",";
                    SettingBarParameters[paramnum].Text += SettingBarSplit1[i];
                }
                else
                    SettingBarParameters[paramnum].value[i / 2] = Convert.ToDouble(SettingBarSplit1[i]);
            }
            /////////////////clear commas and spaces////////////////////
            //////////////////get the maximum strring length///////////////////
            SettingBarSplit1 = SettingBarParameters[paramnum].Text.Split(',');
            Length = SettingBarSplit1.Length;
            for (i = 0; i < Length; i++)
            {
                if (SettingBarSplit1[i].Length > MaxLength)
                    MaxLength = SettingBarSplit1[i].Length;
            }
            //////////////////get the maximum strring length///////////////////

            SettingBarParameters[paramnum].Length = (MaxLength + SettingBarSplit[0].Length) * 4; //a parameter's length to be showed on the setting bar
            if (paramnum > 0)
                SettingBarParameters[paramnum].XPosition = SettingBarParameters[paramnum - 1].XPosition + SettingBarParameters[paramnum - 1].Length + 10;
            else
                SettingBarParameters[paramnum].XPosition = 5;
            SettingBarParameters[paramnum].ParameterNumbers = Length;
            if (SettingBarParameters[paramnum].StateNumber >= SettingBarParameters[paramnum].ParameterNumbers)
                SettingBarParameters[paramnum].StateNumber = 0;

            InitSetting(SettingBarSplit[0], paramnum);
            ShowSettingBar();
            DrawScope();
        }
        /// <summary>
        /// Records which button was pressed and where over PB2. ShowSettingBar then hit-tests the
        /// position and applies the click.
        /// </summary>
        public void MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                MouseButton = 1;
            if(e.Button == System.Windows.Forms.MouseButtons.Right)
                MouseButton=2;
            MouseX = e.X;
            MouseY = e.Y;
            ShowSettingBar();
        }
        public void MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Updates the pointer position so ShowSettingBar highlights the item under it.
            WindowsEvent = 10;
            MouseX = e.X;
            MouseY = e.Y;
            ShowSettingBar();
        }
        /// <summary>
        /// When the pointer leaves PB1, focus is asked for on PB2, away from PB1's wheel handler.
        /// </summary>
        public void PB1MouseLeave(System.Object sender, System.EventArgs e)
        {
            if (PB2 != null)
                PB2.Focus();
        }
        public void MouseLeave(System.Object sender, System.EventArgs e)
        {
            WindowsEvent = 30;
            // X = 0 lies left of every item: the first starts at 5 and the hit test uses a strict
            // comparison, so nothing stays highlighted.
            MouseX = 0;
            MouseY = 0;
            ShowSettingBar();
        }
        /// <summary>
        /// Fills the enabled and disabled list boxes with 1-based trial numbers for the current
        /// channel, over all TrialNumbers trials rather than the TrialFrom..TrialTo range, and
        /// disables both move buttons. An.EnabledTrialNumbers is reset here; DataChange or
        /// DoSetting recounts it.
        /// </summary>
        public void Trimming()
        {
            OpenEPSP1.EnabledTrialsBox.Items.Clear();
            OpenEPSP1.DisabledTrialsBox.Items.Clear();
            An.EnabledTrialNumbers = 0;
            for (int i = 0; i < FileParam.TrialNumbers; i++)
            {
                if ((FileParam.TrialEnable[i] & (int)Math.Pow(2, An.ChannelNumber)) == (int)Math.Pow(2, An.ChannelNumber))
                {
                    OpenEPSP1.EnabledTrialsBox.Items.Add(i + 1);
                }
                else
                {
                    OpenEPSP1.DisabledTrialsBox.Items.Add(i + 1);
                }
            }
            OpenEPSP1.DisableTrialButton.Enabled = false;
            OpenEPSP1.EnableTrialButton.Enabled = false;
        }
        /// <summary>
        /// Applies the selected value of item ParamNumber to the setting named by its label. Only
        /// the listed labels are matched, exactly; any other label changes nothing. Scale, Invert
        /// and Channel changes redraw the scope, and Invert and Channel also request a DataBuf
        /// rebuild. Filter items only recreate their Filter objects.
        /// </summary>
        public void InitSetting(string Str, int ParamNumber)
        {
            int i = ParamNumber;
            if (Str == "Vertical Scale")
            {
                Setting.VerticalScale = SettingBarParameters[i].value[SettingBarParameters[i].StateNumber];
                RefreshRequst = 1;
                RefreshScope();
            }
            if (Str == "Horizental Scale")
            {
                Setting.HorizentalScale = SettingBarParameters[i].value[SettingBarParameters[i].StateNumber];
                // Sets ShowStep from the horizontal scale: 0.2 or more gives 10, exactly 0.1 gives
                // 20, exactly 0.05 gives 50, and 0.02 or less gives Width - 5. Values in between,
                // such as 0.03, leave ShowStep unchanged.
                if (Setting.HorizentalScale >= 0.2)
                    Setting.ShowStep = 10;
                else if (Setting.HorizentalScale == 0.1)
                    Setting.ShowStep = 20;
                else if (Setting.HorizentalScale == 0.05)
                    Setting.ShowStep = 50;
                else if (Setting.HorizentalScale <= 0.02)
                    Setting.ShowStep = Width-5;

                RefreshRequst = 1;
                RefreshScope();
            }
            if (Str == "LPF")
            {
                // The cutoff is divided by the acquisition rate (for example, 1000 / 100000 =
                // 0.01), stored in Setting.HPFcutoff, and passed to the lowpass Filter. The HPF
                // item below stores into LPFcutoff in the same way.
                Setting.HPFcutoff = SettingBarParameters[i].value[SettingBarParameters[i].StateNumber] / Setting.DataAqSampleRate;
                LPF = new Filter(Setting.HPFcutoff, 2, "Lowpass", 0.0);
            }
            if (Str == "HPF")
            {
                Setting.LPFcutoff = SettingBarParameters[i].value[SettingBarParameters[i].StateNumber] / Setting.DataAqSampleRate;
                HPF = new Filter(Setting.LPFcutoff, 2, "Highpass", 0.0);
            }
            if (Str == "Invert")
            {
                Setting.Invert = (int)SettingBarParameters[i].value[SettingBarParameters[i].StateNumber];
                DataChangeReq = 1;
                RefreshRequst = 1;
                RefreshScope();
            }
            if (Str == "Notch")
            {
                Setting.NotchFilterEnable = (int)SettingBarParameters[i].value[SettingBarParameters[i].StateNumber];
                NF = new Filter(0.0);
            }
            if (Str == "Channel")
            {
                // Switches the analysed channel for both the scope and An. In trimming mode, the
                // trial lists are rebuilt and ClickTrialList is cleared, so DataChange goes back
                // to using the enable mask.
                Setting.ChannelNumber = (int)SettingBarParameters[i].value[SettingBarParameters[i].StateNumber];
                An.ChannelNumber = Setting.ChannelNumber;
                if (Setting.ShowMode == 3)
                {
                    Trimming();
                    ClickTrialList = 0;
                }
                DataChangeReq = 1;
                RefreshRequst = 1;
                RefreshScope();
            }
            // Selects the marker that mouse clicks and the wheel edit; a negative value turns
            // editing off, since both handlers test ActiveLine > -1.
            if (Str == "Line")
                An.Setting.ActiveLine = (int)SettingBarParameters[i].value[SettingBarParameters[i].StateNumber];

        }
        /// <summary>
        /// Recounts the trials in TrialFrom..TrialTo that are enabled for the current channel, the
        /// same count DataChange uses as its divisor, without rebuilding DataBuf.
        /// </summary>
        private void DoSetting()
        {
            An.EnabledTrialNumbers = 0;
            for (int i = FileParam.TrialFrom; i <= FileParam.TrialTo; i++)
            {
                if ((FileParam.TrialEnable[i] & (int)Math.Pow(2, An.ChannelNumber)) == (int)Math.Pow(2, An.ChannelNumber))
                {
                    An.EnabledTrialNumbers++;
                }
            }

        }
        /// <summary>
        /// Redraws the whole setting bar into a new bitmap on PB2. The item under MouseX is drawn
        /// red and the rest white. A pending click on the hovered item moves its selection forward
        /// (left) or back (right), and the new value is applied through InitSetting. After a click
        /// the calling thread sleeps 200 ms.
        /// </summary>
        public void ShowSettingBar()
        {
            int i = 0;
            int Length = 0;
            System.Drawing.Bitmap b = new System.Drawing.Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(b);
            System.Drawing.Color TempColor;
            int Change = 0;
            for (i = 0; i < SettingBarParameters.Length; i++)
            {
                string[] SettingBarSplit = SettingBarParameters[i].Text.Split(':');
                string[] SettingBarSplit1 = SettingBarSplit[1].Split(',');
                Length = SettingBarSplit1.Length;
                TempColor = Color.White;
                SettingBarParameters[i].Event = 0;
                if (MouseX > SettingBarParameters[i].XPosition && MouseX < SettingBarParameters[i].XPosition + SettingBarParameters[i].Length)
                {
                    SettingBarParameters[i].Event = 1;
                    TempColor = Color.FromArgb(255, 0, 0);
                    // The "Running Mode" item is locked while RunningStatus is non-zero; other
                    // items always cycle.
                    if (RunningStatus == 0 || SettingBarSplit[0] != "Running Mode")   
                    {
                        if (MouseButton == 1)
                        {
                            SettingBarParameters[i].StateNumber++;
                            // Selections wrap around: with 3 options, a left click on option 2
                            // goes to 0, and a right click on option 0 goes to 2.
                            if (SettingBarParameters[i].StateNumber >= Length)
                                SettingBarParameters[i].StateNumber = 0;
                            Change = 1;
                            MouseButton = 0;
                            Thread.Sleep(200);
                        }
                        if (MouseButton == 2)
                        {
                            SettingBarParameters[i].StateNumber--;
                            if (SettingBarParameters[i].StateNumber < 0)
                                SettingBarParameters[i].StateNumber = Length - 1;
                            Change = 1;
                            MouseButton = 0;
                            Thread.Sleep(200);
                        }
                    }
                    
                    if (Change == 1)
                    {
                        InitSetting(SettingBarSplit[0],i);
                        Change = 0;
                    }
                    
                }
                // Each item shows its label and only the selected option, in a 10-point font at
                // its XPosition.
                g.DrawString(SettingBarSplit[0] + ":" + SettingBarSplit1[SettingBarParameters[i].StateNumber], new System.Drawing.Font("Microsoft Sans Serif", 10), new SolidBrush(TempColor), SettingBarParameters[i].XPosition, 1);
            }
            PB2.Image = b;
            PB2.Refresh();

        }

        /// <summary>
        /// Modes other than 2 get a black background with a dark grey grid every ScopeGrid pixels.
        /// Mode 2 gets a white background, a black signal colour and a scale bar one grid long in
        /// the top-right corner, labelled with time and amplitude per division.
        /// </summary>
        public void DrawScope()
        {
            int i;
            int VerticalGridNumber = 1 + (int)(Width / Setting.ScopeGrid);
            int HorizentalGridNumber = 1 + (int)(Height / Setting.ScopeGrid);
            if (PB1 != null)
            {
                if (Setting.ShowMode != 2)
                {
                    Clear(Color.Black);
                    for (i = 0; i < VerticalGridNumber; i++)
                    {
                        // FromArgb(int) makes a colour with alpha 0, but SetPixel copies only R, G
                        // and B and writes 255 for the fourth byte, so lines appear grey (0x3C,
                        // 0x3C, 0x3C).
                        DrawLine(new Pen(System.Drawing.Color.FromArgb(0x3C3C3C)), i * Setting.ScopeGrid, 0, i * Setting.ScopeGrid, HorizentalGridNumber * Setting.ScopeGrid);
                    }
                    for (i = 0; i < HorizentalGridNumber; i++)
                    {
                        DrawLine(new Pen(Color.FromArgb(0x3C3C3C)), 0, i * Setting.ScopeGrid, VerticalGridNumber * Setting.ScopeGrid, i * Setting.ScopeGrid);
                    }
                }
                else
                {
                    Setting.SignalColor = Color.FromArgb(0, 0, 0);
                    Clear(Color.White);
                    int MarkerX, MarkerY;
                    double Horstp, Verstp;
                    string str = "", str1 = "";
                    MarkerX = Width - 100;
                    MarkerY = 55;
                    Horstp = Setting.HorizentalScale * 1000;
                    Verstp = Setting.VerticalScale * 1000;
                    // Chooses units for the time label: scale 0.5 gives "500 (ms)", scale 2 gives
                    // "2 (S)", and scale 120 gives "2 (min)".
                    if (Horstp < 1000)
                        str = " (ms)";
                    if (Horstp >= 1000 && Horstp < 1000 * 60)
                    {
                        str = " (S)";
                        Horstp = Horstp / 1000;
                    }
                    if (Horstp >= 1000 * 60)
                    {
                        str = " (min)";
                        Horstp = Horstp / (1000 * 60);
                    }
                    // Amplitude label: a vertical scale of 0.2 gives "200 (mv)", and 2 gives "2
                    // (v)".
                    if (Verstp < 1000)
                        str1 = " (mv)";
                    if (Verstp >= 1000)
                    {
                        str1 = " (v)";
                        Verstp = Verstp / 1000;
                    }
                    DrawLine(new Pen(System.Drawing.Color.FromArgb(0x3C3C3C)), MarkerX, Setting.ScopeGrid + 10, MarkerX + Setting.ScopeGrid, Setting.ScopeGrid + 10);
                    DrawLine(new Pen(System.Drawing.Color.FromArgb(0x3C3C3C)), MarkerX, 10, MarkerX, Setting.ScopeGrid + 10);
                    g0.Clear(Color.Black);
                    DrawString2(Convert.ToString(Horstp) + str, Color.Black, MarkerX, 50);
                    DrawString2(Convert.ToString(Verstp) + str1, Color.Black, MarkerX-20, 0);
                  
                   
                }
            }
        }
        /// <summary>
        /// Pushes MainScreen to the screen: a new bitmap from Image() becomes PB1's image, and PB1
        /// repaints at once.
        /// </summary>
        public void Refresh()
        {
            PB1.Image = this.Image();
            PB1.Refresh();
        }
        /// <summary>
        /// Builds a bitmap from MainScreen with LockBits and a single Marshal.Copy. This works
        /// because the 32 bpp stride equals Width * 4, matching MainScreen's row layout;
        /// Format32bppRgb ignores the fourth byte.
        /// </summary>
        public Bitmap Image()
        {
            Bitmap b = new Bitmap(Width, Height, PixelFormat.Format32bppRgb);
            BitmapData bmpData = b.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            IntPtr ptr = bmpData.Scan0;
            Marshal.Copy(MainScreen, 0, bmpData.Scan0, bytes);
            b.UnlockBits(bmpData);
            return b;
        }
        /// <summary>
        /// Writes one pixel in B, G, R, 255 order. Only the whole-buffer range is checked, so
        /// callers clip x to 0..Width-1 themselves, as DrawLine does. With Width 500, the point
        /// (500, 3) would land on (0, 4).
        /// </summary>
        public void SetPixel(System.Drawing.Color color, int x, int y)
        {
            int offset;
            offset = (x * 4) + (y * Width * 4);
            if ((offset + 3) < MainScreen.Length && offset >= 0)
            {
                MainScreen[offset] = color.B;
                MainScreen[offset + 1] = color.G;
                MainScreen[offset + 2] = color.R;
                MainScreen[offset + 3] = 255;

            }
        }
        /// <summary>
        /// Reads a pixel's colour. Past the end of the buffer it returns black.
        /// </summary>
        public Pixel GetPixel(int x, int y)
        {
            Pixel TempPixel;
            int offset;
            TempPixel.Blue = 0;
            TempPixel.Green = 0;
            TempPixel.Red = 0;
            offset = (x * 4) + (y * Width * 4);
            if ((offset + 3) < MainScreen.Length)
            {
                TempPixel.Blue = MainScreen[offset];
                TempPixel.Green = MainScreen[offset + 1];
                TempPixel.Red = MainScreen[offset + 2];

            }
            return TempPixel;
        }
        /// <summary>
        /// Copies column x into a 1000-entry array, filling the first PB1.Height entries; SetLine
        /// writes such a column back.
        /// </summary>
        private Pixel[] GetLine(int x)
        {
            int i;
            Pixel[] TempPixels = new Pixel[1000];
            for (i = 0; i < PB1.Height; i++)
            {
                TempPixels[i] = GetPixel(x, i);
            }
            return TempPixels;
        }
        private void SetLine(int x, Pixel[] pixels)
        {
            int i;
            for (i = 0; i < PB1.Height; i++)
            {
                SetPixel(System.Drawing.Color.FromArgb(pixels[i].Red , pixels[i].Green , pixels[i].Blue),x, i);
            }
        }

        /// <summary>
        /// Draws a line into MainScreen. The endpoints are first pinned inside the frame, not
        /// clipped, so a trace leaving the top runs along row 0. Shallow lines step one x per
        /// column and steep lines step one y per row, so there are no gaps. Horizontal spans run
        /// from x1 up to x2, so callers pass x1 &lt;= x2.
        /// </summary>
        public void DrawLine(Pen pen, int x1, int y1, int x2, int y2)
        {
            if (y1 >= Height) y1 = Height - 1;
            if (y2 >= Height) y2 = Height - 1;
            if (x1 >= Width) x1 = Width - 1;
            if (x2 >= Width) x2 = Width - 1;
            if (y1 < 0) y1 = 0;
            if (y2 < 0) y2 = 0;
            if (x1 < 0) x1 = 0;
            if (x2 < 0) x2 = 0;

            int deltax = x2 - x1;
            int deltay = y2 - y1;
            int x, y;
            int yst = y1;
            int yed = y2;
            // Orders the y range so vertical and steep lines can be walked upward whatever the
            // endpoint order.
            if (y2 < y1)
            {
                yst = y2;
                yed = y1;
            }
            if (y1 >= 0 && y2 >= 0)
            {
                if (deltax == 0)
                {
                    for (y = yst; y <= yed; y++)
                        SetPixel(pen.Color, x1, y);
                }

                if (deltay == 0)
                {
                    for (x = x1; x <= x2; x++)
                        SetPixel(pen.Color, x, y1);
                }
                if (deltay != 0 && deltax != 0)
                {
                    double k = ((double)(deltay)) / deltax;

                    // The shallow case computes y from the slope at each x.
                    if (deltax >= Math.Abs(deltay))
                    {
                        for (x = x1; x <= x2; x++)
                        {
                            y = (int)Math.Round(k * (x - x1) + y1);
                            SetPixel(pen.Color, x, y);
                        }
                    }
                    else
                    {
                        // The steep case computes x from the inverse slope. For example, (0, 0) to
                        // (2, 6) has k = 3 and gives x = 0, 0, 1, 1, 1, 2, 2 for y = 0 to 6.
                        for (y = yst; y <= yed; y++)
                        {
                            x = (int)Math.Round(((y - y1) / k + x1));
                            SetPixel(pen.Color, x, y);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same stepping as DrawLine, but each point only forces the green byte to 255, tinting
        /// what is already there.
        /// </summary>
        public void DrawGreenLine(int x1, int y1, int x2, int y2)
        {
            if (y1 >= Height) y1 = Height - 1;
            if (y2 >= Height) y2 = Height - 1;
            if (x1 >= Width) x1 = Width - 1;
            if (x2 >= Width) x2 = Width - 1;
            if (y1 < 0) y1 = 0;
            if (y2 < 0) y2 = 0;
            if (x1 < 0) x1 = 0;
            if (x2 < 0) x2 = 0;

            int deltax = x2 - x1;
            int deltay = y2 - y1;
            int x, y;
            int yst = y1;
            int yed = y2;
            if (y2 < y1)
            {
                yst = y2;
                yed = y1;
            }
            if (y1 >= 0 && y2 >= 0)
            {
                if (deltax == 0)
                {
                    for (y = yst; y <= yed; y++)
                        SetGreenPixel(x1, y);
                }

                if (deltay == 0)
                {
                    for (x = x1; x <= x2; x++)
                        SetGreenPixel(x, y1);
                }
                if (deltay != 0 && deltax != 0)
                {
                    double k = ((double)(deltay)) / deltax;

                    if (deltax >= Math.Abs(deltay))
                    {
                        for (x = x1; x <= x2; x++)
                        {
                            y = (int)Math.Round(k * (x - x1) + y1);
                            SetGreenPixel(x, y);
                        }
                    }
                    else
                    {
                        for (y = yst; y <= yed; y++)
                        {
                            x = (int)Math.Round(((y - y1) / k + x1));
                            SetGreenPixel(x, y);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same stepping as DrawLine, but each point only forces the red byte to 255.
        /// </summary>
        public void DrawRedLine(int x1, int y1, int x2, int y2)
        {
            if (y1 >= Height) y1 = Height - 1;
            if (y2 >= Height) y2 = Height - 1;
            if (x1 >= Width) x1 = Width - 1;
            if (x2 >= Width) x2 = Width - 1;
            if (y1 < 0) y1 = 0;
            if (y2 < 0) y2 = 0;
            if (x1 < 0) x1 = 0;
            if (x2 < 0) x2 = 0;

            int deltax = x2 - x1;
            int deltay = y2 - y1;
            int x, y;
            int yst = y1;
            int yed = y2;
            if (y2 < y1)
            {
                yst = y2;
                yed = y1;
            }
            if (y1 >= 0 && y2 >= 0)
            {
                if (deltax == 0)
                {
                    for (y = yst; y <= yed; y++)
                        SetRedPixel(x1, y);
                }

                if (deltay == 0)
                {
                    for (x = x1; x <= x2; x++)
                        SetRedPixel(x, y1);
                }
                if (deltay != 0 && deltax != 0)
                {
                    double k = ((double)(deltay)) / deltax;
                    if (deltax >= Math.Abs(deltay))
                    {
                        for (x = x1; x <= x2; x++)
                        {
                            y = (int)Math.Round(k * (x - x1) + y1);
                            SetRedPixel(x, y);
                        }
                    }
                    else
                    {
                        for (y = yst; y <= yed; y++)
                        {
                            x = (int)Math.Round(((y - y1) / k + x1));
                            SetRedPixel(x, y);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets only G to 255 and keeps B and R; a pure red pixel becomes yellow.
        /// </summary>
        public void SetGreenPixel(int x, int y)
        {
            int offset;
            offset = (x * 4) + (y * Width * 4);
            if ((offset + 3) < MainScreen.Length && offset >= 0)
            {
                MainScreen[offset + 1] = 255;
            }
        }
        public void SetRedPixel(int x, int y)
        {
            int offset;
            offset = (x * 4) + (y * Width * 4);
            if ((offset + 3) < MainScreen.Length && offset >= 0)
            {
                MainScreen[offset+2] = 255;
            }
        }



        /// <summary>
        /// Fills every pixel with one colour; k walks the buffer 4 bytes at a time.
        /// </summary>
        public void Clear(System.Drawing.Color color)
        {
            int j, k;
            k = 0;
            for (j = 0; j < Height; j++)
            {
                for (int i = 0; i < Width; i++)
                {
                    MainScreen[k] = color.B;
                    MainScreen[k + 1] = color.G;
                    MainScreen[k + 2] = color.R;
                    MainScreen[k + 3] = 255;
                    k = k + 4;
                }
            }
        }
        /// <summary>
        /// Mode 0 copies MainScreen into BackupScreen; any other mode copies it back. Both buffers
        /// are Width * Height * 4 bytes.
        /// </summary>
        public void BackupResotreScreen(int Mode)
        {
            int i;
            if (Mode == 0)
            {
                for (i = 0; i < Height * Width * 4; i++)
                {
                    BackupScreen[i] = MainScreen[i];
                }
            }
            else
            {
                for (i = 0; i < Height * Width * 4; i++)
                {
                    MainScreen[i] = BackupScreen[i];
                }
            }
        }
        /// <summary>
        /// Streams samples to "&lt;RecordingFileName&gt;.Trace" only while SaveMode is non-zero,
        /// stepping through FileStatus. At 0 it opens the file and moves to 1. At 1 it writes each
        /// sample as a 4-byte int while in range. When FileStatus is set to 2, the next call closes
        /// the file and moves to 3.
        /// </summary>
        public void SaveSignal(int Data, int CurrentTime)
        {

            if (Setting.SaveMode != 0)
            {
                if (Setting.FileStatus == 0)
                {
                    // Create truncates an existing file, so each recording starts from an empty
                    // file.
                    Setting.RecordingFileStream = new System.IO.FileStream(Setting.RecordingFileName + ".Trace", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    Setting.RecordingBinaryWriter = new System.IO.BinaryWriter(Setting.RecordingFileStream);
                    Setting.FileStatus = 1;
                }
                // This is checked right after opening, so the call that opens the file also writes
                // its sample.
                if (Setting.FileStatus == 1)
                {
                    // For example, RecordingTime 10 and SavingSampleRate 10 keep samples 0 to 99
                    // and drop later ones.
                    if (CurrentTime < Setting.RecordingTime * Setting.SavingSampleRate)
                        Setting.RecordingBinaryWriter.Write(Data);
                }
                if (Setting.FileStatus == 2)
                {
                    Setting.RecordingFileStream.Close();
                    Setting.FileStatus = 3;
                }
            }
        }
        /// <summary>
        /// The one repaint path, in effect only after FirstRefresh is set. It rebuilds DataBuf if
        /// requested. It then replots grid, trace and time labels (RefreshRequst 1) or restores the
        /// backup (0). Next it runs the analysis and draws markers, and finally pushes the frame to
        /// PB1.
        /// </summary>
        public void RefreshScope()
        {
            if(FirstRefresh != 0)
            {
            DataChange();
            int i, k;
            if (RefreshRequst == 1)
            {
                DrawScope();
                Setting.MaxSignal = -16777215;
                Setting.MinSignal = 16777215;
                // Samples per pixel: for example, HorizentalScale 0.5 times 200 gives 100. At a
                // SavingSampleRate of 1, the result is divided by 10.
                Setting.HorizentalFinalScale = Setting.HorizentalScale * Setting.HorizentalScale0;
                if (Setting.SavingSampleRate == 1)
                    Setting.HorizentalFinalScale = Setting.HorizentalFinalScale / 10;
                // Plots from index 0 until the recording ends or the column reaches Width. Time is
                // shifted by HorizentalOffset and clamped at 0, so with offset 100, sample 100 is
                // drawn at column 0 and earlier samples pile onto it.
                for (i = 0; i < Setting.RecordingTime * Setting.SavingSampleRate && (Setting.CurrentTime / Setting.HorizentalFinalScale) < Width; i++)
                {
                    Setting.CurrentTime = i - Setting.HorizentalOffset;
                    
                    if (Setting.CurrentTime < 0)
                        Setting.CurrentTime = 0;
                    DrawSignal(DataBuf[i], 0);
                }
                // Reset so the next refresh's loop test starts from column 0.
                Setting.CurrentTime = 0;
                int VerticalGridNumber = 1 + (int)(Width / Setting.ScopeGrid);
                if (Setting.ShowMode != 2)
                {
                    for (i = 0; i < VerticalGridNumber; i = i + 2)
                    {
                        if (Setting.HorizentalScale < 0.5)
                            DrawString(Convert.ToString((double)(Setting.HorizentalScale * 1000 * i * 10 + Setting.HorizentalOffset) / 10) + "ms", Color.FromArgb(0, 255, 0), Setting.ScopeGrid * i, 375);
                        else
                            if (Setting.HorizentalScale >= 0.5 && Setting.HorizentalScale < 60)
                            DrawString(Convert.ToString((double)(Setting.HorizentalScale * i * 10 + Setting.HorizentalOffset) / 10) + "S", Color.FromArgb(0, 255, 0), Setting.ScopeGrid * i, 375);
                        else
                            DrawString(Convert.ToString((double)(Setting.HorizentalScale / 60 * i * 10 + Setting.HorizentalOffset) / 10) + "min", Color.FromArgb(0, 255, 0), Setting.ScopeGrid * i, 375);
                    }
                }

                // Saves the freshly plotted grid and trace, so later marker-only refreshes restore
                // it instead of replotting.
                BackupResotreScreen(0);
            }
            else
                BackupResotreScreen(1);

            if (FirstTime != 1)
            {
                FirstTime = 0;
                // Analysis runs on the current DataBuf at the current offset, and its text goes to
                // the form's box.
                OpenEPSP1.AnalysisTextBox.Text = An.DoAnalysis(Setting.HorizentalOffset, DataBuf);
                OpenEPSP1.AnalysisTextBox.Refresh();
                // Draws the 100 markers of the current analysis mode, indices mode * 100 to mode *
                // 100 + 99, that have Type 0 or 1. Mode 1 covers 100 to 199.
                for (k = An.Setting.mode * 100; k < An.Setting.mode * 100 + 100; k++)
                {
                    if (An.SamplePoint[k].Type < 2)
                        DrawLines(k);
                }
                // For this named analysis in ShowMode 0, a gold line joins the trace values at
                // markers PD and PI, and PG's label is placed near the midpoint height. Marker
                // values serve directly as DataBuf indices, so they must lie within the buffer.
                if (An.Setting.Name == "SB-PS" && Setting.ShowMode == 0)
                {
                    int Y1, Y2;
                    int xs1, xs2;
                    int xs1s, xs2s;
                    int Y;
                    int start, fin;
                    xs1 = (int)((An.SamplePoint[An.PD].n - Setting.HorizentalOffset) / (Setting.HorizentalScale * Setting.HorizentalScale0));
                    xs2 = (int)((An.SamplePoint[An.PI].n - Setting.HorizentalOffset) / (Setting.HorizentalScale * Setting.HorizentalScale0));
                    Y = DataBuf[An.SamplePoint[An.PD].n];
                    // Value to pixels: Y * Gain / (VerticalScale * GraphicVerticalScale0). For
                    // example, Y 1000 with gain 1, scale 1 and factor 131.072 gives 7 pixels above
                    // the baseline.
                    Y1 = (int)(Y * (Setting.Gain[An.ChannelNumber] / (Setting.VerticalScale * Setting.GraphicVerticalScale0[An.ChannelNumber])));
                    Y = DataBuf[An.SamplePoint[An.PI].n];
                    Y2 = (int)(Y * (Setting.Gain[An.ChannelNumber] / (Setting.VerticalScale * Setting.GraphicVerticalScale0[An.ChannelNumber])));
                    DrawLine(new Pen(Color.Gold), xs1, Setting.VerticalOffset - Y1, xs2, Setting.VerticalOffset - Y2);

                    xs1s = (int)(An.SamplePoint[An.PF].n / (Setting.HorizentalScale * Setting.HorizentalScale0));
                    xs2s = (int)(An.SamplePoint[An.PG].n / (Setting.HorizentalScale * Setting.HorizentalScale0));
                    Y = DataBuf[An.SamplePoint[An.PF].n];
                    start = (int)(Y * (Setting.Gain[An.ChannelNumber] / (Setting.VerticalScale * Setting.GraphicVerticalScale0[An.ChannelNumber])));
                    Y = DataBuf[An.SamplePoint[An.PG].n];
                    fin = (int)(Y * (Setting.Gain[An.ChannelNumber] / (Setting.VerticalScale * Setting.GraphicVerticalScale0[An.ChannelNumber])));

                    g0.Clear(Color.Black);
                    g0.DrawString(An.SamplePoint[An.PG].Text, new Font("Microsoft Sans Serif", 8), new SolidBrush(Color.Gold), 0, 0);
                    if (xs1s < PB1.Width)
                    {
                        for (i = 0; i < 30; i++)
                            for (k = 0; k < 13; k++)
                            {
                                Color TempColor = b0.GetPixel(i, k);
                                if (TempColor != System.Drawing.Color.FromArgb(0, 0, 0))
                                    SetPixel(TempColor, xs1s + i + 2, Setting.VerticalOffset - (Y2 + Y1) / 2 + k - 20);
                            }
                    }
                }
            }
            else
            {
                // While FirstTime is 1, the analysis mode and name are reset instead, and no
                // analysis or markers are drawn, until FirstTime is changed, as the right-click
                // handler does.
                An.Setting.mode = 0;
                An.Setting.Name = "Standard Anaysis";
            }
            Refresh();
            }
        }
    }
}
