/*
 * Builds one plotting panel (PSTH, ISIH or CLUSTERSCOPE) from a comma-separated command and places
 * its PictureBox on a Form or a TabPage. All drawing goes into the off-screen Bitmap BMP through
 * Graph. Refresh shows a clone of BMP on the UI thread. DefineThread picks a worker loop for the
 * panel type, and that loop polls Program.DataAq until Basic.EndAll becomes non-zero. The workers
 * read spike and sample data from Program.DataAq and marshal each finished frame to the UI through
 * PicBox.Invoke. The static fields TrialPeriod, TimeFrom and TextDrawing are shared by every
 * panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using eBridge;
using calbeRel;

namespace Experiment
{
    public class Histogram
    {
        /// <summary>
        /// One color per pixel row, used by Clear(0). Histogram0 sets every row to black, except
        /// that for an odd Height the middle entry keeps the default Color value.
        /// </summary>
        Color[] VerticalLineStyle;
        /// <summary>
        /// One color per pixel column, used by Clear with a non-zero mode. It holds a blue gradient
        /// that is mirrored about the centre column.
        /// </summary>
        Color[] HorizontalLineStyle;
        /// <summary>
        /// Static, so every panel folds spike bins by the same period. It is set from a PSTH
        /// command, or to DataAq.TotalTime / 50 when it is still zero as a worker starts.
        /// </summary>
        public static int TrialPeriod = 0;
        /// <summary>
        /// Copied from DataAq on each PSTH pass and added to the time-axis labels before they are
        /// divided by 1000.
        /// </summary>
        public static int TimeFrom = 0;
        double VScale = 0;
        public PictureBox PicBox;
        public Bitmap BMP;
        public Graphics Graph;
        public System.Threading.Thread PanelThread;
        /// <summary>
        /// The cluster this panel shows, compared with column 14 of SpikeFeature.
        /// </summary>
        int ClusterNumber = 0;
        /// <summary>
        /// For PSTH this is the bin width; zero means DataAq.BinSize is used on each pass.
        /// </summary>
        public int BinSize = 1000;
        public int PanelNumber;
        /// <summary>
        /// Pixels per bin on the histogram's x axis; PSTHRefresh overwrites it from DataAq on each
        /// pass.
        /// </summary>
        public int PSTH_Hscale = 1;
        /// <summary>
        /// Pixels per count on the y axis, also divided into the y-axis labels.
        /// </summary>
        public double PSTH_Vscale = 1;
        int Width;
        int Height;
        public int SignalChannel;
        Scope ScopeSetting1;
        public Image[] Anim = new Image[3];
        int LastSignal = 0;
        int StartBand = 0;
        int StopBand = 10;
        int RefreshCounter = 0;
        public string Name = "";
        int PageMode = 0;//Form=0,Page=1
        static int Threshold = 50;
        /// <summary>
        /// The panels' threads draw their text one at a time: the host's text renderer (libgdiplus
        /// with pango) fails when two threads draw text at once.
        /// </summary>
        static object TextDrawing = new object();
        System.Windows.Forms.Form form1;
        System.Windows.Forms.TabPage TabPage1;

        /// <summary>
        /// Paints the whole bitmap one line per pixel. Mode 0 draws horizontal rows from
        /// VerticalLineStyle, and any other mode draws vertical columns from HorizontalLineStyle.
        /// Both arrays must already be sized to Height and Width by Histogram0.
        /// </summary>
        public void Clear(int Mode)
        {
            int Y;
            int X = 0;
            if (Mode == 0)
            {
                for (Y = 0; Y < Height; Y++)
                {
                    Graph.DrawLine(new Pen(VerticalLineStyle[Y]), 0, Y, Width, Y);
                }
            }
            else
            {
                for (X = 0; X < Width; X++)
                {
                    Graph.DrawLine(new Pen(HorizontalLineStyle[X]), X, 0, X, Height);
                }
            }
        }
        /// <summary>
        /// Detaches the PictureBox from whichever container PageMode selects, but only for the
        /// three known panel names; any other Name does nothing.
        /// </summary>
        public void Remove()
        {
            switch (Name)
            {
                case "CLUSTERSCOPE":
                    RemoveControl(this.PicBox);
                    break;
                case "PSTH":
                    RemoveControl(this.PicBox);
                    break;
                case "ISIH":
                    RemoveControl(this.PicBox);
                    break;

                default:
                    break;
            }

        }
        void RemoveControl(Control control)
        {
            if (PageMode == 0) form1.Controls.Remove(control); else TabPage1.Controls.Remove(control);
        }
        void AddContol(Control control)
        {
            if (PageMode == 0) form1.Controls.Add(control); else TabPage1.Controls.Add(control);
        }
        /// <summary>
        /// Rebuilds the command without elements 1 and 2, then splits it again. For example,
        /// {"PSTH","a","b","10","20","300","200","1"} becomes "PSTH,10,20,300,200,1". Any element
        /// that holds its own commas is split into several fields.
        /// </summary>
        public Histogram(TabPage tabPage, string[] Command, int CurrentPanelNumber)
        {
            int i = 0;
            string what = Command[0];

            for (i = 3; i < Command.Length; i++) what = what + "," + Command[i];

            string[] Command1 = what.Split(',');

            PageMode = 1;
            TabPage1 = tabPage;
            Histogram0(Command1, CurrentPanelNumber);

        }
        public Histogram(Form form, string[] Command, int CurrentPanelNumber)
        {
            PageMode = 0;
            form1 = form;
            Histogram0(Command, CurrentPanelNumber);
        }

        /// <summary>
        /// Expected fields: 0 name, 1 X, 2 Y, 3 Width, 4 Height, 5 cluster. PSTH adds 6 bin size
        /// and 7 trial period. CLUSTERSCOPE reuses 5 as SignalChannel and 6 as VScale. Each type
        /// creates its own bitmap, Graphics and PictureBox and shows them once.
        /// </summary>
        void Histogram0(string[] Command, int CurrentPanelNumber)
        {


            Name = Command[0];
            int X = Convert.ToInt32(Command[1]);
            int Y = Convert.ToInt32(Command[2]);
            Width = Convert.ToInt32(Command[3]);
            Height = Convert.ToInt32(Command[4]);
            PanelNumber = CurrentPanelNumber;

            //背景色
            VerticalLineStyle = new System.Drawing.Color[Height];
            HorizontalLineStyle = new System.Drawing.Color[Width];
            int i = 0;
            double dxx = 409.6 / Height;
            for (i = 0; i < Height / 2; i++)
            {
                VerticalLineStyle[i] = System.Drawing.Color.Black;
                VerticalLineStyle[Height - 1 - i] = System.Drawing.Color.Black;
            }
            // Gradient example: with Width 400, dxx is 1.024, so at i = 199 dx is 203 and the
            // color is (0, 25, 203). Because i stays below Width / 2, dx stays below 204.8 and
            // within FromArgb's 0–255 range.
            dxx = 409.6 / Width;
            for (i = 0; i < Width / 2; i++)
            {
                int dx = (int)(dxx * i);

                HorizontalLineStyle[i] = System.Drawing.Color.FromArgb(0, dx / 8, dx);
                HorizontalLineStyle[Width - 1 - i] = System.Drawing.Color.FromArgb(0, dx / 8, dx);

            }
            // Read for every panel type, so every command needs at least six fields.
            ClusterNumber = Convert.ToInt32(Command[5]);

            if (Command[0] == "PSTH")
            {
                BMP = new Bitmap(Width, Height);
                Graph = Graphics.FromImage(BMP);
                PicBox = new PictureBox();
                AddContol(PicBox);
                PicBox.BackColor = System.Drawing.Color.Black;
                PicBox.Location = new Point(X, Y);
                PicBox.Size = new Size(Width, Height);
                BinSize = Convert.ToInt32(Command[6]);
                TrialPeriod = Convert.ToInt32(Command[7]);

                Refresh();
            }
            if (Command[0] == "ISIH") //ISI直方图
            {
                BMP = new Bitmap(Width, Height);
                Graph = Graphics.FromImage(BMP);
                PicBox = new PictureBox();
                AddContol(PicBox);
                PicBox.BackColor = System.Drawing.Color.Black;
                PicBox.Location = new Point(X, Y);
                PicBox.Size = new Size(Width, Height);

                Refresh();
            }
            if (Command[0] == "CLUSTERSCOPE")
            {
                BMP = new Bitmap(Width, Height);
                Graph = Graphics.FromImage(BMP);
                PicBox = new PictureBox();
                AddContol(PicBox);
                PicBox.BackColor = System.Drawing.Color.Black;
                PicBox.Location = new Point(X, Y);
                PicBox.Size = new Size(Width, Height);
                ScopeSetting1 = new Scope();
                // Puts the zero level of the trace at the vertical centre; samples are drawn at
                // VerticalOffset minus the scaled value, so positive values go up.
                ScopeSetting1.VerticalOffset = PicBox.Height / 2;
                DrawScope(Color.FromArgb(60, 60, 60));
                Refresh();
                SignalChannel = Convert.ToInt32(Command[5]);
                VScale = Convert.ToDouble(Command[6]);
            }


        }

        /// <summary>
        /// Only creates the thread and does not start it. An unknown Name leaves PanelThread
        /// unchanged.
        /// </summary>
        public void DefineThread()
        {


            if (Name == "PSTH") PanelThread = new System.Threading.Thread(PSTHRefresh);
            if (Name == "ISIH") PanelThread = new System.Threading.Thread(ISIHRefresh);
            if (Name == "CLUSTERSCOPE") PanelThread = new System.Threading.Thread(ShowClusterScope);
        }
        /// <summary>
        /// Shows a copy of BMP so the worker can keep drawing into BMP while the UI paints the
        /// copy. The previous copy is disposed, unless it is BMP itself. It touches the control, so
        /// workers call it through PicBox.Invoke.
        /// </summary>
        public void Refresh()
        {
            Image old = PicBox.Image;
            PicBox.Image = (Image)BMP.Clone();
            if (old != null && old != BMP) old.Dispose();
            PicBox.Refresh();
        }
        public void ISIHRefresh()
        {
            int SpikeNumber = 0;
            int i;


            int[] LTime = new int[5000];


            if (TrialPeriod == 0) TrialPeriod = (int)(Program.DataAq.TotalTime / 50);

            while (Basic.EndAll == 0)
            {
                // Redraws only when the global spike count has grown since the last pass;
                // otherwise it just waits for the next poll.
                if (Program.DataAq.Sorting1.SpikeNumber - SpikeNumber > 0)
                {
                    lock (TextDrawing)
                    {
                        SpikeNumber = Program.DataAq.Sorting1.SpikeNumber;
                        Graph.Clear(System.Drawing.Color.FromArgb(224, 224, 224));//背景色
                        for (int tt = 1; tt <= 5; tt++)
                        {
                            // Five y-axis labels, each 20% of (Height − 31) / PSTH_Vscale. With
                            // Height 200 and scale 1 they read 33.8, 67.6 and so on, placed
                            // (Height − 11) / 5 pixels apart.
                            Graph.DrawString(WSI.ConverToString(0.2 * ((Height - 31) * tt) / PSTH_Vscale, 2), new System.Drawing.Font("Microsoft Sans Serif", 8f), new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 0, 0)), 3, Height - 36 - (tt - 1) * (Height - 11) / 5);
                            Graph.DrawLine(new Pen(Color.Black), 29, Height - 31 - (tt - 1) * (Height - 11) / 5, 25, Height - 31 - (tt - 1) * (Height - 11) / 5);
                        }
                        Graph.DrawLine(new Pen(Color.Black), 29, Height - 12, 1000, Height - 12);//横
                        Graph.DrawLine(new Pen(Color.Black), 29, 1, 29, Height - 12);//竖
                        for (int t = 0; t < 15; t++)
                        {
                            Graph.DrawLine(new Pen(Color.Black), 30 + t * 100, Height - 11, 30 + t * 100, Height - 8);
                            if (t == 0) Graph.DrawString(WSI.ConverToString(t * 100d, 3) + "ms", new System.Drawing.Font("Microsoft Sans Serif", 8f), new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 0, 0)), t * 100 + 30, Height - 11);//zero
                            else Graph.DrawString(WSI.ConverToString(t * 100d, 3), new System.Drawing.Font("Microsoft Sans Serif", 8f), new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 0, 0)), t * 100 + 30, Height - 11);
                        }
                        for (int t = 0; t < LTime.Length; t++)
                            LTime[t] = 0;
                        // Draws 700 / PSTH_Hscale bars from x = 30, each PSTH_Hscale pixels wide
                        // and PSTH_Vscale pixels per count tall. Here every entry of LTime has
                        // just been set to zero.
                        int LTime_Max = 700 / PSTH_Hscale;
                        for (int t = 0; t < LTime_Max; t++)
                            for (i = 0; i < PSTH_Hscale; i++)
                                Graph.DrawLine(new Pen(Color.Red), t * PSTH_Hscale + 30 + i, Height - 12, t * PSTH_Hscale + 30 + i, (float)Height - 12 - (float)PSTH_Vscale * LTime[t]);

                        // Invoke blocks until the UI thread has run Refresh, and TextDrawing is
                        // still held while it waits.
                        if (!PicBox.IsDisposed) PicBox.Invoke((MethodInvoker)Refresh);
                    }
                }
                System.Threading.Thread.Sleep(500);
            }
        }

        public void PSTHRefresh()
        {
            int SpikeNumber = 0;
            int i;

            int[] LTime = new int[5000];
            double tt;


            if (TrialPeriod == 0) TrialPeriod = (int)(Program.DataAq.TotalTime / 50);

            while (Basic.EndAll == 0)
            {
                
                // Re-read on every poll, so scale changes made elsewhere take effect on the next
                // redraw even when there are no new spikes.
                PSTH_Hscale = Program.DataAq.PSTH_Hscale;
                PSTH_Vscale = Program.DataAq.PSTH_Vscale;
                TimeFrom = Program.DataAq.TimeFrom;
                if (Program.DataAq.Sorting1.SpikeNumber - SpikeNumber > 0)
                {
                    lock (TextDrawing)
                    {
                        int hh = 1;
                        for (int t = 0; t < LTime.Length; t++)
                            LTime[t] = 0;


                        // hh is the bin width used both for binning and for the axis labels.
                        if (BinSize == 0) hh = Program.DataAq.BinSize; else hh = BinSize;
                        SpikeNumber = Program.DataAq.Sorting1.SpikeNumber;
                        Graph.Clear(System.Drawing.Color.FromArgb(224, 224, 224));//背景色
                        for (int tt0 = 1; tt0 <= 5; tt0++)
                        {
                            // Same tick values as the ISIH panel: with Height 231 and PSTH_Vscale
                            // 2, tick 1 reads 200 × 0.2 / 2 = 20.
                            tt = (Height - 31) * tt0 * 0.2 / PSTH_Vscale;
                            Graph.DrawString(WSI.ConverToString(tt, 2), new System.Drawing.Font("Microsoft Sans Serif", 8f), new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 0, 0)), 3, Height - 36 - (tt0 - 1) * (Height - 11) / 5);
                            Graph.DrawLine(new Pen(Color.Black), 29, Height - 31 - (tt0 - 1) * (Height - 11) / 5, 25, Height - 31 - (tt0 - 1) * (Height - 11) / 5);
                        }
                        Graph.DrawLine(new Pen(Color.Black), 29, Height - 12, 1000, Height - 12);//横
                        Graph.DrawLine(new Pen(Color.Black), 29, 1, 29, Height - 12);//竖
                        for (int t = 0; t < 15; t++)
                        {
                            Graph.DrawLine(new Pen(Color.Black), 30 + t * 100, Height - 11, 30 + t * 100, Height - 8);
                            // One tick every 100 pixels, labelled (TimeFrom + hh × t × 100 /
                            // PSTH_Hscale) / 1000. With hh 10, PSTH_Hscale 1 and TimeFrom 0, tick
                            // 3 reads 3. Only the first label carries the "S" suffix.
                            if (t == 0) Graph.DrawString(WSI.ConverToString((TimeFrom + hh * t * 100d) / 1000, 3) + "S", new System.Drawing.Font("Microsoft Sans Serif", 8f), new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 0, 0)), t * 100 + 30, Height - 11);//zero
                            else Graph.DrawString(WSI.ConverToString((TimeFrom + hh * t * 100d / PSTH_Hscale) / 1000, 3), new System.Drawing.Font("Microsoft Sans Serif", 8f), new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 0, 0)), t * 100 + 30, Height - 11);
                        }
                        double dt = 0;
                        for (int kk = 0; kk < SpikeNumber; kk++)
                        {
                            // Column 13 divided by the bin width gives a bin index, which is
                            // folded into one trial period. For example, 12345 / 100 gives 123,
                            // and 123 % 50 gives bin 23. Only spikes whose column 14 matches
                            // ClusterNumber are counted, and bins at or beyond 5000 are dropped.
                            dt = Program.DataAq.Sorting1.SpikeFeature[kk, 13] / hh;
                            if (TrialPeriod != 0) dt = dt % TrialPeriod;
                            if (ClusterNumber == Program.DataAq.Sorting1.SpikeFeature[kk, 14])
                            {
                                if (dt < LTime.Length) LTime[(int)dt]++;
                            }
                        }
                        // With PSTH_Hscale 2 this draws bins 0–349, each 2 pixels wide, covering
                        // 700 pixels.
                        int LTime_Max = 700 / PSTH_Hscale;
                        for (int t = 0; t < LTime_Max; t++)
                            for (i = 0; i < PSTH_Hscale; i++)
                                Graph.DrawLine(new Pen(Color.Red), t * PSTH_Hscale + 30 + i, Height - 12, t * PSTH_Hscale + 30 + i, (float)Height - 12 - (float)PSTH_Vscale * LTime[t]);
                        if (!PicBox.IsDisposed) PicBox.Invoke((MethodInvoker)Refresh);
                    }
                }
                System.Threading.Thread.Sleep(500);
            }
        }
      

        public void DrawScope(System.Drawing.Color color)
        {
            int i;
            // Grid line counts include both edges. With Width 300 and Grid 25 there are 13
            // vertical lines, from x = 0 to x = 300. Clear(0) first repaints the rows from
            // VerticalLineStyle.
            int h = 1 + PicBox.Size.Width / ScopeSetting1.Grid;
            int v = 1 + PicBox.Size.Height / ScopeSetting1.Grid;
            Clear(0);

            for (i = 0; i < h; i++)
                Graph.DrawLine(new Pen(color), i * ScopeSetting1.Grid, 0, i * ScopeSetting1.Grid, v * ScopeSetting1.Grid);//Vertical
            for (i = 0; i < v; i++)
                Graph.DrawLine(new Pen(color), 0, i * ScopeSetting1.Grid, h * ScopeSetting1.Grid, i * ScopeSetting1.Grid);
        }

        public void ShowClusterScope()
        {
            int data = 0;

            int k = 0;
            int X;
            int NX;
            int n = 0;
            int drawn = 0;
            // This panel's own read-pointer slot in DecodeFIFO, so each panel walks the FIFO
            // independently of the others.
            int addr = PanelNumber + 10;
            int MaskChannel;
            // Samples per pixel. Column X = k / HScale, so k = 1 gives X = 1 and NX = 3, and the
            // 70 samples span about 135 pixels.
            ScopeSetting1.HScale = 0.5183012589164403;

            while (Basic.EndAll == 0)
            {
                Program.DataAq.DecodeFIFO.DecoderReadNext(addr, 1);
                
                // A value other than −1 in SpikeChannel row 9 marks a spike. That value is used as
                // a row of SpikeFeature to look up the spike's cluster in column 14.
                if (Program.DataAq.DecodeFIFO.SpikeChannel[9, Program.DataAq.DecodeFIFO.ReadPointer[addr]] != -1)
                {
                    MaskChannel = Program.DataAq.DecodeFIFO.SpikeChannel[9, Program.DataAq.DecodeFIFO.ReadPointer[addr]];
                   
                    {
                        int sw = Program.DataAq.Sorting1.SpikeFeature[MaskChannel, 14];
                        if (sw == ClusterNumber)
                        {
                            System.Drawing.Color Color1 = Program.DataAq.Sorting1.Clusterinfo[sw].ClusterColor;
                            VScale = Program.DataAq.Scope[0].Setting.VScale;
                            drawn = 1;

                            // Draws 70 consecutive samples from analog channel 0, advancing the
                            // read pointer after each one. Each segment joins the previous scaled
                            // sample to the new one, using the cluster's color.
                            for (k = 0; k < 70; k++)
                            {
                                data = Program.DataAq.DecodeFIFO.AnalogChannel[0, Program.DataAq.DecodeFIFO.ReadPointer[addr]];
                                X = (int)(k / ScopeSetting1.HScale);
                                NX = (int)((k + 1) / ScopeSetting1.HScale);
                                // Skips a segment when two samples map to the same pixel column,
                                // but LastXA is still updated.
                                if (X != ScopeSetting1.LastXA)
                                {
                                    n = (int)(data * VScale);
                                    Graph.DrawLine(new Pen(Color1), X, ScopeSetting1.VerticalOffset - ScopeSetting1.LastSignal1, NX, ScopeSetting1.VerticalOffset - n);
                                    ScopeSetting1.LastSignal1 = n;
                                }
                                ScopeSetting1.LastXA = X;
                                Program.DataAq.DecodeFIFO.AddReadPointer(addr);
                            }
                        }
                    }

                }
                // Shows the frame and redraws the grid only when the read pointer lands exactly on
                // a multiple of 50000 and a waveform was drawn since the last flush.
                if (Program.DataAq.DecodeFIFO.ReadPointer[addr] % 50000 == 0)
                {
                    if (drawn == 1)
                    {
                        if (!PicBox.IsDisposed) PicBox.Invoke((MethodInvoker)Refresh);
                        DrawScope(Color.FromArgb(60, 60, 60));
                        drawn = 0;
                    }
                }
            }
        }


        
    }
}
