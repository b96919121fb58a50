/*
 * Transforms nn complex samples in place, stored as interleaved real and imaginary doubles from
 * index 1. four1 reorders the pairs into bit-reversed order, then runs butterfly passes whose
 * twiddle factors come from a trigonometric recurrence. isign sets the sign of the exponent, and
 * the inverse is not divided by nn.
 */
using System;

namespace calbeRel
{
    public class FFT
    {

        /// <summary>
        /// nn must be a power of two, and data must hold at least 2*nn+1 elements because index 0
        /// is unused.
        /// </summary>
        public void four1(double[] data, int nn, int isign)
        {
            int n, mmax, m, j, istep, i;
            double wtemp, wr, wpr, wpi, wi, theta;
            double tempr, tempi;

            n = nn << 1;
            j = 1;
            for (i = 1; i < n; i += 2)
            {		// This is the bit-reversal section of the routine.
                // j is the bit-reversed partner of i, and swapping only when j > i exchanges each
                // pair once. With nn = 4 the one swap moves complex samples 1 and 2.
                if (j > i)
                {
                    tempr = data[j];
                    data[j] = data[i];
                    data[i] = tempr;
                    tempr = data[j + 1];
                    data[j + 1] = data[i + 1];
                    data[i + 1] = tempr;
                }
                m = nn;
                while (m >= 2 && j > m)
                {
                    j -= m;
                    m >>= 1;
                }
                j += m;
            }
            //Now begins the Danielson-Lanczos section of the routine.
            mmax = 2;
            while (n > mmax)
            {	//Outer loop executed log2 nn times
                istep = mmax << 1;
                theta = 6.283185307179586 / (isign * mmax);
                //Initialize the trigonometric recurrence.
                wtemp = Math.Sin(0.5 * theta);
                // wpr is cos(theta) - 1 and wpi is sin(theta), so each step rotates w by theta.
                wpr = -2.0 * wtemp * wtemp;
                wpi = Math.Sin(theta);
                wr = 1.0;
                wi = 0.0;
                for (m = 1; m < mmax; m += 2)
                {		//Here are the two nested inner loops.
                    for (i = m; i <= n; i += istep)
                    {
                        j = i + mmax;		//This is the Danielson-Lanczos formula:
                        tempr = wr * data[j] - wi * data[j + 1];
                        tempi = wr * data[j + 1] + wi * data[j];
                        data[j] = data[i] - tempr;
                        data[j + 1] = data[i + 1] - tempi;
                        data[i] += tempr;
                        data[i + 1] += tempi;
                    }
                    wr = (wtemp = wr) * wpr - wi * wpi + wr;		//Trigonometric recurrence.
                    wi = wi * wpr + wtemp * wpi + wi;
                }
                mmax = istep;
            }
        }
    }
}
