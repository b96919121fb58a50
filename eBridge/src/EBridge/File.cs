/*
 * Reads binary recordings identified by a four-character signature and turns them into
 * tab-separated text, EDF, a MATLAB file, a filtered binary copy or in-memory arrays, and can also
 * detect peaks in filtered channels and log their intervals. FileVersion sets the static Version
 * that the two Open dispatchers, GetProperty and the layout-dependent readers branch on, so it has
 * to run before them. The readers share static state: each one rebuilds FileParam and overwrites
 * VoltageScale. The five-argument Open stores the output type, scale, backup-channel map and file
 * name, which the text writers and DataMixer read later. Because all of this state is static,
 * calls running at the same time would share it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using csmatio.types;
using csmatio.io;
using LibEDF_DotNet;

namespace eBridge
{
    /// <summary>
    /// Only static members and nested types live here; results come back as returned arrays or
    /// status strings, or as files whose names are derived from the input path.
    /// </summary>
    public class File
    {
        /// <summary>
        /// Per-channel signal type names for the most recent version 3004-or-later conversion.
        /// Open_SBC3000_3 and Open_SBC3000_3_EDF resize it to the active channel count and fill
        /// each entry from eBridge.Basic.SignalTypeNames; until then it holds 300 null entries.
        /// </summary>
        public static string[] RecordedSignalTypes = new string[300];

        /// <summary>
        /// Set to the input path by the five-argument Open. DataMixer prefixes it to the names of
        /// the interval files it appends to, so it must be set before a RatRRI conversion runs.
        /// </summary>
        public static string ConvertedFileName = "";
        /// <summary>
        /// Result text of GetProperty; it is reset to "Failed" on each call and then replaced or
        /// appended to.
        /// </summary>
        static string FileProperty = "";
        /// <summary>
        /// Multiplier applied to every value written in the Qeeg_File and Qeeg_LA text outputs, on
        /// top of VoltageScale.
        /// </summary>
        static double Qeeg_Scale = 1;
        /// <summary>
        /// Output mode chosen by the five-argument Open. "EDF" routes to the EDF writers, while
        /// "RawData", "Qeeg_File", "Qeeg_LA" and "RatRRI" change how the text writers behave; any
        /// other value gives filtered, scaled text.
        /// </summary>
        static string OutputFileType = "";
        /// <summary>
        /// Channel substitution map held as two parallel rows: row 0 holds output column numbers
        /// and row 1 the 1-based channel whose value replaces that column. Both rows stay null when
        /// no map is given, and the Qeeg writers test row 0 for null before using it.
        /// </summary>
        static int[][] BackupChannels = new int[2][];
        /// <summary>
        /// Per-channel online processing. A sample passes through high-pass, low-pass and optional
        /// notch filters, and in detection mode it then feeds a threshold peak detector that
        /// appends interval lines to a file. Each instance carries filter and detector state across
        /// calls, so one channel needs one instance, fed its samples in order.
        /// </summary>
        public class DataMixer
        {
            /// <summary>
            /// Detector state kept between samples: whether the signal is above threshold, the
            /// running peak and trough of the current excursion, and the last accepted peak used
            /// for the interval and refractory checks.
            /// </summary>
            public class SpikeWindow
            {
                /// <summary>
                /// 1 while the signal sits above Level1 (inside a positive excursion) and 0
                /// otherwise; a change in its value marks a rising or falling crossing.
                /// </summary>
                public byte Triger = 0;
                public byte Level2Crossed = 0;
                /// <summary>
                /// Counts samples above threshold after the first one of an excursion. A peak is
                /// accepted only when this is at least 1, and it is reset to 0 only when a peak is
                /// accepted.
                /// </summary>
                public int BufferCounter = 0;
                public int SpikeStart = 0;
                public int MinimumSpikewidth = 0;
                public int MaximumSpikewidth = 0;
                public byte Direction = 0;
                public double Max = 0;
                /// <summary>
                /// Peak value of the last accepted excursion; it is the upper end of Amplitude.
                /// </summary>
                public double CalculatedMax = 0;
                public int MaxPosition = 0;
                public int CalculatedMaxPosition = 0;
                public double Amplitude = 0;
                public double Rate = 0;
                public int RRI = 0;
                /// <summary>
                /// Sample index of the previously accepted peak. 0 means there is none yet, which
                /// makes the next accepted peak write the column header instead of an interval.
                /// </summary>
                public int LastMaxPosition = 0;
                public double Min = 0;
                /// <summary>
                /// Trough latched from the previous below-threshold run when a new excursion
                /// starts; it is the lower end of Amplitude.
                /// </summary>
                public double CalculatedMin = 0;
                public int MinPosition = 0;
                public byte MinTriger = 0;
                /// <summary>
                /// Counts samples below threshold after the first one of a run. The trough is
                /// latched into CalculatedMin only when this is at least 1, and the latch resets
                /// it.
                /// </summary>
                public int MinBufferCounter = 0;
                public double ValidLevel = 0;
                public byte PrePeakTime = 0;
                public byte duration = 0;
                public double StartValue = 0;
                public int Y = 0;
                public int Y1 = 0;
                public int Y2 = 0;
                public double Level = 0.0f;
                /// <summary>
                /// Adaptive detection threshold. It starts at -16777215, but outside BVP mode the
                /// first detection call already replaces it with a histogram percentile, and BVP
                /// mode fixes it at 0.
                /// </summary>
                public double Level1 = -0x1000000 + 1;
                public double Level2 = 0x1000000 - 1;
                public double AvgBPM = 0;
            }
            /// <summary>
            /// One detector state per mixer, which is why each channel gets its own DataMixer
            /// instance.
            /// </summary>
            public SpikeWindow Window = new SpikeWindow();

            public double AsecDCOffset = 0;
            public bool IsDrawRRI = false;
            /// <summary>
            /// Mix applies both filters unconditionally, so they must be assigned (as
            /// DataMixer_RatRRI does) before the first call.
            /// </summary>
            public SB_Filter.Filter LPF;
            public SB_Filter.Filter HPF;
            /// <summary>
            /// Cascade applied in array order when IsNotchFilterEnable is true; it may stay null
            /// while notch filtering is off.
            /// </summary>
            public SB_Filter.Filter[] NotchFilter;
            public SB_Filter.Filter[] LogReportNotchFilter;

            public string ObjectType = "";
            public double Data = 0;
            public double RawData = 0;
            public int LastSignal = 0;
            public int LastXPoint = 0;
            public int XLocation = 0;
            public int YLocation = 0;
            public string Name = "";
            public int[] Sign = new int[0];
            public int[] Channel = new int[0];
            public string TypeStr = ""; 
            public double Vscale = 1;
            public double OffsetSignal = 25;
            public double HScale = 1;
            public bool IsNotchFilterEnable = false;
            public bool IsDCRemove = false;
            public double Max = -int.MaxValue;
            public double Min = int.MaxValue;
            public double StoredMax = -int.MaxValue;
            public double StoredMin = int.MaxValue;
            public double Noise50Value = 0;
            public int erpPlotWidth = 100;
            public int erpPlotHeight = 100;
            public int trialCounter = 1;
            public double[] FFToutArray = new double[5000];
            double[] SumRealArray = new double[5000];
            double[] SumImgArray = new double[5000];
            public double FFTout = 0;
            string RRIntervalString = "";
            /// <summary>
            /// Histogram of sample magnitudes in bins of 20 counts: bin = |sample| / 20, clamped to
            /// the array. It is summed and cleared once per TimeWindow samples to derive Level1.
            /// </summary>
            public int[] MedianDatas = new int[1000000];
            /// <summary>
            /// One second of samples at the application sample rate, read when the mixer is
            /// created; the threshold is recomputed whenever RealTime is a multiple of it.
            /// </summary>
            double TimeWindow = 1 * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate;
            int Time = 0;
            /// <summary>
            /// Sample index used for peak positions. It advances only on detection-mode calls, so
            /// State 0 calls do not shift the timeline.
            /// </summary>
            int RealTime = 0;
            /// <summary>
            /// IsRatRRI shortens the refractory window and raises the percentile, IsBVPRat fixes
            /// the threshold at 0, and IsHRV keeps the detector running but stops interval files
            /// from being written.
            /// </summary>
            public bool IsRatRRI = false;
            public bool IsBVPRat = false; 
            public bool IsHRV = false;
            public double ThresholdSum = 0;
            public double ThresholdSqr = 0;

            /// <summary>
            /// Returns the filtered sample. With State 1 it also runs peak detection on the
            /// filtered value and then advances RealTime; with State 0 it only filters, so callers
            /// can push samples through the filters without detecting or logging peaks.
            /// </summary>
            public double Mix(double Data, int ChannelNumber, int State)
            {
                // High-pass runs first, then low-pass, then the notch stages, each taking the
                // previous stage's output.
                Data = HPF.OnLineFilter(Data);
                Data = LPF.OnLineFilter(Data);

                if (IsNotchFilterEnable)
                {
                    for (int i = 0; i < NotchFilter.Length; i++)
                        Data = NotchFilter[i].NotchFiltering(Data);
                }
                
                if (State == 1)
                {
                    // Detection sees the filtered value and the current RealTime, which is
                    // incremented only afterwards, so the first detected sample has index 0.
                    CalculateRR_RT_Interval(Data, ChannelNumber);
                    RealTime++;
                }

                return Data;
            }

            /// <summary>
            /// Threshold-crossing peak detector. An excursion starts when the sample rises above
            /// Level1 and ends when it falls to Level1 or below. When it ends, its maximum is
            /// accepted as a peak if the excursion counter is at least 1 and the peak lies more
            /// than AsecWindow samples after the last accepted peak. Each accepted peak except the
            /// first yields an interval in milliseconds, a rate in beats per minute and a
            /// peak-to-trough amplitude, appended as a line to a per-channel file unless IsHRV is
            /// set.
            /// </summary>
            private void CalculateRR_RT_Interval(double RawSignalIn, int ChannelNumber)
            {
                string Type = "RRI";
                // Refractory window in samples: 500 ms by default and 100 ms in rat and BVP modes,
                // computed with integer arithmetic; at 250 samples per second the default is 500 *
                // 250 / 1000 = 125 samples.
                double AsecWindow = 500 * (int)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / 1000;
                // Fraction of the window's samples that must fall in bins below the threshold: 0.9
                // normally and 0.95 in rat mode.
                double TimeCriteria = 0.9;
                if (IsRatRRI)
                {
                    Type = "RatRRI"; 
                    TimeCriteria = 0.95;
                    AsecWindow = 100 * (int)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / 1000;
                }
 
                // Histogram bin from the magnitude: a sample of -1234 gives 61.7, which the cast
                // below truncates to bin 61.
                double MedianIndex = Math.Abs(RawSignalIn / 20); 
                    
                if (!IsBVPRat)
                {
                    // Clamping keeps very large magnitudes in the last bin instead of indexing
                    // past the array.
                    if (MedianIndex > this.MedianDatas.Length - 1)
                        MedianIndex = this.MedianDatas.Length - 1;
                    if (MedianIndex < 0)
                        MedianIndex = 0;   
                    MedianDatas[(int)MedianIndex]++;

                    // Once per TimeWindow samples, Level1 becomes the TimeCriteria percentile of
                    // the magnitudes. Example: 1000 samples, 900 of them in bins 0-49, give a
                    // target of 0.9 * 1000 = 900; the walk stops after adding bin 49, k has
                    // already moved to 50, and Level1 = 50 * 20 = 1000. On the very first call the
                    // histogram holds one sample, so a sample of 1234 gives Level1 = 62 * 20 =
                    // 1240.
                    if (RealTime % (int)TimeWindow == 0)
                    {
                        int k;
                        double RRISum = 0;
                        double Avg = 0;
                        for (k = 0; k < this.MedianDatas.Length; k++)
                        {
                            RRISum += MedianDatas[k];
                        }
                        RRISum *= TimeCriteria;
                        // k advances after each addition, so it ends one past the bin that reached
                        // the target, and the threshold is that bin's upper edge.
                        for (k = 0; ((k < this.MedianDatas.Length) && (Avg < RRISum)); k++)
                        {
                            Avg += MedianDatas[k];
                        }
                        Window.Level1 = k * 20;

                        // Clearing the histogram makes each threshold depend only on the latest
                        // window.
                        for (k = 0; k < this.MedianDatas.Length; k++)
                            MedianDatas[k] = 0;
                    }
                }
                else
                {
                    // BVP mode skips the histogram: the threshold is fixed at zero and the
                    // refractory window is 100 ms.
                    Window.Level1 = 0;
                    AsecWindow = 100 * (int)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / 1000;
                    
                    Type = "RatBVP"; 
                }
                // The sign of the sample relative to the threshold decides which branch updates
                // the state.
                double TempIn = RawSignalIn - Window.Level1;
                
                if (TempIn > 0)
                {
                    // Rising crossing: a new excursion starts. A trough run with a counter of at
                    // least 1 is first latched into CalculatedMin, so the next accepted peak
                    // measures its amplitude from it.
                    if (Window.Triger == 0)
                    {
                        Window.Triger = 1;

                        if (Window.MinBufferCounter >= 1)
                        {
                            Window.MinBufferCounter = 0;
                            Window.CalculatedMin = Window.Min;
                        }
                        // Peak values are truncated to whole counts when stored.
                        Window.Max = (int)RawSignalIn;
                        Window.MaxPosition = RealTime;
                    }
                    else
                    {
                        // Inside an excursion, the maximum and the sample index where it occurred
                        // are tracked.
                        Window.BufferCounter++;
                        if (RawSignalIn > Window.Max)
                        {
                            Window.Max = (int)RawSignalIn;
                            Window.MaxPosition = RealTime;
                        }
                    }
                }
                else
                {
                    // Falling crossing: the excursion ends and a new trough run starts with this
                    // sample.
                    if (Window.Triger == 1)
                    {
                        Window.Triger = 0;
                        Window.Min = (int)RawSignalIn;

                        if (Window.BufferCounter >= 1)
                        {
                            // A peak no more than AsecWindow samples after the last accepted one
                            // is rejected without updating LastMaxPosition, so later candidates
                            // are still measured from the last accepted peak.
                            if ((Window.MaxPosition - Window.LastMaxPosition) > AsecWindow )
                            {
                                Window.BufferCounter = 0;
                                Window.CalculatedMax = Window.Max;
                                Window.CalculatedMaxPosition = Window.MaxPosition;

                                // Amplitude scales the count difference by 1000 times the
                                // application voltage scale; the trough used is the one latched
                                // before this excursion.
                                Window.Amplitude = 1000 * eBridge.eBridgeDAQ.eBridgeProperties.voltageScale * (Window.CalculatedMax - Window.CalculatedMin);
                                IsDrawRRI = true;
                                if (Window.LastMaxPosition != 0)
                                {
                                    // Interval in milliseconds using integer division: peaks at
                                    // samples 1500 and 2300 at 1000 samples per second give 800 *
                                    // 1000 / 1000 = 800 ms.
                                    Window.RRI = Math.Abs(Window.MaxPosition - Window.LastMaxPosition) * 1000 / (int)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate;
                                    // Rate in beats per minute: the same 800 samples give 0.8 s,
                                    // and 60 / 0.8 = 75.
                                    Window.Rate = (double)Math.Abs(Window.MaxPosition - Window.LastMaxPosition) / (int)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate;
                                    Window.Rate = 60 / Window.Rate;
                                   
                                    // Peak time in milliseconds from the start of detection;
                                    // sample 2300 at 1000 samples per second gives 2300 ms.
                                    int Position = (int)((Window.MaxPosition) * 1000 / ((int)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate));
                                    // One entry per peak holds the time, the interval, the rate to
                                    // at most two decimals and the amplitude multiplied by a
                                    // further 1000, separated by carriage return plus tab.
                                    // WriteLine adds its own line ending after the explicit
                                    // "\r\n".
                                    RRIntervalString = Convert.ToString(Position) + "\r\t" + Convert.ToString((int)(Window.RRI))
                                        + "\r\t" + String.Format("{0:#.##}",Window.Rate)
                                        + "\r\t" + String.Format("{0:#.##}",Window.Amplitude * 1000) + "\r\n";

                                }
                                else
                                {
                                    // The first accepted peak has no predecessor, so it writes the
                                    // column header instead of values.
                                    RRIntervalString = "QRSPeaks(ms)\r\t" + "RRIntervals(ms)\r\t" + "Rate(BPM)\r\t" + "Peak2Peak(uv) \r\n";
                                }

                                // Each accepted peak opens the channel's file in append mode and
                                // closes it again, so lines from earlier runs stay in the file.
                                // Rat RRI files are named path + "ch" + channel + ".RatRRI"; the
                                // BVP and default file names have no "ch".
                                if (!IsHRV)
                                {
                                    if (IsRatRRI)
                                    {
                                        using (System.IO.StreamWriter file = new System.IO.StreamWriter(eBridge.File.ConvertedFileName + "ch" + Convert.ToString(ChannelNumber) + ".RatRRI", true))
                                        {
                                            file.WriteLine(RRIntervalString);
                                        }
                                    }
                                    else if (IsBVPRat)
                                    {
                                        using (System.IO.StreamWriter file = new System.IO.StreamWriter(eBridge.File.ConvertedFileName + Convert.ToString(ChannelNumber) + ".RatBVP", true))
                                        {
                                            file.WriteLine(RRIntervalString);
                                        }

                                    }
                                    else
                                    {
                                        using (System.IO.StreamWriter file = new System.IO.StreamWriter(eBridge.File.ConvertedFileName + Convert.ToString(ChannelNumber) + ".RRI", true))
                                        {
                                            file.WriteLine(RRIntervalString);
                                        }
                                    }


                                }
                                // Updated only for accepted peaks, so the next refractory check
                                // and the next interval are measured from this peak.
                                Window.LastMaxPosition = Window.MaxPosition;
                            }
                        }
                    }
                    else
                    {
                        // Still below threshold: the run is counted and its minimum tracked for
                        // the next amplitude.
                        Window.MinBufferCounter++;
                        if (RawSignalIn < Window.Min)
                            Window.Min = (int)RawSignalIn;
                    }
                }
                Time++;

            }
        }
        /// <summary>
        /// Preset used by the RatRRI conversion. It turns on rat mode, so detection uses a 100 ms
        /// refractory window and a 0.95 percentile.
        /// </summary>
        public class DataMixer_RatRRI : DataMixer
        {
            public DataMixer_RatRRI()
            {
                IsRatRRI = true;
                // The cutoff arguments are 50 and 170 divided by the application sample rate (0.05
                // and 0.17 at 1000 samples per second), not by the file's rate. No notch filters
                // are created, and IsNotchFilterEnable stays false, so Mix does not use them.
                HPF = new SB_Filter.Filter((50.0f) / eBridge.eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);//50Hz
                LPF = new SB_Filter.Filter((170.0f) / eBridge.eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);//170Hz
            
                ThresholdSum = 0;
                ThresholdSqr=0;
            }
        }
        /// <summary>
        /// Named time mark read from an .Event file; Open_SBC3000_3 uses EventTime as a frame index
        /// when it splits the output.
        /// </summary>
        public class Events
        {
            public double EventTime = 0;
            public string EventName = "";
        }
        /// <summary>
        /// Header values collected by whichever reader ran last. Every reader starts by replacing
        /// it with a fresh instance, so nothing carries over between files.
        /// </summary>
        struct FileParams
        {
            public int RecordingTime;
            public int time_from;
            public int time_to;
            public int TrialNumber;
            public int TrialFrom;
            public int TrialTo;
            public int TrialNumbers;
            public int TrialPeriod;
            public int SampleRate;
            public int ChannelNumbers;
            public string Channels; 
            public int gain;
            /// <summary>
            /// One byte per trial; Open_SBC1000_2 rewrites a stored 1 as 255, and any non-zero
            /// value counts as an enabled trial.
            /// </summary>
            public byte[] TrialEnable;
            public int EnabledTrialNumbers;
            public short[][] buf;
            public byte[] event_buf;
            public long TotalTime;
            public double Speed;      
            public double LPFCutoff;  
            public double HPFCutoff;  
            public int AcFilter;      
            public double Sensivity;  
        }

        /// <summary>
        /// Shared between a Property_* reader and GetProperty, which formats the fields right after
        /// the reader fills them.
        /// </summary>
        static FileParams FileParam = new FileParams();
 
        /// <summary>
        /// Set by FileVersion: -1 when the file is unreadable or unrecognised, 0 for a "WSI3"
        /// signature, and major * 1000 + minor for an "SBC " signature, so 3 and 6 give 3006.
        /// </summary>
        public static int Version = -1;
        /// <summary>
        /// Factor applied to raw counts, set by whichever reader ran last. Property_SBC3000_1, the
        /// array form of Open_SBC3000_1, ConvertToMat and Open_SBC3000_1_3D store range / (gain *
        /// 2^resolution) directly; the other readers include a factor of 1,000,000.
        /// </summary>
        static double VoltageScale = 1;
        /// <summary>
        /// Arrays handed to MatFileWriter; ConvertToMat clears the list on each call, so only the
        /// current file's data is written.
        /// </summary>
        static List< csmatio.types.MLArray> StoredArray =  new List< csmatio.types.MLArray>();  
        static MatFileWriter MatFileWriter1;

        /// <summary>
        /// Reads the trial fields of a version 4002 header into FileParam and returns "OK" whenever
        /// the reads succeed; read errors propagate as exceptions.
        /// </summary>
        public static string Property_SBC4000_2(string FileName)
        {
            FileParam = new FileParams();
            System.IO.FileStream infile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
            // The fields start at byte 12, right after the four signature bytes and the two
            // version Int32 values: an Int64 total time, then UInt32 trial count, trial period and
            // recording time.
            infile.Position = 12;
            
            FileParam.TotalTime = MyReader.ReadInt64();
            FileParam.TrialNumbers = (int)MyReader.ReadUInt32();            
            FileParam.TrialPeriod = (int)MyReader.ReadUInt32();
            FileParam.RecordingTime = (int)MyReader.ReadUInt32();

            infile.Close();
            return "OK";
        }
        /// <summary>
        /// Reads the header of a version 1002-1004 file into FileParam for GetProperty. After the
        /// signature come two version Int32 values, the data offset, the trial count, trial period
        /// and recording time, two skipped Int32 values, the channel count and the sample rate. One
        /// 20-byte block per channel follows: resolution, a range value that is doubled, the gain
        /// and one skipped Int32.
        /// </summary>
        public static string Property_SBC1000_2(string FileName)
        {
            FileParam = new FileParams();
            int[] ADResulotion = new int[4];
            int[] ADRange = new int[4];
            double[] ADGain = new double[4];
            int[] DADsamples = new int[4];
            double[] DADRange = new double[4];
            long TotalFileLength = 0;
            int FileLCounter = 0;
            int i, dadc, daddt;
            System.IO.FileStream infile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
            string MyRdString = "";
            MyRdString += MyReader.ReadChar().ToString();
            MyRdString += MyReader.ReadChar().ToString();
            MyRdString += MyReader.ReadChar().ToString();
            MyRdString += MyReader.ReadChar().ToString();
            TotalFileLength = infile.Length;
            MyReader.ReadInt32(); MyReader.ReadInt32();
            FileLCounter = MyReader.ReadInt32();
            FileParam.TrialNumbers = MyReader.ReadInt32();
            FileParam.TrialPeriod = MyReader.ReadInt32();
            FileParam.RecordingTime = MyReader.ReadInt32();
            MyReader.ReadInt32();
            MyReader.ReadInt32();
            FileParam.ChannelNumbers = MyReader.ReadInt32();
            FileParam.SampleRate = MyReader.ReadInt32();
            // Channels is filled only for one or two channels; other counts leave it null, and
            // string concatenation in GetProperty then prints nothing for it.
            if (FileParam.ChannelNumbers == 1)
                FileParam.Channels = "1";
            else if (FileParam.ChannelNumbers == 2)
                FileParam.Channels = "1,2";

            for (i = 0; i < FileParam.ChannelNumbers; i++)
            {
                ADResulotion[i] = MyReader.ReadInt32();
                ADRange[i] = MyReader.ReadInt32() * 2;
                ADGain[i] = MyReader.ReadDouble();
                DADsamples[i] = 1; MyReader.ReadInt32();
            }

            // If the declared trials cannot fit in the file, the count drops to the number of
            // whole trials that do, each taking recording time * channels * sample rate * 4 bytes.
            // Example: 10 trials with recording time 100, 2 channels and rate 1 need 8000 bytes,
            // so a 5000-byte file gives 5000 / 800 = 6 trials. The header bytes are counted in the
            // file length here.
            if (FileParam.TrialNumbers * FileParam.RecordingTime * FileParam.ChannelNumbers * FileParam.SampleRate* 4 > TotalFileLength)
            {
                FileParam.TrialNumbers = (int)(TotalFileLength / (FileParam.RecordingTime * FileParam.ChannelNumbers * FileParam.SampleRate * 4));
            }
            infile.Close();
            return "OK";
        }
        /// <summary>
        /// Reads the sample rate, resolution, range and gain from byte 12, then fills
        /// FileParam.Channels and ChannelNumbers from a table of one-byte flags in which each byte
        /// equal to 1 marks its slot as recorded. The table is read from a version-dependent offset
        /// and has 64 slots, or 130 from version 3004 on.
        /// </summary>
        public static string Property_SBC3000_1(string FileName)
        {
            FileParam = new FileParams();
            int[] ADResulotion = new int[4];
            double[] ADRange = new double[4];
            double[] ADGain = new double[4];
            int[] DADsamples = new int[4];
            double[] DADRange = new double[4];
            double[][] buf1 = new double[1][];
            int i;
            System.IO.FileStream infile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
            infile.Position = 12;
            FileParam.SampleRate = MyReader.ReadInt32();
            ADResulotion[0] = MyReader.ReadInt32();
            ADRange[0] = MyReader.ReadDouble();
            ADGain[0] = MyReader.ReadDouble();
            // Example: range 4.5, gain 24 and resolution 24 give 4.5 / (24 * 16777216), about
            // 1.12e-8 per count.
            VoltageScale = ADRange[0] / (ADGain[0] * Math.Pow(2, ADResulotion[0]));

            int[] ActiveChannel = new int[100];
            int ACCounter = 0;
            int MaxChannelNumbers = 64;
            int Startposition = 64;
            // Offsets by version: 3002 reads at 350, 3003 and 3004 at 850, 3005 at 1250 and 3006
            // at 2050; any other version, including 3001 and 3007 or later, keeps 200.
            infile.Position = 200;
            if (Version == ((3) * 1000 + 2))
            {
                infile.Position = 350;
            }
            else if (Version == ((3) * 1000 + 3) || Version == ((3) * 1000 + 4))
            {
                infile.Position = (200 + 650);
                Startposition = 64;
            }
            else if (Version == ((3) * 1000 + 5))
            {
                infile.Position = 1250;
                Startposition = 130;
            }
            else if (Version == ((3) * 1000 + 6))
            {
                infile.Position = 2050;
                Startposition = 130;
            }
            if (Version >= ((3) * 1000 + 4))
            {
                MaxChannelNumbers = 130;
                Array.Resize(ref ActiveChannel, MaxChannelNumbers);
            }
            for (i = 0; i < MaxChannelNumbers; i++)
            {
                ActiveChannel[i] = -1;
                byte MyData = MyReader.ReadByte();
                if (MyData == 1)
                {
                    if (ACCounter != 0)
                        FileParam.Channels += ",";
                    // Channels lists the 1-based numbers of the active slots, comma separated, so
                    // flags 1,0,1,1 give "1,3,4"; appending to the initially null string starts it
                    // from empty.
                    FileParam.Channels += Convert.ToString(i + 1);
                    ActiveChannel[i] = ACCounter;
                    ACCounter++;
                }
            }
            FileParam.ChannelNumbers = ACCounter;
            return "OK";
        }
        /// <summary>
        /// Loads every trial of a version 1002-1004 file into one array per trial, each value
        /// multiplied by VoltageScale. The channel argument is 1-based and only chooses which
        /// channel's range, gain and resolution set VoltageScale. Each trial is read as
        /// RecordingTime * SampleBufferSize consecutive Int32 values, starting at the header's data
        /// offset.
        /// </summary>
        public static double[][] Open_SBC1000_2(string FileName, int CurrentChannelNumber)
        {
            // Turned into a 0-based index into the per-channel header arrays.
            CurrentChannelNumber--;
            double[][] filebuffer = new double[1][];
            int SampleBufferSize = 0;
            FileParam = new FileParams();
            int[] ADResulotion = new int[4];
            int[] ADRange = new int[4];
            double[] ADGain = new double[4];

            int[] DADsamples = new int[4];
            double[] DADRange = new double[4];
            long TotalFileLength = 0;
            int FileLCounter = 0;
            int i, dadc, daddt;
            System.IO.FileStream infile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
            string MyRdString = "";
            MyRdString += MyReader.ReadChar().ToString();
            MyRdString += MyReader.ReadChar().ToString();
            MyRdString += MyReader.ReadChar().ToString();
            MyRdString += MyReader.ReadChar().ToString();
            TotalFileLength = infile.Length;
            MyReader.ReadInt32(); MyReader.ReadInt32();
            FileLCounter = MyReader.ReadInt32();
            FileParam.TrialNumbers = MyReader.ReadInt32();
            FileParam.TrialPeriod = MyReader.ReadInt32();
            FileParam.RecordingTime = MyReader.ReadInt32();
            MyReader.ReadInt32();
            MyReader.ReadInt32();
            FileParam.ChannelNumbers = MyReader.ReadInt32();
            SampleBufferSize = MyReader.ReadInt32();

            

            for (i = 0; i < FileParam.ChannelNumbers; i++)
            {
                ADResulotion[i] = MyReader.ReadInt32();
                ADRange[i] = MyReader.ReadInt32() * 2;
                ADGain[i] = MyReader.ReadDouble();
                DADsamples[i] = 1; MyReader.ReadInt32();
            }
            // Recording time is capped at the trial period, which also caps how many samples are
            // read per trial.
            if (FileParam.RecordingTime > FileParam.TrialPeriod)
                FileParam.RecordingTime = FileParam.TrialPeriod;
            // Example: a stored range of 1 (doubled to 2), gain 1 and resolution 16 give 1,000,000
            // * 2 / 65536, about 30.5 per count.
            VoltageScale = 1000000 * ADRange[CurrentChannelNumber] / (ADGain[CurrentChannelNumber] * Math.Pow(2, ADResulotion[CurrentChannelNumber]));

            for (i = 0; i < FileParam.ChannelNumbers; i++)
            {
                DADRange[i] = ADGain[i] * Math.Pow(2, ADResulotion[i]) / ADRange[i];
            }
             // The bytes before the data offset are left out when checking how many trials fit.
             TotalFileLength -= FileLCounter;


             int DataCounter = -1;
            // Trials that do not fit are dropped. With RecordingTime 100, SampleBufferSize 2 and
            // one channel, each trial needs 800 bytes, so 4000 data bytes allow 5 trials; a result
            // of 0 keeps the header's count.
            if ((FileParam.TrialNumbers * FileParam.RecordingTime * FileParam.ChannelNumbers * SampleBufferSize * 4) > TotalFileLength)
            {
                DataCounter =(int)(TotalFileLength / (FileParam.RecordingTime * FileParam.ChannelNumbers * SampleBufferSize * 4));
                if (DataCounter != 0) FileParam.TrialNumbers = DataCounter;
            }

            Array.Resize(ref FileParam.TrialEnable, 1);
            Array.Resize(ref FileParam.event_buf, 1);
           
            Array.Resize(ref FileParam.TrialEnable, FileParam.TrialNumbers + 1);

            FileParam.EnabledTrialNumbers = 0;

            // Trial enable flags are one byte per trial from byte 200; a stored 1 becomes 255 and
            // other values are kept.
            infile.Position = 200;
            for (i = 0; i < FileParam.TrialNumbers; i++)
            {
                FileParam.TrialEnable[i] = MyReader.ReadByte();
                if (FileParam.TrialEnable[i] == 1)
                   FileParam.TrialEnable[i] = 255;
            }

            // Holds one trial: FileBuffSize Int32 values of 4 bytes each.
            byte[] BufferR0 = new byte[FileParam.RecordingTime * SampleBufferSize * 4];
            double tempdata;
            int FileBuffSize = FileParam.RecordingTime * SampleBufferSize;
            
            // Read Data
            infile.Position = FileLCounter;
            // One row per trial, each sized to a full trial's sample count.
            filebuffer = new double[FileParam.TrialNumbers][];
            for (i = 0; i < FileParam.TrialNumbers; i++)
            {
                Array.Resize(ref filebuffer[i], FileBuffSize);
            }

            for (i = 0; i < FileParam.TrialNumbers; i++)
            {
                if (FileParam.TrialEnable[i] != 0)
                    FileParam.EnabledTrialNumbers++;
                
                // Trials follow each other without gaps, so each Read continues where the previous
                // one stopped.
                MyReader.Read(BufferR0, 0, FileBuffSize * 4);
                for (dadc = 0; dadc < FileBuffSize; dadc++)
                {
                    // Each 4-byte group is decoded with BitConverter.ToInt32 and multiplied by
                    // VoltageScale.
                    tempdata = BitConverter.ToInt32(BufferR0, dadc*4);
                    filebuffer[i][dadc] = tempdata * VoltageScale;
                }
            }
             

            infile.Close();
            return filebuffer;
        }
        /// <summary>
        /// Returns one channel of a version 3001-or-later file as a single array.
        /// CurrentChannelNumber is a 0-based position among the active channels; if it is out of
        /// range, the result's only row stays null. Samples are stored as frames of one Int32 per
        /// active channel, so the reader seeks to the channel's column in each frame.
        /// </summary>
        public static double[][] Open_SBC3000_1(string FileName, int CurrentChannelNumber)
        {
            FileParam = new FileParams();
            int[] ADResulotion = new int[4];
            double[] ADRange = new double[4];
            double[] ADGain = new double[4];
            int[] DADsamples = new int[4];
            double[] DADRange = new double[4];
            double[][] buf1 = new double[1][];
            string bufstr = "";
            int i;
            System.IO.FileStream infile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
            infile.Position = 12;
            FileParam.SampleRate = MyReader.ReadInt32();
            ADResulotion[0] = MyReader.ReadInt32();
            ADRange[0] = MyReader.ReadDouble();
            ADGain[0] = MyReader.ReadDouble();
            VoltageScale = ADRange[0] / (ADGain[0] * Math.Pow(2, ADResulotion[0]));

            int[] ActiveChannel = new int[100];
            int ACCounter = 0;
            int MaxChannelNumbers = 64;
            // The flag table starts at byte 36, right after the gain, and has 130 slots from
            // version 3003 on, otherwise 64.
            if (Version >= ((3) * 1000 + 3))
            {
                MaxChannelNumbers = 130;
                Array.Resize(ref ActiveChannel, MaxChannelNumbers);
            }
            for (i = 0; i < MaxChannelNumbers; i++)
            {
                ActiveChannel[i] = -1;
                byte MyData = MyReader.ReadByte();
                if (MyData == 1)
                {
                    if (ACCounter != 0)
                        bufstr += ",";
                    bufstr += Convert.ToString(i + 1);
                    ActiveChannel[i] = ACCounter;
                    ACCounter++;
                }
            }

            long filesize;
            filesize = MyReader.ReadInt64();
            long Startposition;
            // Data start by version: 350 for 3002, 850 for 3003 and 3004, 1250 for 3005, 2050 for
            // 3006, and 200 for any other version.
            infile.Position = 200;
            if (Version == ((3) * 1000 + 2))
            {
                infile.Position = 350;
            }
            else if (Version == ((3) * 1000 + 3) || Version == ((3) * 1000 + 4))
            {
                infile.Position = (200 + 650);
                MaxChannelNumbers = 64;
            }
            else if (Version == ((3) * 1000 + 5))
            {
                infile.Position = 1250;
                MaxChannelNumbers = 130;
            }
            else if (Version == ((3) * 1000 + 6))
            {
                infile.Position = 2050;
                MaxChannelNumbers = 130;
            }
            Startposition = MyReader.BaseStream.Position;

            // Only a valid active position is read; otherwise the single null row is returned.
            if(CurrentChannelNumber >= 0 && CurrentChannelNumber < ACCounter)
            {
                
                FileParam.TrialNumbers = 1;
                // Frames available after the data start: 12,000 data bytes with 3 active channels
                // give 12000 / 12 = 1000 frames. The cast applies to the byte count before the
                // division.
                int DataCounter = (int)(infile.Length - Startposition) / (4 * ACCounter);

                buf1 = new double[FileParam.TrialNumbers][];
                for (i = 0; i < FileParam.TrialNumbers; i++)
                {
                    Array.Resize(ref buf1[i], DataCounter);
                }
                              
                // Every active channel except the last is scaled by VoltageScale * 1,000,000; the
                // last is returned as raw counts with the sign flipped.
                if (CurrentChannelNumber < ACCounter - 1)
                {
                    i = 0;
                    // The loop continues while the position after the last read, plus 4 bytes and
                    // one whole frame, is still short of the file end; slots it does not reach
                    // keep 0.
                    while (infile.Position + 4 + 4 * ACCounter < infile.Length)
                    {
                        // Seeks to column CurrentChannelNumber of frame i: with 3 channels,
                        // channel 1 and a start of 850, frame 0 is at 854 and frame 1 at 866.
                        infile.Position = Startposition + i * 4 * ACCounter + CurrentChannelNumber * 4;
                        buf1[0][i] = MyReader.ReadInt32() * VoltageScale * 1000000;
                        i++;
                    }
                }
                else
                {
                    i = 0;
                    while (infile.Position + 4 + 4 * ACCounter < infile.Length)
                    {
                        infile.Position = Startposition + i * 4 * ACCounter + CurrentChannelNumber * 4;
                        buf1[0][i] = MyReader.ReadInt32() * -1.0;
                        i++;
                    }
                }
            }          
            return buf1;
        }

        /// <summary>
        /// Reads everything after a version-dependent data offset as consecutive Int32 values,
        /// without separating channels, and multiplies each by 9,000,000 / (4 * 2^24), about 0.134.
        /// A missing file gives a one-element array holding 0.
        /// </summary>
        public static double[] OpenStream(string simulationFileName )
        {
            double[] streamData = new double[1];
            double VolatgePerBitEx = 9000000.0 / (4 * (double)Math.Pow(2, 24));
            if (System.IO.File.Exists(simulationFileName))
            {
                System.IO.FileStream infile = new System.IO.FileStream(simulationFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
                // FileVersion opens the file separately and sets Version before the offset is
                // chosen.
                eBridge.File.FileVersion(simulationFileName);
                // Offsets: 100 for 4002, 850 for 3003 and 3004, 1250 for 3005, 2050 for 3006, 350
                // for 3002, 200 for 3001, and 0 for anything else, including unrecognised files.
                if (Version == ((4) * 1000 + 2))
                {
                    infile.Position = 100;
                }
                else
                {
                    infile.Position = 0;
                    if (Version == ((3) * 1000 + 4) || Version == ((3) * 1000 + 3))
                    {
                        infile.Position = (200 + 650);
                    }
                    else if (Version == ((3) * 1000 + 5))
                    {
                        infile.Position = 1250;
                    }
                    else if (Version == ((3) * 1000 + 6))
                    {
                        infile.Position = 2050;
                    }
                    else if (Version == ((3) * 1000 + 2))
                    {
                        infile.Position = 350;
                    }
                    else if (Version == ((3) * 1000 + 1))
                    {
                        infile.Position = 200;
                    }
                }

                // The integer division ignores trailing bytes that do not make up a whole Int32.
                int bufsize = (int)((infile.Length - infile.Position) / 4);
                streamData = new double[bufsize];
                for (int i = 0; i < bufsize; i++)
                {
                    streamData[i] = MyReader.ReadInt32() * VolatgePerBitEx;
                }

            }
            return streamData;
        }
        /// <summary>
        /// Exports a version 3001 file as one MATLAB variable named "Data" with one row per active
        /// channel, saved as the input path plus ".mat". It returns a "Channels=" line, "Invalid
        /// File" for other versions, or the exception text if anything throws.
        /// </summary>
        public static string ConvertToMat(string FileName)
        {
            try
            {
                eBridge.File.FileVersion(FileName);
                if (Version == ((3) * 1000 + 1))
                {
                    string retStr = "OK";
                    FileParam = new FileParams();
                    int[] ADResulotion = new int[4];
                    double[] ADRange = new double[4];
                    double[] ADGain = new double[4];
                    int[] DADsamples = new int[4];
                    double[] DADRange = new double[4];
                    string bufstr = "";
                    int i, j;
                    System.IO.FileStream infile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
                    infile.Position = 12;
                    FileParam.SampleRate = MyReader.ReadInt32();
                    ADResulotion[0] = MyReader.ReadInt32();
                    ADRange[0] = MyReader.ReadDouble();
                    ADGain[0] = MyReader.ReadDouble();
                    VoltageScale = ADRange[0] / (ADGain[0] * Math.Pow(2, ADResulotion[0]));

                    int[] ActiveChannel = new int[100];
                    int ACCounter = 0;
                    int CurrentChannelNumber = -1;
                    // Version 3001 has 64 flag slots starting at byte 36.
                    for (i = 0; i < 64; i++)
                    {
                        ActiveChannel[i] = -1;
                        byte MyData = MyReader.ReadByte();
                        if (MyData == 1)
                        {
                            if (ACCounter != 0)
                                bufstr += ",";
                            bufstr += Convert.ToString(i + 1);
                            ActiveChannel[i] = ACCounter;
                            ACCounter++;
                        }
                    }
                    long filesize;
                    filesize = MyReader.ReadInt64();

                    FileParam.TrialNumbers = 1;
                    // Frames after the 200-byte header: 2 active channels and 8200 bytes give 8000
                    // / 8 = 1000 frames. With no active channel this divides by zero, and the
                    // catch returns that exception's text.
                    int DataCounter = (int)((infile.Length - 200) / (4 * ACCounter));
                    byte[] BufferR0 = new byte[ACCounter * 4];
                    int BuffSize = ACCounter * 4;
                    int TotalDataCounter = DataCounter * FileParam.SampleRate;
                    double[][] buf1 = new double[ACCounter][];
                    for (i = 0; i < ACCounter; i++)
                        Array.Resize(ref buf1[i], DataCounter);

                    string ChannelStr = "";
                    for (i = 0; i < DataCounter; i++)
                    {

                        // Each frame is read as one block and split into columns by position.
                        infile.Position = (200 + (i * BuffSize));
                        BufferR0 = MyReader.ReadBytes(BuffSize);
                        for (j = 0; j < ACCounter; j++)
                        {
                            // As in the array reader, the last active channel is stored as negated
                            // raw counts and the others in VoltageScale * 1,000,000 units.
                            if (j < (ACCounter - 1))
                                buf1[j][i] = (BitConverter.ToInt32(BufferR0, j * 4) * VoltageScale * 1000000);
                            else
                                buf1[j][i] = (BitConverter.ToInt32(BufferR0, j * 4) * (-1.0));
                        }

                    }
                    for (j = 0; j < ACCounter; j++)
                    {
                        // Names are numbered by position among the active channels, so 3 active
                        // channels give "Channels=Ch1,Ch2,Ch3".
                        ChannelStr += "Ch" + Convert.ToString(j + 1);
                        if (j < (ACCounter - 1))
                            ChannelStr += ",";

                    }
                    ChannelStr = "Channels=" + ChannelStr + "\r\n";

                    retStr = ChannelStr;
                    StoredArray.Clear();
                    StoredArray.Add(new MLDouble("Data", buf1));
                    // Constructing MatFileWriter writes the file; the writer object is kept in a
                    // static field.
                    MatFileWriter1 = new MatFileWriter(FileName + ".mat", StoredArray, true);
                    return retStr;
                }
                else
                    return "Invalid File";
            }
            catch (Exception exp)
            {
                return exp.ToString();
            }
        }
        /// <summary>
        /// Returns one channel of a version 3001 file, wrapped as [1][1][frames], in VoltageScale
        /// units without the 1,000,000 factor. Here CurrentChannelNumber is a 0-based flag slot,
        /// mapped to its position among the active channels: if slots 2 and 5 are active, slot 5
        /// reads column 1. An inactive slot leaves the outer row null.
        /// </summary>
        public static double[][][] Open_SBC3000_1_3D(string FileName, int CurrentChannelNumber)
        {
            FileParam = new FileParams();
            int[] ADResulotion = new int[4];
            double[] ADRange = new double[4];
            double[] ADGain = new double[4];
            int[] DADsamples = new int[4];
            double[] DADRange = new double[4];
            double[][][] buf1 = new double[1][][];
            string bufstr = "";            
            int CurrentChannelNumberFromList = -1;
            int i;
            System.IO.FileStream infile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
            infile.Position = 12;
            FileParam.SampleRate = MyReader.ReadInt32();
            ADResulotion[0] = MyReader.ReadInt32();
            ADRange[0] = MyReader.ReadDouble();
            ADGain[0] = MyReader.ReadDouble();
            VoltageScale = ADRange[0] / (ADGain[0] * Math.Pow(2, ADResulotion[0]));

            int[] ActiveChannel = new int[100];
            int ACCounter = 0;
            for (i = 0; i < 64; i++)
            {
                ActiveChannel[i] = -1;
                byte MyData = MyReader.ReadByte();                
                if (MyData == 1)
                {
                    if (ACCounter != 0)
                        bufstr += ",";                    
                    bufstr += Convert.ToString(i+1);
                    ActiveChannel[i] = ACCounter;
                    ACCounter++;
                }
            }
            
            for (i = 0; i < ActiveChannel.Length; i++)
            { 
                if (i == CurrentChannelNumber)
                    CurrentChannelNumberFromList = ActiveChannel[i]; 
            }
            long filesize;
            filesize = MyReader.ReadInt64();
            if (CurrentChannelNumberFromList != -1)
            {
                FileParam.TrialNumbers = 1;

                int DataCounter = (int)(infile.Length - 200) / (4 * ACCounter);
                buf1 = new double[1][][];
                for (i = 0; i < 1; i++)
                {
                    Array.Resize(ref buf1[i], FileParam.TrialNumbers);
                }


                for (int j = 0; j < 1; j++)

                    for (i = 0; i < FileParam.TrialNumbers; i++)
                    {
                        Array.Resize(ref buf1[j][i], DataCounter);
                    }
                infile.Position = 200;

                i = 0;
                while (infile.Position + 4 + 4 * ACCounter < infile.Length)
                {
                    // Column offset inside each frame at the fixed 200-byte data start: with 2
                    // active channels and column 1, frame i is read at 200 + 8i + 4.
                    infile.Position = 200 + i * 4 * ACCounter + CurrentChannelNumberFromList * 4;
                    buf1[0][0][i] = MyReader.ReadInt32() * VoltageScale;
                    i++;
                }
            }          
            return buf1;          
        }


        /// <summary>
        /// Sets Version from the first bytes of the file: four characters, then, for "SBC ", two
        /// Int32 values combined as major * 1000 + minor. Any exception, such as a missing or
        /// too-short file, is swallowed and leaves Version at -1, as does an unknown signature.
        /// </summary>
        public static void FileVersion(string FileName) 
        {
            Version = -1;
            try{
            System.IO.FileStream infile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
            string MyRdString = "";
            // ReadChar decodes with the reader's default UTF-8 encoding, so the ASCII signature
            // takes one byte per character and the Int32 values start at byte 4.
            MyRdString += MyReader.ReadChar().ToString();
            MyRdString += MyReader.ReadChar().ToString();
            MyRdString += MyReader.ReadChar().ToString();
            MyRdString += MyReader.ReadChar().ToString();
            
            if (MyRdString == "WSI3")
            {
                Version = 0;
            }
            if (MyRdString == "SBC ")
            {
                Version = MyReader.ReadInt32() * 1000 + MyReader.ReadInt32();
            }
            infile.Close();
            }catch { }
        }

        /// <summary>
        /// Dispatches to an array reader. Versions 1002-1004 go to Open_SBC1000_2, where
        /// ChannelNumber is 1-based, and 3001 or later go to Open_SBC3000_1, where it is a 0-based
        /// position among the active channels; anything else, including unreadable files, returns
        /// null.
        /// </summary>
        public static double[][] Open(string FileName, int ChannelNumber) 
        {
            eBridge.File.FileVersion(FileName);
            if (Version == (1) * 1000 + 002 || Version == (1) * 1000 + 003 || Version == (1) * 1000 + 004)
            { 
                return eBridge.File.Open_SBC1000_2(FileName, ChannelNumber);
            }
            else if (Version >= (3) * 1000 + 1 )
            { 
                return eBridge.File.Open_SBC3000_1(FileName, ChannelNumber);
            }
            else
                return null;
        }
        /// <summary>
        /// Returns a text summary for display. Versions 1002-1004 print the sample rate multiplied
        /// by 1000 and the trial fields, and 3001-3999 print channels and sample rate. Otherwise a
        /// name containing ".Stream" gives fixed stream text, and version 4002 appends the trial
        /// fields.
        /// </summary>
        public static string GetProperty(string FileName)
        {
            FileProperty = "Failed";
            eBridge.File.FileVersion(FileName);

            if (Version == (1) * 1000 + 002 || Version == (1) * 1000 + 003 || Version == (1) * 1000 + 004)
            { 
                if (Property_SBC1000_2(FileName) == "OK")
                    FileProperty = "File Property:\r\nChannelNumbers=" + FileParam.ChannelNumbers.ToString()
                       + "\r\nSampleRate=" + (FileParam.SampleRate * 1000).ToString() + "sps\r\nAvailable Channels="
                       + FileParam.Channels + "\r\nTrialNumbers=" + FileParam.TrialNumbers.ToString()
                       + "\r\nTrialPeriod=" + FileParam.TrialPeriod.ToString()
                       + "ms\r\nRecordingTime=" + FileParam.RecordingTime.ToString() + "ms";
            }
            else if (Version >= (3) * 1000 + 1 && Version < (4000))
            {
                // Property_SBC3000_1 reads its flag table from a version-dependent offset, so it
                // relies on the Version set just above.
                if (Property_SBC3000_1(FileName) == "OK")
                    FileProperty = "File Property:\r\nChannelNumbers=" + FileParam.ChannelNumbers.ToString()
                   + "\r\nSampleRate=" + FileParam.SampleRate.ToString() + "sps\r\nAvailable Channels="
                   + FileParam.Channels + "\r\nHigh pass filter=DC\r\nLow pass filter=third-order sinc filter "+(FileParam.SampleRate/2).ToString()+"Hz";
            }
            else 
            {
                if (FileName.Contains(".Stream"))
                    FileProperty = "File Property:\r\nSampleRate=50000\r\n\r\nHigh pass filter=1Hz\r\nLow pass filter=25k" ;
                 
                if (Version == ((4)*1000 + 2))
                    if (Property_SBC4000_2(FileName) == "OK")
                        FileProperty += "\r\nTrialNumbers=" + FileParam.TrialNumbers.ToString()
                    + "\r\nTrialPeriod" + FileParam.TrialPeriod.ToString() + "\r\nRecordingTime=" + FileParam.RecordingTime.ToString()
                    + "\r\nTotalTime=" + FileParam.TotalTime.ToString();
            }
            
            return FileProperty;
        }
        /// <summary>
        /// Entry point for file conversion. It stores the options in static fields, parses the
        /// backup map and dispatches on Version to a text or EDF writer. It returns that writer's
        /// status string, or "Invalid File" for versions below 3001 and for unreadable files.
        /// </summary>
        public static string Open(string FileName, string OutputFileType0, string NotchFilterEnable, double Qeeg_Scale0, string BackupChannels0)
        {
            Qeeg_Scale = Qeeg_Scale0;
            OutputFileType = OutputFileType0;
            ConvertedFileName = FileName;
            // A fresh map on each call, so an empty argument clears any earlier substitution.
            BackupChannels = new int[2][];

            // Map format: "column:channel" pairs joined by '-', so "3:21-5:22" gives row 0 = [3,
            // 5] and row 1 = [21, 22]. A pair without ':' leaves its row 1 entry at 0, and a
            // non-numeric part makes Convert.ToInt32 throw out of this method.
            if (BackupChannels0 != "" && BackupChannels0 != " ")
            {                
                string[] ChannelNumbers = BackupChannels0.Split(new char[] { '-' });
                BackupChannels[0] = new int[ChannelNumbers.Length];
                BackupChannels[1] = new int[ChannelNumbers.Length];
                for (int j = 0; j < ChannelNumbers.Length; j++)
                {
                    string[] channels = ChannelNumbers[j].Split(new char[] { ':' });
                    BackupChannels[0][j] = Convert.ToInt32(channels[0]);
                    if (channels.Length > 1)
                    {
                        BackupChannels[1][j] = Convert.ToInt32(channels[1]);
                    }
                }
            }
            string Stat= "Error";
            eBridge.File.FileVersion(FileName);
            // Versions 3003 and later share one writer pair, and EDF output is chosen only by the
            // exact string "EDF".
            if (Version >= (3) * 1000 + 3)
            {
                if (OutputFileType == "EDF")
                {
                    Stat = Open_SBC3000_3_EDF(FileName, NotchFilterEnable); 
                } 
                else
                    Stat = Open_SBC3000_3(FileName, NotchFilterEnable);
                    
            }
            else if (Version == (3) * 1000 + 2)
            {                
                if (OutputFileType == "EDF")
                {
                    Stat = Open_SBC3000_2_EDF(FileName, NotchFilterEnable); 
                }
                else
                    Stat = Open_SBC3000_2(FileName, NotchFilterEnable);
            }
            else if (Version == (3) * 1000 + 1)
            {
                if (OutputFileType == "EDF")
                {
                    Stat = Open_SBC3000_1_EDF(FileName, NotchFilterEnable); 
                }
                else
                    Stat = Open_SBC3000_1(FileName, NotchFilterEnable);
                    
                
            }
            else
            {
                Stat = "Invalid File";                
            }

            return Stat;            
        }
        /// <summary>
        /// Converts a version 3001 file to FileName + ".txt": a tab-separated header of active slot
        /// names, then one line per frame. Each sample is high-pass filtered, optionally notch
        /// filtered, and written in VoltageScale units rounded to two decimals; RawData mode writes
        /// integer counts instead, and the Qeeg modes rewrite each line into 19 columns. A FileName
        /// + "Property.txt" file records the length and the hardware values.
        /// </summary>
        public static string Open_SBC3000_1(string FileName, string NotchFilterEnable)
        {
            string retStr = "Error";
            FileParam = new FileParams();
            int[] ADResulotion = new int[256];
            double[] ADRange = new double[246];
            double[] ADGain = new double[256];
            int[] DADsamples = new int[256];
            double[] DADRange = new double[256];
            string bufstr = "";
            if (System.IO.File.Exists(FileName))
            {

                int i;
                System.IO.FileStream infile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
                infile.Position = 12;
                FileParam.SampleRate = MyReader.ReadInt32();
                ADResulotion[0] = MyReader.ReadInt32();
                ADRange[0] = MyReader.ReadDouble();
                ADGain[0] = MyReader.ReadDouble();
                // Includes a factor of 1,000,000: range 4.5, gain 24 and resolution 24 give about
                // 0.0112 per count.
                VoltageScale = 1000000 * ADRange[0] / (ADGain[0] * Math.Pow(2, ADResulotion[0]));

                // Version 3001 has 32 flag slots starting at byte 36. Entries start at 0 rather
                // than -1, so the != -1 checks in the loops below pass for every position.
                int[] ActiveChannel = new int[32];
                int ACCounter = 0;
                bufstr = "";
                for (i = 0; i < 32; i++)
                {
                    ActiveChannel[i] = 0;
                    byte MyData = MyReader.ReadByte();
                    if (MyData == 1)
                    {
                        if (ACCounter != 0)
                            bufstr += "\t";
                        // && binds tighter than ||: outside the Qeeg modes every active channel is
                        // labelled, and inside them only the first 19.
                        if (OutputFileType != "Qeeg_File" && OutputFileType != "Qeeg_LA" || ACCounter<19)
                            bufstr += "Ch" + Convert.ToString(i + 1);
                        ActiveChannel[i] = ACCounter;
                        ACCounter++;
                    }
                }

                long filesize;
                filesize = MyReader.ReadInt64();

                int TotalDataCounter = ((int)(infile.Length - 200 ));
                // Number of Int32 values after the 200-byte header, shared by all channels.
                int DataCounter = ((int)(infile.Length - 200 )) / 4;
                infile.Position = 200;



                double[] bufferRawData = new double[ACCounter]; 
                
                // Each channel gets its own filters, so their state does not mix: a high-pass with
                // cutoff argument 1 / SampleRate and notches at 50, 100 and 150 divided by
                // SampleRate.
                SB_Filter.Filter[] HPFilters = new SB_Filter.Filter[ACCounter];
                SB_Filter.Filter[][] NotchFilters = new SB_Filter.Filter[ACCounter][];
                
                int smpl;
                for (int ch = 0; ch < ACCounter; ch++)
                {
                    HPFilters[ch] = new SB_Filter.Filter((1.0) / FileParam.SampleRate, 2, "Highpass", 0);
                    NotchFilters[ch] = new SB_Filter.Filter[3];
                    for (int i1 = 1; i1 < 4; i1++)
                    {
                        NotchFilters[ch][i1 - 1] = new SB_Filter.Filter((50.0 * i1) / FileParam.SampleRate, 2, "NotchFilter", 0);
                    }
                }             

                // Frames in the file: 96,000 data bytes with 4 active channels give 24,000 values
                // and 6000 frames. With no active channel the count is 0 instead of a division by
                // zero.
                int TotalSample;
                if (ACCounter !=0)
                    TotalSample = DataCounter / ACCounter;
                else
                    TotalSample = 0;
                
                // Warm-up length: two seconds of frames, capped at the file length.
                int SignalPeakTime = (int)(FileParam.SampleRate * 2.0);
                if (SignalPeakTime > TotalSample)
                    SignalPeakTime = TotalSample; 
                double[,] buffer = new double[ACCounter, SignalPeakTime];

                // Reads the warm-up frames channel by channel, in the same interleaved order as
                // the data.
                for (smpl = 0; smpl < SignalPeakTime; smpl++)
                {
                     
                    for (int ch = 0; ch < ACCounter; ch++)
                        if (ActiveChannel[ch] != -1)
                        {
                            buffer[ch, smpl] = MyReader.ReadInt32();
                        }
                }

                // Feeds the warm-up samples through the same filter objects from the last frame
                // back to frame 1 (smpl > 0 skips frame 0), so the forward pass below starts with
                // filters that have already processed data. The filtered buffer values are not
                // written out.
                for (smpl = SignalPeakTime - 1; smpl > 0; smpl--)
                {
                    for (int ch = 0; ch < ACCounter; ch++)
                    {
                        buffer[ch, smpl] = HPFilters[ch].OnLineFilter(buffer[ch, smpl]);
                        // In this warm-up any value other than "Off" runs the notch stages, while
                        // the output loop requires exactly "On".
                        if (NotchFilterEnable != "Off")
                        {
                            int k = 1;
                            while (k < NotchFilters[0].Length + 1)
                            {
                                // Each notch result is truncated to an integer before the next
                                // stage.
                                buffer[ch, smpl] = (int)NotchFilters[ch][k - 1].NotchFiltering(buffer[ch, smpl]);
                                k++;
                            }
                        }
                    }
                }

                double RawReadData = 0; 
                FileParam.TrialNumbers = 1;

              
                byte[] Buffer = new byte[TotalDataCounter];

                // Rewinds to the first frame, so the warm-up samples are written too.
                infile.Position = 200;
               
                
                // CreateText replaces any existing output file; the header line comes first.
                using (System.IO.StreamWriter file1 = System.IO.File.CreateText(FileName + ".txt")) 
                {
                    file1.WriteLine(bufstr);
                    if (OutputFileType != "RawData")
                    {
                        for (smpl = 0; smpl < TotalSample; smpl++)
                        {
                            bufstr = "";
                            for (int ch = 0; ch < ACCounter; ch++)
                                if (ActiveChannel[ch] != -1)
                                {
                                    // Within a frame, channels appear in file order; each filtered
                                    // value is also kept in bufferRawData for the Qeeg rewrite.
                                    RawReadData = HPFilters[ch].OnLineFilter(MyReader.ReadInt32());
                                    if (NotchFilterEnable == "On")
                                    {
                                        for (int k = 1; k < NotchFilters[0].Length + 1; k++)
                                        {
                                            RawReadData = (int)NotchFilters[ch][k - 1].NotchFiltering(RawReadData);
                                        }
                                    }
                                    bufferRawData[ch] = RawReadData;
                                    bufstr += Convert.ToString(Math.Round(RawReadData * VoltageScale, 2));
                                    bufstr += "\t";

                                }
                            // Qeeg modes discard the line just built and write 19 columns from
                            // bufferRawData, indexed by position among the active channels, so at
                            // least 19 active channels are needed or the indexing throws. Qeeg_LA
                            // subtracts the mean of the 20th and 21st active channels, but only
                            // when there are more than 21. With map "3:21", column 3 shows the
                            // 21st active channel instead of the 3rd.
                            if (OutputFileType == "Qeeg_File" || OutputFileType == "Qeeg_LA")
                            {
                                bufstr = "";
                                double Qeep_LA_Offset = 0;
                                if (bufferRawData.Length > 21 && OutputFileType == "Qeeg_LA")
                                {
                                    Qeep_LA_Offset = (bufferRawData[19] + bufferRawData[20]) / 2;     
                                }

                                for (int j = 1; j < 20; j++)
                                {
                                    int bufChannel = j - 1;

                                    if (BackupChannels[0] != null)
                                    {
                                        
                                        for (int k = 0; k < BackupChannels[0].Length; k++)
                                        {
                                            if (j == BackupChannels[0][k])
                                            {
                                                // A replacement is used only when it names an
                                                // existing active channel, 1 to ACCounter; otherwise
                                                // the column keeps its own channel.
                                                if (BackupChannels[1][k] > 0 && BackupChannels[1][k] <= ACCounter)
                                                {
                                                    bufChannel = BackupChannels[1][k] - 1;
                                                }
                                            }
                                        } 
                                    }
                                     // Written value: Qeeg_Scale * (sample - offset) *
                                     // VoltageScale, rounded to two decimals; scale 1, sample
                                     // 1000, offset 200 and VoltageScale 0.0112 give 8.96.
                                     bufstr += Convert.ToString(Math.Round(Qeeg_Scale * (bufferRawData[bufChannel] - Qeep_LA_Offset) * VoltageScale, 2));
                                     bufstr += "\t"; 
                                }
                            }
                            file1.WriteLine(bufstr);

                        }
                    }
                    else
                    {
                        // RawData writes unfiltered counts for every channel, one frame per line.
                        for (smpl = 0; smpl < TotalSample; smpl++)
                        {
                            bufstr = "";
                            for (int ch = 0; ch < ACCounter; ch++)
                            {
                                RawReadData = MyReader.ReadInt32(); 
                                bufstr += Convert.ToString(RawReadData);
                                bufstr += "\t";
                                
                            }
                            file1.WriteLine(bufstr);
                        }
                    }
                }
                // DataLength is the frame count, and the hardware values are those read from the
                // header.
                using (System.IO.StreamWriter file1 = System.IO.File.CreateText(FileName + "Property.txt"))
                {
                    file1.WriteLine("DataLength:" + System.Convert.ToString(TotalSample));
                    file1.WriteLine("SampleRate:" + System.Convert.ToString(FileParam.SampleRate));
                    file1.WriteLine("HardwareResulotion:" + System.Convert.ToString(ADResulotion[0]));
                    file1.WriteLine("HardwareRange:" + System.Convert.ToString(ADRange[0]));
                    file1.WriteLine("HardwareGain:" + System.Convert.ToString(ADGain[0]));

                }
                retStr = "Converted";
            }
            else
                retStr = "Not Exist";
            return retStr;
        }
        /// <summary>
        /// Writes a version 3001 file as FileName with its extension replaced by ".edf". There is
        /// one EDF signal per active channel, labelled with its 1-based slot number and holding all
        /// samples in a single data record. Samples are filtered as for the text output, then
        /// clipped to the 16-bit range and stored as short.
        /// </summary>
        public static string Open_SBC3000_1_EDF(string FileName, string NotchFilterEnable)
        {
            string retStr = "Error";
            FileParam = new FileParams();
            int[] ADResulotion = new int[256];
            double[] ADRange = new double[246];
            double[] ADGain = new double[256];
            int[] DADsamples = new int[256];
            double[] DADRange = new double[256];
            if (System.IO.File.Exists(FileName))
            {

                int i;
                System.IO.FileStream infile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
                infile.Position = 12;
                FileParam.SampleRate = MyReader.ReadInt32();
                ADResulotion[0] = MyReader.ReadInt32();
                ADRange[0] = MyReader.ReadDouble();
                ADGain[0] = MyReader.ReadDouble();
                VoltageScale = 1000000 * ADRange[0] / (ADGain[0] * Math.Pow(2, ADResulotion[0]));

                int[] ActiveChannel = new int[32];
                int ACCounter = 0;
                string[] bufstr1 = new string [1];
                for (i = 0; i < 32; i++)
                {
                    ActiveChannel[i] = 0;
                    byte MyData = MyReader.ReadByte();
                    if (MyData == 1)
                    {
                        
                        // Labels grow by one entry per active slot; with no active slot the array
                        // keeps its single null entry.
                        Array.Resize(ref bufstr1, ACCounter+1);
                        bufstr1[ACCounter] = Convert.ToString(i + 1);
                        ActiveChannel[i] = ACCounter;
                        ACCounter++;
                    }
                }

                long filesize;
                filesize = MyReader.ReadInt64();

                int TotalDataCounter = ((int)(infile.Length - 200));
                int DataCounter = ((int)(infile.Length - 200)) / 4;
                infile.Position = 200;



                SB_Filter.Filter[] HPFilters = new SB_Filter.Filter[ACCounter];
                SB_Filter.Filter[][] NotchFilters = new SB_Filter.Filter[ACCounter][];


                int smpl;
                for (int ch = 0; ch < ACCounter; ch++)
                {
                    HPFilters[ch] = new SB_Filter.Filter((1.0) / FileParam.SampleRate, 2, "Highpass", 0);
                    NotchFilters[ch] = new SB_Filter.Filter[3];
                    for (int i1 = 1; i1 < 4; i1++)
                    {
                        NotchFilters[ch][i1 - 1] = new SB_Filter.Filter((50.0 * i1) / FileParam.SampleRate, 2, "NotchFilter", 0);
                    }
                }

                int TotalSample;
                if (ACCounter != 0)
                    TotalSample = DataCounter / ACCounter;
                else
                    TotalSample = 0;
                // Truncates to whole seconds: 6100 frames at 250 samples per second become 24 *
                // 250 = 6000, and the rest of the file is not written.
                TotalSample = ((int)(TotalSample / FileParam.SampleRate)) * FileParam.SampleRate;

                int SignalPeakTime = (int)(FileParam.SampleRate * 2.0);
                if (SignalPeakTime > TotalSample)
                    SignalPeakTime = TotalSample;
                double[,] buffer = new double[ACCounter, SignalPeakTime];

                for (smpl = 0; smpl < SignalPeakTime; smpl++)
                {

                    for (int ch = 0; ch < ACCounter; ch++)
                        if (ActiveChannel[ch] != -1)
                        {
                            buffer[ch, smpl] = MyReader.ReadInt32();
                        }
                }

                for (smpl = SignalPeakTime - 1; smpl > 0; smpl--)
                {
                    for (int ch = 0; ch < ACCounter; ch++)
                    {
                        buffer[ch, smpl] = HPFilters[ch].OnLineFilter(buffer[ch, smpl]);
                        if (NotchFilterEnable == "On")
                        {
                            int k = 1;
                            while (k < NotchFilters[0].Length + 1)
                            {
                                buffer[ch, smpl] = (int)NotchFilters[ch][k - 1].NotchFiltering(buffer[ch, smpl]);
                                k++;
                            }
                        }
                    }
                }

                double RawReadData = 0;
                FileParam.TrialNumbers = 1;


                byte[] Buffer = new byte[TotalDataCounter];

                // Rewinds to the first frame after the warm-up read.
                infile.Position = 200;

                LibEDF_DotNet.EDFFile MyEDFFile = new EDFFile();
                EDFSignal[] EDFSignalArray = new EDFSignal[ACCounter];


                for (int j = 0; j < ACCounter; j++)
                {

                    EDFSignalArray[j] = new EDFSignal();
                    EDFSignalArray[j].Label.Value = bufstr1[j];
                    // Every signal holds all TotalSample values, matching the single data record
                    // declared in the header.
                    EDFSignalArray[j].NumberOfSamples.Value = TotalSample;

                    EDFSignalArray[j].PhysicalDimension.Value = "uV";
                    // The digital range is the short range, -32768 to 32767, and the physical
                    // range is that range times VoltageScale, truncated to int; VoltageScale 0.02
                    // gives -655 to 655.
                    EDFSignalArray[j].DigitalMinimum.Value =(int) -System.Math.Pow(2, 15);
                    EDFSignalArray[j].DigitalMaximum.Value = (int)System.Math.Pow(2, 15) - 1;
                    EDFSignalArray[j].PhysicalMinimum.Value = (int)(-(int)(System.Math.Pow(2, 15) * VoltageScale));

                    EDFSignalArray[j].PhysicalMaximum.Value = (int)((System.Math.Pow(2, 15) - 1) * VoltageScale);
                    EDFSignalArray[j].TransducerType.Value = "UNKNOWN";
                    if (NotchFilterEnable == "On")
                    {
                        EDFSignalArray[j].Prefiltering.Value = "HP:1Hz,Notch:50Hz";
                    }
                    else
                    {
                        EDFSignalArray[j].Prefiltering.Value = "HP:1Hz";
                    }
                    EDFSignalArray[j].Reserved.Value = "RESERVED";
                    // The frame loop below fills these, one short per frame.
                    EDFSignalArray[j].Samples = new short[TotalSample];
                }
                for (smpl = 0; smpl < TotalSample; smpl++)
                {

                    for (int ch = 0; ch < ACCounter; ch++)
                        if (ActiveChannel[ch] != -1)
                        {
                            RawReadData = HPFilters[ch].OnLineFilter(MyReader.ReadInt32());
                            if (NotchFilterEnable == "On")
                            {
                                for (int k = 1; k < NotchFilters[0].Length + 1; k++)
                                {
                                    RawReadData = (int)NotchFilters[ch][k - 1].NotchFiltering(RawReadData);
                                }
                            }
                            // Clipping stops the short cast from wrapping: a filtered 40000 is
                            // stored as 32767.
                            if (RawReadData > System.Math.Pow(2, 15) - 1)
                                RawReadData = System.Math.Pow(2, 15) - 1;
                            else if (RawReadData < -System.Math.Pow(2, 15))
                                RawReadData = -System.Math.Pow(2, 15);
                            EDFSignalArray[ch].Samples[smpl] = (short)RawReadData;
                        }
                }
                // Signals are attached in active-channel order, matching the labels.
                MyEDFFile.Signals = new EDFSignal[ACCounter];
                for (int j = 0; j < ACCounter; j++)
                {
                    MyEDFFile.Signals[j] = EDFSignalArray[j];
                }

                EDFHeader MyEDFHeader = new EDFHeader();
                // One data record spans the whole recording, so its duration is the total length
                // in seconds, e.g. 6000 / 250 = 24.
                MyEDFHeader.DurationOfDataRecord.Value = (double)TotalSample/FileParam.SampleRate;
                MyEDFHeader.Version.Value = "0";
                MyEDFHeader.PatientID.Value = "";
                MyEDFHeader.RecordID.Value = "TEST RECORD ID";
                MyEDFHeader.StartDate.Value = "11.11.16";
                MyEDFHeader.StartTime.Value = "12.12.12";
                MyEDFHeader.Reserved.Value = "RESERVED";
                MyEDFHeader.NumberOfDataRecords.Value = 1;
                MyEDFHeader.NumberOfSignals.Value = (short)ACCounter;
                // One reserved field of 32 characters per signal.
                MyEDFHeader.SignalsReserved.Value = Enumerable.Repeat("RESERVED".PadRight(32, ' '), MyEDFHeader.NumberOfSignals.Value).ToArray();
                MyEDFFile.Header = MyEDFHeader;

                // ChangeExtension with null drops the extension, so "data.bin" becomes "data" and
                // then "data.edf".
                string splitFileName = System.IO.Path.ChangeExtension(FileName, null);
                splitFileName += ".edf";
                MyEDFFile.Save(splitFileName);

                retStr = "Converted";
            }
            else
                retStr = "Not Exist";
            return retStr;
        }

        /// <summary>
        /// Writes a filtered copy of a version 3001 file to FileName + "Filtered.sbd" in the same
        /// layout: a header marked as version 3001 with the same sample rate, hardware values and
        /// flags, then from byte 200 every frame. Each sample passes a 1 Hz high-pass and a
        /// low-pass (40 for the first active channel, 200 for the others, each divided by
        /// SampleRate) and is stored as a truncated Int32.
        /// </summary>
        public static string Open_SBC3001_SBD(string FileName)
        {
            string retStr = "Error";
            FileParam = new FileParams();
            int[] ADResulotion = new int[256];
            double[] ADRange = new double[246];
            double[] ADGain = new double[256];
            int[] DADsamples = new int[256];
            double[] DADRange = new double[256];
            string bufstr = "";
            if (System.IO.File.Exists(FileName))
            {

                int i;
                System.IO.FileStream infile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
                infile.Position = 12;
                FileParam.SampleRate = MyReader.ReadInt32();
                ADResulotion[0] = MyReader.ReadInt32();
                ADRange[0] = MyReader.ReadDouble();
                ADGain[0] = MyReader.ReadDouble();
                VoltageScale = 1000000 * ADRange[0] / (ADGain[0] * Math.Pow(2, ADResulotion[0]));


                int[] ActiveChannel = new int[32];
                int ACCounter = 0;
                bufstr = "";
                for (i = 0; i < 32; i++)
                {
                    ActiveChannel[i] = 0;
                    byte MyData = MyReader.ReadByte();
                    if (MyData == 1)
                    {
                        if (ACCounter != 0)
                            bufstr += "\t";
                        bufstr += "Ch" + Convert.ToString(i + 1);
                        // Here ActiveChannel holds 1 for an active slot, which is also the flag
                        // byte written to the output header.
                        ActiveChannel[i] = 1;
                        ACCounter++;
                    }
                }

                long filesize;
                filesize = MyReader.ReadInt64();

                int TotalDataCounter = ((int)(infile.Length - 200));
                int DataCounter = ((int)(infile.Length - 200)) / 4;
                infile.Position = 200;



                SB_Filter.Filter[] HPFilters = new SB_Filter.Filter[ACCounter];
                SB_Filter.Filter[] LPFilters = new SB_Filter.Filter[ACCounter];

                int smpl;

                for (int ch = 0; ch < ACCounter; ch++)
                {
                    HPFilters[ch] = new SB_Filter.Filter((1.0) / FileParam.SampleRate, 2, "Highpass", 0);
                    // At 250 samples per second the low-pass cutoff arguments are 40 / 250 = 0.16
                    // for the first active channel and 200 / 250 = 0.8 for the rest.
                    LPFilters[ch] = new SB_Filter.Filter((ch == 0 ? 40.0 : 200.0) / FileParam.SampleRate, 2, "Lowpass", 0);
                }

                int SignalPeakTime = (int)(FileParam.SampleRate * 2.0);
                // The warm-up length is capped at the frame count only when there is at least one
                // channel.
                if (ACCounter != 0 && SignalPeakTime > DataCounter / ACCounter)
                    SignalPeakTime = DataCounter / ACCounter;
                double[,] buffer = new double[ACCounter, SignalPeakTime];


                for (smpl = 0; smpl < SignalPeakTime; smpl++)
                {
                    for (int ch = 0; ch < ACCounter; ch++)
                        if (ActiveChannel[ch] != -1)
                        {
                            buffer[ch, smpl] = MyReader.ReadInt32();
                        }
                }

           
                // Reverse pass over the warm-up frames, so the high-pass and low-pass objects have
                // already processed data when the forward pass starts.
                for (smpl = SignalPeakTime - 1; smpl > 0; smpl--)
                {
                    int ch = 0;
                    while (ch < ACCounter)
                    {
                        buffer[ch, smpl] = HPFilters[ch].OnLineFilter(buffer[ch, smpl]);
                        buffer[ch, smpl] = LPFilters[ch].OnLineFilter(buffer[ch, smpl]);
                        ch++;
                    }
                }
               
                FileParam.TrialNumbers = 1;
                byte[] Buffer = new byte[TotalDataCounter];
                int bufferR = 0;

                if (ACCounter != 0)
                    bufferR = DataCounter / ACCounter;
                else
                    bufferR = 0;
                double[,] buffer1 = new double[ACCounter, bufferR];
                double RawReadData = 0;

                System.IO.FileStream outfile = new System.IO.FileStream(FileName + "Filtered.sbd", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.IO.BinaryWriter MyWriter = new System.IO.BinaryWriter(outfile);

                // BinaryWriter writes each ASCII char as one UTF-8 byte and then the Int32 values
                // 3 and 1, so FileVersion reads the copy as 3001 and the sample rate lands at byte
                // 12.
                MyWriter.Write('S');
                MyWriter.Write('B');
                MyWriter.Write('C');
                MyWriter.Write(' ');
                MyWriter.Write(3);
                MyWriter.Write(1);
                outfile.Position = 12;
                MyWriter.Write(FileParam.SampleRate);
                MyWriter.Write(ADResulotion[0]);
                MyWriter.Write((double)ADRange[0]);
                MyWriter.Write((double)ADGain[0]);

                for (i = 0; i < 32; i++)
                {
                    MyWriter.Write((byte)ActiveChannel[i]);
                }
                
                infile.Position = 200;
                // Both streams start their data at byte 200, so frame offsets in the copy match
                // the input.
                outfile.Position = 200;
                for (smpl = 0; smpl < bufferR; smpl++)
                {
                    for (int ch = 0; ch < ACCounter; ch++)
                        if (ActiveChannel[ch] != -1)
                        {
                            RawReadData = HPFilters[ch].OnLineFilter(MyReader.ReadInt32());
                            RawReadData = LPFilters[ch].OnLineFilter(RawReadData);
                            // The int cast truncates each filtered value toward zero.
                            MyWriter.Write((int)RawReadData);
                        }
                }
                MyWriter.Close();
                retStr = "Converted";
            }
            else
                retStr = "Not Exist";
            return retStr;
        }

        /// <summary>
        /// Converts a version 3002 file: channel names from byte 200, patient name and ID from 300
        /// and 330, and data from 350. In RatRRI mode each channel goes to its own
        /// DataMixer_RatRRI, which appends interval files. Otherwise a FileName + ".txt" file is
        /// written as in Open_SBC3000_1, and in both modes FileName + "Property.txt" records
        /// patient and hardware values.
        /// </summary>
        public static string Open_SBC3000_2(string FileName, string NotchFilterEnable)
        {
            string retStr = "Error";
            FileParam = new FileParams();
            int[] ADResulotion = new int[256];
            double[] ADRange = new double[246];
            double[] ADGain = new double[256];
            int[] DADsamples = new int[256];
            double[] DADRange = new double[256];
            string bufstr = "";
            string MesasgeStr = "";
            string PatientID = "";
            if (System.IO.File.Exists(FileName))
            {
                int i;   

                System.IO.FileStream infile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
                infile.Position = 12;
                FileParam.SampleRate = MyReader.ReadInt32();
                ADResulotion[0] = MyReader.ReadInt32();
                ADRange[0] = MyReader.ReadDouble();
                ADGain[0] = MyReader.ReadDouble();
                VoltageScale = 1000000 * ADRange[0] / (ADGain[0] * Math.Pow(2, ADResulotion[0]));

                // 32 flag slots from byte 36; ActiveChannel maps each slot to its position among
                // the active channels, or to -1.
                int[] ActiveChannel = new int[32];
                int ACCounter = 0;
                for (i = 0; i < 32; i++)
                {

                    ActiveChannel[i] = -1;
                    byte MyData = MyReader.ReadByte();
                    if (MyData == 1)
                    {
                        ActiveChannel[i] = ACCounter;
                        ACCounter++;
                    }
                }

                long filesize;
                filesize = MyReader.ReadInt64();

                

                infile.Position = 200;
                bufstr = "";

               
                // Each active channel has a 7-character name. NUL characters are dropped, and the
                // name is upper-cased with "-LE" appended, so "fp1" becomes "FP1-LE"; the Qeeg
                // modes label only the first 19.
                for (i = 0; i < ACCounter; i++)
                {
                    if (i != 0)
                        bufstr += "\t";
                    char myCh = new char(); ;
                    string chName = "";
                    for (int k = 0; k < 7; k++)
                    {
                        myCh = MyReader.ReadChar(); 
                        if (myCh != (char)0)
                        {
                            chName += myCh;
                        }
                    }
                    if (OutputFileType != "Qeeg_File" && OutputFileType != "Qeeg_LA" || i<19)
                        bufstr += chName.ToUpper() + "-LE";
                }

                infile.Position = 300;
                // ReadString reads a length-prefixed string, so each field begins with its length
                // at the given offset.
                MesasgeStr = MyReader.ReadString();
                infile.Position = 330;
                PatientID = MyReader.ReadString();


                infile.Position = 350;
                // Frame count from the bytes after offset 350: 48,000 bytes with 4 channels give
                // 12,000 values and 3000 frames.
                int TotalDataCounter = ((int)(infile.Length - infile.Position));
                int DataCounter = ((int)(infile.Length - infile.Position)) / 4;

                double RawReadData = 0;
                FileParam.TrialNumbers = 1;
                
                int TotalSample;
                if (ACCounter != 0)
                    TotalSample = DataCounter / ACCounter;
                else
                    TotalSample = 0;

                SB_Filter.Filter[] HPFilters = new SB_Filter.Filter[ACCounter];
                // These arrays are created in every mode, but in RatRRI mode their entries stay
                // null and only the mixers are used.
                SB_Filter.Filter[][] NotchFilters = new SB_Filter.Filter[ACCounter][];
                DataMixer[] dataMixerRaw = new DataMixer[ACCounter];
                int smpl;

                int SignalPeakTime = (int)(FileParam.SampleRate * 2.0);
                if (SignalPeakTime > TotalSample)
                    SignalPeakTime = TotalSample;
                double[,] buffer = new double[ACCounter, SignalPeakTime];
                for (smpl = 0; smpl < SignalPeakTime; smpl++)
                {
                   
                    for (int ch = 0; ch < ACCounter; ch++)
                        if (ActiveChannel[ch] != -1)
                        {
                            buffer[ch, smpl] = MyReader.ReadInt32();
                        }
                }
                // RatRRI uses mixers instead of the per-channel filters; the warm-up frames pass
                // through Mix with State 0, last frame first, which filters without detecting.
                if (OutputFileType == "RatRRI")
                {
                    for (int ch = 0; ch < dataMixerRaw.Length; ch++)
                    {
                        dataMixerRaw[ch] = new DataMixer_RatRRI();
                    }
                    for (smpl = SignalPeakTime - 1; smpl > 0; smpl--)
                    {
                        for (int ch = 0; ch < ACCounter; ch++)
                        {
                            // ch serves as both the mixer index and the channel number in the
                            // interval file name.
                            dataMixerRaw[ch].Mix(buffer[ch, smpl], ch, 0);
                        }
                    }

                }
                else
                {
                    for (int ch = 0; ch < ACCounter; ch++)
                    {
                        HPFilters[ch] = new SB_Filter.Filter((1.0) / FileParam.SampleRate, 2, "Highpass", 0);
                        NotchFilters[ch] = new SB_Filter.Filter[3];
                        for (int i1 = 1; i1 < 4; i1++)
                        {
                            NotchFilters[ch][i1 - 1] = new SB_Filter.Filter((50.0 * i1) / FileParam.SampleRate, 2, "NotchFilter", 0);
                        }
                    }

                    for (smpl = SignalPeakTime - 1; smpl > 0; smpl--)
                    {
                        for (int ch = 0; ch < ACCounter; ch++)
                        {
                            buffer[ch, smpl] = HPFilters[ch].OnLineFilter(buffer[ch, smpl]);
                            if (NotchFilterEnable == "On")
                            {
                                int k = 1;
                                while (k < NotchFilters[0].Length + 1)
                                {
                                    buffer[ch, smpl] = (int)NotchFilters[ch][k - 1].NotchFiltering(buffer[ch, smpl]);
                                    k++;
                                }
                            }
                        }
                    }
                }
                // Rewinds to the first frame for the output pass.
                infile.Position = 350;

               
                RawReadData = 0;
                
                // Indexed by flag slot (32 entries), not by active position; inactive slots are
                // set to -1.
                double[] bufferRawData = new double[ActiveChannel.Length]; 
                
               
                // RatRRI writes no .txt: each sample drives detection with State 1, and each
                // accepted peak is appended to the channel's interval file named from
                // ConvertedFileName.
                if (OutputFileType == "RatRRI")
                {
                    for (smpl = 0; smpl < TotalSample; smpl++)
                    {
                        bufstr = "";
                        for (int ch = 0; ch < ACCounter; ch++)
                        {
                            RawReadData = MyReader.ReadInt32();
                            dataMixerRaw[ch].Mix(RawReadData, ch, 1);
                        }
                    }
                }
                else
                {
                    // RawData and filtered text share one output file; the channel-name header is
                    // written first.
                    using (System.IO.StreamWriter file1 = System.IO.File.CreateText(FileName + ".txt"))
                    {
                        file1.WriteLine(bufstr);
                        if (OutputFileType == "RawData")
                        {
                            for (smpl = 0; smpl < TotalSample; smpl++)
                            {
                                bufstr = "";
                                for (int ch = 0; ch < ACCounter; ch++)
                                {
                                    RawReadData = MyReader.ReadInt32();
                                    bufstr += Convert.ToString(RawReadData);
                                    bufstr += "\t";
                                }
                                file1.WriteLine(bufstr);
                            }
                        }
                        else
                        {
                            // ch walks the flag slots while ch1 counts active positions, and ch1
                            // indexes the filters.
                            int ch1=0;
                            for (smpl = 0; smpl < TotalSample; smpl++)
                            {
                                bufstr = "";
                                ch1 = 0;
                                for (int ch = 0; ch < ActiveChannel.Length; ch++)
                                {
                                    if (ActiveChannel[ch] != -1)
                                    {
                                        RawReadData = HPFilters[ch1].OnLineFilter(MyReader.ReadInt32());
                                        if (NotchFilterEnable == "On")
                                        {
                                            for (int k = 1; k < NotchFilters[0].Length + 1; k++)
                                            {
                                                RawReadData = (int)NotchFilters[ch1][k - 1].NotchFiltering(RawReadData);
                                            }
                                        }
                                        bufferRawData[ch] = RawReadData;
                                        bufstr += Convert.ToString(Math.Round(RawReadData * VoltageScale, 2));
                                        bufstr += "\t";
                                        ch1++;
                                    }
                                    else
                                    {
                                        bufferRawData[ch] = -1;
                                    }
                                }
                                    
                                // Qeeg modes rewrite the line with one column per active slot, in
                                // slot order. Qeeg_LA subtracts the mean of slots 20 and 21
                                // (1-based), and since the array always has 32 entries the length
                                // test always passes. Map numbers mean slots here, not active
                                // positions, so "3:21" puts slot 21's value in slot 3's column.
                                if (OutputFileType == "Qeeg_File" || OutputFileType == "Qeeg_LA")
                                {
                                    bufstr = "";
                                    double Qeep_LA_Offset = 0;
                                    if (bufferRawData.Length > 21 && OutputFileType == "Qeeg_LA")
                                    {
                                        Qeep_LA_Offset = (bufferRawData[19] + bufferRawData[20]) / 2;
                                    }
                                    for (int j = 1; j <= bufferRawData.Length; j++)
                                    {
                                        int bufChannel = j - 1;
                                        if (ActiveChannel[bufChannel] != -1)
                                        {
                                            if (BackupChannels[0]!=null)
                                            {
                                                
                                                for (int k = 0; k < BackupChannels[0].Length; k++)
                                                {
                                                    if (j == BackupChannels[0][k])
                                                    {
                                                        if (BackupChannels[1][k] <= bufferRawData.Length)
                                                        {
                                                            bufChannel = BackupChannels[1][k]-1;
                                                        }
                                                    }
                                                }
                                            }
                                            bufstr += Convert.ToString(Math.Round(Qeeg_Scale * (bufferRawData[bufChannel] - Qeep_LA_Offset)*VoltageScale, 2));
                                            bufstr += "\t";
                                        }
                                    }
                                }
                                file1.WriteLine(bufstr);
                            }
                        }
                    }
                    
                }
                // Written in both modes; DataLength is the frame count.
                using (System.IO.StreamWriter file1 = System.IO.File.CreateText(FileName + "Property.txt"))
                {
                    file1.WriteLine("Patient Name:" + MesasgeStr);
                    file1.WriteLine("Patient ID:" + PatientID);
                    file1.WriteLine("DataLength:" + System.Convert.ToString(TotalSample));
                    file1.WriteLine("SampleRate:" + System.Convert.ToString(FileParam.SampleRate));
                    file1.WriteLine("HardwareResulotion:" + System.Convert.ToString(ADResulotion[0]));
                    file1.WriteLine("HardwareRange:" + System.Convert.ToString(ADRange[0]));
                    file1.WriteLine("HardwareGain:" + System.Convert.ToString(ADGain[0]));

                }
                retStr = "Converted";
            }
            else
                retStr = "Not Exist";
                return retStr;
        }

        /// <summary>
        /// Writes a version 3002 file as EDF, like Open_SBC3000_1_EDF, but the signal labels are
        /// the upper-cased channel names from byte 200, the header's patient ID comes from byte
        /// 330, and the data starts at 350.
        /// </summary>
        public static string Open_SBC3000_2_EDF(string FileName, string NotchFilterEnable)
        {
            string retStr = "Error";
            FileParam = new FileParams();
            int[] ADResulotion = new int[256];
            double[] ADRange = new double[246];
            double[] ADGain = new double[256];
            int[] DADsamples = new int[256];
            double[] DADRange = new double[256];
            string MesasgeStr = "";
            string PatientID = "";
            if (System.IO.File.Exists(FileName))
            {
                int i;

                System.IO.FileStream infile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
                infile.Position = 12;
                FileParam.SampleRate = MyReader.ReadInt32();
                ADResulotion[0] = MyReader.ReadInt32();
                ADRange[0] = MyReader.ReadDouble();
                ADGain[0] = MyReader.ReadDouble();
                VoltageScale = 1000000 * ADRange[0] / (ADGain[0] * Math.Pow(2, ADResulotion[0]));

                // Sized 64, but only 32 flag bytes are read from byte 36.
                int[] ActiveChannel = new int[64];
                int ACCounter = 0;
                for (i = 0; i < 32; i++)
                {

                    ActiveChannel[i] = -1;
                    byte MyData = MyReader.ReadByte();
                    if (MyData == 1)
                    {
                        ActiveChannel[i] = ACCounter;
                        ACCounter++;
                    }
                }

                long filesize;
                filesize = MyReader.ReadInt64();



                infile.Position = 200;
                string[] bufstr1 = new string[ACCounter]; 

                for (i = 0; i < ACCounter; i++)
                {
                    char myCh = new char(); ;
                    string chName = "";
                    for (int k = 0; k < 7; k++)
                    {
                        myCh = MyReader.ReadChar();
                        if (myCh != (char)0)
                        {
                            chName += myCh;
                        }
                    }
                    bufstr1[i] = chName.ToUpper();
                }

                infile.Position = 300;
                MesasgeStr = MyReader.ReadString();
                infile.Position = 330;
                PatientID = MyReader.ReadString();


                infile.Position = 350;
                int TotalDataCounter = ((int)(infile.Length - infile.Position));
                int DataCounter = ((int)(infile.Length - infile.Position)) / 4;

                double RawReadData = 0;
                FileParam.TrialNumbers = 1;
                
                int TotalSample;

                if (ACCounter != 0)
                    TotalSample = DataCounter / ACCounter;
                else
                    TotalSample = 0;
                // Truncates to whole seconds, as in the 3001 EDF writer.
                TotalSample = ((int)(TotalSample / FileParam.SampleRate)) * FileParam.SampleRate;

                SB_Filter.Filter[] HPFilters = new SB_Filter.Filter[ACCounter];
                SB_Filter.Filter[][] NotchFilters = new SB_Filter.Filter[ACCounter][];
                int smpl;
                for (int ch = 0; ch < ACCounter; ch++)
                {
                    HPFilters[ch] = new SB_Filter.Filter((1.0) / FileParam.SampleRate, 2, "Highpass", 0);
                    NotchFilters[ch] = new SB_Filter.Filter[3];
                    for (int i1 = 1; i1 < 4; i1++)
                    {
                        NotchFilters[ch][i1 - 1] = new SB_Filter.Filter((50.0 * i1) / FileParam.SampleRate, 2, "NotchFilter", 0);
                    }
                }


                int SignalPeakTime = (int)(FileParam.SampleRate * 2.0);
                if (SignalPeakTime > TotalSample)
                    SignalPeakTime = TotalSample;
                double[,] buffer = new double[ACCounter, SignalPeakTime];
                for (smpl = 0; smpl < SignalPeakTime; smpl++)
                {

                    for (int ch = 0; ch < ACCounter; ch++)
                        if (ActiveChannel[ch] != -1)
                        {
                            buffer[ch, smpl] = MyReader.ReadInt32();
                        }
                }

                for (smpl = SignalPeakTime - 1; smpl > 0; smpl--)
                {
                    for (int ch = 0; ch < ACCounter; ch++)
                    {
                        buffer[ch, smpl] = HPFilters[ch].OnLineFilter(buffer[ch, smpl]);
                        if (NotchFilterEnable == "On")
                        {
                            int k = 1;
                            while (k < NotchFilters[0].Length + 1)
                            {
                                buffer[ch, smpl] = (int)NotchFilters[ch][k - 1].NotchFiltering(buffer[ch, smpl]);
                                k++;
                            }
                        }
                    }
                }

                LibEDF_DotNet.EDFFile MyEDFFile = new EDFFile();
                EDFSignal[] EDFSignalArray = new EDFSignal[ACCounter];


                for (int j = 0; j < ACCounter; j++)
                {

                    EDFSignalArray[j] = new EDFSignal();
                    EDFSignalArray[j].Label.Value = bufstr1[j];
                    EDFSignalArray[j].NumberOfSamples.Value = TotalSample;

                    EDFSignalArray[j].PhysicalDimension.Value = "uV";
                    EDFSignalArray[j].DigitalMinimum.Value = (int)-System.Math.Pow(2, 15);
                    EDFSignalArray[j].DigitalMaximum.Value = (int)System.Math.Pow(2, 15) - 1;
                    EDFSignalArray[j].PhysicalMinimum.Value = (int)(-(int)(System.Math.Pow(2, 15) * VoltageScale));

                    EDFSignalArray[j].PhysicalMaximum.Value = (int)((System.Math.Pow(2, 15)-1 ) * VoltageScale);
                    EDFSignalArray[j].TransducerType.Value = "UNKNOWN";
                    if (NotchFilterEnable == "On")
                    {
                        EDFSignalArray[j].Prefiltering.Value = "HP:1Hz,Notch:50Hz";
                    }
                    else
                    {
                        EDFSignalArray[j].Prefiltering.Value = "HP:1Hz";
                    }
                    EDFSignalArray[j].Reserved.Value = "RESERVED";
                    EDFSignalArray[j].Samples = new short[TotalSample];
                }


                // Rewinds to the first frame after the warm-up read.
                infile.Position = 350;
                RawReadData = 0;

                for (smpl = 0; smpl < TotalSample; smpl++)
                {
                    for (int ch = 0; ch < ACCounter; ch++)
                    {
                        if (ActiveChannel[ch] != -1)
                        {
                            RawReadData = HPFilters[ch].OnLineFilter(MyReader.ReadInt32());
                            if (NotchFilterEnable == "On")
                            {
                                for (int k = 1; k < NotchFilters[0].Length + 1; k++)
                                {
                                    RawReadData = (int)NotchFilters[ch][k - 1].NotchFiltering(RawReadData);
                                }

                            }
                            if (RawReadData > System.Math.Pow(2, 15) - 1)
                                RawReadData = System.Math.Pow(2, 15)-1;
                            else if (RawReadData < -System.Math.Pow(2, 15))
                                RawReadData = -System.Math.Pow(2, 15);

                            EDFSignalArray[ch].Samples[smpl] = (short)RawReadData;
                        }
                    }
                }
                MyEDFFile.Signals = new EDFSignal[ACCounter];
                for (int j = 0; j < ACCounter; j++)
                {
                    MyEDFFile.Signals[j] = EDFSignalArray[j];
                }

                EDFHeader MyEDFHeader = new EDFHeader();
                MyEDFHeader.DurationOfDataRecord.Value = (double)TotalSample / FileParam.SampleRate;
                MyEDFHeader.Version.Value = "0";
                // The patient ID read with ReadString at byte 330 goes into the EDF header.
                MyEDFHeader.PatientID.Value = PatientID;
                MyEDFHeader.RecordID.Value = "TEST RECORD ID";
                MyEDFHeader.StartDate.Value = "11.11.16";
                MyEDFHeader.StartTime.Value = "12.12.12";
                MyEDFHeader.Reserved.Value = "RESERVED";
                MyEDFHeader.NumberOfDataRecords.Value = 1;
                MyEDFHeader.NumberOfSignals.Value = (short)ACCounter;
                MyEDFHeader.SignalsReserved.Value = Enumerable.Repeat("RESERVED".PadRight(32, ' '), MyEDFHeader.NumberOfSignals.Value).ToArray();
                MyEDFFile.Header = MyEDFHeader;

                string splitFileName = System.IO.Path.ChangeExtension(FileName, null);
                splitFileName += ".edf";
                MyEDFFile.Save(splitFileName);

                retStr = "Converted";
                
            }
            else
                retStr = "Not Exist";
            return retStr;
        }

        /// <summary>
        /// Converts version 3003-and-later files to text, optionally split into segments by an
        /// event file. Each consecutive pair of events (start, end) produces FileName +
        /// OutputFileType + start name + ".txt" and FileName + start name + "Property.txt". Without
        /// an event file, one pair with empty names spans the whole recording. The header layout,
        /// the extra patient information and the data offset all depend on Version.
        /// </summary>
        public static string Open_SBC3000_3(string FileName, string NotchFilterEnable)
        {
            string retStr = "Error";
            FileParam = new FileParams();
            int[] ADResulotion = new int[256];
            double[] ADRange = new double[246];
            double[] ADGain = new double[256];
            int[] DADsamples = new int[256];
            double[] DADRange = new double[256]; 
            string bufstr = "";
            string MesasgeStr = "";
            string PatientID = "";
            string bufstr1 = "";
            string MeasurementID = "";

             
            Events[] MyEvents = new Events[10];
            bool IsEventFileExist = false;
            if (System.IO.File.Exists(FileName+".Event"))
            {
             IsEventFileExist = true;  
             // The reader is disposed after the loop, which releases the event file before the
             // recording is opened.
             using (System.IO.StreamReader file = System.IO.File.OpenText(FileName + ".Event"))
             {
                     int i = 0;
                     while (!file.EndOfStream)
                     {
                         string s = file.ReadLine(); 
                         var splittedStr = s.Split(new char[] { '=' });
                         // The array grows one entry per line, so it ends up exactly as long as
                         // the file has lines.
                         Array.Resize(ref MyEvents, i + 1);
                         MyEvents[i] = new Events();
                         MyEvents[i].EventName = splittedStr[0];
                         MyEvents[i].EventTime =Convert.ToDouble(splittedStr[1]);
                         i++;                             
                     }
             }   
            }
            else
            {
                // Default pair: start 0 with an empty name; its end is set to TotalSample once the
                // length is known.
                Array.Resize(ref MyEvents, 2);
                for (int j = 0; j < 2; j++)
                {
                    MyEvents[j] = new Events();
                    MyEvents[j].EventName = "";
                    MyEvents[j].EventTime = 0;
                }
            }
            if (System.IO.File.Exists(FileName))
            {
                int i;   

                System.IO.FileStream infile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
                infile.Position = 12;
                FileParam.SampleRate = MyReader.ReadInt32();
                ADResulotion[0] = MyReader.ReadInt32();
                ADRange[0] = MyReader.ReadDouble();
                ADGain[0] = MyReader.ReadDouble();
                // From version 3007 the header holds four more doubles and an Int32 (36 bytes)
                // before the flag table, which moves the flags from byte 36 to byte 72.
                if (Version >= (3) * 1000 + 7)
                {
                    FileParam.Speed = MyReader.ReadDouble();
                    FileParam.Sensivity = MyReader.ReadDouble();
                    FileParam.HPFCutoff = MyReader.ReadDouble();
                    FileParam.LPFCutoff = MyReader.ReadDouble();
                    FileParam.AcFilter = MyReader.ReadInt32();
                }

                VoltageScale = 1000000 * ADRange[0] / (ADGain[0] * Math.Pow(2, ADResulotion[0]));
                int[] ActiveChannel = new int[64];
                // 130 flag slots from version 3005, otherwise 64.
                if (Version >= (3) * 1000 + 5)
                    Array.Resize(ref ActiveChannel, 130);
                int ACCounter = 0;

                for (i = 0; i < ActiveChannel.Length; i++)
                {

                    ActiveChannel[i] = -1;
                    byte MyData = MyReader.ReadByte();
                    if (MyData == 1)
                    {
                        ActiveChannel[i] = ACCounter;
                        ACCounter++;
                    }
                }

                // From version 3004, one Int32 per active channel follows the flags and indexes
                // the comma-separated SignalTypeNames list; an index outside the list falls back
                // to its last name. With a list "A,B,C", indices 1 and 7 give "B" and "C".
                if (Version >= (3) * 1000 + 4)
                {
                    string[] Types = eBridge.Basic.SignalTypeNames.Split(new char[] { ',' });
                    Array.Resize(ref RecordedSignalTypes, ACCounter);

                    for (int k = 0; k < ACCounter; k++)
                    {
                        int WdwNumber = (int)MyReader.ReadInt32();
                        if (WdwNumber >= Types.Length || WdwNumber<0)
                             WdwNumber = Types.Length - 1;
                        RecordedSignalTypes[k] = Types[WdwNumber];
                    }
                }

                long filesize;
                filesize = MyReader.ReadInt64();
                int TimePos = 0;
                int DataPos = 0;

                int RecordedSignalTypesPos = 0;
                // Section offsets: 3003 and 3004 use 0 and 0, 3005 uses 400 for both, 3006 and
                // later use 400 and 1200, and 3007 and later add 3000 before the data. The data
                // therefore starts at 850 for 3003/3004, 1250 for 3005, 2050 for 3006 and 5050 for
                // 3007 and later.
                if (Version == ((3) * 1000 + 5))
                {
                    TimePos = DataPos = 400;
                }
                if (Version >= ((3) * 1000 + 6))
                {
                    TimePos = 400;
                    DataPos = 1200;
                }
                if (Version >= ((3) * 1000 + 7))
                {
                    RecordedSignalTypesPos = 3000;
                }
                infile.Position = (200 + TimePos);
                // An Int32 whose low byte equals 1 signals the JSON block. The channel names
                // follow it directly, from byte 204 for 3003/3004 and 604 for later versions.
                byte IsExtraInformation = (byte)MyReader.ReadInt32();
                 
                bufstr = "";
                bufstr1 = "";
              
                for (i = 0; i < ACCounter; i++)
                {
                    if (i != 0)
                        bufstr += "\t";
                    string chName = "";
                    // Up to version 3005 only the first 28 names are stored; later positions are
                    // named "Ch" plus their 1-based position, which becomes "CH29-LE" after
                    // upper-casing.
                    if (i < 28 || (i >= 28 && Version > ((3) * 1000 + 5)))
                    {
                        char myCh = new char(); ;
                        for (int k = 0; k < 7; k++)
                        {
                            myCh = MyReader.ReadChar(); 
                            if (myCh != (char)0)
                            {
                                chName += myCh;
                            }
                        }
                    }
                    else
                    {
                        chName += "Ch" + Convert.ToString(i + 1);
                    }
                    if (OutputFileType != "Qeeg_File" && OutputFileType != "Qeeg_LA" || i<19)
                        bufstr += chName.ToUpper() + "-LE";
                }

                // The JSON block at 400 + DataPos must contain "Name" and "Report". Name is split
                // at '-' into patient name and ID, so "A-17" gives "A" and "17"; a name without
                // '-' throws when the ID part is read.
                if (IsExtraInformation == 1)
                {
                /// EXtra Information//
                infile.Position = (400 + DataPos);
                string json = MyReader.ReadString();
                Newtonsoft.Json.Linq.JObject jObjClass = Newtonsoft.Json.Linq.JObject.Parse(json);
                string Name = jObjClass["Name"].ToString();
               
                MeasurementID = jObjClass["Report"].ToString();
                string[] FullName = Name.Split(new char[] { '-' });
                  
                MesasgeStr = FullName[0];
                PatientID = FullName[1]; 
                }
                
                infile.Position = (850 + DataPos);

                if (Version >= (3) * 1000 + 7)
                {
                    MyReader.ReadString();
                }
                    
                // Seeks to the data start computed from the version offsets.
                infile.Position = (850 + DataPos + RecordedSignalTypesPos);

                int TotalDataCounter = ((int)(infile.Length - infile.Position));
                int DataCounter = ((int)(infile.Length - infile.Position)) / 4;

                double RawReadData = 0;
                FileParam.TrialNumbers = 1; 
                
                int TotalSample;

                if (ACCounter != 0)
                    TotalSample = DataCounter / ACCounter;
                else
                    TotalSample = 0;

                
                SB_Filter.Filter[] HPFilters = new SB_Filter.Filter[ACCounter];
                SB_Filter.Filter[][] NotchFilters = new SB_Filter.Filter[ACCounter][];
                int smpl;
                for (int ch = 0; ch < ACCounter; ch++)
                {
                    HPFilters[ch] = new SB_Filter.Filter((1.0) / FileParam.SampleRate, 2, "Highpass", 0);
                    NotchFilters[ch] = new SB_Filter.Filter[3];
                    for (int i1 = 1; i1 < 4; i1++)
                    {
                        NotchFilters[ch][i1 - 1] = new SB_Filter.Filter((50.0 * i1) / FileParam.SampleRate, 2, "NotchFilter", 0);
                    }
                }
                // The warm-up runs only for filtered output; RawData leaves the filters untouched.
                if (OutputFileType != "RawData")
                {


                    // Two seconds of frames, capped at the file length, as in the other writers.
                    int SignalPeakTime = (int)(FileParam.SampleRate * 2.0);
                    if (SignalPeakTime > TotalSample)
                        SignalPeakTime = TotalSample;
                    double[,] buffer = new double[ACCounter, SignalPeakTime];
                    for (smpl = 0; smpl < SignalPeakTime; smpl++)
                    {
                        int ch = 0;
                        // The warm-up reads every channel position of each frame, matching the
                        // file's interleaving.
                        while (ch < ACCounter)
                        {
                            buffer[ch, smpl] = MyReader.ReadInt32();
                            ch++;
                        }
                    }
                    {
                        for (smpl = SignalPeakTime - 1; smpl > 0; smpl--)
                        {
                            for (int ch = 0; ch < ACCounter; ch++)
                            {
                                buffer[ch, smpl] = HPFilters[ch].OnLineFilter(buffer[ch, smpl]);
                                if (NotchFilterEnable == "On")
                                {
                                    int k = 1;
                                    while (k < NotchFilters[0].Length + 1)
                                    {
                                        buffer[ch, smpl] = (int)NotchFilters[ch][k - 1].NotchFiltering(buffer[ch, smpl]);
                                        k++;
                                    }
                                }
                            }
                        }
                    }
                }


                // Rewinds to the data start; each segment then seeks to its own start.
                infile.Position = (850 + DataPos + RecordedSignalTypesPos);
                RawReadData = 0;
                
                // Indexed by flag slot (64 or 130 entries); inactive slots hold -1.
                double[] bufferRawData = new double[ActiveChannel.Length];

                if (!IsEventFileExist)
                {
                    // Without an event file the single segment ends after the last full frame.
                    MyEvents[1].EventTime = TotalSample;
                }

                // An odd number of events gets a closing event at the end of the data that carries
                // the last event's name. Events "A=0", "B=5000", "C=9000" therefore become segment
                // A covering frames 0-4999 and segment C from 9000 to the end.
                if (MyEvents.Length%2 != 0)
                {
                    Array.Resize(ref MyEvents, (MyEvents.Length + 1));
                    MyEvents[MyEvents.Length - 1] = new Events();
                    MyEvents[MyEvents.Length - 1].EventName = MyEvents[MyEvents.Length - 2].EventName;
                    MyEvents[MyEvents.Length - 1].EventTime = TotalSample;
                }
                for (int ev = 0; ev < MyEvents.Length; ev+=2)
                {
                    // An empty event file leaves the original ten null entries, so no segment is
                    // written and "Error" is returned.
                    if (MyEvents[ev] != null)
                    {
                        if (MyEvents[ev + 1] != null)
                        {
                            // Seeks to the segment's first frame at data start + EventTime *
                            // channels * 4; frame 5000 with 4 channels starts 80,000 bytes in.
                            infile.Position = (850 + DataPos + RecordedSignalTypesPos) + (long)MyEvents[ev].EventTime * ACCounter * 4;
                            // CreateText overwrites, so two segments with the same start name
                            // leave only the later one's file.
                            using (System.IO.StreamWriter file1 = System.IO.File.CreateText(FileName + OutputFileType + MyEvents[ev].EventName+".txt"))
                            {
                                file1.WriteLine(bufstr);
                                if (OutputFileType != "RawData")
                                {
                                    // The end event's time is exclusive: a segment from 0 to 5000
                                    // writes frames 0-4999.
                                    for (smpl = (int)MyEvents[ev].EventTime; smpl < MyEvents[ev + 1].EventTime; smpl++)
                                    {
                                        bufstr1 = "";
                                        int actual_ch = 0;
                                            for (int ch = 0; ch < ActiveChannel.Length; ch++)
                                            {
                                                if (ActiveChannel[ch] != -1)
                                                {
                                                    // Channels typed "ERPEvent" are written as
                                                    // unfiltered integer counts, and all others are
                                                    // filtered and scaled. For version 3003
                                                    // RecordedSignalTypes is not refilled here, so this
                                                    // test sees whatever a previous call or the initial
                                                    // null entries left.
                                                    if (RecordedSignalTypes[actual_ch] != "ERPEvent")
                                                    {
                                                        // Filters are indexed by active position and created
                                                        // once, so each channel's filter state carries on
                                                        // from one segment to the next in file order.
                                                        RawReadData = HPFilters[actual_ch].OnLineFilter(MyReader.ReadInt32());
                                                        if (NotchFilterEnable == "On")
                                                        {
                                                            for (int k = 1; k < NotchFilters[0].Length + 1; k++)
                                                            {
                                                                RawReadData = (int)NotchFilters[actual_ch][k - 1].NotchFiltering(RawReadData);
                                                            }
                                                        }
                                                        bufferRawData[ch] = RawReadData;

                                                        bufstr1 += Convert.ToString(Math.Round(RawReadData * VoltageScale, 2));
                                                    }
                                                    else
                                                    {
                                                        RawReadData = (int)(MyReader.ReadInt32());
                                                        bufferRawData[ch] = RawReadData;
                                                        bufstr1 += Convert.ToString(RawReadData);
                                                    }
                                                    bufstr1 += "\t";
                                                    actual_ch++;
                             }
                                                else
                                                {
                                                    bufferRawData[ch] = -1;
                                                }
                                            }
                                        
                                        // Qeeg rewrite as in Open_SBC3000_2: one column per active
                                        // slot, a Qeeg_LA offset from slots 20 and 21 (1-based),
                                        // and map numbers that mean slots.
                                        if (OutputFileType == "Qeeg_File" || OutputFileType == "Qeeg_LA")
                                        {
                                            bufstr1 = "";
                                            double Offset = 0;
                                            if (bufferRawData.Length > 21 && OutputFileType == "Qeeg_LA")
                                            {
                                                Offset = (bufferRawData[19] + bufferRawData[20]) / 2;
                                            }
                                            for (int j = 1; j <= bufferRawData.Length; j++)
                                            {
                                                int bufChannel = j - 1;
                                                if (ActiveChannel[bufChannel] != -1)
                                                {
                                                    if (BackupChannels[0] != null)
                                                    {
                                                        
                                                        for (int k = 0; k < BackupChannels[0].Length; k++)
                                                        {
                                                            if (j == BackupChannels[0][k])
                                                            {
                                                                if (BackupChannels[1][k] <= bufferRawData.Length)
                                                                {
                                                                    bufChannel = BackupChannels[1][k]-1;
                                                                }
                                                            }
                                                        }
                                                    }
                                            bufstr1 += Convert.ToString(Math.Round(Qeeg_Scale * (bufferRawData[bufChannel] - Offset)*VoltageScale,2));
                                            bufstr1 += "\t";
                                        }
                                            }
                                        }
                                        file1.WriteLine(bufstr1);

                                    }
                                }
                                else
                                {
                                    for (smpl = (int)MyEvents[ev].EventTime; smpl < MyEvents[ev + 1].EventTime; smpl++)
                                    {
                                        bufstr1 = "";
                                        for (int ch = 0; ch < ACCounter; ch++)
                                        {
                                            RawReadData = MyReader.ReadInt32();
                                            bufstr1 += Convert.ToString(RawReadData);
                                            bufstr1 += "\t";

                                        }
                                        file1.WriteLine(bufstr1);
                                    }
                                }
                            }
                            // One property file per segment. DataLength is the whole recording's
                            // frame count, not the segment's, and only version 3004 also lists
                            // each channel's signal type.
                            using (System.IO.StreamWriter file1 = System.IO.File.CreateText(FileName + MyEvents[ev].EventName + "Property.txt"))
                            {
                                file1.WriteLine("Patient Name:" + MesasgeStr);
                                file1.WriteLine("Patient ID:" + PatientID);
                                file1.WriteLine("Data Report:" + MeasurementID);
                                file1.WriteLine("DataLength:" + System.Convert.ToString(TotalSample));
                                file1.WriteLine("SampleRate:" + System.Convert.ToString(FileParam.SampleRate));
                                file1.WriteLine("HardwareResulotion:" + System.Convert.ToString(ADResulotion[0]));
                                file1.WriteLine("HardwareRange:" + System.Convert.ToString(ADRange[0]));
                                file1.WriteLine("HardwareGain:" + System.Convert.ToString(ADGain[0]));
                                if (Version == (3) * 1000 + 4)
                                {
                                    for (int i1 = 0; i1 < ACCounter; i1++)
                                        file1.WriteLine("Channel" + Convert.ToString(i1 + 1) + "SignalType:" + RecordedSignalTypes[i1]);
                                }
                            }
                            // retStr becomes "Converted" only after at least one segment has been
                            // written.
                            retStr = "Converted";
                        }
                    }
                }

                
                

            }
            else
                retStr = "Not Exist";
            return retStr;
        }
        /// <summary>
        /// Writes a version 3003-or-later file as one EDF file covering the whole recording,
        /// truncated to whole seconds; event files are not used here. Header parsing matches
        /// Open_SBC3000_3, and each signal's transducer field holds its signal type name, except
        /// for version 3003, which writes "UNKNOWN".
        /// </summary>
        public static string Open_SBC3000_3_EDF(string FileName, string NotchFilterEnable)
        {
            string retStr = "Error";
            FileParam = new FileParams();
            int[] ADResulotion = new int[256];
            double[] ADRange = new double[246];
            double[] ADGain = new double[256];
            int[] DADsamples = new int[256];
            double[] DADRange = new double[256];
            string MesasgeStr = "";
            string PatientID = "";
            string MeasurementID="";

            if (System.IO.File.Exists(FileName))
            {
                int i;

                System.IO.FileStream infile = new System.IO.FileStream(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader MyReader = new System.IO.BinaryReader(infile);
                infile.Position = 12;
                FileParam.SampleRate = MyReader.ReadInt32();
                ADResulotion[0] = MyReader.ReadInt32();
                ADRange[0] = MyReader.ReadDouble();
                ADGain[0] = MyReader.ReadDouble();
                if (Version >= (3) * 1000 + 7)
                {
                    FileParam.Speed = MyReader.ReadDouble();
                    FileParam.Sensivity = MyReader.ReadDouble();
                    FileParam.HPFCutoff = MyReader.ReadDouble();
                    FileParam.LPFCutoff = MyReader.ReadDouble();
                    FileParam.AcFilter = MyReader.ReadInt32();
                }
                
                VoltageScale = 1000000 * ADRange[0] / (ADGain[0] * Math.Pow(2, ADResulotion[0]));

                int[] ActiveChannel = new int[64];

                
                if (Version >= (3) * 1000 + 5)
                    Array.Resize(ref ActiveChannel, 130);
                int ACCounter = 0;

                for (i = 0; i < ActiveChannel.Length; i++)
                {

                    ActiveChannel[i] = -1;
                    byte MyData = MyReader.ReadByte();
                    if (MyData == 1)
                    {
                        ActiveChannel[i] = ACCounter;
                        ACCounter++;
                    }
                }

                if (Version >= (3) * 1000 + 4)
                {
                    string[] Types = eBridge.Basic.SignalTypeNames.Split(new char[] { ',' });
                    Array.Resize(ref RecordedSignalTypes, ACCounter);

                    for (int k = 0; k < ACCounter; k++)
                    {
                        int WdwNumber = (int)MyReader.ReadInt32();
                        if (WdwNumber >= Types.Length || WdwNumber < 0)
                            WdwNumber = Types.Length - 1;
                        RecordedSignalTypes[k] = Types[WdwNumber];
                    }
                }
                long filesize;
                filesize = MyReader.ReadInt64();
                int TimePos = 0;
                int DataPos = 0;
                int RecordedSignalTypesPos = 0;
                if (Version == ((3) * 1000 + 5))
                {
                    TimePos = DataPos = 400;
                }
                if (Version >= ((3) * 1000 + 6))
                {
                    TimePos = 400;
                    DataPos = 1200;
                }
                if (Version >= ((3) * 1000 + 7))
                {
                    RecordedSignalTypesPos = 3000;
                }
                infile.Position = (200 + TimePos);
                byte IsExtraInformation = (byte)MyReader.ReadInt32();


                string[] bufstr1 = new string[ACCounter];

                // Unlike the text writer, all ACCounter names are read from the file, whatever the
                // version.
                for (i = 0; i < ACCounter; i++)
                {
                    char myCh = new char(); ;
                    string chName = "";
                    for (int k = 0; k < 7; k++)
                    {
                        myCh = MyReader.ReadChar(); 
                        if (myCh != (char)0)
                        {
                            chName += myCh;
                        }
                    }
                    bufstr1[i] = chName.ToUpper();
                }

                if (IsExtraInformation == 1)
                {
                    /// EXtra Information//
                    infile.Position = (400 + DataPos);
                    string json = MyReader.ReadString();
                    Newtonsoft.Json.Linq.JObject jObjClass = Newtonsoft.Json.Linq.JObject.Parse(json);
                    string Name = jObjClass["Name"].ToString();

                    MeasurementID = jObjClass["Report"].ToString();
                    string[] FullName = Name.Split(new char[] { '-' });

                    MesasgeStr = FullName[0];
                    PatientID = FullName[1];
                }

                infile.Position = (850 + DataPos);

                if (Version >= (3) * 1000 + 7)
                {
                    MyReader.ReadString();
                }

                infile.Position = (850 + DataPos + RecordedSignalTypesPos);
                        
                int TotalDataCounter = ((int)(infile.Length - infile.Position));
                int DataCounter = ((int)(infile.Length - infile.Position)) / 4;

                double RawReadData = 0;
                FileParam.TrialNumbers = 1;
                
                int TotalSample;

                if (ACCounter != 0)
                    TotalSample = DataCounter / ACCounter;
                else
                    TotalSample = 0;
                // Whole seconds only, as in the other EDF writers.
                TotalSample = ((int)(TotalSample / FileParam.SampleRate)) * FileParam.SampleRate;

                SB_Filter.Filter[] HPFilters = new SB_Filter.Filter[ACCounter];
                SB_Filter.Filter[][] NotchFilters = new SB_Filter.Filter[ACCounter][];
                int smpl;
                for (int ch = 0; ch < ACCounter; ch++)
                {
                    HPFilters[ch] = new SB_Filter.Filter((1.0) / FileParam.SampleRate, 2, "Highpass", 0);
                    NotchFilters[ch] = new SB_Filter.Filter[3];
                    for (int i1 = 1; i1 < 4; i1++)
                    {
                        NotchFilters[ch][i1 - 1] = new SB_Filter.Filter((50.0 * i1) / FileParam.SampleRate, 2, "NotchFilter", 0);
                    }
                }


                int SignalPeakTime = (int)(FileParam.SampleRate * 2.0);
                if (SignalPeakTime > TotalSample)
                    SignalPeakTime = TotalSample;
                double[,] buffer = new double[ACCounter, SignalPeakTime];
                for (smpl = 0; smpl < SignalPeakTime; smpl++)
                {
                    int ch=0;
                    while (ch < ACCounter )
                    {
                        buffer[ch, smpl] = MyReader.ReadInt32();
                        ch++;
                    }
                }

                for (smpl = SignalPeakTime - 1; smpl > 0; smpl--)
                {
                    for (int ch = 0; ch < ACCounter; ch++)
                    {
                        buffer[ch, smpl] = HPFilters[ch].OnLineFilter(buffer[ch, smpl]);
                        if (NotchFilterEnable == "On")
                        {
                            int k = 1;
                            while (k < NotchFilters[0].Length + 1)
                            {
                                buffer[ch, smpl] = (int)NotchFilters[ch][k - 1].NotchFiltering(buffer[ch, smpl]);
                                k++;
                            }
                        }
                    }
                }
                infile.Position = (850 + DataPos + RecordedSignalTypesPos);
                LibEDF_DotNet.EDFFile MyEDFFile = new EDFFile();
                EDFSignal[] EDFSignalArray = new EDFSignal[ACCounter];


                for (int j = 0; j < ACCounter; j++)
                {

                    EDFSignalArray[j] = new EDFSignal();
                    EDFSignalArray[j].Label.Value = bufstr1[j];
                    EDFSignalArray[j].NumberOfSamples.Value = TotalSample;

                    EDFSignalArray[j].PhysicalDimension.Value = "uV";
                    EDFSignalArray[j].DigitalMinimum.Value = (int)-System.Math.Pow(2, 15);
                    EDFSignalArray[j].DigitalMaximum.Value = (int)System.Math.Pow(2, 15) - 1;
                    EDFSignalArray[j].PhysicalMinimum.Value = (int)(-(int)(System.Math.Pow(2, 15) * VoltageScale));

                    EDFSignalArray[j].PhysicalMaximum.Value = (int)((System.Math.Pow(2, 15)-1) * VoltageScale);

                    // Version 3003 files have no type indices, so their transducer field is
                    // "UNKNOWN".
                    if (Version == (3) * 1000 + 3)
                    {
                        EDFSignalArray[j].TransducerType.Value = "UNKNOWN";
                    }
                    else
                    {
                        EDFSignalArray[j].TransducerType.Value = RecordedSignalTypes[j];
                    }
                    if (NotchFilterEnable == "On")
                    {
                        EDFSignalArray[j].Prefiltering.Value = "HP:1Hz,Notch:50Hz";
                    }
                    else
                    {
                        EDFSignalArray[j].Prefiltering.Value = "HP:1Hz";
                    }
                    EDFSignalArray[j].Reserved.Value = "RESERVED";
                    EDFSignalArray[j].Samples = new short[TotalSample];
                }

                infile.Position = (850 + DataPos + RecordedSignalTypesPos);

                // Every active channel is filtered here, including any typed "ERPEvent", and then
                // clipped to the short range.
                for (smpl = 0; smpl < TotalSample; smpl++)
                {
                    for (int ch = 0; ch < ACCounter; ch++)
                    {
                        RawReadData = HPFilters[ch].OnLineFilter(MyReader.ReadInt32());
                        if (NotchFilterEnable == "On")
                        {
                            for (int k = 1; k < NotchFilters[0].Length + 1; k++)
                            {
                                RawReadData = (int)NotchFilters[ch][k - 1].NotchFiltering(RawReadData);
                            }
                        }
                        if (RawReadData > System.Math.Pow(2, 15) - 1)
                            RawReadData = System.Math.Pow(2, 15) - 1;
                        else if (RawReadData < -System.Math.Pow(2, 15))
                            RawReadData = -System.Math.Pow(2, 15);
                        EDFSignalArray[ch].Samples[smpl] = (short)RawReadData;
                    }
                }
                

                MyEDFFile.Signals = new EDFSignal[ACCounter];
                for (int j = 0; j < ACCounter; j++)
                {
                    MyEDFFile.Signals[j] = EDFSignalArray[j];
                }

                EDFHeader MyEDFHeader = new EDFHeader();
                MyEDFHeader.DurationOfDataRecord.Value = (double)TotalSample / FileParam.SampleRate;
                MyEDFHeader.Version.Value = "0";
                // The patient ID comes from the JSON block when one is present; otherwise it is
                // empty.
                MyEDFHeader.PatientID.Value = PatientID;
                MyEDFHeader.RecordID.Value = "TEST RECORD ID";
                MyEDFHeader.StartDate.Value = "11.11.16";
                MyEDFHeader.StartTime.Value = "12.12.12";
                MyEDFHeader.Reserved.Value = "RESERVED";
                MyEDFHeader.NumberOfDataRecords.Value = 1;
                MyEDFHeader.NumberOfSignals.Value = (short)ACCounter;
                MyEDFHeader.SignalsReserved.Value = Enumerable.Repeat("RESERVED".PadRight(32,' '), MyEDFHeader.NumberOfSignals.Value).ToArray();
                MyEDFFile.Header = MyEDFHeader;

                string splitFileName = System.IO.Path.ChangeExtension(FileName, null);
                splitFileName +=".edf";
                MyEDFFile.Save(splitFileName);

                retStr = "Converted";
            }
            else
                retStr = "Not Exist";
            return retStr;
        }
    }
}
