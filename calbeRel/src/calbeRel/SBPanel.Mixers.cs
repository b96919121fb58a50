/*
 * Turns samples from the shared circular acquisition buffer eBridgeDAQ.DecodeFIFO.DataChannel into
 * plotted traces and derived measurements. Most mixers sum their Channel entries weighted by Sign,
 * pass the sum through HPF, LPF and any notch filters, and can subtract a sliding DFT estimate
 * before widening Max and Min. The Draw methods turn the value into a screen row (YLocation minus
 * value over Vscale) and join it to LastSignal. Max and Min are shared between the two: Mix calls
 * widen them, and the Draw call with nn > 0 converts them to rows, draws a vertical envelope bar
 * and resets them. Subclasses average ERP trials, paint a scrolling strip with threshold lines, or
 * draw heart-rate steps into an HRV buffer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using eBridge;
using SB_Filter;
using calbeRel;


namespace calbeRel
{
    public partial class SBPanel
    {
        public partial class DataMixer
        {
            /// <summary>
            /// Draws one trace step from (XA, LastSignal) to (XB, y), where a larger Data plots
            /// higher; for example YLocation 200, Vscale 10 and Data 150 give y = 185. At XA == 0 a
            /// new sweep starts, so LastSignal is set to y and no line joins the right edge to the
            /// left. When nn &gt; 0, the Max/Min envelope gathered by the Mix calls is drawn as a
            /// vertical bar at XA and then reset to sentinels so the next column starts empty.
            /// </summary>
            public virtual void Draw(Graphics Graph, int XA, int XB, int nn)
            {
                int y = 0;               
                y = YLocation - (int)((double)Data / Vscale);
                if (XA == 0) LastSignal = y;
                Graph.DrawLine(new Pen(Color1), XA, LastSignal, XB, y);
                LastSignal = y;
                
                if (nn > 0)
                {
                    
                    // Max and Min are overwritten with screen rows here, so they hold pixels and
                    // not data until the sentinel reset two lines below.
                    Max = YLocation - (int)(Max / Vscale);
                    Min = YLocation - (int)(Min / Vscale);
                    Graph.DrawLine(new Pen(Color1), XA, (int)Max, XA, (int)Min);
                    Max = -Int32.MaxValue;
                    Min = Int32.MaxValue;
                }
            }

            /// <summary>
            /// With Mode "RAW" (compared case-sensitively) this plots Data like the four-argument
            /// overload, but any exception from DrawLine is swallowed. Any other Mode plots
            /// FFTValue, the last SimpleFFTVolt result, in orange, and keeps its own LastFFTSignal
            /// so the two traces never join each other.
            /// </summary>
            public virtual void Draw(Graphics Graph,  int XA, int XB, int nn,string Mode)
            {
                int y1=0;

                 if (Mode == "RAW")
                {

                    y1 = YLocation - (int)((double)Data / Vscale);
                    if (XA == 0) LastSignal = y1;
                    try
                    {
                        Graph.DrawLine(new Pen(Color1), XA, LastSignal, XB, y1);
                    }
                    catch
                    { }
                    LastSignal = y1;

                    if (nn > 0)
                    {
                        // A set IsCalilbreh skips the envelope bar for one column only, because
                        // the flag is cleared and Max/Min are reset whether or not the bar was
                        // drawn.
                        if (!IsCalilbreh)
                        {
                            Max = YLocation - (int)(Max / Vscale);
                            Min = YLocation - (int)(Min / Vscale);
                            try
                            {
                                Graph.DrawLine(new Pen(Color1), XA, (int)Max, XA, (int)Min);
                            }
                            catch
                            {
                            }
                        }
                        IsCalilbreh = false;
                        Max = -Int32.MaxValue;
                        Min = Int32.MaxValue;
                    }
                }
                 else
                 {
                   y1 = YLocation - (int)((double)FFTValue / Vscale);
                   if (XA == 0) LastFFTSignal = y1;
                   Graph.DrawLine(new Pen( Color.Orange), XA, LastFFTSignal, XB, y1);
                    LastFFTSignal = y1;
                 
                 }
            }

            /// <summary>
            /// The caller supplies the baseline row and owns the previous point through ref
            /// LastSignal, so the caller must seed it; there is no XA == 0 reset. The envelope goes
            /// into locals and Max/Min are not reset, so the bar keeps widening until some other
            /// call resets them.
            /// </summary>
            public virtual void Draw(Graphics Graph, int XA, int XB, int yLocation, ref int LastSignal, bool DrawMax)
            {
                int y = 0;
                y = yLocation - (int)((double)Data / Vscale);
                Graph.DrawLine(new Pen(Color1), XA, LastSignal, XB, y);
                LastSignal = y;

                if (DrawMax)
                {
                    int maxy = yLocation - (int)((double)Max / Vscale);
                    int miny = yLocation - (int)((double)Min / Vscale);
                    Graph.DrawLine(new Pen(Color1), XA, maxy, XA, miny);
                }

            }

            /// <summary>
            /// Base version does nothing and reports no refresh; DataMixer_Sorter overrides it to
            /// paint its own strip and return true every ShowStep calls.
            /// </summary>
            public virtual bool Draw(int Data)
            {
                return false;
            }

            /// <summary>
            /// Empty in the base; DataMixer_ERP overrides it to plot the trial average.
            /// </summary>
            public virtual void Draw(Graphics Graph,  double Hscale)
            {
            }
            
            public virtual void Init()
            {
               
            }

            public virtual void DrawRRI(Graphics Graph, int XA)
            {
             
            }

            /// <summary>
            /// Empty in the base; DataMixer_HRV and DataMixer_RatHRV override it to draw rate
            /// lines.
            /// </summary>
            public virtual void DrawHRV(Graphics Graph, int XA, int XB)
            {

            }


            /// <summary>
            /// Weighted channel sum minus a DC offset that is learned only while ReadPointer is
            /// below sampleRate. The offset is an incremental mean, avg = x/(n+1) + n·avg/(n+1)
            /// with n = ReadPointer: a sample of 10 at pointer 0 gives 10, then 20 at pointer 1
            /// gives 20/2 + 10/2 = 15. Past that range the offset stays frozen. No filters are
            /// applied.
            /// </summary>
            public double ERPMix(int ReadPointer, int Invert)
            {
                Data = 0;
                for (int i = 0; i < Channel.Length; i++)
                {
                    Data += Sign[i] * eBridgeDAQ.DecodeFIFO.DataChannel[Channel[i], ReadPointer];
 
                }
                if (ReadPointer < eBridgeDAQ.eBridgeProperties.sampleRate)
                    AsecDCOffset = Data / (ReadPointer + 1) + ReadPointer * AsecDCOffset / (ReadPointer + 1);

                // The offset is truncated to an integer before subtraction, so up to one count of
                // DC can remain.
                Data -= (int)AsecDCOffset;

                Data *= Invert;

                if (Data > Max) Max = Data;
                if (Data < Min) Min = Data;

                return Data;
            }

            /// <summary>
            /// Sets FFTValue to the magnitude of the one-second mean of the raw channel sum (bin 0
            /// of SimpleFFTVolt) and maps it through 2.5 / Volt − 101. For example, Volt 0.02 gives
            /// 125 − 101 = 24. When Volt is 0 the result stays 0.
            /// </summary>
            public double GSRMix(int ReadPointer, int Invert, string Type)
            {
                SimpleFFTVolt(ReadPointer, 0, 0, 1, 1);
                double Volt = FFTValue * eBridgeDAQ.eBridgeProperties.voltageScale;
                 Data = 0;
                if (Volt != 0)
                {

                    Data = 2.5 / Volt - 101.0;

                }

               
             

                // Only Type "GSR" stores the value and updates the envelope. TempMix passes "TEMP"
                // so that it can store its own converted temperature instead of the intermediate
                // value.
                if (Type == "GSR")
                {
                    StorageFiFo.StorageChannel[StorageFiFo.WritePointer] = Data;
                    StorageFiFo.AddWritePointer();
                    
                    if (Data > Max) Max = Data;
                    if (Data < Min) Min = Data;
                }
                return Data;
            }


            /// <summary>
            /// Converts the GSRMix value, scaled by 1000, to a temperature with the Beta thermistor
            /// equation in kelvin: 1/T2 = 1/T1 − ln(R0/R)/Beta. When R equals CalibrehResistance,
            /// the log is 0 and the result equals CalibrehTemp. With 25 °C, Beta 3950 and R = R0/2:
            /// 1/298.15 − ln2/3950 = 0.0031785, which gives 314.6 K or 41.5 °C.
            /// </summary>
            public double TempMix(int ReadPointer, int Invert,double CalibrehTemp, double CalibrehResistance, double Beta)
            {
                double Resistance = 1000.0 * GSRMix(ReadPointer, Invert, "TEMP");
                
                if (Resistance > 0)
                {
                    double T1 = CalibrehTemp + 273.15;
                    double invT2 = 1.0 / T1 - Math.Log(CalibrehResistance / Resistance) / Beta;
                    double T2 = 1.0 / invT2;

                    T2 -= 273.15;

                    Data = T2;

                    StorageFiFo.StorageChannel[StorageFiFo.WritePointer] = Data;
                    StorageFiFo.AddWritePointer();

                    if (Data > Max) Max = Data;
                    if (Data < Min) Min = Data;
                }
                else
                {
                    // A non-positive resistance, including the zero returned when Volt is 0,
                    // zeroes Data and the envelope and stores nothing.
                    Data = 0.0;
                    Max = 0.0;
                    Min = 0.0;
                }
               
                 
                return Data;
                
            }

            /// <summary>
            /// Weighted sum, then high-pass, low-pass and each notch filter in array order, then
            /// optional DC removal, inversion and envelope tracking.
            /// </summary>
            public virtual double eLabMix(int ReadPointer, int Invert)
            {
                Data = 0;
                for (int i = 0; i < Channel.Length; i++)
                {
                    Data += Sign[i] * eBridgeDAQ.DecodeFIFO.DataChannel[Channel[i], ReadPointer];

                }
               

                 
                   Data = HPF.OnLineFilter(Data);
                   Data = LPF.OnLineFilter(Data);

                   if (IsNotchFilterEnable)
                   {
                       for (int i = 0; i < NotchFilter.Length; i++)
                           Data = NotchFilter[i].NotchFiltering(Data);
 
                   }
                   // The DC estimate is the one-second mean magnitude of the raw, unfiltered sum
                   // at ReadPointer. It is subtracted from non-negative samples and added to
                   // negative ones, so both move toward zero: Data 5 with FFTValue 2 gives 3, and
                   // Data −5 gives −3.
                   if (IsDCRemove)
                      { SimpleFFTVolt(ReadPointer, 0, 0, 1, 1);  //By Building FIFO for one second use this function 
                         if (Data < 0)
                             Data += FFTValue;
                         else
                             Data -= FFTValue;
                    }

                
                 Data *= Invert;


                if (Data > Max) Max = Data;
                if (Data < Min) Min = Data;

                return Data;
            }

            /// <summary>
            /// Same chain as eLabMix, except that while IsErpEvent is set the filters and DC
            /// removal are bypassed and the raw sum is scaled by 100, so a sum of 3 becomes 300.
            /// </summary>
            public virtual double eWave128Mix(int ReadPointer, int Invert)
            {
                Data = 0;
                for (int i = 0; i < Channel.Length; i++)
                {
                    Data += Sign[i] * eBridgeDAQ.DecodeFIFO.DataChannel[Channel[i], ReadPointer];

                }
                

                    if (!IsErpEvent)
                    {
                        Data = HPF.OnLineFilter(Data);
                        Data = LPF.OnLineFilter(Data); 
                    
                    if (IsNotchFilterEnable)
                    {
                        for (int i = 0; i < NotchFilter.Length; i++)
                            Data = NotchFilter[i].NotchFiltering(Data);

                    }
                    if (IsDCRemove)
                     { SimpleFFTVolt(ReadPointer, 0, 0, 1, 1);  //By Building FIFO for one second use this function 
                         if (Data < 0)
                             Data += FFTValue;
                         else
                             Data -= FFTValue;

                     }
                  }
                    else
                    {
                        
                        Data *= 100.0;
                    }

                Data *= Invert;


                if (Data > Max) Max = Data;
                if (Data < Min) Min = Data;

                return Data;
            }
            /// <summary>
            /// Takes its input from the expression evaluator at ReadPointer instead of a channel
            /// sum, then applies the eWave128Mix post-processing. If evaluation throws, Data stays
            /// 0 for that sample.
            /// </summary>
            public virtual double Mix(int ReadPointer, int Invert)
            {

                Data = 0;
                expression.ReadPointer = ReadPointer;
                try
                {
                    Data = Convert.ToDouble(expression.Evaluate());
                }
                catch (Exception)
                { 
                    
                    // InvalidChannel remembers the last failing expression, so the modal message
                    // box appears once per distinct failure instead of on every sample.
                    if ( expression.expression != InvalidChannel)
                    {
                        MessageBox.Show(Convert.ToString(expression.expression)+" is not defined in datastream");
                        InvalidChannel = expression.expression;
                      
                    }
                }

               
                if (!IsErpEvent)
                {
                    Data = HPF.OnLineFilter(Data);
                    Data = LPF.OnLineFilter(Data);

                    if (IsNotchFilterEnable)
                    {
                        for (int i = 0; i < NotchFilter.Length; i++)
                            Data = NotchFilter[i].NotchFiltering(Data);

                    }
                    if (IsDCRemove)
                    {
                        SimpleFFTVolt(ReadPointer, 0, 0, 1, 1);  //By Building FIFO for one second use this function 
                        if (Data < 0)
                            Data += FFTValue;
                        else
                            Data -= FFTValue;

                    }
                }
                else
                {
                   
                    Data *= 100.0;
                }

                Data *= Invert;


                if (Data > Max) Max = Data;
                if (Data < Min) Min = Data;

                return Data;
            }

            /// <summary>
            /// Only the weighted sum: it sets RawData and leaves Data, the filters and Max/Min
            /// untouched.
            /// </summary>
            public virtual double RaWDataMix(int ReadPointer)
            {
                RawData = 0;
                for (int i = 0; i < Channel.Length; i++)
                {
                    RawData += Sign[i] * eBridgeDAQ.DecodeFIFO.DataChannel[Channel[i], ReadPointer];
                }
                
                return RawData;
            }

            /// <summary>
            /// Zeroes the first 500 bins of the SimpleFFTVolt arrays and the 50 Hz accumulators,
            /// then sets both timers to 0. This arms SimpleFFTVolt and Calculate50HZNoise, which
            /// skip accumulation while their timer is −1. The arrays need at least 500 entries, and
            /// the impedance accumulators are not touched.
            /// </summary>
            public virtual void ClearFFTBuffer()
            { 
                  NoiseStartTimer=-1; 
                  FFTStartTimer=-1; 
                  for (int i = 0; i < 500 ; i++)
                  {
                      SumRealArray[i]=0;
                      SumImgArray[i]=0;

                      FFToutArray[i]=0;
                  }

                  SumReal=0;
                  SumImg=0; 

                  FFTout=0;


                  FFTStartTimer=0;
                  NoiseStartTimer=0;
            }

            /// <summary>
            /// Sliding DFT over a window of N = DelayTime·sampleRate samples. The angle
            /// W·i·n/DownSample reduces to 2π·i·n/sampleRate, so bin i is i Hz. While FFTStartTimer
            /// counts up, each call only adds the new sample's terms. Once the timer reaches
            /// N/DownSample, each call adds the new sample, subtracts the one N positions back, and
            /// stores amplitude = |sum|·2·DownSample/N for each bin in StartBand..StopBand.
            /// </summary>
            public void SimpleFFTVolt(int n, int StartBand, int StopBand, double DelayTime, int DownSample)
            {
                double Out=0;
                for (int i = 0; i < Channel.Length; i++)
                    Out += Sign[i] * eBridgeDAQ.DecodeFIFO.DataChannel[Channel[i], n];

                // DelayTime is reused from here on: seconds on entry, truncated sample count
                // afterwards.
                DelayTime = (int)(DelayTime * eBridgeDAQ.eBridgeProperties.sampleRate);

                if (FFTStartTimer != -1)
                {
                    double W = 2.0d * Math.PI * DownSample / eBridgeDAQ.eBridgeProperties.sampleRate;


                    int Xhalf =n - (int)DelayTime;
                    // Steps back N positions in the circular buffer, wrapping by FIFOSize; this
                    // only works if N does not exceed FIFOSize.
                    if (Xhalf < 0) Xhalf += eBridgeDAQ.DecodeFIFO.FIFOSize;

                    double HalfOut=0;
                    for (int i = 0; i < Channel.Length; i++)
                        HalfOut += Sign[i] * eBridgeDAQ.DecodeFIFO.DataChannel[Channel[i], Xhalf];


                    double A1 = 0, A2 = 0;


                      double X = 0, Y = 0, Yhalf = 0, Xhlafplus = 0;
                      for (int i = StartBand; i <= StopBand; i++)
                      {
                          A1 = (double)i * (double)n / DownSample;
                          A2 = (double)i * (double)Xhalf / DownSample;

                          X = Math.Cos(W * A1) * Out;
                          Y = Math.Sin(W * A1) * Out;

                          Yhalf = Math.Cos(W * A2) * HalfOut;
                          Xhlafplus = Math.Sin(W * A2) * HalfOut;

                          // Example with sampleRate 1000, one second and constant input 3: the
                          // sums reach 3000 after the fill, and the first full-window call gives
                          // 3000 + 3 − 3 = 3000, so 3000·2/1000 = 6, halved for bin 0 to 3.
                          if (FFTStartTimer == DelayTime / DownSample)
                          {

                              SumRealArray[i] = SumRealArray[i] + X - Yhalf;
                              SumImgArray[i] = SumImgArray[i] + Y - Xhlafplus;

                              double tmpval = Math.Pow(Math.Pow(SumRealArray[i], 2) + Math.Pow(SumImgArray[i], 2), 0.5);

                              FFToutArray[i] = tmpval * 2 * DownSample / DelayTime;

                              // Bin 0 has no negative-frequency twin, so halving turns the doubled
                              // amplitude back into the mean.
                              if (i == 0) FFToutArray[i] = FFToutArray[i] / 2;

                          }
                          else
                          {

                              SumRealArray[i] += X;
                              SumImgArray[i] += Y;
                          }
                      }

                    // The timer stops at the full-window value, so every later call stays in
                    // sliding mode.
                    if (FFTStartTimer != -1)
                        if (FFTStartTimer != DelayTime / DownSample)
                            FFTStartTimer++;
                }


                // Runs on every call, so before the window fills, or while the timer is −1,
                // FFTValue reflects whatever the arrays last held (0 after ClearFFTBuffer).
                FFTValue = 0;
                for (int i = StartBand; i <= StopBand; i++)
                    FFTValue += FFToutArray[i];
             
            }

            /// <summary>
            /// The same sliding single-bin DFT at a fixed 31.2 Hz over a fixed 1282-sample window,
            /// whatever sampleRate is. It keeps its own IMP accumulators and timer, which
            /// ClearFFTBuffer does not reset. ImpedanceValue is recomputed on every call from the
            /// latest IMPFFTout through a fixed scale and offset, so it is −5132 while IMPFFTout is
            /// 0.
            /// </summary>
            public void ImpedanceFFTVolt(int n)
            {
                int DelayTime = 1282;
                int DownSample = 1;
                double TargetFrequency = 31.2;
                

                double Out = 0;
                for (int i = 0; i < Channel.Length; i++)
                    Out += Sign[i] * eBridgeDAQ.DecodeFIFO.DataChannel[Channel[i], n];

               

                if (IMPFFTStartTimer != -1)
                {
                    double W = 2.0d * Math.PI * DownSample / eBridgeDAQ.eBridgeProperties.sampleRate;


                    int Xhalf = n - DelayTime;
                    if (Xhalf < 0) Xhalf += eBridgeDAQ.DecodeFIFO.FIFOSize;

                    double HalfOut = 0;
                    for (int i = 0; i < Channel.Length; i++)
                        HalfOut += Sign[i] * eBridgeDAQ.DecodeFIFO.DataChannel[Channel[i], Xhalf];


                    double A1 = 0.0, A2 = 0.0;


                    double X = 0, Y = 0, Yhalf = 0, Xhlafplus = 0;

                    A1 = TargetFrequency * n /((double) DownSample);
                    A2 = TargetFrequency * Xhalf / ((double) DownSample);

                    X = Math.Cos(W * A1) * Out;
                    Y = Math.Sin(W * A1) * Out;

                    Yhalf = Math.Cos(W * A2) * HalfOut;
                    Xhlafplus = Math.Sin(W * A2) * HalfOut;

                    if (IMPFFTStartTimer == DelayTime / DownSample)
                    {

                        IMPSumReal = IMPSumReal + X - Yhalf;
                        IMPSumImg = IMPSumImg + Y - Xhlafplus;

                        double tmpval = Math.Pow(Math.Pow(IMPSumReal, 2) + Math.Pow(IMPSumImg, 2), 0.5);

                        IMPFFTout = tmpval * 2 * DownSample / DelayTime;


                    }
                    else
                    {

                        IMPSumReal += X;
                        IMPSumImg += Y;
                    }


                    if (IMPFFTStartTimer != -1)
                        if (IMPFFTStartTimer != DelayTime / DownSample)
                            IMPFFTStartTimer++;
                }

                ImpedanceValue  = IMPFFTout * eBridgeDAQ.eBridgeProperties.voltageScale * Math.Pow(10, 9) * 0.038 - 5132;
            }

            /// <summary>
            /// The same sliding DFT fixed at 50 Hz over DelayTime seconds. It shares SumReal,
            /// SumImg, FFTout and NoiseStartTimer with ClearFFTBuffer, and scales FFTout by
            /// voltageScale·10^6 into Noise50Value on every call.
            /// </summary>
            public void Calculate50HZNoise(int n, double DelayTime, int DownSample)
            {
                double Out=0;
                for (int i = 0; i < Channel.Length; i++)
                    Out += Sign[i] * eBridgeDAQ.DecodeFIFO.DataChannel[Channel[i], n];


                int TargetFrequency = 50;

                DelayTime = (int)(DelayTime*eBridgeDAQ.eBridgeProperties.sampleRate);

                if (NoiseStartTimer != -1)
                {
                    double W = 2.0d * Math.PI * DownSample / eBridgeDAQ.eBridgeProperties.sampleRate;


                    int Xhalf = n - (int)DelayTime;
                    if (Xhalf < 0) Xhalf += eBridgeDAQ.DecodeFIFO.FIFOSize;

                    double HalfOut = 0;
                    for (int i = 0; i < Channel.Length; i++)
                        HalfOut += Sign[i] * eBridgeDAQ.DecodeFIFO.DataChannel[Channel[i], Xhalf];


                    double A1 = 0, A2 = 0;

                    A1 = (double)TargetFrequency* (double)n / DownSample;
                    A2 = (double)TargetFrequency * Xhalf /(double) DownSample;

                    double X = Math.Cos(W * A1) * Out;
                    double Y = Math.Sin(W * A1) * Out;

                    double Yhalf = Math.Cos(W * A2) * HalfOut;
                    double Xhlafplus = Math.Sin(W * A2) * HalfOut;

                    if (NoiseStartTimer == DelayTime / DownSample)
                    {

                        SumReal = SumReal + X - Yhalf;
                        SumImg = SumImg + Y - Xhlafplus;

                        double tmpval = Math.Pow(Math.Pow(SumReal, 2) + Math.Pow(SumImg, 2), 0.5);

                        FFTout = tmpval * 2 * DownSample / DelayTime;

                        if (TargetFrequency == 0)
                            FFTout /= 2;
                        

                    }
                    else
                    {

                        SumReal += X;
                        SumImg += Y;
                    }

                    if (NoiseStartTimer != -1)
                        if (NoiseStartTimer != DelayTime / DownSample)
                            NoiseStartTimer++;
                }



                Noise50Value= FFTout * eBridgeDAQ.eBridgeProperties.voltageScale * Math.Pow(10, 6); ;
           
            }

            /// <summary>
            /// Filtered weighted sum without inversion or DC removal; it widens the envelope for
            /// the next Draw.
            /// </summary>
            public virtual double Mix(int ReadPointer)
            {
                Data = 0;
                for (int i = 0; i < Channel.Length; i++)
                    Data += Sign[i] * eBridgeDAQ.DecodeFIFO.DataChannel[Channel[i], ReadPointer];

                Data = HPF.OnLineFilter(Data);
                Data = LPF.OnLineFilter(Data);

                if (IsNotchFilterEnable)
                {
                    for (int i = 0; i < NotchFilter.Length; i++)
                        Data = NotchFilter[i].NotchFiltering(Data);
                }


                if (Data > Max) Max = Data;
                if (Data < Min) Min = Data;

                return Data;
            }


            /// <summary>
            /// Base placeholder that always returns 0; DataMixer_ERP overrides it to accumulate
            /// trials.
            /// </summary>
            public virtual double Mix(int ReadPointer,bool flag,int Invert)
            {
                return 0;
            }
    
        
		}


        /// <summary>
        /// Accumulates filtered samples position by position across trials in ERPdataSum and plots
        /// the sums divided by trialCounter. Each Draw(Graph, Hscale) call counts one more trial.
        /// </summary>
        public class DataMixer_ERP : DataMixer
        {
              
            private int TrialLength;
            private int DataCounter = 0;

          

            public double[] ERPdataSum = new double[0];
            public double[] ERPdata = new double[0];
           

            /// <summary>
            /// Cutoffs are given in Hz and divided by sampleRate before reaching the filter.
            /// TrialLength must be positive because Mix wraps its counter modulo TrialLength. The
            /// parameterless constructor creates neither filters nor arrays.
            /// </summary>
            public DataMixer_ERP(double HPFCutoff, double LPFCutoff,int TrialLength0 )
            {
               
                TrialLength = TrialLength0;
                HPF = new SB_Filter.Filter((double)HPFCutoff / eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);
                LPF = new SB_Filter.Filter((double)LPFCutoff / eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);
                ERPdataSum = new double[TrialLength];
                for (int i = 0; i < ERPdataSum.Length; i++)
                {
                  
                    ERPdataSum[i] = 0;
                }
                ERPdata = new double[TrialLength];

            }
            public DataMixer_ERP() { }

            /// <summary>
            /// Maps sample i to pixel i/(Hscale·horizentalScale), offset by XLocation. A line is
            /// drawn only when the pixel advances and stays left of erpPlotWidth. For example, with
            /// a factor of 2, samples 0 and 1 both fall before pixel 1, and the segment is drawn at
            /// i = 1. Max/Min are reset first, so this plot's envelope replaces anything gathered
            /// by Mix. Inside the drawn branch nn is always positive, so every drawn column also
            /// gets its bar.
            /// </summary>
            public override void Draw(Graphics Graph,  double Hscale)
            {
                int y = 0;
                Max = -Int32.MaxValue;
                Min = Int32.MaxValue;
                for (int i = 0; i < ERPdataSum.Length; i++)
                {
                    int x1 = (int)(i / (Hscale * eBridgeDAQ.eBridgeProperties.horizentalScale));
                    int x2 = (int)((i+1) / (Hscale * eBridgeDAQ.eBridgeProperties.horizentalScale));
                    double val = ERPdataSum[i]/trialCounter;
                    y = YLocation - (int)((double)val / Vscale);
                   
                    if (val > Max ) Max = val;
                    if (val < Min) Min = val;
                    if (x2 > x1)
                    {

                        if (x2 < erpPlotWidth)
                        {

                            int nn = x2 - x1;

                            if (x1 == 0)
                            {
                                LastSignal = y;
                            }
                                int y1 = LastSignal;
                                int y2 = y;
                            Graph.DrawLine(new Pen(Color1), XLocation + x1, y1, XLocation + x2, y2);
                            LastSignal = y;

                            if (nn > 0)
                            {
                               
                                Max = YLocation - (int)(Max / Vscale);
                                Min = YLocation - (int)(Min / Vscale);
                                Graph.DrawLine(new Pen(Color1), XLocation + x1, (int)Max, XLocation + x1, (int)Min);
                                Max = -Int32.MaxValue;
                                Min = Int32.MaxValue;
                            }
                        }
                    }
                }

                // The divisor grows after the plot, so the next call averages over one more trial.
                trialCounter++;

            }

            /// <summary>
            /// Filters and inverts the sample. With flag set it adds the sample into the sum at
            /// DataCounter; with flag clear it discards all sums and restarts at position 0.
            /// </summary>
            public override double Mix(int ReadPointer, bool flag, int Invert)
            {
                Data = 0;
                for (int i = 0; i < Channel.Length; i++)
                    Data += Sign[i] * eBridgeDAQ.DecodeFIFO.DataChannel[Channel[i], ReadPointer];

                Data = HPF.OnLineFilter(Data);
              
                
                Data = LPF.OnLineFilter(Data);
                 
                if (IsNotchFilterEnable)
                {
                    for (int i = 0; i < NotchFilter.Length; i++)
                        Data = NotchFilter[i].NotchFiltering(Data);
                }

                Data *= Invert;

                 if (flag)
                 {

                     ERPdataSum[DataCounter] += Data;
                     DataCounter++;
                     // Samples beyond TrialLength wrap to the start and add onto the same sums.
                     DataCounter %= TrialLength;
                 }
                 else
                 {
                     DataCounter = 0;
                     for (int i = 0; i < ERPdataSum.Length; i++)
                     {

                         ERPdataSum[i] = 0;
                     }
                 }
                return Data;
            }

        }

        /// <summary>
        /// Spike-view mixer: its constructor builds the filters and sets the first four threshold
        /// colours, leaving the fifth entry at its default. Its Draw and Mix behave like the base
        /// four-argument Draw and Mix(int).
        /// </summary>
        public class DataMixer_Spike : DataMixer
        {
            public Color color = Color.White;
            public Color[] LevelColor = new Color[5];
          
              
            public DataMixer_Spike(double HPFCutoff, double LPFCutoff )
            {
                HPF = new SB_Filter.Filter((double)HPFCutoff / eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);
                LPF = new SB_Filter.Filter((double)LPFCutoff / eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);

                LevelColor[0] = Color.Yellow; 
                LevelColor[1] = Color.Red;
                LevelColor[2] = Color.Violet;
                LevelColor[3] = Color.Blue;
            }
            public DataMixer_Spike()
            {
               
            }

            public override void Draw(Graphics Graph, int XA, int XB, int nn)
            {

               

                int y = 0;

                y = YLocation - (int)((double)Data/ Vscale);
                if (XA == 0) LastSignal = y;
                Graph.DrawLine(new Pen(Color1), XA, LastSignal, XB, y);
                LastSignal = y;

                if (nn > 0)
                {

                    Max = YLocation - (int)(Max / Vscale);
                    Min = YLocation - (int)(Min / Vscale);
                    Graph.DrawLine(new Pen(Color1), XA, (int)Max, XA, (int)Min);
                    Max = -Int32.MaxValue;
                    Min = Int32.MaxValue;
                }

  
            }

            public override void Init()
            {
            }
              

            public override double Mix(int ReadPointer)
            {

                Data = 0;
                for (int i = 0; i < Channel.Length; i++)
                    Data += Sign[i] * eBridgeDAQ.DecodeFIFO.DataChannel[Channel[i], ReadPointer];


                Data = HPF.OnLineFilter(Data);
                Data = LPF.OnLineFilter(Data);

                if (IsNotchFilterEnable)
                {
                    for (int i = 0; i < NotchFilter.Length; i++)
                        Data = NotchFilter[i].NotchFiltering(Data);
                }


                if (Data > Max) Max = Data;
                if (Data < Min) Min = Data;

                return Data;
            }
            
            
           

        }



        /// <summary>
        /// Scrolling strip that paints into its own Graph using the Anim background images. The
        /// width wraps at Width pixels, and CurrentTime advances by one per sample. The caller is
        /// told to refresh every ShowStep samples.
        /// </summary>
        public class DataMixer_Sorter : DataMixer
        {
            public Color color = Color.White;
            public Color[] LevelColor = new Color[5];
      
            
           public Image[] Anim;
           public Graphics Graph;
          
           private int nn = 0;
           private int XA = 0;
           private int XB = 0;
           public int Width = 100;
           private int CurrentTime = 0;
           private int Grid = 25;

           private int RefreshCounter = 0;
            public int ThemeNumber=0;

            public int ShowStep=20;

            public SpikeWindow[] ArrayWindow;

        	public DataMixer_Sorter(){}

            public override void Draw(Graphics Graph, int XA, int XB, int nn)
            {

                int y = 0;

                y = YLocation - (int)((double)Data / Vscale);
                if (XA == 0) LastSignal = y;
                Graph.DrawLine(new Pen(Color1), XA, LastSignal, XB, y);
                LastSignal = y;

                if (nn > 0)
                {

                    Max = YLocation - (int)(Max / Vscale);
                    Min = YLocation - (int)(Min / Vscale);
                    Graph.DrawLine(new Pen(Color1), XA, (int)Max, XA, (int)Min);
                    Max = -Int32.MaxValue;
                    Min = Int32.MaxValue;
                }
            }

            /// <summary>
            /// The parameter Data shadows the field, so this plots the passed value and leaves the
            /// field unchanged. XA and XB wrap modulo Width, and nn counts the samples that have
            /// built up in the current column.
            /// </summary>
            public override bool Draw(int Data)
            {
                bool needrefresh = false;
              //Draw Line
              
                  
                  if (Data > Max) Max = Data;
                  if (Data < Min) Min = Data;
                 
                  XA = (int)(CurrentTime / HScale);
                  XB = (int)((CurrentTime + 1) / HScale);
                  XA %= Width;
                  XB %= Width;


                  nn++;
              
              


                  // Drawing happens only when the column advances without wrapping; at the wrap XB
                  // becomes smaller than XA and that sample draws nothing.
                  if (XB > XA)
                  {

                      if (XB < Width)
                      {

                          int NumberOfRedraw = XB - XA;



                          //Draw Background and graid

                          if (XA == 0) Graph.DrawImage(Anim[ThemeNumber+1], 0, 0);

                          // Repaints each new column with a background image: every Grid-th column
                          // (25) uses Anim[ThemeNumber+1] and the others use Anim[ThemeNumber].
                          // Anim therefore needs at least ThemeNumber+2 entries.
                          for (int i = 0; i < NumberOfRedraw; i++)
                          {
                              int xx = XA + i + 1;
                              if (xx % Grid == 0)
                                  Graph.DrawImage(Anim[ThemeNumber+1], xx, 0);
                              else
                              {
                                  Graph.DrawImage(Anim[ThemeNumber], xx, 0);

                              }
                          }
                      
                          //End of barckground & grid

                          int y = 0;

                          if (Data > Max) Max = Data;
                          if (Data < Min) Min = Data;

                         
                          y = YLocation - (int)((double)Data / Vscale);
                          if (XA == 0) LastSignal = y;
                          Graph.DrawLine(new Pen(Color1), XA, LastSignal, XB, y);
                          LastSignal = y;

                          if (nn > 0)
                          {

                              Max = YLocation - (int)(Max / Vscale);
                              Min = YLocation - (int)(Min / Vscale);
                              Graph.DrawLine(new Pen(Color1), XA, (int)Max, XA, (int)Min);
                              Max = -Int32.MaxValue;
                              Min = Int32.MaxValue;
                          }

                          nn = 0;
                      }


                      //Draw LINE for Threshold
                      if (XA % 8 == 0)  //Level up TTL
                          Graph.DrawLine(new Pen(LevelColor[0]), XA - 1, ArrayWindow[0].Y1, XB + 1, ArrayWindow[0].Y1);

                      // XA modulo 8 picks one of four threshold lines per column: 0 and 2 are the
                      // Y1 and Y2 of ArrayWindow[0], 4 and 6 those of ArrayWindow[1], so the lines
                      // appear as interleaved dashes. ArrayWindow needs at least two entries.
                      if (XA % 8 == 2)  //Level Down TTL
                          Graph.DrawLine(new Pen(LevelColor[1]), XA - 1, ArrayWindow[0].Y2, XB + 1, ArrayWindow[0].Y2);

                      if (XA % 8 == 4) //Level up TTL
                          Graph.DrawLine(new Pen(LevelColor[2]), XA - 1, ArrayWindow[1].Y1, XB + 1, ArrayWindow[1].Y1);

                      if (XA % 8 == 6) //Level Down TTL
                          Graph.DrawLine(new Pen(LevelColor[3]), XA - 1, ArrayWindow[1].Y2, XB + 1, ArrayWindow[1].Y2);

                      //End of Draw LINE for Threshold
                  }
               
                  CurrentTime++;


                //Check for Refresh Signal

                      RefreshCounter++;
                      // Refresh is signalled on every ShowStep-th call. ShowStep is clamped to
                      // between 20 and Width only after the check, so a value of 5 triggers one
                      // refresh at 5 and then becomes 20.
                      if (RefreshCounter % ShowStep == 0)
                      {
                          
                          //Protect DataMixer ShowStep;
                          if (ShowStep < 20) ShowStep = 20;
                          if (ShowStep > Width) ShowStep = Width;

                          RefreshCounter = 0;
                          needrefresh = true;
                      }
                     
   
                return needrefresh;
            }

            public override void Init()
            {
            }

            /// <summary>
            /// Filtered sum without inversion; unlike the other mixers it leaves Max/Min alone, and
            /// Draw(int) widens them instead.
            /// </summary>
            public override double Mix(int ReadPointer)
            {

                Data = 0;
                for (int i = 0; i < Channel.Length; i++)
                    Data += Sign[i] * eBridgeDAQ.DecodeFIFO.DataChannel[Channel[i], ReadPointer];



                Data = HPF.OnLineFilter(Data);
                Data = LPF.OnLineFilter(Data);

                if (IsNotchFilterEnable)
                {
                    for (int i = 0; i < NotchFilter.Length; i++)
                        Data = NotchFilter[i].NotchFiltering(Data);
                }

                return Data;
            }
   


        }


        public class DataMixer_RatHRV : DataMixer_RRI
        {
      
            /// <summary>
            /// The DataMixer_RRI constructor runs first and builds 5/17 Hz filters, which these
            /// 50/170 Hz filters then replace.
            /// </summary>
            public DataMixer_RatHRV()
            {
                IsRatRRI = true;
                HPF = new SB_Filter.Filter((double)50 / eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);
                LPF = new SB_Filter.Filter((double)170 / eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);

                ThresholdSum = 0;
                ThresholdSqr = 0;

            }


            /// <summary>
            /// Plots Window.Rate as a line from the previous column and clears IsDrawRRI without
            /// recording the beat anywhere.
            /// </summary>
            public override void DrawHRV(Graphics Graph, int LastXmax, int Xmax)
            {
                 

                int y = YLocation - (int)((double)Window.Rate / Vscale);
                if (LastXmax == 0) LastSignal = y;
                IsDrawRRI = false;
                Graph.DrawLine(new Pen(Color1), LastXmax, LastSignal, Xmax, y);
                LastSignal = y;
            }

         
          }

        public class DataMixer_HRV : DataMixer_RRI
        {
      
            /// <summary>
            /// Beat counter used as the divisor of the running average of AvgBPM.
            /// </summary>
            private double n =0.0;

         
            public DataMixer_HRV()
            {
                HPF = new SB_Filter.Filter((double)5 / eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);
                LPF = new SB_Filter.Filter((double)17 / eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);

                ThresholdSum = 0;
                ThresholdSqr = 0;
                IsHRV = true;
                
            }


            /// <summary>
            /// For a new beat (IsDrawRRI set) this draws a vertical step at LastXmax from the old
            /// level to the new rate. It then writes the rate, MaxPosition and RRI into channels 0
            /// to 2 of HRVDecodeFifo at its write pointer, advances the pointer, and updates the
            /// average. Every call then draws the current rate flat to Xmax.
            /// </summary>
            public override void DrawHRV(Graphics Graph, int LastXmax, int Xmax)
            {

                int y = YLocation - (int)((double)Window.Rate/ Vscale);
                if (LastXmax == 0) LastSignal = y;
                if (IsDrawRRI)
                {
                    Graph.DrawLine(new Pen(Color1), LastXmax, LastSignal, LastXmax, y);

                    LastXPoint = LastXmax;


                    eBridgeDAQ.SBDAQ1.HRVDecodeFifo.DataChannel[0, eBridgeDAQ.SBDAQ1.HRVDecodeFifo.WritePointer] = (int)Window.Rate;
                    eBridgeDAQ.SBDAQ1.HRVDecodeFifo.DataChannel[1, eBridgeDAQ.SBDAQ1.HRVDecodeFifo.WritePointer] = Window.MaxPosition;
                    eBridgeDAQ.SBDAQ1.HRVDecodeFifo.DataChannel[2, eBridgeDAQ.SBDAQ1.HRVDecodeFifo.WritePointer] = Window.RRI;

                   // The first beat is left out of the average: with rates 60, 70 and 80 the
                   // average goes 0, then 70/1 = 70, then 80/2 + 70/2 = 75.
                   if(n==0)
                   {

                       HRVProperties.AvgBPM = 0;
                     
                   }
                   else
                       HRVProperties.AvgBPM=Window.Rate/n+(n-1) * HRVProperties.AvgBPM/n;

                    // When the counter reaches 42, the truncated average is copied into
                    // HRVWindowSize once.
                    if(n==42)
                    {
                        HRVProperties.HRVWindowSize=(int) HRVProperties.AvgBPM;
                        
                    }
                    
                    n++;
                    
                    
                    
                    eBridgeDAQ.SBDAQ1.HRVDecodeFifo.AddWritePointer();
                }
                 
                IsDrawRRI = false;
                Graph.DrawLine(new Pen(Color1), LastXmax, y, Xmax, y);
                LastSignal = y;

            }


        }
        public partial class DataMixer_RRI : DataMixer
        {
         
            private string FileName = "";

            private string RRIntervalString = "";

            /// <summary>
            /// One million ints are allocated for every instance, including each HRV subclass.
            /// </summary>
            public int[] MedianDatas = new int[1000000];
            /// <summary>
            /// Evaluated once at construction, so a later change of sampleRate does not update it.
            /// </summary>
            private double TimeWindow = 1 * eBridgeDAQ.eBridgeProperties.sampleRate;
            private int Time = 0;
            private int RealTime = 0;
            public bool IsRatRRI = false;
            public bool IsBVPRat = false;
            public bool IsBVP = false;
            public bool IsHRV = false;
            public double ThresholdSum = 0;
            public double ThresholdSqr = 0;
            /// <summary>
            /// Builds 5/17 Hz filters as normalised cutoffs and clears the threshold statistics;
            /// subclass constructors run after this and can replace both.
            /// </summary>
            public DataMixer_RRI()
            {
                HPF = new SB_Filter.Filter((double)5 / eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);
                LPF = new SB_Filter.Filter((double)17 / eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);

                ThresholdSum = 0;
                ThresholdSqr = 0;
            
             }
        }


       


    }
}
