/*
 * Turns the summed band power of one signal channel into a three-state traffic-light image, and
 * holds several plain settings classes used elsewhere. Panel_Light's constructor registers its
 * settings and paints an initial image. ThreadFunction then loops over decoded data until the
 * acquisition closes: it computes an FFT, compares the band power with two thresholds, and
 * redraws. SettingTableProcess copies edited thresholds back into Threshold, which that loop reads
 * on its next pass. BackgroundColoring loads the three images that the loop and both Clear
 * overloads draw.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using eBridge;

namespace calbeRel
{
    public class Panel_Light : SBPanel
    {

        /// <summary>
        /// Settings are registered only after Init has run on the panel data. Clear and Refresh
        /// then show the lowest-state image, if it is already loaded, before any data arrives.
        /// </summary>
        public Panel_Light(Form form, Form form2, JObject JData)
        {
            form1 = form;
            PanelData = JData;
            ObjectType = (PanelData.GetValue("Type")).ToString();

            Init(PanelData);
            IsChannelBased = true;
            AddVariable();
            Clear();
            Refresh();
        }

        public override void ThreadFunction()
        {
            int Ready;
            string PrevDataStream;

            PrevDataStream = DataStream;
            ClearFFTBuffer();

            // The FFT step is the integer part of sampleRate divided by 1000. At 2000 Hz it is 2
            // and at 1000 Hz it is 1. At 500 Hz the integer division gives 0, so the floor below
            // resets it to 1.
            downSample = 1;
            if (eBridge.eBridgeDAQ.eBridgeProperties.sampleRate != 1000)
            {
                downSample = (int)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / 1000;
            }
            if (downSample < 1) downSample = 1;

            // Runs on the panel's worker thread until the acquisition reports it is closed.
            // ReadPointer is indexed by PanelNumber, so each panel tracks its own position in the
            // shared decoder.
            while (eBridge.eBridgeDAQ.DaqIsClosed == 0)
            {
                eBridge.eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber, 10, 1);
                // Only positions divisible by downSample are analysed. At 2000 Hz every second
                // position is used, which keeps the evaluation rate near 1000 per second.
                if (eBridge.eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber] % downSample == 0)
                {
                    SimpleFFTVolt(eBridge.eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber], SignalChannel, StartBand, StopBand, FFTtime, downSample);
                    int i;
                    int count = 1;
                    double value = 0.0d;
                    double value2 = 0.0d;
                    count = (StopBand - StartBand + 1);
                    value2 = 0.0d;
                    // The band is inclusive at both ends. StartBand 8 and StopBand 12 add five FFT
                    // bins.
                    for (i = StartBand; i <= StopBand; i++) value2 += FFTout[i];
                    Ready = 1;
                    // The summed power is scaled by the device voltage scale and then multiplied
                    // by one million. This puts it in the same µv units the settings table shows
                    // for ThresholdA and ThresholdB.
                    SignalValue1 = (value2) * eBridge.eBridgeDAQ.eBridgeProperties.voltageScale;
                    SignalValue1 *= 1000000.0;
                    // Ready starts at 1, the middle image. It becomes 2 below ThresholdA and 0
                    // above ThresholdB. If both tests hold because ThresholdA is above ThresholdB,
                    // the later test wins and the result is 0.
                    if (SignalValue1 < Threshold[0]) Ready = 2;
                    if (SignalValue1 >= Threshold[0] && value < Threshold[1]) Ready = 1;
                    if (SignalValue1 > Threshold[1]) Ready = 0;
                    // The image is redrawn only once per 200 processed positions, offset by the channel
                    // so panels on different channels redraw at different moments. For example,
                    // at 1000 Hz channel 3 redraws at positions 3, 203 and 403.
                    if ((eBridge.eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber] / downSample) % 200 == SignalChannel % 200)
                    {
                        Clear(true);
                        if (Ready == 2)
                        {
                            Graph.DrawImage(Anim[0], 0, 0, Width, Height);

                        }
                        else
                        {
                            if (Ready == 1)
                            {
                                Graph.DrawImage(Anim[1], 0, 0, Width, Height);
                            }
                            else
                            {
                                if (Ready == 0)
                                {
                                    Graph.DrawImage(Anim[2], 0, 0, Width, Height);
                                }
                            }
                        }
                        // A change of DataStream is acted on only at a redraw moment. The reset
                        // flag is set before DataStreamProcess, and the new value is stored so the
                        // reset is not repeated.
                        if (PrevDataStream != DataStream)
                        {
                            DataStreamReset = true;
                            DataStreamProcess();
                            PrevDataStream = DataStream;
                        }
                        Refresh();
                    }
                }
            }
        }

        public override void Clear()
        {
            // The plain overload leaves the image untouched while playback runs. The thread
            // overload below draws regardless of playback state.
            if (!BioFeedback.RunningPlay)
            {
                if (Anim[0] != null) Graph.DrawImage(Anim[0], 0, 0, Width, Height);
            }
        }

        public override void Clear(bool IsThreadSender)
        {
            if (Anim[0] != null) Graph.DrawImage(Anim[0], 0, 0, Width, Height);
        }
        public override void AddVariable()
        {
            // The list of channel choices is offered only when editing is enabled. Otherwise the
            // option list is empty.
            if (eBridge.Basic.EditEnable) SettingTable1.AddVariable("DataStream", "", DataStream, ChannelsString, false, false);
            else SettingTable1.AddVariable("DataStream", "", DataStream, "", false, false);
            SettingTable1.AddVariable("Band", "", MultiSelectBand, BandNames + ",Custom", false, false);
            SettingTable1.AddVariable("ThresholdA", "µv", Threshold[0].ToString(), "Custom", true, false);
            SettingTable1.AddVariable("ThresholdB", "µv", Threshold[1].ToString(), "Custom", true, false);
            SettingTable1.AddVariable("Window Time", "S", System.Convert.ToString(FFTtime), "1,2,4,8,10,16,32,Custom", true, false);
            AddVariable0();
        }

        public override void SettingTableProcess()
        {
            int i;
            string str = "";

            // Edits are applied only when the table flags a change. Names are compared in upper
            // case, so the match ignores the case of the stored name. The base processing runs
            // afterwards in every case.
            if (SettingTable1.ChangeSetting == 1)
            {
                for (i = 0; i < SettingTable1.MemoryAllocationNumber; i++)
                {
                    if (SettingTable1.VariablePoint[i].Changed)
                    {
                        str = SettingTable1.VariablePoint[i].Name.ToUpper();
                        if (str == "THRESHOLDA")
                        {
                            Threshold[0] = SettingTable1.VariablePoint[i].Value;
                        }
                        if (str == "THRESHOLDB")
                        {
                            Threshold[1] = SettingTable1.VariablePoint[i].Value;
                        }
                    }
                }
            }
            SettingTableProcess0();
        }

        public override void BackgroundColoring()
        {
            Backgroudncoloring0();
            // Index 0 is drawn below ThresholdA, 1 between the thresholds, and 2 above ThresholdB.
            Anim[0] = calbeRel.Properties.Resources.traffl001;
            Anim[1] = calbeRel.Properties.Resources.traffl002;
            Anim[2] = calbeRel.Properties.Resources.traffl003;
        }
    }

    public class ERPPoint
    {
        public int[] X;
        public int[] Y;
        public string[] Name;
        /// <summary>
        /// The three arrays are parallel and all sized by the channel count, so one index selects a
        /// channel's X, Y and Name together.
        /// </summary>
        public ERPPoint(int numberOfChannel)
        {
            X = new int[numberOfChannel];
            Y = new int[numberOfChannel];
            Name = new string[numberOfChannel];
        }

    }

    public class DisplayProperties
    {
        public int Grid = 25;
        public double HorizentalScale = 0.1;
        public double HorizentalScale0 = 40;
        /// <summary>
        /// Seven preset horizontal scales.
        /// </summary>
        public double[] PredefinedHorizentalScale = { 0.05, 0.1, 0.2, 0.5, 1, 10, 60 };
        public double VerticalScale = 0.0005;
        public double Sensivity = 0.00001;
        public double MontageHorizOffsetInmm = 12;
        public double MontageVerticalOffsetInmm = 8;
        public double DesktopVerticalOffset = 20;
        public double HospitalEEGWidth = 300;
        public double HospitalEEGHeight = 160;
        public double DisplayWidthInPixel = 300;
        public double DisplayHeigthInPixel = 300;
        public double XPixelPermm = 0;
        public double YPixelPermm = 0;
        public double DisplayScale = 0;
        public double Speed = 5;
        public double GoToSecond = 0;
        public int CurrentTime = 0;
        public int InitTime_sample = 0;
        public int VerticalOffset = 0;
        public int HorizontalOffset = 0;
        public double VerticalScale0 = 1;
        /// <summary>
        /// A fixed buffer of 5000 values.
        /// </summary>
        public double[] CalibrehSignal2 = new double[5000];
        public int MontageTimeOffset_Sample = 0;
        public double SignalVerticalOffset = 0.0;
        public int DisplayPageNumber = 1;
    }

    public class eClampProperties
    {
        public const int NumPeroperties = 5;
        public double CurrentValue = 0;
        public double VoltageValue = 0;
        public double PulseDuration = 0;
        public double PulseFrequency = 0;
        public double OffsetValue = 0;
        /// <summary>
        /// Sized by the constant above, so it holds five strings.
        /// </summary>
        public string[] PropertiesString = new string[NumPeroperties];
        public string PropertyStr = "";
        public string Clamping = "Off";
    }

    public class EventInfo
    {
        public string Event = "";
        /// <summary>
        /// The four name, time, duration, type, stimulus file and frequency arrays are parallel
        /// slots, so one index refers to the same event in each.
        /// </summary>
        public string[] EventNameArray = new string[4];
        public int[] EventTimeArray_sec = new int[4];
        public double[] EventDuration_ms = new double[4];
        /// <summary>
        /// Starts at -1, outside the slot range 0 to 3.
        /// </summary>
        public int ActiveEventIndex = -1;
        public bool IsEventActive = false;
        public double TrigeredTime_ms = 0;
        public bool IsEventHidden = false;
        public string[] EventType = new string[4];
        public string[] EventStimFileName = new string[4];
        public string[] EventStimFreq = new string[4];
    }

    public class MontageProperties
    {
        public string Montage = "I";
        public int MontageCode = 0;
        public bool IsDataMixerChanged = false;

    }
}
