/*
 * Reads decoded samples from the acquisition FIFO on a worker loop and draws a live readout whose
 * content depends on the Mode setting held in SignalType. For Manometer, each band-pass filtered
 * sample goes through a threshold peak/trough tracker that derives pressures, rate and dp/dt and
 * appends every valid cycle to a text file. For BVP and NBVP, pulse-detecting data mixers built by
 * ValDataStreamProcess supply amplitude, rate and either RRI or a lag-based pressure value. Breath
 * mode steps a dot along a precomputed four-segment path, and any other mode shows a summed FFT
 * band. Init and SettingTableProcess fill the same fields that ThreadFunction reads, and the
 * mixers must be built before the loop indexes them.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Newtonsoft.Json;
using eBridge;
using eDAQ = eBridge.eBridgeDAQ;


namespace calbeRel
{
    /// <summary>
    /// Panel whose drawing, settings and per-sample processing all branch on the string in
    /// SignalType, with the values Manometer, BVP, NBVP and Breath handled explicitly.
    /// </summary>
    public class Panel_Val : SBPanel
    {
        /// <summary>
        /// Heart rate in Hz from the last two qualifying Manometer peaks; 0 means no rate is
        /// available yet and switches the display to placeholder text.
        /// </summary>
        double IBPHeartRate = 0;
        /// <summary>
        /// Integer mmHg values written only by IBPThresholdDetection and read by the redraw in
        /// ThreadFunction.
        /// </summary>
        int DevelopPressure = 0;
        int MinPressure = 0;
        int MaxPressure = 0;
        /// <summary>
        /// Pressure slope in mmHg/s from the last logged cycle.
        /// </summary>
        double dp_dt = 0;

        /// <summary>
        /// Holds one tab-separated text line for the IBP log file; it starts as the header and is
        /// replaced by a data row once a rate can be computed.
        /// </summary>
        string Manometer = "";

        /// <summary>
        /// Defaults are in metres; Init and SettingTableProcess replace them with values entered in
        /// centimetres and divided by 100.
        /// </summary>
        double Distance_d = 0.05;
        double Distance_h = 0.07;
        /// <summary>
        /// Offset setting in ms, matching the unit shown for it in AddVariable.
        /// </summary>
        double NIBPOffset = 200;

        /// <summary>
        /// One-based channel numbers used only by ValDataStreamProcess0, which subtracts 1 to get
        /// both the array slot and the channel index.
        /// </summary>
        int BVPChannel = 1;
        int ECGChannel = 2;

        /// <summary>
        /// Forty [x, y] pixel positions for the Breath guide dot; entries stay null until Clear0
        /// runs in Breath mode.
        /// </summary>
        int[][] CircleLocation = new int[40][];

        /// <summary>
        /// Leaves every field at its declared default and runs none of the JSON-driven setup.
        /// </summary>
        public Panel_Val()
        {

        }

        /// <summary>
        /// Initialisation order matters: Init must read the JSON before AddVariable, so that the
        /// settings table shows the loaded values, and Clear needs SignalType to choose what it
        /// draws.
        /// </summary>
        public Panel_Val(System.Windows.Forms.Form form, System.Windows.Forms.Form form2, Newtonsoft.Json.Linq.JObject JData)
        {
            PanelData = JData;
            IsChannelBased = true;
            form1 = form;
            // JData must contain a Type entry, since GetValue returns null for a missing key and
            // ToString would then throw.
            ObjectType = PanelData.GetValue("Type").ToString();

            Init(PanelData);

            AddVariable();

            Clear();
            Refresh();


        }

        /// <summary>
        /// Worker loop that starts by resetting all per-run state and then processes one FIFO
        /// sample per iteration until the acquisition closes.
        /// </summary>
        public override void ThreadFunction()
        {
            // The setting is captured so that a later change can be detected at a redraw tick and
            // applied once.
            string datastream = DataStream;
            // CurrentTime is the time base for peak and trough positions, so it restarts at 0 on
            // every run.
            DisplayProperties1.CurrentTime = 0;
            int n;
            double temp = 0;
            double TempAvg = 0;
            int TempAvgCounter = 0;
            int BreathStep = 0;

            // The measured values are cleared so that a new run does not display results from the
            // previous one.
            IBPHeartRate = 0;
            DevelopPressure = 0;
            MinPressure = 0;
            MaxPressure = 0;
            dp_dt = 0;

            // A fresh window with LastMaxPosition 0 means no previous peak exists, so the first
            // valid cycle cannot produce a rate.
            Window[0] = new SpikeWindow();
            Window[0].LastMaxPosition = 0;

            // Columns are separated by "\r\t", the same separator used for the data rows built in
            // IBPThresholdDetection.
            Manometer = "MaxTime(ms)\r\t DevelopingPressure(mmHg)\r\tMinimumPressure(mmHg)\r\tMaximumPressure(mmHg)\r\tHeartRate(Hz)\r\tdp/dt\r\n";
            // The cutoff is given as Hz divided by the sample rate; here the numerator is 0.0.
            HPF = new SB_Filter.Filter(0.0 / eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0.0);


            // New filter objects are created on every run. At 1000 Hz the normalised cutoff is
            // 50/1000 = 0.05.
            LPF = new SB_Filter.Filter(50.0 / eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0.0);


            // The FFT buffer is emptied before SimpleFFTVolt starts filling it from this run's
            // samples.
            ClearFFTBuffer();

            downSample = 1;
            // Down-sampling brings a faster stream to about 1000 samples per second by integer
            // division. For example, 2000 Hz gives 2, and 500 Hz gives 0, which is clamped to 1
            // below. NBVP always runs at the full rate.
            if (eBridge.eBridgeDAQ.eBridgeProperties.sampleRate != 1000 && SignalType != "NBVP")
            {
                downSample = ((int)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate) / 1000;
            }
            if (downSample < 1) downSample = 1;

            // Constant used as p in the pressure term of the NBVP branch, multiplied by 9.8 and
            // the height in metres.
            double p = 1050;


            // The mixers must exist before the loop starts, because the NBVP and BVP branches
            // index DataMixer1 directly.
            if (SignalType == "NBVP")
            {
                ValDataStreamProcess();
            }

            if (SignalType == "BVP")
            {
                ValDataStreamProcess();
            }

            // The loop runs until the acquisition reports it is closed. Breath mode never reads
            // the FIFO and is paced only by the 250 ms sleep.
            while (eDAQ.DaqIsClosed == 0)
            {
                if (SignalType == "Breath")
                {
                    // A radius of 10 gives a 20-pixel dot. FillEllipse takes the top-left corner,
                    // so the dot sits below and to the right of the stored point.
                    float radius = 10f;
                    // In Breath mode Clear(true) redraws the white background and the path and
                    // recomputes CircleLocation from the current size before the dot is drawn.
                    Clear(true);
                    // The index wraps around at the number of precomputed circle positions, so the
                    // guide dot cycles through all 40 points.
                    if (BreathStep == CircleLocation.Length) BreathStep = 0;
                    Graph.FillEllipse(new SolidBrush(Color.Green), (float)CircleLocation[BreathStep][0], (float)CircleLocation[BreathStep][1], 2 * radius, 2 * radius);
                    BreathStep++;
                    Refresh();
                    // With 40 positions and a 250 ms pause, one full pass along the path takes 10
                    // seconds.
                    Thread.Sleep(250);
                }
                else
                {
                    // Reset on every iteration, so only the branch that sets it in this iteration
                    // affects the text drawn below.
                    double BlinkInVolt = 0;
                    // After this call, the loop uses ReadPointer[PanelNumber] as the index of the
                    // current sample in DataChannel and in the mixers.
                    eDAQ.DecodeFIFO.DecoderReadNext(PanelNumber, 10, 1);

                    // Only every downSample-th read pointer is processed. CurrentTime advances
                    // only on processed samples, so times are counted in down-sampled ticks.
                    if (eDAQ.DecodeFIFO.ReadPointer[PanelNumber] % downSample == 0)
                    {


                        if (SignalType == "NBVP")
                        {
                            // Both mixers are fed the same sample index, so their detected peak
                            // positions are comparable for the lag calculation.
                            for (int k = 0; k < DataMixer1.Length; k++)
                            {
                                DataMixer1[k].Mix(eDAQ.DecodeFIFO.ReadPointer[PanelNumber], Invert);
                            }

                            // Mixer 1 raises IsDrawRRI when it has a new detection; only then are
                            // the two mixers' peak positions compared.
                            if (DataMixer1[1].IsDrawRRI)
                            {

                                // The amplitude is captured now, because the value drawn after
                                // five lags must be the one from the event that completed the
                                // group.
                                double Amplitude = DataMixer1[1].Window.Amplitude;

                                // Only a positive lag between the two detected peaks is
                                // accumulated; a zero or negative difference is skipped and does
                                // not advance the five-sample counter.
                                if (DataMixer1[1].Window.CalculatedMaxPosition - DataMixer1[0].Window.CalculatedMaxPosition > 0)
                                {
                                    // Amplitude here is taken from the pulse-wave mixer (index 1);
                                    // the rate shown below comes from the other mixer (index 0).
                                    TempAvg += ((double)(DataMixer1[1].Window.CalculatedMaxPosition - DataMixer1[0].Window.CalculatedMaxPosition)) / eDAQ.eBridgeProperties.sampleRate;
                                    TempAvgCounter++;

                                }
                                // The display updates once every five accepted lags. Example: lags
                                // of 0.10, 0.12, 0.11, 0.09 and 0.13 s average to 0.11 s, shown as
                                // 110 ms.
                                if (TempAvgCounter == 5)
                                {
                                    // TempAvg is greater than 0 here, because only positive lags
                                    // were added, so the squared divisor in the pressure term
                                    // cannot be zero.
                                    TempAvg = TempAvg / TempAvgCounter;
                                    TempAvgCounter = 0;
                                    // The pressure term is p*g*h plus 0.5*p*(d/t)^2. With p=1050,
                                    // h=0.07 m, d=0.05 m and t=0.11 s this gives 720.3 + 108.5 =
                                    // 828.8. Dividing by 0.7 and then by 133.32 gives about 8.88.
                                    double height = p * 9.8 * Distance_h;
                                    // The lag average acts as the travel time t in the existing
                                    // formula, so shorter lags give a larger second term.
                                    height = height + 0.5 * p * Math.Pow(Distance_d, 2) / Math.Pow(TempAvg, 2);
                                    height = height / 0.7;
                                    height = height / 133.32;
                                    // Clear(true) paints the background image again so that the
                                    // new text does not overlap the previous text.
                                    Clear(true);
                                    // With the "#.##" format, a value of zero prints as an empty
                                    // string and values keep at most two decimals.
                                    Graph.DrawString("Difference: " + string.Format("{0:#.##}", TempAvg * 1000) + " ms", new Font("Microsoft Sans Serif", 14), new SolidBrush(Color.White), (float)(0.2 * PicBox.Width), (float)(0.2 * PicBox.Height));
                                    Graph.DrawString("MMP: " + string.Format("{0:#.##}", height) + " cmg", new Font("Microsoft Sans Serif", 14), new SolidBrush(Color.White), (float)(0.2 * PicBox.Width), (float)(0.4 * PicBox.Height));
                                    Graph.DrawString("Amplitude: " + string.Format("{0:#.##}", Amplitude * 1000) + " uv", new Font("Microsoft Sans Serif", 14), new SolidBrush(Color.White), (float)(0.2 * PicBox.Width), (float)(0.6 * PicBox.Height));
                                    Graph.DrawString("Rate: " + string.Format("{0:#}", DataMixer1[0].Window.Rate) + "  BPM", new Font("Microsoft Sans Serif", 14), new SolidBrush(Color.White), (float)(0.2 * PicBox.Width), (float)(0.8 * PicBox.Height));
                                    Refresh();
                                    // The sum is cleared so that the next group of five starts
                                    // from zero.
                                    TempAvg = 0;
                                }
                                // Both flags are cleared after each draw event, whether or not an
                                // average was produced. This keeps a stale peak from being counted
                                // twice.
                                DataMixer1[1].IsDrawRRI = false;
                                DataMixer1[0].IsDrawRRI = false;
                            }
                        }
                        else if (SignalType == "BVP")
                        {
                            // BVP uses a single mixer on SignalChannel, and each detection redraws
                            // all three values at once.
                            DataMixer1[0].Mix(eDAQ.DecodeFIFO.ReadPointer[PanelNumber], Invert);
                            if (DataMixer1[0].IsDrawRRI)
                            {

                                double Amplitude = DataMixer1[0].Window.Amplitude;
                                Clear(true);
                                Graph.DrawString("Amplitude: " + string.Format("{0:#.##}", Amplitude * 1000) + " uv", new Font("Microsoft Sans Serif", 14), new SolidBrush(Color.White), (float)(0.2 * PicBox.Width), (float)(0.2 * PicBox.Height));
                                Graph.DrawString("Rate: " + string.Format("{0:#}", DataMixer1[0].Window.Rate) + "  BPM", new Font("Microsoft Sans Serif", 14), new SolidBrush(Color.White), (float)(0.2 * PicBox.Width), (float)(0.5 * PicBox.Height));
                                Graph.DrawString("RRI: " + string.Format("{0:#}", DataMixer1[0].Window.RRI) + "  ms", new Font("Microsoft Sans Serif", 14), new SolidBrush(Color.White), (float)(0.2 * PicBox.Width), (float)(0.8 * PicBox.Height));
                                Refresh();
                                TempAvg = 0;
                                DataMixer1[0].IsDrawRRI = false;
                            }

                        }
                        else
                        {
                            if (SignalType == "Manometer")
                            {
                                // SimpleFFTVolt fills FFTout from a window of FFTtime seconds
                                // ending at the current sample, stepping by downSample.
                                SimpleFFTVolt(eDAQ.DecodeFIFO.ReadPointer[PanelNumber], SignalChannel, StartBand, StopBand, FFTtime, downSample);

                                // FFTout[0], truncated to an integer, becomes the threshold that
                                // IBPThresholdDetection compares against the filtered sample in
                                // the same raw units.
                                Window[0].Level1 = (int)FFTout[0];
                                // The unfiltered sample scaled to volts feeds the "Original
                                // Pressure" line; the filtered copy below is used only for peak
                                // detection.
                                BlinkInVolt = eDAQ.DecodeFIFO.DataChannel[SignalChannel, eDAQ.DecodeFIFO.ReadPointer[PanelNumber]] * eDAQ.eBridgeProperties.voltageScale;
                                temp = (eDAQ.DecodeFIFO.DataChannel[SignalChannel, eDAQ.DecodeFIFO.ReadPointer[PanelNumber]]);

                                // High-pass is applied first and low-pass second, and the state of
                                // both filters carries over from sample to sample within a run.
                                temp = HPF.OnLineFilter(temp);
                                temp = LPF.OnLineFilter(temp);



                                // Time is passed in down-sampled ticks, so all positions stored in
                                // Window[0] share that unit.
                                IBPThresholdDetection(temp, DisplayProperties1.CurrentTime);


                            }
                            else
                            {
                                // Other modes sum the FFT bins from StartBand to StopBand
                                // inclusive. For example, bins 8 to 12 add five values, and the
                                // sum times voltageScale is shown in µV.
                                SimpleFFTVolt(eDAQ.DecodeFIFO.ReadPointer[PanelNumber], SignalChannel, StartBand, StopBand, FFTtime, downSample);

                                int k;
                                int size = 1;
                                double fftsum = 0;
                                size = StopBand - StartBand + 1;
                                fftsum = 0;
                                for (k = StartBand; k <= StopBand; k++) fftsum = fftsum + FFTout[k];
                                BlinkInVolt = fftsum * eDAQ.eBridgeProperties.voltageScale;

                                size = StopBand - StartBand + 1;
                                fftsum = 0;
                                for (k = StartBand; k <= StopBand; k++) fftsum = fftsum + FFTout[k];
                            }


                            // The text is redrawn roughly once every 200 processed pointers.
                            // Comparing the remainder against the channel index offsets the redraw
                            // timing between channels.
                            if ((eDAQ.DecodeFIFO.ReadPointer[PanelNumber] / downSample) % 200 == SignalChannel % 200)
                            {
                                // Clear(true) draws the background image, and everything on the
                                // panel is then redrawn from the current values.
                                Clear(true);

                                if (SignalType == "Manometer")
                                {
                                    // This converts volts to microvolts, removes a fixed -185 µV
                                    // offset and divides by Slope to get mmHg. The same formula is
                                    // used for the minimum and maximum below.
                                    n = (int)((BlinkInVolt * 1000000 - (-185)) / Slope);
                                    // Example with an assumed Slope of 10: 0.000815 V is 815 µV;
                                    // 815 + 185 = 1000, and 1000 / 10 gives 100 mmHg.
                                    Graph.DrawString(
                                           "Original Pressure: " + Convert.ToString(n) + " mmHg",
                                           new Font("Microsoft Sans Serif", 14),
                                           new SolidBrush(Color.White),
                                           (float)(0.2 * PicBox.Width), (float)(0.1 * PicBox.Height));
                                    Graph.DrawString(
                                        "Developed Pressure: " + Convert.ToString(DevelopPressure) + " mmHg",
                                        new Font("Microsoft Sans Serif", 14),
                                        new SolidBrush(Color.White),
                                        (float)(0.2 * PicBox.Width), (float)(0.22 * PicBox.Height));
                                    Graph.DrawString(
                                        "Minimum Pressure: " + Convert.ToString(MinPressure) + " mmHg",
                                        new Font("Microsoft Sans Serif", 14),
                                        new SolidBrush(Color.White),
                                        (float)(0.2 * PicBox.Width), (float)(0.34 * PicBox.Height));
                                    Graph.DrawString(
                                        "Maximum Pressure: " + Convert.ToString(MaxPressure) + " mmHg",
                                        new Font("Microsoft Sans Serif", 14),
                                        new SolidBrush(Color.White),
                                        (float)(0.2 * PicBox.Width), (float)(0.46 * PicBox.Height));
                                    // HeartRate stays 0 until two qualifying peaks have been seen,
                                    // so placeholder zeros are shown instead of the derived
                                    // values.
                                    if (IBPHeartRate > 0)
                                    {
                                        Graph.DrawString(
                                            "Heart Rate: " + string.Format("{0:#.##}", IBPHeartRate) + " Hz",
                                            new Font("Microsoft Sans Serif", 14),
                                            new SolidBrush(Color.White),
                                            (float)(0.2 * PicBox.Width), (float)(0.58 * PicBox.Height));

                                        Graph.DrawString(
                                            "dp/dt: " + string.Format("{0:#.##}", dp_dt) + " mmHg/s",
                                            new Font("Microsoft Sans Serif", 14),
                                            new SolidBrush(Color.White),
                                            (float)(0.2 * PicBox.Width), (float)(0.70 * PicBox.Height));
                                        // The product of developed pressure and rate. For example,
                                        // 100 mmHg at 1.25 Hz shows 125.
                                        Graph.DrawString(
                                            "Hr*DP: " + string.Format("{0:#.##}", DevelopPressure * IBPHeartRate) + " mmHg*Hz",
                                            new Font("Microsoft Sans Serif", 14),
                                            new SolidBrush(Color.White),
                                            (float)(0.2 * PicBox.Width), (float)(0.82 * PicBox.Height));
                                    }
                                    else
                                    {
                                        Graph.DrawString(
                                            "Heart Rate: 0 Hz",
                                            new Font("Microsoft Sans Serif", 14),
                                            new SolidBrush(Color.White),
                                            (float)(0.2 * PicBox.Width), (float)(0.58 * PicBox.Height));

                                        Graph.DrawString(
                                            "dp/dt: 0 mmHg/s",
                                            new Font("Microsoft Sans Serif", 14),
                                            new SolidBrush(Color.White),
                                            (float)(0.2 * PicBox.Width), (float)(0.70 * PicBox.Height));
                                        Graph.DrawString(
                                            "Hr*DP: 0 mmHg*Hz",
                                            new Font("Microsoft Sans Serif", 14),
                                            new SolidBrush(Color.White),
                                            (float)(0.2 * PicBox.Width), (float)(0.82 * PicBox.Height));
                                    }
                                }
                                else
                                    Graph.DrawString(Band + ":\r\n" +
                                        string.Format("{0:#.##}", BlinkInVolt * 1000000) + "µV",
                                        new Font("Microsoft Sans Serif", 9),
                                        new SolidBrush(Color.White),
                                        3,
                                        5);

                                // A change to the data stream setting is applied here, on the
                                // worker thread, at the next redraw tick.
                                if (datastream != DataStream)
                                {
                                    // The flag is set before DataStreamProcess so that the
                                    // processing treats this as a reset, and the captured value is
                                    // then updated so that it runs once per change.
                                    DataStreamReset = true;
                                    DataStreamProcess();
                                    datastream = DataStream;
                                }
                                Refresh();

                            }
                        }

                        // Skipped samples do not advance CurrentTime. With downSample 2, one tick
                        // therefore equals two FIFO samples.
                        DisplayProperties1.CurrentTime++;
                    }
                }




            }
        }

        /// <summary>
        /// Reads Mode, Distance, Offset and Height from the JSON into the fields, then leaves the
        /// shared settings to Init0.
        /// </summary>
        public override void Init(Newtonsoft.Json.Linq.JObject JData)
        {


            DecodeComand(JData, "Mode", ref SignalType);
            DecodeComand(JData, "Distance", ref Distance_d);
            DecodeComand(JData, "Offset", ref NIBPOffset);
            DecodeComand(JData, "Height", ref Distance_h);

            // Distance and height are entered in centimetres and stored in metres. For example, 5
            // becomes 0.05.
            Distance_d = Distance_d / 100;
            Distance_h = Distance_h / 100;
            // Init0 runs after the local fields are set and converted.
            base.Init0(JData);
        }

        /// <summary>
        /// The argument is ignored, so calls from the worker thread and from other callers redraw
        /// in the same way.
        /// </summary>
        public override void Clear(bool IsThreadSender)
        {
            Clear0();
        }

        /// <summary>
        /// Non-Breath modes paint Anim[0] as the background, if it exists; Breath mode draws a
        /// white canvas with the guide path and rebuilds the dot positions.
        /// </summary>
        public override void Clear0()
        {

            if (SignalType != "Breath")
            {
                if (Anim[0] != null)
                {
                    try
                    {
                        // Any exception from DrawImage is caught and discarded, so a failed draw
                        // leaves the earlier canvas content in place.
                        Graph.DrawImage(Anim[0], 0, 0);

                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                // spoint is the margin from the panel edges. height is the dot radius, used to
                // offset the stored y so that the dot sits on the line.
                int spoint = 10;
                int height = 10;
                Graph.Clear(Color.White);

                // The four lines run from the bottom-left margin up to 0.3 of the width, across to
                // 0.4, down to 0.8 at the bottom margin, and then to the right edge.
                Graph.DrawLine(new Pen(Color.Blue, 5), spoint, (Height - spoint), (0.3f * Width), spoint);
                Graph.DrawLine(new Pen(Color.Blue, 5), (0.3f * Width), spoint, ((0.4f) * Width), spoint);
                Graph.DrawLine(new Pen(Color.Blue, 5), (0.4f * Width), spoint, (0.8f * Width), Height - spoint);
                Graph.DrawLine(new Pen(Color.Blue, 5), (0.8f * Width), (Height - spoint), (Width), (Height - spoint));

                for (int p = 0; p < CircleLocation.Length; p++)
                {
                    double m = 0;
                    double b = 0;

                    // Each entry is rebuilt on every call. With 40 points the conditions below
                    // give p 0–11 the rise, 12–15 the top, 16–31 the fall and 32–39 the bottom, so
                    // every index gets a y value.
                    CircleLocation[p] = new int[2];
                    // The x positions spread 40 points evenly across the panel width.
                    CircleLocation[p][0] = (int)(p * this.Width / 40.0);
                    // The y values follow the four blue segments: rise, top plateau, fall, bottom
                    // plateau. The fractional breakpoints 0.29, 0.39 and 0.79 line up with segment
                    // ends at 0.3, 0.4 and 0.8 of the width.
                    if (p < 0.29 * CircleLocation.Length)
                    {
                        m = ((-Height + spoint) / (double)(0.3 * Width));
                        b = Height;

                        // Example with height 200 and width 400: m = -190/120, about -1.583; at x
                        // = 100 this gives 41.67, truncated to 41, minus 20, so y = 21.
                        CircleLocation[p][1] = (int)((m * CircleLocation[p][0]) + b) - (2 * height);
                    }
                    else if (p >= 0.29 * CircleLocation.Length && p < 0.39 * CircleLocation.Length)
                    {
                        // This evaluates to 0, so the dot's top edge touches the canvas top while
                        // its centre sits on the top line.
                        CircleLocation[p][1] = spoint - height;
                    }
                    else if (p >= 0.39 * CircleLocation.Length && p < 0.79 * CircleLocation.Length)
                    {
                        m = ((Height - 2 * spoint) / (0.4 * Width));
                        // b is chosen so that the line passes through y = spoint at x = 0.4 of the
                        // width. With height 200 and width 400, m = 1.125 and b = -170, so x = 200
                        // gives y = 55.
                        b = spoint - (m * 0.4 * Width);
                        CircleLocation[p][1] = (int)((m * CircleLocation[p][0] + b));
                    }
                    else if (p > 0.79 * CircleLocation.Length)
                    {
                        // The dot's top edge sits 20 pixels above the bottom line, which places
                        // its centre on that line.
                        CircleLocation[p][1] = Height - spoint - height;
                    }
                }
                // The starting dot at point 0 is drawn only when BioFeedback.RunningPlay is false;
                // during the Breath loop ThreadFunction draws the current dot after each Clear.
                if (!BioFeedback.RunningPlay) Graph.FillEllipse(new SolidBrush(Color.Green), CircleLocation[0][0], CircleLocation[0][1], 2 * height, 2 * height);
            }
        }

        /// <summary>
        /// Registers this panel's rows in the settings table, then lets AddVariable0 add the shared
        /// rows.
        /// </summary>
        public override void AddVariable()
        {

            // The list of channel choices is offered only when editing is enabled; otherwise the
            // row has an empty option list.
            if (eBridge.Basic.EditEnable) SettingTable1.AddVariable("DataStream", "", DataStream, ChannelsString, false, false);
            else SettingTable1.AddVariable("DataStream", "", DataStream, "", false, false);
            SettingTable1.AddVariable("Mode", "", SignalType, "Manometer,BVP,NBVP,Breath,Others", false, false);
            SettingTable1.AddVariable("Offset", "ms", NIBPOffset.ToString(), "100,150,200,300,Custom", true, false);
            SettingTable1.AddVariable("Band", "", MultiSelectBand, (BandNames) + ",Custom", false, false);
            SettingTable1.AddVariable("Invert", "", Inverted, "No,Yes", false, false);
            SettingTable1.AddVariable("Window Time", "S", Convert.ToString(FFTtime), "1,2,4,8,10,16,32,Custom", true, false);
            // Distance and height are shown multiplied by 100, in centimetres, to match how Init
            // and SettingTableProcess read them back.
            SettingTable1.AddVariable("Distance", "", Convert.ToString(Distance_d * 100), "4,5,6,7,8,9,10,Custom", true, false);
            SettingTable1.AddVariable("Height", "", Convert.ToString(Distance_h * 100), "4,5,6,7,8,9,10,Custom", true, false);

            AddVariable0();

        }

        /// <summary>
        /// Applies changed rows only when ChangeSetting is 1, and always calls SettingTableProcess0
        /// afterwards for the shared settings.
        /// </summary>
        public override void SettingTableProcess()
        {
            int k;
            string vname = "";
            if (SettingTable1.ChangeSetting == 1)
            {
                for (k = 0; k < SettingTable1.MemoryAllocationNumber; k++)
                {   
                    if (SettingTable1.VariablePoint[k].Changed)
                    {
                        // Names are compared in upper case, so the match does not depend on the
                        // case used in AddVariable.
                        vname = SettingTable1.VariablePoint[k].Name.ToUpper();
                        if (vname == "MODE")
                        {
                            SignalType = SettingTable1.VariablePoint[k].ValueString;
                            // A mode change requests a refresh, since Clear0 and the loop both
                            // draw differently for each mode.
                            IsRefreshNeeded = true;
                        }

                        if (vname == "DISTANCE")
                        {
                            // Values entered in centimetres are divided by 100.0, so that 7
                            // becomes 0.07 m.
                            Distance_d = SettingTable1.VariablePoint[k].Value / 100.0;
                        }

                        if (vname == "OFFSET")
                        {
                            NIBPOffset = SettingTable1.VariablePoint[k].Value;
                        }

                        if (vname == "HEIGHT")
                        {
                            Distance_h = SettingTable1.VariablePoint[k].Value / 100.0;
                        }
                    }
                }
            }


            SettingTableProcess0();
        }

        /// <summary>
        /// This runs a two-state peak/trough tracker against Level1, which is fed from FFTout[0] on
        /// each sample. Triger 1 means the signal is above the threshold and the maximum is being
        /// tracked. Triger 0 means it is below and the minimum is being tracked.
        /// </summary>
        private void IBPThresholdDetection(double RawSignalIn, int Time)
        {
            if (RawSignalIn > Window[0].Level1)
            {
                if (Window[0].Triger == 0)
                {
                    // The minimum pressure is only updated when the trough lasted more than 400
                    // samples. Shorter dips keep the previous MinPressure.
                    if (Window[0].MinBufferCounter > 400)
                    {
                        Window[0].MinBufferCounter = 0;
                        MinTime = Window[0].MinPosition;
                        // This uses the same µV offset and Slope conversion as the displayed
                        // pressures, applied to the trough's raw minimum.
                        MinPressure = (int)((Window[0].Min * eDAQ.eBridgeProperties.voltageScale * 1000000.0 - (-185)) / Slope);
                    }
                    // Crossing upward starts a new peak search, and the counter then measures how
                    // long the signal stays above the threshold.
                    Window[0].Triger = 1;
                    Window[0].BufferCounter = 0;
                    // The filtered sample is truncated to an integer when stored, so Max and Min
                    // keep whole raw units.
                    Window[0].Max = (int)RawSignalIn;
                    Window[0].MaxPosition = Time;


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
                    // Crossing downward closes the peak phase and starts a new trough search from
                    // this sample.
                    Window[0].Triger = 0;
                    Window[0].Min = (int)RawSignalIn;
                    Window[0].MinPosition = Time;
                    Window[0].MinBufferCounter = 0;


                    // A cycle only counts if the above-threshold phase lasted more than 200
                    // samples. This filters out short noise crossings.
                    if (Window[0].BufferCounter > 200)
                    {
                        Window[0].BufferCounter = 0;
                        Clear(true);

                        MaxPressure = (int)((Window[0].Max * eDAQ.eBridgeProperties.voltageScale * 1000000.0 - (-185)) / Slope);


                        // The difference uses MinPressure from the trough before this peak; that
                        // value is kept if that trough was too short to update it.
                        DevelopPressure = MaxPressure - MinPressure;
                        // Cycles with a developed pressure of 2 mmHg or less reset HeartRate to 0
                        // and are neither logged nor used as the last peak.
                        if (DevelopPressure > 2)
                        {
                            // The first valid cycle only sets LastMaxPosition. Rate and dp/dt need
                            // a previous peak. Example: peaks 800 samples apart at 1000 Hz give
                            // 1.25 Hz.
                            if (Window[0].LastMaxPosition != 0)
                            {
                                IBPHeartRate = (eDAQ.eBridgeProperties.sampleRate / downSample) / Math.Abs(Window[0].MaxPosition - Window[0].LastMaxPosition);
                                // MinTime is the position of the trough before this peak. Example:
                                // 60 mmHg over 150 ticks at 1000 Hz, with downSample 1, gives 400
                                // mmHg/s.
                                dp_dt = (eDAQ.eBridgeProperties.sampleRate / downSample) * DevelopPressure / (Window[0].MaxPosition - MinTime);
                                // The row follows the header order: peak position in ticks,
                                // developed, minimum and maximum pressure, heart rate and dp/dt.
                                Manometer = Convert.ToString(Window[0].MaxPosition) + "\r\t" + Convert.ToString(DevelopPressure) + "\r\t" + Convert.ToString(MinPressure) + "\r\t" + Convert.ToString(MaxPressure) + "\r\t" + string.Format("{0:#.##}", IBPHeartRate) + "\r\t" + string.Format("{0:#.##}", dp_dt) + "\r\n";
                            }

                            // The file is opened in append mode on each logged cycle. On the first
                            // valid cycle this writes the header line that ThreadFunction set in
                            // Manometer.
                            using (StreamWriter outputFileIBP = new StreamWriter(BioFeedback.SaveFileName + "ch" + Convert.ToString(SignalChannel) + ".IBP.txt", true))
                            {
                                outputFileIBP.WriteLine(Manometer);
                            }

                            // The current peak becomes the reference for the next cycle's rate.
                            Window[0].LastMaxPosition = Window[0].MaxPosition;
                        }
                        else IBPHeartRate = 0;


                    }
                }
                else
                {
                    // Each sample below the threshold lengthens the trough, which MinPressure
                    // requires to exceed 400 samples.
                    Window[0].MinBufferCounter++;
                    if (RawSignalIn < Window[0].Min)
                    {
                        Window[0].Min = (int)RawSignalIn;
                        Window[0].MinPosition = Time;
                    }
                }

            }
        }

        /// <summary>
        /// Replaces DataMixer1 with two mixers for NBVP or one for BVP; any other mode leaves the
        /// existing array unchanged.
        /// </summary>
        public void ValDataStreamProcess()
        {
            if (SignalType == "NBVP")
            {
                DataMixer1 = new DataMixer[2];
                // mm sets ChannelNumbers[0] to 1, so mixer 0 reads channel index 1 and mixer 1
                // reads channel index 0.
                int mm = 1;

                // Mixer 0 is the RRI detector and mixer 1 is the pulse detector. Each is assigned
                // ChannelNumbers[d], which gives channel index 1 for mixer 0 and 0 for mixer 1.
                for (int d = 0; d < DataMixer1.Length; d++)
                {
                    // The array is reallocated on every pass with the same contents, so both
                    // iterations see identical channel numbers.
                    ChannelNumbers = new int[2];
                    ChannelNumbers[0] = mm;
                    ChannelNumbers[1] = 0;
                    if (d == 0)
                    {

                        DataMixer1[d] = new DataMixer_RatRRI();


                    }
                    else
                    {

                        DataMixer1[d] = new DataMixer_RatBVP();

                    }

                    DataMixer1[d].ObjectType = "V";

                    DataMixer1[d].Sign = new int[1];
                    DataMixer1[d].Channel = new int[1];
                    DataMixer1[d].Sign[0] = 1;
                    DataMixer1[d].Channel[0] = ChannelNumbers[d];
                    // Names are one-based: mixer 0 becomes "Ch2" and mixer 1 becomes "Ch1".
                    DataMixer1[d].Name = "Ch" + (ChannelNumbers[d] + 1).ToString();
                }
            }

            if (SignalType == "BVP")
            {
                DataMixer1 = new DataMixer[1];


                DataMixer1[0] = new DataMixer_BVP();


                DataMixer1[0].ObjectType = "V";

                DataMixer1[0].Sign = new int[1];
                DataMixer1[0].Channel = new int[1];
                DataMixer1[0].Sign[0] = 1;
                DataMixer1[0].Channel[0] = SignalChannel;
                // For example, SignalChannel 0 gives channel index 0 and the name "Ch1".
                DataMixer1[0].Name = "Ch" + (SignalChannel + 1).ToString();
            }
        }

        /// <summary>
        /// Builds two mixers from the fixed one-based fields. With the defaults BVPChannel 1 and
        /// ECGChannel 2, slot 0 is the BVP mixer on index 0 and slot 1 is the RRI mixer on index 1.
        /// </summary>
        public void ValDataStreamProcess0()
        {
            DataMixer1 = new DataMixer[2];

            for (int d = 0; d < DataMixer1.Length; d++)
            {
                // When BVPChannel and ECGChannel differ, each of the two slots receives one mixer.
                // If they were equal, the BVP mixer would overwrite the RRI mixer.
                if (d == (ECGChannel - 1))
                {
                    DataMixer1[d] = new DataMixer_RatRRI();
                    DataMixer1[d].Channel = new int[1];
                    DataMixer1[d].Channel[0] = ECGChannel - 1;
                    DataMixer1[d].Name = "Ch" + ECGChannel.ToString();
                }
                if (d == (BVPChannel - 1))
                {
                    DataMixer1[d] = new DataMixer_RatBVP();
                    DataMixer1[d].Channel = new int[1];
                    DataMixer1[d].Channel[0] = BVPChannel - 1;
                    DataMixer1[d].Name = "Ch" + BVPChannel.ToString();
                }



                // Each slot must have been filled by one of the two checks above; a slot whose
                // index matches neither channel stays null and fails at this assignment.
                DataMixer1[d].Sign = new int[1];
                DataMixer1[d].Sign[0] = 1;

            }
        }





    }
}
