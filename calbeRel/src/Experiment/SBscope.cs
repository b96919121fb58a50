/*
 * Draws a scrolling oscilloscope trace for one acquisition channel into an in-memory 32-bit pixel
 * buffer and shows it in a picture box, with a strip of clickable parameter labels beneath it.
 * Drawing methods such as DrawSignal and DrawLine write pixels into Screen3, and Image, Refresh
 * and DrawScope copy that buffer into a new bitmap for PB1. LoadSettingBar parses one
 * "Name:label,value,..." entry per call. Once the expected number of entries is loaded,
 * ShowSettingBar draws the strip, and clicks on it step an entry's state and pass the chosen value
 * through InitSetting into Setting, the filters and the shared acquisition state in
 * calbeRel.Program.DataAq. Clicks and wheel turns on the scope move the trigger level lines, and
 * SaveSignal streams samples to a binary file through a small status state machine.
 */
using eBridge;
using calbeRel;
using Experiment;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using static eBridge.Basic;
using Control = System.Windows.Forms.Control;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;

namespace Experiment
{
    public class SBscope
    {
        /// <summary>
        /// Static request flags that InitSetting sets to 1 whenever a stimulator output or polarity
        /// entry changes; nothing in this class clears them.
        /// </summary>
        public static int Stim1OutputSettingReq = 0, Stim2OutputSettingReq = 0;
        public static double OutputRelay1 = 0, OutputRelay2 = 0;
        /// <summary>
        /// Per-scope display, scaling and recording state; InitSetting writes most of it and the
        /// drawing methods read it.
        /// </summary>
        public class Scope_Setting
        {
            /// <summary>
            /// 1 draws a single sweep that stops at the right edge, and 2 wraps the column modulo
            /// the buffer width so the trace sweeps repeatedly. Any other value makes DrawSignal
            /// and DrawECGSignal draw nothing.
            /// </summary>
            public double ShowMode;
            public int SaveChannel;
            /// <summary>
            /// Number of new pixel columns between bitmap refreshes, chosen from the T/D value in
            /// InitSetting (DrawSignal scales it by ScopeSampleRate / 10).
            /// </summary>
            public int ShowStep;
            public Color SignalColor;
            /// <summary>
            /// Pixel row of the zero level. Signals are drawn at VerticalOffset minus their scaled
            /// value, so positive values go up.
            /// </summary>
            public int VerticalOffset;
            public double VerticalScale;
            /// <summary>
            /// Starts at 1 so the vertical scaling is not zero before a Gain entry has been
            /// applied.
            /// </summary>
            public double Gain = 1;
            public uint OutputRelay1;
            public uint OutputRelay2;
            public uint PolarityRelay1;
            public uint PolarityRelay2;
            public double HorizentalScale;
            /// <summary>
            /// Input samples per pixel at HorizentalScale 1, computed as ScopeSampleRate * 1000 /
            /// ScopeGrid; a rate of 10 with a grid of 25 gives 400.
            /// </summary>
            public double HorizentalScale0;
            /// <summary>
            /// Scaled value of the previous sample and the start of the next segment, so
            /// consecutive calls join into one polyline.
            /// </summary>
            public int LastSignal1;
            public int LastSignal2;
            public int LastXA;
            /// <summary>
            /// Counts the new columns drawn since the last bitmap refresh.
            /// </summary>
            public int ShowPointer;
            /// <summary>
            /// Pixel size of one grid division, used for both the grid and the vertical scaling.
            /// </summary>
            public int ScopeGrid;
            public int ScopeSampleRate;
            public int RecordingTime;
            public string RecordingFileName;
            public int DataAqSampleRate;
            public FileStream RecordingFileStream;
            public BinaryWriter RecordingBinaryWriter;
            public int SaveMode;
            /// <summary>
            /// Recording state for SaveSignal: 0 means the file is not open, 1 writing, 2 close
            /// requested, 3 closed.
            /// </summary>
            public int FileStatus;
            public int ChannelNumber;
            public int ScopeDownSample;
            public int CurrentTime;
            public int NotchFilterEnable;
            public int PSTHDownSample;
            public int HeightScope;
            public int WidthScope;
            /// <summary>
            /// Samples per pixel for the four-argument DrawDigitalSignal, computed as
            /// HorizentalScale times HorizentalScale0.
            /// </summary>
            public double HScale;
            /// <summary>
            /// Pixels per input unit for DrawDigitalSignal; it is recomputed whenever V/D or Gain
            /// changes.
            /// </summary>
            public double VScale;



        }
        public Scope_Setting Setting = new Scope_Setting();

        /// <summary>
        /// Filters rebuilt by InitSetting from the LF and HF entries.
        /// </summary>
        public SB_Filter.Filter HPF;
        public SB_Filter.Filter LPF;
        public SB_Filter.Filter RecordingLPF;
        public int olda1;
        public int olda2;
        public int olda3;
        public int olda4;
        /// <summary>
        /// Of these arrays, SBscope0 sizes only Line, to 16 entries.
        /// </summary>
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
        public double HPFcutoff = 0;
        public double LPFcutoff = 0;
        public Analysis_Setting Analysis = new Analysis_Setting();
        public int StartFilter = 0;
        public int WindowsEvent = 0, MouseButton = 0, PB1MouseButton, MouseDelta = 0;
        /// <summary>
        /// One settings bar entry: LoadSettingBar fills it and ShowSettingBar steps it.
        /// </summary>
        public struct SettingBarParam
        {
            /// <summary>
            /// Changed by the mouse wheel in ShowSettingBar when the entry's first label is
            /// "Scroll": by 50 per event, or by 1000 while the right button is held.
            /// </summary>
            public int Scroll;
            /// <summary>
            /// Left pixel edge of the entry in the bar. Hit testing uses XPosition &lt; MouseX &lt;
            /// XPosition + Length, with both bounds strict.
            /// </summary>
            public int XPosition;
            public int Length;
            /// <summary>
            /// Holds "Name:label1,label2,..." once LoadSettingBar has removed the numbers.
            /// </summary>
            public string Text;
            /// <summary>
            /// Numbers paired with the labels, indexed by StateNumber.
            /// </summary>
            public double[] value;
            /// <summary>
            /// Index of the selected label; ShowSettingBar wraps it into the range 0 to label count
            /// - 1.
            /// </summary>
            public int StateNumber;
            /// <summary>
            /// 1 while the mouse was over the entry during the last ShowSettingBar, otherwise 0.
            /// </summary>
            public int Event;
            public int ParameterNumbers;
        }

        /// <summary>
        /// The constructors resize this to ParamNumbers, and LoadSettingBar fills it one index per
        /// call.
        /// </summary>
        public SettingBarParam[] SettingBarParameters = new SettingBarParam[1];

        /// <summary>
        /// Index into the per-channel DataAq arrays Invert, FilterCommand and NF.
        /// </summary>
        private int DaqChannelNumber = 0;
        /// <summary>
        /// ActiveWindow selects which level the mouse moves on PB1: 0 and 1 are Window[0].Level1
        /// and Level2, 2 and 3 are Window[1].Level1 and Level2, and negative values turn editing
        /// off.
        /// </summary>
        public int ActiveWindow, LastXA = 0;
        /// <summary>
        /// Last mouse position over the settings bar, used by ShowSettingBar for hit testing.
        /// </summary>
        public int MouseX, MouseY, SendAudioCommand = 1;


        /// <summary>
        /// Index of the next settings bar entry that LoadSettingBar fills.
        /// </summary>
        public int ParamNumber = 0;







        /// <summary>
        /// Expected entry count. Loading the entry that reaches it triggers the first bar and scope
        /// draw.
        /// </summary>
        public int ParamNumbers1 = 0;


        public static int Run = 0;
        /// <summary>
        /// DrawScope repaints only while RunningStatus is 0 or ClearScope is 0. ClearScope takes
        /// the Mode value and is reset to -1 after each repaint.
        /// </summary>
        public static int RunningStatus = 0, ClearScope = -1;
        /// <summary>
        /// Type 3 has no settings bar, and only type 0 gets dashed level lines in DrawScope.
        /// </summary>
        public int ScopeType = 0;
        /// <summary>
        /// Colour stored per entry by the two-argument LoadSettingBar, indexed by ParamNumber, so
        /// that overload supports at most 50 entries.
        /// </summary>
        public Color[] DefaultColor = new Color[50];

        /// <summary>
        /// Entries 0 to 3 colour Window[0].Level1, Window[0].Level2, Window[1].Level1 and
        /// Window[1].Level2 in that order.
        /// </summary>
        public Color[] LevelColor = new Color[5];

        /// <summary>
        /// Two one-pixel-wide column images, black and dark grey, built only by the PictureBox
        /// constructor.
        /// </summary>
        public System.Drawing.Image[] Anim = new System.Drawing.Image[2];

        public struct Pixel
        {
            public byte Red;
            public byte Green;
            public byte Blue;
        }
        /// <summary>
        /// Four columns of 1000 pixels, allocated by SBscope0.
        /// </summary>
        private Pixel[][] Pixels;
        /// <summary>
        /// Height holds the picture box's pixel width and Width its pixel height; every buffer
        /// index, loop and clamp in this class follows that naming.
        /// </summary>
        public int Height, Width;
        /// <summary>
        /// Frame buffer in B, G, R, A byte order, storing rows of Height pixels one after another,
        /// so pixel (x, y) starts at x*4 + y*Height*4. The bytes field holds its length.
        /// </summary>
        public byte[] Screen3;
        public int bytes;

        /// <summary>
        /// PB1 shows the trace and PB2 shows the settings bar.
        /// </summary>
        private PictureBox PB1;
        private PictureBox PB2;


        /// <summary>
        /// 0 places controls on form1 and 1 places them on TabPage1.
        /// </summary>
        private int PageMode = 0;
        private TabPage TabPage1;
        private Form form1;
        /// <summary>
        /// Removes or adds a control on whichever container PageMode selects.
        /// </summary>
        void RemoveControl(Control control)
        {
            if (PageMode == 0)
                form1.Controls.Remove(control);
            else
                TabPage1.Controls.Remove(control);
        }
        void AddContol(Control control)
        {
            if (PageMode == 0)
                form1.Controls.Add(control);
            else
                TabPage1.Controls.Add(control);
        }

        /// <summary>
        /// Places the scope on a form.
        /// </summary>
        public SBscope(Form frm1, int ParamNumbers, int Type, int L, int W, int X, int Y, int DaqChannelNumber0, int ScopeSampleRate, int DataAqSampleRate)
        {
            PageMode = 0;
            form1 = frm1;
            SBscope0(ParamNumbers, Type, L, W, X, Y, DaqChannelNumber0, ScopeSampleRate, DataAqSampleRate);
        }

        /// <summary>
        /// Places the scope on a tab page.
        /// </summary>
        public SBscope(TabPage Page, int ParamNumbers, int Type, int L, int W, int X, int Y, int DaqChannelNumber0, int ScopeSampleRate, int DataAqSampleRate)
        {
            PageMode = 1;
            TabPage1 = Page;
            SBscope0(ParamNumbers, Type, L, W, X, Y, DaqChannelNumber0, ScopeSampleRate, DataAqSampleRate);
        }

        /// <summary>
        /// Sets the channel's DataAq Invert to 1 and its FilterCommand to 1, adds PB1 at (X, Y)
        /// with size L by W and, unless Type is 3, adds a PB2 20 pixels high one pixel below it.
        /// With Type 3, PB2 stays null, so ShowSettingBar and the PB2 handlers must not run.
        /// </summary>
        void SBscope0(int ParamNumbers, int Type, int L, int W, int X, int Y, int DaqChannelNumber0, int ScopeSampleRate, int DataAqSampleRate)
        {
            DaqChannelNumber = DaqChannelNumber0;
            calbeRel.Program.DataAq.Invert[DaqChannelNumber] = 1;
            calbeRel.Program.DataAq.FilterCommand[DaqChannelNumber] = 1;
            ScopeType = Type;
            PictureBox PictureBox1 = new PictureBox();
            PictureBox1.BackColor = Color.Black;
            PictureBox1.Location = new Point(X, Y);
            PictureBox1.Size = new Size(L, W);
            PictureBox1.TabStop = false;
            AddContol(PictureBox1);
            if (Type != 3)
            {
                PictureBox PictureBox2 = new PictureBox();
                PictureBox2.BackColor = Color.Black;
                PictureBox2.Location = new Point(X, Y + W + 1);
                PictureBox2.Size = new Size(L, 20);
                PictureBox2.TabStop = false;
                AddContol(PictureBox2);
                PB2 = PictureBox2;
            }
            Setting.ScopeGrid = 25;
            Setting.ScopeSampleRate = ScopeSampleRate;
            Setting.DataAqSampleRate = DataAqSampleRate;
            Setting.HorizentalScale0 = Setting.ScopeSampleRate * 1000d / Setting.ScopeGrid;
            PB1 = PictureBox1;
            // The swapped naming makes Height the horizontal pixel count and Width the vertical
            // one.
            Height = PB1.Width;
            Width = PB1.Height;
            // Rounds the vertical middle up to a grid line: with Width 210 and a grid of 25,
            // ceil(4.2) = 5, so the offset is 125.
            Setting.VerticalOffset = Setting.ScopeGrid * (int)Math.Ceiling((double)Width / Setting.ScopeGrid / 2);
            // Four bytes per pixel, matching the Format32bppRgb bitmap that Image builds.
            bytes = Height * Width * 4;
            Screen3 = new byte[bytes];
            PB1.MouseLeave += new System.EventHandler(this.PB1MouseLeave);
            PB1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PB1MouseDown);
            PB1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.PB1MouseWheel);
            PB1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PB1MouseUp);
            if (Type != 3)
            {
                PB2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PB2MouseMove);
                PB2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PB2MouseDown);
                PB2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PB2MouseUp);
                PB2.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.PB2MouseWheel);
                PB2.MouseLeave += new System.EventHandler(this.PB2MouseLeave);
            }
            ParamNumbers1 = ParamNumbers;
            // Must be sized before the first LoadSettingBar call indexes it.
            Array.Resize(ref SettingBarParameters, ParamNumbers1);
            Array.Resize(ref Analysis.Line, 16);
            // Recording stays off with the file closed until a caller sets SaveMode,
            // RecordingFileName and RecordingTime.
            Setting.FileStatus = 0;
            Setting.SaveMode = 0;
            Array.Resize(ref Pixels, 4);
            for (int Z = 0; Z < 4; Z++)
                Array.Resize(ref Pixels[Z], 1000);
            Analysis.BackupPointer = 0;
            Setting.PSTHDownSample = 50;
            Setting.ScopeDownSample = 5;
            Setting.HorizentalScale0 = Setting.ScopeSampleRate * 1000d / Setting.ScopeGrid;
        }

        /// <summary>
        /// Builds only a settings bar around an existing picture box. No PB1 is created, so
        /// DrawScope, DrawDigitalScope and eSorterDrawDigitalScope draw nothing, and the other PB1
        /// drawing paths must not be used.
        /// </summary>
        public SBscope(PictureBox PictureBox2, int ParamNumbers)
        {
            Setting.DataAqSampleRate = 50000;
            Setting.HorizentalScale0 = Setting.ScopeSampleRate * 1000d / Setting.ScopeGrid;
            PB2 = PictureBox2;
            // Here Height and Width come from PB2, so the buffer and the bar bitmap match that
            // box.
            Height = PB2.Width;
            Width = PB2.Height;
            Bitmap bmp1;
            Stream stream;
            // Builds a one-pixel-wide, Height-tall bitmap, filled black for Anim[0] and dark grey
            // for Anim[1].
            bmp1 = new Bitmap(1, Height);
            for (int i = 0; i < Height; i++) bmp1.SetPixel(0, i, Color.FromArgb(0, 0, 0));
            stream = new MemoryStream();
            bmp1.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[0] = System.Drawing.Image.FromStream(stream);
            for (int i = 0; i < Height; i++) bmp1.SetPixel(0, i, Color.FromArgb(60, 60, 60));
            stream = new MemoryStream();
            bmp1.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[1] = System.Drawing.Image.FromStream(stream);
            bytes = Height * Width * 4;
            Screen3 = new byte[bytes];
            ParamNumbers1 = ParamNumbers;
            PB2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PB2MouseMove);
            PB2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PB2MouseDown);
            PB2.MouseLeave += new System.EventHandler(this.PB2MouseLeave);
            PB2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PB2MouseUp);
            Array.Resize(ref SettingBarParameters, ParamNumbers1);
            Setting.FileStatus = 0;
            Setting.SaveMode = 0;
        }
        /// <summary>
        /// Disposes both picture boxes only when SN is below 4; otherwise nothing happens.
        /// </summary>
        public void Remove(int SN)
        {
            if (SN < 4)
            {
                PB1.Dispose();
                PB2.Dispose();
            }

        }

        private void MouseEnter(object sender, EventArgs e)
        {

        }

        private void MouseEnter2(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Records the held button for the wheel handler and, on a left click, moves the level that
        /// ActiveWindow selects to the clicked height.
        /// </summary>
        private void PB1MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                PB1MouseButton = 1;
            if (e.Button == MouseButtons.Right)
                PB1MouseButton = 2;
            if (e.Button == MouseButtons.Left)
            {
                if (ActiveWindow > -1)
                {
                    // Inverts the drawing scale: with VerticalOffset 100, a click at Y 50,
                    // VerticalScale 2, VerticalScale0[0] 100, Gain 1 and grid 25, the level is 50
                    // * 200 / 25 = 400.
                    int level = (int)((Setting.VerticalOffset - e.Y) * (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[0]) / (Setting.Gain * Setting.ScopeGrid));
                    if (ActiveWindow == 0)
                        calbeRel.Program.DataAq.Window[0].Level1 = level;
                    if (ActiveWindow == 1)
                        calbeRel.Program.DataAq.Window[0].Level2 = level;
                    if (ActiveWindow == 2)
                        calbeRel.Program.DataAq.Window[1].Level1 = level;
                    if (ActiveWindow == 3)
                        calbeRel.Program.DataAq.Window[1].Level2 = level;
                    // DrawScope repaints only while stopped or when a clear is pending.
                    DrawScope();
                }
            }
        }

        /// <summary>
        /// Steps the selected level by 10 per wheel event, or by 50 while the right button is held
        /// on PB1. Only the sign of Delta is used, not its size.
        /// </summary>
        private void PB1MouseWheel(object sender, MouseEventArgs e)
        {
            if (ActiveWindow > -1)
            {
                int Scale = 10;
                if (PB1MouseButton == 2)
                    Scale = 50;
                int level = (int)((Setting.VerticalOffset - Math.Abs(e.Delta)) * (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[0]) / (Setting.Gain * Setting.ScopeGrid));
                // Windows 0 and 1 belong to DataAq.Window[0], and windows 2 and 3 to Window[1].
                int DisplayChannel1 = 0;
                if (ActiveWindow == 0 || ActiveWindow == 1) DisplayChannel1 = 0;
                if (ActiveWindow == 2 || ActiveWindow == 3) DisplayChannel1 = 1;
                if (ActiveWindow == 0 || ActiveWindow == 2)
                {
                    if (e.Delta > 0) calbeRel.Program.DataAq.Window[DisplayChannel1].Level1 += Scale;
                    if (e.Delta < 0) calbeRel.Program.DataAq.Window[DisplayChannel1].Level1 -= Scale;
                }
                if (ActiveWindow == 1 || ActiveWindow == 3)
                {
                    if (e.Delta > 0) calbeRel.Program.DataAq.Window[DisplayChannel1].Level2 += Scale;
                    if (e.Delta < 0) calbeRel.Program.DataAq.Window[DisplayChannel1].Level2 -= Scale;
                }
                DrawScope();
            }
        }
        private void PB2MouseWheel(object sender, MouseEventArgs e)
        {
            if (ActiveWindow > -1)
            {

            }
        }

        /// <summary>
        /// Plots one sample as a segment from the previous one. When the sample starts a new pixel
        /// column, it erases ahead of the trace, redraws the grid dots, refreshes PB1 every so many
        /// columns and draws dashed level lines. Callers set Setting.CurrentTime before each call;
        /// a CurrentTime of 0 restarts the refresh counter.
        /// </summary>
        public void DrawSignal(int SignalIn, int ChannelNumber, int Mark)
        {
            int Signal = 0;
            // With HorizentalScale 0.5 and HorizentalScale0 400 there are 200 samples per pixel,
            // so a CurrentTime of 1000 gives x1 = 5 and x2 = 1001 / 200 = 5.
            int x1 = (int)(Setting.CurrentTime / (Setting.HorizentalScale * Setting.HorizentalScale0));
            int x2 = (int)((Setting.CurrentTime + 1) / (Setting.HorizentalScale * Setting.HorizentalScale0));
            if (Setting.CurrentTime == 0) Setting.ShowPointer = 0;

            // The && binds tighter than ||, so mode 2 always draws and mode 1 draws only while x1
            // is left of the edge.
            if (Setting.ShowMode == 2 || Setting.ShowMode == 1 && x1 < Height)
            {
                if (Setting.ShowMode == 2)
                {
                    x1 %= Height;
                    x2 %= Height;
                }
                // Mark 1 draws a white tick across the top 20 rows.
                if (Mark == 1)
                {
                    DrawLine(new Pen(Color.White), x1, 0, x2, 20);
                }
                if (x1 < Height)
                {
                    // After wrapping at the right edge, x2 can be 0 while x1 is Height - 1. That
                    // segment is skipped and LastSignal1 keeps its old value.
                    if (x2 >= x1)
                    {
                        // With Gain 1, grid 25, VerticalScale 2 and VerticalScale0 100, the scale
                        // is 0.125 pixels per unit, so an input of 400 is drawn 50 pixels above
                        // the offset; an Invert of -1 flips it.
                        Signal = calbeRel.Program.DataAq.Invert[DaqChannelNumber] * (int)(SignalIn * (Setting.Gain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[ChannelNumber])));

                        DrawLine(new Pen(Setting.SignalColor), x1, Setting.VerticalOffset - Setting.LastSignal1, x2, Setting.VerticalOffset - Signal);
                        Setting.LastSignal1 = Signal;
                    }
                }
                // Column work runs only once per new column, however many samples map to it.
                if (LastXA != x1)
                {
                    Setting.ShowPointer++;
                    // Integer threshold: ShowStep 10 with ScopeSampleRate 10 refreshes every 10
                    // new columns.
                    if (Setting.ShowPointer >= Setting.ShowStep * Setting.ScopeSampleRate / 10)
                    {
                        System.Drawing.Image oldImage = PB1.Image;
                        PB1.Image = Image();
                        // Disposes the replaced bitmap so each refresh does not hold on to the
                        // previous frame.
                        if (oldImage != null) oldImage.Dispose();
                        PB1.Refresh();
                        Setting.ShowPointer = 0;
                    }

                    // Blanks the column two pixels ahead, wiping the previous sweep just before
                    // the trace reaches it.
                    DrawLine(new Pen(Color.Black), x1 + 2, 0, x1 + 2, Width);

                    // Restores the grid dot on each grid row of the current column.
                    for (int i = 0; i < Width / Setting.ScopeGrid; i++)
                        SetPixel(Color.FromArgb(60, 60, 60), x1, i * Setting.ScopeGrid);

                    // When x1 is 23 with a grid of 25, the erased column x1 + 2 is a grid column,
                    // so it is repainted grey.
                    if (x1 % Setting.ScopeGrid == Setting.ScopeGrid - 2)
                    {
                        DrawLine(new Pen(Color.FromArgb(60, 60, 60)), x1 + 2, 0, x1 + 2, Width);
                    }
                    // At the start of a sweep the first three columns are cleared, because erasing
                    // ahead never reaches columns 0 to 2.
                    if (x1 == 0)
                    {
                        DrawLine(new Pen(Color.Black), 0, 0, 0, Width);
                        DrawLine(new Pen(Color.Black), 1, 0, 1, Width);
                        DrawLine(new Pen(Color.Black), 2, 0, 2, Width);

                    }
                }
                LastXA = x1;

                // In SpikeSorter mode only Window[0].Level1 is marked, with a 3-pixel dash every 8
                // columns.
                if (calbeRelMode == calbeRelModes.SpikeSorter)
                {
                    int WindowLevel1 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[0].Level1 * (Setting.Gain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[ChannelNumber])));

                    if (x1 % 8 == 0) DrawLine(new Pen(LevelColor[0]), x1, WindowLevel1, x1 + 2, WindowLevel1);
                }

                // The four levels use the phases 0, 2, 4 and 6 modulo 8, so their 3-pixel dashes
                // interleave without covering each other.
                if (calbeRelMode == calbeRelModes.ShuttleBox || calbeRelMode == calbeRelModes.ShuttleBoxTwoSpout)
                {
                    int WindowLevel1 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[0].Level1 * (Setting.Gain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[ChannelNumber])));
                    if (x1 % 8 == 0) DrawLine(new Pen(LevelColor[0]), x1, WindowLevel1, x1 + 2, WindowLevel1);

                    if (calbeRelMode != calbeRelModes.SpikeSorter)
                    {
                        int WindowLevel2 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[0].Level2 * (Setting.Gain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[ChannelNumber])));
                        int Threshold1 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[1].Level1 * (Setting.Gain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[ChannelNumber])));
                        int Threshold2 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[1].Level2 * (Setting.Gain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[ChannelNumber])));
                        if (x1 % 8 == 2) DrawLine(new Pen(LevelColor[1]), x1, WindowLevel2, x1 + 2, WindowLevel2);
                        if (x1 % 8 == 4) DrawLine(new Pen(LevelColor[2]), x1, Threshold1, x1 + 2, Threshold1);
                        if (x1 % 8 == 6) DrawLine(new Pen(LevelColor[3]), x1, Threshold2, x1 + 2, Threshold2);
                    }
                }
            }
        }

        /// <summary>
        /// Sweeps like DrawSignal but in green, choosing the input by ActiveWindow: 0 uses
        /// SignalIn1, -1 uses SignalIn2, and any other value draws at zero. It uses channel 0
        /// scaling, applies no Invert, and refreshes every ShowStep columns without scaling by the
        /// sample rate.
        /// </summary>
        public void DrawECGSignal(int SignalIn1, int SignalIn2, int Mark)
        {
            int Signal = 0;
            int x1 = (int)(Setting.CurrentTime / (Setting.HorizentalScale * Setting.HorizentalScale0));
            int x2 = (int)((Setting.CurrentTime + 1) / (Setting.HorizentalScale * Setting.HorizentalScale0));
            if (Setting.CurrentTime == 0) Setting.ShowPointer = 0;

            if (Setting.ShowMode == 2 || Setting.ShowMode == 1 && x1 < Height)
            {
                if (Setting.ShowMode == 2)
                {
                    x1 %= Height;
                    x2 %= Height;
                }
                if (Mark == 1)
                {
                    DrawLine(new Pen(Color.White), x1, 0, x2, 20);
                }
                if (x1 < Height)
                {
                    if (x2 >= x1)
                    {
                        if (ActiveWindow == 0) Signal = (int)(SignalIn1 * (Setting.Gain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[0])));
                        if (ActiveWindow == -1) Signal = (int)(SignalIn2 * (Setting.Gain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[0])));

                        DrawLine(new Pen(Color.Green), x1, Setting.VerticalOffset - Setting.LastSignal1, x2, Setting.VerticalOffset - Signal);
                        Setting.LastSignal1 = Signal;
                    }
                }
                if (LastXA != x1)
                {
                    Setting.ShowPointer++;
                    if (Setting.ShowPointer >= Setting.ShowStep)
                    {
                        PB1.Image = Image();
                        PB1.Refresh();
                        Setting.ShowPointer = 0;
                    }

                    DrawLine(new Pen(Color.Black), x1 + 2, 0, x1 + 2, Width);

                    for (int i = 0; i < Width / Setting.ScopeGrid; i++)
                        SetPixel(Color.FromArgb(60, 60, 60), x1, i * Setting.ScopeGrid);

                    if (x1 % Setting.ScopeGrid == Setting.ScopeGrid - 2)
                    {
                        DrawLine(new Pen(Color.FromArgb(60, 60, 60)), x1 + 2, 0, x1 + 2, Width);
                    }
                    if (x1 == 0)
                    {
                        DrawLine(new Pen(Color.Black), 0, 0, 0, Width);
                        DrawLine(new Pen(Color.Black), 1, 0, 1, Width);
                        DrawLine(new Pen(Color.Black), 2, 0, 2, Width);

                    }
                }
                LastXA = x1;

                if (ActiveWindow == 0)
                {
                    // Marks Window[0].Level1 with one pixel per call, clamped to the visible rows.
                    int WindowLevel1 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[0].Level1 * (Setting.Gain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[0])));
                    if (x1 < 0) x1 = 0;
                    if (WindowLevel1 < 0) WindowLevel1 = 0;
                    if (WindowLevel1 >= Width) WindowLevel1 = Width - 1;
                    SetPixel(LevelColor[0], x1, WindowLevel1);
                }
            }
        }

        /// <summary>
        /// Draws one segment at sample index x with no sweep, erase or refresh logic, scaled by
        /// DataAq.DigitalGain rather than Setting.Gain; the caller must call Refresh to show it.
        /// </summary>
        public void DrawDigitalSignal0(int SignalIn, int x, int ChannelNumber, System.Drawing.Color color)
        {
            int Signal = 0;
            int x1 = (int)(x / (Setting.HorizentalScale * Setting.HorizentalScale0));
            int x2 = (int)((x + 1) / (Setting.HorizentalScale * Setting.HorizentalScale0));

            Signal = (int)(SignalIn * (calbeRel.Program.DataAq.DigitalGain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[ChannelNumber])));

            DrawLine(new Pen(color), x1, Setting.VerticalOffset - Setting.LastSignal1, x2, Setting.VerticalOffset - Signal);
            Setting.LastSignal1 = Signal;
            LastXA = x1;
        }

        /// <summary>
        /// Like DrawDigitalSignal0, but the caller supplies samples per pixel and pixels per unit;
        /// an HScale of 200 puts samples 0 to 199 in column 0.
        /// </summary>
        public void DrawDigitalSignal(int SignalIn, int x, int ChannelNumber, System.Drawing.Color color, double HScale, double VScale)
        {
            int Signal = 0;
            int x1 = (int)(x / HScale);
            int x2 = (int)((x + 1) / HScale);

            Signal = (int)(SignalIn * VScale);

            DrawLine(new Pen(color), x1, Setting.VerticalOffset - Setting.LastSignal1, x2, Setting.VerticalOffset - Signal);
            Setting.LastSignal1 = Signal;
            LastXA = x1;
        }

        /// <summary>
        /// Uses Setting.HScale and VScale. It draws only when sample x ends a column (x2 &gt; x1),
        /// giving one segment per column, and stops five columns before the right edge.
        /// </summary>
        public void DrawDigitalSignal(int SignalIn, int x, int ChannelNumber, System.Drawing.Color color)
        {
            int Signal = 0;
            int x1 = (int)(x / Setting.HScale);
            int x2 = (int)((x + 1) / Setting.HScale);
            if (x2 > x1)
                if (x1 < Height - 5)
                {
                    Signal = (int)(SignalIn * Setting.VScale);
                    DrawLine(new Pen(color), x1, Setting.VerticalOffset - Setting.LastSignal1, x2, Setting.VerticalOffset - Signal);
                    Setting.LastSignal1 = Signal;
                }
            LastXA = x1;
        }

        /// <summary>
        /// The expected format is "Name:label,value,label,value,...". Even-indexed fields are
        /// display labels and odd-indexed fields are numbers parsed with the invariant culture. A
        /// text without ':' throws. A trailing label without a value is kept as a state but gets no
        /// entry in value, so selecting it throws.
        /// </summary>
        public void LoadSettingBar(string Text)
        {
            // "Gain:x1,1,x2,2" becomes Text "Gain:x1,x2" and value {1, 2}.
            SettingBarParameters[ParamNumber].Text = Text;
            string[] lines1 = SettingBarParameters[ParamNumber].Text.Split(':');
            // Only the part between the first and second ':' is read.
            string fine = lines1[1];
            string[] reads = fine.Split(',');
            int num = reads.Length;

            SettingBarParameters[ParamNumber].Text = lines1[0] + ":";
            // Integer division drops the last label's value when the field count is odd.
            Array.Resize(ref SettingBarParameters[ParamNumber].value, num / 2);
            for (int i = 0; i < num; i++)
            {
                if (i % 2 == 0)
                {
                    if (i != 0) SettingBarParameters[ParamNumber].Text += ",";
                    SettingBarParameters[ParamNumber].Text += reads[i];
                }
                else
                    SettingBarParameters[ParamNumber].value[i / 2] = Convert.ToDouble(reads[i], CultureInfo.InvariantCulture);
            }
            // Splits the rebuilt text again to measure the labels for the entry's width.
            reads = SettingBarParameters[ParamNumber].Text.Split(',');
            num = reads.Length;
            int n = 0;
            for (int i = 0; i < num; i++)
            {
                if (reads[i].Length > n)
                    n = reads[i].Length;
            }
            // Estimates 4 pixels per character of the longest label plus the name: "Gain" with
            // "x1" gives (2 + 4) * 4 = 24.
            SettingBarParameters[ParamNumber].Length = (n + lines1[0].Length) * 4;
            // Each entry starts 10 pixels after the previous one ends and the first starts at 5,
            // so entries must be loaded in display order.
            if (ParamNumber > 0)
                SettingBarParameters[ParamNumber].XPosition = SettingBarParameters[ParamNumber - 1].XPosition + SettingBarParameters[ParamNumber - 1].Length + 10;
            else
                SettingBarParameters[ParamNumber].XPosition = 5;
            SettingBarParameters[ParamNumber].ParameterNumbers = num;
            // Keeps a previously selected state when an entry is reloaded with at least as many
            // labels; otherwise it resets to 0.
            if (SettingBarParameters[ParamNumber].StateNumber >= SettingBarParameters[ParamNumber].ParameterNumbers) SettingBarParameters[ParamNumber].StateNumber = 0;
            // Applies the selected value at once, so Setting is valid before the bar is shown.
            InitSetting(lines1[0], ParamNumber);
            ParamNumber++;
            // More calls than ParamNumbers1 would index past the end of SettingBarParameters.
            if (ParamNumber == ParamNumbers1)
            {
                ShowSettingBar();
                DrawScope();
            }
        }

        /// <summary>
        /// Parses and applies like the one-argument overload, but also stores the colour and places
        /// entries directly after each other without the 10-pixel gap.
        /// </summary>
        public void LoadSettingBar(string Text, Color Color1)
        {
            DefaultColor[ParamNumber] = Color1;
            SettingBarParameters[ParamNumber].Text = Text;
            string[] lines1 = SettingBarParameters[ParamNumber].Text.Split(':');
            string fine = lines1[1];
            string[] reads = fine.Split(',');
            int num = reads.Length;

            SettingBarParameters[ParamNumber].Text = lines1[0] + ":";
            Array.Resize(ref SettingBarParameters[ParamNumber].value, num / 2);
            for (int i = 0; i < num; i++)
            {
                if (i % 2 == 0)
                {
                    if (i != 0) SettingBarParameters[ParamNumber].Text += ",";
                    SettingBarParameters[ParamNumber].Text += reads[i];
                }
                else
                    SettingBarParameters[ParamNumber].value[i / 2] = Convert.ToDouble(reads[i], CultureInfo.InvariantCulture);
            }
            reads = SettingBarParameters[ParamNumber].Text.Split(',');
            num = reads.Length;
            int n = 0;
            for (int i = 0; i < num; i++)
            {
                if (reads[i].Length > n)
                    n = reads[i].Length;
            }
            SettingBarParameters[ParamNumber].Length = (n + lines1[0].Length) * 4;
            if (ParamNumber > 0)
                SettingBarParameters[ParamNumber].XPosition = SettingBarParameters[ParamNumber - 1].XPosition + SettingBarParameters[ParamNumber - 1].Length;
            else
                SettingBarParameters[ParamNumber].XPosition = 5;
            SettingBarParameters[ParamNumber].ParameterNumbers = num;
            if (SettingBarParameters[ParamNumber].StateNumber >= SettingBarParameters[ParamNumber].ParameterNumbers) SettingBarParameters[ParamNumber].StateNumber = 0;
            InitSetting(lines1[0], ParamNumber);
            ParamNumber++;
            if (ParamNumber == ParamNumbers1)
            {
                ShowSettingBar();
                DrawScope();
            }
        }
        /// <summary>
        /// Parses, lays out and applies an entry the same way as the one-argument LoadSettingBar.
        /// </summary>
        public void NCLoadSettingBar(string Text)
        {
            SettingBarParameters[ParamNumber].Text = Text;
            string[] lines1 = SettingBarParameters[ParamNumber].Text.Split(':');
            string fine = lines1[1];
            string[] reads = fine.Split(',');
            int num = reads.Length;

            SettingBarParameters[ParamNumber].Text = lines1[0] + ":";
            Array.Resize(ref SettingBarParameters[ParamNumber].value, num / 2);
            for (int i = 0; i < num; i++)
            {
                if (i % 2 == 0)
                {
                    if (i != 0) SettingBarParameters[ParamNumber].Text += ",";
                    SettingBarParameters[ParamNumber].Text += reads[i];
                }
                else
                    SettingBarParameters[ParamNumber].value[i / 2] = Convert.ToDouble(reads[i], CultureInfo.InvariantCulture);
            }
            reads = SettingBarParameters[ParamNumber].Text.Split(',');
            num = reads.Length;
            int n = 0;
            for (int i = 0; i < num; i++)
            {
                if (reads[i].Length > n)
                    n = reads[i].Length;
            }
            SettingBarParameters[ParamNumber].Length = (n + lines1[0].Length) * 4;
            if (ParamNumber > 0)
                SettingBarParameters[ParamNumber].XPosition = SettingBarParameters[ParamNumber - 1].XPosition + SettingBarParameters[ParamNumber - 1].Length + 10;
            else
                SettingBarParameters[ParamNumber].XPosition = 5;
            SettingBarParameters[ParamNumber].ParameterNumbers = num;
            if (SettingBarParameters[ParamNumber].StateNumber >= SettingBarParameters[ParamNumber].ParameterNumbers) SettingBarParameters[ParamNumber].StateNumber = 0;
            InitSetting(lines1[0], ParamNumber);
            ParamNumber++;
            if (ParamNumber == ParamNumbers1)
            {
                ShowSettingBar();
                DrawScope();
            }
        }
        /// <summary>
        /// Stores the button and position, then lets ShowSettingBar step the entry under the
        /// cursor.
        /// </summary>
        public void PB2MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                MouseButton = 1;
            if (e.Button == MouseButtons.Right)
                MouseButton = 2;
            MouseX = e.X;
            MouseY = e.Y;
            MouseDelta = e.Delta;
            ShowSettingBar();
        }

        /// <summary>
        /// Releasing the button returns the wheel step on PB1 to 10.
        /// </summary>
        public void PB1MouseUp(object sender, MouseEventArgs e)
        {
            PB1MouseButton = 0;
        }

        public void PB2MouseUp(object sender, MouseEventArgs e)
        {
            MouseButton = 0;
        }
        /// <summary>
        /// Redraws the bar on every move so the entry under the cursor is highlighted.
        /// </summary>
        public void PB2MouseMove(object sender, MouseEventArgs e)
        {
            WindowsEvent = 10;
            MouseX = e.X;
            MouseY = e.Y;
            ShowSettingBar();
        }
        public void PB1MouseLeave(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Setting MouseX to 0 puts it left of every entry, since each XPosition is at least 5, so
        /// the redraw leaves nothing highlighted.
        /// </summary>
        public void PB2MouseLeave(object sender, EventArgs e)
        {
            WindowsEvent = 30;
            MouseX = 0;
            MouseY = 0;
            ShowSettingBar();
        }
        /// <summary>
        /// Does the same as PB2MouseDown except that it does not copy the wheel delta.
        /// </summary>
        public void MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                MouseButton = 1;
            if (e.Button == MouseButtons.Right)
                MouseButton = 2;
            MouseX = e.X;
            MouseY = e.Y;
            ShowSettingBar();
        }
        /// <summary>
        /// Records the position only; the bar is not redrawn until ShowSettingBar runs.
        /// </summary>
        public void MouseMove(object sender, MouseEventArgs e)
        {
            WindowsEvent = 10;
            MouseX = e.X;
            MouseY = e.Y;
        }

        /// <summary>
        /// Applies the selected value of entry ParamNumber according to its name; names not listed
        /// change nothing. Both LoadSettingBar and ShowSettingBar call it, the latter after a click
        /// changes a state.
        /// </summary>
        public void InitSetting(string Str, int ParamNumber)
        {
            int i = ParamNumber;
            if (Str == "V/D")
            {
                Setting.VerticalScale = SettingBarParameters[i].value[SettingBarParameters[i].StateNumber];
                // VScale depends on both VerticalScale and DigitalGain, so this branch and the
                // Gain branch both recompute it.
                Setting.VScale = (calbeRel.Program.DataAq.DigitalGain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[Setting.ChannelNumber]));

            }
            else if (Str == "T/D")
            {
                Setting.HorizentalScale = SettingBarParameters[i].value[SettingBarParameters[i].StateNumber];
                // The comparisons are exact: a value between 0.02 and 0.2 other than 0.1 or 0.05
                // leaves ShowStep unchanged.
                if (Setting.HorizentalScale >= 0.2) Setting.ShowStep = 10;
                else if (Setting.HorizentalScale == 0.1) Setting.ShowStep = 20;
                else if (Setting.HorizentalScale == 0.05) Setting.ShowStep = 50;
                else if (Setting.HorizentalScale <= 0.02) Setting.ShowStep = 1000;
                // With 0.5 and 400 this gives 200 samples per pixel.
                Setting.HScale = Setting.HorizentalScale * Setting.HorizentalScale0;
                // Restarting the counter keeps the first refresh at the new pace aligned.
                Setting.ShowPointer = 0;
                if (RunningStatus == 0)
                    DrawScope();
            }
            else if (Str == "Gain")
            {
                Setting.Gain = SettingBarParameters[i].value[SettingBarParameters[i].StateNumber];
                // Also published to DataAq.DigitalGain, which DrawDigitalSignal0 and
                // DrawDigitalScope read.
                calbeRel.Program.DataAq.DigitalGain = Setting.Gain;
                Setting.VScale = (calbeRel.Program.DataAq.DigitalGain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[Setting.ChannelNumber]));
            }
            else if (Str == "HF")
            {
                // The cutoff is expressed as a fraction of the acquisition rate: 3000 with a rate
                // of 30000 gives 0.1.
                LPFcutoff = SettingBarParameters[i].value[SettingBarParameters[i].StateNumber] / Setting.DataAqSampleRate;
                LPF = new SB_Filter.Filter(LPFcutoff, 2, "Lowpass", 0d);
                // Flags the channel in DataAq after its filter settings change.
                calbeRel.Program.DataAq.FilterCommand[DaqChannelNumber] = 1;
            }
            else if (Str == "LF")
            {
                HPFcutoff = SettingBarParameters[i].value[SettingBarParameters[i].StateNumber] / Setting.DataAqSampleRate;
                HPF = new SB_Filter.Filter(HPFcutoff, 2, "Highpass", 0d);
                calbeRel.Program.DataAq.FilterCommand[DaqChannelNumber] = 1;
            }
            else if (Str == "Invert")
            {
                // DrawSignal multiplies each sample by this, so -1 flips the trace.
                calbeRel.Program.DataAq.Invert[DaqChannelNumber] = (int)(SettingBarParameters[i].value[SettingBarParameters[i].StateNumber]);
            }
            else if (Str == "Notch")
            {
                Setting.NotchFilterEnable = (int)(SettingBarParameters[i].value[SettingBarParameters[i].StateNumber]);
                calbeRel.Program.DataAq.NF[DaqChannelNumber] = new SB_Filter.Filter(0d);
            }
            else if (Str == "Mode")
            {
                // DrawScope also repaints during a run when ClearScope is 0.
                Setting.ShowMode = SettingBarParameters[i].value[SettingBarParameters[i].StateNumber];
                ClearScope = (int)Setting.ShowMode;
            }
            else if (Str == "Channel")
                Setting.ChannelNumber = (int)(SettingBarParameters[i].value[SettingBarParameters[i].StateNumber]);
            else if (Str == "Audio")
                DataAcquisition.Audio1.AudioMode = (int)(SettingBarParameters[i].value[SettingBarParameters[i].StateNumber]);
            else if (Str == "Volume")
            {
                DataAcquisition.Audio1.Audivolume = SettingBarParameters[i].value[SettingBarParameters[i].StateNumber];
            }
            else if (Str == "Stim1")
            {
                // The value is cast to uint and stored, and the request flag signals the change.
                calbeRel.Program.DataAq.StimParam[0].OutputRelay = (uint)(SettingBarParameters[i].value[SettingBarParameters[i].StateNumber]);
                SBscope.Stim1OutputSettingReq = 1;

            }
            else if (Str == "Stim2")
            {
                calbeRel.Program.DataAq.StimParam[1].OutputRelay = (uint)(SettingBarParameters[i].value[SettingBarParameters[i].StateNumber]);
                SBscope.Stim2OutputSettingReq = 1;

            }
            else if (Str == "Stim1 Polarity")
            {
                calbeRel.Program.DataAq.StimParam[0].PolarityRelay = (uint)(SettingBarParameters[i].value[SettingBarParameters[i].StateNumber]);
                SBscope.Stim1OutputSettingReq = 1;

            }
            else if (Str == "Stim2 Polarity")
            {
                calbeRel.Program.DataAq.StimParam[1].PolarityRelay = (uint)(SettingBarParameters[i].value[SettingBarParameters[i].StateNumber]);
                SBscope.Stim2OutputSettingReq = 1;
            }
            else if (Str == "Level")
            {
                // Level, Threshold and Display Mode all set ActiveWindow, which decides which line
                // the mouse edits.
                ActiveWindow = (int)(SettingBarParameters[i].value[SettingBarParameters[i].StateNumber]);
            }
            else if (Str == "Threshold")
            {
                ActiveWindow = (int)(SettingBarParameters[i].value[SettingBarParameters[i].StateNumber]);
            }   
            else if (Str == "Display Mode")
            {
                ActiveWindow = (int)(SettingBarParameters[i].value[SettingBarParameters[i].StateNumber]);
            }  
        }
        /// <summary>
        /// Redraws the whole bar into a new bitmap, highlighting the entry under MouseX and
        /// stepping its state on a pending click or wheel event. It is called from the load methods
        /// and the PB2 mouse handlers.
        /// </summary>
        public void ShowSettingBar()
        {
            int i = 0, Num = 0;
            // Sized by Height and Width; under SBscope0 those are PB1's dimensions, while PB2 is
            // only 20 pixels high.
            Bitmap bmp = new Bitmap(Height, Width);
            Graphics g1 = Graphics.FromImage(bmp);

            int X = 0;
            for (i = 0; i < SettingBarParameters.Length; i++)
            {
                string[] lines = SettingBarParameters[i].Text.Split(':');
                string[] lines1 = lines[1].Split(',');

                Num = lines1.Length;
                Color c1 = Color.White;
                SettingBarParameters[i].Event = 0;
                if (MouseX > SettingBarParameters[i].XPosition && MouseX < SettingBarParameters[i].XPosition + SettingBarParameters[i].Length)
                {
                    SettingBarParameters[i].Event = 1;
                    c1 = DefaultColor[i];
                    string name = lines1[SettingBarParameters[i].StateNumber];
                    SettingBarParameters[i].Event = 1;
                    // The hovered entry is yellow for stimulator entries and red otherwise.
                    if (lines[0] == "Stim1" || lines[0] == "Stim2" || lines[0] == "Stim1 Polarity" || lines[0] == "Stim2 Polarity" || lines[0] == "Stim1 Current(µA)" || lines[0] == "Stim2 Current(µA)")
                        c1 = Color.Yellow;
                    else
                        c1 = Color.FromArgb(255, 0, 0);

                    if (lines1[0] != "Scroll")
                    {
                        // MouseButton is reset so that one click steps the state once, even though
                        // later moves call this again. The 200 ms sleep blocks the calling thread.
                        if (MouseButton == 1)
                        {
                            SettingBarParameters[i].StateNumber++;
                            if (SettingBarParameters[i].StateNumber >= Num) SettingBarParameters[i].StateNumber = 0;
                            X = 1;
                            MouseButton = 0;
                            Thread.Sleep(200);
                        }
                        if (MouseButton == 2)
                        {
                            SettingBarParameters[i].StateNumber--;
                            if (SettingBarParameters[i].StateNumber < 0) SettingBarParameters[i].StateNumber = Num - 1;
                            X = 1;
                            MouseButton = 0;
                            Thread.Sleep(200);
                        }
                    }
                    // A "Scroll" entry ignores clicks and only changes Scroll by MouseDelta's
                    // sign, after which the delta is consumed.
                    if (lines1[0] == "Scroll")
                    {
                        if (MouseButton == 2)
                        {
                            if (MouseDelta > 0)
                                SettingBarParameters[i].Scroll += 1000;
                            if (MouseDelta < 0)
                                SettingBarParameters[i].Scroll -= 1000;
                        }
                        else
                        {
                            if (MouseDelta > 0)
                                SettingBarParameters[i].Scroll += 50;
                            if (MouseDelta < 0)
                                SettingBarParameters[i].Scroll -= 50;
                        }

                        MouseDelta = 0;
                    }
                    // Applies the new state only when a click changed it.
                    if (X == 1)
                    {
                        InitSetting(lines[0], i);
                        X = 0;
                    }
                }
                // Draws "Name:" followed by the selected label at the entry's XPosition.
                g1.DrawString(lines[0] + ":" + lines1[SettingBarParameters[i].StateNumber], new Font("Microsoft Sans Serif", 10), new SolidBrush(c1), SettingBarParameters[i].XPosition, 1);
            }
            PB2.Image = bmp;
            PB2.Refresh();

        }
        /// <summary>
        /// Draws a grid and two large strings straight onto a new bitmap without touching Screen3,
        /// so the next Refresh or DrawScope replaces them.
        /// </summary>
        public void WriteString(string str1, string str2, Color color1, Color color2, int x1, int y1, int x2, int y2)
        {
            Bitmap bmp = new Bitmap(Height, Width);
            Graphics g1 = Graphics.FromImage(bmp);
            int i;
            int NX = 1 + Height / Setting.ScopeGrid;
            int NY = 1 + Width / Setting.ScopeGrid;
            for (i = 0; i < NX; i++)
                g1.DrawLine(new Pen(Color.FromArgb(60, 60, 60)), i * Setting.ScopeGrid, 0, i * Setting.ScopeGrid, NY * Setting.ScopeGrid);
            for (i = 0; i < NY; i++)
                g1.DrawLine(new Pen(Color.FromArgb(60, 60, 60)), 0, i * Setting.ScopeGrid, NX * Setting.ScopeGrid, i * Setting.ScopeGrid);

            g1.DrawString(str1, new Font("Microsoft Sans Serif", 25), new SolidBrush(color1), x1, y1);
            g1.DrawString(str2, new Font("Microsoft Sans Serif", 25), new SolidBrush(color2), x2, y2);
            PB1.Image = bmp;
            PB1.Refresh();
        }

        /// <summary>
        /// Renders the text into a 200 by 20 scratch bitmap and copies its non-black pixels into
        /// Screen3 at (x, y), treating black as transparent. It reads str.Length * 10 columns and
        /// 12 rows, so at most 20 characters fit, and only the x start is checked against
        /// PB1.Width.
        /// </summary>
        public void DrawString(string str, Color color, int x, int y)
        {
            int i, j;
            Color color1;

            Bitmap bmp = new Bitmap(200, 20);
            Graphics g1 = Graphics.FromImage(bmp);

            g1.Clear(Color.Black);
            g1.DrawString(str, new Font("Microsoft Sans Serif", 8), new SolidBrush(color), 0, 0);


            int W = str.Length * 10;
            if (x < PB1.Width)
            {
                for (i = 0; i < W; i++)
                {
                    for (j = 0; j < 12; j++)
                    {
                        color1 = bmp.GetPixel(i, j);
                        if (color1 != Color.FromArgb(0, 0, 0))
                            SetPixel(color1, x + i, y + j);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the buffer, draws the grid and two full-width level lines for
        /// Window[WindowChannel] using DigitalGain. It does not publish the frame, so a caller must
        /// call Refresh.
        /// </summary>
        public void DrawDigitalScope(Color color1, Color color2, int WindowChannel)
        {
            if (PB1 != null)
            {
                int i;
                int NX = 1 + Height / Setting.ScopeGrid;
                int NY = 1 + Width / Setting.ScopeGrid;
                Clear(Color.Black);
                for (i = 0; i < NX; i++)
                    DrawLine(new Pen(Color.FromArgb(60, 60, 60)), i * Setting.ScopeGrid, 0, i * Setting.ScopeGrid, NY * Setting.ScopeGrid);
                for (i = 0; i < NY; i++)
                    DrawLine(new Pen(Color.FromArgb(60, 60, 60)), 0, i * Setting.ScopeGrid, NX * Setting.ScopeGrid, i * Setting.ScopeGrid);
                int WinLevel1 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[WindowChannel].Level1 * (calbeRel.Program.DataAq.DigitalGain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[0])));
                DrawLine(new Pen(color1), 0, WinLevel1, Height, WinLevel1);
                WinLevel1 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[WindowChannel].Level2 * (calbeRel.Program.DataAq.DigitalGain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[0])));
                DrawLine(new Pen(color2), 0, WinLevel1, Height, WinLevel1);

            }
        }

        /// <summary>
        /// Clears the buffer and draws only the grid, without publishing the frame.
        /// </summary>
        public void eSorterDrawDigitalScope()
        {
            if (PB1 != null)
            {
                int i;
                int NX = 1 + Height / Setting.ScopeGrid;
                int NY = 1 + Width / Setting.ScopeGrid;
                Clear(Color.Black);
                for (i = 0; i < NX; i++)
                    DrawLine(new Pen(Color.FromArgb(60, 60, 60)), i * Setting.ScopeGrid, 0, i * Setting.ScopeGrid, NY * Setting.ScopeGrid);
                for (i = 0; i < NY; i++)
                    DrawLine(new Pen(Color.FromArgb(60, 60, 60)), 0, i * Setting.ScopeGrid, NX * Setting.ScopeGrid, i * Setting.ScopeGrid);
            }
        }

        /// <summary>
        /// Rebuilds the background frame with the grid and, for type 0, the four dashed level
        /// lines, then publishes it to PB1. It runs only while stopped or when ClearScope is 0, and
        /// it consumes that request.
        /// </summary>
        public void DrawScope()
        {
            if (PB1 != null)
            {
                if (RunningStatus == 0 || ClearScope == 0)
                {
                    ClearScope = -1;
                    int i;
                    int NX = 1 + Height / Setting.ScopeGrid;
                    int NY = 1 + Width / Setting.ScopeGrid;
                    Clear(Color.Black);
                    for (i = 0; i < NX; i++)
                        DrawLine(new Pen(Color.FromArgb(60, 60, 60)), i * Setting.ScopeGrid, 0, i * Setting.ScopeGrid, NY * Setting.ScopeGrid);
                    for (i = 0; i < NY; i++)
                        DrawLine(new Pen(Color.FromArgb(60, 60, 60)), 0, i * Setting.ScopeGrid, NX * Setting.ScopeGrid, i * Setting.ScopeGrid);

                    int DisplayChannel = 0;
                    int WindowLevel1 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[0].Level1 * (Setting.Gain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[DisplayChannel])));
                    int WindowLevel2 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[0].Level2 * (Setting.Gain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[DisplayChannel])));
                    int Threshold1 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[1].Level1 * (Setting.Gain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[DisplayChannel])));
                    int Threshold2 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[1].Level2 * (Setting.Gain * Setting.ScopeGrid / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[DisplayChannel])));
                    if (ScopeType == 0)
                    {
                        // 85 groups of 12 pixels cover 1020 columns; on narrower scopes DrawLine
                        // clamps the extra dashes onto column Height - 1.
                        for (i = 0; i < 85; i++)
                        {
                            DrawLine(new Pen(LevelColor[0]), i * 12, WindowLevel1, i * 12 + 2, WindowLevel1);
                            if (calbeRelMode != calbeRelModes.SpikeSorter)
                            {
                                DrawLine(new Pen(LevelColor[1]), i * 12 + 3, WindowLevel2, i * 12 + 5, WindowLevel2);
                                DrawLine(new Pen(LevelColor[2]), i * 12 + 6, Threshold1, i * 12 + 8, Threshold1);
                                DrawLine(new Pen(LevelColor[3]), i * 12 + 9, Threshold2, i * 12 + 11, Threshold2);
                            }
                        }
                    }
                    PB1.Image = Image();
                    PB1.Refresh();
                }
            }
        }
        /// <summary>
        /// Publishes the current buffer and disposes the bitmap it replaces.
        /// </summary>
        public void Refresh()
        {
            System.Drawing.Image oldImage = PB1.Image;
            PB1.Image = Image();
            if (oldImage != null) oldImage.Dispose();
            PB1.Refresh();
        }

        /// <summary>
        /// Copies Screen3 into a new bitmap. A 32-bit row is exactly Height * 4 bytes, so the
        /// buffer layout matches the bitmap rows with no padding.
        /// </summary>
        public Bitmap Image()
        {
            Bitmap bmp1 = new Bitmap(Height, Width, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            System.Drawing.Imaging.BitmapData rawBmpData = bmp1.LockBits(new Rectangle(0, 0, Height, Width), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            System.IntPtr pNative = rawBmpData.Scan0;
            System.Runtime.InteropServices.Marshal.Copy(Screen3, 0, rawBmpData.Scan0, bytes);
            bmp1.UnlockBits(rawBmpData);
            return bmp1;
        }

        /// <summary>
        /// Performs no bounds check: x must be 0 to Height - 1 and y 0 to Width - 1. An x past the
        /// row end lands in the next row, and an index past the buffer throws.
        /// </summary>
        public void SetPixel(Color color, int x, int y)
        {
            int x0 = x * 4 + y * Height * 4;
            Screen3[x0 + 0] = color.B;
            Screen3[x0 + 1] = color.G;
            Screen3[x0 + 2] = color.R;
            Screen3[x0 + 3] = 255;
        }

        /// <summary>
        /// Reads the same layout as SetPixel; the alpha byte is ignored.
        /// </summary>
        public Pixel GetPixel(int x, int y)
        {
            Pixel pixel;
            int x0 = x * 4 + y * Height * 4;
            pixel.Blue = Screen3[x0 + 0];
            pixel.Green = Screen3[x0 + 1];
            pixel.Red = Screen3[x0 + 2];
            return (pixel);
        }
        /// <summary>
        /// The result always has 1000 entries, of which only the first PB1.Height are filled, so a
        /// taller PB1 would overflow it.
        /// </summary>
        Pixel[] GetLine(int x)
        {
            int i;
            Pixel[] pixels = new Pixel[1000];
            for (i = 0; i < PB1.Height; i++)
            {
                pixels[i] = GetPixel(x, i);
            }
            return (pixels);
        }
        /// <summary>
        /// Writes pixels back for PB1.Height rows of column x.
        /// </summary>
        void SetLine(int x, Pixel[] pixels)
        {
            int i;

            for (i = 0; i < PB1.Height; i++)
            {
                SetPixel(Color.FromArgb(pixels[i].Red, pixels[i].Green, pixels[i].Blue), x, i);
            }
        }
        /// <summary>
        /// Rasterizes a line into Screen3 after clamping both end points into the buffer. Points
        /// outside the buffer are drawn at its edge rather than dropped.
        /// </summary>
        public void DrawLine(Pen pen, int x1, int y1, int x2, int y2)
        {

            // Clamping makes every later index valid for SetPixel.
            if (y1 >= Width) y1 = Width - 1;
            if (y2 >= Width) y2 = Width - 1;
            if (x1 >= Height) x1 = Height - 1;
            if (x2 >= Height) x2 = Height - 1;
            if (y1 < 0) y1 = 0;
            if (y2 < 0) y2 = 0;
            if (x1 < 0) x1 = 0;
            if (x2 < 0) x2 = 0;
            int dx = x2 - x1;
            int dy = y2 - y1;
            int x, y, i;
            int b1 = y1, b2 = y2;
            if (y2 < y1) { b1 = y2; b2 = y1; }


            if (y1 >= 0 && y2 >= 0)
            {

                // Vertical lines are filled between the smaller and larger y, so either direction
                // works.
                if (dx == 0)
                {
                    for (y = b1; y <= b2; y++)
                        SetPixel(pen.Color, x1, y);
                }
                // Horizontal lines are filled only from x1 to x2, so a right-to-left horizontal
                // line sets no pixel; a single point is drawn by both branches.
                if (dy == 0)
                {
                    for (x = x1; x <= x2; x++)
                        SetPixel(pen.Color, x, y1);
                }
                if (dy != 0 && dx != 0)
                {
                    double m = (double)dy / (double)dx;
                    // Left-to-right shallow lines step by x and round y: (0,0) to (4,2) sets y =
                    // 0, 0, 1, 2, 2, because Math.Round sends halves to even. Steeper lines, and
                    // all lines with dx < 0, step by y, so they set |dy| + 1 pixels.
                    if (dx >= Math.Abs(dy))
                    {
                        for (x = x1; x <= x2; x++)
                        {
                            y = (int)Math.Round(m * (x - x1) + y1);
                            SetPixel(pen.Color, x, y);
                        }
                    }
                    else
                    {
                        for (y = b1; y <= b2; y++)
                        {
                            x = (int)Math.Round((y - y1) / m + x1);
                            SetPixel(pen.Color, x, y);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Uses the same rasterizer as DrawLine but saturates only the green byte of each pixel, so
        /// the line blends with what is already there.
        /// </summary>
        public void DrawGreenLine(int x1, int y1, int x2, int y2)
        {
            if (y1 >= Width) y1 = Width - 1;
            if (y2 >= Width) y2 = Width - 1;
            if (x1 >= Height) x1 = Height - 1;
            if (x2 >= Height) x2 = Height - 1;
            if (y1 < 0) y1 = 0;
            if (y2 < 0) y2 = 0;
            if (x1 < 0) x1 = 0;
            if (x2 < 0) x2 = 0;
            int dx = x2 - x1;
            int dy = y2 - y1;
            int x, y, i;
            int b1 = y1, b2 = y2;
            if (y2 < y1) { b1 = y2; b2 = y1; }


            if (y1 >= 0 && y2 >= 0)
            {
                if (dx == 0)
                {
                    for (y = b1; y <= b2; y++)
                        SetGreenPixel(x1, y);
                }
                if (dy == 0)
                {
                    for (x = x1; x <= x2; x++)
                        SetGreenPixel(x, y1);
                }
                if (dy != 0 && dx != 0)
                {
                    double m = (double)dy / (double)dx;
                    if (dx >= Math.Abs(dy))
                    {
                        for (x = x1; x <= x2; x++)
                        {
                            y = (int)Math.Round(m * (x - x1) + y1);
                            SetGreenPixel(x, y);
                        }
                    }
                    else
                    {
                        for (y = b1; y <= b2; y++)
                        {
                            x = (int)Math.Round((y - y1) / m + x1);
                            SetGreenPixel(x, y);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same rasterizer but saturates only the red byte of each pixel.
        /// </summary>
        public void DrawRedLine(int x1, int y1, int x2, int y2)
        {

            if (y1 >= Width) y1 = Width - 1;
            if (y2 >= Width) y2 = Width - 1;
            if (x1 >= Height) x1 = Height - 1;
            if (x2 >= Height) x2 = Height - 1;
            if (y1 < 0) y1 = 0;
            if (y2 < 0) y2 = 0;
            if (x1 < 0) x1 = 0;
            if (x2 < 0) x2 = 0;
            int dx = x2 - x1;
            int dy = y2 - y1;
            int x, y, i;
            int b1 = y1, b2 = y2;
            if (y2 < y1) { b1 = y2; b2 = y1; }


            if (y1 >= 0 && y2 >= 0)
            {
                if (dx == 0)
                {
                    for (y = b1; y <= b2; y++)
                        SetRedPixel(x1, y);
                }
                if (dy == 0)
                {
                    for (x = x1; x <= x2; x++)
                        SetRedPixel(x, y1);
                }
                if (dy != 0 && dx != 0)
                {
                    double m = (double)dy / (double)dx;
                    if (dx >= Math.Abs(dy))
                    {
                        for (x = x1; x <= x2; x++)
                        {
                            y = (int)Math.Round(m * (x - x1) + y1);
                            SetRedPixel(x, y);
                        }
                    }
                    else
                    {
                        for (y = b1; y <= b2; y++)
                        {
                            x = (int)Math.Round((y - y1) / m + x1);
                            SetRedPixel(x, y);
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Sets only the green byte to 255, leaving blue and red as they were.
        /// </summary>
        public void SetGreenPixel(int x, int y)
        {
            int x0 = x * 4 + y * Height * 4;
            Screen3[x0 + 1] = 255;
        }
        /// <summary>
        /// Sets only the red byte to 255.
        /// </summary>
        public void SetRedPixel(int x, int y)
        {
            int x0 = x * 4 + y * Height * 4;
            Screen3[x0 + 2] = 255;
        }
        /// <summary>
        /// Fills every pixel with the colour row by row, walking the buffer linearly in steps of 4
        /// bytes.
        /// </summary>
        public void Clear(Color color)
        {
            int x;
            int i, j;
            int k = 0;
            int W = Width;
            int H = Height;
            for (i = 0; i < W; i++)
            {
                for (x = 0; x < H; x++)
                {
                    Screen3[k + 0] = color.B;
                    Screen3[k + 1] = color.G;
                    Screen3[k + 2] = color.R;
                    Screen3[k + 3] = 255;
                    k = k + 4;
                }
            }
        }

        /// <summary>
        /// Called once per sample. When SaveMode is nonzero, FileStatus 0 opens RecordingFileName +
        /// ".Trace", status 1 appends each sample as a 4-byte little-endian int, and status 2,
        /// which another caller sets, closes the file and moves to 3, where nothing more is
        /// written.
        /// </summary>
        public void SaveSignal(int Data, int CurrentTime)
        {
            if (Setting.SaveMode != 0)
            {
                if (Setting.FileStatus == 0)
                {
                    // Create truncates any existing file, so no earlier recording's bytes remain.
                    Setting.RecordingFileStream = new FileStream(Setting.RecordingFileName + ".Trace", FileMode.Create, FileAccess.Write);

                    Setting.RecordingBinaryWriter = new BinaryWriter(Setting.RecordingFileStream);

                    Setting.FileStatus = 1;
                }
                if (Setting.FileStatus == 1)
                {
                    // Caps the length of the recording: RecordingTime 60 with ScopeSampleRate 10
                    // keeps samples whose CurrentTime is below 600, which is 2400 bytes when
                    // CurrentTime starts at 0.
                    if (CurrentTime < Setting.RecordingTime * Setting.ScopeSampleRate)
                        Setting.RecordingBinaryWriter.Write(Data);
                }
                if (Setting.FileStatus == 2)
                {
                    // Closing the stream releases the file; after status 3, a new recording needs
                    // FileStatus set back to 0.
                    Setting.RecordingFileStream.Close();
                    Setting.FileStatus = 3;
                }
            }
        }
    }
}
