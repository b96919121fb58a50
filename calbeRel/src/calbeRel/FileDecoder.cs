/*
 * Loads recorded multichannel signal files in several binary layouts into one integer sample
 * buffer, filters the samples, and shows loading progress on a panel. Open calls FileVersion,
 * which reads the leading tag and version numbers, and then hands the file to the loader for that
 * version. A loader first replaces FileParam, then reads header fields at fixed byte offsets. The
 * SBC 3000 and 5000 loaders regroup the interleaved 32-bit samples so each channel fills one
 * contiguous block, then run high-pass, low-pass and optional notch filters on each block. Results
 * are left in public fields such as SampleRate, VoltageScale, TrialNumbersStr,
 * RecordedSignalTypes, Event1 and SampleEvents, so callers read them after Open returns.
 */
using System;
using System.IO;

namespace calbeRel
{
    public class FileDecoder
    {

        /// <summary>
        /// Read only by Open_SBC3000_3: when it is 0 and the file's AcFilter is 1, notch filtering
        /// runs even if the panel switch is off. Open's bool parameter of the same name is passed
        /// to Open_SBC5000_1 and is never written into this field.
        /// </summary>
        public int IsPanelParameterUse = 0;

        #region Interface
        /// <summary>
        /// Set by every loader from header values as valid voltage / (channel voltage *
        /// 2^resolution); e.g. 5.0 / (1.0 * 2^24) gives about 2.98e-7 per count. Stays 1.0 until a
        /// file sets it.
        /// </summary>
        public double VoltageScale = 1.0;
        /// <summary>
        /// Resized by Open_SBC3000_3 to one entry per recorded channel, in the same order as the
        /// channel blocks in the data buffer; "GSR" and "TEMP" entries skip all filtering.
        /// </summary>
        public string[] RecordedSignalTypes = new String[130];
        /// <summary>
        /// Every cutoff is divided by this before it is passed to the filters, and event times in
        /// ms are multiplied by it / 1000 to get sample indices. Open_SBC1000_2 sets it to 1000 *
        /// count, the other loaders take it from the header.
        /// </summary>
        public double SampleRate = 1000.0;
        /// <summary>
        /// This value, CalibrehTemp and Beta keep these defaults unless Open_SBC3000_3 reads a
        /// version other than 3003; Beta is stored in the file as an Int32.
        /// </summary>
        public double CalibrehResistance = 50000.0;
        public double CalibrehTemp = 25.0;
        public double Beta = 4400.0;
        /// <summary>
        /// Replaced by the loaders that read the FileName + ".Event" sidecar and resized to the
        /// number of lines read; an empty sidecar leaves the earlier contents in place.
        /// </summary>
        public Events[] Event1 = new Events[10];

        /// <summary>
        /// Built by Open_SBC3000_3 with one entry per sample of a channel: -1 outside every event
        /// span, otherwise the odd index of the pair that closes the span.
        /// </summary>
        public int[] SampleEvents = new int[10000];
        /// <summary>
        /// Set to true as soon as the sidecar file exists, before any of its lines are parsed.
        /// </summary>
        public bool IsEventPresent = false;

        /// <summary>
        /// Comma-separated labels that the loaders fill: "Ch1:All,Ch1:1,..." trial labels for SBC
        /// 1000 files, or channel names or "ChN" labels for the other layouts.
        /// </summary>
        public string TrialNumbersStr = "Custom";
        /// <summary>
        /// Filled only by Open_SBC3000_3, by splitting TrialNumbersStr on commas.
        /// </summary>
        public string[] ChannelArray = new string[1];
        /// <summary>
        /// Filled only for Version 3007 and later, from a comma-separated string stored in the
        /// file.
        /// </summary>
        public string[] DataChannalNameArray = new String[24];

        private double thresholdA = 0.0;
        private double thresholdB = 0.0;

        public class Events
        {
            public double EventTime_ms = 0.0;
            public string EventName = "";    //event name
            public System.Drawing.Color[] EventColor = new System.Drawing.Color[] { System.Drawing.Color.Red, System.Drawing.Color.Green, System.Drawing.Color.Gold, System.Drawing.Color.Pink, System.Drawing.Color.Brown };
        }

        /// <summary>
        /// Header values of the last opened file. Each loader assigns a new instance first, so any
        /// field its layout does not carry reads as zero or null.
        /// </summary>
        public struct FileParams
        {

            /// <summary>
            /// Units depend on the loader: milliseconds per trial in Open_SBC1000_2 and
            /// Open_SBC3000_3, and samples per channel in the other loaders.
            /// </summary>
            public int RecordingTime;
            public int ChannelTotalTime;
            public int time_from;
            public int time_to;
            public int TrialNumber;

            public int TrialFrom;
            public int TrialTo;

            public int TrialNumbers;
            public int TrialPeriod;
            public int SampleRate;
            public int ChannelNumbers;
            public int gain;
            /// <summary>
            /// One byte per trial, with an extra slot at the end; Open_SBC1000_2 changes a stored 1
            /// to 255 and counts every nonzero byte as an enabled trial.
            /// </summary>
            public byte[] TrialEnable;
            public int EnabledTrialNumbers;
            public short[][] buf;
            public byte[] event_buf;
            public double Sensivity;
            public long TotalSamples;
            public double Speed;
            public double LPFCutoff;
            public double HPFCutoff;
            public int AcFilter;

        };

        public struct _DataBuffer
        {
            public int[][] buf;
        }

        public FileParams FileParam = new FileParams();
        #endregion

        #region Open a data file
        /// <summary>
        /// -1 means unread or unknown, 0 means a "WSI3" file, and any other value is major*1000 +
        /// minor from an "SBC " header. Open_SBC3000_3 reads this field to choose its layout
        /// branches, so FileVersion has to run first; Open does that.
        /// </summary>
        public int Version = -1;

        /// <summary>
        /// Reads the 4-character tag with ReadChar. With the BinaryReader default UTF-8 encoding,
        /// each ASCII tag character takes one byte. Any exception shows "File Invalid!" and leaves
        /// Version at -1.
        /// </summary>
        public void FileVersion(string FileName)
        {
            // Resetting first means a failed or unrecognised read leaves -1, which makes Open
            // return 1.
            Version = -1;
            try
            {
                System.IO.FileStream fp = new FileStream(FileName, FileMode.Open, FileAccess.Read);             // open the file
                System.IO.BinaryReader br = new BinaryReader(fp);                                               // access the file to read
                string FileInfo = "";
                FileInfo += br.ReadChar();     //"WSI3"for old files , "SBC "for new file
                FileInfo += br.ReadChar();
                FileInfo += br.ReadChar();
                FileInfo += br.ReadChar();
                if (FileInfo == "WSI3")
                {
                    Version = 0;
                }
                if (FileInfo == "SBC ")
                {
                    // C# evaluates operands left to right, so the first Int32 is the major number;
                    // e.g. major 3 and minor 7 give 3007.
                    Version = br.ReadInt32() * 1000 + br.ReadInt32();
                }
                fp.Close();
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("File Invalid!");
            }
        }

        // Open a file
        public int Open(string FileName, ref int[] DataBuffer, ref bool[] DataLable, double HPFCutoff, double LPFCutoff, SBPanel panel1, ref int[] AnalyzeChannels, bool IsPanelParameterUse)
        {
            // 0 means loaded, -1 means the file does not exist, and 1 means the version is not
            // recognised. Only Open_SBC5000_1 can change it to -1 through its ref parameter; the
            // other loaders never report failure here.
            int error = 0;

            if (File.Exists(FileName))
            {
                FileVersion(FileName);
                // The checks run in this order, so any version from 3003 up, except 5001, goes to
                // Open_SBC3000_3 (e.g. 4000 or 5002). A "WSI3" file (0) or a failed read (-1)
                // returns 1. Versions 1002 and 1003 always decode channel 0 and leave DataLable
                // and AnalyzeChannels untouched.
                if (Version == 1002 || Version == 1003)
                    Open_SBC1000_2(FileName, ref DataBuffer, 0, HPFCutoff, LPFCutoff, panel1);
                else
                if (Version == 3001)
                    Open_SBC3000_1(FileName, ref DataBuffer, ref DataLable, HPFCutoff, LPFCutoff, panel1, ref AnalyzeChannels);
                else
                if (Version == 3002)
                    Open_SBC3000_2(FileName, ref DataBuffer, ref DataLable, HPFCutoff, LPFCutoff, panel1, ref AnalyzeChannels);
                else
                if (Version >= 3003 && Version != 5001)
                    Open_SBC3000_3(FileName, ref DataBuffer, ref DataLable, HPFCutoff, LPFCutoff, panel1, ref AnalyzeChannels);
                else
                if (Version == 5001)
                    Open_SBC5000_1(FileName, ref DataBuffer, ref DataLable, HPFCutoff, LPFCutoff, panel1, ref AnalyzeChannels, IsPanelParameterUse, ref error);
                else
                    error = 1;  //Invalid file
            }
            else
                error = -1;

            return error;
        }
        #region Old file codes

        // proceed SBC 1000_2 file
        public void Open_SBC1000_2(string FileName, ref int[] DataBuffer, int CurrentChannelNumber, double HPFCutoff, double LPFCutoff, SBPanel panel1)
        {
            // Multiplied by RecordingTime to give the samples in each trial; SampleRate becomes
            // 1000 * count.
            int count = 0;
            FileParam = new FileParams();

            // These four-element arrays set the channel limit that the check after the header
            // enforces.
            int[] ADResolution = new Int32[4];
            int[] ADChannelNumbers = new Int32[4];
            double[] ChannelVoltage = new double[4];
            int[] ChannelGain = new Int32[4];
            double[] Sensivity = new double[4];
            long TotalSamples;

            int DataOffset = 0;
            try
            {
                System.IO.FileStream fp = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                System.IO.BinaryReader br = new BinaryReader(fp);
                string FileInfo = "";
                FileInfo += br.ReadChar();     //"WSI3"for old files , "SBC "for new file
                FileInfo += br.ReadChar();
                FileInfo += br.ReadChar();
                FileInfo += br.ReadChar();
                // Holds the file length in bytes at this point; after the header it becomes the
                // byte count that follows DataOffset.
                TotalSamples = fp.Length;

                // The header is a fixed run of 32-bit fields after the 4-byte tag; the two skipped
                // fields are kept only to stay in step.
                br.ReadInt32();                  // major version
                br.ReadInt32();                  // minor version
                DataOffset = br.ReadInt32();     // offset of start data
                FileParam.TrialNumbers = br.ReadInt32();
                FileParam.TrialPeriod = br.ReadInt32();
                FileParam.RecordingTime = br.ReadInt32();
                br.ReadInt32();      //[SBC1000][U16]      [Trials temp]
                br.ReadInt32();     // [SBC1000][U16]      [Trigger mode]
                FileParam.ChannelNumbers = br.ReadInt32();
                count = br.ReadInt32();
                // Every throw in this method lands in the empty catch at its end, so the method
                // returns with no message and FileParam only partly filled.
                if (FileParam.ChannelNumbers < 1 || FileParam.ChannelNumbers > ADResolution.Length || count < 1)
                    throw new InvalidDataException();
                for (int i = 0; i < FileParam.ChannelNumbers; i++)
                {
                    ADResolution[i] = br.ReadInt32();
                    // The stored value is doubled before it enters the scale formula.
                    ADChannelNumbers[i] = br.ReadInt32() * 2;
                    Sensivity[i] = br.ReadDouble();
                    ChannelGain[i] = br.ReadInt32();
                }

                // Clamping keeps RecordingTime no longer than the trial period.
                if (FileParam.RecordingTime > FileParam.TrialPeriod)
                    FileParam.RecordingTime = FileParam.TrialPeriod;
                if (FileParam.RecordingTime < 0 || FileParam.TrialNumbers < 0 || DataOffset < 0 || DataOffset > fp.Length)
                    throw new InvalidDataException();

                // E.g. a doubled value of 10, Sensivity 1.0 and resolution 16 give 10 / 65536 per
                // count. Open always passes channel 0.
                VoltageScale = (ADChannelNumbers[CurrentChannelNumber]) / (Sensivity[CurrentChannelNumber] * System.Math.Pow(2, ADResolution[CurrentChannelNumber]));

                for (int i = 0; i < FileParam.ChannelNumbers; i++)
                {
                    ChannelVoltage[i] = Sensivity[i] * System.Math.Pow(2, ADResolution[i]) / ADChannelNumbers[i];
                }
                // E.g. a 40200-byte file with DataOffset 200 leaves 40000 data bytes.
                TotalSamples = TotalSamples - DataOffset;
                // This rejects a file with less than one trial of 4-byte samples for a single
                // channel.
                if ((long)FileParam.RecordingTime * count * 4 > TotalSamples)
                    throw new InvalidDataException();
                // E.g. RecordingTime 1000, one channel and count 2 give 8000 bytes per trial, so a
                // 40000-byte body caps TrialNumbers at 5 even if the header says 10.
                long trialBytes = (long)FileParam.RecordingTime * FileParam.ChannelNumbers * count * 4;
                if (trialBytes > 0 && FileParam.TrialNumbers > TotalSamples / trialBytes)
                {
                    FileParam.TrialNumbers = Convert.ToInt32(TotalSamples / trialBytes);
                }

                // E.g. 3 trials give "Ch1:All,Ch1:1,Ch1:2,Ch1:3".
                TrialNumbersStr = "Ch1:All";
                for (int i = 0; i < FileParam.TrialNumbers; i++)
                {
                    TrialNumbersStr = TrialNumbersStr + "," + "Ch1" + ":" + Convert.ToString(i + 1);
                }
                // FileParam was just replaced, so both arrays start null, and Array.Resize on a
                // null array allocates a new one; each array ends one element longer than the
                // trial count or RecordingTime.
                Array.Resize(ref FileParam.TrialEnable, 1);
                Array.Resize(ref FileParam.event_buf, 1);
                Array.Resize(ref FileParam.TrialEnable, FileParam.TrialNumbers + 1);
                Array.Resize(ref FileParam.event_buf, FileParam.RecordingTime + 1);
                // Trial i occupies DataBuffer[i * RecordingTime * count] onward, with trials
                // stored one after another.
                DataBuffer = new int[FileParam.TrialNumbers * FileParam.RecordingTime * count];
                FileParam.EnabledTrialNumbers = 0;

                SampleRate = 1000 * count;

                // Cutoffs are passed as fractions of SampleRate; e.g. 3 Hz at 2000 samples/s
                // becomes 0.0015. The three notch objects target 50, 100 and 150 Hz.
                SB_Filter.Filter Cut3Hz = new SB_Filter.Filter(HPFCutoff / SampleRate, 2, "Highpass", 0);
                SB_Filter.Filter Cut1K = new SB_Filter.Filter(LPFCutoff / SampleRate, 2, "Lowpass", 0);
                SB_Filter.Filter[] Cut50_150 = new SB_Filter.Filter[3];
                for (int i = 1; i < Cut50_150.Length + 1; i++)
                {
                    Cut50_150[i - 1] = new SB_Filter.Filter(50.0 * i / SampleRate, 2, "NotchFilter",
                        0); 
                }

                // The per-trial enable bytes start at byte 200, one byte per trial.
                fp.Position = 200;
                for (int i = 0; i < FileParam.TrialNumbers; i++)
                {
                    FileParam.TrialEnable[i] = br.ReadByte();
                    if (FileParam.TrialEnable[i] == 1)
                        FileParam.TrialEnable[i] = 255;
                }

                byte[] data = new byte[FileParam.RecordingTime * count * 4];
                int  RecordingTimet = FileParam.RecordingTime * count;
                // Runs up to the first 5 seconds of samples (10000 at 2000 samples/s, or fewer if
                // a trial is shorter) through the same filter objects and discards the outputs. It
                // then seeks back to DataOffset, so the real pass starts at the first sample with
                // whatever state these calls leave in the filters.
                fp.Position = DataOffset;
                for (int i = 0; i < 5.0 * SampleRate && i < RecordingTimet; i++)
                {
                    double y23 = br.ReadInt32();
                    y23 = Cut3Hz.OnLineFilter(y23);
                    y23 = Cut1K.OnLineFilter(y23);
                    if (panel1.NotchFilterEnable == "On")
                    {
                        for (int j = 1; j < Cut50_150.Length + 1; j++)
                        {
                            // Casting to int after each notch stage drops the fractional part
                            // before the next stage.
                            y23 = (int)Cut50_150[j - 1].NotchFiltering(y23);
                        }
                    }
                }
                fp.Position = DataOffset;

                // The progress bar is 20 px tall, starts 50 px from the left and sits 100 px above
                // the panel bottom; e.g. a 600 px panel gives a 500 px bar.
                int width = panel1.Width - 100;
                int high = panel1.Height - 100;
                int thick = 20;
                int left = 50;
                panel1.Graph.FillRectangle(System.Drawing.Brushes.Gray, left, high, width, thick);
                panel1.Refresh();
                // The filter objects are not rebuilt between trials, so each trial continues from
                // the filter state left by the trial before it.
                for (int i = 0; i < FileParam.TrialNumbers; i++)
                {
                    int trial_start = i * RecordingTimet;
                    if (FileParam.TrialEnable[i] != 0)
                        FileParam.EnabledTrialNumbers++;
                    br.Read(data, 0, RecordingTimet * 4);
                    for (int j = 0; j < RecordingTimet; j++)
                    {
                        double y2 = BitConverter.ToInt32(data, j * 4);  //ok
                        y2 = Cut3Hz.OnLineFilter(y2);
                        y2 = Cut1K.OnLineFilter(y2);
                        if (panel1.NotchFilterEnable == "On")
                        {
                            for (int j7 = 1; j7 < Cut50_150.Length + 1; j7++)
                            {
                                y2 = (int)Cut50_150[j7 - 1].NotchFiltering(y2);
                            }
                        }
                            DataBuffer[trial_start + j] = (int)y2;
                    }
                    // Fill width grows with each trial; e.g. after trial 2 of 4 on a 500 px bar it
                    // is 250 px.
                    panel1.Graph.FillRectangle(System.Drawing.Brushes.YellowGreen, left, high, width * (i + 1) / FileParam.TrialNumbers, thick);
                    panel1.Refresh();
                }
                fp.Close();
            }
            catch
            {
            }
        }

        // proceed SBC 3000_1 file
        public void Open_SBC3000_1(string FileName, int CurrentChannelNumber)
        {
            // Reads the header and channel mask for one channel and walks that channel's
            // interleaved samples without storing them; its lasting effects are
            // FileParam.SampleRate and VoltageScale.
            FileParam = new FileParams();
            int[] ADResolution = new Int32[4];
            double[] ADValidVoltage = new double[4];
            double[] ChannelVoltage = new double[4];
            int[] Gain = new Int32[4];
            double[] Sensivity = new double[4];
            string ChannelStr = "";
            if (File.Exists(FileName))
            {
                System.IO.FileStream fp = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                System.IO.BinaryReader br = new BinaryReader(fp);
                // Byte 12 follows the 4-byte tag and the two 32-bit version numbers.
                fp.Position = 12;
                FileParam.SampleRate = br.ReadInt32();
                ADResolution[0] = br.ReadInt32();
                ADValidVoltage[0] = (double)br.ReadDouble();
                ChannelVoltage[0] = (double)br.ReadDouble();
                VoltageScale = ADValidVoltage[CurrentChannelNumber] / (ChannelVoltage[CurrentChannelNumber] * System.Math.Pow(2, ADResolution[CurrentChannelNumber]));

                int[] DotPosition = new Int32[100];
                int DotCount = 0;
                int DotNumber = 0;
                // Each of the 64 mask bytes marks a recorded channel. DotPosition maps a channel
                // number to its slot among recorded channels, or -1; e.g. mask bytes 1,0,1 give
                // slots 0,-1,1 and ChannelStr "1,3".
                for (int i = 0; i < 64; i++)
                {
                    DotPosition[i] = -1;
                    int Dot = br.ReadByte();
                    if (Dot == 1)
                    {
                        if (DotCount != 0)
                            ChannelStr += ",";
                        ChannelStr += Convert.ToString(i + 1);
                        DotPosition[i] = DotCount;
                        DotCount++;
                    }
                }
                for (int i = 0; i < DotPosition.Length; i++)
                {
                    if (i == CurrentChannelNumber)
                        DotNumber = DotPosition[i];
                }
                long TotalSamples = br.ReadInt64();
                if (DotNumber != -1)
                {
                    fp.Position = 200;
                    int Length = (int)fp.Length / (4 * DotCount);
                    fp.Position = 200;
                    double y1 = 0;
                    // Samples are interleaved in frames of 4*DotCount bytes starting at byte 200;
                    // e.g. with DotCount 3 and DotNumber 1, frame 2 of the wanted channel is at
                    // 200 + 24 + 4 = 228.
                    for (int i = 0; (fp.Position + 4 + (4 * DotCount)) < fp.Length; i++)
                    {
                        fp.Position = 200 + i * 4 * DotCount + DotNumber * 4;
                        y1 = br.ReadInt32();
                    }
                }
            }
        }

        // proceed SBC 3000_1 file
        public void Open_SBC3000_1(string FileName, ref int[] DataBuffer, ref bool[] DataLable, double HPFCutoff, double LPFCutoff, SBPanel panel1, ref int[] AnalyzeChannels)
        {
            // Every SBC 3000 loader reads the same fields from byte 12: sample rate, AD
            // resolution, valid voltage and channel voltage. Only index 0 of these arrays is
            // filled.
            FileParam = new FileParams();
            int[] ADResolution = new Int32[256];
            double[] ADValidVoltage = new double[246];
            double[] ChannelVoltage = new double[256];
            int[] Gain = new Int32[256];
            double[] Sensivity = new double[256];
            TrialNumbersStr = "";
            if (File.Exists(FileName))
            {
                System.IO.FileStream fp = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                System.IO.BinaryReader br = new BinaryReader(fp);

                fp.Position = 12;
                FileParam.SampleRate = br.ReadInt32();
                ADResolution[0] = br.ReadInt32();
                ADValidVoltage[0] = (double)br.ReadDouble();
                ChannelVoltage[0] = (double)br.ReadDouble();
                SampleRate = FileParam.SampleRate;
                VoltageScale = (ADValidVoltage[0]) / (ChannelVoltage[0] * System.Math.Pow(2, ADResolution[0]));

                // Each of the 32 entries holds the recorded channel's slot in the buffer. Entries
                // for channels that were not recorded are also 0, so they look the same as the
                // first recorded channel.
                AnalyzeChannels = new Int32[32];
                int DotCount = 0;

                for (int i = 0; i < 32; i++)
                {
                    AnalyzeChannels[i] = 0;
                    int Dot = br.ReadByte();
                    if (Dot == 1)
                    {
                        if (DotCount != 0)
                            TrialNumbersStr += ",";
                        // E.g. mask bytes 1,0,1 give "Ch1,Ch3".
                        TrialNumbersStr = TrialNumbersStr + "Ch" + Convert.ToString(i + 1);
                        AnalyzeChannels[i] = DotCount;
                        DotCount++;
                    }
                }

                long TotalSamples = br.ReadInt64();
                fp.Position = 200;
                // All bytes from offset 200 to the end are 4-byte samples.
                int DataLength = (int)fp.Length - 200;
                int Samples = DataLength / 4;
                fp.Position = 200;
                double y2 = 0;
                FileParam.TrialNumbers = 1;
                byte[] data = new byte[DataLength];
                DataBuffer = new int[Samples];
                DataLable = new bool[Samples];
                int RecordingTimet;
                // Samples per channel; leftover samples that do not fill a whole frame are
                // dropped, e.g. 1000 samples over 3 channels gives 333 each.
                if (DotCount != 0) RecordingTimet = Samples / DotCount; else RecordingTimet = 0;
                FileParam.RecordingTime = RecordingTimet;
                FileParam.ChannelTotalTime = RecordingTimet;
                fp.Read(data, 0, DataLength);
                // Moves each channel into its own contiguous block. E.g. with 2 channels and 4
                // frames, file order a0 b0 a1 b1 a2 b2 a3 b3 becomes a0 a1 a2 a3 b0 b1 b2 b3, and
                // file sample (i=1, j=1) lands at 4 + 1 = 5.
                for (int i = 0; i < RecordingTimet; i++)
                {
                    for (int j = 0; j < DotCount; j++)
                    {
                        y2 = BitConverter.ToInt32(data, (i * DotCount + j) * 4);
                        DataBuffer[j * RecordingTimet + i] = (int)y2;
                        DataLable[j * RecordingTimet + i] = true;
                    }
                }

                int width = panel1.Width - 100;
                int high = panel1.Height - 100;
                int thick = 20;
                int left = 50;
                // The gray bar is drawn on Graph but the progress fill at the end of each channel
                // goes to Graph2.
                panel1.Graph.FillRectangle(System.Drawing.Brushes.Gray, left, high, width, thick);
                panel1.Refresh();

                SB_Filter.Filter Cut3Hz = new SB_Filter.Filter(HPFCutoff / SampleRate, 2, "Highpass", 0);
                SB_Filter.Filter Cut1K = new SB_Filter.Filter(LPFCutoff / SampleRate, 2, "Lowpass", 0);
                SB_Filter.Filter[] Cut50_150 = new SB_Filter.Filter[3];

                // A span of 20 high-pass periods in samples, passed to Fast2PHPF; e.g. a 3 Hz
                // cutoff at 1000 samples/s gives 6666.
                int HPTime = (int)(20.0 / HPFCutoff * SampleRate);
                // The same high-pass and low-pass objects are reused for every channel block, from
                // startt up to, but not including, endt.
                for (int i = 0; i < DotCount; i++)
                {
                    int startt = i * RecordingTimet;
                    int endt = (i + 1) * RecordingTimet;
                    Cut3Hz.Fast2PHPF(ref DataBuffer, startt, endt, HPTime);
                    Cut1K.Fast2PLPF(ref DataBuffer, startt, endt);

                    if (panel1.NotchFilterEnable == "On")
                    {
                        for (int j = 1; j < Cut50_150.Length + 1; j++)
                        {
                            // The notch objects are rebuilt for each channel, so one channel's
                            // notch state does not carry into the next.
                            Cut50_150[j - 1] = new SB_Filter.Filter(50.0 * j / SampleRate, 2, "NotchFilter", 0);
                        }

                        // This limit is an absolute buffer index, so the discarded warm-up pass
                        // covers samples startt up to 2*SampleRate. For a later channel block that
                        // starts past that index, it runs zero times.
                        int RecordingCant = (int)(2.0 * SampleRate);
                        if (RecordingCant > endt)
                            RecordingCant = endt;
                        for (int t = startt; t < RecordingCant; t++)
                        {
                            for (int j = 1; j < Cut50_150.Length + 1; j++)
                            {
                                double y23 = (int)Cut50_150[j - 1].NotchFiltering(DataBuffer[t]);
                            }
                        }
                        // The notch stages run in place, in order 50, 100 and 150 Hz, with the
                        // value cast to int after each stage.
                        for (int t = startt; t < endt; t++)
                        {
                            for (int j = 1; j < Cut50_150.Length + 1; j++)
                            {
                                DataBuffer[t] = (int)Cut50_150[j - 1].NotchFiltering(DataBuffer[t]);
                            }
                        }
                    }

                    panel1.Graph2.FillRectangle(System.Drawing.Brushes.YellowGreen, left, high, width * (i + 1) / DotCount, thick);
                    panel1.Refresh();
                }
                fp.Close();
            }
        }

        // proceed SBC 3000_2 data file
        public void Open_SBC3000_2(string FileName, ref int[] DataBuffer, ref bool[] DataLable, double HPFCutoff, double LPFCutoff, SBPanel panel1, ref int[] AnalyzeChannels)
        {
            FileParam = new FileParams();
            int[] ADResolution = new Int32[256];
            double[] ADValidVoltage = new double[246];
            double[] ChannelVoltage = new double[256];
            int[] Gain = new Int32[256];
            double[] Sensivity = new double[256];
            TrialNumbersStr = "";
            if (File.Exists(FileName))
            {
                System.IO.FileStream fp = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                System.IO.BinaryReader br = new BinaryReader(fp);

                fp.Position = 12;
                FileParam.SampleRate = br.ReadInt32();
                ADResolution[0] = br.ReadInt32();
                ADValidVoltage[0] = (double)br.ReadDouble();
                ChannelVoltage[0] = (double)br.ReadDouble();
                SampleRate = FileParam.SampleRate;
                VoltageScale = (ADValidVoltage[0]) / (ChannelVoltage[0] * System.Math.Pow(2, ADResolution[0]));

                // 64 entries, but only the first 32 are read from the mask; entries 32 to 63 stay
                // 0.
                AnalyzeChannels = new Int32[64];

                int DotCount = 0;

                for (int i = 0; i < 32; i++)
                {
                    AnalyzeChannels[i] = -1;
                    // The raw mask byte is kept unless it is 1, in which case it becomes the slot
                    // number; e.g. bytes 0,1,1 become 0,0,1.
                    AnalyzeChannels[i] = br.ReadByte();
                    if (AnalyzeChannels[i] == 1)
                    {
                        AnalyzeChannels[i] = DotCount;
                        DotCount++;
                    }
                }
             
                long TotalSamples = br.ReadInt64();
                fp.Position = 200;
                TrialNumbersStr = "";
                // Each recorded channel has a 7-character name starting at byte 200; NUL
                // characters are skipped, so shorter names are padded with zeros.
                for (int i = 0; i < DotCount; i++)
                {
                    if (i != 0)
                        TrialNumbersStr += ",";
                    char y1 = '0';
                    for (int j = 0; j < 7; j++)
                    {
                        y1 = br.ReadChar();
                        if (y1 != 0)
                        {
                            TrialNumbersStr += (Char)y1;
                        }
                    }
                }
                // Two length-prefixed strings at bytes 300 and 330 are joined with "-" and stored
                // in eBridge.Basic.SimulationFile_PatientName, unless IsAnimalResearch is set.
                if (!eBridge.Basic.IsAnimalResearch)
                {
                    string Str12 = "";
                    fp.Position = 300;
                    Str12 += br.ReadString();
                    fp.Position = 330;
                    Str12 = Str12 + "-" + br.ReadString();
                    eBridge.Basic.SimulationFile_PatientName = Str12;
                }
                // Sample data in this layout starts at byte 350.
                fp.Position = 350;
                int DataLength = (int)fp.Length - 350;
                // A file that ends at or before byte 350 shows "Invalid Data" and leaves
                // DataBuffer, DataLable and FileParam.RecordingTime unchanged.
                if (DataLength > 0)
                {
                    int Samples = DataLength / 4;
                    double y2 = 0;
                    FileParam.TrialNumbers = 1;
                    byte[] data = new byte[DataLength];
                    DataBuffer = new int[Samples];
                    DataLable = new bool[Samples];
                    int RecordingTimet;
                    if (DotCount != 0) RecordingTimet = Samples / DotCount; else RecordingTimet = 0;
                    FileParam.RecordingTime = RecordingTimet;
                    FileParam.ChannelTotalTime = RecordingTimet;
                    fp.Read(data, 0, DataLength);
                    for (int i = 0; i < RecordingTimet; i++)
                    {
                        for (int j = 0; j < DotCount; j++)
                        {
                            y2 = BitConverter.ToInt32(data, i * DotCount * 4 + j * 4);
                            DataBuffer[j * RecordingTimet + i] = (int)y2;
                            DataLable[j * RecordingTimet + i] = true;
                        }
                    }
                    int width = panel1.Width - 100;
                    int high = panel1.Height - 100;
                    int thick = 20;
                    int left = 50;
                    panel1.Graph.FillRectangle(System.Drawing.Brushes.Gray, left, high, width, thick);
                    panel1.Refresh();
                    SB_Filter.Filter Cut3Hz = new SB_Filter.Filter(HPFCutoff / SampleRate, 2, "Highpass", 0);
                    SB_Filter.Filter Cut1K = new SB_Filter.Filter(LPFCutoff / SampleRate, 2, "Lowpass", 0);
                    SB_Filter.Filter[] Cut50_150 = new SB_Filter.Filter[3];
                    int HPTime = (int)(20.0 / HPFCutoff * SampleRate);
                    for (int i = 0; i < DotCount; i++)
                    {
                        int startt = i * RecordingTimet;
                        int endt = (i + 1) * RecordingTimet;
                        Cut3Hz.Fast2PHPF(ref DataBuffer, startt, endt, HPTime);
                        Cut1K.Fast2PLPF(ref DataBuffer, startt, endt);

                        if (panel1.NotchFilterEnable == "On")
                        {
                            for (int j = 1; j < Cut50_150.Length + 1; j++)
                            {
                                Cut50_150[j - 1] = new SB_Filter.Filter(50.0 * j / SampleRate, 2, "NotchFilter", 0);
                            }

                            int RecordingCant = (int)(2.0 * SampleRate);                            // first 2 seconds
                            if (RecordingCant > endt)
                                RecordingCant = endt;
                            for (int t = startt; t < RecordingCant; t++)                            //  for each sample
                            {
                                for (int j = 1; j < Cut50_150.Length + 1; j++)
                                {
                                    double y23 = (int)Cut50_150[j - 1].NotchFiltering(DataBuffer[t]);
                                }
                            }
                            for (int t = startt; t < endt; t++)
                            {
                                for (int j = 1; j < Cut50_150.Length + 1; j++)
                                {
                                    DataBuffer[t] = (int)Cut50_150[j - 1].NotchFiltering(DataBuffer[t]);
                                }
                            }
                        }

                        panel1.Graph2.FillRectangle(System.Drawing.Brushes.YellowGreen, left, high, width * (i + 1) / DotCount, thick);
                        panel1.Refresh();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Data");
                }
                fp.Close();
            }


            IsEventPresent = false;
            if (System.IO.File.Exists(FileName + ".Event"))
            {
                IsEventPresent = true;
                using (System.IO.StreamReader rd = System.IO.File.OpenText(FileName + ".Event"))
                {
                    int EventCount = 0;
                    while (!rd.EndOfStream)
                    {
                        string rd_strs = rd.ReadLine();
                        string[] rd_strs2 = rd_strs.Split('=');
                        // Growing the array by one element per line leaves it exactly as long as
                        // the number of lines read.
                        Array.Resize(ref Event1, EventCount + 1);
                        Event1[EventCount] = new Events();
                        Event1[EventCount].EventName = rd_strs2[0];
                        Event1[EventCount].EventTime_ms = Convert.ToDouble(rd_strs2[1]);
                        EventCount++;
                    }
                }

            }

        }

        // proceed SBC 3000_3 data file
        public void Open_SBC3000_3(string FileName, ref int[] DataBuffer, ref bool[] DataLable, double HPFCutoff, double LPFCutoff, SBPanel panel1, ref int[] AnalyzeChannels)
        {
            FileParam = new FileParams();
            int[] ADResolution = new Int32[256];
            double[] ADValidVoltage = new double[246];
            double[] ChannelVoltage = new double[256];
            int[] Gain = new Int32[256];
            TrialNumbersStr = "";
            int RecordingTimet = 0;
            int i;
            if (File.Exists(FileName))
            {
                System.IO.FileStream fp = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                System.IO.BinaryReader br = new BinaryReader(fp);

                fp.Position = 12;
                FileParam.SampleRate = br.ReadInt32();
                ADResolution[0] = br.ReadInt32();
                ADValidVoltage[0] = (double)br.ReadDouble();
                ChannelVoltage[0] = (double)br.ReadDouble();
                SampleRate = FileParam.SampleRate;
                // From 3007 on, these five fields follow the channel voltage directly and so shift
                // everything after them.
                if (Version >= 3007)
                {
                    FileParam.Speed = br.ReadDouble();
                    FileParam.Sensivity = br.ReadDouble();
                    FileParam.HPFCutoff = br.ReadDouble();
                    FileParam.LPFCutoff = br.ReadDouble();
                    FileParam.AcFilter = br.ReadInt32();
                }

                VoltageScale = (ADValidVoltage[0]) / (ChannelVoltage[0] * System.Math.Pow(2, ADResolution[0]));

                // The channel mask is 64 bytes, or 130 bytes from Version 3005; the read loop
                // reads as many bytes as the array holds.
                AnalyzeChannels = new Int32[64];
                if (Version >= 3005)
                    Array.Resize(ref AnalyzeChannels, 130);

                int DotCount = 0;
                for (i = 0; i < AnalyzeChannels.Length; i++)
                {
                    AnalyzeChannels[i] = -1;
                    AnalyzeChannels[i] = br.ReadByte();
                    if (AnalyzeChannels[i] == 1)
                    {
                        AnalyzeChannels[i] = DotCount;
                        DotCount++;
                    }
                }

                Array.Resize(ref RecordedSignalTypes, DotCount);
                // Open sends only versions from 3003 up here, so only 3003 lacks the per-channel
                // type table. Each type is an Int32 index into the comma-separated
                // eBridge.Basic.SignalTypeNames; an out-of-range index becomes 11.
                if (Version != 3003)  // Available from Version 3004 and after
                {
                    string[] signalTypeNames = eBridge.Basic.SignalTypeNames.Split(',');
                    for (int j = 0; j < DotCount; j++)
                    {
                        int sigType = br.ReadInt32();
                        if (sigType >= signalTypeNames.Length || sigType < 0) sigType = 11;
                        RecordedSignalTypes[j] = signalTypeNames[sigType];
                    }
                    Beta = br.ReadInt32();
                    CalibrehTemp = br.ReadDouble();
                    CalibrehResistance = br.ReadDouble();
                }
                else
                {
                    for (int j = 0; j < DotCount; j++)
                    {
                        RecordedSignalTypes[j] = "Others";
                    }
                }
                // Reading this value moves the reader past the header; nothing uses it afterwards.
                long TotalSamples = br.ReadInt64();

                int Offset_BinaryPos_Report = 0; 
                int Offset_BinaryPos_EventData = 0; 
                int Offset_BinaryPos_RefElecVol = 0;  // Reference electrode voltage

                // These offsets set every later position. 3003/3004: names at 200, report at 400,
                // samples at 850. 3005: names at 600, report at 800, samples at 1250. 3006: names
                // at 600, report at 1600, samples at 2050. 3007 and later: names at 600, report at
                // 1600, name string at 2050, samples at 5050.
                if (Version == 3005)
                {
                    Offset_BinaryPos_Report = 400;
                    Offset_BinaryPos_EventData = 400;
                }
                if (Version >= 3006)
                {
                    Offset_BinaryPos_Report = 400;
                    Offset_BinaryPos_EventData = 1200;

                }
                if (Version >= 3007)
                {
                    Offset_BinaryPos_RefElecVol = 3000;
                }

                fp.Position = 200 + Offset_BinaryPos_Report;
                // A value of 1 means a JSON report is stored in the file.
                int reserved1 = br.ReadInt32();

                TrialNumbersStr = "";
                for (i = 0; i < DotCount; i++)
                {
                    if (i != 0)
                        TrialNumbersStr += ",";
                    // && binds tighter than ||, so names are read from the file for the first 28
                    // channels, or for every channel after 3005. Otherwise a label is made, e.g.
                    // channel 29 of a 3005 file becomes "Ch29".
                    if (i < 28 || i >= 28 && Version > 3005)
                    {
                        char y1 = '0';
                        for (int j = 0; j < 7; j++)
                        {
                            y1 = br.ReadChar();
                            if (y1 != 0)
                            {
                                TrialNumbersStr += (Char)y1;
                            }
                        }
                    }
                    else
                    {
                        TrialNumbersStr = TrialNumbersStr + "Ch" + Convert.ToString(i + 1);
                    }
                }
                ChannelArray = TrialNumbersStr.Split(',');

                if (reserved1 == 1)
                {
                    fp.Position = 400 + Offset_BinaryPos_EventData;
                    string reportStr = br.ReadString();
                    // The report is a length-prefixed JSON string. A missing "Name" key makes
                    // ToString throw out of this method, since nothing here catches it.
                    Newtonsoft.Json.Linq.JObject json = Newtonsoft.Json.Linq.JObject.Parse(reportStr);
                    eBridge.Basic.SimulationFile_PatientName = json.GetValue("Name").ToString();
                    string calcResult = json.GetValue("Report").ToString();
                }

                fp.Position = 850 + Offset_BinaryPos_EventData;
                if (Version >= 3007)
                {
                    string Str12 = br.ReadString();
                    DataChannalNameArray = Str12.Split(',');
                }

                fp.Position = 850 + Offset_BinaryPos_EventData + Offset_BinaryPos_RefElecVol;

                // Everything from the computed start to the end of the file is sample data.
                int DataLength = (int)fp.Length - (int)fp.Position;

                if (DataLength > 0)
                {
                    int Samples = DataLength / 4;
                    double y2 = 0;
                    FileParam.TrialNumbers = 1;
                    byte[] data = new byte[DataLength];
                    DataBuffer = new int[Samples];
                    DataLable = new bool[Samples];
                    if (DotCount != 0) RecordingTimet = Samples / DotCount; else RecordingTimet = 0;
                    // RecordingTime is stored in ms, e.g. 30000 samples per channel at 1000
                    // samples/s gives 30000. RecordingTimet * 1000 is int arithmetic done before
                    // the division.
                    FileParam.RecordingTime = (int)(RecordingTimet * 1000 / SampleRate);
                    FileParam.ChannelTotalTime = (int)(RecordingTimet * 1000 / SampleRate);
                    fp.Read(data, 0, DataLength);
                    for (i = 0; i < RecordingTimet; i++)
                    {
                        for (int j = 0; j < DotCount; j++)
                        {
                            y2 = BitConverter.ToInt32(data, i * DotCount * 4 + j * 4);
                            DataBuffer[j * RecordingTimet + i] = (int)y2;
                            DataLable[j * RecordingTimet + i] = true;
                        }
                    }
                    int width = panel1.Width - 100;
                    int high = panel1.Height - 100;
                    int thick = 20;
                    int left = 50;
                    panel1.Graph.FillRectangle(System.Drawing.Brushes.Gray, left, high, width, thick);
                    panel1.Refresh();

                    SB_Filter.Filter Cut3Hz = new SB_Filter.Filter(HPFCutoff / SampleRate, 2, "Highpass", 0);
                    SB_Filter.Filter Cut1K = new SB_Filter.Filter(LPFCutoff / SampleRate, 2, "Lowpass", 0);
                    SB_Filter.Filter[] Cut50_150 = new SB_Filter.Filter[3];
                    int HPTime = (int)(20.0 / HPFCutoff * SampleRate);
                    for (int j = 0; j < DotCount; j++)
                    {
                        int startt = j * RecordingTimet;
                        int endt = (j + 1) * RecordingTimet;

                        // The array covers the whole buffer, so it can be indexed with the
                        // absolute sample index t.
                        double[] potentialOffsetData = new double[Samples];
                        // GSR and TEMP channels keep their raw samples: no filters and no offset
                        // removal.
                        if (RecordedSignalTypes[j] != "GSR" && RecordedSignalTypes[j] != "TEMP")
                        {
                            Cut3Hz.Fast2PHPF(ref DataBuffer, startt, endt, HPTime);
                            Cut1K.Fast2PLPF(ref DataBuffer, startt, endt);

                            // The notch runs if the panel switch is on, or if the file asks for AC
                            // filtering and the IsPanelParameterUse field is 0.
                            if (panel1.NotchFilterEnable == "On" || (FileParam.AcFilter == 1 && IsPanelParameterUse == 0))
                            {
                                for (int it = 1; it < Cut50_150.Length + 1; it++)
                                {
                                    Cut50_150[it - 1] = new SB_Filter.Filter(50.0 * it / SampleRate, 2, "NotchFilter", 0);
                                }
                                int RecordingCant = (int)(2.0 * SampleRate);                            // first 2 seconds
                                if (RecordingCant > endt)
                                    RecordingCant = endt;
                                // Unlike the other loaders, this method has no discarded warm-up
                                // pass before the notch.
                                for (int t = startt; t < endt; t++)
                                {
                                    for (int it = 1; it < Cut50_150.Length + 1; it++)
                                    {
                                        DataBuffer[t] = (int)Cut50_150[it - 1].NotchFiltering(DataBuffer[t]);
                                    }
                                }
                            }

                            // For respiration channels, FastDCValue2 estimates an offset for each
                            // sample over a window of one second of samples, after the panel's FFT
                            // buffer is cleared. The subtraction runs as a separate second loop so
                            // that every estimate is computed before any sample is changed.
                            if (RecordedSignalTypes[j].Contains("Respiration"))
                            {
                                panel1.ClearFFTBuffer();
                                for (int t = startt; t < endt; t++)
                                {
                                    int RecordingCant = (int)(1.0 * SampleRate);      // duration of the sample to collect
                                    potentialOffsetData[t] = panel1.FastDCValue2(DataBuffer, t, RecordingCant, SampleRate);
                                }
                                for (int t = startt; t < endt; t++)
                                {
                                    DataBuffer[t] -= (int)potentialOffsetData[t];
                                }
                            }
                        }
                        panel1.Graph2.FillRectangle(System.Drawing.Brushes.YellowGreen, left, high, width * (j + 1) / DotCount, thick);
                        panel1.Refresh();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Data");
                }
                fp.Close();

            }

            IsEventPresent = false;
            if (File.Exists(FileName + ".Event"))
            {
                IsEventPresent = true;
                using (System.IO.StreamReader rd = System.IO.File.OpenText(FileName + ".Event"))
                {
                    int EventCount = 0;

                    while (!rd.EndOfStream)
                    {
                        string rd_strs = rd.ReadLine();
                        string[] rd_strs2 = rd_strs.Split('=');
                        Array.Resize(ref Event1, EventCount + 1);
                        Event1[EventCount] = new Events();
                        Event1[EventCount].EventName = rd_strs2[0];
                        Event1[EventCount].EventTime_ms = Convert.ToDouble(rd_strs2[1]);
                        EventCount++;
                    }
                }

                // Sample indices here count within one channel, from 0 to RecordingTimet.
                SampleEvents = new int[RecordingTimet];
                for (i = 0; i < RecordingTimet; i++)
                {
                    SampleEvents[i] = -1;
                    // Events are taken in pairs (0,1), (2,3) and so on, each pair marking a start
                    // and an end. A trailing unpaired event is ignored, and a later pair
                    // overwrites an earlier one where they overlap. E.g. at 1000 samples/s, events
                    // at 2000 and 3500 ms set samples 2000 to 3500 to 1.
                    for (int j = 0; j < Event1.Length - 1; j += 2)
                    {
                        if (i >= Event1[j].EventTime_ms * (double)SampleRate / 1000.0 && i <= Event1[j + 1].EventTime_ms * (double)SampleRate / 1000.0)
                        {
                            SampleEvents[i] = j + 1;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Decodes a 64-channel-mask layout with names at 200, a patient name at 300/330 and
        /// samples from byte 350, with high-pass and low-pass filtering only. It reads no event
        /// file and sets no error code.
        /// </summary>
        public void Open_SBC3000_2_2(string FileName, ref int[] DataBuffer, ref bool[] DataLable, double HPFCutoff, double LPFCutoff, SBPanel panel1, ref int[] AnalyzeChannels)
        {
            FileParam = new FileParams();
            int[] ADResolution = new Int32[256];
            double[] ADValidVoltage = new double[246];
            double[] ChannelVoltage = new double[256];
            int[] Gain = new Int32[256];
            double[] Sensivity = new double[256];
            TrialNumbersStr = "";
            if (File.Exists(FileName))
            {
                System.IO.FileStream fp = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                System.IO.BinaryReader br = new BinaryReader(fp);

                fp.Position = 12;
                FileParam.SampleRate = br.ReadInt32();
                ADResolution[0] = br.ReadInt32();
                ADValidVoltage[0] = (double)br.ReadDouble();
                ChannelVoltage[0] = (double)br.ReadDouble();
                SampleRate = FileParam.SampleRate;
                VoltageScale = (ADValidVoltage[0]) / (ChannelVoltage[0] * System.Math.Pow(2, ADResolution[0]));

                AnalyzeChannels = new Int32[64];

                int DotCount = 0;
                int i;
                for (i = 0; i < 64; i++)
                {
                    AnalyzeChannels[i] = 0;
                    int Dot = br.ReadByte();
                    if (Dot == 1)
                    {
                        if (DotCount != 0)
                            TrialNumbersStr += ",";
                        // Labels come from eBridge.Basic.ChannelsStringArray as it stands before
                        // this call; the array is refilled from the file only after this loop.
                        TrialNumbersStr += eBridge.Basic.ChannelsStringArray[DotCount];
                        AnalyzeChannels[i] = DotCount;
                        DotCount++;
                    }
                }

                long TotalSamples = br.ReadInt64();
                fp.Position = 200;
                // Each name slot in the file is 8 characters, and NUL characters are dropped.
                for (i = 0; i < eBridge.Basic.ChannelsStringArray.Length; i++)
                {
                    eBridge.Basic.ChannelsStringArray[i] = "";
                    char y1 = '0';
                    for (int j = 0; j < 8; j++)
                    {
                        y1 = br.ReadChar();
                        if (y1 != 0) eBridge.Basic.ChannelsStringArray[i] += ((Char)y1).ToString();
                    }
                }
                if (!eBridge.Basic.IsAnimalResearch)
                {
                    string Str12 = "";
                    fp.Position = 300;
                    Str12 += br.ReadString();
                    fp.Position = 330;
                    Str12 = Str12 + "-" + br.ReadString();
                    eBridge.Basic.SimulationFile_PatientName = Str12;
                }
                fp.Position = 350;
                int DataLength = (int)fp.Length - (int)fp.Position;
                int Samples = DataLength / 4;
                double y2 = 0;
                FileParam.TrialNumbers = 1;
                byte[] data = new byte[DataLength];
                DataBuffer = new int[Samples];
                DataLable = new bool[Samples];
                int RecordingTimet;
                if (DotCount != 0) RecordingTimet = Samples / DotCount; else RecordingTimet = 0;
                FileParam.RecordingTime = RecordingTimet;
                FileParam.ChannelTotalTime = RecordingTimet;
                fp.Read(data, 0, DataLength);
                for (i = 0; i < RecordingTimet; i++)
                {
                    for (int j = 0; j < DotCount; j++)
                    {
                        y2 = BitConverter.ToInt32(data, i * DotCount * 4 + j * 4);
                        DataBuffer[j * RecordingTimet + i] = (int)y2;
                        DataLable[j * RecordingTimet + i] = true;
                    }
                }
                int width = panel1.Width - 100;
                int high = panel1.Height - 100;
                int thick = 20;
                int left = 50;
                panel1.Graph.FillRectangle(System.Drawing.Brushes.Gray, left, high, width, thick);
                panel1.Refresh();
                SB_Filter.Filter Cut3Hz = new SB_Filter.Filter(HPFCutoff / SampleRate, 2, "Highpass", 0);
                SB_Filter.Filter Cut1K = new SB_Filter.Filter(LPFCutoff / SampleRate, 2, "Lowpass", 0);

                int HPTime = (int)(20.0 / HPFCutoff * SampleRate);
                for (i = 0; i < DotCount; i++)
                {
                    int startt = i * RecordingTimet;
                    int endt = (i + 1) * RecordingTimet;
                    Cut3Hz.Fast2PHPF(ref DataBuffer, startt, endt, HPTime);
                    Cut1K.Fast2PLPF(ref DataBuffer, startt, endt);
                    panel1.Graph2.FillRectangle(System.Drawing.Brushes.YellowGreen, left, high, width * (i + 1) / DotCount, thick);
                    panel1.Refresh();
                }
            }
        }
        #endregion

        // proceed SBC 5000_1 data file
        public void Open_SBC5000_1(string FileName, ref int[] DataBuffer, ref bool[] DataLable, double PanelHPFCutoff, double PanelLPFCutoff, SBPanel panel1, ref int[] AnalyzeChannels, bool IsPanelParameterUse, ref int error)
        {
            // Reads a fixed 24-channel layout: the SBC 3000 fields from byte 12, then speed,
            // sensitivity and the two cutoffs, a JSON report at byte 100, and samples from byte
            // 4000. AnalyzeChannels is never assigned.
            FileParam = new FileParams();
            int[] ADResolution = new Int32[256];
            double[] ADValidVoltage = new double[246];
            double[] ChannelVoltage = new double[256];
            int[] Gain = new Int32[256];
            double[] Sensivity = new double[256];
            TrialNumbersStr = "";
            int i;
            int RecordingTimet = 0;
            if (File.Exists(FileName))
            {
                System.IO.FileStream fp = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                System.IO.BinaryReader br = new BinaryReader(fp);
                fp.Position = 12;
                FileParam.SampleRate = br.ReadInt32();
                ADResolution[0] = br.ReadInt32();
                ADValidVoltage[0] = (double)br.ReadDouble();
                ChannelVoltage[0] = (double)br.ReadDouble();
                SampleRate = FileParam.SampleRate;
                // The four fields read next follow the channel voltage directly.
                VoltageScale = (ADValidVoltage[0]) / (ChannelVoltage[0] * System.Math.Pow(2, ADResolution[0]));

                FileParam.Speed = br.ReadDouble();
                FileParam.Sensivity = br.ReadDouble();
                FileParam.HPFCutoff = br.ReadDouble();
                FileParam.LPFCutoff = br.ReadDouble();
                long TotalSamples = br.ReadInt64();
                fp.Position = 100;

                //Report  
                string Str12 = br.ReadString();
                // The JSON parse is outside the try below, so a bad report throws out of this
                // method, and Open does not catch it.
                Newtonsoft.Json.Linq.JObject json = Newtonsoft.Json.Linq.JObject.Parse(Str12);
                eBridge.Basic.SimulationFile_PatientName = json.GetValue("Name").ToString();
                string calcResult = json.GetValue("Report").ToString();


                fp.Position = 600;

                // Only the data section is inside this try. Any exception in it shows "Disrupted
                // Data" and sets error to -1, so Open returns -1.
                try
                {
                    fp.Position = 4000;
                    int DataLength = (int)fp.Length - (int)fp.Position;
                    // This layout always has 24 channels; e.g. 96000 data bytes give 24000
                    // samples, 1000 per channel.
                    int DotCount = 24;
                    if (DataLength > 0)
                    {
                        int Samples = DataLength / 4;
                        double y2 = 0;
                        FileParam.TrialNumbers = 1;
                        byte[] data = new byte[DataLength];
                        DataBuffer = new int[Samples];
                        DataLable = new bool[Samples];
                        if (DotCount != 0) RecordingTimet = Samples / DotCount; else RecordingTimet = 0;
                        FileParam.RecordingTime = RecordingTimet;
                        FileParam.ChannelTotalTime = RecordingTimet;
                        fp.Read(data, 0, DataLength);
                        for (i = 0; i < RecordingTimet; i++)
                        {
                            for (int j = 0; j < DotCount; j++)
                            {
                                y2 = BitConverter.ToInt32(data, i * DotCount * 4 + j * 4);
                                DataBuffer[j * RecordingTimet + i] = (int)y2;
                                DataLable[j * RecordingTimet + i] = true;
                            }
                        }
                        int width = panel1.Width - 100;
                        int high = panel1.Height - 100;
                        int thick = 20;
                        int left = 50;
                        panel1.Graph.FillRectangle(System.Drawing.Brushes.Gray, left, high, width, thick);
                        panel1.Refresh();

                        // The bool parameter hides the field of the same name here. When it is
                        // false, the cutoffs stored in the file are used instead of the panel's.
                        double HPFCutoff = PanelHPFCutoff;
                        double LPFCutoff = PanelLPFCutoff;
                        if (!IsPanelParameterUse)
                        {
                            HPFCutoff = FileParam.HPFCutoff;
                            LPFCutoff = FileParam.LPFCutoff;
                        }

                        SB_Filter.Filter Cut3Hz = new SB_Filter.Filter(HPFCutoff / SampleRate, 2, "Highpass", 0);
                        SB_Filter.Filter Cut1K = new SB_Filter.Filter(LPFCutoff / SampleRate, 2, "Lowpass", 0);
                        SB_Filter.Filter[] Cut50_150 = new SB_Filter.Filter[3];

                        // 20 high-pass periods in samples; e.g. a 0.5 Hz cutoff at 500 samples/s
                        // gives 20000.
                        int HPTime = (int)(20.0 / HPFCutoff * SampleRate);
                        for (int j = 0; j < DotCount; j++)
                        {
                            int startt = j * RecordingTimet;
                            int endt = (j + 1) * RecordingTimet;
                            Cut3Hz.Fast2PHPF(ref DataBuffer, startt, endt, HPTime);
                            Cut1K.Fast2PLPF(ref DataBuffer, startt, endt);

                            if (panel1.NotchFilterEnable == "On")
                            {
                                for (int k = 1; k < Cut50_150.Length + 1; k++)
                                {
                                    Cut50_150[k - 1] = new SB_Filter.Filter(50.0 * k / SampleRate, 2, "NotchFilter", 0);
                                }

                                // The warm-up limit is an absolute index, so only channel blocks
                                // that start before 2*SampleRate get the discarded warm-up pass.
                                int RecordingCant = (int)(2.0 * SampleRate);                            // first 2 seconds
                                if (RecordingCant > endt)
                                    RecordingCant = endt;
                                for (int t = startt; t < RecordingCant; t++)                            //  for each sample
                                {
                                    for (int k = 1; k < Cut50_150.Length + 1; k++)
                                    {
                                        double y23 = (int)Cut50_150[k - 1].NotchFiltering(DataBuffer[t]);
                                    }
                                }
                                for (int t = startt; t < endt; t++)
                                {
                                    for (int k = 1; k < Cut50_150.Length + 1; k++)
                                    {
                                        DataBuffer[t] = (int)Cut50_150[k - 1].NotchFiltering(DataBuffer[t]);
                                    }
                                }
                            }

                            panel1.Graph2.FillRectangle(System.Drawing.Brushes.YellowGreen, left, high, width * (j + 1) / DotCount, thick);
                            panel1.Refresh();
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid Data");
                        // This sets error only through the ref parameter; DataBuffer and DataLable
                        // keep whatever the caller passed in.
                        error = -1;
                    }
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Disrupted Data");
                    error = -1;
                }
                fp.Close();

            }
            // Events are parsed the same way as in the other loaders, but SampleEvents is not
            // rebuilt here.
            IsEventPresent = false;

            if (File.Exists(FileName + ".Event"))
            {
                IsEventPresent = true;
                using (System.IO.StreamReader rd = System.IO.File.OpenText(FileName + ".Event"))
                {
                    int EventCount = 0;
                    while (!rd.EndOfStream)
                    {
                        string rd_strs = rd.ReadLine();
                        string[] rd_strs2 = rd_strs.Split('=');
                        Array.Resize(ref Event1, EventCount + 1);
                        Event1[EventCount] = new Events();
                        Event1[EventCount].EventName = rd_strs2[0];
                        Event1[EventCount].EventTime_ms = Convert.ToDouble(rd_strs2[1]);
                        EventCount++;
                    }
                }
            }
        }
        #endregion
    }
}
