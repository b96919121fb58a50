using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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
