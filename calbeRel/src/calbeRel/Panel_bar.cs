/*
 * Drives a bar-style biofeedback panel. A worker loop reads decoded samples for one panel and
 * reduces each to a single value: a filtered BVP or respiration result, a window level for GSR and
 * temperature, or summed FFT bins for band power and HRV. It scales that value to pixels, compares
 * it with a threshold, and colours the bar green while the value stays on the rewarded side,
 * raising PanelStatus and ScoreCounter as the streak grows. Unless the threshold mode is Manual,
 * the threshold is recomputed periodically from a histogram of recent scaled values. Settings
 * built in AddVariable flow back through SettingTableProcess, and ThreadFunction0 repeats the loop
 * with different display timing and counter scaling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using AForge.Video;
using AForge.Video.DirectShow;
using eBridge;
using static eBridge.eBridgeDAQ;
using static eBridge.Basic;
using System.Net.Sockets;
using System.Security.Cryptography;
using SB_Filter;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Accord.Statistics;
using Accord.Statistics.Moving;
using NAudio.Mixer;

namespace calbeRel
{
    /// <summary>
    /// Panel that shows one processed channel value as a vertical bar against a threshold line.
    /// Graph, PicBox, FFTout, Threshold, DecodeFIFO and the display settings are used here but are
    /// not declared in this class.
    /// </summary>
    public class Panel_bar : SBPanel
    {
        /// <summary>
        /// Set through ref by BVPThresholdDetection or CalculateRespirationInterval when a new
        /// result is ready. The BVP and respiration paths redraw only while it is true and then
        /// clear it, so each result is drawn once.
        /// </summary>
        bool IsAmpValid = false;
        /// <summary>
        /// SignalType gets a default before Init and AddVariable run, because AddVariable chooses
        /// the Band and V/D choice lists from it. The order matters: Init loads PanelData,
        /// AddVariable builds the settings table, Clear paints the background and scale, and
        /// Refresh overlays the text. Window[0] is created last.
        /// </summary>
        public Panel_bar(System.Windows.Forms.Form form, System.Windows.Forms.Form form2, JObject JData)
        {
            SignalType = "Others";
            PanelData = JData;
            IsChannelBased = true;
            form1 = form;
            ObjectType = PanelData.GetValue("Type").ToString();

            Init(PanelData);
            AddVariable();
            Clear();
            Refresh();

            Window[0] = new SBPanel.SpikeWindow();
        }
        /// <summary>
        /// Text is drawn over whatever Clear and the worker loop have painted, then the bitmap is
        /// pushed to the picture box. Nothing is drawn while the panel is hidden, and any drawing
        /// exception is swallowed so one failed frame does not reach the caller.
        /// </summary>
        public override void Refresh()
        {
            if (Visible) {
                try {
                    // The name goes in a 16-pixel strip at the top and the DataStream text just
                    // below it, at y 20.
                    Graph.DrawString(Name, new Font("Times New Roman",10), new SolidBrush(Color.White), new Rectangle(new Point(2, 3), new Size(Width, 16)), LeftFormat);
                    Graph.DrawString(DataStream, new Font("Microsoft Sans Serif", 8), new SolidBrush(Color.White), 1, 20);
                    ShowImage(PicBox, BMP);
                }catch{ }
            }
        }
        /// <summary>
        /// Runs until DaqIsClosed becomes non-zero, handling one sample per pass. State that must
        /// survive between passes (BVPCounter, the Counter histogram, T2, PreDataStream) lives in
        /// locals before the loop. Restarting the method therefore resets the streak, the score and
        /// the adaptive histogram.
        /// </summary>
        public override void ThreadFunction()
        {
            double Threshold0 = 0;
            int TarNum1 = 0;
            ClearFFTBuffer();
            string PreDataStream = DataStream;
            // Histogram of scaled bar values. Only indices 0 to 10000 are used, because values are
            // clamped to that range before they are counted.
            int[] Counter = new int[50000];
            // Percent sets the share used when the adaptive threshold is recomputed below.
            Percent = 0.7;
            double Value = 0;
            double Value0=0;
            double Value2=0;
            string s = "";
            double DataDecimal = 0;
            double TempValue = 0;
            double ECGInput = 0;
            double ProValue0=0;
            double ProValue1=0;

            OffsetCounter = 0;
            // Respiration signals get a lower filter pair than the other types: high-pass 0.0 and
            // low-pass 1.0, each divided by the sample rate, instead of 1.0 and 5.0. Both filters
            // are rebuilt on every start.
            if (SignalType == "Respiration-Rate" || SignalType== "Respiration-Depth")
            {
                HPF = new Filter(0.0 / eBridgeProperties.sampleRate, 2, "Highpass", 0);
                LPF = new Filter(1.0 / eBridgeProperties.sampleRate, 2, "Lowpass", 0);
            }
            else
            {
                HPF = new Filter(1.0 / eBridgeProperties.sampleRate, 2, "Highpass", 0);
                LPF = new Filter(5.0 / eBridgeProperties.sampleRate, 2, "Lowpass", 0);
            }
            ScoreCounter = 0;

            double Amplitude0 = 0;
            int BVPCounter = 0;
            int Divider2 = 0;
            // downSample is the integer ratio of the sample rate to 1000, so 2000 gives 2 and 3000
            // gives 3. Rates below 1000 give 0, and at exactly 1000 the field keeps its earlier
            // value. The next check raises anything below 1 to 1, so the modulo tests below never
            // divide by zero.
            if (eBridgeProperties.sampleRate != 1000)
            {
                downSample = (int)eBridgeProperties.sampleRate / 1000;
            }
            if (downSample < 1)
                downSample = 1;

            long T2 = 0;
            // Non-BVP bars are repainted once per DisplayPeriod processed samples, counted in T2.
            // For TEMP the period is 2000 instead of 200.
            int DisplayPeriod = 200;
            if (SignalType == "TEMP")
            {
                DisplayPeriod = 2000;
            }

            int HRVcounter = 0;

            while (DaqIsClosed == 0)
            {
                // The HRV path reads one entry from the HRV decode FIFO and recomputes the HRV
                // spectrum on every pass. It sums the bins of the band named in MultiSelectBand,
                // from HRVFreqBinIndex[i] up to but not including HRVFreqBinIndex[i+1]. Unlike the
                // other paths, it redraws on every pass and counts streaks in passes rather than
                // seconds.
                if (SignalType == "HRV")
                {
                    double Value3 = 0;
                    Threshold0 = Threshold[0];
                    SBDAQ1.HRVDecodeFifo.DecoderReadNext(PanelNumber, 1, 1);
                    HRVFFTVolt(SBDAQ1.HRVDecodeFifo.ReadPointer[PanelNumber]);
                    HRVcounter++;
                    Value = 0;
                    // Only the label that matches MultiSelectBand contributes. If none of the
                    // three labels match, Value stays 0.
                    for (int i = 0; i < 3; i++)
                    {
                        if (MultiSelectBand == HRVProperties.HRVFreqLabel[i])
                        {
                            for (int j = HRVProperties.HRVFreqBinIndex[i]; j < (HRVProperties.HRVFreqBinIndex[i + 1]); j++)
                            {
                                Value += FFTout[j];
                            }
                        }
                    }
                    SignalValue1 = Value;
                    // Converts the band sum to pixels at Grid pixels per division. For example,
                    // Value 6 with Grid 20 and VerticalScale 2 gives 60 pixels.
                    Value3 = Value * DisplayProperties1.Grid / DisplayProperties1.VerticalScale;
                    // Amplitude is the bar height relative to the threshold, capped at 1. Value3
                    // 60 against Threshold0 120 gives 0.5, and also 0.5 when inverted (1 - 0.5). A
                    // zero threshold gives infinity, which the cap turns into 1, or NaN when
                    // Value3 is also 0.
                    TempValue = Value3 / Threshold0;
                    if (TempValue > 1) TempValue = 1;
                    // BVPCounter counts consecutive passes on the rewarded side: below the
                    // threshold when inverted, at or above it otherwise. A single pass on the
                    // other side resets it to 0. If Inverted is neither "Yes" nor "No", neither
                    // block runs and the counter and Amplitude keep their last values.
                    if (Inverted == "Yes")
                    {
                        if (Value3 < Threshold0) BVPCounter++;
                        else { BVPCounter = 0; }
                        Amplitude = 1 - TempValue;
                    }
                    if (Inverted == "No")
                    {
                        if (Value3 >= Threshold0) BVPCounter++;
                        else { BVPCounter = 0; }
                        Amplitude = TempValue;
                    }
                    if (BVPCounter >= 1) PanelStatus = 1;
                    else PanelStatus = 0;

                    // A point is scored each time an unbroken streak reaches a multiple of
                    // RewardTime passes. With RewardTime 5, that happens at passes 5, 10 and 15.
                    if (BVPCounter != 0)
                        if (BVPCounter % RewardTime == 0)
                        {
                            ScoreCounter++;
                        }

                    IsAmpValid = false;

                    if (BVPCounter > 0) PanelStatus = 1;
                    else PanelStatus = 0;
                    Clear(true);
                    // The bar rises from a baseline 40 pixels above the bottom of the picture box
                    // and is Value3 pixels tall: green during a streak, red otherwise. The white
                    // line marks Threshold[0] in the same pixel units.
                    if (BVPCounter > 0) Graph.FillRectangle(Brushes.Green, 20, PicBox.Height - 40 - (int)Value3, PicBox.Width - 40, (int)Value3);
                    else Graph.FillRectangle(Brushes.Red, 20, PicBox.Height - 40 - (int)Value3, PicBox.Width - 40, (int)Value3);
                    Graph.DrawLine(new System.Drawing.Pen(System.Drawing.Color.White), 20, PicBox.Height - 40 - (int)Threshold[0], PicBox.Width - 20, PicBox.Height - 40 - (int)Threshold[0]);
                    // The HRV readout prints SignalValue1 unscaled, with two decimals and no unit.
                    s = Band + ":\r\n" + String.Format("{0:#.##}", SignalValue1);
                    Graph.DrawString(s, new Font("Times New Roman", 10), new SolidBrush(Color.White), new Rectangle(new Point(0, Height - 30), new Size(Width, 30)), CenterFormat);

                    Refresh();
                }
                else
                {
                    // Every other signal type advances the shared decode FIFO for this panel. Work
                    // is done only when the read pointer is a multiple of downSample, so at 2000
                    // samples per second with downSample 2, every second sample is processed.
                    DecodeFIFO.DecoderReadNext(PanelNumber, 10, 1);
                    // Threshold0 is reloaded on every pass, so a changed manual threshold takes
                    // effect at once. GSR and TEMP later shift it by the display offset.
                    Threshold0 = Threshold[0];
                    TarNum1++;

                    OffsetCounter++;
                    if (DecodeFIFO.ReadPointer[PanelNumber] % downSample == 0)
                    {
                        double Value3 = 0;
                        int i = 2;
                        int StartBand1 = 0;
                        int FinalBand1 = 1;
                        T2++;

                        // BVP and respiration samples are filtered one at a time. Value changes
                        // only when the detector reports a new result through IsAmpValid, so
                        // between results the previous amplitude or interval is kept.
                        if (SignalType == "BVP"||SignalType == "Respiration-Rate" || SignalType == "Respiration-Depth")
                        {
                            ECGInput = DecodeFIFO.DataChannel[SignalChannel, DecodeFIFO.ReadPointer[PanelNumber]];
                            ECGInput = HPF.OnLineFilter(ECGInput);
                            ECGInput = LPF.OnLineFilter(ECGInput);

                            if (SignalType.Contains("Respiration"))
                            {
                                // Bin 0 from SimpleFFTVolt over the FFTtime window is added to or
                                // subtracted from the filtered sample, depending on the sample's
                                // sign.
                                SimpleFFTVolt(DecodeFIFO.ReadPointer[PanelNumber], SignalChannel, 0, 0, FFTtime, downSample);
                                // zero base
                                if (ECGInput < 0) ECGInput += FFTout[0];
                                else ECGInput -= FFTout[0];
                            }

                            // Respiration-Depth shares the BVP amplitude detector.
                            // Respiration-Rate goes through the interval calculation, which also
                            // receives TarNum1, the number of passes since the loop started.
                            if (SignalType != "Respiration-Rate")
                            {
                                BVPThresholdDetection(ECGInput, ref ProValue0, ref IsAmpValid);
                                if (IsAmpValid)
                                    Value = ProValue0;
                            }
                            else
                            {
                                CalculateRespirationInterval(ECGInput, TarNum1, ref IsAmpValid, ref ProValue0);
                                if (IsAmpValid)
                                    Value = ProValue0;
                            }
                        }
                        else if (SignalType== "GSR"||SignalType== "TEMP")
                        {
                            // GSR and temperature use only the bin 0 value of the window spectrum
                            // as their raw voltage.
                            SimpleFFTVolt(DecodeFIFO.ReadPointer[PanelNumber], SignalChannel, 0, 0, FFTtime, downSample);
                            Value = FFTout[0];
                        }
                        else if(SignalType == "HRV")
                        {
                            SBDAQ1.HRVDecodeFifo.DecoderReadNext(PanelNumber, 1, 1);
                            HRVFFTVolt(SBDAQ1.HRVDecodeFifo.ReadPointer[PanelNumber]);
                            HRVcounter++;
                            Value = 0;
                            for(int j=0;j< 3;j++)
                            {
                                if (Band == HRVProperties.HRVFreqLabel[j])
                                {
                                    for (int k = HRVProperties.HRVFreqBinIndex[j]; k < (HRVProperties.HRVFreqBinIndex[j + 1]); k++)
                                    {
                                        Value += FFTout[k];
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no BandFormula, Value is the sum of FFT bins StartBand to
                            // StopBand inclusive, with bin 50 left out. For example, StartBand 8
                            // and StopBand 12 add five bins.
                            if (BandFormula == "")
                            {
                                SimpleFFTVolt(DecodeFIFO.ReadPointer[PanelNumber], SignalChannel, StartBand, StopBand, FFTtime, downSample);

                                FinalBand1 = StopBand - StartBand + 1;
                                Value = 0;
                                for (i = StartBand; i <= StopBand; i++)
                                    if (i != 50) Value += FFTout[i];
                            }
                            else
                            {
                                // AlphaTheta compares bins 8 to 12 (AA) with bins 4 to 8 (BB); bin
                                // 8 is counted in both. It maps the normalized difference from
                                // -1..1 onto 0..100: AA 30 and BB 10 give (20/40 + 1) * 50 = 75.
                                // If both sums are 0 the result is NaN. Any other non-empty
                                // BandFormula leaves Value as it was on the previous pass.
                                if (BandFormula == "AlphaTheta")
                                {
                                    double AA = 0;
                                    double BB = 0;
                                    SimpleFFTVolt(DecodeFIFO.ReadPointer[PanelNumber], SignalChannel, StartBand, StopBand, FFTtime, downSample);
                                    for (i = 8; i <= 12; i++) AA += FFTout[i];
                                    for (i = 4; i <= 8; i++) BB += FFTout[i];
                                    Value = (AA - BB) / (AA + BB);
                                    Value = Value + 1;
                                    Value = Value * 50;
                                }

                            }
                        }

                        // From here the raw value becomes SignalValue1 for the readout and Value3
                        // in pixels for the bar. The offset-based types subtract
                        // SignalVerticalOffset, so the bar starts from the offset printed at the
                        // bottom of the scale.
                        if (SignalType == "Respiration-Rate")
                        {
                            SignalValue1 = Value;
                            // Respiration-Rate keeps the detector result unscaled for the BPM
                            // readout. It divides the offset-corrected value by the product of the
                            // panel and device scale factors.
                            Value3 = (Value-DisplayProperties1.SignalVerticalOffset) / (DisplayProperties1.VerticalScale * eBridgeProperties.verticalScale * eBridgeProperties.voltageScale);
                        }
                        else if(SignalType== "GSR")
                        {
                            // GSR converts the voltage to kilohms with 2.5 / V - 101, so 0.0125 V
                            // gives 200 - 101 = 99 kΩ. A zero voltage leaves KValue at 0 and
                            // prints NaN. The threshold is shifted by the scaled offset so it is
                            // compared with an offset-corrected value.
                            SignalValue1 = Value * eBridgeProperties.voltageScale;
                            double KValue = 0;
                            Threshold0 = Threshold[0] + DisplayProperties1.SignalVerticalOffset * DisplayProperties1.VerticalScale * eBridgeProperties.verticalScale * eBridgeProperties.voltageScale;

                            if (SignalValue1 != 0)
                            {
                                KValue = 2.5 / SignalValue1 - 101;
                                s = "\r\n" + String.Format("{0:#.##}", KValue) + "kΩ";
                            }
                            else
                            {
                                s = "\r\nNaN";
                            }


                            Value3 = (KValue - DisplayProperties1.SignalVerticalOffset) / (DisplayProperties1.VerticalScale * eBridgeProperties.verticalScale * eBridgeProperties.voltageScale);
                        }
                        else if (SignalType == "TEMP")
                        {
                            // Temperature uses the same voltage-to-resistance step, times 1000 to
                            // get ohms. It then applies the beta equation 1/T = 1/T0 -
                            // ln(R0/R)/4400, where T0 is the calibration temperature in kelvin and
                            // R0 the stored calibration resistance.
                            SignalValue1 = Value * eBridgeProperties.voltageScale;
                            double TValue = 0;
                            if (SignalValue1 != 0)
                            {
                                double Kvalue = 1000 * (2.5 / SignalValue1 - 101);
                                // After the user sets TempCalibreh, SettingTableProcess raises
                                // IsCalibrehChanged. The next resistance read here becomes R0 and
                                // the flag is cleared, so that reading shows exactly CalibrehTemp.
                                if (NTCProperties.IsCalibrehChanged)
                                {
                                    NTCProperties.CalibrehResistance = Kvalue;
                                    NTCProperties.IsCalibrehChanged = false;
                                }

                                double DTemp = NTCProperties.CalibrehTemp + 273.15;
                                // With CalibrehTemp 25 (T0 298.15 K) and R equal to R0, the log
                                // term is 0 and the result is 25 °C. With R at half of R0, 1/T =
                                // 0.003354 - 0.0001575 = 0.0031965, so T is 312.84 K, about 39.7
                                // °C.
                                TValue = 1 / DTemp - Math.Log(NTCProperties.CalibrehResistance / Kvalue) / 4400;
                                TValue = 1 / TValue - 273.15;
                                s = "\r\n" + String.Format("{0:#.##}", TValue) + "°C";
                            }
                            else
                            {
                                s = "\r\nNaN";
                            }

                            // With a zero voltage TValue stays 0, so the bar height is computed
                            // from 0 minus the offset.
                            Value3 = (TValue - DisplayProperties1.SignalVerticalOffset) / (DisplayProperties1.VerticalScale * eBridgeProperties.verticalScale * eBridgeProperties.voltageScale);
                            if (SignalType == "TEMP" || SignalType == "GSR")
                                Threshold0 = Threshold[0] + DisplayProperties1.SignalVerticalOffset * DisplayProperties1.VerticalScale * eBridgeProperties.verticalScale * eBridgeProperties.voltageScale;
                        }
                        else if(SignalType == "HRV")
                        {
                            SignalValue1 = Value * eBridgeProperties.voltageScale;
                            Value3 = Value * DisplayProperties1.Grid / DisplayProperties1.VerticalScale;
                        }
                        else
                        {
                            // Band-power types divide the summed volts by the panel and device
                            // vertical scales to get pixels. The readout later multiplies
                            // SignalValue1 by one million to print microvolts.
                            SignalValue1 = Value * eBridgeProperties.voltageScale;
                            Value3 = Value / (DisplayProperties1.VerticalScale * eBridgeProperties.verticalScale);
                        }

                        // Uses the same ratio, streak and scoring rules as the HRV path, but
                        // counts processed samples. The streak must last ThresholdTime seconds,
                        // that is ThresholdTime * sampleRate / downSample processed samples,
                        // before PanelStatus turns 1.
                        TempValue = Value3 / Threshold0;
                        if (TempValue > 1) TempValue = 1;
                        if (Inverted == "Yes")
                        {
                            if (Value3 < Threshold0) BVPCounter++;
                            else { BVPCounter = 0; }
                            Amplitude = 1 - TempValue;
                        }
                        if (Inverted == "No")
                        {
                            if (Value3 >= Threshold0) BVPCounter++;
                            else { BVPCounter = 0; }
                            Amplitude = TempValue;
                        }
                        // For example, ThresholdTime 0.5 at 2000 samples per second with
                        // downSample 2 needs 500 consecutive processed samples. RewardTime 2 then
                        // scores a point every 2000 processed samples of the streak.
                        if (BVPCounter >= ThresholdTime * eBridgeProperties.sampleRate / downSample) PanelStatus = 1;
                        else PanelStatus = 0;

                        if (BVPCounter != 0)
                            if (BVPCounter % (RewardTime * eBridgeProperties.sampleRate/downSample) == 0)
                            {
                                ScoreCounter++;
                            }

                        // Adaptive threshold: each processed Value3 is clamped to 0..10000 and
                        // counted in the bin of its integer part, so 57.9 lands in bin 57. NaN
                        // values, such as AlphaTheta with both sums 0, are not counted.
                        if (LevelPercent != "Manual")
                        {
                            double Value33 = Value3;
                            if (Value33 > 10000) Value33 = 10000;
                            if (Value33 < 0) Value33 = 0;
                            if (!double.IsNaN(Value33)) Counter[(int)Value33]++;
                            // The threshold is recomputed every 5 * sampleRate read positions,
                            // checked only on processed samples. The bins are walked from 0 until
                            // the running sum reaches the target, and Threshold[0] becomes the
                            // index just past the bin where that happened. With counts 100, 150,
                            // 200 in bins 0 to 2 and a target of 300, the sums are 100, 250, 450,
                            // so the threshold is 3.
                            if (DecodeFIFO.ReadPointer[PanelNumber] % (int)(5 * eBridgeProperties.sampleRate) == 0)
                            {
                                double AAAA = 0;
                                double BBBB = 0;
                                for (i = 0; i < 10000; i++)
                                {
                                    AAAA += Counter[i];
                                }

                                // Without inversion the target is (1 - Percent) of the total, so
                                // with Percent 0.7 about 70 percent of recent values lie at or
                                // above the new threshold. When inverted the target is Percent,
                                // leaving about 70 percent below it.
                                if (Inverted == "No")
                                {
                                    AAAA = AAAA * (1 - Percent);
                                }
                                else AAAA = AAAA * Percent;
                                for (i = 0; i < 10000 && BBBB < AAAA; i++)
                                {
                                    BBBB += Counter[i];
                                }
                                Threshold[0] = i;
                                Threshold0 = Threshold[0];
                                if (SignalType == "TEMP" || SignalType == "GSR")
                                    Threshold0 = Threshold[0] + DisplayProperties1.SignalVerticalOffset * DisplayProperties1.VerticalScale * eBridgeProperties.verticalScale * eBridgeProperties.voltageScale;
                                // The histogram is emptied after each recalculation, so every
                                // threshold reflects only the values counted since the previous
                                // one.
                                for (i = 0; i < 10000; i++) Counter[i] = 0;
                            }
                        }

                        // BVP and respiration bars are redrawn only when the detector has just
                        // produced a result. Other types are redrawn on the DisplayPeriod schedule
                        // below.
                        if (SignalType== "BVP" || SignalType == "Respiration-Rate" || SignalType == "Respiration-Depth")
                        {
                            if (IsAmpValid)
                            {
                                IsAmpValid = false;

                                if (BVPCounter > 0) PanelStatus = 1;
                                else PanelStatus = 0;
                                Clear(true);
                                if (BVPCounter > 0) Graph.FillRectangle(Brushes.Green, 20, PicBox.Height - 40 - (int)Value3, PicBox.Width - 40, (int)Value3);
                                else Graph.FillRectangle(Brushes.Red, 20, PicBox.Height - 40 - (int)Value3, PicBox.Width - 40, (int)Value3);
                                Graph.DrawLine(new System.Drawing.Pen(System.Drawing.Color.White), 20, PicBox.Height - 40 - (int)Threshold[0], PicBox.Width - 20, PicBox.Height - 40 - (int)Threshold[0]);
                                // Respiration-Rate prints its rate unscaled in BPM. BVP and
                                // Respiration-Depth print the amplitude in microvolts.
                                if (SignalType == "Respiration-Rate") s = "Rate:\r\n" + String.Format("{0:#.##}", SignalValue1) + "BPM";
                                else
                                    s = "Amp:\r\n" + String.Format("{0:#.##}", SignalValue1 * 1000000) + "µV";

                                Graph.DrawString(s, new Font("Times New Roman", 10), new SolidBrush(Color.White), new Rectangle(new Point(0, Height - 30), new Size(Width, 30)), CenterFormat);
                                Refresh();
                            }
                        }
                        else
                        {
                            // T2 counts processed samples since the last repaint. The bar height
                            // is capped at Height - 60 so the bar stays inside the panel. For GSR
                            // and TEMP the label keeps the resistance or temperature text built
                            // earlier in this pass.
                            if (T2 == DisplayPeriod)
                            {
                                T2 = 0;
                                try
                                {
                                    Clear(true);
                                    if (Value3 > Height - 60) Value3 = Height - 60;
                                    if (BVPCounter > 0) Graph.FillRectangle(Brushes.Green, 20, PicBox.Height - 40 - (int)Value3, PicBox.Width - 40, (int)Value3);
                                    else Graph.FillRectangle(Brushes.Red, 20, PicBox.Height - 40 - (int)Value3, PicBox.Width - 40, (int)Value3);
                                    Graph.DrawLine(new System.Drawing.Pen(System.Drawing.Color.White), 20, PicBox.Height - 40 - (int)Threshold[0], PicBox.Width - 20, PicBox.Height - 40 - (int)Threshold[0]);
                                    if (SignalType != "GSR" && SignalType != "TEMP")
                                    {
                                        if (BandFormula == "")
                                        {
                                            s = Band + ":\r\n" + String.Format("{0:#.##}", SignalValue1 * 1000000) + "µV";
                                        }
                                        else s = BandFormula + ":\r\n" + String.Format("{0:#.##}", SignalValue1 * 1000000) + "µV";
                                    }

                                    Graph.DrawString(s, new Font("Times New Roman", 10), new SolidBrush(Color.White), new Rectangle(new Point(0, Height - 30), new Size(Width, 30)), CenterFormat);
                                    Refresh();
                                }
                                catch { }
                            }
                        }

                        // A change of the DataStream setting is noticed here, on the worker
                        // thread. DataStreamProcess runs once per change with DataStreamReset set,
                        // and PreDataStream records the new value so the change is not handled
                        // twice.
                        if (PreDataStream != DataStream)
                        {
                            DataStreamReset = true;
                            DataStreamProcess();
                            PreDataStream = DataStream;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same loop as ThreadFunction, with these differences. Repaints happen when the read
        /// pointer itself is a multiple of DisplayPeriod, and T2 is reset but never counted.
        /// ThresholdTime and RewardTime are multiplied by sampleRate without dividing by
        /// downSample. Band sums include bin 50, and the GSR branch does not shift Threshold0 by
        /// the offset until a threshold recalculation.
        /// </summary>
        public void ThreadFunction0()
        {
            double Threshold0 = 0;
            int TarNum1 = 0;
            ClearFFTBuffer();
            string PreDataStream = DataStream;
            int[] Counter = new int[50000];
            Percent = 0.7;
            double Value = 0;
            double Value0 = 0;
            double Value2 = 0;
            string s = "";
            double DataDecimal = 0;
            double TempValue = 0;
            double ECGInput = 0;
            double ProValue0 = 0;
            double ProValue1 = 0;

            OffsetCounter = 0;
            if (SignalType == "Respiration-Rate" || SignalType == "Respiration-Depth")
            {
                HPF = new Filter(0.0 / eBridgeProperties.sampleRate, 2, "Highpass", 0);
                LPF = new Filter(1.0 / eBridgeProperties.sampleRate, 2, "Lowpass", 0);
            }
            else
            {
                HPF = new Filter(1.0 / eBridgeProperties.sampleRate, 2, "Highpass", 0);
                LPF = new Filter(5.0 / eBridgeProperties.sampleRate, 2, "Lowpass", 0);
            }
            ScoreCounter = 0;

            double Amplitude0 = 0;
            int BVPCounter = 0;
            int Divider2 = 0;
            if (eBridgeProperties.sampleRate != 1000)
            {
                downSample = (int)eBridgeProperties.sampleRate / 1000;
            }
            if (downSample < 1)
                downSample = 1;

            int DisplayPeriod = 200;
            if (SignalType == "TEMP")
            {
                DisplayPeriod = 2000;
            }
            int HRVcounter = 0;
            long T2 = 0;
            while (DaqIsClosed == 0)
            {
                // HRV handling matches ThreadFunction: one HRV FIFO entry per pass, a band sum
                // over MultiSelectBand, and a repaint every pass.
                if (SignalType == "HRV")
                {
                    double Value3 = 0;
                    Threshold0 = Threshold[0];
                    SBDAQ1.HRVDecodeFifo.DecoderReadNext(PanelNumber, 1, 1);
                    HRVFFTVolt(SBDAQ1.HRVDecodeFifo.ReadPointer[PanelNumber]);
                    HRVcounter++;
                    Value = 0;
                    for (int i = 0; i < 3; i++)
                    {
                        if (MultiSelectBand == HRVProperties.HRVFreqLabel[i])
                        {
                            for (int j = HRVProperties.HRVFreqBinIndex[i]; j < (HRVProperties.HRVFreqBinIndex[i + 1]); j++)
                            {
                                Value += FFTout[j];
                            }
                        }
                    }
                    SignalValue1 = Value;
                    Value3 = Value * DisplayProperties1.Grid / DisplayProperties1.VerticalScale;
                    TempValue = Value3 / Threshold0;
                    if (TempValue > 1) TempValue = 1;
                    if (Inverted == "Yes")
                    {
                        if (Value3 < Threshold0) BVPCounter++;
                        else { BVPCounter = 0; }
                        Amplitude = 1 - TempValue;
                    }
                    if (Inverted == "No")
                    {
                        if (Value3 >= Threshold0) BVPCounter++;
                        else { BVPCounter = 0; }
                        Amplitude = TempValue;
                    }
                    if (BVPCounter >= 1) PanelStatus = 1;
                    else PanelStatus = 0;

                    if (BVPCounter != 0)
                        if (BVPCounter % RewardTime == 0)
                        {
                            ScoreCounter++;
                        }

                    IsAmpValid = false;

                    if (BVPCounter > 0) PanelStatus = 1;
                    else PanelStatus = 0;
                    Clear(true);
                    if (BVPCounter > 0) Graph.FillRectangle(Brushes.Green, 20, PicBox.Height - 40 - (int)Value3, PicBox.Width - 40, (int)Value3);
                    else Graph.FillRectangle(Brushes.Red, 20, PicBox.Height - 40 - (int)Value3, PicBox.Width - 40, (int)Value3);
                    Graph.DrawLine(new System.Drawing.Pen(System.Drawing.Color.White), 20, PicBox.Height - 40 - (int)Threshold[0], PicBox.Width - 20, PicBox.Height - 40 - (int)Threshold[0]);
                    s = Band + ":\r\n" + String.Format("{0:#.##}", SignalValue1);
                    Graph.DrawString(s, new Font("Times New Roman", 10), new SolidBrush(Color.White), new Rectangle(new Point(0, Height - 30), new Size(Width, 30)), CenterFormat);

                    Refresh();
                }
                else
                {
                    DecodeFIFO.DecoderReadNext(PanelNumber, 10, 1);
                    OffsetCounter++;
                    Threshold0 = Threshold[0];

                    TarNum1++;

                    OffsetCounter++;
                    // Only read positions that are multiples of downSample are processed.
                    if (DecodeFIFO.ReadPointer[PanelNumber] % downSample == 0)
                    {
                        double Value3 = 0;
                        int i = 2;
                        int StartBand1 = 0;
                        int FinalBand1 = 1;

                        if (SignalType == "BVP" || SignalType == "Respiration-Rate" || SignalType == "Respiration-Depth")
                        {
                            ECGInput = DecodeFIFO.DataChannel[SignalChannel, DecodeFIFO.ReadPointer[PanelNumber]];
                            ECGInput = HPF.OnLineFilter(ECGInput);
                            ECGInput = LPF.OnLineFilter(ECGInput);

                            if (SignalType.Contains("Respiration"))
                            {
                                SimpleFFTVolt(DecodeFIFO.ReadPointer[PanelNumber], SignalChannel, 0, 0, FFTtime, downSample);
                                // zero base
                                if (ECGInput < 0) ECGInput += FFTout[0];
                                else ECGInput -= FFTout[0];
                            }

                            if (SignalType != "Respiration-Rate")
                            {
                                BVPThresholdDetection(ECGInput, ref ProValue0, ref IsAmpValid);
                                if (IsAmpValid)
                                    Value = ProValue0;
                            }
                            else
                            {
                                CalculateRespirationInterval(ECGInput, TarNum1, ref IsAmpValid, ref ProValue0);
                                if (IsAmpValid)
                                    Value = ProValue0;
                            }
                        }
                        else if (SignalType == "GSR" || SignalType == "TEMP")
                        {
                            SimpleFFTVolt(DecodeFIFO.ReadPointer[PanelNumber], SignalChannel, 0, 0, FFTtime, downSample);
                            Value = FFTout[0];
                        }
                        else if (SignalType == "HRV")
                        {
                            SBDAQ1.HRVDecodeFifo.DecoderReadNext(PanelNumber, 1, 1);
                            HRVFFTVolt(SBDAQ1.HRVDecodeFifo.ReadPointer[PanelNumber]);
                            HRVcounter++;
                            Value = 0;
                            for (int j = 0; j < 3; j++)
                            {
                                if (Band == HRVProperties.HRVFreqLabel[j])
                                {
                                    for (int k = HRVProperties.HRVFreqBinIndex[j]; k < (HRVProperties.HRVFreqBinIndex[j + 1]); k++)
                                    {
                                        Value += FFTout[k];
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (BandFormula == "")
                            {
                                SimpleFFTVolt(DecodeFIFO.ReadPointer[PanelNumber], SignalChannel, StartBand, StopBand, FFTtime, downSample);

                                FinalBand1 = StopBand - StartBand + 1;
                                Value = 0;
                                // Unlike ThreadFunction, every bin from StartBand to StopBand is
                                // summed, with none left out.
                                for (i = StartBand; i <= StopBand; i++)
                                    Value += FFTout[i];
                            }
                            else
                            {
                                if (BandFormula == "AlphaTheta")
                                {
                                    double AA = 0;
                                    double BB = 0;
                                    SimpleFFTVolt(DecodeFIFO.ReadPointer[PanelNumber], SignalChannel, StartBand, StopBand, FFTtime, downSample);
                                    for (i = 8; i <= 12; i++) AA += FFTout[i];
                                    for (i = 4; i <= 8; i++) BB += FFTout[i];
                                    // Same 0..100 mapping as in ThreadFunction: AA 30 and BB 10
                                    // give 75.
                                    Value = (AA - BB) / (AA + BB);
                                    Value = Value + 1;
                                    Value = Value * 50;
                                }

                            }
                        }
                        if (SignalType == "Respiration-Rate")
                        {
                            SignalValue1 = Value;
                            Value3 = (Value-DisplayProperties1.SignalVerticalOffset) / (DisplayProperties1.VerticalScale * eBridgeProperties.verticalScale * eBridgeProperties.voltageScale);
                        }
                        else if (SignalType == "GSR")
                        {
                            SignalValue1 = Value * eBridgeProperties.voltageScale;
                            double KValue = 0;

                            if (SignalValue1 != 0)
                            {
                                // Same voltage-to-kilohm step as in ThreadFunction, but Threshold0
                                // keeps the unshifted Threshold[0] here.
                                KValue = 2.5 / SignalValue1 - 101;
                                s = "\r\n" + String.Format("{0:#.##}", KValue) + "kΩ";
                            }
                            else
                            {
                                s = "\r\nNaN";
                            }

                            Value3 = (KValue - DisplayProperties1.SignalVerticalOffset) / (DisplayProperties1.VerticalScale * eBridgeProperties.verticalScale * eBridgeProperties.voltageScale);
                        }
                        else if (SignalType == "TEMP")
                        {
                            SignalValue1 = Value * eBridgeProperties.voltageScale;
                            double TValue = 0;
                            if (SignalValue1 != 0)
                            {
                                double Kvalue = 1000 * (2.5 / SignalValue1 - 101);
                                if (NTCProperties.IsCalibrehChanged)
                                {
                                    NTCProperties.CalibrehResistance = Kvalue;
                                    NTCProperties.IsCalibrehChanged = false;
                                }

                                double DTemp = NTCProperties.CalibrehTemp + 273.15;
                                TValue = 1 / DTemp - Math.Log(NTCProperties.CalibrehResistance / Kvalue) / 4400;
                                TValue = 1 / TValue - 273.15;
                                s = "\r\n" + String.Format("{0:#.##}", TValue) + "°C";
                            }
                            else
                            {
                                s = "\r\nNaN";
                            }

                            Value3 = (TValue - DisplayProperties1.SignalVerticalOffset) / (DisplayProperties1.VerticalScale * eBridgeProperties.verticalScale * eBridgeProperties.voltageScale);

                            if (SignalType == "TEMP" || SignalType == "GSR")
                                Threshold0 = Threshold[0] + DisplayProperties1.SignalVerticalOffset * DisplayProperties1.VerticalScale * eBridgeProperties.verticalScale * eBridgeProperties.voltageScale;
                        }
                        else if (SignalType == "HRV")
                        {
                            SignalValue1 = Value * eBridgeProperties.voltageScale;
                            Value3 = Value * DisplayProperties1.Grid / DisplayProperties1.VerticalScale;
                        }
                        else
                        {
                            SignalValue1 = Value * eBridgeProperties.voltageScale;
                            Value3 = Value / (DisplayProperties1.VerticalScale * eBridgeProperties.verticalScale);
                        }
                        TempValue = Value3 / Threshold0;
                        if (TempValue > 1) TempValue = 1;
                        if (Inverted == "Yes")
                        {
                            if (Value3 < Threshold0) BVPCounter++;
                            else { BVPCounter = 0; }
                            Amplitude = 1 - TempValue;
                        }
                        if (Inverted == "No")
                        {
                            if (Value3 >= Threshold0) BVPCounter++;
                            else { BVPCounter = 0; }
                            Amplitude = TempValue;
                        }
                        // The streak is compared with ThresholdTime * sampleRate even though only
                        // every downSample-th sample is processed. At 2000 samples per second with
                        // downSample 2 and ThresholdTime 0.5, the streak needs 1000 processed
                        // samples, which is one second of signal.
                        if (BVPCounter >= ThresholdTime * eBridgeProperties.sampleRate) PanelStatus = 1;
                        else PanelStatus = 0;

                        if (BVPCounter != 0)
                            if (BVPCounter % (RewardTime * eBridgeProperties.sampleRate) == 0)
                            {
                                ScoreCounter++;
                            }

                        if (LevelPercent != "Manual")
                        {
                            double Value33 = Value3;
                            if (Value33 > 10000) Value33 = 10000;
                            if (Value33 < 0) Value33 = 0;
                            // Values are clamped to 0..10000 and truncated to a bin index, as in
                            // ThreadFunction, but without the NaN test before counting.
                            Counter[(int)Value33]++;
                            if (DecodeFIFO.ReadPointer[PanelNumber] % (int)(5 * eBridgeProperties.sampleRate) == 0)
                            {
                                double AAAA = 0;
                                double BBBB = 0;
                                for (i = 0; i < 10000; i++)
                                {
                                    AAAA += Counter[i];
                                }

                                if (Inverted == "No")
                                {
                                    AAAA = AAAA * (1 - Percent);
                                }
                                else AAAA = AAAA * Percent;
                                for (i = 0; i < 10000 && BBBB < AAAA; i++)
                                {
                                    BBBB += Counter[i];
                                }
                                Threshold[0] = i;
                                Threshold0 = Threshold[0];
                                if (SignalType == "TEMP" || SignalType == "GSR")
                                    Threshold0 = Threshold[0] + DisplayProperties1.SignalVerticalOffset * DisplayProperties1.VerticalScale * eBridgeProperties.verticalScale * eBridgeProperties.voltageScale;
                                for (i = 0; i < 10000; i++) Counter[i] = 0;
                            }
                        }

                        if (SignalType== "BVP" || SignalType == "Respiration-Rate" || SignalType == "Respiration-Depth")
                        {
                            if (IsAmpValid)
                            {
                                IsAmpValid = false;

                                if (BVPCounter > 0) PanelStatus = 1;
                                else PanelStatus = 0;
                                Clear(true);
                                if (BVPCounter > 0) Graph.FillRectangle(Brushes.Green, 20, PicBox.Height - 40 - (int)Value3, PicBox.Width - 40, (int)Value3);
                                else Graph.FillRectangle(Brushes.Red, 20, PicBox.Height - 40 - (int)Value3, PicBox.Width - 40, (int)Value3);
                                Graph.DrawLine(new System.Drawing.Pen(System.Drawing.Color.White), 20, PicBox.Height - 40 - (int)Threshold[0], PicBox.Width - 20, PicBox.Height - 40 - (int)Threshold[0]);
                                if (SignalType == "Respiration-Rate") s = "Rate:\r\n" + String.Format("{0:#.##}", SignalValue1) + "BPM";
                                else s = "Amp:\r\n" + String.Format("{0:#.##}", SignalValue1 * 1000000) + "µV";

                                Graph.DrawString(s, new Font("Times New Roman", 10), new SolidBrush(Color.White), new Rectangle(new Point(0, Height - 30), new Size(Width, 30)), CenterFormat);
                                Refresh();
                            }
                        }
                        else
                        {
                            // The repaint follows the read pointer: with DisplayPeriod 200 it
                            // happens when the pointer is a multiple of 200, and only if that
                            // position is also a processed one (a multiple of downSample).
                            if (DecodeFIFO.ReadPointer[PanelNumber] % DisplayPeriod == 0)
                            {
                                T2 = 0;
                                
                                try
                                {
                                    Clear(true);
                                    if (Value3 > Height - 60) Value3 = Height - 60;
                                    if (BVPCounter > 0) Graph.FillRectangle(Brushes.Green, 20, PicBox.Height - 40 - (int)Value3, PicBox.Width - 40, (int)Value3);
                                    else Graph.FillRectangle(Brushes.Red, 20, PicBox.Height - 40 - (int)Value3, PicBox.Width - 40, (int)Value3);
                                    Graph.DrawLine(new System.Drawing.Pen(System.Drawing.Color.White), 20, PicBox.Height - 40 - (int)Threshold[0], PicBox.Width - 20, PicBox.Height - 40 - (int)Threshold[0]);
                                    if (SignalType != "GSR" && SignalType != "TEMP")
                                    {
                                        if (BandFormula == "")
                                        {
                                            s = Band + ":\r\n" + String.Format("{0:#.##}", SignalValue1 * 1000000) + "µV";
                                        }
                                        else s = BandFormula + ":\r\n" + String.Format("{0:#.##}", SignalValue1 * 1000000) + "µV";
                                    }

                                    Graph.DrawString(s, new Font("Times New Roman", 10), new SolidBrush(Color.White), new Rectangle(new Point(0, Height - 30), new Size(Width, 30)), CenterFormat);
                                    Refresh();
                                }
                                catch { }
                            }
                        }

                        if (PreDataStream != DataStream)
                        {
                            DataStreamReset = true;
                            DataStreamProcess();
                            PreDataStream = DataStream;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Paints the background animation frame, then an Up arrow when Invert is 1 or a Down arrow
        /// otherwise, 30 pixels from the right edge. With no frame loaded nothing is drawn, and
        /// drawing errors are ignored.
        /// </summary>
        public override void Clear0()
        {
            if (Anim[0] != null)
            {
                try
                {
                    Graph.DrawImage(Anim[0], 0, 0);
                    if (Invert == 1)
                        Graph.DrawImage(Properties.Resources.Up, Width - 30, 0);
                    else Graph.DrawImage(Properties.Resources.Down, Width - 30, 0);
                }
                catch { }
            }
        }
        /// <summary>
        /// Repaints the background and the vertical scale, then clears IsRefreshNeeded because the
        /// panel has just been redrawn.
        /// </summary>
        public override void Clear(bool ThreadSender)
        {
            Clear0();
            ShowScale(0, 0, DisplayProperties1.VerticalScale, "Vertical");
            IsRefreshNeeded = false;
        }
        /// <summary>
        /// Does nothing while BioFeedback.RunningPlay is true. The worker loops still repaint
        /// through Clear(true) during that time.
        /// </summary>
        public override void Clear()
        {
            if (!BioFeedback.RunningPlay)
            {
                Clear(true);
            }
        }

        /// <summary>
        /// Variables are added in a fixed order, and VariablePoint[7] below is expected to be the
        /// V/D entry, the eighth call in this method. Adding a variable before V/D moves that
        /// index. Only with EditEnable does DataStream offer the channel list as choices.
        /// </summary>
        public override void AddVariable()
        {
            if (EditEnable) SettingTable1.AddVariable("DataStream", "", DataStream, ChannelsString, false, false);
            else SettingTable1.AddVariable("DataStream", "", DataStream, "", false, false);
            SettingTable1.AddVariable("Signal", "", SignalType, "ECG,EEG,EMG,RRI,HRV,BVP,IBP,GSR,Spike,Field,TEMP,Respiration-Rate,Respiration-Depth,Others", false, false);

            // HRV offers only the three HRV band labels; other types offer BandNames plus Custom.
            if (SignalType == "HRV")
            {
                SettingTable1.AddVariable("Band", "", MultiSelectBand, "VLF,LF,HF", false, false);
            }
            else
            {
                SettingTable1.AddVariable("Band", "", MultiSelectBand, BandNames + ",Custom", false, false);
            }
            SettingTable1.AddVariable("Threshold Time", "S", Convert.ToString(ThresholdTime), "50m,100m,200m,500m,1,2,3,4,5,10,15,Custom", true, false);
            SettingTable1.AddVariable("Invert", "", Inverted, "No,Yes", false, false);
            SettingTable1.AddVariable("Window Time", "S", Convert.ToString(FFTtime), "1,2,4,8,10,16,32,Custom", true, false);
            SettingTable1.AddVariable("Threshold", "", LevelPercent, "Manual,25%,30%,35%,40%,45%,50%,55%,60%,65%,70%,75%,80%,90%,95%,Custom", false, false);
            // The V/D unit and choice list depend on SignalType. IsVoltVD is true only for the
            // volt scale, whose choices carry µ and m suffixes.
            if(SignalType=="TEMP")
            {
                SettingTable1.AddVariable("V/D", "°C", DisplayProperties1.VerticalScale.ToString(), ".1,.2,.3,.5,1,2,3,Custom", true, false);
                SettingTable1.VariablePoint[7].IsVoltVD = false;
            }
            else if (SignalType == "GSR") {
                SettingTable1.AddVariable("V/D", "KΩ", DisplayProperties1.VerticalScale.ToString(), ".1,.2,.3,.5,1,2,3,4,5,10,20,30,40,50,Custom", true, false);
                SettingTable1.VariablePoint[7].IsVoltVD = false;
            }
            else if (SignalType == "Respiration-Rate")
            {
                SettingTable1.AddVariable("V/D", "", DisplayProperties1.VerticalScale.ToString(), ".1,.2,.3,.5,1,2,3,4,5,10,20,30,40,50,Custom", true, false);
                SettingTable1.VariablePoint[7].IsVoltVD = false;
            }
            else if (SignalType == "HRV")
            {
                SettingTable1.AddVariable("V/D", "", DisplayProperties1.VerticalScale.ToString(), "1,2,3,4,5,10,20,30,40,50,Custom", true, false);
                SettingTable1.VariablePoint[7].IsVoltVD = false;
            }
            else
            {
                SettingTable1.AddVariable("V/D", "V", DisplayProperties1.VerticalScale.ToString(), "1µ,2µ,5µ,10µ,20µ,50µ,100µ,200µ,500µ,1m,2m,5m,10m,20m,50m,100m,200m,500m,1,Custom", true, false);
                SettingTable1.VariablePoint[7].IsVoltVD = true;
            }
            // Offset and TempCalibreh are the two settings that SettingTableProcess handles
            // itself. AddVariable0 is called after them.
            SettingTable1.AddVariable("Offset", "V", DisplayProperties1.SignalVerticalOffset.ToString(), "0,10,20,30,40,Custom", true, false);

            SettingTable1.AddVariable("TempCalibreh", "", Convert.ToString(NTCProperties.CalibrehTemp), "24,25,26,Custom", true, false);

            AddVariable0();
        }

        /// <summary>
        /// Draws axis labels straight onto Graph. Horizontal mode labels every two grid cells from
        /// x 26, each label reading Value * 2 * i, with "s" after the first and a short tick;
        /// labels past Width - 10 are skipped. Vertical mode puts one label per grid row, starting
        /// 40 pixels above the bottom.
        /// </summary>
        private void ShowScale(int time, int X, double Value, string Mode)
        {
            try
            {
                string s = "";
                string unit = "";
                if (Mode == "Horizontal")
                {
                    for (int m = (Width - 25) / (2 * DisplayProperties1.Grid), i = 0; i <= m; i++)
                    {
                        if (DisplayProperties1.Grid * 2 * i + 26 < Width - 10)
                        {
                            s = Convert.ToString(Value * i * 2);
                            if (i == 0) s = s + "s";
                            Graph.DrawString(s, new Font("Microsoft Sans Serif", 7), new SolidBrush(Color.White), DisplayProperties1.Grid * 2 * i + 27, Height - 12);
                            Graph.DrawLine(new System.Drawing.Pen(System.Drawing.Color.White), DisplayProperties1.Grid * 2 * i + 26, Height - 10, DisplayProperties1.Grid * 2 * i + 26, Height - 1);
                        }
                    }
                }
                else
                {
                    // Picks the unit. Volts are rescaled to µ below 0.001 and to m below 1, so
                    // 0.00005 becomes "50 µv" and 0.02 becomes "20 mv". GSR switches to ohms,
                    // multiplying by 1000, when offset plus step is under 1.
                    string Vunit = "v";
                    if (SignalType == "GSR")
                    {
                        Vunit = "kΩ";
                        if (DisplayProperties1.SignalVerticalOffset + Value < 1)
                        {
                            Value *= 1000;
                            Vunit = "Ω";
                        }
                    }
                    else if (SignalType == "TEMP")
                    {
                        Vunit = "°C";
                    }
                    else if(SignalType== "Respiration-Rate"||SignalType== "HRV")
                    {
                        Vunit = "bp";
                    }
                    else
                    {
                        if (Value < 0.001)
                        {
                            Value *= 1000000;
                            unit = " µ" + Vunit;
                        }
                        else if (Value < 1)
                        {
                            Value *= 1000;
                            unit = " m" + Vunit;
                        }
                        else
                        {
                            unit = " " + Vunit;
                        }
                    }

                    s = "";
                    // R = (Height - 40) / Grid rows. Label i reads i times the step, plus the
                    // offset for TEMP, GSR and Respiration-Rate, and only the first label carries
                    // the unit text.
                    int R = (Height - 40) / DisplayProperties1.Grid;
                    for (int i = 0; i < R; i++)
                    {
                        if (SignalType == "TEMP" || SignalType == "GSR" || SignalType== "Respiration-Rate")
                        { s = Convert.ToString(DisplayProperties1.SignalVerticalOffset + Value * i); }
                        else
                        {
                            s = Convert.ToString(Value * i);
                        }

                        if (i == 0) s = s + unit;
                        Graph.DrawString(s, new Font("Microsoft Sans Serif", 7), new SolidBrush(Color.White), 0, Height - 40 - DisplayProperties1.Grid * i - 5);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Sliding DFT over a DelayTime-second window for the listed frequencies, updated one
        /// sample at a time. For each entry N in freq, the phase Ftheta * N * n / DownSample equals
        /// 2π N n / sampleRate, so N is in cycles per second. While FFTStartTimer counts up to the
        /// window length (DelayTime * sampleRate / DownSample), new samples are only added to
        /// SumReal and SumImg. After that, each new sample is added, the one a window earlier (n2)
        /// is subtracted, and FFTout[N] receives the magnitude. FFTStartTimer -1 disables all
        /// updates.
        /// </summary>
        private void ImpedanceFFTVolt(int n, double[] freq, int ChannelNumber, double DelayTime, double DownSample)
        {
            // DelayTime is converted from seconds to samples: 2 s at 1000 samples per second
            // becomes 2000.
            DelayTime = (int)(DelayTime * eBridgeProperties.sampleRate);

            if (FFTStartTimer != -1)
            {
                double Ftheta = 2 * Math.PI * DownSample / (eBridgeProperties.sampleRate);
                int n2 = n - (int)DelayTime;
                // n2 wraps around the circular FIFO: with n 100 and a 2000-sample delay, n2 is 100
                // - 2000 + FIFOSize.
                if (n2 < 0) n2 += DecodeFIFO.FIFOSize;
                int N;
                double temp1, temp2, temp3, temp4;
                double useless_temp1 = 0;
                double useless_temp2 = 0;

                for (int i = 0; i < freq.Length; i++)
                {
                    // Each freq entry is truncated to an integer, which serves both as the
                    // frequency and as the index into SumReal, SumImg and FFTout.
                    N = (int)freq[i];
                    useless_temp1 = (double)N * n / DownSample;
                    useless_temp2 = (double)N * n2 / DownSample;
                    temp1 = Math.Cos(Ftheta * useless_temp1) * DecodeFIFO.DataChannel[ChannelNumber, n];
                    temp2 = Math.Sin(Ftheta * useless_temp1) * DecodeFIFO.DataChannel[ChannelNumber, n];
                    temp3 = Math.Cos(Ftheta * useless_temp2) * DecodeFIFO.DataChannel[ChannelNumber, n2];
                    temp4 = Math.Sin(Ftheta * useless_temp2) * DecodeFIFO.DataChannel[ChannelNumber, n2];
                    if (FFTStartTimer == (DelayTime / DownSample))
                    {
                        SumReal[N] = SumReal[N] + temp1 - temp3;
                        SumImg[N] = SumImg[N] + temp2 - temp4;
                        double FFTouttemp = Math.Pow((Math.Pow(SumReal[N], 2) + Math.Pow(SumImg[N], 2)), 0.5);
                        // The magnitude is scaled by 2 * DownSample / DelayTime, that is 2 divided
                        // by the number of samples in the window, giving the amplitude of a sine
                        // at that frequency. Bin 0 is halved because a constant level has no
                        // negative-frequency twin.
                        FFTout[N] = FFTouttemp * 2 * DownSample / (DelayTime);
                        if (N == 0) FFTout[N] = FFTout[N] / 2;
                    }
                    else
                    {
                        SumReal[N] = SumReal[N] + temp1;
                        SumImg[N] = SumImg[N] + temp2;
                    }
                }
                // The timer stops once it equals the window length, and from then on the
                // subtract-and-output branch runs on every call.
                if (FFTStartTimer != -1)
                    if (FFTStartTimer != (DelayTime / DownSample))
                        FFTStartTimer++;
            }
        }
        /// <summary>
        /// Builds a clamp command from eClampProperties1 and sends it with WriteToPort. Field 0 is
        /// 0 only for "Off". Field 1 is 0 for "Off" and "Voltage Clamp", 1 for "Current Clamp", and
        /// 2 for any other value.
        /// </summary>
        public void SetClamp()
        {
            if (eClampProperties1.Clamping == "Off")
            {
                eClampProperties1.PropertiesString[0] = "0";
                eClampProperties1.PropertiesString[1] = "0";
            }
            else if (eClampProperties1.Clamping == "Voltage Clamp")
            {
                eClampProperties1.PropertiesString[0] = "1";
                eClampProperties1.PropertiesString[1] = "0";
            }
            else if (eClampProperties1.Clamping == "Current Clamp")
            {
                eClampProperties1.PropertiesString[0] = "1";
                eClampProperties1.PropertiesString[1] = "1";
            }
            else
            {
                eClampProperties1.PropertiesString[0] = "1";
                eClampProperties1.PropertiesString[1] = "2";
            }
            // Field 2 takes VoltageValue when field 1 is 0 and CurrentValue when it is 1. When
            // field 1 is 2, field 2 keeps whatever text it held before.
            if (eClampProperties1.PropertiesString[1] == "0") eClampProperties1.PropertiesString[2] = Convert.ToString(eClampProperties1.VoltageValue);
            if (eClampProperties1.PropertiesString[1] == "1") eClampProperties1.PropertiesString[2] = Convert.ToString(eClampProperties1.CurrentValue);
            // Frequency and duration are scaled by 20000: PulseFrequency 100 gives "200", and
            // PulseDuration 0.005 gives "100".
            eClampProperties1.PropertiesString[3] = Convert.ToString(20000.0 / eClampProperties1.PulseFrequency);
            eClampProperties1.PropertiesString[4] = Convert.ToString(eClampProperties1.PulseDuration * 20000.0);
            // The message is a newline, "ClampOn;", the five fields each followed by ";", and a
            // final newline, for example "\nClampOn;1;0;<voltage>;200;100;\n".
            string pString = "\nClampOn" + ";";
            for (int i = 0; i < 5; i++) pString = pString + eClampProperties1.PropertiesString[i] + ";";
            pString += "\n";
            WriteToPort(pString);
        }
        /// <summary>
        /// Scans the changed variables only when ChangeSetting is 1. Names are compared in upper
        /// case, so case differences in the stored name do not matter. SettingTableProcess0 is
        /// called afterwards whether or not anything changed here.
        /// </summary>
        public override void SettingTableProcess()
        {
            int i;
            string s = "";
            if (SettingTable1.ChangeSetting == 1)
            {
                for (i = 0; i < SettingTable1.MemoryAllocationNumber; i++)
                {
                    if (SettingTable1.VariablePoint[i].Changed)
                    {
                        s = SettingTable1.VariablePoint[i].Name.ToUpper();
                        if (s == "TempCalibreh".ToUpper())
                        {
                            // Raising IsCalibrehChanged makes the TEMP path take its next
                            // resistance reading as the reference R0 for the new calibration
                            // temperature.
                            NTCProperties.CalibrehTemp = SettingTable1.VariablePoint[i].Value;
                            NTCProperties.IsCalibrehChanged = true;
                        }
                        else if (s == "Offset".ToUpper()) {
                            // The new offset moves both the bar baseline and the scale labels, so
                            // IsRefreshNeeded asks for a repaint.
                            DisplayProperties1.SignalVerticalOffset = SettingTable1.VariablePoint[i].Value;
                            IsRefreshNeeded = true;
                        }
                    }
                }
            }
            SettingTableProcess0();
        }
    }
}
