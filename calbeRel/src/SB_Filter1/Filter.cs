/*
 * Filters sample streams one sample at a time through OnLineFilter, or in place over array ranges
 * through the Fast2P methods. Each constructor sets Mode and the state that mode uses. Mode 0 or 1
 * is a cascade of two-pole low-pass or high-pass sections designed from a cutoff with the bilinear
 * transform, mode 2 is a fixed ten-sample average, and mode 3 subtracts a running mean over a
 * chosen window. History is kept between calls, so one instance filters one stream.
 */
using System;

namespace SB_Filter1
{
   public class Filter
    {
        /// <summary>
        /// One two-pole section: p holds recent inputs and q recent outputs, newest at index 0 in
        /// OnLineFilter; a, b1 and b2 are its coefficients, and r, scale and theta are
        /// intermediates of their design.
        /// </summary>
        public struct FilterSetting
        {
            public double[] p;
            public double[] q;
            public double r;
            public double scale;
            public double theta;
            public double a;
            public double b1;
            public double b2;
           
        }
        /// <summary>
        /// Room for 50 sections, so at most 100 poles.
        /// </summary>
        public FilterSetting[] Setting = new FilterSetting[50];
        /// <summary>
        /// Only the first 10 slots are used as the mode 2 window.
        /// </summary>
        public double[] MAF = new double[20];
        public int MAFCounter = 0;
        double Sum = 0.0;

        int npoles;
        int Mode;
        
        int AvgCnt = 0;
        int wt = 500;
        double[] StoredSignal;

       /// <summary>
       /// Fills ten input and ten output slots of section 0 with Baseline, the depth the notch
       /// recursions use; Mode and npoles stay 0, so OnLineFilter returns each input unchanged.
       /// </summary>
       public Filter(double Baseline)
       {
           int a = 0;
           System.Array.Resize<double>(ref Setting[a].p, 10);
           System.Array.Resize<double>(ref Setting[a].q, 10);
           Setting[a].p[0] = Baseline;
           Setting[a].p[1] = Baseline;
           Setting[a].p[2] = Baseline;
           Setting[a].p[3] = Baseline;
           Setting[a].p[4] = Baseline;
           Setting[a].p[5] = Baseline;
           Setting[a].p[6] = Baseline;
           Setting[a].p[7] = Baseline;
           Setting[a].p[8] = Baseline;
           Setting[a].p[9] = Baseline;
           Setting[a].q[0] = Baseline;
           Setting[a].q[1] = Baseline;
           Setting[a].q[2] = Baseline;
           Setting[a].q[3] = Baseline;
           Setting[a].q[4] = Baseline;
           Setting[a].q[5] = Baseline;
           Setting[a].q[6] = Baseline;
           Setting[a].q[7] = Baseline;
           Setting[a].q[8] = Baseline;
           Setting[a].q[9] = Baseline;
       }

       /// <summary>
       /// Lowpass selects the ten-sample average; any other string selects mode 3, whose window is
       /// the length truncated to an int, e.g. 99.7 gives 99 samples.
       /// </summary>
       public Filter(double MovingAvrageWindowLength,string FilterMode)
       {
           if (FilterMode == "Lowpass")
           {
               Mode = 2;
           }
           else
           {
               Sum = 0;
               wt = (int)MovingAvrageWindowLength;

               StoredSignal = new double[wt];
               AvgCnt = 0;
               Mode = 3;
           }
       }

       /// <summary>
       /// Builds npoles / 2 sections, so an odd count loses a pole (5 gives 2 sections). f3db is a
       /// fraction of the sample rate; any FilterMode other than Lowpass gives high-pass.
       /// </summary>
       public Filter(double f3db, int PoleNumbers, string FilterMode, double Baseline)
       {
           int a = 0;
           npoles = PoleNumbers;
           if (FilterMode == "Lowpass") Mode = 0; else Mode = 1;
           for (a=0; a < npoles / 2; a++)
           {
               System.Array.Resize<double>(ref Setting[a].p, 32);
               System.Array.Resize<double>(ref Setting[a].q, 32);


               if (Mode == 0)
               {
                   // Prewarped bilinear Butterworth section with pole angle theta. With 4 poles
                   // and f3db 0.25, r = 2 and section 0 has theta = pi/8, scale ≈ 11.06, a ≈
                   // 0.362, b1 = 0 and b2 ≈ 0.446. DC gain a*4/(1+b1+b2) is then ≈ 1.
                   Setting[a].r = 2 * Math.Tan(Math.PI * Math.Abs(f3db));
                   Setting[a].theta = Math.PI * (2 * a + 1) / (2 * npoles);
                   Setting[a].scale = 4 + 4 * Setting[a].r * Math.Sin(Setting[a].theta) + Setting[a].r * Setting[a].r;
                   Setting[a].a = Setting[a].r * Setting[a].r / Setting[a].scale;
                   Setting[a].b1 = (2 * Setting[a].r * Setting[a].r - 8) / Setting[a].scale;
                   Setting[a].b2 = (4 - 4 * Setting[a].r * Math.Sin(Setting[a].theta) + Setting[a].r * Setting[a].r) / Setting[a].scale;

                   // Because the low-pass DC gain is 1, seeding inputs and outputs with Baseline
                   // starts the section at rest on that level instead of stepping up from zero.
                   Setting[a].p[1] = Baseline;
                   Setting[a].p[0] = Baseline;
                   Setting[a].q[2] = Baseline;
                   Setting[a].q[1] = Baseline;
               }
               else
               {
                   Setting[a].r = 2 * Math.Tan(Math.PI * Math.Abs(f3db));
                   Setting[a].theta = Math.PI * (2 * a + 1) / (2 * npoles);
                   Setting[a].scale = 4 + 4 * Setting[a].r * Math.Sin(Setting[a].theta) + Setting[a].r * Setting[a].r;
                   // Same design with numerator 4/scale for the high-pass form a(x0 - 2x1 + x2),
                   // which has zero gain at DC.
                   Setting[a].a = 4 / Setting[a].scale;
                   Setting[a].b1 = (2 * Setting[a].r * Setting[a].r - 8) / Setting[a].scale;
                   Setting[a].b2 = (4 - 4 * Setting[a].r * Math.Sin(Setting[a].theta) + Setting[a].r * Setting[a].r) / Setting[a].scale;

                   Setting[a].p[1] = Baseline;
                   Setting[a].p[0] = Baseline;
                   Setting[a].q[2] = Baseline;
                   Setting[a].q[1] = Baseline;
               }
           }
           return;
       }
       /// <summary>
       /// Eighth-order recursion on section 0's ten-slot history. The input scaled by 1/b enters
       /// p[8], and q[8] combines symmetric pairs of past inputs with eight past outputs. Any Mode
       /// other than 1 passes the input through; this parameter hides the field.
       /// </summary>
       double NotchFilter4Pole(int Mode, double Input)
       {
           if (Mode == 1)
           {
               double b = 1.256779951;
               Setting[0].p[0] = Setting[0].p[1];
               Setting[0].p[1] = Setting[0].p[2];
               Setting[0].p[2] = Setting[0].p[3];
               Setting[0].p[3] = Setting[0].p[4];
               Setting[0].p[4] = Setting[0].p[5];
               Setting[0].p[5] = Setting[0].p[6];
               Setting[0].p[6] = Setting[0].p[7];
               Setting[0].p[7] = Setting[0].p[8];
               Setting[0].p[8] = Input / b;
               Setting[0].q[0] = Setting[0].q[1];
               Setting[0].q[1] = Setting[0].q[2];
               Setting[0].q[2] = Setting[0].q[3];
               Setting[0].q[3] = Setting[0].q[4];
               Setting[0].q[4] = Setting[0].q[5];
               Setting[0].q[5] = Setting[0].q[6];
               Setting[0].q[6] = Setting[0].q[7];
               Setting[0].q[7] = Setting[0].q[8];
               Setting[0].q[8] = Setting[0].p[0] + Setting[0].p[8] - 7.99984215 * (Setting[0].p[1] + Setting[0].p[7]) + 27.999052909 * (Setting[0].p[2] + Setting[0].p[6]) - 55.997632288 * (Setting[0].p[3] + Setting[0].p[5]) + 69.996843056 * Setting[0].p[4] + (-0.9993434654) * Setting[0].q[0] + 7.9952462832 * Setting[0].q[1] + (-27.985264856) * Setting[0].q[2] + 55.974651316 * Setting[0].q[3] + (-69.973861071) * Setting[0].q[4] + 55.983842411 * Setting[0].q[5] + (-27.994456029) * Setting[0].q[6] + 7.9991854128 * Setting[0].q[7];
               return Setting[0].q[8];
           }
           else return Input;
       }

       /// <summary>
       /// Fourth-order form of the same scheme on slots 0 to 4, with its coefficients in locals.
       /// </summary>
       double NotchFilter(int Mode, double Input)
       {
           if (Mode == 1)
           {
               double b = 1.000177533;
               double c1 = 3.999921075;
               double d = 5.9998421516;
               double e = -0.9996446325;
               double f = 3.9988549305;
               double g = -5.9987759509;
               double h = 3.9995656514;
               Setting[0].p[0] = Setting[0].p[1];
               Setting[0].p[1] = Setting[0].p[2];
               Setting[0].p[2] = Setting[0].p[3];
               Setting[0].p[3] = Setting[0].p[4];
               Setting[0].p[4] = Input / b;

               Setting[0].q[0] = Setting[0].q[1];
               Setting[0].q[1] = Setting[0].q[2];
               Setting[0].q[2] = Setting[0].q[3];
               Setting[0].q[3] = Setting[0].q[4];
               Setting[0].q[4] = Setting[0].p[0] + Setting[0].p[4] - c1 * (Setting[0].p[1] + Setting[0].p[3]) + d * Setting[0].p[2] + e * Setting[0].q[0] + f * Setting[0].q[1] + g * Setting[0].q[2] + h * Setting[0].q[3];
               return Setting[0].q[4];
           }
           else return Input;
       }

       public double OnLineFilter(double Input)
       {
           double y;
           y = Input;
           if (Mode < 2)
           {
               for (int j = 0; j < npoles / 2; j++)
               {
                   // Shift the input history and store the current value, which is the previous
                   // section's output, at p[0].
                   Setting[j].p[2] = Setting[j].p[1];
                   Setting[j].p[1] = Setting[j].p[0];
                   Setting[j].p[0] = y;

                   if (Mode == 0)
                   {
                       Setting[j].q[0] = Setting[j].a * (Setting[j].p[0] + 2 * Setting[j].p[1] + Setting[j].p[2]) - Setting[j].b1 * Setting[j].q[1] - Setting[j].b2 * Setting[j].q[2];

                   }
                   else
                   {
                       Setting[j].q[0] = Setting[j].a * (Setting[j].p[0] - 2 * Setting[j].p[1] + Setting[j].p[2]) - Setting[j].b1 * Setting[j].q[1] - Setting[j].b2 * Setting[j].q[2];

                   }
                   // Output history shifts after the step so q[1] and q[2] hold the previous two
                   // outputs next time.
                   Setting[j].q[2] = Setting[j].q[1];
                   Setting[j].q[1] = Setting[j].q[0];

                   y = Setting[j].q[0];
               }
           }

           if (Mode == 3)
           {
               // Running sum of the last wt inputs, kept by adding the new input and dropping the
               // one it replaces. StoredSignal starts at zero: with wt 4, a first input of 10
               // gives 10 - 10/4 = 7.5, and after four inputs of 10 the output is 0.
               Sum = Sum + Input;
               Sum = Sum - StoredSignal[AvgCnt];
               StoredSignal[AvgCnt] = Input;
               AvgCnt++;
               if (AvgCnt >= wt)
               {
                   AvgCnt = 0;
               }
               y = (Input - Sum / wt);
           }
           if (Mode == 2)
           {
               // The ten stored inputs include the initial zeros, so a first input of 5 gives 0.5.
               y = 0;
               MAF[MAFCounter] = Input;
               MAFCounter++;
               if (MAFCounter >= 10)
                   MAFCounter = 0;
               for (int i = 0; i < 10; i++)
               {
                   y += MAF[i];
               }
               y = y / 10;
           }
           return y;
       }


       /// <summary>
       /// In-place high-pass over Data[n1..n2) using only section 0's coefficients, with n3 capped
       /// at n2. A first pass runs backwards from index n3 - n1 - 1 down to 0 and discards its
       /// outputs, only priming the state. With n1 = 0 and n3 = 100 it reads Data[99] down to
       /// Data[0].
       /// </summary>
       public void Fast2PHPF(ref Int32[] Data, int n1, int n2, int n3)
       {
           double y = 0;
           double z = 0;
           double x = 0;
           double w = 0;
           double v = 0;
           double u = 0;

           double b1 = Setting[0].b1;
           double b2 = Setting[0].b2;
           double a = Setting[0].a;
           if (n3 > n2)
               n3 = n2;
           for (int i = n1; i < n3; i++)
           {
               x = z;
               z = y;
               y = Data[n3 - i - 1];
               w = a * (y - 2 * z + x) - b1 * v - b2 * u;
               u = v;
               v = w;
           }
           for (int i = n1; i < n2; i++)
           {
               x = z;
               z = y;
               y = Data[i];
               w = a * (y - 2 * z + x) - b1 * v - b2 * u;
               u = v;
               v = w;
               // The cast truncates toward zero, so -2.7 is stored as -2.
               Data[i] = (Int32)w;
           }

       }
       /// <summary>
       /// In-place low-pass over Data[n1..n2) with section 0's coefficients from zero state, so the
       /// first outputs rise from zero. The low-pass formula is used whichever mode built the
       /// coefficients.
       /// </summary>
       public void Fast2PLPF(ref Int32[] Data, int n1, int n2)
       {
           double y = 0;
           double z = 0;
           double x = 0;
           double w = 0;
           double v = 0;
           double u = 0;
           double b1 = Setting[0].b1;
           double b2 = Setting[0].b2;
           double a = Setting[0].a;
           for (int i = n1; i < n2; i++)
           {
               x = z;
               z = y;
               y = Data[i];
               w = a * (y + 2 * z + x) - b1 * v - b2 * u;
               u = v;
               v = w;
               Data[i] = (Int32)w;
           }
       }

       /// <summary>
       /// Double version of the integer Fast2PHPF, storing outputs without truncation.
       /// </summary>
       public void Fast2PHPF(ref double[] Data, int n1, int n2, int n3)
       {
           double y = 0;
           double z = 0;
           double x = 0;
           double w = 0;
           double v = 0;
           double u = 0;

           double b1 = Setting[0].b1;
           double b2 = Setting[0].b2;
           double a = Setting[0].a;
           if (n3 > n2)
               n3 = n2;
           for (int i = n1; i < n3; i++)
           {
               x = z;
               z = y;
               y = Data[n3 - i - 1];
               w = a * (y - 2 * z + x) - b1 * v - b2 * u;
               u = v;
               v = w;
           }
           for (int i = n1; i < n2; i++)
           {
               x = z;
               z = y;
               y = Data[i];
               w = a * (y - 2 * z + x) - b1 * v - b2 * u;
               u = v;
               v = w;
               Data[i] = w;
           }

       }
       public void Fast2PLPF(ref double[] Data, int n1, int n2)
       {
           double y = 0;
           double z = 0;
           double x = 0;
           double w = 0;
           double v = 0;
           double u = 0;
           double b1 = Setting[0].b1;
           double b2 = Setting[0].b2;
           double a = Setting[0].a;
           for (int i = n1; i < n2; i++)
           {
               x = z;
               z = y;
               y = Data[i];
               w = a * (y + 2 * z + x) - b1 * v - b2 * u;
               u = v;
               v = w;
               Data[i] = w;
           }
       }

       /// <summary>
       /// Same average as mode 2; it shares MAF and MAFCounter with OnLineFilter, so calls to both
       /// advance one window.
       /// </summary>
       double MovingAverageFilter(double Input)
       {
           double z = 0;
           MAF[MAFCounter] = Input;
           MAFCounter++;
           if (MAFCounter >= 10)
               MAFCounter = 0;
           for (int i = 0; i < 10; i++)
           {
               z += MAF[i];
           }
           z = z / 10;
           return z;
       }
       /// <summary>
       /// Same subtraction as mode 3 on shared Sum, StoredSignal and AvgCnt; StoredSignal is
       /// allocated only by the mode-3 constructor.
       /// </summary>
       double HPMovingAvrageFilter(double Input)
       {
           Sum = Sum + Input;
           Sum = Sum - StoredSignal[AvgCnt];
           StoredSignal[AvgCnt] = Input;
           AvgCnt++;
           if (AvgCnt >= wt)
           {
               AvgCnt = 0;
           }
           return (Input - Sum / wt);

       }




    }
}
