/*
 * Signal filters for sampled data that keep their running history in the instance, so they can be
 * fed one sample at a time. The constructor and mode string pick what OnLineFilter applies: a
 * cascade of second-order Butterworth sections designed by the bilinear transform, a ten-sample
 * moving average, or removal of a running mean. A separate second-order notch keeps its state in
 * NotchFilterSetting and is driven by NotchFiltering, FastNotchFilter and NotchFilterInit. The
 * Fast2P methods run section 0's coefficients over a whole array in place with fresh local state,
 * apart from the streaming history.
 */
using System;

namespace SB_Filter
{
    public class Filter
    {
        /// <summary>
        /// Coefficients and history for one second-order section: p holds recent inputs and q
        /// recent outputs. r, theta and scale are design intermediates; a, b1, b2 (and a1, a2 for
        /// the notch) are what the difference equations use.
        /// </summary>
        public struct FilterSetting
        {
            public double[] p;
            public double[] q;
            public double r;
            public double scale;
            public double theta;

            //Parameters for low-pass filters
            public double a;
            public double b1;
            public double b2;

            //Parameters for the Notch filters
            public double a1;
            public double a2;
        };

        /// <summary>
        /// Holds 50 sections, so a PoleNumbers of 102 or more indexes past the end; only the
        /// sections a constructor touches get p and q arrays.
        /// </summary>
        public FilterSetting[] Setting = new FilterSetting[50];
        public FilterSetting NotchFilterSetting;

        /// <summary>
        /// Order of the cascade; OnLineFilter runs npoles / 2 sections, so an odd count loses a
        /// pole (5 gives 2 sections).
        /// </summary>
        private int npoles;
        /// <summary>
        /// 0 low-pass cascade, 1 high-pass cascade, 2 ten-sample average; 3 is set both by the
        /// moving-average constructor and by the notch setup, and OnLineFilter treats 3 as
        /// running-mean removal.
        /// </summary>
        private int Mode;

        public FilterSetting Filter1Hz;

        /// <summary>
        /// Ring of the last ten inputs; only indices 0..9 are used, and it starts at zeros, so
        /// early outputs are scaled down (a first input x gives x / 10).
        /// </summary>
        public double[] MAF = new double[20];
        public int MAFCounter = 0;

        /// <summary>
        /// Circular store of the last wt inputs; Sum is kept equal to their total by adding each
        /// new input and subtracting the one it overwrites, so each step costs the same regardless
        /// of wt.
        /// </summary>
        private double[] StoredSignal;
        private double Sum = 0.0;
        private int AvgCnt = 0;
        private int wt = 500; //Window length

        /// <summary>
        /// When set, the cascade output is subtracted from the original input, giving the
        /// complement of the low-pass result.
        /// </summary>
        public bool IsLessThan1Hz = false;

        /// <summary>
        /// Sizes only section 0, with ten-entry histories filled with Baseline, enough for
        /// NotchFilter4Pole's indices 0..8. npoles stays 0 and Mode 0, so OnLineFilter on this
        /// instance runs no sections and returns its input.
        /// </summary>
        public Filter(double Baseline)
        {
            int i = 0;
            Array.Resize(ref Setting[i].p, 10);
            Array.Resize(ref Setting[i].q, 10);
            Setting[i].p[0] = Baseline;
            Setting[i].p[1] = Baseline;
            Setting[i].p[2] = Baseline;
            Setting[i].p[3] = Baseline;
            Setting[i].p[4] = Baseline;
            Setting[i].p[5] = Baseline;
            Setting[i].p[6] = Baseline;
            Setting[i].p[7] = Baseline;
            Setting[i].p[8] = Baseline;
            Setting[i].p[9] = Baseline;
            Setting[i].q[0] = Baseline;
            Setting[i].q[1] = Baseline;
            Setting[i].q[2] = Baseline;
            Setting[i].q[3] = Baseline;
            Setting[i].q[4] = Baseline;
            Setting[i].q[5] = Baseline;
            Setting[i].q[6] = Baseline;
            Setting[i].q[7] = Baseline;
            Setting[i].q[8] = Baseline;
            Setting[i].q[9] = Baseline;
        }


        /// <summary>
        /// Any FilterMode other than "Lowpass" selects running-mean removal over
        /// MovingAvrageWindowLength samples, truncated to int (500.7 gives 500). A window of 0
        /// leaves StoredSignal empty, and the first OnLineFilter call then throws
        /// IndexOutOfRangeException.
        /// </summary>
        public Filter(double MovingAvrageWindowLength, string FilterMode)
        {
            if (FilterMode == "Lowpass")
                Mode = 2;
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
        /// f3db is the cutoff as a fraction of the sampling rate, as the bilinear pre-warp tan(pi
        /// f) requires. Any mode string other than "Lowpass" and "NotchFilter" builds the high-pass
        /// cascade.
        /// </summary>
        public Filter(double f3db, int PoleNumbers, string FilterMode, double Baseline)
        {
            IsLessThan1Hz = false;
            int i = 0;
            npoles = PoleNumbers;

            if (FilterMode == "Lowpass") Mode = 0;
            else if (FilterMode == "NotchFilter")
            {
                Mode = 3;
            }
            else
            {
                Mode = 1;
            }

            if (Mode < 3)
            {
                for (i = 0; i < npoles / 2; i++)
                {
                    Array.Resize(ref Setting[i].p, 32);
                    Array.Resize(ref Setting[i].q, 32);
                    if (Mode == 0)
                    {
                        // Section i gets pole angle theta = pi (2i + 1) / (2 npoles); for npoles 4
                        // that is pi/8 and 3pi/8. The a term gives gain 1 at zero frequency: 4a
                        // equals 1 + b1 + b2 = 4 r^2 / scale.
                        Setting[i].r = 2.0 * Math.Tan(Math.PI * Math.Abs(f3db));
                        Setting[i].theta = Math.PI * (2.0 * (double)i + 1.0) / (2.0 * (double)npoles);
                        Setting[i].scale = 4.0 + 4.0 * Setting[i].r * Math.Sin(Setting[i].theta) + Setting[i].r * Setting[i].r;
                        Setting[i].a = Setting[i].r * Setting[i].r / Setting[i].scale;
                        Setting[i].b1 = (2.0 * Setting[i].r * Setting[i].r - 8.0) / Setting[i].scale;
                        Setting[i].b2 = (4.0 - 4.0 * Setting[i].r * Math.Sin(Setting[i].theta) + Setting[i].r * Setting[i].r) / Setting[i].scale;
                        // Histories start at Baseline rather than zero, so a steady input at
                        // Baseline passes through this unity-gain low-pass with no start-up step.
                        Setting[i].p[1] = Baseline; Setting[i].p[0] = Baseline; Setting[i].q[2] = Baseline; Setting[i].q[1] = Baseline;
                    }
                    else
                    {
                        Setting[i].r = 2.0 * Math.Tan(Math.PI * Math.Abs(f3db));
                        Setting[i].theta = Math.PI * (2.0 * (double)i + 1.0) / (2.0 * (double)npoles);
                        Setting[i].scale = 4.0 + 4.0 * Setting[i].r * Math.Sin(Setting[i].theta) + Setting[i].r * Setting[i].r;
                        // With the numerator p0 - 2 p1 + p2, a = 4 / scale gives gain 1 at half
                        // the sampling rate, where the denominator 1 - b1 + b2 equals 16 / scale.
                        Setting[i].a = 4.0 / Setting[i].scale;
                        Setting[i].b1 = (2.0 * Setting[i].r * Setting[i].r - 8.0) / Setting[i].scale;
                        Setting[i].b2 = (4.0 - 4.0 * Setting[i].r * Math.Sin(Setting[i].theta) + Setting[i].r * Setting[i].r) / Setting[i].scale;
                        Setting[i].p[1] = Baseline; Setting[i].p[0] = Baseline; Setting[i].q[2] = Baseline; Setting[i].q[1] = Baseline;
                    }
                }
            }
            else if (Mode == 3)
            {
                // Zeros lie on the unit circle at the notch angle and poles at radius q = 1 - 3p =
                // 0.9802 on the same angle; r scales the numerator so the gain at zero frequency
                // is exactly 1. A frequency of 0 makes r's denominator 0.
                double p = 0.0066;
                double q = 1 - 3.0 * p;
                double frequency = f3db;
                double r = (1.0 - 2.0 * q * Math.Cos(2.0 * Math.PI * frequency) + Math.Pow(q, 2)) / (2.0 - 2.0 * Math.Cos(2.0 * Math.PI * frequency));

                NotchFilterSetting.a = r;
                NotchFilterSetting.a1 = -2.0 * r * Math.Cos(2.0 * Math.PI * frequency);
                NotchFilterSetting.a2 = r;
                NotchFilterSetting.b1 = 2.0 * q * Math.Cos(2.0 * Math.PI * frequency);
                NotchFilterSetting.b2 = -Math.Pow(q, 2);

                Array.Resize(ref NotchFilterSetting.p, 3);
                Array.Resize(ref NotchFilterSetting.q, 3);
                NotchFilterSetting.p[1] = Baseline; NotchFilterSetting.p[0] = Baseline; NotchFilterSetting.q[2] = Baseline; NotchFilterSetting.q[1] = Baseline;
            }
            else if (Mode == 4)
            {
                // One-pole smoother whose coefficient comes from f3db and t; OnLineFilter's Mode 4
                // step subtracts its output from the input.
                double t = 0.7;
                double a = (1.0 - t * Math.Cos(2.0 * Math.PI * f3db) - Math.Sqrt(2.0 * t * (1.0 - Math.Cos(2.0 * Math.PI * f3db)) - Math.Pow(t * Math.Sin(2.0 * Math.PI * f3db), 2))) / (1 - t);
                Filter1Hz.a = (1 - a);
                Filter1Hz.b1 = -a;
                Array.Resize(ref Filter1Hz.p, 3);
                Array.Resize(ref Filter1Hz.q, 3);
                Filter1Hz.p[1] = Baseline; Filter1Hz.p[0] = Baseline; Filter1Hz.q[2] = Baseline; Filter1Hz.q[1] = Baseline;
            }
        }

        /// <summary>
        /// Fixed-coefficient eighth-order recursion on section 0's histories, oldest at index 0 and
        /// newest at 8, with the input divided by B first. The Mode argument hides the field: 1
        /// filters, anything else returns Input. It shares Setting[0].p and q with OnLineFilter, so
        /// using both on one instance mixes their histories.
        /// </summary>
        double NotchFilter4Pole(int Mode, double Input)
        {
            if (Mode == 1)
            {
                double B = 1.256779951;

                Setting[0].p[0] = Setting[0].p[1];
                Setting[0].p[1] = Setting[0].p[2];
                Setting[0].p[2] = Setting[0].p[3];
                Setting[0].p[3] = Setting[0].p[4];
                Setting[0].p[4] = Setting[0].p[5];
                Setting[0].p[5] = Setting[0].p[6];
                Setting[0].p[6] = Setting[0].p[7];
                Setting[0].p[7] = Setting[0].p[8];
                Setting[0].p[8] = Input / B;
                Setting[0].q[0] = Setting[0].q[1];
                Setting[0].q[1] = Setting[0].q[2];
                Setting[0].q[2] = Setting[0].q[3];
                Setting[0].q[3] = Setting[0].q[4];
                Setting[0].q[4] = Setting[0].q[5];
                Setting[0].q[5] = Setting[0].q[6];
                Setting[0].q[6] = Setting[0].q[7];
                Setting[0].q[7] = Setting[0].q[8];
                Setting[0].q[8] = Setting[0].p[0] + Setting[0].p[8] - 7.99984215 * (Setting[0].p[1] + Setting[0].p[7]) + 27.999052909 * (Setting[0].p[2] + Setting[0].p[6]) - 55.997632288 * (Setting[0].p[3] + Setting[0].p[5]) + 69.996843056 * Setting[0].p[4] + -0.9993434654 * Setting[0].q[0] + 7.9952462832 * Setting[0].q[1] + -27.985264856 * Setting[0].q[2] + 55.974651316 * Setting[0].q[3] + -69.973861071 * Setting[0].q[4] + 55.983842411 * Setting[0].q[5] + -27.994456029 * Setting[0].q[6] + 7.9991854128 * Setting[0].q[7];
                
                return Setting[0].q[8];
            }
            else return Input;
        }

        /// <summary>
        /// Fourth-order form of the same scheme: five-entry histories in Setting[0], input divided
        /// by F, output in q[4], with a symmetric numerator that reuses A for p1 and p3.
        /// </summary>
        double NotchFilter(int Mode, double Input)
        {
            if (Mode == 1)
            {
                double F = 1.000177533;
                double A = 3.999921075;
                double A1 = 5.9998421516;
                double A2 = -0.9996446325;
                double A3 = 3.9988549305;
                double A4 = -5.9987759509;
                double A5 = 3.9995656514;

                Setting[0].p[0] = Setting[0].p[1];
                Setting[0].p[1] = Setting[0].p[2];
                Setting[0].p[2] = Setting[0].p[3];
                Setting[0].p[3] = Setting[0].p[4];
                Setting[0].p[4] = Input / F;
                Setting[0].q[0] = Setting[0].q[1];
                Setting[0].q[1] = Setting[0].q[2];
                Setting[0].q[2] = Setting[0].q[3];
                Setting[0].q[3] = Setting[0].q[4];
                Setting[0].q[4] = Setting[0].p[0] + Setting[0].p[4] - A * (Setting[0].p[1] + Setting[0].p[3]) + A1 * Setting[0].p[2] + A2 * Setting[0].q[0] + A3 * Setting[0].q[1] + A4 * Setting[0].q[2] + A5 * Setting[0].q[3];

                return Setting[0].q[4];
            }
            else return Input;
        }


        /// <summary>
        /// Retunes the notch and resets its history to Baseline. Notchfrequency is divided by 1000
        /// here, whereas the constructor uses f3db as given, so 50 becomes 0.05. It writes into
        /// NotchFilterSetting.p and q, which only the NotchFilter constructor allocates; otherwise
        /// the first write throws NullReferenceException.
        /// </summary>
        public void NotchFilterInit(double Notchfrequency, double Baseline)
        {
            double p = 0.0066;
            double q = 1 - 3 * p;
            double frequency = Notchfrequency / 1000.0;
            double r = (1.0 - 2.0 * q * Math.Cos(2.0 * Math.PI * frequency) + Math.Pow(q, 2)) / (2.0 - 2.0 * Math.Cos(2.0 * Math.PI * frequency));

            NotchFilterSetting.a = r;
            NotchFilterSetting.a1 = -2.0 * r * Math.Cos(2.0 * Math.PI * frequency);
            NotchFilterSetting.a2 = r;
            NotchFilterSetting.b1 = 2.0 * q * Math.Cos(2.0 * Math.PI * frequency);
            NotchFilterSetting.b2 = -Math.Pow(q, 2);
            NotchFilterSetting.p[1] = Baseline; NotchFilterSetting.p[0] = Baseline; NotchFilterSetting.q[2] = Baseline; NotchFilterSetting.q[1] = Baseline;
        }

        /// <summary>
        /// One step: p[0..2] hold the current and two previous inputs, q[1] and q[2] the two
        /// previous outputs. The feedback terms are added, with b1 and b2 carrying their signs from
        /// the setup, whereas OnLineFilter subtracts its b terms.
        /// </summary>
        public double NotchFiltering(double Input)
        {
            double Output = Input;
            NotchFilterSetting.p[2] = NotchFilterSetting.p[1];
            NotchFilterSetting.p[1] = NotchFilterSetting.p[0];
            NotchFilterSetting.p[0] = Output;

            NotchFilterSetting.q[0] = NotchFilterSetting.a * NotchFilterSetting.p[0] + NotchFilterSetting.a1 * NotchFilterSetting.p[1] + NotchFilterSetting.a2 * NotchFilterSetting.p[2] + NotchFilterSetting.b1 * NotchFilterSetting.q[1] + NotchFilterSetting.b2 * NotchFilterSetting.q[2];
            NotchFilterSetting.q[2] = NotchFilterSetting.q[1];
            NotchFilterSetting.q[1] = NotchFilterSetting.q[0];
            Output = NotchFilterSetting.q[0];
            return Output;
        }

        /// <summary>
        /// Filters Input[n1] to Input[n2 - 1] in place through NotchFiltering, so it continues from
        /// and updates the streaming notch history.
        /// </summary>
        public void FastNotchFilter(ref double[] Input, int n1, int n2)
        {

            for (int i = n1; i < n2; i++)
            {
                Input[i] = NotchFiltering(Input[i]);
            }
        }

        public double OnLineFilter(double Input)
        {
            double Output = Input;
            // Each section's output becomes the next section's input; with npoles 4, section 0
            // filters the input and section 1 filters section 0's result.
            if (Mode < 2)
            {
                for (int i = 0; i < npoles / 2; i++)
                {
                    // First filter section
                    Setting[i].p[2] = Setting[i].p[1];
                    Setting[i].p[1] = Setting[i].p[0];
                    Setting[i].p[0] = Output;
                    if (Mode == 0)
                    {
                        // Low-pass numerator 1, 2, 1 over the last three inputs; the high-pass
                        // branch below uses 1, -2, 1 with the same denominator.
                        Setting[i].q[0] = Setting[i].a * (Setting[i].p[0] + 2.0 * Setting[i].p[1] + Setting[i].p[2])
                            - Setting[i].b1 * Setting[i].q[1] - Setting[i].b2 * Setting[i].q[2];
                    }
                    else if (Mode == 4)
                    {
                        Setting[i].q[0] = Setting[i].a * Setting[i].p[0] + Setting[i].b1 * Setting[i].q[1] + Setting[i].b2 * Setting[i].q[2];
                    }
                    else
                    {
                        Setting[i].q[0] = Setting[i].a * (Setting[i].p[0] - 2.0 * Setting[i].p[1] + Setting[i].p[2])
                            - Setting[i].b1 * Setting[i].q[1] - Setting[i].b2 * Setting[i].q[2];
                    }
                    Setting[i].q[2] = Setting[i].q[1];
                    Setting[i].q[1] = Setting[i].q[0];
                    Output = Setting[i].q[0];
                }


                // Applied after the whole cascade and against the original input, so the result is
                // input minus low-passed input.
                if (IsLessThan1Hz)
                {
                    Output = Input - Output;
                }
            }

            if (Mode == 3)
            {

                // Adds the newest sample and drops the one it replaces at AvgCnt, keeping Sum over
                // the last wt samples; until wt samples have arrived, the zero-filled slots pull
                // the mean toward 0.
                Sum += Input;
                Sum -= StoredSignal[AvgCnt];
                StoredSignal[AvgCnt] = Input;

                AvgCnt++;
                if (AvgCnt >= wt)
                {
                    AvgCnt = 0;
                }
                // Output is the input minus the running mean: wt 4 after inputs 2, 4, 6, 8 gives
                // Sum 20, mean 5 and output 8 - 5 = 3.
                Output = Input - (Sum / wt);
            }

            if (Mode == 2)
            {
                // Overwrites Output, so in this mode the result is the mean of MAF[0..9] alone.
                Output = 0.0;
                MAF[MAFCounter] = Input;
                MAFCounter++;
                if (MAFCounter >= 10)
                    MAFCounter = 0;
                for (int j = 0; j < 10; j++)
                {
                    Output += MAF[j];
                }
                Output /= 10.0;
            }
            if (Mode == 4)
            {
                // Shifts the one-pole history; only p[0] and q[1] feed the recursion, and the
                // result is subtracted from Input, leaving what the smoother removed.
                Filter1Hz.p[2] = Filter1Hz.p[1];
                Filter1Hz.p[1] = Filter1Hz.p[0];
                Filter1Hz.p[0] = Output;

                Filter1Hz.q[0] = Filter1Hz.a * Filter1Hz.p[0] - Filter1Hz.b1 * Filter1Hz.q[1];

                Filter1Hz.q[1] = Filter1Hz.q[0];
                Output = Filter1Hz.q[0];
                Output = Input - Output;

            }

            return Output;
        }

        /// <summary>
        /// Runs one second-order high-pass section with Setting[0]'s coefficients over Data[n1..n2)
        /// in place, from zeroed local state, so calls do not affect each other or OnLineFilter.
        /// Outputs are cast to int, truncating toward zero (-3.7 becomes -3).
        /// </summary>
        public void Fast2PHPF(ref int[] Data, int n1, int n2, int n3)
        {
            double xn = 0; //x[n]
            double xn1 = 0;//x[n-1]
            double xn2 = 0;//x[n-2]
            double yn = 0; //y[n]
            double yn1 = 0;//y[n-1]
            double yn2 = 0; //y[n-2]

            //for n3, apply setting from n3 to n1 (reverse filtering)
            double B1 = Setting[0].b1;
            double B2 = Setting[0].b2;
            double A = Setting[0].a;

            // The warm-up pass, capped at n2, feeds Data[n3 - n1 - 1] down to Data[0] (n1 0, n3
            // 100: Data[99] down to Data[0]) and discards its outputs, keeping only xn..yn2 as
            // starting state for the forward pass; n3 at or below n1 skips it.
            if (n3 > n2) n3 = n2;

            for (int i = n1; i < n3; i++)
            {
                xn2 = xn1;
                xn1 = xn;
                xn = Data[n3 - i - 1];
                yn = A * (xn - 2.0 * xn1 + xn2) - B1 * yn1 - B2 * yn2;
                yn2 = yn1;
                yn1 = yn;
            }
            for (int i = n1; i < n2; i++)
            {
                xn2 = xn1;
                xn1 = xn;
                xn = Data[i];
                yn = A * (xn - 2.0 * xn1 + xn2) - B1 * yn1 - B2 * yn2;
                yn2 = yn1;
                yn1 = yn;
                Data[i] = (int)yn;
            }
        }


        /// <summary>
        /// Low-pass counterpart with numerator 1, 2, 1 and no warm-up, so state starts at zero and
        /// early outputs ramp up from 0 rather than from the data level.
        /// </summary>
        public void Fast2PLPF(ref int[] Data, int n1, int n2)
        {
            double xn = 0; //x[n]
            double xn1 = 0;//x[n-1]
            double xn2 = 0;//x[n-2]
            double yn = 0; //y[n]
            double yn1 = 0;//y[n-1]
            double yn2 = 0; //y[n-2]

            double B1 = Setting[0].b1;
            double B2 = Setting[0].b2;
            double A = Setting[0].a;

            for (int i = n1; i < n2; i++)
            {
                xn2 = xn1;
                xn1 = xn;
                xn = Data[i];
                yn = A * (xn + 2.0 * xn1 + xn2) - B1 * yn1 - B2 * yn2;
                yn2 = yn1;
                yn1 = yn;
                Data[i] = (int)yn;
            }
        }

        /// <summary>
        /// Double form of the high-pass pass above, with the same warm-up and forward pass but
        /// outputs stored without truncation.
        /// </summary>
        public void Fast2PHPF(ref double[] Data, int n1, int n2, int n3)
        {
            double xn = 0; //x[n]
            double xn1 = 0;//x[n-1]
            double xn2 = 0;//x[n-2]
            double yn = 0; //y[n]
            double yn1 = 0;//y[n-1]
            double yn2 = 0; //y[n-2]

            //for n3, apply setting from n3 to n1 (reverse filtering)
            double B1 = Setting[0].b1;
            double B2 = Setting[0].b2;
            double A = Setting[0].a;

            if (n3 > n2) n3 = n2;

            for (int i = n1; i < n3; i++)
            {
                xn2 = xn1;
                xn1 = xn;
                xn = Data[n3 - i - 1];
                yn = A * (xn - 2.0 * xn1 + xn2) - B1 * yn1 - B2 * yn2;
                yn2 = yn1;
                yn1 = yn;
            }
            for (int i = n1; i < n2; i++)
            {
                xn2 = xn1;
                xn1 = xn;
                xn = Data[i];
                yn = A * (xn - 2.0 * xn1 + xn2) - B1 * yn1 - B2 * yn2;
                yn2 = yn1;
                yn1 = yn;
                Data[i] = yn;
            }
        }


        /// <summary>
        /// Double form of the in-place low-pass pass, storing outputs without truncation.
        /// </summary>
        public void Fast2PLPF(ref double[] Data, int n1, int n2)
        {
            double xn = 0; //x[n]
            double xn1 = 0;//x[n-1]
            double xn2 = 0;//x[n-2]
            double yn = 0; //y[n]
            double yn1 = 0;//y[n-1]
            double yn2 = 0; //y[n-2]

            double B1 = Setting[0].b1;
            double B2 = Setting[0].b2;
            double A = Setting[0].a;

            for (int i = n1; i < n2; i++)
            {
                xn2 = xn1;
                xn1 = xn;
                xn = Data[i];
                yn = A * (xn + 2.0 * xn1 + xn2) - B1 * yn1 - B2 * yn2;
                yn2 = yn1;
                yn1 = yn;
                Data[i] = yn;
            }
        }

        /// <summary>
        /// Same ten-sample average as OnLineFilter's Mode 2, sharing MAF and MAFCounter with it.
        /// </summary>
        double MovingAverageFilter(double Input)
        {
            double Out = 0;
            MAF[MAFCounter] = Input;
            MAFCounter++;
            if (MAFCounter >= 10) MAFCounter = 0;
            for (int j = 0; j < 10; j++)
            {
                Out += MAF[j];
            }
            Out /= 10.0;
            return Out;
        }

        /// <summary>
        /// Same running-mean removal as OnLineFilter's Mode 3, sharing Sum, StoredSignal and
        /// AvgCnt; StoredSignal must already exist, which only the moving-average constructor
        /// ensures.
        /// </summary>
        double HPMovingAvrageFilter(double Input)
        {
            Sum += Input;
            Sum -= StoredSignal[AvgCnt];
            StoredSignal[AvgCnt] = Input;

            AvgCnt++;
            if (AvgCnt >= wt)
            {
                AvgCnt = 0;
            }
            return Input - (Sum / wt);

        }

    }
}
