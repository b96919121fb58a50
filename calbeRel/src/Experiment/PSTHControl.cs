/*
 * Loads spike recordings into a SpikeFileBuffer and turns them into histograms, plots and tables
 * of results. Each byte in a file is one sample, and a sample counts as a spike when it shares a
 * bit with CurrentChannelNumber, which works as a mask. OpenPSTHfile checks the file header and
 * passes the file to OpenPSTHfileV1 or OpenSpikeFile. Those loaders fill Data (raw bytes for each
 * trial) and buf (spike totals for each sample across all trials). psth then rebuilds buf for
 * TrialFrom..TrialTo and groups it into PSTH bins, which DrawPSTH, StandardAnalysis and
 * MultiEventAnalysis read, so psth must run before them. The analysis methods write rows through
 * TakeResult into PSTHResult, and CountSpikes reads the class field FileBuffer rather than a
 * parameter.
 */
using System;
using System.IO;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Experiment
{
    /// <summary>
    /// Holds one loaded recording in FileBuffer, the window and range settings the plotting methods
    /// read, and the table of result rows the analysis methods write.
    /// </summary>
    public class PSTHControl
    {
        /// <summary>
        /// One row of analysis output written by TakeResult. Text is the displayed label, with its
        /// own leading line breaks or commas, and SaveText is the column name used when saving.
        /// </summary>
        public struct PSTHResults
        {
            /// <summary>
            /// Numeric value of the row; header rows pass 0 here.
            /// </summary>
            public double Data;
            public string Text;
            /// <summary>
            /// Display mode passed by the analyses: 0 for text-only header rows, 1 for a normal
            /// value, and 2 when StandardAnalysis found no latency crossing.
            /// </summary>
            public int Show;
            /// <summary>
            /// 1 marks rows the analyses flag for saving; the recorded-parameter rows use 0.
            /// </summary>
            public int Save;
            public string SaveText;
            public string StringData;
        }
        public int PSTHMode = 0;
        /// <summary>
        /// Fixed capacity; TakeResult drops rows once all 100000 slots are used.
        /// </summary>
        public PSTHResults[] PSTHResult = new PSTHResults[100000];
        /// <summary>
        /// Row count from the most recent analysis. Each analysis restarts at row 0, so rows past
        /// this count may still hold values from an earlier, longer run.
        /// </summary>
        public int PSTHResultNumbers;
        public int OKSave = 0;
        public int SpinalSpontanuse = 0;
        /// <summary>
        /// Inclusive range of interval lengths that ISIRefresh plots; both ends index
        /// FileBuffer.ISI, which has 5000 entries.
        /// </summary>
        public int ISIFrom = 0;
        public int ISITo = 0;
        /// <summary>
        /// Inclusive range of counts-per-window that the frequency and spectrogram plots show. The
        /// values index frequencyPower (500 entries) and SpectoPSTHPower (400 entries).
        /// </summary>
        public int FreqFrom = 0;
        public int FreqTo = 0;
        /// <summary>
        /// Set by OpenPSTHfile to -1 for an unrecognised header, or to 1 or 2 from the header check
        /// words.
        /// </summary>
        public int PSTHFileVersion;
        /// <summary>
        /// Timefrom and TimeTo are multiplied by 1000 to get sample positions in the spectrogram,
        /// frequency and ISI code.
        /// </summary>
        public int Timefrom;
        public int TimeTo;
        /// <summary>
        /// A struct, so methods that take it by ref fill this field in place; CountSpikes reads
        /// this field directly.
        /// </summary>
        public SpikeFileBuffer FileBuffer = new SpikeFileBuffer();

        /// <summary>
        /// Everything loaded from one file plus derived histograms and statistics. As a value type,
        /// a copy shares the same arrays but not the scalar fields.
        /// </summary>
        public struct SpikeFileBuffer
        {
            public int TimeFrom;
            public int TimeTo;
            public int TrialPeriod;
            public int RecoringTime;
            public int TrialNumbers;
            public int CurrentChannelNumber;
            public int ChannelNumbers;
            public int FileOffset;
            /// <summary>
            /// One flag byte per trial, read from file offset 100 by the loaders.
            /// </summary>
            public Byte[] Enable;
            public int BinSize;
            /// <summary>
            /// Spike count per sample position, summed over trials. It holds RecoringTime + 1000
            /// entries, so reads a little past the recording stay in bounds.
            /// </summary>
            public int[] buf;
            /// <summary>
            /// Raw sample bytes as Data[trial][sample], kept so that another channel mask or trial
            /// range can be counted again without reloading.
            /// </summary>
            public Byte[][] Data;
            /// <summary>
            /// Bin totals built by psth: PSTH[b] sums buf over samples b*BinSize to b*BinSize +
            /// BinSize - 1.
            /// </summary>
            public int[] PSTH;
            /// <summary>
            /// Per trial, a histogram of how many 1000-sample pieces held each spike count; built
            /// by FrequencyRefresh.
            /// </summary>
            public int[][] frequencyPower;
            /// <summary>
            /// Per block of 60,000 samples, a histogram of spike counts per window; built by
            /// SpectrogrammRefresh.
            /// </summary>
            public int[][] SpectoPSTHPower;
            /// <summary>
            /// Histogram of spike-to-spike intervals measured in samples, indexed 0..4999.
            /// </summary>
            public int[] ISI;
            /// <summary>
            /// Vertical pixels per spike count used by DrawPSTH.
            /// </summary>
            public double Scale;
            /// <summary>
            /// Bin range used for plotting and statistics; the loaders set BinTo to the number of
            /// whole bins.
            /// </summary>
            public int BinFrom, BinTo;
            /// <summary>
            /// Number of leading bins StandardAnalysis uses as the baseline; it is clamped to
            /// 1..bins there.
            /// </summary>
            public int SpanActivity;
            public double SD;
            public double SpikeBin;
            public double Latency;
            public double Threshold;
            public double BinScale;
            /// <summary>
            /// 0 selects the grey, coloured display style; any other value selects the white,
            /// black-line style.
            /// </summary>
            public int SimplePSTH;
            public int Minimum, Maximum;
            public int EventNumbers;
            public string[] EventStr;
            public int[] SpikeCount;
            public int TotalSpikeCount;
            public int WindUp;
            public int InputSpikeCount;
            public int ABetaSpikeCount;
            public int ADeltaSpikeCount;
            public int CFiberSpikeCount;
            public int PostDischargeSpikeCount;
            public int TotalCFiberSpikeCount;
            public int ElecStimLatency;
            /// <summary>
            /// Spike totals for each event window, filled by MultiEventAnalysis.
            /// </summary>
            public int[] SingleTrialSpikeCounts;
            /// <summary>
            /// Inclusive trial range used by psth, FrequencyRefresh, ISIRefresh and
            /// StandardAnalysis.
            /// </summary>
            public int TrialFrom, TrialTo;
            /// <summary>
            /// 0 makes StandardAnalysis look for bins rising above mean + 2·sd; any other value
            /// makes it look for bins falling below mean − 2·sd.
            /// </summary>
            public int Dirction;
        }
        /// <summary>
        /// Returns 0 when the header is recognised and -1 otherwise. For "SBC " files the return
        /// value of OpenPSTHfileV1 is not used, so 0 only means the header check words were
        /// accepted.
        /// </summary>
        public int OpenPSTHfile(string FileName, ref SpikeFileBuffer FileBuffer)
        {
            int Result = (-1);
            FileBuffer.EventNumbers = 0;
            try
            {
                FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.ReadWrite);
                BinaryReader br = new BinaryReader(fs);
                BinaryWriter wr = new BinaryWriter(fs);
                String headerString;
                headerString = "";
                // The first four characters are decoded by BinaryReader's default UTF-8 decoding;
                // for a single-byte ASCII tag this consumes four bytes, so the two check words
                // come from offsets 4 and 8.
                headerString += br.ReadChar().ToString();
                headerString += br.ReadChar().ToString();
                headerString += br.ReadChar().ToString();
                headerString += br.ReadChar().ToString();
                UInt32 check1;
                UInt32 check2;
                check1 = br.ReadUInt32();
                check2 = br.ReadUInt32();
                PSTHFileVersion = -1;
                // The probe stream is closed here because every loader opens the file again by
                // name.
                fs.Close();
                if (headerString == "SBC ")
                {
                    // Both check words must be equal and be 1 or 2; `&` on two bools is a plain
                    // logical and. Versions 1 and 2 both use the V1 loader.
                    if (check1 == 1 & check2 == 1)
                    {
                        Result = 0;
                        PSTHFileVersion = 1;
                        OpenPSTHfileV1(FileName, ref FileBuffer);
                    }
                    if (check1 == 2 & check2 == 2)
                    {
                        Result = 0;
                        PSTHFileVersion = 2;
                        OpenPSTHfileV1(FileName, ref FileBuffer);
                    }
                    // A file with the "SBC " tag but any other pair of check words is rejected
                    // with -1.
                    if (PSTHFileVersion == (-1)) Result = (-1);
                }
                else
                {
                    // A file without the tag is accepted only if its name ends in "-Spike.bin".
                    // Right throws for names shorter than 10 characters, which the catch turns
                    // into -1.
                    if (Right(FileName, 10) == "-Spike.bin")
                    {
                        Result = OpenSpikeFile(FileName, ref FileBuffer);
                        return Result;
                    }

                }

            }
            catch
            {
            }

            // Returns -1 if the file can't be opened, is shorter than the 12 header bytes, or
            // matches no format.
            return Result;
        }
        /// <summary>
        /// Returns the last length characters; throws ArgumentOutOfRangeException when length is
        /// greater than value.Length.
        /// </summary>
        public string Right(string value, int length)
        {
            return value.Substring(value.Length - length);
        }
        /// <summary>
        /// Treats the whole headerless file as one trial with one byte per sample, so RecoringTime
        /// equals the file length in bytes. BinSize is fixed at 1000.
        /// </summary>
        public int OpenSpikeFile(string FileName, ref SpikeFileBuffer FileBuffer)
        {
            int j;
            int Result = (-1);
            FileBuffer.EventNumbers = 0;
            try
            {
                FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                FileBuffer.RecoringTime = (int)fs.Length;
                FileBuffer.TrialNumbers = 1;
                FileBuffer.BinSize = 1000;
                // Array.Resize keeps old contents when the buffer is reused from an earlier file,
                // so the clearing loop below is what resets buf to zero.
                Array.Resize(ref FileBuffer.buf, FileBuffer.RecoringTime + 1000);
                Array.Resize(ref FileBuffer.EventStr, 1);
                Array.Resize(ref FileBuffer.SpikeCount, FileBuffer.TrialNumbers + 1);

                // A single Data row of RecoringTime + 1000 bytes; the last 1000 stay zero after
                // loading.
                Array.Resize(ref FileBuffer.Data, FileBuffer.TrialNumbers);
                for (int i = 0; i < FileBuffer.TrialNumbers; i++)
                    Array.Resize(ref FileBuffer.Data[i], FileBuffer.RecoringTime + 1000);



                for (j = 0; j < FileBuffer.RecoringTime + 1000; j++)
                {
                    FileBuffer.buf[j] = 0;
                }
                FileBuffer.TotalSpikeCount = 0;

                for (j = 0; j < FileBuffer.RecoringTime; j++)
                {
                    FileBuffer.buf[j] = 0;
                }

                FileBuffer.ChannelNumbers = 1;
                // SpikeCount has TrialNumbers + 1 = 2 entries here; only entry 0 is reset.
                FileBuffer.SpikeCount[0] = 0;

                for (j = 0; j < FileBuffer.RecoringTime; j++)
                {
                    int w = 0;
                    byte ss = br.ReadByte();

                    FileBuffer.Data[0][j] = ss; 


                    // Mask test: with CurrentChannelNumber 2, a byte of 3 counts (2 & 3 = 2) and a
                    // byte of 1 does not (2 & 1 = 0). The mask must be set before loading, because
                    // it is not assigned here.
                    if ((FileBuffer.CurrentChannelNumber & ss) > 0) w = 1; //spikestimulus


                    FileBuffer.buf[j] = FileBuffer.buf[j] + w;
                }
                fs.Close();
                Result = 0;
            }
            catch
            {
                return Result;
            }


            return Result;
        }
        /// <summary>
        /// Older header layout: a 1-byte tag and two Int32 check words, then FileOffset,
        /// TrialNumbers, TrialPeriod, RecoringTime and ChannelNumbers from byte 9. This loader
        /// fills buf and Enable but not Data or SpikeCount.
        /// </summary>
        public int OpenPSTHfileV0(string FileName, ref SpikeFileBuffer FileBuffer)
        {
            int y;
            int j;
            int Result = (-1);

            FileBuffer.EventNumbers = 0;
            try
            {
                FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.ReadWrite);
                BinaryReader br = new BinaryReader(fs);
                BinaryWriter wr = new BinaryWriter(fs);

                int headerString;

                headerString = (int)br.ReadByte();



                Int32 check1;
                Int32 check2;
                check1 = br.ReadInt32();
                check2 = br.ReadInt32();
                int fsLength = 0;

                FileBuffer.FileOffset = br.ReadInt32();                
                FileBuffer.TrialNumbers = br.ReadInt32();
                FileBuffer.TrialPeriod = br.ReadInt32();
                FileBuffer.RecoringTime = br.ReadInt32();
                FileBuffer.ChannelNumbers = br.ReadInt32();

                fsLength = (int)fs.Length;
                // Shrinks the trial count when the file is too short. Example: a 50,100-byte file
                // with offset 100, RecoringTime 1000 and 60 trials needs 60,100 bytes, so the
                // count becomes 50,100 / 1000 = 50 and is written to the file as a UInt32 at byte
                // 16.
                if (fsLength < FileBuffer.FileOffset + FileBuffer.TrialNumbers * FileBuffer.RecoringTime)
                {
                    FileBuffer.TrialNumbers = fsLength / FileBuffer.RecoringTime;
                    fs.Position = 16;
                    wr.Write((UInt32)FileBuffer.TrialNumbers);
                }

                // Enable flags start at byte 100, one byte per trial.
                fs.Position = 100;
                Array.Resize(ref FileBuffer.Enable, FileBuffer.TrialNumbers);
                for (y = 0; y < FileBuffer.TrialNumbers; y++) FileBuffer.Enable[y] = br.ReadByte();


                FileBuffer.TimeFrom = 0;
                FileBuffer.TimeTo = FileBuffer.RecoringTime;
                // BinSize of 1 makes BinTo equal to RecoringTime.
                FileBuffer.BinSize = 1;
                FileBuffer.BinTo = FileBuffer.RecoringTime / FileBuffer.BinSize;
                // Samples start at FileOffset, with each trial's RecoringTime bytes stored back to
                // back.
                fs.Position = FileBuffer.FileOffset;
                Array.Resize(ref FileBuffer.buf, FileBuffer.RecoringTime + 1000);
                Array.Resize(ref FileBuffer.EventStr, 1);




                for (j = 0; j < FileBuffer.RecoringTime; j++)
                {
                    FileBuffer.buf[j] = 0;
                }

                for (y = 0; y < FileBuffer.TrialNumbers; y++)
                {
                    for (j = 0; j < FileBuffer.RecoringTime; j++)
                    {
                        int w = 0;
                        if ((FileBuffer.CurrentChannelNumber & br.ReadByte()) > 0) w = 1; //spikestimulus
                        FileBuffer.buf[j] = FileBuffer.buf[j] + w;
                    }
                }
                fs.Close();
                Result = 0;

            }
            catch
            {
            }

            return Result;
        }
        /// <summary>
        /// Header of seven little-endian UInt32 words: tag, two check words, then FileOffset at
        /// byte 12, TrialNumbers at 16, TrialPeriod at 20, RecoringTime at 24 and ChannelNumbers at
        /// 28. This is why a corrected trial count is written back at position 16.
        /// </summary>
        public int OpenPSTHfileV1(string FileName, ref SpikeFileBuffer FileBuffer)
        {
            int y;
            int j;
            int Result = (-1);
            FileBuffer.EventNumbers = 0;
            try
            {
                FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.ReadWrite);
                BinaryReader br = new BinaryReader(fs);
                BinaryWriter wr = new BinaryWriter(fs);
                UInt32 headerString;
                UInt32 check1;
                UInt32 check2;
                headerString = br.ReadUInt32();
                check1 = br.ReadUInt32();
                check2 = br.ReadUInt32();
                int fsLength = 0;

                FileBuffer.FileOffset = (int)br.ReadUInt32();
                FileBuffer.TrialNumbers = (int)br.ReadUInt32();
                FileBuffer.TrialPeriod = (int)br.ReadUInt32();
                FileBuffer.RecoringTime = (int)br.ReadUInt32();
                FileBuffer.ChannelNumbers = (int)br.ReadUInt32();
                fsLength = (int)fs.Length;

                // For a single trial the header's recording length is ignored and the rest of the
                // file after FileOffset becomes the recording. Example: a 100,000-byte file with
                // offset 512 gives 99,488 samples.
                if (FileBuffer.TrialNumbers == 1) // If there is only 1 trial
                {
                    FileBuffer.BinSize = 10;
                    FileBuffer.RecoringTime = fsLength - FileBuffer.FileOffset;
                }
                else
                {
                    FileBuffer.BinSize = 10;
                    // Example: a 25,512-byte file with offset 512, RecoringTime 1000 and 30 trials
                    // needs 30,512 bytes, so the count becomes 25,512 / 1000 = 25 and is written
                    // back at byte 16.
                    if (fsLength < FileBuffer.FileOffset + FileBuffer.TrialNumbers * FileBuffer.RecoringTime)
                    {
                        FileBuffer.TrialNumbers = fsLength / FileBuffer.RecoringTime;
                        fs.Position = 16;
                        wr.Write((UInt32)FileBuffer.TrialNumbers);
                    }
                    // When the division gave 0 trials, one trial is kept and its length is set to
                    // the whole file size. That count is written back before any samples are read.
                    if (FileBuffer.TrialNumbers == 0 && fsLength < FileBuffer.FileOffset + FileBuffer.RecoringTime)
                    {
                        FileBuffer.TrialNumbers = 1;
                        fs.Position = 16;
                        FileBuffer.RecoringTime = fsLength;
                        FileBuffer.TrialPeriod = fsLength;
                        wr.Write((UInt32)FileBuffer.TrialNumbers);
                    }
                }

                // Enable flags are read from byte 100, one per trial, before the reader jumps to
                // FileOffset for the samples.
                fs.Position = 100;
                Array.Resize(ref FileBuffer.Enable, FileBuffer.TrialNumbers);
                for (y = 0; y < FileBuffer.TrialNumbers; y++) FileBuffer.Enable[y] = br.ReadByte();


                FileBuffer.TimeFrom = 0;
                FileBuffer.TimeTo = FileBuffer.RecoringTime;

                // Number of whole bins; for example 5000 samples with BinSize 10 give BinTo 500.
                FileBuffer.BinTo = FileBuffer.RecoringTime / FileBuffer.BinSize;
                fs.Position = FileBuffer.FileOffset;
                Array.Resize(ref FileBuffer.buf, FileBuffer.RecoringTime + 1000);
                Array.Resize(ref FileBuffer.EventStr, 1);

                Array.Resize(ref FileBuffer.SpikeCount, FileBuffer.TrialNumbers + 1);

                // Data gets one row per trial with 1000 spare bytes, so later window reads
                // slightly past RecoringTime stay inside the array.
                Array.Resize(ref FileBuffer.Data, FileBuffer.TrialNumbers);
                for (int i = 0; i < FileBuffer.TrialNumbers; i++)
                    Array.Resize(ref FileBuffer.Data[i], FileBuffer.RecoringTime + 1000);



                // buf is cleared over its full length, including the spare entries, because
                // Array.Resize keeps stale values when the buffer is reused.
                for (j = 0; j < FileBuffer.RecoringTime + 1000; j++)
                {
                    FileBuffer.buf[j] = 0;
                }
        
                FileBuffer.TotalSpikeCount = 0;
                // Trials are read in file order. Data keeps every raw byte, while buf sums the
                // spikes for the mask set at load time.
                for (y = 0; y < FileBuffer.TrialNumbers; y++)
                {
                    // SpikeCount is zeroed for each trial here but only filled later by
                    // SpinalAnalysis.
                    FileBuffer.SpikeCount[y] = 0;
                    for (j = 0; j < FileBuffer.RecoringTime; j++)
                    {
                        int w = 0;
                        byte ss = br.ReadByte();

                        FileBuffer.Data[y][j] = ss;

                        if ((FileBuffer.CurrentChannelNumber & ss) > 0) w = 1; //spikestimulus

                        

                        FileBuffer.buf[j] = FileBuffer.buf[j] + w;
                    }
                }
                fs.Close();
                Result = 0;
            }
            catch
            {
                return Result;
            }


            return Result;
        }
        /// <summary>
        /// Truncates toward zero instead of rounding. For example n = 3.14159 with digit 2 gives
        /// 314.159, then 314, then "3.14"; -2.567 gives "-2.56".
        /// </summary>
        public string ConverToString(double n, int digit)
        {
            double m;
            double temp;
            int Z;
            m = Math.Pow(10, digit);
            temp = n * m;
            Z = (int)temp;
            temp = Z / m;
            return temp.ToString();
        }
        /// <summary>
        /// Rebuilds buf from Data for trials TrialFrom..TrialTo inclusive using the current mask,
        /// then sums each run of BinSize samples into one PSTH entry. It needs Data loaded, so a
        /// recording loaded by OpenPSTHfileV0 alone cannot be used here.
        /// </summary>
        public void psth(ref SpikeFileBuffer FileBuffer)
        {
            int x, y;
            int point = FileBuffer.RecoringTime;
            int bin = FileBuffer.BinSize;

            int w;


            int times = FileBuffer.RecoringTime;


            // PSTH has RecoringTime + 1 entries, but only RecoringTime / BinSize are filled; the
            // rest stay zero.
            Array.Resize(ref FileBuffer.PSTH, times + 1);
            for (x = 0; x < times + 1; x++) FileBuffer.PSTH[x] = 0;


            // buf must be reset because the loaders summed every trial with the mask that was
            // current at load time.
            for (y = 0; y < point; y++) FileBuffer.buf[y] = 0;

            w = 0;
            for (x = FileBuffer.TrialFrom; x <= FileBuffer.TrialTo; x++)
            {
                for (y = 0; y < point; y++)
                {
                    w = 0;
                    if ((FileBuffer.CurrentChannelNumber & FileBuffer.Data[x][y]) > 0) w = 1; //spikestimulus
                    FileBuffer.buf[y] = FileBuffer.buf[y] + w;
                }
            }


            // A trailing partial bin is dropped. For example 5005 samples with BinSize 10 fill 500
            // bins, and the last 5 samples are not counted.
            for (x = 0; x < (times / bin); x++)
            {
                for (y = 0; y < bin; y++)
                {
                    FileBuffer.PSTH[x] += FileBuffer.buf[x * bin + y];
                }
            }
        }
        /// <summary>
        /// Draws one vertical line per bin, starting at bin BinFrom, with a 50-pixel left margin.
        /// Bar height is the count times Scale, measured up from a baseline 25 pixels above the
        /// bottom edge.
        /// </summary>
        public void DrawPSTH(ref Bitmap b, ref SpikeFileBuffer FileBuffer)// show psth
        {
            Graphics g = Graphics.FromImage(b);
            // Using the PSTH length as the limit stops the bar loop at the end of the array as
            // well as at the bitmap edge.
            int times = FileBuffer.PSTH.Length;
            int hh = b.Height - 5;


            if (FileBuffer.SimplePSTH == 0)
            {
                // Grey background with red bars; this branch draws all ten horizontal grid lines.
                g.Clear(Color.FromArgb(128, 128, 128));
                //----------------------------------------hist------------------
                for (int x = 0; x < b.Width && x < times - FileBuffer.BinFrom; x++)
                {
                    g.DrawLine(Pens.Red, x + 50, hh - 20,
                    x + 50, hh - 20 - FileBuffer.PSTH[x + FileBuffer.BinFrom] * (float)FileBuffer.Scale);
                }
                //------------------------------------------------------------
                for (int x = 0; x < hh * 10; x = x + hh)//y
                {
                    // The loop steps x by hh up to hh·10, so there are ten lines spaced a tenth of
                    // the plot height apart. Each label is the pixel offset divided by Scale: with
                    // hh 295 and Scale 2, the second line sits 29 pixels up and is labelled 29.5 /
                    // 2 = 14.75.
                    g.DrawLine(Pens.Black, 49, hh - x / 10 + 1 - 20, 1000, hh - x / 10 + 1 - 20);
                    double DD;
                    DD = x * 0.1 / (double)FileBuffer.Scale;
                    g.DrawString(ConverToString(DD, 2), new Font("Microsoft Sans Serif", 10), Brushes.Black, (float)5, (float)(hh - x / 10 - 30));
                }
                g.DrawLine(Pens.Black, 49, 0, 49, hh - 20);//y


                // Ten ticks 100 pixels (100 bins) apart, labelled BinSize·bin/1000 with the unit
                // "(S)". With BinSize 10 and BinFrom 0, tick 3 reads 10·300/1000 = 3.
                for (int x = 0; x < 10; x++)//x
                {
                    g.DrawLine(Pens.Yellow, 50 + 100 * x, hh - 18, 50 + 100 * x, hh - 15);//x
                    g.DrawString(ConverToString((double)FileBuffer.BinSize * (double)(FileBuffer.BinFrom + 100 * x) / 1000, 3), new Font("Microsoft Sans Serif", 10), Brushes.Black, (float)(x * 100 + 40), (float)(hh - 14));
                }
                g.DrawString("(S)", new Font("Microsoft Sans Serif", 10), Brushes.Black, (float)17, (float)(hh - 17));
            }
            else
            {
                // Print style: white background and black bars, with only the zero grid line drawn
                // but every label kept.
                g.Clear(Color.FromArgb(255, 255, 255));
                //----------------------------------------hist------------------
                for (int x = 0; x < b.Width && x < times - FileBuffer.BinFrom; x++)
                {
                    g.DrawLine(Pens.Black, x + 50, hh - 20,
                     x + 50, hh - 20 - FileBuffer.PSTH[x + FileBuffer.BinFrom] * (float)FileBuffer.Scale);
                }
                //------------------------------------------------------------
                for (int x = 0; x < hh * 10; x = x + hh)//y
                {
                    if (x == 0) g.DrawLine(Pens.Black, 49, hh - x / 10 + 1 - 20, 1000, hh - x / 10 + 1 - 20);
                    double DD;
                    DD = x * 0.1 / (double)FileBuffer.Scale;
                    g.DrawString(ConverToString(DD, 2), new Font("Microsoft Sans Serif", 10), Brushes.Black, (float)5, (float)(hh - x / 10 - 30));
                }
                g.DrawLine(Pens.Black, 49, 0, 49, hh - 20);//y


                for (int x = 0; x < 10; x++)//x
                {
                    g.DrawLine(Pens.Black, 50 + 100 * x, hh - 18, 50 + 100 * x, hh - 15);//x
                    g.DrawString(ConverToString((double)FileBuffer.BinSize * (double)(FileBuffer.BinFrom + 100 * x) / 1000, 3), new Font("Microsoft Sans Serif", 10), Brushes.Black, (float)(x * 100 + 40), (float)(hh - 14));
                }
                g.DrawString("(S)", new Font("Microsoft Sans Serif", 10), Brushes.Black, (float)17, (float)(hh - 17));
            }
            g.Dispose();
        }
        /// <summary>
        /// Histograms the spike counts of 1000-sample windows in trial 0, one histogram per
        /// 60,000-sample block, then paints each block as a 5-pixel-wide column. Each count from
        /// FreqFrom to FreqTo is a 10-pixel cell coloured by how often that count occurred.
        /// </summary>
        public void SpectrogrammRefresh(ref Bitmap b, ref SpikeFileBuffer FileBuffer)
        {
            int i;
            int hh = b.Height;
            int ww = b.Width;


            // Eleven-colour palette from dark blue through yellow and red to black; a cell's
            // colour index is its scaled value divided by 40.
            Color[] SpectoColor = new Color[11];
            SpectoColor[0] = System.Drawing.Color.FromArgb(0, 0, 155);//0      	
            SpectoColor[1] = System.Drawing.Color.FromArgb(0, 0, 239);//1      	
            SpectoColor[2] = System.Drawing.Color.FromArgb(0, 80, 255);//2      	
            SpectoColor[3] = System.Drawing.Color.FromArgb(30, 255, 224);//3    	
            SpectoColor[4] = System.Drawing.Color.FromArgb(127, 255, 127);//4     	
            SpectoColor[5] = System.Drawing.Color.FromArgb(255, 255, 30);//5     	
            SpectoColor[6] = System.Drawing.Color.FromArgb(255, 175, 170);//6     	
            SpectoColor[7] = System.Drawing.Color.FromArgb(255, 70, 0);//7      	
            SpectoColor[8] = System.Drawing.Color.FromArgb(226, 0, 0);//8      	
            SpectoColor[9] = System.Drawing.Color.FromArgb(128, 0, 0);//9      	
            SpectoColor[10] = System.Drawing.Color.FromArgb(0, 0, 0);// 10	
            Color Balck = SpectoColor[0];


            int times = FileBuffer.RecoringTime;
            int From1;
            int To1;

            // To1 is replaced by the recording length, so the end of the range comes from
            // RecoringTime and not from TimeTo. With 300,000 samples and Timefrom 0 there are 5
            // blocks, and a partial last block is not drawn.
            From1 = Timefrom * 1000;
            To1 = TimeTo * 1000;
            To1 = times;
            int Over = To1 - From1;
            int SPC_Interval = 60 * 1000;//60 Sec

            int SPC_Num = Over / SPC_Interval;

            int Time = 1000;
            int TimeNum = Over / Time;
            // When the span is shorter than 1000 samples, one window covering the whole span is
            // used so that something can still be shown.
            if (TimeNum == 0) //小於 1 bin 也要可以顯示
            {
                TimeNum = 1;
                Time = Over;
            }

            int point = FileBuffer.RecoringTime;


            int k;
            int h;


            // One more block row than SPC_Num is allocated, and each row has 400 count slots.
            Array.Resize(ref FileBuffer.SpectoPSTHPower, SPC_Num + 1);

            for (k = 0; k < SPC_Num + 1; k++)
            {
                Array.Resize(ref FileBuffer.SpectoPSTHPower[k], 400);
                for (i = 0; i <= 399; i++) FileBuffer.SpectoPSTHPower[k][i] = 0;
            }


            int From;
            int To;
            int z = 0;

            // For each block k and each of 60 steps y, z counts the samples in a 1000-sample
            // window that match the mask, and then entry z of block k's histogram is increased by
            // one.
            for (k = 0; k < SPC_Num; k++)
                for (int y = 0; y < 60; y++)
            {
                z = 0;
                From = From1 + 1000 * y + 6000 * k;
                To = From + 1000;
                for (h = From; h < To; h++)
                {
                    if ((FileBuffer.CurrentChannelNumber & FileBuffer.Data[0][y * Time + h]) > 0) z++; //spikestimulus

                }
                FileBuffer.SpectoPSTHPower[k][z]++;
            }




            Graphics g;
            g = Graphics.FromImage(b);
            g.Clear(Color.FromArgb(128, 128, 128));




            g.DrawString("(HZ)", new Font("Microsoft Sans Serif", 7), new SolidBrush(System.Drawing.Color.White), (float)(ww - 30), (float)(hh - 20));
            g.DrawString("Power", new Font("Microsoft Sans Serif", 7), new SolidBrush(System.Drawing.Color.White), (float)30, (float)3);
            g.DrawString("Time:" + Convert.ToString(Timefrom) + " - " + Convert.ToString(TimeTo) + " (ms)", new Font("Microsoft Sans Serif", 7), new SolidBrush(System.Drawing.Color.White), (float)(ww / 2), (float)5);




            int winfrom = 0, winto = 0;
            int power;
            winfrom = 10;
            winto = b.Width - 120;

            g.DrawLine(new Pen(Color.Black), 29, hh - 20, ww - 20, hh - 20);
            g.DrawLine(new Pen(Color.Black), 29, 5, 29, hh - 20);

            int KK;
            int jj;
            KK = 0;

            int ymax = 0;
            // ymax is the largest histogram value inside FreqFrom..FreqTo across all blocks;
            // FreqTo must stay below 400 here.
            for (KK = 0; KK < SPC_Num; KK++)
            {
                for (jj = 0; jj < FreqTo - FreqFrom + 1; jj++)
                {
                    if (FileBuffer.SpectoPSTHPower[KK][jj + FreqFrom] > ymax) // 剪片段用的 Zoom in
                        ymax = FileBuffer.SpectoPSTHPower[KK][jj + FreqFrom];
                }
            }
            double mm;
            mm = 1;


            // mm is counts per pixel, so the peak maps to hh − 30 pixels. For example ymax 54 with
            // hh 300 gives mm 0.2, so a value of 54 scales to 270 and uses colour 270 / 40 = 6.
            mm = (double)ymax / (double)(hh - 30);
            // With no counts at all, mm would be 0; 1 avoids dividing by zero.
            if (mm == 0) mm = 1;

            int yy;
            int j;
            int[] pClip;
            yy = hh - 20;


            int SPC_Num2 = SPC_Num * (FreqTo - FreqFrom + 1);

            pClip = new int[SPC_Num2];

            int p4 = 0;

            for (KK = 0; KK < SPC_Num; KK++)
            {
                yy = hh - 20;
                for (jj = 0; jj < FreqTo - FreqFrom + 1; jj++)
                {
                    power = (int)Math.Abs(FileBuffer.SpectoPSTHPower[KK][jj + FreqFrom] / mm);

					int SpectoColordivider = power/40;
                    Balck = SpectoColor[SpectoColordivider];

                    pClip[KK * jj] = SpectoColordivider; // 存於 Clip 中

					if (SpectoColordivider > 10)
                    { 
                    p4 ++; 
                    }

                    // Cells stack upward from hh − 20, 10 pixels per count index. Column KK starts
                    // at x = 30 + 5·KK and is filled with five 1-pixel lines.
                    j = (int)(yy - 10);
                    for (int RY = 0; RY < 5; RY++)
                        g.DrawLine(new Pen(Balck), KK * 5 + RY + 30, yy, KK * 5 + RY + 30, j);
                    yy = j;
                }
            }


        }
        /// <summary>
        /// For each trial in TrialFrom..TrialTo, splits the sample range Timefrom·1000 to
        /// TimeTo·1000 into 1000-sample pieces and records how many pieces held each spike count.
        /// It then averages these histograms across trials and draws the result as a line over
        /// counts FreqFrom..FreqTo, with the axis labelled Hz.
        /// </summary>
        public void FrequencyRefresh(ref Bitmap b, ref SpikeFileBuffer FileBuffer)
        {
            int i, j, k;
            int h = b.Height;
            int ww = b.Width;


            int times = FileBuffer.RecoringTime;
            Array.Resize(ref FileBuffer.frequencyPower, FileBuffer.TrialNumbers);
            for (j = 0; j < FileBuffer.TrialNumbers; j++)
            {
                Array.Resize(ref FileBuffer.frequencyPower[j], 500);
                // Entries 0..400 are cleared in every row, including trials outside the selected
                // range, so those trials add nothing to the sum below.
                for (i = 0; i <= 400; i++) FileBuffer.frequencyPower[j][i] = 0;
            }



            int From1;
            int To1;

            From1 = Timefrom * 1000;
            To1 = TimeTo * 1000;
            int Over = To1 - From1;
            int time = 1000;
            // Example: Timefrom 2 and TimeTo 5 give From1 2000 and three pieces covering samples
            // 2000–2999, 3000–3999 and 4000–4999. A piece with 12 matching samples adds one to
            // frequencyPower[k][12].
            int num = Over / time;
            // When the span is shorter than 1000 samples, the whole span becomes a single piece.
            if (num == 0) //小於 1 bin 也要可以顯示
            {
                num = 1;
                time = Over;
            }

            int point = FileBuffer.RecoringTime;


            int bin = FileBuffer.BinSize;


            int sum = 0;
            for (k = FileBuffer.TrialFrom; k <= FileBuffer.TrialTo; k++)
                for (i = 0; i < num; i++)
                {
                    sum = 0;
                    for (j = From1; j < time + From1; j++)
                    {
                        if ((FileBuffer.CurrentChannelNumber & FileBuffer.Data[k][i * time + j]) > 0) sum++; //spikestimulus
                    }
                    FileBuffer.frequencyPower[k][sum]++;

                }
            int[] tempo = new int[500];
            for (i = 0; i <= 400; i++) tempo[i] = 0;

            //--------------------------------------
            int devider = FileBuffer.TrialTo - FileBuffer.TrialFrom;
            // The summed histogram is integer-divided by TrialTo − TrialFrom, which becomes 1 when
            // they are equal. Remainders are lost: a sum of 7 with divider 4 gives 1.
            if (devider == 0) devider = 1;
            // Index 0 is skipped, so pieces with no spikes are never shown and tempo[0] stays 0.
            for (i = 1; i <= 400; i++)
                for (j = 0; j < FileBuffer.TrialNumbers; j++)
                {
                    tempo[i] += FileBuffer.frequencyPower[j][i];
                }
            for (i = 1; i <= 400; i++) tempo[i] = tempo[i] / devider;



            int YY = 0;
            int LYY = 0;
            int M = 1000;
            int LI = 0;
            int LastIndex = 0;
            int f1 = 0;
            int lastF = 0;



            // This scan finds YY, the tallest averaged value, which sets the vertical scale.
            for (i = FreqFrom; i <= FreqTo; i++)
            {
                if (tempo[i] != 0)
                {
                    if (f1 == 0)
                    {
                        LastIndex = i;
                        f1 = 1;
                    }
                }

                if (tempo[i] != 0) lastF = i;
                if (tempo[i] > YY)
                {
                    YY = tempo[i];
                    LYY = i;
                }
                if (tempo[i] < M)
                {
                    M = tempo[i];
                    LI = i;
                }
            }
            // The plotted range is always exactly FreqFrom..FreqTo, whatever the scan above found.
            LastIndex = FreqFrom;
            lastF = FreqTo;
            double mm;
            mm = 1;


            // mm is counts per pixel, so YY reaches h − 30 pixels; it stays 1 when every value is
            // 0.
            mm = (double)YY / (double)(h - 30);
            if (mm == 0) mm = 1;



            //--------------畫圖------------------------
            Graphics g;
            g = Graphics.FromImage(b);
            if (FileBuffer.SimplePSTH == 0) g.Clear(Color.FromArgb(128, 128, 128));
            else g.Clear(Color.White);

            g.DrawLine(new Pen(Color.Black), 29, h - 17, 1000, h - 17);
            g.DrawLine(new Pen(Color.Black), 29, 1, 29, h - 17);


            double X1 = 850;


            // Spreads 850 pixels over the plotted counts. For FreqFrom 0 and FreqTo 99 that gives
            // 100 counts at 8.5 pixels each, with a label every 100/20 = 5 counts and a tick at
            // every count.
            double X2 = X1 / (lastF - LastIndex + 1);
            if (X2 == 0) X2 = 1;

            int val = (lastF - LastIndex + 1) / 20;
            int width = (lastF - LastIndex + 1) / 100;
            if (val == 0) val = 1;
            if (width == 0) width = 1;

            for (j = 0; j <= lastF - LastIndex + 1; j++)
            {
                if (j % width == 0 || lastF - LastIndex < 100) g.DrawLine(new Pen(Color.Black), 31 + (int)(j * X2), h - 20, 31 + (int)(j * X2), h - 17);

                if (j % val == 0 || lastF - LastIndex < 20)
                {
                    g.DrawString(WSI.ConverToString((j + LastIndex), 0), new Font("Microsoft Sans Serif", 8), new SolidBrush(System.Drawing.Color.Black), (float)(int)(j * X2) + 29, (float)(h - 13));
                    g.DrawLine(new Pen(Color.Black), 31 + (int)(j * X2), h - 23, 31 + (int)(j * X2), h - 17);
                }
            }



            g.DrawString("(HZ)", new Font("Microsoft Sans Serif", 7), new SolidBrush(System.Drawing.Color.Black), (float)(27 + (int)((j + 1) * X2)), (float)(h - 17));
            g.DrawString("Time:" + Convert.ToString(Timefrom) + " - " + Convert.ToString(TimeTo) + " (ms)", new Font("Microsoft Sans Serif", 7), new SolidBrush(System.Drawing.Color.Black), (float)(ww / 2), (float)5);



            int xx = 0;
            int dyy = 15;
            int power = 1;
            //-----------
            for (j = 0; j <= 25; j++)
            {
                // 26 grid levels 15 pixels apart, each labelled with the count it stands for
                // (j·15·mm); only the grey style draws full-width lines.
                xx = h - 17 - j * dyy;
                power = (int)(j * dyy * mm);
                g.DrawString(Convert.ToString(power), new Font("Microsoft Sans Serif", 8), new SolidBrush(System.Drawing.Color.Black), (float)2, (float)(xx - 3));

                if (FileBuffer.SimplePSTH == 0) g.DrawLine(new Pen(Color.Black), 29, xx, 1000, xx);
                else g.DrawLine(new Pen(Color.Black), 29, xx, 27, xx);
            }

            xx = h - 17 - 26 * dyy;
            g.DrawString("Power", new Font("Microsoft Sans Serif", 7), new SolidBrush(System.Drawing.Color.Black), (float)31, (float)xx);



            int LY = 0;
            int p = 0;
            Color lin = Color.Red;
            if (FileBuffer.SimplePSTH == 1) lin = Color.Black;


            // Draws a polyline: segment j runs from the value at count FreqFrom + j to the value
            // at the next count, with a 1-pixel mark at each start point.
            int Last = (int)(tempo[LastIndex] / mm);
            for (j = 0; j < lastF - LastIndex; j++)
            {
                p = (int)(tempo[j + LastIndex] / mm);
                int py = h - 20 - p;
                g.DrawLine(new Pen(lin), 31 + (int)(j * X2), h - 17 - Last, 31 + (int)(j * X2), h - 17 - Last + 1);
                g.DrawLine(new Pen(lin), 31 + (int)(j * X2), h - 17 - Last, 31 + (int)((j + 1) * X2), h - 17 - p);
                Last = p;
            }

        }
        /// <summary>
        /// Builds a histogram of intervals between matching samples within each trial in
        /// TrialFrom..TrialTo, over samples Timefrom·1000 up to TimeTo·1000. It then plots
        /// ISIFrom..ISITo as a scaled line with tick labels and grid levels.
        /// </summary>
        public void ISIRefresh(ref Bitmap b, ref SpikeFileBuffer FileBuffer)
        {
            int[,] basd = new int[9, 1000];

            int i, j;
            int h = b.Height;
            int ww = b.Width;


            int times = FileBuffer.RecoringTime;
            int bin = FileBuffer.BinSize;
            int point = FileBuffer.RecoringTime;


            Array.Resize(ref FileBuffer.ISI, 5000);
            for (i = 0; i < 5000; i++) FileBuffer.ISI[i] = 0;
            Graphics g;
            g = Graphics.FromImage(b);
            if (FileBuffer.SimplePSTH == 0) g.Clear(Color.FromArgb(128, 128, 128));
            else g.Clear(Color.White);


            long From1;
            long To1;
            long Over;
            int times1 = 1000;

            // The products are computed as long values; sample positions still index Data
            // directly, so TimeTo·1000 must not go past the row length.
            From1 = Timefrom * 1000L;
            To1 = TimeTo * 1000L;
            Over = To1 - From1;
            long LastTime = 0;
            long CTime = 0;
            long Time;

            for (j = FileBuffer.TrialFrom; j <= FileBuffer.TrialTo; j++)
            {
                LastTime = 0; // intervals stay within a trial (the previous trial's last spike would give a negative one)
                // The first spike of a trial is measured from sample 0, not from From1. For
                // example, a first spike at 2150 adds one to ISI[2150]; intervals of 5000 samples
                // or more are dropped.
                for (Time = From1; Time < To1; Time++)
                {
                    if ((FileBuffer.CurrentChannelNumber & FileBuffer.Data[j][Time]) > 0)
                    {

                        CTime = Time - LastTime;
                        LastTime = Time;

                        if (CTime < 5000) FileBuffer.ISI[(int)CTime]++;
                    }
                }
            }



            //--------------------------
            double XX;
            // ZZ ends as the tallest histogram value in ISIFrom..ISITo and sets the vertical
            // scale.
            double ZZ;
            ZZ = 0;
            XX = 1;
            double WW = 0;
            int LY = 0;
            for (i = ISIFrom; i <= ISITo; i++)
            {
                if (ZZ < FileBuffer.ISI[i])
                {
                    ZZ = FileBuffer.ISI[i];
                    LY = i;
                }
                if (FileBuffer.ISI[i] == 0) WW = i;
            }
            // XX is counts per pixel, so the tallest value reaches h − 30 pixels; it stays 1 for
            // an empty histogram.
            XX = (double)ZZ / (h - 30);
            if (XX == 0) XX = 1;
            double X1 = 900;


            // Spreads 900 pixels over ISITo − ISIFrom + 1 interval values; labels and ticks thin
            // out past 20 and 100 values, as in FrequencyRefresh.
            double X2 = X1 / (ISITo - ISIFrom + 1);
            if (X2 == 0) X2 = 1;


            g.DrawLine(new Pen(Color.Black), 29, h - 17, 1000, h - 17);
            g.DrawLine(new Pen(Color.Black), 29, 1, 29, h - 17);

            int val = (ISITo - ISIFrom + 1) / 20;
            int width = (ISITo - ISIFrom + 1) / 100;
            if (val == 0) val = 1;
            if (width == 0) width = 1;


            for (i = 0; i <= ISITo - ISIFrom + 1; i++)
            {

                if (i % width == 0 || (ISITo - ISIFrom) < 100) g.DrawLine(new Pen(Color.Black), 29 + (int)(i * X2), h - 17, 29 + (int)(i * X2), h - 12);
                if (i % val == 0 || (ISITo - ISIFrom) < 20) g.DrawString(WSI.ConverToString(i + ISIFrom, 0), new Font("Microsoft Sans Serif", 8), new SolidBrush(System.Drawing.Color.Black), (float)(int)(i * X2) + 28, (float)(h - 11));

            }

            int xx = 0;
            int dyy = 15;
            int power = 1;
            // 26 grid levels starting 34 pixels above the bottom edge, labelled (j + 1)·15·XX.
            for (j = 0; j <= 25; j++)
            {
                xx = h - 34 - j * dyy;//25
                power = (int)((j + 1) * dyy * XX);
                g.DrawString(Convert.ToString(power), new Font("Microsoft Sans Serif", 8), new SolidBrush(System.Drawing.Color.Black), 2, (float)(xx - 3));

                if (FileBuffer.SimplePSTH == 0) g.DrawLine(new Pen(Color.Black), 29, xx, 1000, xx);
                else g.DrawLine(new Pen(Color.Black), 29, xx, 27, xx);
            }




            int p = 0;

            // The range is widened only after the scale and ticks are set, so the change affects
            // the line loop alone.
            if (ISITo - ISIFrom == 0) ISITo = ISIFrom + 10;
            Color lin = Color.Red;
            if (FileBuffer.SimplePSTH == 1) lin = Color.Black;


            // Segment j joins ISI[ISIFrom + j] to ISI[ISIFrom + j + 1] and draws a 1-pixel mark at
            // its start.
            int Last = (int)(FileBuffer.ISI[ISIFrom] / XX);
            for (j = 0; j < ISITo - ISIFrom; j++)
            {
                p = (int)(FileBuffer.ISI[j + 1 + ISIFrom] / XX);
                int py = h - 20 - p;

                g.DrawLine(new Pen(lin), 29 + (int)(j * X2), h - 17 - Last, 29 + (int)(j * X2), h - 17 - Last + 1);
                g.DrawLine(new Pen(lin), 29 + (int)(j * X2), h - 17 - Last, 29 + (int)((j + 1) * X2), h - 17 - p);
                Last = p;
            }

        }

        /// <summary>
        /// Draws two grey axis lines from a fixed corner at x 90, 5 pixels above the bottom edge:
        /// one 50 pixels to the right and one up to y 10.
        /// </summary>
        private void DrawScale(ref Bitmap b)
        {
            int scaleX;
            int scaleY;
            double dscaley;
            double dscaleX;
            string Tmp1 = "";
            string Tmp2 = "";


            Graphics g = Graphics.FromImage(b);
            scaleY = b.Height - 5;
            scaleX = b.Width - 5;
            scaleX = 90;
            g.DrawLine(new Pen(Color.FromArgb(60, 60, 60), 1), scaleX, scaleY, scaleX + 50, scaleY);
            g.DrawLine(new Pen(Color.FromArgb(60, 60, 60), 1), scaleX, scaleY, scaleX, 10);
        }
        /// <summary>
        /// Uses the first SpanActivity PSTH bins as a baseline to set a threshold, computes
        /// statistics over bins BinFrom..BinTo, and searches for the first bin after the baseline
        /// that crosses the threshold. It then rewrites the result rows and needs psth to have run
        /// first.
        /// </summary>
        public void StandardAnalysis(ref SpikeFileBuffer FileBuffer)
        {
            int times = FileBuffer.PSTH.Length;
            int l = 10000;
            int w = 0;
            double Sum = 0;
            double Sum2 = 0;
            double s = 0;
            double ss = 0;
            double se = 0;
            double n = 0;
            double sd = 0;
            double p = 0;
            p = (double)FileBuffer.SpanActivity;

            // Keeps the baseline length between 1 and the number of whole bins; for example 5000
            // samples with BinSize 10 allow at most 500 bins.
            if (p > FileBuffer.RecoringTime / FileBuffer.BinSize)
            {
                p = FileBuffer.RecoringTime / FileBuffer.BinSize;
                FileBuffer.SpanActivity = (int)p;
            }
            if (p <= 0)
            {
                p = 1;
                FileBuffer.SpanActivity = 1;
            }
            int _i = 0;
            int mu;

            Sum = 0;
            Sum2 = 0;
            se = 0;
            ss = 0;
            mu = (int)p;

            for (_i = 0; _i < p; _i++)
            {
                s = (double)FileBuffer.PSTH[_i];
                Sum = Sum + s;
                Sum2 = Sum2 + s * s;
            }


            double aver;
            aver = 0;
            n = Sum / p;
            _i = 0;

            for (_i = 0; _i < p; _i++)
            {
                aver += Math.Pow((FileBuffer.PSTH[_i] - n), 2);
            }
            aver = Sum / p;

            // sd here is the square root of aver, which was just set to the baseline mean Sum / p.
            // With a mean of 4 spikes per bin, sd is 2, so with Dirction 0 the threshold is 4 +
            // 2·2 = 8.
            sd = Math.Pow(aver, 0.5);
            se = sd / (Math.Pow(p, 0.5));

            double temp;
            double temp2;
            temp = n + 2 * sd;
            temp2 = n - 2 * sd;
            if (FileBuffer.Dirction == 0)
                FileBuffer.Threshold = Math.Round(temp, 2);
            else
                FileBuffer.Threshold = Math.Round(temp2, 2);



            // The second pass covers BinFrom up to but not including BinTo and uses the sample
            // variance (Sum2 − Sum²/p)/(p − 1). For bins 3, 5 and 7 this gives Sum 15, Sum2 83 and
            // (83 − 75)/2 = 4, so sd is 2.
            p = (double)(FileBuffer.BinTo - FileBuffer.BinFrom);


            Sum = 0;
            Sum2 = 0;

            for (_i = FileBuffer.BinFrom; _i < FileBuffer.BinTo; _i++)
            {
                if (FileBuffer.PSTH[_i] > w) w = FileBuffer.PSTH[_i];
                if (FileBuffer.PSTH[_i] < l) l = FileBuffer.PSTH[_i];
                s = (double)FileBuffer.PSTH[_i];
                Sum = Sum + s;
                Sum2 = Sum2 + s * s;
            }

            // An empty bin range leaves Maximum 0 and Minimum at its starting value of 10000.
            FileBuffer.Maximum = w;
            FileBuffer.Minimum = l;

            n = (double)Sum;
            n /= p;
            aver = (Sum2 - (Sum * Sum / p)) / (p - 1.0);
            sd = Math.Pow(aver, 0.5);
            se = sd / (Math.Pow(p, 0.5));

            FileBuffer.SD = sd;
            // Mean spikes per bin divided by the number of loaded trials, not by the selected
            // trial range.
            FileBuffer.SpikeBin = n / FileBuffer.TrialNumbers;//average Spike/Bin

            int check = 0;
            int pass = 0;
            if (FileBuffer.Dirction == 0)
            {
                // Upward search from bin SpanActivity up to and including BinTo. _i has already
                // moved past the hit when the loop ends, so a first crossing at bin 53 with mu 50
                // gives Latency 4.
                for (_i = mu; _i <= FileBuffer.BinTo && pass == 0; ++_i)
                {
                    if (FileBuffer.PSTH[_i] > FileBuffer.Threshold) pass = 1;
                }
                if (pass == 1)
                {
                    FileBuffer.Latency = (double)(_i - mu);
                    check = 1;
                }
                pass = 0;
            }
            else
            {
                // Downward search stops before BinTo and computes Latency the same way.
                for (_i = mu; _i < FileBuffer.BinTo && pass == 0; ++_i)
                {
                    if (FileBuffer.PSTH[_i] < FileBuffer.Threshold) pass = 1;
                }
                if (pass == 1)
                {
                    FileBuffer.Latency = (double)(_i - mu);
                    check = 1;

                }
            }

            // Without a crossing, Latency keeps its previous value and is stored with display mode
            // 2.
            if (check == 1)
                FileBuffer.Latency = Math.Round(FileBuffer.Latency, 2);



            int S = 0;
            // Header rows use display mode 0 and save flag 0; numeric results use display mode 1
            // and save flag 1.
            TakeResult(ref S, 0, 0, "Recorded Parameters:", "", 0);
            TakeResult(ref S, ((double)FileBuffer.TrialPeriod), 1, "  \r\n    Trial period(ms): ", "Trial period(ms)", 0);
            TakeResult(ref S, ((double)FileBuffer.RecoringTime), 1, "  \r\n    Recording Time(ms): ", "Recording Time(ms)", 0);
            TakeResult(ref S, ((double)FileBuffer.TrialNumbers), 1, "  \r\n    Trial Numbers: ", "Trial Numbers", 0);
            TakeResult(ref S, 0, 0, "\r\nStandard PSTH Analysis:", "", 0);
            TakeResult(ref S, (double)FileBuffer.SD, 1, "  \r\n   Standard Dev.: ", "Standard Dev.", 1);

            FileBuffer.TotalSpikeCount = 0;

            // CountSpikes takes BinFrom and BinTo as sample positions in each trial's Data row.
            for (_i = FileBuffer.TrialFrom; _i <= FileBuffer.TrialTo; _i++)
            {
                FileBuffer.TotalSpikeCount += CountSpikes(FileBuffer.CurrentChannelNumber, _i, FileBuffer.BinFrom, FileBuffer.BinTo);
            }

            TakeResult(ref S, (double)FileBuffer.TotalSpikeCount, 1, "  \r\n   Total Spike: ", "Total Spike", 1);
            TakeResult(ref S, (double)FileBuffer.SpikeBin, 1, "  \r\n   Avrage Spike/Bin: ", "Avrage Spike/Bin", 1);
            // Spikes per bin are scaled by 1000 / BinSize; for example 0.5 per bin with BinSize 10
            // gives 50.
            TakeResult(ref S, (double)FileBuffer.SpikeBin * 1000 / FileBuffer.BinSize, 1, "  \r\n   Avrage Spike/Sec: ", "Avrage Spike/Sec", 1);

            if (check == 1)
                TakeResult(ref S, (double)FileBuffer.Latency, 1, "  \r\n   latency (Bin): ", "latency", 1);
            else
                TakeResult(ref S, (double)FileBuffer.Latency, 2, "  \r\n   latency (Bin): ", "latency", 1);

            TakeResult(ref S, Math.Round((double)FileBuffer.Threshold, 2), 1, "  \r\n   Threshold: ", "Threshold", 1);
            TakeResult(ref S, (double)FileBuffer.Minimum, 1, "  \r\n   Minimum  Spike/Bin: ", "Minimum  Spike/Bin", 1);
            TakeResult(ref S, (double)FileBuffer.Maximum, 1, "  \r\n   Maximum  Spike/Bin: ", "Maximum  Spike/Bin", 1);

            PSTHResultNumbers = S;
        }
        /// <summary>
        /// Counts samples from BinFrom up to BinTo − 1 in one trial of the class field FileBuffer
        /// that share a bit with ChannelNumber; returns 0 when BinTo ≤ BinFrom.
        /// </summary>
        public int CountSpikes(int ChannelNumber, int TrialNumber, int BinFrom, int BinTo)
        {
            int j = 0;
            for (int i = BinFrom; i < BinTo; i++)
            {
                if ((ChannelNumber & FileBuffer.Data[TrialNumber][i]) > 0) j++;
            }
            return j;
        }
        /// <summary>
        /// T0 is the stimulus position in samples. Spikes are counted in fixed windows after it
        /// (0–20, 20–90, 90–300, 300–800 and 0–800), and a latency is found from buf against a
        /// threshold built from the samples before T0.
        /// </summary>
        public void SpinalAnalysis(ref SpikeFileBuffer FileBuffer, int T0)
        {
            int[] TRange = new int[30];

            //-----------
            TRange[0] = T0;
            // The full window runs 800 samples after T0; the four windows below split it at 20, 90
            // and 300.
            TRange[1] = T0 + 800; 
            //------------

            TRange[2] = T0;
            TRange[3] = T0 + 20;
            TRange[4] = T0 + 20;
            TRange[5] = T0 + 90;
            TRange[6] = T0 + 90;
            TRange[7] = T0 + 300;
            TRange[8] = T0 + 300;
            TRange[9] = T0 + 800;


            /////////////////////////////////////////////////////////////////////////
            // Electrical stimuli Latency Analysis
            //
            ////////////////////////////////////////////////////////////////////////
            int _i = 0;
            // The baseline statistics use buf, so they reflect the trials and mask of the last
            // load or psth call.
            double Sum = 0;
            double Sum2 = 0;
            double s = 0;
            double ss = 0;
            double se = 0;
            double n = 0;
            double sd = 0;
            double p = 0;
            double aver;

            p = (double)TRange[0];
            Sum = 0;
            Sum2 = 0;
            se = 0;
            ss = 0;

            for (_i = 0; _i < p; _i++)
            {
                s = (double)FileBuffer.buf[_i];
                Sum = Sum + s;
                Sum2 = Sum2 + s * s;
            }

            n = (double)Sum;
            n /= p;
            // Sample variance over the T0 baseline samples. With T0 = 1 the result is 0/0, or NaN,
            // and every comparison with the NaN threshold fails, so the latency ends as 0.
            aver = (Sum2 - (Sum * Sum / p)) / (p - 1.0);
            sd = Math.Pow(aver, 0.5);
            se = sd / (Math.Pow(p, 0.5));
            double Threshold = (double)(n + 2 * sd);

            int check;
            check = 0;
            // A hit needs two adjacent samples at or above the threshold. _i is already past the
            // hit when reported, so a hit at T0 + 7 gives a latency of 8.
            for (_i = TRange[0]; _i < TRange[1] && check == 0; _i++)
            {
                if (FileBuffer.buf[_i] >= Threshold && FileBuffer.buf[_i + 1] >= Threshold)
                    check = 1;
            }
            if (check == 1)
                FileBuffer.ElecStimLatency = (int)(_i - TRange[0]);
            else
                FileBuffer.ElecStimLatency = 0;


            /////////////////////////////////////////////////////////////////////////
            // Spk  Recording
            //
            ////////////////////////////////////////////////////////////////////////

            check = 0;

            int d;
            // The input count d comes from trial 0 only, over the 90–800 window.
            d = CountSpikes(FileBuffer.CurrentChannelNumber, 0, TRange[0] + 90, TRange[0] + 800);
            //-----------------------------------------
            FileBuffer.TotalCFiberSpikeCount = 0;
            FileBuffer.TotalSpikeCount = 0;
            FileBuffer.ABetaSpikeCount = 0;
            FileBuffer.ADeltaSpikeCount = 0;
            FileBuffer.CFiberSpikeCount = 0;
            FileBuffer.PostDischargeSpikeCount = 0;
            // Fiber counts are summed over every loaded trial, not over TrialFrom..TrialTo.
            for (_i = 0; _i < FileBuffer.TrialNumbers; _i++)
            {
                FileBuffer.TotalCFiberSpikeCount += CountSpikes(FileBuffer.CurrentChannelNumber, _i, TRange[0] + 90, TRange[1]);
                FileBuffer.TotalSpikeCount += CountSpikes(FileBuffer.CurrentChannelNumber, _i, TRange[0], TRange[1]);


                FileBuffer.ABetaSpikeCount += CountSpikes(FileBuffer.CurrentChannelNumber, _i, TRange[2], TRange[3]);
                FileBuffer.ADeltaSpikeCount += CountSpikes(FileBuffer.CurrentChannelNumber, _i, TRange[4], TRange[5]);
                FileBuffer.CFiberSpikeCount += CountSpikes(FileBuffer.CurrentChannelNumber, _i, TRange[6], TRange[7]);
                FileBuffer.PostDischargeSpikeCount += CountSpikes(FileBuffer.CurrentChannelNumber, _i, TRange[8], TRange[9]);



            }
            FileBuffer.InputSpikeCount = d;


            // Later-window spikes above trial 0's level. For example, three trials with 10, 14 and
            // 18 spikes in the 90–800 window give 42 − 10·3 = 12.
            FileBuffer.WindUp = FileBuffer.TotalCFiberSpikeCount - (d * FileBuffer.TrialNumbers);




            int S = 0;
            TakeResult(ref S, 0, 0, "Recorded Parameters:", "", 0);
            TakeResult(ref S, ((double)FileBuffer.TrialPeriod), 1, "  \r\n    Trial period(ms): ", "Trial period(ms)", 0);
            TakeResult(ref S, ((double)FileBuffer.RecoringTime), 1, "  \r\n    Recording Time(ms): ", "Recording Time(ms)", 0);
            TakeResult(ref S, ((double)FileBuffer.TrialNumbers), 1, "  \r\n    Trial Numbers: ", "Trial Numbers", 0);
            TakeResult(ref S, 0, 0, "\r\nSpinal PSTH Analysis:", "", 0);
            TakeResult(ref S, (double)FileBuffer.ElecStimLatency, 1, "\r\n   Latency: ", "Latency", 1);



            TakeResult(ref S, (double)FileBuffer.TotalSpikeCount, 1, "\r\n    Total spike count(0ms - 800ms): ", "Total spike count(0ms - 800ms)", 1);
            TakeResult(ref S, (double)FileBuffer.ABetaSpikeCount, 1, "\r\n    A.Beta spike count(0ms - 20ms): ", "A.Beta spike count", 1);
            TakeResult(ref S, (double)FileBuffer.ADeltaSpikeCount, 1, "\r\n    A.Delta spike count(20ms - 90ms): ", "A.Delta spike count", 1);
            TakeResult(ref S, (double)FileBuffer.CFiberSpikeCount, 1, "\r\n    C Fiber spike count(90ms - 300ms): ", "C Fiber spike count", 1);
            TakeResult(ref S, (double)FileBuffer.PostDischargeSpikeCount, 1, "\r\n    Post-Discharge spike count(300ms - 800ms): ", "Post-Discharge spike count(300ms - 800ms)", 1);
            TakeResult(ref S, (double)FileBuffer.InputSpikeCount, 1, "\r\n    Input spike count: ", "Input spike count", 1);

            TakeResult(ref S, (double)FileBuffer.TotalCFiberSpikeCount, 1, "\r\n    Total C Fiber spike count(90ms - 800ms): ", "Total C Fiber spike count(90ms - 800ms)", 1);
            TakeResult(ref S, (double)FileBuffer.WindUp, 1, "\r\n    Wind Up: ", "Wind Up", 1);
            
            TakeResult(ref S, 0, 0, "\r\n  Each Trial C Fiber Spike Counts:\r\n", "", 0);

            // SpikeCount is refilled with each trial's 90–800 count; the first row has no
            // separator and later rows start with a comma, so the rows display as one
            // comma-separated list.
            Array.Resize(ref FileBuffer.SpikeCount, FileBuffer.TrialNumbers + 1);
            for (_i = 0; _i < FileBuffer.TrialNumbers; _i++)
            {
                FileBuffer.SpikeCount[_i] = CountSpikes(FileBuffer.CurrentChannelNumber, _i, TRange[0] + 90, TRange[0]+800);
                if (_i == 0) TakeResult(ref S, (double)FileBuffer.SpikeCount[_i], 1, "", "Trial" + Convert.ToString(_i + 1), 1);
                else TakeResult(ref S, (double)FileBuffer.SpikeCount[_i], 1, ",", "Trial" + Convert.ToString(_i + 1), 1);
            }

            PSTHResultNumbers = S;
        }
        /// <summary>
        /// Writes one row at index n and advances n; when the table is full the row is dropped and
        /// n stays the same.
        /// </summary>
        public void TakeResult(ref int n, double Data, int DataShowMode, string Text, string SaveText, int SaveMode)
        {
            if (n < PSTHResult.Length)
            {
                PSTHResult[n].Text = Text;
                PSTHResult[n].Data = Data;
                PSTHResult[n].SaveText = SaveText;
                PSTHResult[n].Save = SaveMode;
                PSTHResult[n].Show = DataShowMode;
                n = n + 1;
            }
        }
        /// <summary>
        /// Sums T1 consecutive PSTH bins for each event, starting at bin T0 and repeating every T2
        /// bins, with T2 of 0 treated as 1. It needs psth to have run first.
        /// </summary>
        public void MultiEventAnalysis(ref SpikeFileBuffer FileBuffer, int T0, int T1, int T2)
        {
            int[] bin = new int[1000];


            int[] list = new int[30];





            list[0] = T0;
            list[1] = T1;
            list[2] = T2;

            list[3] = FileBuffer.RecoringTime / FileBuffer.BinSize;
            if (list[2] == 0) list[2] = 1;
            int times = 0;
            int i;
            // Number of events that start inside the binned recording. With 5000 samples, BinSize
            // 10, T0 20 and T2 60, this is (500 − 20)/60 = 8. A T0 beyond the last bin gives a
            // negative count, and Array.Resize then throws ArgumentOutOfRangeException.
            int j = (list[3] - list[0]) / list[2];

            Array.Resize(ref FileBuffer.SingleTrialSpikeCounts, j);
            for (i = 0; i < j; i++)
            {
                FileBuffer.SingleTrialSpikeCounts[i] = 0;
            }



            int X = 0;
            i = 0;
            for (i = 0; i < j; i++)
            {
                for (times = 0; times < list[1]; times++)
                {
                    // Event i covers bins T0 + i·T2 to T0 + i·T2 + T1 − 1; bins past the end of
                    // PSTH are skipped.
                    X = times + i * list[2] + list[0];

                    if (X < FileBuffer.PSTH.Length)
                        FileBuffer.SingleTrialSpikeCounts[i] += FileBuffer.PSTH[X];
                }
            }






            int k = 0;
            TakeResult(ref k, 0, 0, "Recorded Parameters:", "", 0);
            TakeResult(ref k, ((double)FileBuffer.TrialPeriod), 1, "  \r\n    Trial period(ms): ", "Trial period(ms)", 0);
            TakeResult(ref k, ((double)FileBuffer.RecoringTime), 1, "  \r\n    Recording Time(ms): ", "Recording Time(ms)", 0);
            TakeResult(ref k, ((double)FileBuffer.TrialNumbers), 1, "  \r\n    Trial Numbers: ", "Trial Numbers", 0);
            TakeResult(ref k, 0, 0, "\r\nMultiEvent PSTH Analysis: \r\n Spike Count ", "", 0);


            string xx = "";
            // Rows are named N1, N2 and so on, and are joined by commas in the same way as the
            // per-trial rows in SpinalAnalysis.
            for (i = 0; i < FileBuffer.SingleTrialSpikeCounts.Length; i++)
            {
                xx = "N" + Convert.ToString(i + 1);
                if (i == 0) TakeResult(ref k, (double)FileBuffer.SingleTrialSpikeCounts[i], 1, "", xx, 1);
                else
                {
                    TakeResult(ref k, (double)FileBuffer.SingleTrialSpikeCounts[i], 1, ",", xx, 1);


                }
            }

            PSTHResultNumbers = k;


        }





    }
}
