/*
 * Turns raw data-acquisition channels into processed traces and beat or frequency-band
 * measurements for a scrolling display. DataMixer_RRI sums signed channels from the shared
 * acquisition FIFO, filters and orients the result, then feeds each sample to a threshold peak
 * detector. The detector derives beat intervals, rate and amplitude and can append them to a text
 * file. Its subclasses only switch mode flags and filter corners. DataMixer_Band keeps a running
 * single-bin DFT per frequency bin over a sliding window of FIFO samples and returns the summed
 * bin magnitudes. The remaining types hold display colours, HRV settings and expression-evaluation
 * helpers that read channels by number.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using eBridge;
using System.IO;
using Microsoft.VisualBasic;
using System.Numerics;
using csmatio.types;
using csmatio.io;
using Evaluant.Calculator;
using System.Windows;

namespace calbeRel
{
    public partial class SBPanel
    {
        public partial class DataMixer_RRI : DataMixer
        {
            /// <summary>
            /// Called once per sample from Mix, after the sample is filtered. Finds one peak per
            /// excursion above Window.Level1 and accepts it only if it comes more than tmp samples
            /// after the previously accepted peak. State carries over between calls in Window,
            /// MedianDatas, RealTime and Time, so samples must arrive in order.
            /// </summary>
            void CalculateRR_RT_Interval(double RawSignalIn)
            {
                string FileExtNameRRI = "RRI";
                // Minimum spacing between accepted peaks, in samples, computed in integer
                // arithmetic before becoming a double: 500 ms for the human modes, 100 ms for the
                // rat modes. At 1000 samples/s that is 500 or 100 samples.
                double tmp = (500 * (int)(eBridge.eBridgeDAQ.eBridgeProperties.sampleRate) / 1000);
                // Fraction of the histogram that must lie below the adaptive threshold.
                double ShareRatio = 0.9;
                if (IsRatRRI)
                {
                    FileExtNameRRI = "RatRRI";
                    ShareRatio = 0.95;
                    tmp = (double)(100 * (int)(eBridge.eBridgeDAQ.eBridgeProperties.sampleRate) / 1000);
                }
                //********** Averaging floating noise ********
                double IndexofMedianDatas1 = (Math.Abs(RawSignalIn / 20));
                // Only the ECG modes use an adaptive threshold. Each sample's magnitude goes into
                // a histogram with bins 20 units wide, clamped to the first and last bin.
                if ((!IsBVPRat) & !IsBVP)
                {
                    if (IndexofMedianDatas1 > (MedianDatas.Length - 1)) IndexofMedianDatas1 = (MedianDatas.Length - 1);
                    if (IndexofMedianDatas1 < 0) IndexofMedianDatas1 = 0;
                    MedianDatas[(int)(IndexofMedianDatas1)]++;

                    // Once per TimeWindow samples, the threshold is moved to the level below which
                    // ShareRatio of the recent samples lie, and the histogram starts again from
                    // empty.
                    if ((int)RealTime % (int)TimeWindow == 0)
                    {
                        double TotalCountDataPoint = 0;
                        double summator = 0;
                        for (int k = 0; k < MedianDatas.Length; k++)
                        {
                            TotalCountDataPoint = TotalCountDataPoint + MedianDatas[k];
                        }
                        TotalCountDataPoint = TotalCountDataPoint * ShareRatio;
                        int k1;
                        // The loop stops after adding the bin that reaches the target, so k1 is
                        // one past that bin. For example, with 100 counts and ShareRatio 0.9, if
                        // the running sum first reaches 90 at bin 4, then k1 is 5 and Level1
                        // becomes 100.
                        for (k1 = 0; (k1 < MedianDatas.Length) & (summator < TotalCountDataPoint); k1++)
                        {
                            summator = summator + MedianDatas[k1];
                        }
                        Window.Level1 = (double)(k1 * 20);

                        for (k1 = 0; k1 < MedianDatas.Length; k1++) MedianDatas[k1] = 0;
                    }
                }
                else if(IsBVP)
                {
                    // BVP modes detect against zero, which relies on the high-pass filter removing
                    // the baseline.
                    Window.Level1 = 0;
                    FileExtNameRRI = "BVP";
                }
                else
                {
                    Window.Level1 = 0;
                    tmp = (double)(100 * (int)(eBridge.eBridgeDAQ.eBridgeProperties.sampleRate) / 1000);
                    FileExtNameRRI = "RatBVP";
                }
                // The comparison uses the signal relative to the threshold, but Max and Min are
                // stored from the unshifted signal, truncated to int.
                double RawSignal = (RawSignalIn - Window.Level1);
                if (RawSignal > 0)
                {
                    // Rising edge: the last minimum is kept as the trough only if at least one
                    // sample stayed below threshold, then peak tracking restarts from this sample.
                    if (Window.Triger == 0)
                    {
                        Window.Triger = 1;
                        if (Window.MinBufferCounter >= 1)
                        {
                            Window.MinBufferCounter = 0;
                            Window.CalculatedMin = Window.Min;
                        }
                        Window.Max = (int)RawSignalIn;
                        Window.MaxPosition = (int)RealTime;
                    }
                    else
                    {
                        Window.BufferCounter++;

                        if (RawSignalIn > Window.Max)
                        {
                            Window.Max = (int)RawSignalIn;
                            Window.MaxPosition = (int)RealTime;

                        }
                    }
                }
                else
                {
                    // Falling edge: a candidate peak is accepted only if the excursion lasted more
                    // than one sample and it is far enough from the previous accepted peak. A
                    // rejected peak leaves LastMaxPosition unchanged, so the spacing is still
                    // measured from the last accepted peak.
                    if (Window.Triger == 1)
                    {
                        Window.Triger = 0;
                        Window.Min = (int)RawSignalIn;
                        if (Window.BufferCounter >= 1)
                            if (Window.MaxPosition - Window.LastMaxPosition > tmp)
                            {
                                Window.BufferCounter = 0;
                                Window.CalculatedMax = Window.Max;                                
                                Window.CalculatedMaxPosition = Window.MaxPosition;
                                // Peak-to-peak amplitude uses the trough from before this
                                // excursion, scaled by voltageScale.
                                Window.Amplitude = (1000.0 * eBridgeDAQ.eBridgeProperties.voltageScale) * (Window.CalculatedMax - Window.CalculatedMin);
                                IsDrawRRI = true;
                                if (Window.LastMaxPosition != 0)
                                {                                    
                                    // Integer interval in ms and rate in beats per minute. Example
                                    // at 1000 samples/s: peaks at 1000 and 1800 give RRI 800, Rate
                                    // 0.8 s, then 75 BPM. The row's time column tr would be 1800
                                    // ms.
                                    Window.RRI = Math.Abs(Window.MaxPosition - Window.LastMaxPosition) * 1000 / (int)(eBridge.eBridgeDAQ.eBridgeProperties.sampleRate);                                    
                                    Window.Rate = (double)Math.Abs(Window.MaxPosition - Window.LastMaxPosition) / (int)(eBridge.eBridgeDAQ.eBridgeProperties.sampleRate);
                                    Window.Rate = 60.0 / Window.Rate;
                                    int tr = (Window.MaxPosition) * 1000 / (int)(eBridgeDAQ.eBridgeProperties.sampleRate);
                                    // Tab-separated row. The "#.##" format drops trailing zeros
                                    // and prints nothing for an exact zero.
                                    RRIntervalString = Convert.ToString(tr) + "\t" +
                                              Convert.ToString(Window.RRI) + "\t" +
                                              String.Format("{0:#.##}", Window.Rate) + "\t" +
                                              String.Format("{0:#.##}", Window.Amplitude * 1000) + "\r\n";
                                }
                                else
                                {
                                    // When no earlier peak position is stored (zero), the header
                                    // row is written instead of a data row. The first accepted
                                    // peak therefore only starts the series.
                                    RRIntervalString = "QRSPeaks(ms)\tRRIntervals(ms)\tRate(BPM)\tPeak2Peak(uv) \n";
                                }
                                // In offline playback, output goes next to the simulation file,
                                // with "_2_" added to the name.
                                string path = BioFeedback.SaveFileName;
                                if(eBridgeDAQ.ConnectionPort=="Offline Play")
                                {
                                    path = BioFeedback.SimulationFileName + "_2_";
                                }
                                // Rows are appended only while saving is enabled or during offline
                                // play, and never in HRV use. The file is reopened for every peak.
                                if (((BioFeedback.SaveActive == "Enable") || (eBridgeDAQ.ConnectionPort == "Offline Play")) && !IsHRV)
                                {
                                    if (IsRatRRI)
                                    {
                                        using (StreamWriter sw = new StreamWriter(path + ObjectType + "ch" + Convert.ToString(Channel[0]) + ".RatRRI", true))
                                        {
                                            sw.WriteLine(RRIntervalString);
                                        }
                                    }
                                    else if (IsBVPRat)
                                    {
                                        using (StreamWriter sw = new StreamWriter(path + ObjectType + Convert.ToString(Channel[0]) + ".RatBVP", true))
                                        {
                                            sw.WriteLine(RRIntervalString);
                                        }
                                    }
                                    else
                                    {
                                        // Human ECG and human BVP mixers both append to the ".RRI"
                                        // name.
                                        using (StreamWriter sw = new StreamWriter(path + Convert.ToString(Channel[0]) + ".RRI", true))
                                        {
                                            sw.WriteLine(RRIntervalString);
                                        }
                                    }
                                }
                                Window.LastMaxPosition = Window.MaxPosition;
                            }
                    }
                    else
                    {
                        // Still below threshold: count the samples and follow the lowest value for
                        // the next trough.
                        Window.MinBufferCounter++;
                        if (RawSignalIn < Window.Min) Window.Min = (int)RawSignalIn;
                    }
                }
                Time++;
            }
            /// <summary>
            /// Combines the selected channels at ReadPointer with their signs, runs the high-pass
            /// filter, then the low-pass filter, then any notch filters in order, and sets
            /// polarity. Every call advances RealTime, so it must be called exactly once per
            /// sample.
            /// </summary>
            public override double Mix(int ReadPointer, int Invert)
            {
                Data = 0;
                for (int i = 0; i < Channel.Length; i++)
                    Data = Data + Sign[i] * eBridgeDAQ.DecodeFIFO.DataChannel[Channel[i], ReadPointer];
                Data = HPF.OnLineFilter(Data);
                Data = LPF.OnLineFilter(Data);
                if (IsNotchFilterEnable)
                {
                    for (int i = 0; i < NotchFilter.Length; i++)
                        Data = NotchFilter[i].NotchFiltering(Data);
                }
                // ECG modes flip the sign once more than BVP, so with the same Invert value the
                // two modes show opposite polarity.
                if (!IsBVP)
                    Data = Data * Invert * (-1);
                else
                    Data = Data * Invert;

                // Max and Min gather the range of samples since the last Draw marker, and Draw
                // resets them.
                if (Data > Max)
                {
                    Max = Data;
                }
                if (Data < Min)
                {
                    Min = Data;
                }
                CalculateRR_RT_Interval(Data);
                RealTime++;
                return Data;
            }
            /// <summary>
            /// Draws the trace segment from XA to XB and a vertical range marker when nn is
            /// positive. A red tick at the top shows that a peak was accepted since the last draw.
            /// </summary>
            public override void Draw(Graphics Graph, int XA, int XB, int nn)
            {
                int y1 = 0;
                #region Line
                y1 = YLocation - (int)(Data / Vscale);
                // At the left edge the segment starts from the new point, so no line is drawn back
                // from the previous sweep's end.
                if (XA == 0) LastSignal = y1;
                Graph.DrawLine(new Pen(Color1), XA, LastSignal, XB, y1);
                LastSignal = y1;
                #endregion
                #region Marker
                if (nn > 0)
                {
                    // Max and Min are overwritten with pixel positions for drawing, then reset to
                    // extreme values so the next sample replaces them.
                    Max = YLocation - (int)(Max / Vscale);
                    Min = YLocation - (int)(Min / Vscale);
                    Graph.DrawLine(new Pen(Color1), XA, (int)Max, XA, (int)Min);
                    Max = -int.MaxValue;
                    Min = int.MaxValue;
                }
                #endregion
                #region Level
                int y2 = YLocation - (int)(Window.Level1 / Vscale);
                if (IsDrawRRI)
                {
                    IsDrawRRI = false;
                    Graph.DrawLine(new Pen(Color.Red), XA, 0, XA, 10);
                }
                #endregion

            }
            
            /// <summary>
            /// Same as the other Draw, except that it draws the current detection threshold as a
            /// yellow line instead of the peak tick.
            /// </summary>
            public override void Draw(Graphics Graph, int XA, int XB, int nn, string Mode)
            {
                int y1 = 0;
                #region Line
                y1 = YLocation - (int)(Data / Vscale);
                if (XA == 0) LastSignal = y1;
                Graph.DrawLine(new Pen(Color1), XA, LastSignal, XB, y1);
                LastSignal = y1;
                #endregion
                #region Marker
                if (nn > 0)
                {
                    Max = YLocation - (int)(Max / Vscale);
                    Min = YLocation - (int)(Min / Vscale);
                    Graph.DrawLine(new Pen(Color1), XA, (int)Max, XA, (int)Min);
                    Max = -int.MaxValue;
                    Min = int.MaxValue;
                }
                #endregion
                #region Level
                int y2 = YLocation - (int)(Window.Level1 / Vscale);
                Graph.DrawLine(new Pen(Color.Yellow), XA, y2, XB, y2);
                #endregion

            }
            /// <summary>
            /// Draws the peak tick regardless of IsDrawRRI and clears the flag.
            /// </summary>
            public override void DrawRRI(Graphics Graph, int XA)
            {               
                    IsDrawRRI = false;
                    Graph.DrawLine(new Pen(Color.Red), XA, 0, XA, 10);                              
            }
        }
        
        /// <summary>
        /// Rat ECG: shorter peak spacing and a larger threshold share. Cutoffs are given in Hz
        /// divided by the sample rate.
        /// </summary>
        public class DataMixer_RatRRI : DataMixer_RRI
        {
            public DataMixer_RatRRI()
            {   IsRatRRI = true;            
                HPF = new SB_Filter.Filter(50.0/ eBridge.eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);
                LPF = new SB_Filter.Filter(170.0/ eBridge.eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);
                ThresholdSum = 0;
                ThresholdSqr = 0;               
            }
        }
        /// <summary>
        /// Rat pulse wave: zero threshold, 100 ms peak spacing, 1 to 10 Hz band.
        /// </summary>
        public class DataMixer_RatBVP : DataMixer_RRI
        {
            public DataMixer_RatBVP()
            {
                IsBVPRat = true;             
                HPF = new SB_Filter.Filter(1.0 / eBridge.eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);
                LPF = new SB_Filter.Filter(10.0 / eBridge.eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);
                ThresholdSum = 0;
                ThresholdSqr = 0;
                
            }
        }
        /// <summary>
        /// Human pulse wave: zero threshold, 500 ms peak spacing, 1 to 10 Hz band.
        /// </summary>
        public class DataMixer_BVP : DataMixer_RRI
        {
            public DataMixer_BVP()
            {
                IsBVP = true;
                HPF = new SB_Filter.Filter(1.0 / eBridge.eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);
                LPF = new SB_Filter.Filter(10.0 / eBridge.eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);
                ThresholdSum = 0;
                ThresholdSqr = 0;
            } 
        }
        /// <summary>
        /// Sliding DFT. The window is filled first, then for each new sample the leaving sample's
        /// contribution is subtracted. Bin k uses the phase 2π·k·n/sampleRate, so it corresponds to
        /// k Hz.
        /// </summary>
        public class DataMixer_Band : DataMixer
        {
            public double[] FFTout = new double[5000];
            public double[] SumReal = new double[5000];//Accumulate real component over WindowLength samples
            public double[] SumImg = new double[5000];//Accumulate imaginary part
            public int  StartBand = 0;
            public int  StopBand = 0;
            private double TimeWindow = (1 * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate);
            private bool IsTimeWindowInSamples = false;
            public int FFTStartTimer = 0;
            /// <summary>
            /// The constructor argument is in seconds; the first SimpleFFTVolt call converts it to
            /// samples.
            /// </summary>
            public DataMixer_Band(double timeWindow)
            {
                TimeWindow = timeWindow;
            }
            public void SimpleFFTVolt(int n)
            {

                // This runs on the first call only. After that TimeWindow is already in samples.
                if (!IsTimeWindowInSamples)
                {
                    // Example: 2 s at 500 samples/s becomes 1000 samples.
                    TimeWindow = (int)(TimeWindow * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate);
                    IsTimeWindowInSamples = true;
                }

                if (FFTStartTimer != -1)
                {
                    double w = 2 * Math.PI / (eBridge.eBridgeDAQ.eBridgeProperties.sampleRate);
                    // m is the FIFO index of the sample leaving the window, wrapped around the
                    // circular FIFO. For example, n = 10 with a 1000-sample window and FIFOSize
                    // 4096 gives m = 3106.
                    int m = n - (int)TimeWindow;
                    if (m < 0) m = m + eBridge.eBridgeDAQ.DecodeFIFO.FIFOSize;

                    double DataIn = 0;
                    for (int k = 0; k < Channel.Length; k++)
                        DataIn = DataIn + Sign[k] * eBridge.eBridgeDAQ.DecodeFIFO.DataChannel[Channel[k], n];
                    double DataTemp = 0;
                    for (int k = 0; k < Channel.Length; k++)
                        DataTemp = DataTemp + Sign[k] * eBridge.eBridgeDAQ.DecodeFIFO.DataChannel[Channel[k], m];
                    for (int k = StartBand; k <= StopBand; k++)
                    {
                        double phase, phaseold;
                        phase = (double)k * (double)n;
                        phaseold = (double)k * (double)m;
                        double Sum_real1 = Math.Cos(w * phase) * DataIn;
                        double Sum_img1 = Math.Sin(w * phase) * DataIn;
                        double Sum_real2 = Math.Cos(w * phaseold) * DataTemp;
                        double Sum_img2 = Math.Sin(w * phaseold) * DataTemp;
                        // While FFTStartTimer is below the window length, only additions are made.
                        // After that, the sum holds exactly the last TimeWindow samples.
                        if (FFTStartTimer == TimeWindow)
                        {
                            SumReal[k] = SumReal[k] + Sum_real1 - Sum_real2;
                            SumImg[k] = SumImg[k] + Sum_img1 - Sum_img2;
                            double re = Math.Pow(Math.Pow(SumReal[k], 2) + Math.Pow(SumImg[k], 2), 0.5);
                            // Magnitude is scaled by 2/N to give amplitude, and the DC bin is
                            // halved because it has no mirrored half.
                            FFTout[k] = re * 2 / TimeWindow;
                            if (k == 0)
                                FFTout[k] = FFTout[k] / 2;
                        }
                        else
                        {
                            SumReal[k] = SumReal[k] + Sum_real1;
                            SumImg[k] = SumImg[k] + Sum_img1;
                            
                        }
                    }
                    // FFTStartTimer stops at the window length. -1 marks a clear in progress,
                    // during which updates are skipped.
                    if (FFTStartTimer != -1)
                        if (FFTStartTimer != TimeWindow) FFTStartTimer++;
                }
            }
           
            /// <summary>
            /// Advances the sliding DFT by the sample at ReadPointer and returns the sum of the
            /// magnitudes from StartBand to StopBand inclusive.
            /// </summary>
            public override double Mix(int ReadPointer)
            {
                double Data1 = 0;
                SimpleFFTVolt(ReadPointer);
                for (int k = StartBand; k <= StopBand; k++)
                    Data1 = Data1 + FFTout[k];

                if (Data1 > Max)
                {
                    Max = Data1;
                }
                if (Data1 < Min)
                {
                    Min = Data1;
                }
                return Data1;
            }
            /// <summary>
            /// Blocks updates with -1 while zeroing the first 500 bins, then restarts filling the
            /// window from 0.
            /// </summary>
            public override void ClearFFTBuffer()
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
        }

        /// <summary>
        /// Shared static HRV settings, visible to every mixer and panel.
        /// </summary>
        public static class HRVProperties
        {
            public static double HRVWindowSize = 70;
            public static double AvgBPM = 0;
            public static double AvgRRI = 0;
            public static double Avgfs = 1.1666666666666667;
            public static string[] HRVFreqLabel = { "VLF", "LF","HF" };
            /// <summary>
            /// Holds one more entry than HRVFreqLabel.
            /// </summary>
            public static int[] HRVFreqBinIndex = { 1, 3, 10 ,26};
        }

        public partial class LineSettings
        {
            /// <summary>
            /// Slot-indexed line colours. The constructor fills slots 0 to 13, and LineSettings1
            /// overwrites the same slots with a second palette.
            /// </summary>
            public Color[] ColorList = new Color[100];
            public int mode;
            public int ActiveLine= 0;
            public string Name;
            public int ResultNumber;
            public int VerticalOffset;
            public LineSettings()
            {
                ColorList[0] = Color.White;
                ColorList[1] = Color.Orchid;
                ColorList[2] = Color.Turquoise;
                ColorList[3] = Color.LightBlue;
                ColorList[4] = Color.LightGreen;
                ColorList[5] = Color.Yellow;
                ColorList[6] = Color.Orange;
                ColorList[7] = Color.Red;
                ColorList[8] = Color.LightGray;
                ColorList[9] = Color.BlueViolet;
                ColorList[10] = Color.Tomato;
                ColorList[11] = Color.Violet;
                ColorList[12] = Color.SkyBlue;
                ColorList[13] = Color.DarkOliveGreen;
            }
            public void LineSettings1()
            {
                ColorList[0] = Color.White;
                ColorList[1] = Color.Red;
                ColorList[2] = Color.LightGreen;
                ColorList[3] = Color.Yellow;
                ColorList[4] = Color.Purple;
                ColorList[5] = Color.Pink;
                ColorList[6] = Color.Orange;
                ColorList[7] = Color.Red;
                ColorList[8] = Color.LightGray;
                ColorList[9] = Color.BlueViolet;
                ColorList[10] = Color.Tomato;
                ColorList[11] = Color.Violet;
                ColorList[12] = Color.SkyBlue;
                ColorList[13] = Color.DarkOliveGreen;
            }
        }
        public partial class Instruction
        {
            public enum Type
            {
                Non,
                Ch,
                Plus,
                Minus
            }
            public double OutVars = 0;
            public double[] InVars = new double[2] { 0, 0 };
            public string Oprator = "";
            /// <summary>
            /// The constructor is private, so instances can only be created from inside
            /// Instruction.
            /// </summary>
            private Instruction()
            {
                InVars[0] = 0;
                InVars[1] = 0;
            }
        }
        public partial class Functions
        {
            public int n = 0;
            public string Name = "";
            public string Exprestion= "";
            public Functions()
            {
                
            }
        }
        public partial class calbeRelExpression : Evaluant.Calculator.Expression
        {
            public int ReadPointer = 0;
            public string var = "";
            public int[] DataMatrix = new int[100];
            public bool IsOfflineData = false;
            public int ChannelLength = 0;
            /// <summary>
            /// Adds a custom function ch(n) to the expression evaluator, returning channel n
            /// (counted from 1) at ReadPointer. ReadPointer and IsOfflineData must be set before
            /// each evaluation.
            /// </summary>
            public calbeRelExpression(string expression)
                : base(expression)
            {
                EvaluateFunction += delegate (string name, FunctionArgs args)
                {
                    if (!IsOfflineData)
                    {
                        if (name == "ch")
                        {
                            if (args.Parameters.Length == 1)
                            {
                                // Live mode reads the shared acquisition FIFO, with channel n in
                                // row n-1.
                                args.Result = eBridgeDAQ.DecodeFIFO.DataChannel[Convert.ToInt32(args.Parameters[0]) - 1, ReadPointer];
                            }
                            else
                            {
                                // Any other argument count gives 0.
                                args.Result = 0;
                            }
                        }
                        else if (name == "DataSlope")
                        {
                        }
                    }
                    else
                    {
                        if (name == "ch")
                        {
                            if (args.Parameters.Length == 1)
                            {
                                // Offline data is one flat array with ChannelLength samples per
                                // channel. For example, ch(2) with ChannelLength 1000 and
                                // ReadPointer 5 reads DataMatrix[1005].
                                args.Result = DataMatrix[(Convert.ToInt32(args.Parameters[0]) - 1) * ChannelLength + ReadPointer];
                            }
                            else
                            {
                                args.Result = 0;
                            }
                        }
                        else if (name == "DataSlope")
                        {
                        }
                    }
                };
            }
        }
    }
}
