/*
 * Builds, draws and reports spike histograms from one SpikeFileBuffer that every method takes by
 * ref and updates in place. The caller fills buf, RecoringTime, BinSize and the per-trial counts.
 * psth then bins buf into PSTH, which DrawPSTH renders onto a bitmap and
 * NaturalStimulationAnalysis sums in sliding windows, so psth has to run before those two.
 * ElectricalStimulationAnalysis reads buf and the per-trial counts directly, writes band counts,
 * latency and wind-up back into the buffer, and returns a text report.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Experiment
{
    public class WSI
    {
        /// <summary>
        /// State shared by the analysis methods: the caller supplies the raw counts and recording
        /// settings, and the methods write the histogram, band counts and window counts back into
        /// the same value.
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
            public byte[] Enable;
            public int BinSize;
            /// <summary>
            /// Raw counts per time step; psth sums BinSize consecutive entries, and the electrical
            /// analysis reads indices 0 through 999 directly.
            /// </summary>
            public int[] buf;
            public int[] PSTH;
            /// <summary>
            /// Pixels per count: DrawPSTH multiplies each bin by it for bar height and divides by
            /// it for the axis labels.
            /// </summary>
            public double Scale;
            /// <summary>
            /// First PSTH index drawn at the left edge of the plot.
            /// </summary>
            public int BinFrom;
            public int BinTo;
            public int SpanActivity;
            public double SD;
            public double SpikeBin;
            public double Latency;
            public double Threshold;
            public double BinScale;
            /// <summary>
            /// 0 selects grey background, red bars and all grid lines; any other value selects
            /// black bars on white with only the baseline line.
            /// </summary>
            public int SimplePSTH;
            public int Minimum;
            public int Maximum;
            public int EventNumbers;
            public string[] EventStr;

            /// <summary>
            /// ///electrical parameter
            /// </summary>
            public int[] SpikeCount;
            /// <summary>
            /// Only printed by ElectricalStimulationAnalysis; it is not computed there.
            /// </summary>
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
            /// Natural stimulation parameters
            /// </summary>
            public int[] NaturalStimulationAnalysisSpikeCounts;

        }


        /// <summary>
        /// Truncates toward zero instead of rounding: 3.14159 with digit 2 gives 314.159, cast to
        /// 314, then 3.14; -1.239 gives -1.23.
        /// </summary>
        public static string ConverToString(double n, int digit)
        {
            double m = Math.Pow((double)10, (double)digit);
            double g = n * m;
            int k = (int)g;
            g = k / m;
            return g.ToString();
        }


        ///Peri-Stimulus Time Histogram////////////////////////////
        ///
        public static void psth(ref WSI.SpikeFileBuffer FileBuffer)
        {
            int i, j;

            int total = FileBuffer.RecoringTime;
            int bin = FileBuffer.BinSize;
            int length = total;
            // Array.Resize keeps existing elements, so the next loop zeroes them before the +=
            // accumulation; the array is one longer than RecoringTime.
            Array.Resize<int>(ref FileBuffer.PSTH ,length+1);
            for (i = 0; i < length + 1; i++) FileBuffer.PSTH[i] = 0;

            // Only whole bins are filled: RecoringTime 1000 and BinSize 10 fill PSTH[0..99] and
            // leave the rest zero. BinSize 0 throws DivideByZeroException, and buf must hold at
            // least (total/bin)*bin entries.
            for (i = 0; i < total / bin; i++)
            {
                for (j = 0; j < bin; j++)
                {
                    FileBuffer.PSTH[i] += FileBuffer.buf[i * (bin) + j];
                }
            }

        }

        /// ///DrawPSTH///////
        /// 
        public static void DrawPSTH(ref Bitmap b, ref WSI.SpikeFileBuffer FileBuffer)
        {
            Graphics g = Graphics.FromImage(b);
            Pen redPen = new Pen(Color.Red);
            Pen blackPen = new Pen(Color.Black);
            Pen yellowPen = new Pen(Color.Yellow);
            Font labelFont = new Font("Microsoft Sans Serif", 10);
            SolidBrush labelBrush = new SolidBrush(Color.FromArgb(0, 0, 0));
            int length = FileBuffer.PSTH.Length;
            // The baseline sits at y = d - 20, leaving the bottom strip for time labels; each bin
            // is a one-pixel bar starting at x = 50.
            int d=b.Height-5;
            if (FileBuffer.SimplePSTH == 0)
            {
                g.Clear(Color.FromArgb(128, 128, 128));
                for (int i = 0; i < b.Width && i < (length - FileBuffer.BinFrom); i++)
                {
                    g.DrawLine(redPen, i + 50, d - 20, i + 50, d - 20 -  (float)FileBuffer.PSTH[i + FileBuffer.BinFrom] * (float)FileBuffer.Scale);
                }
                // i counts tenths of a pixel with step d - 15, so a 205-pixel bitmap (d = 200)
                // gives 11 lines about 18 pixels apart; each label is the height divided by Scale,
                // the count that a bar that tall stands for.
                for (int i = 0; i < d*10; i+=d+5-20)
                {
                    g.DrawLine(blackPen, 49, d - i / 10 + 1 - 20, 1000, d - i / 10 + 1 - 20);
                    g.DrawString(ConverToString(i * 0.1 / (double)FileBuffer.Scale, 2), labelFont, labelBrush, 5, d - i / 10 - 30);
                }

                g.DrawLine(blackPen, 49, 0, 49, d - 20);
                // Ten ticks every 100 pixels, that is every 100 bins, labelled BinSize times bin
                // index over 1000: BinSize 10 and BinFrom 0 label the second tick "1". Only the
                // first tick carries the "S" suffix.
                for (int i = 0; i < 10; i++)
                {
                    g.DrawLine(yellowPen, 50 + 100 * i, d -18, 50 + 100 * i,  d  -15);
                    if (i == 0) g.DrawString(ConverToString((double)(FileBuffer.BinSize) * (double)(FileBuffer.BinFrom + 100 * i) / 1000.0, 3) + "S", labelFont, labelBrush, i * 100 + 50, d -14);
                    else g.DrawString(ConverToString((double)(FileBuffer.BinSize) * (double)(FileBuffer.BinFrom + 100 * i) / 1000.0, 3), labelFont, labelBrush, i * 100 + 50, d - 14);
                }

            }
            else {

                g.Clear(Color.FromArgb(255, 255, 255));
                for (int i = 0; i < b.Width && i < (length - FileBuffer.BinFrom); i++)
                {
                    g.DrawLine(blackPen, i + 50, d - 20, i + 50, d-20 - (float)FileBuffer.PSTH[i + FileBuffer.BinFrom] * (float)FileBuffer.Scale);
                }
                for (int i = 0; i < d*10; i += d+5-20)
                {
                    // In this style only the baseline gets a line, while every step keeps its
                    // label.
                    if (i == 0) g.DrawLine(blackPen, 49, d - i / 10 + 1 - 20, 1000, d - i / 10 + 1 - 20);
                    g.DrawString(ConverToString(i * 0.1 / (double)FileBuffer.Scale, 2), labelFont, labelBrush, 5, d - i / 10-30);
                }

                g.DrawLine(blackPen, 49, 0, 49, d - 20);

                for (int i = 0; i < 10; i++)
                {
                    g.DrawLine(yellowPen, 50 + 100 * i, d - 18, 50 + 100 * i, d - 15);
                    if (i == 0) g.DrawString(ConverToString((double)(FileBuffer.BinSize) * (double)(FileBuffer.BinFrom + 100 * i) / 1000.0, 3) + "S", labelFont, labelBrush, i * 100 + 50, d - 14);
                    else g.DrawString(ConverToString((double)(FileBuffer.BinSize) * (double)(FileBuffer.BinFrom + 100 * i) / 1000.0, 3), labelFont, labelBrush, i * 100 + 50, d - 14);
                }
            }
            // The GDI objects created above are released here; the passed bitmap is not disposed.
            labelBrush.Dispose();
            labelFont.Dispose();
            yellowPen.Dispose();
            blackPen.Dispose();
            redPen.Dispose();
            g.Dispose();
        }



        public static string ElectricalStimulationAnalysis(ref WSI.SpikeFileBuffer FileBuffer)
        {
            string Message;

            int[] SpikeCount = new int[30];
            int[] BandBoundry = new int[30];
            // Index pairs: 0–1 bound the latency search (200–799), and pairs 2–3, 4–5, 6–7 and 8–9
            // bound the bands 200–219, 220–289, 290–499 and 500–999 summed into SpikeCount[1..4].
            BandBoundry[0] = 200;
            BandBoundry[1] = 800;
            BandBoundry[2] = 200;
            BandBoundry[3] = 220;
            BandBoundry[4] = 220;
            BandBoundry[5] = 290;
            BandBoundry[6] = 290;
            BandBoundry[7] = 500;
            BandBoundry[8] = 500;
            BandBoundry[9] = 1000;



            int i, j;
            double denominator, Ex, Ex2, denm, mean, var, sem;
            // Entries 0 to 199 of buf serve as the baseline.
            int total = BandBoundry[0];

            //==statistic
            Ex = 0; Ex2 = 0; denm = 0;
            sem = 0;
            for (i = 0; i < total; i++)
            {
                denm = FileBuffer.buf[i];
                Ex += (double)denm;
                Ex2 += ((double)denm * (double)denm);
            }
            mean = Ex;
            mean = mean / (double)total;
            // Sample variance as (Σx² − (Σx)²/n)/(n − 1); the threshold below is the baseline mean
            // plus two standard deviations.
            var = (Ex2 - (Ex * Ex / (double)total)) / (double)(total - 1);
            sem = Math.Pow(var, 0.5);
            sem = sem / Math.Pow(total, 0.5);

            denominator = (double)mean + 2 * Math.Pow(var, 0.5);

            //======Latency
            int hasLatency = 0;

            // i is incremented once more after the flag is set, so a first pair at 230 and 231
            // ends with i = 231 and latency 31. With no such pair, i reaches 800 and latency is
            // 600; buf[i + 1] is read up to index 800.
            for (i = BandBoundry[0]; i < BandBoundry[1] && hasLatency == 0; i++)
            {
                if ((double)FileBuffer.buf[i] >= denominator && (double)FileBuffer.buf[i + 1] >= denominator) hasLatency = 1;
            }
            SpikeCount[0] = i - BandBoundry[0];

            //====== non-latency
            hasLatency = 0;
            for (j = 1; j < 5; j++)
            {
                SpikeCount[j] = 0;
                for (i = BandBoundry[j * 2]; i < BandBoundry[j * 2 + 1]; i++)
                {
                    SpikeCount[j] += (int)FileBuffer.buf[i];
                }
            }


            // Sums the caller's per-trial counts; SpikeCount needs at least TrialNumbers entries
            // and at least one, since SpikeCount[0] is read below.
            FileBuffer.TotalCFiberSpikeCount = 0;
            for (i = 0; i < FileBuffer.TrialNumbers; i++)
            {
                FileBuffer.TotalCFiberSpikeCount = FileBuffer.TotalCFiberSpikeCount + FileBuffer.SpikeCount[i];
            }
            FileBuffer.ABetaSpikeCount = SpikeCount[1];
            FileBuffer.ADeltaSpikeCount = SpikeCount[2];
            FileBuffer.CFiberSpikeCount = SpikeCount[3];
            FileBuffer.PostDischargeSpikeCount = SpikeCount[4];
            FileBuffer.ElecStimLatency = SpikeCount[0];
            FileBuffer.InputSpikeCount = FileBuffer.SpikeCount[0] * FileBuffer.TrialNumbers;
            // Wind-up is the excess over TrialNumbers copies of the first trial: counts 3, 5, 8
            // give total 16, input 9 and wind-up 7.
            FileBuffer.WindUp = FileBuffer.TotalCFiberSpikeCount - FileBuffer.SpikeCount[0] * FileBuffer.TrialNumbers;

            Message =
                  "Recorded Parameters:\r\n"
                + "    Trial Period:" + Convert.ToString(FileBuffer.TrialPeriod) + "ms\r\n"
                + "    Recording Time:" + Convert.ToString(FileBuffer.RecoringTime) + "ms\r\n"
                + "    Trial Numbers:" + Convert.ToString(FileBuffer.TrialNumbers) + "\r\n"
                + "Electrical Stimulation Analysis:\r\n"
                + "    Latency= " + Convert.ToString(FileBuffer.ElecStimLatency) + "ms\r\n"
                + "    Total spike count(200ms - 1000ms)= " + Convert.ToString(FileBuffer.TotalSpikeCount) + "\r\n"
                + "    A.Beta spike count=" + Convert.ToString(SpikeCount[1]) + "\r\n"
                + "    A.Delta spike count= " + Convert.ToString(SpikeCount[2]) + "\r\n"
                + "    C Fiber spike count=" + Convert.ToString(SpikeCount[3]) + "\r\n"
                + "    Post-Discharge spike count= " + Convert.ToString(SpikeCount[4]) + "\r\n"
                + "    Input spike count= " + Convert.ToString(FileBuffer.InputSpikeCount) + "ms\r\n"
                + "    Total C Fiber spike count(290ms - 1000ms)= " + Convert.ToString(FileBuffer.CFiberSpikeCount) + "\r\n"
                + "    Wind Up= " + Convert.ToString(FileBuffer.WindUp) + "\r\n"
                + "    Each trial spike count=";
            // Every trial count is followed by a comma, the last one included.
            for (j = 0; j < FileBuffer.TrialNumbers; j++)
            {
                Message = Message + Convert.ToString(FileBuffer.SpikeCount[j]) + ",";
            }





            return Message;
        }

        /// <summary>
        /// T0 is the first PSTH index, T1 the window width and T2 the step between window starts.
        /// </summary>
        public static string NaturalStimulationAnalysis(ref WSI.SpikeFileBuffer FileBuffer, int T0, int T1, int T2)
        {


            string Message;
            int[] SpikeCount = new int[1000];
            int[] BandBoundry = new int[30];
            BandBoundry[0] = T0;
            BandBoundry[1] = T1;
            BandBoundry[2] = T2;
            BandBoundry[3] = FileBuffer.RecoringTime / 1000;
            int i, j;
            // Integer division: RecoringTime 60000, T0 10 and T2 10 give n = 5, and with T1 5
            // window 4 sums PSTH[50..54]. T2 0 throws DivideByZeroException, and PSTH must reach
            // index T0 + (n − 1)·T2 + T1 − 1.
            int n = (BandBoundry[3] - BandBoundry[0]) / BandBoundry[2];
            Array.Resize<int>(ref FileBuffer.NaturalStimulationAnalysisSpikeCounts,n);
           
            // Array.Resize keeps earlier counts, so they are zeroed before accumulating.
            for (i = 0; i < n; i++)
            {
                FileBuffer.NaturalStimulationAnalysisSpikeCounts[i] = 0;
            }

            for (i = 0; i < n; i++)
            {
                for (j = 0; j < BandBoundry[1]; j++)
                    FileBuffer.NaturalStimulationAnalysisSpikeCounts[i] += FileBuffer.PSTH[j + i * BandBoundry[2] + BandBoundry[0]];
            }
            Message =
                   "Recorded Parameters:\r\n"
                 + "    Trial Period:" + Convert.ToString(FileBuffer.TrialPeriod) + "ms\r\n"
                 + "    Recording Time:" + Convert.ToString(FileBuffer.RecoringTime) + "ms\r\n"
                 + "    Trial Numbers:" + Convert.ToString(FileBuffer.TrialNumbers) + "\r\n"
                 + "Natural Stimulation Analysis:\r\n"
                 + "    Spike counts=";
                 for (j = 0; j < FileBuffer.NaturalStimulationAnalysisSpikeCounts.Length; j++)
                 {
                       Message = Message + Convert.ToString(FileBuffer.NaturalStimulationAnalysisSpikeCounts[j]) + ","; 
                 }

        
            return Message;
        }

    }
}
