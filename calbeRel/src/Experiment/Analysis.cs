/*
 * Scans buf from t1 through t2 inclusive for its peak sample.
 */
namespace Experiment
{
    class Analysis
    {
        public void Maximum(int t1, int t2, short[] buf, ref int tMax, ref double vMax)
        {
            // Only samples above 5000 update the result; otherwise tMax keeps its input value.
            vMax = 5000;
            for (int n = t1; n <= t2; n++) 
                if (buf[n] > vMax) { tMax = n; vMax = buf[n]; } 
        }
    }
}
