/*
 * Draws a QEEG head map from live decoded samples. ThreadFunction mixes every channel into a ring
 * buffer holding FFTtime seconds of samples. Whenever the returned FIFO position is a multiple of
 * 200, BandValues turns each buffer into a band amplitude in QEEGPoints.Value. Clear(true) then
 * colours the head from those values at the electrode positions that SetEEGPointsOnHead places,
 * and Refresh shows the bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using eBridge;

namespace calbeRel
{
    /// <summary>
    /// Band amplitude of each electrode of the panel's data stream (one per channel, in the
    /// head-map order of SetEEGPointsOnHead).
    /// </summary>
    public class EEGPoints
    {
        public double[] Value;
        public EEGPoints(int numberOfPoints)
        {
            Value = new double[numberOfPoints];
        }
    }

    /// <summary>
    /// QEEG head map: every 200 samples the band amplitude of each channel over the last Window
    /// Time is computed and the head is coloured by Gaussian-weighted interpolation between the
    /// electrodes (blue low, red high).
    /// </summary>
    public class Panel_QEEG : SBPanel
    {
        /// <summary>
        /// Init must parse the JSON before AddVariable builds the settings from it, and Clear then
        /// draws the first frame.
        /// </summary>
        public Panel_QEEG(Form form, Form form2, JObject JData)
        {
            form1 = form;
            PanelData = JData;
            ObjectType = PanelData.GetValue("Type").ToString();
            QEEGPoints = new EEGPoints(numberOfERPEEGPoints);
            Init(PanelData);
            AddVariable();
            Clear();
            Refresh();
        }

        public override void Refresh()
        {
            ShowImage(PicBox, BMP);
        }

        public override void ThreadFunction()
        {
            // The buffer length is FFTtime times the sample rate, at least 1; for example, 2 s at
            // 250 Hz gives 500 samples.
            int N = Math.Max(1, (int)(FFTtime * eBridgeDAQ.eBridgeProperties.sampleRate));
            double[][] history = new double[DataMixer1.Length][];
            for (int ch = 0; ch < history.Length; ch++) history[ch] = new double[N];
            int pos = 0;
            while (eBridgeDAQ.DaqIsClosed == 0)
            {
                int n = eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber, 10, 1);
                for (int ch = 0; ch < history.Length; ch++)
                    history[ch][pos] = DataMixer1[ch].Mix(n, Invert);
                // Advancing after the write leaves pos on the oldest sample, which BandValues
                // treats as t = 0.
                pos = (pos + 1) % N;
                if (n % 200 == 0)
                {
                    BandValues(history, pos);
                    // This calls Clear(true) directly because Clear() does nothing while a play is
                    // running.
                    Clear(true);
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Amplitude summed over the bins StartBand..StopBand (1 Hz each) of every channel's last
        /// Window Time of samples (history[ch], oldest at pos).
        /// </summary>
        public void BandValues(double[][] history, int pos)
        {
            double w = 2 * Math.PI / eBridgeDAQ.eBridgeProperties.sampleRate;
            for (int ch = 0; ch < history.Length && ch < QEEGPoints.Value.Length; ch++)
            {
                int N = history[ch].Length;
                double sum = 0;
                for (int k = StartBand; k <= StopBand; k++)
                {
                    double re = 0, im = 0;
                    for (int t = 0; t < N; t++)
                    {
                        // Starting the read at pos keeps the samples in time order across the ring
                        // buffer's wrap.
                        double x = history[ch][(pos + t) % N];
                        re += Math.Cos(w * k * t) * x;
                        im += Math.Sin(w * k * t) * x;
                    }
                    // The DC bin counts once and every other bin twice, giving a one-sided
                    // amplitude. For example, a 10 Hz sine of amplitude A over whole cycles gives
                    // a magnitude of about A·N/2, so the bin adds A.
                    sum += (k == 0 ? 1 : 2) * Math.Sqrt(re * re + im * im) / N;
                }
                QEEGPoints.Value[ch] = sum * eBridgeDAQ.eBridgeProperties.voltageScale;
            }
        }

        public override void Clear()
        {
            if (!BioFeedback.RunningPlay)
                Clear(true);
        }

        public override void Clear(bool IsThreadSender)
        {
            Graph.Clear(Color.Black);
            Graph.FillEllipse(new SolidBrush(faceColor), 0.05F * Width - 3, 0.05F * Height - 3, 0.9F * Width + 6, 0.95F * Height);
            // Places erpPoint X/Y for the electrodes; the map is drawn under the labels again.
            SetEEGPointsOnHead();
            // Only channels that have both a mixer and a value slot take part.
            int count = Math.Min(DataMixer1.Length, QEEGPoints.Value.Length);
            if (count > 0)
            {
                // Starting max at a tiny positive value keeps the normalisation from dividing by
                // zero when every value is 0.
                double max = 1e-12;
                for (int i = 0; i < count; i++) max = Math.Max(max, QEEGPoints.Value[i]);
                // Weights fall to e⁻¹ at a distance of plotWidth pixels from an electrode.
                double sigma2 = Math.Max(1, plotWidth * plotWidth);
                int cell = 6;
                for (int x = 0; x < Width; x += cell)
                    for (int y = 0; y < Height; y += cell)
                    {
                        // Cells outside an ellipse centred at (0.5W, 0.525H) with radii 0.45W and
                        // 0.475H, roughly the filled face, are skipped.
                        double dx0 = (x - 0.5 * Width) / (0.45 * Width), dy0 = (y - 0.525 * Height) / (0.475 * Height);
                        if (dx0 * dx0 + dy0 * dy0 > 1) continue;
                        double s = 0, ws = 0;
                        for (int i = 0; i < count; i++)
                        {
                            double d2 = Math.Pow(x - erpPoint.X[i], 2) + Math.Pow(y - erpPoint.Y[i], 2);
                            double wg = Math.Exp(-d2 / sigma2);
                            s += wg * QEEGPoints.Value[i];
                            ws += wg;
                        }
                        // The colour is a weighted mean divided by the largest channel value. For
                        // example, a point at half the max gives red 127 and blue 127.
                        double v = ws > 0 ? s / ws / max : 0;
                        Graph.FillRectangle(new SolidBrush(Color.FromArgb((int)(255 * v), 0, (int)(255 * (1 - v)))), x, y, cell, cell);
                    }
                SetEEGPointsOnHead();
            }
            Graph.DrawString(Name + " " + MultiSelectBand, new Font("Times New Roman", 10), new SolidBrush(Color.White), new Rectangle(new Point(2, 3), new Size(Width, 16)), LeftFormat);
        }

        public override void AddVariable()
        {
            if (Basic.EditEnable)
                SettingTable1.AddVariable("DataStream", "", DataStream, ChannelsString, false, true);
            else
                SettingTable1.AddVariable("DataStream", "", DataStream, "", false, true);
            SettingTable1.AddVariable("Band", "", MultiSelectBand, BandNames + ",Custom", false, false);
            SettingTable1.AddVariable("Window Time", "S", Convert.ToString(FFTtime), "1,2,4,8,10,16,32,Custom", true, false);
            AddVariable0();
        }
    }
}
