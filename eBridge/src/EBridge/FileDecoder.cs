/*
 * Loads recorded signal files into flat integer buffers. FileVersion reads a four-character tag;
 * for the "SBC " tag it also reads two header integers that combine into a version code, and Open
 * uses that code to pick a format loader. Each loader Open dispatches to rebuilds FileParam, reads
 * its header at fixed byte offsets, sets SampleRate, VoltageScale and TrialNumbersStr, and fills
 * the caller's DataBuffer. It then runs a high-pass and then a low-pass Filter, calling
 * Panel1Refresh once and Panel1Draw after each trial or channel. The 1000-series loader stores
 * trials back to back and filters sample by sample; the 3000-series loaders de-interleave
 * multichannel frames into one block per channel and filter each block in place. Some 3000-series
 * loaders also write the patient name or channel labels into static Basic fields.
 */
using System;
using System.Management;
using System.IO;
using Microsoft.Win32;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using csmatio.io;
using csmatio.types;
using calbeRel;
using SB_Filter;
using System.Net.WebSockets;
using RestSharp;


namespace eBridge
{
    /// <summary>
    /// Holds what the most recent load found: FileParam, SampleRate, VoltageScale, TrialNumbersStr
    /// and Version are instance fields that each call overwrites, so one decoder describes one file
    /// at a time.
    /// </summary>
    public class FileDecoder
    {
        // Data Variable
        public struct FileParams
        {
            /// <summary>
            /// In the 1000-series loader this is in milliseconds: a trial holds RecordingTime *
            /// Vresult samples at 1000 * Vresult Hz. It is clamped to TrialPeriod. In the
            /// 3000-series loaders it is the per-channel frame count.
            /// </summary>
            public int RecordingTime;
            /// <summary>
            /// Set only by the 3000-series loaders, equal to RecordingTime.
            /// </summary>
            public int ChannelTotalTime;
            public int time_from, time_to;
            public int TrialNumber, TrialFrom, TrialTo;
            /// <summary>
            /// After a 1000-series load, this is the header count reduced to what the file can
            /// hold; the 3000-series loaders always set it to 1.
            /// </summary>
            public int TrialNumbers;
            public int TrialPeriod;
            public int SampleRate;
            public int ChannelNumbers;
            public int gain;
            /// <summary>
            /// One byte per trial plus a spare slot. A stored 1 is turned into 255 and any other
            /// value is kept as read, so any nonzero value counts as enabled.
            /// </summary>
            public byte[] TrialEnable;
            /// <summary>
            /// Number of trials whose TrialEnable byte is nonzero, counted while the trials are
            /// read.
            /// </summary>
            public int EnabledTrialNumbers;
            public Int16[][] buf;
            /// <summary>
            /// Allocated with RecordingTime + 1 zero bytes by the 1000-series loader and not filled
            /// there.
            /// </summary>
            public byte[] event_buf;
        }
        public struct _DataBuffer
        {
            public int[][] buf;
        }
        /// <summary>
        /// An event mark: a time, a name and a five-colour palette that each instance carries.
        /// </summary>
        public class Events
        {
            public double EventTime = 0;
            public String EventName = "";
            public String[] EventColor = { "red", "green", "gold", "pink", "brown" };
        }

        /// ///////////////////////////////////////////////////////////////////
        public double VoltageScale = 1.0;
        /// <summary>
        /// Ten slots, all null when the decoder is built.
        /// </summary>
        public Events[] Event1 = new Events[10];
        public bool IsEventPresent = false;
        /// <summary>
        /// Defaults to 1000 Hz. It is replaced by 1000 * Vresult in the 1000-series loader and by
        /// the header rate in the full 3000-series loaders; the filter cutoffs are divided by it.
        /// </summary>
        public int SampleRate = 1000;
        /// <summary>
        /// Comma-joined labels. The 1000-series loader lists trials ("Ch1:All,Ch1:1,..."), while
        /// the 3000-series loaders list channel names.
        /// </summary>
        public string TrialNumbersStr = "Custom";
        public FileParams FileParam = new FileParams();
        /// <summary>
        /// -1 means unread or unrecognised, 0 means the "WSI3" tag, and otherwise major * 1000 +
        /// minor from the "SBC " header.
        /// </summary>
        public int Version = -1;
        private double thresholdA = 0, thresholdB = 0;


        public FileDecoder()
        {
        }
        /// <summary>
        /// Sets Version from the file's first bytes. It resets Version to -1 first, so a failed or
        /// unmatched read leaves -1 and Open then treats the file as unsupported.
        /// </summary>
        public void FileVersion(string FileName)
        {
            Version = -1;
            try
            {
                FileStream fid = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                BinaryReader reader = new BinaryReader(fid);
                string tmp_word = "";

                // BinaryReader decodes UTF-8 by default, so ASCII tag characters take one byte
                // each: the tag occupies bytes 0–3 and the two version integers sit at offsets 4
                // and 8.
                tmp_word += reader.ReadChar().ToString();
                tmp_word += reader.ReadChar().ToString();
                tmp_word += reader.ReadChar().ToString();
                tmp_word += reader.ReadChar().ToString();

                if (tmp_word == "WSI3")
                {
                    Version = 0;
                }
                if (tmp_word == "SBC ")
                {
                    // Example: major 3 and minor 2 give 3 * 1000 + 2 = 3002, which Open sends to
                    // Open_SBC3000_2.
                    Version = reader.ReadInt32() * 1000 + reader.ReadInt32();
                }

                fid.Close();
            }
            catch
            {
                // Reached for any exception, including a file shorter than the tag; Version keeps
                // the -1 set above.
                Console.WriteLine("File Invalid!");
            }
        }


        /// ////////////////////////////////////////////////////////////////////////////////////////
        ///  FileName:   檔名
        ///  DataBuffer:  訊號內容(storage)
        /// ////////////////////////////////////////////////////////////////////////////////////////
        public int Open(String FileName, ref int[] DataBuffer, ref bool[] DataLable, double HPFCutoff, double LPFCutoff, SBPanel panel1, ref int[] AnalyzeChannels)
        {
            // Returns -1 for a missing file, 1 for a version with no loader, and 0 otherwise. The
            // loaders return nothing, so 0 does not mean the data loaded.
            int Vresult = 0;
            if (System.IO.File.Exists(FileName) == true)
            {
                FileVersion(FileName);
                // The 1000-series loader is always asked for channel 0. DataLable and
                // AnalyzeChannels are passed only to the 3000-series loaders.
                if ((Version == 1002) || (Version == 1003)) Open_SBC1000_2(FileName, ref DataBuffer, 0, HPFCutoff, LPFCutoff, panel1);
                else if (Version == 3001) Open_SBC3000_1(FileName, ref DataBuffer, ref DataLable, HPFCutoff, LPFCutoff, panel1, ref AnalyzeChannels);
                else if (Version == 3002) Open_SBC3000_2(FileName, ref DataBuffer, ref DataLable, HPFCutoff, LPFCutoff, panel1, ref AnalyzeChannels);
                else if (Version == 3003) Open_SBC3000_3(FileName, ref DataBuffer, ref DataLable, HPFCutoff, LPFCutoff, panel1, ref AnalyzeChannels);
                else Vresult = 1;
            }
            else
                Vresult = -1;

            return Vresult;
        }
        /// <summary>
        /// Reads a multi-trial file whose header gives trial count, trial length, channel count and
        /// a rate multiplier. It clamps the trial count to the bytes present, primes the filters,
        /// then reads each trial, filters it into DataBuffer trial by trial, and draws it. Any
        /// exception is caught and ends the load, leaving fields as far as they got.
        /// </summary>
        public void Open_SBC1000_2(String FileName, ref int[] DataBuffer, int CurrentChannelNumber, double HPFCutoff, double LPFCutoff, SBPanel panel1)
        {
            int Vresult = 0;
            /// 0.Init
            FileParam = new FileParams();
            int[] TMP_gain = new int[4];
            int[] TMP_Range = new int[4];
            double[] TMP_Range2 = new double[4];
            int[] TMP_Headstage = new int[4];
            double[] TMP_HeadstageS = new double[4];

            Int64 FileSize = 0;
            int header_size = 0;
            String tmp_word;
            try
            {
                FileStream fid = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                BinaryReader reader = new BinaryReader(fid);

                tmp_word = "";
                tmp_word += reader.ReadChar().ToString(); tmp_word += reader.ReadChar().ToString();
                tmp_word += reader.ReadChar().ToString(); tmp_word += reader.ReadChar().ToString();

                FileSize = fid.Length;

                // The tag and version were already checked by FileVersion; they are read here only
                // to advance to the header size at offset 12.
                reader.ReadInt32(); reader.ReadInt32(); //  version
                header_size = reader.ReadInt32(); //  header size

                FileParam.TrialNumbers = reader.ReadInt32();
                FileParam.TrialPeriod = reader.ReadInt32();
                FileParam.RecordingTime = reader.ReadInt32();
                reader.ReadInt32(); reader.ReadInt32(); //  level and instituion
                FileParam.ChannelNumbers = reader.ReadInt32();
                // Rate multiplier: a trial has RecordingTime * Vresult samples, and SampleRate
                // becomes 1000 * Vresult.
                Vresult = reader.ReadInt32();

                // Each channel record is 20 bytes (int gain, int range, double range, int
                // headstage). The local arrays hold four channels.
                for (Int16 i = 0; i < FileParam.ChannelNumbers; i++)
                {
                    TMP_gain[i] = reader.ReadInt32();
                    TMP_Range[i] = reader.ReadInt32() * 2;
                    TMP_Range2[i] = reader.ReadDouble();
                    TMP_Headstage[i] = reader.ReadInt32();
                }


                // Keeps the recorded length within one trial period.
                if (FileParam.RecordingTime > FileParam.TrialPeriod) FileParam.RecordingTime = FileParam.TrialPeriod;

                // Example: a stored range of 5 (doubled to 10), a second range of 2.0 and a gain
                // of 3 give 10 / (2.0 * 8) = 0.625.
                VoltageScale = (TMP_Range[CurrentChannelNumber] / (TMP_Range2[CurrentChannelNumber] * Math.Pow(2, TMP_gain[CurrentChannelNumber])));

                // Compute the gain
                for (Int32 i = 0; i < FileParam.ChannelNumbers; i++)
                {
                    // The reciprocal of the per-channel VoltageScale formula, for every channel.
                    TMP_HeadstageS[i] = TMP_Range2[i] * Math.Pow(2, TMP_gain[i]) / TMP_Range[i];
                }

                FileSize -= header_size;
                // Example: RecordingTime 500, one channel and Vresult 2 need 4000 bytes per trial.
                // Ten trials want 40000 bytes; if only 30000 follow the header, TrialNumbers
                // becomes 30000 / 4000 = 7.
                if (FileParam.TrialNumbers * FileParam.RecordingTime * FileParam.ChannelNumbers * Vresult * 4 > FileSize)
                {
                    FileParam.TrialNumbers = (Int32)(FileSize / (FileParam.RecordingTime * FileParam.ChannelNumbers * Vresult * 4));
                }


                // Create the "Trial Number Sting".
                TrialNumbersStr = "Ch1:All";
                // Example: three trials give "Ch1:All,Ch1:1,Ch1:2,Ch1:3".
                for (Int32 j = 0; j < FileParam.TrialNumbers; j++)
                {
                    TrialNumbersStr = TrialNumbersStr + ",";
                    TrialNumbersStr = TrialNumbersStr + "Ch1:" + Convert.ToString(j + 1);
                }

                // Shrinking to one entry before growing keeps at most element 0 from any earlier
                // contents; on the fresh FileParam both arrays start null, so the second resize
                // yields zero-filled arrays.
                Array.Resize<byte>(ref FileParam.TrialEnable, 1);
                Array.Resize<byte>(ref FileParam.event_buf, 1);

                Array.Resize<byte>(ref FileParam.TrialEnable, FileParam.TrialNumbers + 1);
                Array.Resize<byte>(ref FileParam.event_buf, FileParam.RecordingTime + 1);


                // Trial-major layout for a single channel: trial j occupies indices j * C up to (j
                // + 1) * C.
                DataBuffer = new int[FileParam.TrialNumbers * FileParam.RecordingTime * Vresult];

                FileParam.EnabledTrialNumbers = 0;
                SampleRate = 1000 * Vresult;
                //Init the Filter         
                Filter Highpass = new Filter((HPFCutoff / (double)SampleRate), 2, "Highpass", 0);
                Filter Lowpass = new Filter((LPFCutoff / (double)SampleRate), 2, "Lowpass", 0);

                // Trial enable bytes start at offset 200, one per trial. They must be read before
                // the position is moved to header_size for the samples.
                fid.Position = 200;
                for (Int32 i = 0; i < FileParam.TrialNumbers; i++)
                {
                    FileParam.TrialEnable[i] = reader.ReadByte();
                    if (FileParam.TrialEnable[i] == 1) FileParam.TrialEnable[i] = 255;
                }

                // Holds one trial of 4-byte samples, so a single Read fetches the whole trial.
                byte[] Vbuf1 = new byte[FileParam.RecordingTime * Vresult * 4];


                Double Value = 0.0;
                // Samples per trial; for example, RecordingTime 500 with Vresult 2 gives 1000.
                Int32 C = FileParam.RecordingTime * Vresult;

                fid.Position = header_size;
                // Feeds up to five seconds of samples, capped at one trial, through both filters
                // and discards the outputs. Its only lasting effect is whatever the two filter
                // objects keep between calls. The position is then rewound so the real pass starts
                // at the first sample.
                for (Int32 i = 0; i < 5 * SampleRate && i < C; i++)
                {
                    Value = reader.ReadInt32();
                    Value = Highpass.OnLineFilter(Value);
                    Value = Lowpass.OnLineFilter(Value);
                }

                /// 載入影像區
                fid.Position = header_size;

                // Plot area used by the drawing hooks: the panel size less 100 pixels, starting 50
                // pixels in and 20 pixels down.
                int MaxWidth = panel1.Width - 100;
                int MaxHeight = panel1.Height - 100;
                int Setting_Y = 20;                   //上方起始起度
                int Setting_X = 50;

                Panel1Refresh(panel1, Setting_X, MaxHeight, MaxWidth, Setting_Y);

                // The same two filter objects run across all trials, so each trial starts with the
                // state left by the previous one.
                for (Int32 j = 0; j < FileParam.TrialNumbers; j++)
                {
                    // Example: with C = 1000, trial 3 is written from index 3000.
                    Int32 DataLocation = j * C;

                    if (FileParam.TrialEnable[j] != 0) FileParam.EnabledTrialNumbers++;

                    reader.Read(Vbuf1, 0, C * 4);
                    for (Int32 i = 0; i < C; i++)
                    {
                        Value = BitConverter.ToInt32(Vbuf1, i * 4);
                        Value = Highpass.OnLineFilter(Value);
                        Value = Lowpass.OnLineFilter(Value);

                        // The cast to int truncates the filtered double toward zero.
                        DataBuffer[i + DataLocation] = (int)Value;
                    }
                    Panel1Draw(panel1, Setting_X, MaxHeight, MaxWidth, Setting_Y, j);
                }
                fid.Close();
            }
            catch { }
        }
        /// <summary>
        /// Locates one channel in an interleaved 64-channel file and steps through its samples. It
        /// sets FileParam, VoltageScale and the position, but not DataBuffer, SampleRate or the
        /// drawing hooks.
        /// </summary>
        public void Open_SBC3000_1(String FileName, int CurrentChannelNumber)
        {
            /// 0.Init
            FileParam = new FileParams();
            int[] gain = new int[4];
            double[] range1 = new double[4];
            double[] range2 = new double[4];
            int[] headstage = new int[4];
            double[] headstageS = new double[4];
            String FC_list = "";

            // 開啟檔案
            if (System.IO.File.Exists(FileName) == true)
            {
                FileStream fid = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                BinaryReader reader = new BinaryReader(fid);
                // Offsets 12–35 hold the sample rate, gain and two range doubles, read into slot 0
                // only.
                fid.Position = 12;
                FileParam.SampleRate = reader.ReadInt32();
                gain[0] = reader.ReadInt32();
                range1[0] = reader.ReadDouble();
                range2[0] = reader.ReadDouble();
                VoltageScale = range1[CurrentChannelNumber] / (range2[CurrentChannelNumber] * Math.Pow(2, gain[CurrentChannelNumber]));

                // FC maps each file channel to its position among the enabled channels, or -1 when
                // off. Entries 64–99 are never written and stay 0.
                int[] FC = new int[100];
                int FC_find = 0;
                int FC_channel = 0;
                //讀通道
                for (Int32 i = 0; i < 64; i++)
                {
                    FC[i] = -1;
                    int channelon = reader.ReadByte();
                    if (channelon == 1)
                    {
                        if (FC_find != 0) FC_list += ",";
                        FC_list += Convert.ToString(i + 1);
                        FC[i] = FC_find;
                        FC_find++;
                    }
                }
                //讀頭資料
                for (Int32 i = 0; i < FC.Length; i++)
                {
                    // Picks the mapped position for the requested channel; a channel that is off
                    // gives -1 and skips the reading below.
                    if (i == CurrentChannelNumber) FC_channel = FC[i];
                }
                // The 64 flag bytes end at offset 99, so this eight-byte value is read at offset
                // 100.
                Int64 head_SN = reader.ReadInt64();
                if (FC_channel != -1)
                {
                    fid.Position = 200;
                    // Each frame holds one 4-byte sample per enabled channel, starting at offset
                    // 200.
                    int TrialLength = (int)fid.Length / (4 * FC_find);

                    fid.Position = 200;
                    Double Value = 0.0;
                    for (Int32 i = 0; fid.Position + 4 + 4 * FC_find < fid.Length; i++)
                    {
                        // Example: with 3 enabled channels and FC_channel 1, frame 2 is read at
                        // 200 + 2 * 12 + 4 = 228.
                        fid.Position = 200 + (i * 4 * FC_find) + (FC_channel * 4);
                        Value = reader.ReadInt32();
                    }
                }
            }

        }
        /// <summary>
        /// Reads a single-trial file with up to 32 channels interleaved frame by frame after offset
        /// 200. It de-interleaves the frames into one block per enabled channel, filters each block
        /// in place and draws it. FileParam.TrialNumbers is 1, and the per-channel length goes into
        /// RecordingTime and ChannelTotalTime.
        /// </summary>
        public void Open_SBC3000_1(String FileName, ref int[] DataBuffer, ref bool[] DataLable, double HPFCutoff, double LPFCutoff, SBPanel panel1, ref int[] AnalyzeChannels)
        {
            /// 0.Init
            FileParam = new FileParams();
            int[] gain = new int[256];
            double[] range1 = new double[246];
            double[] range2 = new double[256];
            int[] headstage = new int[256];
            double[] headstageS = new double[256];
            TrialNumbersStr = "";
            // 開啟檔案
            if (System.IO.File.Exists(FileName) == true)
            {
                FileStream fid = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                BinaryReader reader = new BinaryReader(fid);
                // The header layout matches the other 3000-series loaders: rate, gain and two
                // range doubles at offsets 12–35.
                fid.Position = 12;
                FileParam.SampleRate = reader.ReadInt32();
                gain[0] = reader.ReadInt32();
                range1[0] = reader.ReadDouble();
                range2[0] = reader.ReadDouble();
                SampleRate = FileParam.SampleRate;
                // Only the first channel's gain and ranges are read, so this scale applies to
                // every channel.
                VoltageScale = range1[0] / (range2[0] * Math.Pow(2, gain[0]));


                // For each file channel this holds its position among the enabled channels.
                // Disabled channels also hold 0, the same value as the first enabled one.
                AnalyzeChannels = new int[32];
                int FC_find = 0;
                //讀通道
                for (Int32 i = 0; i < 32; i++)
                {
                    AnalyzeChannels[i] = 0;
                    int channelon = reader.ReadByte();
                    if (channelon == 1)
                    {
                        if (FC_find != 0) TrialNumbersStr += ",";
                        // Example: channels 1 and 3 on gives "Ch1,Ch3".
                        TrialNumbersStr += "Ch" + Convert.ToString(i + 1);
                        AnalyzeChannels[i] = FC_find;
                        FC_find++;
                    }
                }
                //讀頭資料
                Int64 head_SN = reader.ReadInt64();
                // Samples start at offset 200, after the flags and the eight bytes read above at
                // offsets 68–75.
                fid.Position = 200;
                Int32 fileTotalLength = (int)(fid.Length - 200);
                // Integer division drops up to three trailing bytes that do not form a whole
                // sample.
                Int32 DataCount = fileTotalLength / 4;
                fid.Position = 200;
                Double Value = 0.0;
                FileParam.TrialNumbers = 1;
                byte[] Vbuf1 = new byte[fileTotalLength];
                DataBuffer = new int[DataCount];
                DataLable = new bool[DataCount];
                int TrialNSampleLength = 0;
                // Frames per channel; a file with no enabled channel gets length 0, and nothing is
                // read or filtered.
                if (FC_find != 0)
                    TrialNSampleLength = DataCount / FC_find;

                else
                    TrialNSampleLength = 0;
                FileParam.RecordingTime = TrialNSampleLength;
                FileParam.ChannelTotalTime = TrialNSampleLength;

                // Reads the whole sample area at once, and the loop below decodes from memory.
                fid.Read(Vbuf1, 0, fileTotalLength);
                for (int i = 0; i < TrialNSampleLength; i++)
                {
                    for (Int32 j1 = 0; j1 < FC_find; j1++)
                    {
                        Value = BitConverter.ToInt32(Vbuf1, i * FC_find * 4 + j1 * 4);
                        // Example: 2 channels and 1000 frames put sample 3 of channel 1 (file
                        // bytes 3 * 8 + 4 = 28) at index 1 * 1000 + 3 = 1003. When DataCount is
                        // not a multiple of FC_find, the leftover tail stays 0 and false.
                        DataBuffer[j1 * TrialNSampleLength + i] = (int)Value;
                        DataLable[j1 * TrialNSampleLength + i] = true;
                    }

                    //如果 Draw 放這邊 : 在時間長的時候資料讀取會顯得較慢 !! ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！
                }

                int MaxWidth = panel1.Width - 100;
                int MaxHeight = panel1.Height - 100;
                int Setting_Y = 20;                   //上方起始起度
                int Setting_X = 50;

                Panel1Refresh(panel1, Setting_X, MaxHeight, MaxWidth, Setting_Y);

                Filter Highpass = new Filter((HPFCutoff / (double)SampleRate), 2, "Highpass", 0);
                Filter Lowpass = new Filter((LPFCutoff / (double)SampleRate), 2, "Lowpass", 0);
                // Twenty periods of the high-pass cutoff, in samples; for example, 1 Hz at 1000 Hz
                // gives 20000 and 0.5 Hz gives 40000.
                int filterOffset = (int)(20.0 / HPFCutoff * SampleRate);
                for (int i = 0; i < FC_find; i++)
                {
                    // Each channel's block is filtered on its own range, and drawing follows right
                    // after its filtering.
                    int TrialNSampleStart = i * TrialNSampleLength;
                    int TrialNSampleStop = (i + 1) * TrialNSampleLength;
                    Highpass.Fast2PHPF(ref DataBuffer, TrialNSampleStart, TrialNSampleStop, filterOffset);
                    Lowpass.Fast2PLPF(ref DataBuffer, TrialNSampleStart, TrialNSampleStop);
                    Panel1Draw(panel1, Setting_X, MaxHeight, MaxWidth, Setting_Y, i);
                }

            }

        }
        /// <summary>
        /// Reads a 64-channel single-trial file that also stores channel names and, outside animal
        /// research, patient text. Samples start at offset 350 and are de-interleaved, filtered and
        /// drawn as in the 32-channel loader.
        /// </summary>
        public void Open_SBC3000_2(String FileName, ref int[] DataBuffer, ref bool[] DataLable, double HPFCutoff, double LPFCutoff, SBPanel panel1, ref int[] AnalyzeChannels)
        {
            /// 0.Init
            FileParam = new FileParams();
            int[] gain = new int[256];
            double[] range1 = new double[246];
            double[] range2 = new double[256];
            int[] headstage = new int[256];
            double[] headstageS = new double[256];
            TrialNumbersStr = "";
            // 開啟檔案
            if (System.IO.File.Exists(FileName) == true)
            {
                FileStream fid = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                BinaryReader reader = new BinaryReader(fid);
                fid.Position = 12;
                FileParam.SampleRate = reader.ReadInt32();
                gain[0] = reader.ReadInt32();
                range1[0] = reader.ReadDouble();
                range2[0] = reader.ReadDouble();
                SampleRate = FileParam.SampleRate;
                VoltageScale = range1[0] / (range2[0] * Math.Pow(2, gain[0]));


                AnalyzeChannels = new int[64];
                int FC_find = 0;
                //讀通道
                for (Int32 i = 0; i < 64; i++)
                {
                    AnalyzeChannels[i] = -1;
                    // The flag byte is stored directly; a 1 is replaced by the channel's enabled
                    // position, so 0 stays 0 and other byte values stay as read.
                    AnalyzeChannels[i] = reader.ReadByte();
                    if (AnalyzeChannels[i] == 1)
                    {
                        AnalyzeChannels[i] = FC_find;
                        FC_find++;
                    }
                }
                //讀頭資料
                Int64 head_SN = reader.ReadInt64();
                // Channel names start at offset 200, after the 64 flags at 36–99 and eight bytes
                // at 100–107.
                fid.Position = 200;

                TrialNumbersStr = "";
                for (int i = 0; i < FC_find; i++)
                {
                    if (i != 0) TrialNumbersStr += ",";
                    char tmp_char = '\0' ;
                    // Seven characters per enabled channel, with NUL characters dropped; for
                    // example, "Fp1" padded with four NULs becomes "Fp1".
                    for (int j = 0; j < 7; j++)
                    {
                        tmp_char = reader.ReadChar();
                        if (tmp_char != 0) { TrialNumbersStr += tmp_char.ToString(); }
                    }
                }

                // Two length-prefixed strings at offsets 300 and 330 are joined with "-"; for
                // example, "A" and "B" become "A-B".
                if (Basic.IsAnimalResearch == false)
                {
                    string tmp_str = "";
                    fid.Position = 300;
                    tmp_str += reader.ReadString();
                    fid.Position = 330;
                    tmp_str += "-" + reader.ReadString();
                    Basic.SimulationFile_PatientName = tmp_str;
                }

                // Fixed start of the samples, whatever the name sections held.
                fid.Position = 350;

                Int32 fileTotalLength = (int)(fid.Length - fid.Position);
                Int32 DataCount = fileTotalLength / 4;

                Double Value = 0.0;
                FileParam.TrialNumbers = 1;
                byte[] Vbuf1 = new byte[fileTotalLength];
                DataBuffer = new int[DataCount];
                DataLable = new bool[DataCount];
                int TrialNSampleLength = 0;
                if (FC_find != 0)
                    TrialNSampleLength = DataCount / FC_find;

                else
                    TrialNSampleLength = 0;
                FileParam.RecordingTime = TrialNSampleLength;
                FileParam.ChannelTotalTime = TrialNSampleLength;
                
                fid.Read(Vbuf1, 0, fileTotalLength);
                for (int i = 0; i < TrialNSampleLength; i++)
                {
                    for (Int32 j1 = 0; j1 < FC_find; j1++)
                    {
                        Value = BitConverter.ToInt32(Vbuf1, i * FC_find * 4 + j1 * 4);
                        DataBuffer[j1 * TrialNSampleLength + i] = (int)Value;
                        DataLable[j1 * TrialNSampleLength + i] = true;
                    }

                    //如果 Draw 放這邊 : 在時間長的時候資料讀取會顯得較慢 !! ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！
                }

                int MaxWidth = panel1.Width - 100;
                int MaxHeight = panel1.Height - 100;
                int Setting_Y = 20;                   //上方起始起度
                int Setting_X = 50;

                Panel1Refresh(panel1, Setting_X, MaxHeight, MaxWidth, Setting_Y);

                Filter Highpass = new Filter((HPFCutoff / (double)SampleRate), 2, "Highpass", 0);
                Filter Lowpass = new Filter((LPFCutoff / (double)SampleRate), 2, "Lowpass", 0);
                int filterOffset = (int)(20.0 / HPFCutoff * SampleRate);
                for (int i = 0; i < FC_find; i++)
                {
                    int TrialNSampleStart = i * TrialNSampleLength;
                    int TrialNSampleStop = (i + 1) * TrialNSampleLength;
                    Highpass.Fast2PHPF(ref DataBuffer, TrialNSampleStart, TrialNSampleStop, filterOffset);
                    Lowpass.Fast2PLPF(ref DataBuffer, TrialNSampleStart, TrialNSampleStop);
                    Panel1Draw(panel1, Setting_X, MaxHeight, MaxWidth, Setting_Y, i);
                }

            }

        }
        /// <summary>
        /// Like the 64-channel loader, but it reads 32 flags, a headstage mode byte at offset 200,
        /// optional JSON metadata at 400, and samples from offset 850.
        /// </summary>
        public void Open_SBC3000_3(String FileName, ref int[] DataBuffer, ref bool[] DataLable, double HPFCutoff, double LPFCutoff, SBPanel panel1, ref int[] AnalyzeChannels)
        {
            /// 0.Init
            FileParam = new FileParams();
            int[] gain = new int[256];
            double[] range1 = new double[246];
            double[] range2 = new double[256];
            int[] headstage = new int[256];
            double[] headstageS = new double[256];
            TrialNumbersStr = "";
            // 開啟檔案
            if (System.IO.File.Exists(FileName) == true)
            {
                FileStream fid = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                BinaryReader reader = new BinaryReader(fid);
                fid.Position = 12;
                FileParam.SampleRate = reader.ReadInt32();
                gain[0] = reader.ReadInt32();
                range1[0] = reader.ReadDouble();
                range2[0] = reader.ReadDouble();
                SampleRate = FileParam.SampleRate;
                VoltageScale = range1[0] / (range2[0] * Math.Pow(2, gain[0]));


                // The array holds 64 entries but only 32 flags are read, so entries 32–63 stay 0.
                AnalyzeChannels = new int[64];
                int FC_find = 0;
                //讀通道
                for (Int32 i = 0; i < 32; i++)
                {
                    AnalyzeChannels[i] = -1;
                    AnalyzeChannels[i] = reader.ReadByte();
                    if (AnalyzeChannels[i] == 1)
                    {
                        AnalyzeChannels[i] = FC_find;
                        FC_find++;
                    }
                }
                //讀頭資料
                Int64 head_SN = reader.ReadInt64();
                fid.Position = 200;
                // Mode 1 means the JSON block below is present; channel names follow this byte
                // from offset 201.
                Int32 HeadStageMode = reader.ReadByte();

                TrialNumbersStr = "";
                for (int i = 0; i < FC_find; i++)
                {
                    if (i != 0) TrialNumbersStr += ",";
                    char tmp_char = '\0';
                    for (int j = 0; j < 7; j++)
                    {
                        tmp_char = reader.ReadChar();
                        if (tmp_char != 0) { TrialNumbersStr += tmp_char.ToString(); }
                    }
                }
                // The JSON is stored as a length-prefixed string. Its "Name" value becomes the
                // patient name, and "Report" is read into a local.
                if (HeadStageMode == 1)
                {
                    fid.Position = 400;
                    String Data = reader.ReadString();
                    //解析Json 從中取得需要的隊據
                    Newtonsoft.Json.Linq.JObject TMP_Jdata = Newtonsoft.Json.Linq.JObject.Parse(Data);
                    Basic.SimulationFile_PatientName = TMP_Jdata.GetValue("Name").ToString();
                    String report;
                    report = TMP_Jdata.GetValue("Report").ToString();
                }

                // Samples start at offset 850, after the name and JSON areas.
                fid.Position = 850;

                Int32 fileTotalLength = (int)(fid.Length - fid.Position);
                Int32 DataCount = fileTotalLength / 4;

                Double Value = 0.0;
                FileParam.TrialNumbers = 1;
                byte[] Vbuf1 = new byte[fileTotalLength];
                DataBuffer = new int[DataCount];
                DataLable = new bool[DataCount];
                int TrialNSampleLength = 0;
                if (FC_find != 0)
                    TrialNSampleLength = DataCount / FC_find;

                else
                    TrialNSampleLength = 0;
                FileParam.RecordingTime = TrialNSampleLength;
                FileParam.ChannelTotalTime = TrialNSampleLength;
                
                fid.Read(Vbuf1, 0, fileTotalLength);
                for (int i = 0; i < TrialNSampleLength; i++)
                {
                    for (Int32 j1 = 0; j1 < FC_find; j1++)
                    {
                        Value = BitConverter.ToInt32(Vbuf1, i * FC_find * 4 + j1 * 4);
                        DataBuffer[j1 * TrialNSampleLength + i] = (int)Value;
                        DataLable[j1 * TrialNSampleLength + i] = true;
                    }

                    //如果 Draw 放這邊 : 在時間長的時候資料讀取會顯得較慢 !! ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！
                }

                int MaxWidth = panel1.Width - 100;
                int MaxHeight = panel1.Height - 100;
                int Setting_Y = 20;                   //上方起始起度
                int Setting_X = 50;

                Panel1Refresh(panel1, Setting_X, MaxHeight, MaxWidth, Setting_Y);

                Filter Highpass = new Filter((HPFCutoff / (double)SampleRate), 2, "Highpass", 0);
                Filter Lowpass = new Filter((LPFCutoff / (double)SampleRate), 2, "Lowpass", 0);
                int filterOffset = (int)(20.0 / HPFCutoff * SampleRate);
                for (int i = 0; i < FC_find; i++)
                {
                    int TrialNSampleStart = i * TrialNSampleLength;
                    int TrialNSampleStop = (i + 1) * TrialNSampleLength;
                    Highpass.Fast2PHPF(ref DataBuffer, TrialNSampleStart, TrialNSampleStop, filterOffset);
                    Lowpass.Fast2PLPF(ref DataBuffer, TrialNSampleStart, TrialNSampleStop);
                    Panel1Draw(panel1, Setting_X, MaxHeight, MaxWidth, Setting_Y, i);
                }

            }

        }
        /// <summary>
        /// A 64-channel variant that builds the labels from Basic.ChannelsStringArray and refills
        /// that array from the file. Samples start at offset 350 and are processed like the other
        /// 3000-series loaders.
        /// </summary>
        public void Open_SBC3000_2_2(String FileName, ref int[] DataBuffer, ref bool[] DataLable, double HPFCutoff, double LPFCutoff, SBPanel panel1, ref int[] AnalyzeChannels)
        {
            /// 0.Init
            FileParam = new FileParams();
            int[] gain = new int[256];
            double[] range1 = new double[246];
            double[] range2 = new double[256];
            int[] headstage = new int[256];
            double[] headstageS = new double[256];
            TrialNumbersStr = "";
            // 開啟檔案
            if (System.IO.File.Exists(FileName) == true)
            {
                FileStream fid = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                BinaryReader reader = new BinaryReader(fid);
                fid.Position = 12;
                FileParam.SampleRate = reader.ReadInt32();
                gain[0] = reader.ReadInt32();
                range1[0] = reader.ReadDouble();
                range2[0] = reader.ReadDouble();
                SampleRate = FileParam.SampleRate;
                VoltageScale = range1[0] / (range2[0] * Math.Pow(2, gain[0]));


                AnalyzeChannels = new int[64];
                int FC_find = 0;
                //讀通道
                for (Int32 i = 0; i < 64; i++)
                {
                    AnalyzeChannels[i] = 0;
                    int channelon = reader.ReadByte();
                    if (channelon == 1)
                    {
                        if (FC_find != 0) TrialNumbersStr += ",";
                        // The labels come from Basic.ChannelsStringArray as it stands before this
                        // call; the array is refilled from the file further down.
                        TrialNumbersStr += Basic.ChannelsStringArray[FC_find];
                        AnalyzeChannels[i] = FC_find;
                        FC_find++;
                    }
                }
                //讀頭資料
                Int64 head_SN = reader.ReadInt64();
                fid.Position = 200;

                // Every entry of the shared array is replaced by eight characters from offset 200
                // onward, with NUL characters dropped.
                for (int i = 0; i < Basic.ChannelsStringArray.Length; i++)
                {
                    Basic.ChannelsStringArray[i] = "";
                    char tmp_char = '\0';
                    for (int j = 0; j < 8; j++)
                    {
                        tmp_char = reader.ReadChar();
                        if (tmp_char != 0) Basic.ChannelsStringArray[i] += tmp_char.ToString();
                    }
                }

                // Same patient text as Open_SBC3000_2: two length-prefixed strings at offsets 300
                // and 330, joined with "-".
                if (Basic.IsAnimalResearch == false)
                {
                    string tmp_str = "";
                    fid.Position = 300;
                    tmp_str += reader.ReadString();
                    fid.Position = 330;
                    tmp_str += "-" + reader.ReadString();
                    Basic.SimulationFile_PatientName = tmp_str;
                }

                fid.Position = 350;

                Int32 fileTotalLength = (int)(fid.Length - fid.Position);
                Int32 DataCount = fileTotalLength / 4;

                Double Value = 0.0;
                FileParam.TrialNumbers = 1;
                byte[] Vbuf1 = new byte[fileTotalLength];
                DataBuffer = new int[DataCount];
                DataLable = new bool[DataCount];
                int TrialNSampleLength = 0;
                if (FC_find != 0)
                    TrialNSampleLength = DataCount / FC_find;
                else
                    TrialNSampleLength = 0;
                FileParam.RecordingTime = TrialNSampleLength;
                FileParam.ChannelTotalTime = TrialNSampleLength;
                
                fid.Read(Vbuf1, 0, fileTotalLength);
                for (int i = 0; i < TrialNSampleLength; i++)
                {
                    for (Int32 j1 = 0; j1 < FC_find; j1++)
                    {
                        Value = BitConverter.ToInt32(Vbuf1, i * FC_find * 4 + j1 * 4);
                        DataBuffer[j1 * TrialNSampleLength + i] = (int)Value;
                        DataLable[j1 * TrialNSampleLength + i] = true;
                    }

                    //如果 Draw 放這邊 : 在時間長的時候資料讀取會顯得較慢 !! ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！ ！！
                }

                int MaxWidth = panel1.Width - 100;
                int MaxHeight = panel1.Height - 100;
                int Setting_Y = 20;                   //上方起始起度
                int Setting_X = 50;

                Panel1Refresh(panel1, Setting_X, MaxHeight, MaxWidth, Setting_Y);

                Filter Highpass = new Filter((HPFCutoff / (double)SampleRate), 2, "Highpass", 0);
                Filter Lowpass = new Filter((LPFCutoff / (double)SampleRate), 2, "Lowpass", 0);
                int filterOffset = (int)(20.0 / HPFCutoff * SampleRate);
                for (int i = 0; i < FC_find; i++)
                {
                    int TrialNSampleStart = i * TrialNSampleLength;
                    int TrialNSampleStop = (i + 1) * TrialNSampleLength;
                    Highpass.Fast2PHPF(ref DataBuffer, TrialNSampleStart, TrialNSampleStop, filterOffset);
                    Lowpass.Fast2PLPF(ref DataBuffer, TrialNSampleStart, TrialNSampleStop);
                    Panel1Draw(panel1, Setting_X, MaxHeight, MaxWidth, Setting_Y, i);
                }

            }

        }
        /// <summary>
        /// Called once per load, before any drawing, with the panel and the plot geometry the
        /// loader computed.
        /// </summary>
        public void Panel1Refresh(SBPanel panel1, int X, int Y, int W, int H)
        {
        }
        /// <summary>
        /// Called after each trial (1000-series) or channel block (3000-series) is filled and
        /// filtered; j is that trial or channel index.
        /// </summary>
        public void Panel1Draw(SBPanel panel1, int X, int Y, int W, int H, int j)
        {
        }

    }
}
