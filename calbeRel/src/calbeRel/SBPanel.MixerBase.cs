/*
 * Holds the per-mixer state and the base mixer's drawing. SpikeWindow is a set of fields that
 * detection code keeps from one sample to the next. DataMixer owns its filters, scaling, screen
 * position and a storage FIFO. Its two-argument constructor builds the high-pass filter, the
 * low-pass filter and four notch filters from cutoffs given in Hz. DrawBatch takes one stored
 * sample per call and draws the trace, plus a vertical min–max bar for the samples gathered into
 * the current screen column.
 */
using System;

using SB_Filter;

namespace calbeRel
{
    public partial class SBPanel
    {
        public partial class SpikeWindow
        {
            public byte Triger = 0;
            public byte Level2Crossed = 0;
            public int BufferCounter = 0;
            public int SpikeStart = 0;
            public int MinimumSpikewidth = 0;
            public int MaximumSpikewidth = 0;
            public byte Direction = 0;
            public double Max = 0;
            public double CalculatedMax = 0;
            public int MaxPosition = 0;
            public int CalculatedMaxPosition = 0;
            public double Amplitude = 0;
            public double Rate = 0;
            public int RRI = 0;
            public int LastMaxPosition = 0;
            public double Min = 0;
            public double CalculatedMin = 0;
            public int MinPosition = 0;
            public byte MinTriger = 0;
            public int MinBufferCounter = 0;
            public int Y = 0;
            public int Y1 = 0;
            public int Y2 = 0;
            public double Level = 0;
            public double Level1 = -16777215;
            public double Level2 = 16777215;
            public double ValidLevel = 0;

            public byte PrePeakTime = 0;
            public byte duration = 0;
            public double StartValue = 0;

            public double AvgBPM = 0;
        }

        public partial class DataMixer
        {
            public SB_Filter.Filter LPF = null;
            public SB_Filter.Filter HPF = null;
            public SB_Filter.Filter[] NotchFilter = null;
            public SB_Filter.Filter[] LogReportNotchFilter = null;

            public SBPanel.calbeRelExpression expression = null;

            /// <summary>
            /// Each mixer has its own detection state.
            /// </summary>
            public SBPanel.SpikeWindow Window = new SpikeWindow();

            public double AsecDCOffset = 0;

            public bool IsDrawRRI = false;

            public string ObjectType = "";
            /// <summary>
            /// DrawBatch reads this ring buffer one entry per call through ReadPointer[0] and wraps
            /// at FIFOSize.
            /// </summary>
            public calbeRel.Experiment.DecodeFIFOs StorageFiFo = new Experiment.DecodeFIFOs(60000, 1);
            
            public double Data = 0;
            public double RawData = 0;

            public int LastSignal = 0;
            public int LastXPoint = 0;

            public System.Drawing.Color Color1 = System.Drawing.Color.White;
            public System.Drawing.Color SavedColor = System.Drawing.Color.White;

            public int XLocation = 0;
            public int YLocation = 0;

            public string Name = "";
            /// <summary>
            /// MixerDecoder fills Sign and Channel together, with one entry per term; both stay
            /// empty until then.
            /// </summary>
            public int[] Sign = new int[0];

            public int[] Channel = new int[0];

            public string TypeStr = "";

            /// <summary>
            /// The extremes start at the opposite ends of the int range, so the first sample
            /// replaces both. StoredMax and StoredMin are reset the same way after each drawn
            /// column.
            /// </summary>
            public double Max = -(int.MaxValue);
            public double Min = (int.MaxValue);
            public double Vscale = 1;
            public double OffsetSignal = 25;
            public double HScale = 1;

            public double StoredMax = -(int.MaxValue);
            public double StoredMin = (int.MaxValue);

            public bool IsNotchFilterEnable = false;
            public bool IsDCRemove = false;

            public double Noise50Value = 0;

            public bool IsErpEvent = false;

            public int erpPlotWidth = 100;
            public int erpPlotHeight = 100;

            public int trialCounter = 1;

            public double[] FFToutArray = new double[5000];
            private double[] SumRealArray = new double[5000];
            private double[] SumImgArray = new double[5000];

            public double FFTout = 0;
            private double SumReal = 0;
            private double SumImg = 0;
            private double FFTValue = 0;
            private int LastFFTSignal = 0;
            private int NoiseStartTimer = 0;
            private int FFTStartTimer = 0;

            public double IMPFFTout = 0;
            private double IMPSumReal = 0;
            private double IMPSumImg = 0;
            private double IMPFFTValue = 0;
            private int IMPFFTStartTimer = 0;

            public string DataStream = "";
            public bool IsCalilbreh = false;
            public int Storednn = 0;

            private string InvalidChannel = "";

            private int panelNumber = 0;

            public double ImpedanceValue = 0;

            /// <summary>
            /// Builds no filters: LPF, HPF and NotchFilter stay null.
            /// </summary>
            public DataMixer()
            {
                
            }

            public DataMixer(double HPFCutoff, double LPFCutoff)
            {

                // Each cutoff in Hz is divided by the sample rate, so the filters receive
                // frequencies as a fraction of the sampling rate.
                HPF = new SB_Filter.Filter(HPFCutoff / eBridge.eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);              
                LPF = new SB_Filter.Filter(LPFCutoff / eBridge.eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);

                // NotchFilter starts as null, and Array.Resize creates it with four slots. These
                // are filled with notches at 50 × i Hz for i = 1 to 4 (50, 100, 150 and 200 Hz),
                // each divided by the sample rate.
                Array.Resize(ref NotchFilter, 4);
                for (int i = 1; i < NotchFilter.Length + 1; i++)
                {
                    NotchFilter[i - 1] = new SB_Filter.Filter((50 * i) / eBridge.eBridgeDAQ.eBridgeProperties.sampleRate, 2, "NotchFilter", 0);
                }
            }

            /// <summary>
            /// Draws one calibration segment from the previous point to YLocation minus
            /// CalirbreData. The value is used in pixels with no Vscale, and the mixer is marked as
            /// showing calibration.
            /// </summary>
            public virtual void CalibrehDraw(System.Drawing.Graphics Graph, int XA, int XB, double CalirbreData)
            {
                int TempValue = 0;
                IsCalilbreh = true;
                TempValue = CalirbreData > 0 ? YLocation - (int)CalirbreData : YLocation - (int)CalirbreData;
                // At the left edge the segment starts at its own point, so no line joins the end
                // of the previous sweep.
                if (XA == 0) LastSignal = TempValue;
                Graph.DrawLine(new System.Drawing.Pen(Color1), XA, LastSignal, XB, TempValue);
                LastSignal = TempValue;
            }

            /// <summary>
            /// Consumes one stored sample per call. Calls with XB equal to XA only widen the
            /// StoredMax/StoredMin envelope. Once XB passes XA, the trace segment and the column's
            /// min–max bar are drawn and the envelope starts over.
            /// </summary>
            public virtual void DrawBatch(System.Drawing.Graphics Graph, int XA, int XB)
            {
                double SignalData = StorageFiFo.StorageChannel[StorageFiFo.ReadPointer[0]]; ;
                if (SignalData > StoredMax) StoredMax = SignalData;
                if (SignalData < StoredMin) StoredMin = SignalData;

                StorageFiFo.ReadPointer[0]++;
                //check for buffer boundary 
                if (StorageFiFo.ReadPointer[0] == StorageFiFo.FIFOSize)
                {
                    StorageFiFo.ReadPointer[0] = 0;
                }

                Storednn++;

                if (XB > XA)
                {
                    int TempValue = 0;
                    // Converts the sample to a pixel row, with higher values drawn higher above
                    // YLocation. Example: YLocation 100, Vscale 2 and a sample of 50 give y = 75.
                    TempValue = YLocation - (int)(SignalData / Vscale);
                    if (XA == 0) LastSignal = TempValue;
                    Graph.DrawLine(new System.Drawing.Pen(Color1), XA, LastSignal, XB, TempValue);
                    LastSignal = TempValue;

                    if (Storednn > 0)
                    {
                        // StoredMax and StoredMin are converted to pixel rows in place for the
                        // bar, then set back to their starting extremes.
                        StoredMax = YLocation - (int)(StoredMax / Vscale);
                        StoredMin = YLocation - (int)(StoredMin / Vscale);
                        Graph.DrawLine(new System.Drawing.Pen(Color1), XA, (int)StoredMax, XA, (int)StoredMin);

                        StoredMax = -(int.MaxValue);
                        StoredMin = (int.MaxValue);
                    }

                    Storednn = 0;
                }
            }
        }
    }
}
