using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using static calbeRel.SBPanel;

namespace calbeRel
{
    public partial class SBPanel
    {
        public virtual void SetUserFile(string SelectedUserFile)
        {
        }

        public virtual void SetFileName(string Name)
        {
        }

        public virtual void OpenAnalyzeFile(string Name, bool IsPanelParameterUse, bool IsFirstOpen)
        {
        }

        public virtual void Button1_Click()
        {

        }

        public virtual void StartButtonClick()
        {

        }

        public virtual void Refresh()
        {
            // A failed redraw is ignored and leaves the last image shown.
            if (PicBox != null)
            {
                try
                {
                    ShowImage(PicBox, BMP);
                }
                catch { }
            }
        }

        /// <summary>
        /// Shows the image in the picture box and invalidates it on the UI thread: a panel's
        /// thread queues the update there, because on Mono the box's double buffer may not be
        /// invalidated while the UI thread paints it. A box without a window is set directly.
        /// </summary>
        public static void ShowImage(PictureBox Box, Image Shown)
        {
            if (Box.InvokeRequired)
            {
                Box.BeginInvoke(new MethodInvoker(delegate { ShowImage(Box, Shown); }));
            }
            else
            {
                Box.Image = Shown;
                Box.Invalidate();
            }
        }

        /// <summary>
        /// The default background: the horizontal gradient, kept in Anim[0] for Clear0.
        /// </summary>
        public virtual void BackgroundColoring()
        {
            if (form1 == null) return; // a headless panel (eBridge server) draws nothing
            Backgroudncoloring0();
            Bitmap OriginalBMPH = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(OriginalBMPH))
                for (int c = 0; c < Width; c++)
                    g.DrawLine(new Pen(HorizontalLineStyle[c]), c, 0, c, Height);
            Anim[0] = OriginalBMPH;
        }

        /// <summary>
        /// Blue gradients across the height and the width (dark at the edges), and a new BMP and
        /// Graph of the panel size. Width and Height must be at least 2.
        /// </summary>
        public void Backgroudncoloring0()
        {
            VerticalLineStyle = new Color[Height];
            HorizontalLineStyle = new Color[Width];
            double B = 409.6 / Height;
            for (int i = 0; i < (Height / 2); i++)
            {
                int Clr = (int)(B * i);
                VerticalLineStyle[i] = Color.FromArgb(0, Clr / 8, Clr);
                VerticalLineStyle[Height - i - 1] = Color.FromArgb(0, Clr / 8, Clr);
            }
            VerticalLineStyle[Height / 2] = VerticalLineStyle[(Height / 2) - 1];
            B = 409.6 / Width;
            for (int i = 0; i < (Width / 2); i++)
            {
                int Clr = (int)(B * i);
                HorizontalLineStyle[i] = Color.FromArgb(0, Clr / 8, Clr);
                HorizontalLineStyle[Width - i - 1] = Color.FromArgb(0, Clr / 8, Clr);
            }
            HorizontalLineStyle[Width / 2] = HorizontalLineStyle[(Width / 2) - 1];
            BMP = new Bitmap(Width, Height);
            Graph = Graphics.FromImage(BMP);
        }

        /// <summary>
        /// Draws the background image back; on failure it waits 1 ms and tries once more.
        /// </summary>
        public virtual void Clear0()
        {
            if (Anim[0] != null)
            {
                try { Graph.DrawImage(Anim[0], 0, 0); }
                catch
                {
                    System.Threading.Thread.Sleep(1);
                    Graph.DrawImage(Anim[0], 0, 0);
                }
            }
        }

        public virtual void Clear(bool IsThreadSender)
        {
            Clear0();
            IsRefreshNeeded = false;
        }

        /// <summary>
        /// While playback runs the worker thread draws, so nothing is cleared here.
        /// </summary>
        public virtual void Clear()
        {
            if (!BioFeedback.RunningPlay)
                Clear(true);
        }

        public virtual void Remove()
        {
            if (PicBox != null && PicBox.Parent != null)
                PicBox.Parent.Controls.Remove(PicBox);
        }

        /// <summary>
        /// Negative sizes become 0. BMP keeps its size until BackgroundColoring runs.
        /// </summary>
        public virtual void Resize(int W, int H)
        {
            Width = W > 0 ? W : 0;
            Height = H > 0 ? H : 0;
            PicBox.Size = new Size(Width, Height);
        }

        public virtual void SaveSetting(ref Newtonsoft.Json.Linq.JObject AllPanelsData, int index)
        {
            SaveSetting0(ref AllPanelsData, index);
        }

        public virtual void SettingTableProcess()
        {
            SettingTableProcess0();
        }

        /// <summary>
        /// Applies the changed settings that every panel shares (those Init0 reads and
        /// AddVariable0 adds). A value equal to the current one is skipped, so a panel that
        /// handled it first is not disturbed. All change marks are cleared at the end.
        /// </summary>
        public void SettingTableProcess0()
        {
            bool SignalChanged = false;
            for (int i = 0; i < SettingTable1.MemoryAllocationNumber; i++)
            {
                eBridge.SettingTable.SettingVariable v = SettingTable1.VariablePoint[i];
                if (!v.Changed) continue;
                string name = v.Name.ToUpper();
                if (name == "NAME") Name = v.ValueString;
                else if (name == "SCRIPT") Content = v.ValueString;
                // Place and size apply to a window; a headless panel (eBridge server) has none.
                else if ((name == "X" || name == "Y") && PicBox != null)
                    Move(name == "X" ? (int)v.Value : Xposition, name == "Y" ? (int)v.Value : Yposition);
                else if (PicBox != null && ((name == "W" && (int)v.Value != Width) || (name == "H" && (int)v.Value != Height)))
                {
                    Resize(name == "W" ? (int)v.Value : Width, name == "H" ? (int)v.Value : Height);
                    BackgroundColoring();
                }
                else if (name == "DATASTREAM" && PanelMode != "File" && ScopeType != "HospitalEEG" && DataStream != v.ValueString)
                {
                    DataStreamReset = true;
                    DataStream = v.ValueString;
                    if (!BioFeedback.RunningPlay) DataStreamProcess();
                }
                else if (name == "BAND" && Band != v.ValueString)
                {
                    Band = MultiSelectBand = v.ValueString;
                    BandProcess(MultiSelectBand.Split(',')[0]);
                }
                else if (name == "SIGNAL" && SignalType != v.ValueString)
                {
                    SignalType = v.ValueString;
                    SignalChanged = true;
                }
                else if (name == "WINDOW TIME" && FFTtime != v.Value)
                {
                    FFTtime = v.Value;
                    ClearFFTBuffer();
                }
                else if (name == "INVERT")
                {
                    Inverted = v.ValueString;
                    Invert = Inverted == "Yes" ? -1 : 1;
                }
                else if (name == "THRESHOLD")
                {
                    LevelPercent = v.ValueString;
                    if (LevelPercent != "Manual") Percent = Convert.ToDouble(LevelPercent.Replace('%', ' ')) / 100;
                }
                else if (name == "THRESHOLDA") Threshold[0] = v.Value;
                else if (name == "THRESHOLDB") Threshold[1] = v.Value;
                else if (name == "THRESHOLD TIME") ThresholdTime = v.Value;
                else if (name == "REWARD TIME") RewardTime = v.Value;
                else if (name == "V/D") DisplayProperties1.VerticalScale = v.Value;
                else if (name == "T/D") DisplayProperties1.HorizentalScale = v.Value;
                else if (name == "OFFSET") DisplayProperties1.SignalVerticalOffset = v.Value;
                else if (name == "HPF" || name == "TC") HPFCutoff = v.Value;
                else if (name == "LPF" || name == "HF") LPFCutoff = v.Value;
                v.Changed = false;
            }
            SettingTable1.ChangeSetting = 0;
            IsRefreshNeeded = true;
            if (SignalChanged) FixDefaultSettings();
        }

        /// <summary>
        /// The choice lists of the settings (V/D steps, units…) depend on SignalType, so the
        /// table is built again by AddVariable for the current values.
        /// </summary>
        public void FixDefaultSettings()
        {
            SettingTable1.MemoryAllocationNumber = 0;
            SettingTable1.VariablePoint = new eBridge.SettingTable.SettingVariable[1];
            AddVariable();
        }

        /// <summary>
        /// Reads a band such as "Alpha(8-12)" or a bare "8-12" (the Clinical Q bands) into
        /// StartBand/StopBand and returns 0. A name without a range (the formula "AlphaTheta", or
        /// an HRV band) goes to BandFormula and returns 1.
        /// </summary>
        public int BandProcess(string BandStr)
        {
            string[] parts = BandStr.Split('(', '-', ')');
            int a, b, k = parts.Length == 2 ? 0 : 1;
            if (parts.Length > 1 && int.TryParse(parts[k], out a) && int.TryParse(parts[k + 1], out b))
            {
                StartBand = a;
                StopBand = b;
                BandFormula = "";
                return 0;
            }
            BandFormula = BandStr.Trim();
            return 1;
        }

        /// <summary>
        /// Clears the sums and amplitudes of the first 500 bins and restarts the window fill.
        /// </summary>
        public virtual void ClearFFTBuffer()
        {
            FFTStartTimer = -1;
            for (int i = 0; i < 500; i++)
            {
                SumReal[i] = 0;
                SumImg[i] = 0;
                FFTout[i] = 0;
            }
            FFTStartTimer = 0;
        }

        /// <summary>
        /// Sliding DFT of one FIFO channel over DelayTime seconds, as DataMixer.SimpleFFTVolt:
        /// FFTout[i] holds the amplitude (in counts) of i Hz for StartBand..StopBand.
        /// </summary>
        public void SimpleFFTVolt(int n, int Channel, int StartBand, int StopBand, double DelayTime, int DownSample)
        {
            double rate = eBridge.eBridgeDAQ.eBridgeProperties.sampleRate;
            SlidingFFT(eBridge.eBridgeDAQ.DecodeFIFO, n, Channel, StartBand, StopBand, (int)(DelayTime * rate), DownSample, 2.0d * Math.PI / rate);
        }

        /// <summary>
        /// The same on the beat-rate channel of the HRV FIFO, over HRVWindowSize beats: bin k is
        /// k cycles per window, the bins HRVProperties.HRVFreqBinIndex groups into VLF/LF/HF.
        /// </summary>
        public void HRVFFTVolt(int n)
        {
            int N = (int)HRVProperties.HRVWindowSize;
            SlidingFFT(eBridge.eBridgeDAQ.SBDAQ1.HRVDecodeFifo, n, 0, 0, HRVProperties.HRVFreqBinIndex[3], N, 1, 2.0d * Math.PI / N);
        }

        /// <summary>
        /// Adds the newest sample to the sums of each bin and, once the window (Window samples,
        /// read every DownSample) is full, removes the one that leaves; W is the phase step per
        /// sample and bin.
        /// </summary>
        void SlidingFFT(FiFo.DecodeFIFOs fifo, int n, int ch, int StartBand, int StopBand, int Window, int DownSample, double W)
        {
            if (FFTStartTimer == -1) return;
            int Xhalf = n - Window;
            if (Xhalf < 0) Xhalf += fifo.FIFOSize;
            double Out = fifo.DataChannel[ch, n], HalfOut = fifo.DataChannel[ch, Xhalf];
            for (int i = StartBand; i <= StopBand; i++)
            {
                SumReal[i] += Math.Cos(W * i * n) * Out;
                SumImg[i] += Math.Sin(W * i * n) * Out;
                if (FFTStartTimer == Window / DownSample)
                {
                    SumReal[i] -= Math.Cos(W * i * Xhalf) * HalfOut;
                    SumImg[i] -= Math.Sin(W * i * Xhalf) * HalfOut;
                    FFTout[i] = Math.Sqrt(SumReal[i] * SumReal[i] + SumImg[i] * SumImg[i]) * 2 * DownSample / Window;
                    if (i == 0) FFTout[i] /= 2;
                }
            }
            if (FFTStartTimer != Window / DownSample) FFTStartTimer++;
        }

        /// <summary>
        /// Running mean (DC level, sign kept) of buf over the Window samples up to n; until
        /// Window samples are in, the mean of those so far. ClearFFTBuffer restarts it.
        /// </summary>
        public double FastDCValue2(int[] buf, int n, int Window, double SampleRate)
        {
            SumReal[0] += buf[n];
            if (FFTStartTimer == Window) SumReal[0] -= buf[n - Window];
            else FFTStartTimer++;
            return SumReal[0] / FFTStartTimer;
        }

        public virtual void Object_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (BioFeedback.EditMode)
                {
                    X1 = e.X; Y1 = e.Y;
                    BioFeedback.AllowChange = true;
                    BioFeedback.SelectedObjectNumber = PanelNumber - 1;
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                SettingTable1.ShowVariableWindow(MenuXposition, MenuYposition, this);
            }
        }

        public virtual void Object_MouseMove(object sender, MouseEventArgs e)
        {
            if (BioFeedback.EditMode)
                EditPanel(e);
        }

        /// <summary>
        /// Edit mode: with no drag the pointer picks the zone (CheckMouseLocation) into
        /// BioFeedback.Location; a left drag then moves the panel or the picked edges. e is
        /// relative to the panel, so each step uses its offset from the press point.
        /// </summary>
        public void EditPanel(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !BioFeedback.AllowChange)
            {
                BioFeedback.Location = CheckMouseLocation(e.X, e.Y);
                return;
            }
            string L = BioFeedback.Location.ToUpper();
            int dx = e.X - X1, dy = e.Y - Y1;
            int X = Xposition, Y = Yposition, W = Width, H = Height;
            if (L == "MOVE") { X += dx; Y += dy; }
            if (L.StartsWith("RIGHT")) W = e.X;
            if (L.StartsWith("LEFT")) { X += dx; W -= dx; }
            if (L.EndsWith("DOWN")) H = e.Y;
            if (L.EndsWith("UP")) { Y += dy; H -= dy; }
            if (X != Xposition || Y != Yposition) Move(X, Y);
            if (W != Width || H != Height) Resize(W, H);
        }

        /// <summary>
        /// Ends an edit drag: the new place and size go into the settings (SaveSetting0 reads
        /// them), the panel is redrawn at its size and the template is saved.
        /// </summary>
        public virtual void Object_MouseUp(object sender, MouseEventArgs e)
        {
            if (BioFeedback.EditMode && BioFeedback.AllowChange)
            {
                SettingTable1.ChangeValue("X", Xposition);
                SettingTable1.ChangeValue("Y", Yposition);
                SettingTable1.ChangeValue("W", Width);
                SettingTable1.ChangeValue("H", Height);
                BackgroundColoring();
                Clear();
                Refresh();
                Program.valdeLioForm1.BioFeedBack1.AutomaticSave();
            }
            BioFeedback.AllowChange = false;
            BioFeedback.Location = "";
            form1.Cursor = Cursors.Default;
        }

        public virtual void Object_MouseLeave(object sender, EventArgs e)
        {
            form1.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sizes the clinical EEG view: the trace width is rounded to whole grids, and the height
        /// is capped by the monitor, minus the desktop offset.
        /// </summary>
        public void HospitalEEGCalculateSize()
        {
            Xposition = 0;
            Yposition = 20;
            DisplayProperties1.MontageHorizOffsetInmm = 12;

            DisplayProperties1.DisplayWidthInPixel = (DisplayProperties1.HospitalEEGWidth) * eBridge.Basic.ComputerDeviceSpec.XPixelPermm;
            // One grid is 0.2 s of trace at the current paper speed. The cast truncates, so the
            // width is recomputed from the whole grid count on the next line.
            DisplayProperties1.Grid = (int)(DisplayProperties1.DisplayWidthInPixel * 0.2f / DisplayProperties1.Speed);//0.2f sec the measured grid

            // Five grids make up one second of the trace area.
            DisplayProperties1.DisplayWidthInPixel = DisplayProperties1.Grid * DisplayProperties1.Speed * 5;

            this.Width = eBridge.Basic.ComputerDeviceSpec.MonitorWidthInPixel;


            // The free pixels left of the trace are reused as the montage offset and as ViewShift.
            int Diff = this.Width - (int)DisplayProperties1.DisplayWidthInPixel;

            DisplayProperties1.MontageHorizOffsetInmm = (int)(Diff / eBridge.Basic.ComputerDeviceSpec.XPixelPermm);

            this.Height = (int)((DisplayProperties1.HospitalEEGHeight + DisplayProperties1.MontageVerticalOffsetInmm) * eBridge.Basic.ComputerDeviceSpec.YPixelPermm);

            // When the physical height does not fit, YScale shrinks the vertical scale so that the
            // mm layout fits on the screen.
            if (this.Height > (eBridge.Basic.ComputerDeviceSpec.MonitorHeigthInPixel - (int)(DisplayProperties1.DesktopVerticalOffset * eBridge.Basic.ComputerDeviceSpec.YPixelPermm)))
            {
                this.Height = eBridge.Basic.ComputerDeviceSpec.MonitorHeigthInPixel - (int)(DisplayProperties1.DesktopVerticalOffset * eBridge.Basic.ComputerDeviceSpec.YPixelPermm);
                int height = this.Height - (int)(DisplayProperties1.MontageVerticalOffsetInmm * eBridge.Basic.ComputerDeviceSpec.YPixelPermm);

                eBridge.Basic.ComputerDeviceSpec.YScale = height / (double)eBridge.Basic.ComputerDeviceSpec.YPixelPermm / DisplayProperties1.HospitalEEGHeight;
            }

            ViewShift = Diff;

            DisplayProperties1.HorizentalScale = 0.2;
            // Samples per grid pixel column. For example, 1000 samples/s with a grid of 40 px
            // gives 25.
            eBridge.eBridgeDAQ.eBridgeProperties.horizentalScale = eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / DisplayProperties1.Grid;
            DisplayProperties1.VerticalScale = eBridge.Basic.ComputerDeviceSpec.YScale * DisplayProperties1.Sensivity * 25 / eBridge.Basic.ComputerDeviceSpec.YPixelPermm;
            // The calibration pulse covers 25 grids. The first half is zero, and the second half
            // is a step of -5 mm that decays by a factor of e every 10 samples.
            DisplayProperties1.CalibrehSignal2 = new double[DisplayProperties1.Grid * 25];

            for (int i = 0; i < DisplayProperties1.CalibrehSignal2.Length; i++)
            {
                DisplayProperties1.CalibrehSignal2[i] = 0;
                if (i >= DisplayProperties1.CalibrehSignal2.Length / 2)
                {
                    double temp = -eBridge.Basic.ComputerDeviceSpec.YPixelPermm * 5 * Math.Exp(0.1f * (-i + DisplayProperties1.CalibrehSignal2.Length / 2));
                    DisplayProperties1.CalibrehSignal2[i] += temp;
                }
            }
        }

        /// <summary>
        /// Measures pulse amplitude from zero crossings. A rise counts only if it lasted more than
        /// 200 samples, and the trough is refreshed only after more than 400 samples below zero.
        /// </summary>
        public void BVPThresholdDetection(double RawSignalIn, ref double BarAmp, ref bool IsAmpValid)
        {
            IsAmpValid = false;
            // The threshold is forced to 0 on every call, so whatever Level1 was set to is ignored
            // here.
            Window[0].Level1 = 0;
            if (RawSignalIn > Window[0].Level1)
            {
                if (Window[0].Triger == 0)
                {
                    if (Window[0].MinBufferCounter > 400)
                    {
                        Window[0].MinBufferCounter = 0;
                        MinValue = Window[0].Min;
                    }
                    Window[0].Triger = 1;
                    Window[0].BufferCounter = 0;
                    Window[0].Max = (int)RawSignalIn;
                }
                else
                {
                    Window[0].BufferCounter++;
                    if (RawSignalIn > Window[0].Max) Window[0].Max = (int)RawSignalIn;
                }
            }
            else
            {
                if (Window[0].Triger == 1)
                {
                    Window[0].Triger = 0;
                    Window[0].Min = (int)RawSignalIn;
                    Window[0].MinBufferCounter = 0;
                    if (Window[0].BufferCounter > 200)
                    {
                        Window[0].BufferCounter = 0;
                        // Clear(true) runs before BarAmp is set, on each accepted pulse.
                        Clear(true);
                        BarAmp = Window[0].Max - MinValue;
                        IsAmpValid = true;
                    }
                }
                else
                {
                    Window[0].MinBufferCounter++;
                    if (RawSignalIn < Window[0].Min) Window[0].Min = (int)RawSignalIn;
                }
            }
        }

        /// <summary>
        /// Estimates breath rate from the spacing of peaks above zero. A positive phase counts only
        /// if it lasted at least 1000 samples.
        /// </summary>
        public void CalculateRespirationInterval(double RawSignalIn, int Time, ref bool IsAmpValid, ref double RespirationRate)
        {
            IsAmpValid = false;
            double SecPeriod = 0;
            Window[0].Level1 = 0;
            double Temp = RawSignalIn - Window[0].Level1;
            if (Temp > 0)
            {
                if (Window[0].Triger == 0)
                {
                    Window[0].Triger = 1;
                    Window[0].Max = (int)RawSignalIn;
                    Window[0].MaxPosition = Time;
                    MinValue = Window[0].Min;
                    Window[0].BufferCounter = 0;
                }
                else
                {
                    Window[0].BufferCounter++;
                    if (RawSignalIn > Window[0].Max)
                    {
                        Window[0].Max = (int)RawSignalIn;
                        Window[0].MaxPosition = Time;
                    }
                }
            }
            else
            {
                if (Window[0].Triger == 1)
                {
                    Window[0].Triger = 0;
                    Window[0].Min = (int)RawSignalIn;
                    if (Window[0].BufferCounter >= 1000)
                    {
                        Window[0].BufferCounter = 0;
                        IsAmpValid = true;
                        // TempFactor is the input value of one ADC count: range divided by gain
                        // times 2^resolution.
                        double TempFactor = eBridge.eBridgeDAQ.eBridgeProperties.hardwareRange / (eBridge.eBridgeDAQ.eBridgeProperties.hardwareGain * Math.Pow(2, eBridge.eBridgeDAQ.eBridgeProperties.hardwareResulotion));
                        if (Window[0].LastMaxPosition != 0)
                        {
                            // Breaths whose peak-to-trough swing is at or below the threshold
                            // report RespirationRate as -1.
                            if ((Window[0].Max - MinValue) > (1 / (TempFactor * 1000000)))
                            {
                                // Gap between peaks in samples. For example, 4000 samples at 1000
                                // samples/s gives 60*1000/4000 = 15 breaths per minute.
                                SecPeriod = Window[0].MaxPosition - Window[0].LastMaxPosition;
                                RespirationRate = 60 * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / SecPeriod;
                                // A negative gap, meaning the Time counter went backwards, marks
                                // the result as not valid. The rate has already been written at
                                // this point.
                                if (SecPeriod < 0)
                                {
                                    IsAmpValid = false;
                                }
                            }
                            else
                            {
                                RespirationRate = -1;
                            }
                        }

                        // The first accepted breath only sets LastMaxPosition. A rate is produced
                        // from the second breath on.
                        Window[0].LastMaxPosition = Window[0].MaxPosition;


                        // Appends one line per accepted breath to a per-panel log file. The file
                        // is opened and closed on each write.
                        using (StreamWriter sw = new StreamWriter(BioFeedback.SimulationFileName + "-" + this.PanelNumber + "ISP", true))//for the log
                        {
                            sw.WriteLine(Convert.ToString(RespirationRate) + "\r\n");
                        }
                    }
                }
                else
                {
                    Window[0].MinBufferCounter++;
                    if (RawSignalIn < Window[0].Min) Window[0].Min = (int)RawSignalIn;
                }
            }
        }
    }
}
