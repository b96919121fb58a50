/*
 * Draws a live bar spectrum of one channel. After the panel is built from its JSON settings,
 * ThreadFunction loops while acquisition is open: it reads decoded samples, runs SimpleFFTVolt on
 * a thinned subset of them, and every 200 samples redraws the bars from FFTout with DrawSpectrum.
 * DrawSpectrum paints into the panel bitmap and then calls Refresh, which pushes the bitmap to
 * PicBox only while the panel is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using eBridge;

namespace calbeRel
{
    /// <summary>
    /// Spectrum panel: the amplitude of each 1 Hz bin from StartBand to StopBand of the chosen
    /// channel, drawn as bars (the desktop form of the headless midaTra.Panel_FFT).
    /// </summary>
    public class Panel_FFT : SBPanel
    {
        public Panel_FFT(Form form, Form form2, JObject JData)
        {
            SignalType = "Others";
            IsChannelBased = true;
            form1 = form;
            PanelData = JData;
            ObjectType = PanelData.GetValue("Type").ToString();
            Init(PanelData);
            AddVariable();
            // Paints the background and the name once, so the panel is not blank before the worker
            // loop starts drawing.
            Clear();
            Refresh();
        }

        public override void Refresh()
        {
            if (Visible)
            {
                Graph.DrawString(Name, new Font("Times New Roman", 10), new SolidBrush(Color.White), new Rectangle(new Point(2, 3), new Size(Width, 16)), LeftFormat);
                ShowImage(PicBox, BMP);
            }
        }

        public override void ThreadFunction()
        {
            ClearFFTBuffer();
            string Source1 = DataStream;
            // This keeps the FFT to about one run per 1000 samples per second. At 2500 Hz,
            // (int)2500/1000 gives 2, so SimpleFFTVolt runs only on even read pointers. At 1000 Hz
            // or less the step stays 1.
            int skipCounter = 1;
            if (eBridgeDAQ.eBridgeProperties.sampleRate > 1000)
                skipCounter = (int)eBridgeDAQ.eBridgeProperties.sampleRate / 1000;

            while (eBridgeDAQ.DaqIsClosed == 0)
            {
                eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber, 10, 1);
                if (eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber] % skipCounter == 0)
                    SimpleFFTVolt(eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber], SignalChannel, StartBand, StopBand, FFTtime, skipCounter);

                // The bars are redrawn every 200 samples.
                if (eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber] % 200 == 199)
                {
                    DrawSpectrum();
                    // A DataStream change made in the settings is picked up only here, on the same
                    // 200-sample beat as the redraw.
                    if (Source1 != DataStream)
                    {
                        DataStreamProcess();
                        Source1 = DataStream;
                    }
                }
            }
        }

        /// <summary>
        /// One bar per bin; the height is the amplitude over V/D, one division being 20 pixels.
        /// </summary>
        public void DrawSpectrum()
        {
            Clear(true);
            // The band is inclusive at both ends. With StartBand 1, StopBand 40 and Width 410
            // there are 40 bins, each 10 pixels wide. A reversed band draws nothing.
            int bins = StopBand - StartBand + 1;
            if (bins < 1) return;
            float barWidth = (float)(Width - 10) / bins;
            int baseLine = Height - 15;
            for (int f = StartBand; f <= StopBand; f++)
            {
                float h = (float)(20 * FFTout[f] * eBridgeDAQ.eBridgeProperties.voltageScale / DisplayProperties1.VerticalScale);
                // Bars are capped 20 pixels below the top of the plot area, so a large amplitude
                // cannot run off the panel.
                if (h > baseLine - 20) h = baseLine - 20;
                float x = 5 + (f - StartBand) * barWidth;
                Graph.FillRectangle(Brushes.LightGreen, x, baseLine - h, Math.Max(1, barWidth - 1), h);
                // Every bin is labelled when there are at most 40 bins; otherwise only every tenth
                // bin from StartBand is labelled.
                if (bins <= 40 || (f - StartBand) % 10 == 0)
                    Graph.DrawString(f.ToString(), new Font("Microsoft Sans Serif", 6), Brushes.White, x, baseLine + 1);
            }
            Refresh();
        }

        public override void Clear()
        {
            // While a session is playing, this overload leaves the drawing alone.
            if (!BioFeedback.RunningPlay)
                Clear(true);
        }

        public override void Clear(bool ThreadSender)
        {
            // The first animation frame serves as the background when there is one; otherwise the
            // panel is cleared to black.
            if (Anim[0] != null) Graph.DrawImage(Anim[0], 0, 0);
            else Graph.Clear(Color.Black);
            IsRefreshNeeded = false;
        }

        public override void AddVariable()
        {
            // The channel list is offered only when editing is enabled.
            if (Basic.EditEnable)
                SettingTable1.AddVariable("DataStream", "", DataStream, ChannelsString, false, false);
            else
                SettingTable1.AddVariable("DataStream", "", DataStream, "", false, false);
            SettingTable1.AddVariable("Signal", "", SignalType, Basic.SignalTypeNames, false, false);
            SettingTable1.AddVariable("V/D", "V", DisplayProperties1.VerticalScale.ToString(), "1µ,2µ,5µ,10µ,20µ,50µ,100µ,200µ,500µ,1m,2m,5m,10m,20m,50m,100m,200m,500m,1,Custom", true, false);
            SettingTable1.AddVariable("Band", "", MultiSelectBand, BandNames + ",Custom", false, false);
            SettingTable1.AddVariable("Window Time", "S", Convert.ToString(FFTtime), "1,2,4,8,10,16,32,Custom", true, false);
            AddVariable0();
        }
    }
}
