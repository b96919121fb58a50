/*
 * Detects spikes in one channel of a sample FIFO and sorts them into clusters.
 * eSortingThresholdDetection is called once per sample and learns thresholds from the running mean
 * and standard deviation. It cuts a fixed-length snippet around each peak that crosses them,
 * reduces it to a feature vector with FeatureExtraction, and labels it with the nearest K-means
 * centroid, writing the label and the spike's index back into the FIFO. ClusteringThread runs
 * separately over the spikes collected so far, fitting a principal component analysis and a
 * K-means model whose centroids later calls use, and Scaling derives plot scales from the
 * projected features. The SpikeFeature array, PCASpikeNumber and the fitted models are the state
 * these calls share.
 */
using System;
using System.Linq;

using eBridge;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.Threading;
using Accord.MachineLearning;
using Accord.Statistics.Analysis;
using FiFo;

namespace calbeRel
{
    public class SortingAuto
    {
        /// <summary>
        /// Per-channel detector state. Level1 is the start threshold and ValidLevel the peak a
        /// spike must reach to be kept. Triger is 1 while a snippet is being collected and
        /// BufferCounter counts its samples. Max and MaxPosition track the peak, and StartValue is
        /// the baseline subtracted from the snippet. PrePeakTime and duration set how many samples
        /// the snippet holds before the peak and in total.
        /// </summary>
        public class SpikeWindow
        {
            public double Level;
            public double Level1;
            public double Level2;
            public double ValidLevel;
            public byte Triger;
            public byte Level2Crossed;
            public int BufferCounter;
            public int SpikeStart;
            public int MinimumSpikewidth;
            public int MaximumSpikewidth;
            public byte PrePeakTime;
            public byte duration;
            public double Max;
            public double StartValue;
            public int MaxPosition;
            public int LastMaxPosition;
            public int Min;
            public int MinPosition;
            public byte MinTriger;
            public int MinBufferCounter;
            public SpikeWindow()
            {
            }
        }
        public class Clusters
        {
            public int MaxX;
            public int MinX;
            public int MaxY;
            public int MinY;
            public int RX;
            public int RY;
            /// <summary>
            /// Defined drives classification: a nearest cluster with value 2 is replaced by the
            /// unassigned result 8. SpikeClustering2D computes distances for any nonzero value but
            /// only picks clusters with value 1.
            /// </summary>
            public int Defined = 0;
            public int Name;
            public Color ClusterColor;
            public Point[] Border = new Point[1];
            public int[] Modecurve;
            public int PointCurveNumber;
            public int PointCurveNumber0;
            public int Remove;
            public int numdrawSignal;
            public Clusters(Color color)
            {
                ClusterColor = color;
            }

        }
        public class SpikeFeatures
        {
            /// <summary>
            /// Features 0 to 11 feed the principal component analysis, and FeatureExtraction also
            /// fills index 13 with a time stamp; PCAFeature holds the two coordinates used for
            /// clustering and plotting.
            /// </summary>
            public int[] Features = new int[14];
            public double[] PCAFeature = new double[2];
            public int SpikePosition = 0;
            public int Cluster = 0;
            public int SpikeOffset = 0;
            public int stimNumber = 0;
            public SpikeFeatures(int NumberOfFeatures)
            {
            }

        }

        PrincipalComponentAnalysis pca;
        DescriptiveAnalysis sda;
        public Bitmap Pcluster1;
        public Bitmap bCluster;
        public Graphics gCluster;
        public byte[] SpikeChannel;
        public SpikeWindow[] Window = new SpikeWindow[3];
        /// <summary>
        /// Only entries 0 to 8 are constructed, each with its own display colour; ClusteringThread
        /// fits at most 8 clusters, so centroid indices stay within them.
        /// </summary>
        public Clusters[] Clusterinfo = new Clusters[10];
        public double[,] ComponentMatix = new double[12, 12];
        public SpikeFeatures[] SpikeFeature;
        public int HaveCluster = 0;
        public int NumDimention = 2;
        public int CurrentClusterNumber = 0;
        public int ShowPcluster = 1;
        private int ClusterDefining = 0;
        public int PCASpikeNumber = 0;
        private int MouseButtonForPen = 0;
        private int Zooming = 0;
        private Point[] Zoom = new Point[2];

        public int Yoffset = 50, Xoffset = 50;
        public int[][] PSTH;
        public int NumberOfAutoCluster = 1;

        public int PenNumColor;
        public double[] Mean = new double[15];
        public double[] MeanSD = new double[15];
        public long[] SpikeFeatureSum = new long[15];
        public long[] SpikeFeatureSumSqr = new long[15];
        public double[] SpikeFeatureScale = new double[15];
        public int[] SpikeFeatureOffset = new int[15];
        public int mincova1Index = 0;
        public int mincova2Index = 0;
        private int WindowChannel = 0;
        private int[] MedianDatas = new int[50000];

        public Graphics Graph;
        public PictureBox PicBox;
        public Bitmap BMP;

        public long DataInCounter = 0;

        public int StartCluster = 0;

        public int SetScale = 0;
        public int[] X0cureve = new int[1000];
        public int[] Y0cureve = new int[1000];

        public int SpikeNumbers = 0;
        /// <summary>
        /// Indices into the scale arrays of the two plotted components; Scaling gives these two a
        /// shared scale.
        /// </summary>
        public int PC1 = 0;
        public int PC2 = 1;
        public int PC3 = 2;
        public int ScaleX = 1;
        public int ScaleY = 1;
        public int numxlarg = 0;
        public int numylarg = 0;
        public int numxsmall = 0;
        public int numysmall = 0;
        public int ClusterNumbers = 2;
        public int ClusterNumber = 0;
        public int Sortingtype = 2;
        public int ClusterMode = 0;
        public int Clusterdrawing = 0;
        public int DimPlan = 2;

        public FiFo.DecodeFIFOs DecodeFIFO;
        private KMeans kmeans1;
        private double[,] Rold = new double[13, 13];
        private double[,] R = new double[13, 13];
        public int OldAnalog = 0;
        private int DelayValue = 10;
        public SortingAuto(int FIFOSize, int Channels, int TrialPeriod)
        {
            DecodeFIFO = new FiFo.DecodeFIFOs(FIFOSize, 200, Channels, true);
            Clusterinfo[0] = new Clusters(Color.Red);
            Clusterinfo[1] = new Clusters(Color.Green);
            Clusterinfo[2] = new Clusters(Color.Blue);
            Clusterinfo[3] = new Clusters(Color.Turquoise);
            Clusterinfo[4] = new Clusters(Color.Purple);
            Clusterinfo[5] = new Clusters(Color.Pink);
            Clusterinfo[6] = new Clusters(Color.Yellow);
            Clusterinfo[7] = new Clusters(Color.Brown);
            Clusterinfo[8] = new Clusters(Color.Gray);
            SpikeChannel = new byte[FIFOSize];
            CurrentClusterNumber = 0;
            for (int kss = 0; kss < 15; kss++)
            {
                SpikeFeatureScale[kss] = 1;
                SpikeFeatureOffset[kss] = 0;
                SpikeFeatureSum[kss] = 0;
                SpikeFeatureSumSqr[kss] = 0;
            }
            for (int kss1 = 0; kss1 < 13; kss1++)
            {
                for (int kss = 0; kss < 13; kss++)
                    Rold[kss1, kss] = 1.0;
            }
            Window[0] = new SpikeWindow();
            Window[1] = new SpikeWindow();
            Window[2] = new SpikeWindow();

            Window[0].BufferCounter = 0;
            Window[0].MinimumSpikewidth =  2;
            Window[0].MaximumSpikewidth = 60;
            Window[0].Triger = 0;
            Window[0].Level2Crossed = 0;

            Window[1].BufferCounter = 0;
            Window[1].MinimumSpikewidth =  2;
            Window[1].MaximumSpikewidth = 60;
            Window[1].Triger = 0;
            Window[1].Level2Crossed = 0;

            Window[2].BufferCounter = 0;
            Window[2].MinimumSpikewidth =  2;
            Window[2].MaximumSpikewidth = 60;
            Window[2].Triger = 0;
            Window[2].Level2Crossed = 0;
            // Window[2] alone gets a snippet shape, 20 samples before the peak and 70 in all,
            // which FeatureExtraction's fixed offsets from -15 to +6 around the peak rely on.
            Window[2].PrePeakTime = 20;
            Window[2].duration = 70;


            PCASpikeNumber = 0;
            DataInCounter = 0;
            HaveCluster = 0;
            // One SpikeFeatures entry is preallocated per accepted spike up to TrialPeriod;
            // PCASpikeNumber indexes the next free entry.
            SpikeFeature = new SpikeFeatures[TrialPeriod];
            for (int kcl = 0; kcl < SpikeFeature.Length; kcl++)
            {
                SpikeFeature[kcl] = new SpikeFeatures(2);
            }
        }

        public void RefreshPcluster()
        {
            // ShowPcluster 2 blocks the calling thread for one second and then drops back to 1.
            if (ShowPcluster == 2)
            {
                System.Threading.Thread.Sleep(1000);
                ShowPcluster = 1;
            }
            if (ShowPcluster == 1)
            {
            }
        }



        /// <summary>
        /// Returns the index of the K-means centroid nearest to (x, y, z), with each centroid
        /// coordinate truncated to an integer. The result 8 means no model has been fitted yet or
        /// the nearest cluster is marked Defined 2. Because the comparison uses &lt;=, the last of
        /// equally near centroids wins.
        /// </summary>
        public int SpikeClustering3D(double x, int y, int z, int SpikeNumber)
        {
            int kcmin, k;
            kcmin = 8;
            double[] rmin = new double[10];
            double showthemin = 0x0FFFFFFF;
            
            if (kmeans1 != null)
            {
                if (kcmin > 8) kcmin = 8;

                if (kcmin > 7)
                {
                    for (k = 0; k < kmeans1.Clusters.Centroids.Length; k++)
                    {
                        rmin[k] = Math.Pow((Math.Pow((double)(x - (int)kmeans1.Clusters.Centroids[k][0]), 2) +
                                            Math.Pow((double)(y - (int)kmeans1.Clusters.Centroids[k][1]), 2)
                                         + Math.Pow((double)(z - (int)kmeans1.Clusters.Centroids[k][2]), 2)), 0.5);

                    }
                    showthemin = rmin[0];
                    for (k = 0; k < kmeans1.Clusters.Centroids.Length; k++)
                    {
                        if (rmin[k] <= showthemin)
                        {
                            showthemin = rmin[k];
                            kcmin = k;
                        }
                    }
                    if (Clusterinfo[kcmin].Defined == 2)
                        kcmin = 8;
                }
            }
            return kcmin;
        }
        /// <summary>
        /// Same nearest-centroid rule as the scalar overload, but for a feature vector of any
        /// length using Accord's Euclidean distance; a null centroid counts as distance 0.
        /// eSortingThresholdDetection passes the two-entry PCAFeature, matching the two values per
        /// spike that K-means is fitted on.
        /// </summary>
        public int SpikeClustering3D(double[] x, int SpikeNumber)
        {
            int kcmin, k;
            kcmin = 8;
            double[] rmin = new double[10];
            double showthemin = 0x0FFFFFFF;

            if (kmeans1 != null)
            {
                if (kcmin > 8) kcmin = 8;

                if (kcmin > 7)
                {
                    for (k = 0; k < kmeans1.Clusters.Centroids.Length; k++)
                    {
                        if (kmeans1.Clusters.Centroids[k] != null)
                        rmin[k] = Accord.Math.Distance.Euclidean(x, kmeans1.Clusters.Centroids[k]);
                        else
                        rmin[k] = 0.0;

                    }
                    showthemin = rmin[0];
                    for (k = 0; k < kmeans1.Clusters.Centroids.Length; k++)
                    {
                        if (rmin[k] <= showthemin)
                        {
                            showthemin = rmin[k];
                            kcmin = k;
                        }
                    }
                    if (Clusterinfo[kcmin].Defined == 2)
                        kcmin = 8;
                }
            }
            return kcmin;
        }
        /// <summary>
        /// Two-dimensional variant that weighs only clusters marked Defined 1. It reads kmeans1
        /// without a null check, so ClusteringThread must have run first; the result 8 again means
        /// no cluster applies.
        /// </summary>
        public int SpikeClustering2D(int x, int y, int SpikeNumber)
        {
            int kcmin, k;
            kcmin = 8;
            double[] rmin = new double[10];
            double showthemin = 0x0FFFFFFF;

            if (kcmin > 8) kcmin = 8;

            if (kcmin > 7)
            {
                for (k = 0; k < 8; k++)
                {
                    if (Clusterinfo[k].Defined != 0)
                        rmin[k] = Math.Pow((Math.Pow((double)(x - (int)kmeans1.Clusters.Centroids[k][0]), 2) +
                                        Math.Pow((double)(y - (int)kmeans1.Clusters.Centroids[k][1]), 2)), 0.5);
                }
                showthemin = rmin[0];
                for (k = 0; k < 8; k++)
                {
                    if ((Clusterinfo[k].Defined == 1) && (rmin[k] <= showthemin))
                    {
                        showthemin = rmin[k];
                        kcmin = k;
                    }
                }
                if (Clusterinfo[kcmin].Defined == 2)
                    kcmin = 8;
            }
            return kcmin;
        }

        /// <summary>
        /// Reduces a baseline-corrected snippet to features. The snippet starts PrePeakTime samples
        /// before the detected maximum, so WaveForm[stt] is the peak. Features[0] is the peak's
        /// magnitude, Features[1] the magnitude of the lowest sample from the peak on, and
        /// Features[2] and Features[3] their absolute difference and sum. Features[4] is the
        /// snippet mean and Features[13] the DataInCounter time stamp in 50-sample units, while
        /// features 5 to 11 are raw samples at fixed offsets from the peak.
        /// </summary>
        public void FeatureExtraction(ref int[] WaveForm, ref int[] Features)
        {
            int k;
            int sum = 0;
            int maxi = -16777215;
            int mini = 16777215;
            int mean = 0;
            int varian = 0;
            int width = 0;
            int tempw = 0;
            int tw = 0;
            int tr = 0;

            byte howlong = 0;
            byte stt = 0;
            byte wd = 0;
            int x;
            double average = 0;
            double averagevar = 0;
            long sumsqr = 0;
            long sumsqrr = 0;
            long sumsqrr1 = 0;


            double Length = WaveForm.Length;
            for (k = 0; k < Length; k++)
                average = average + WaveForm[k];
            average = average / Length;

            stt = Window[2].PrePeakTime;

            maxi = WaveForm[(int)stt];

            // The minimum is searched from the peak onward, so a dip before the peak is ignored.
            for (k = stt; k < Length; k++)
            {
                if (WaveForm[k] < mini)
                {
                    mini = WaveForm[k];
                    wd = (byte)k;
                }
            }

            for (k = 0; k < Length; k++)
            {
                tr = WaveForm[k];
                averagevar = averagevar + Math.Pow((tr - average), 2);
                sumsqr = sumsqr + (long)Math.Pow(tr, 2);
                sum = sum + Math.Abs(tr);
                if ((k != 0) && (k != Length - 1))
                    sumsqrr1 = sumsqrr1 + tr * tr - WaveForm[k + 1] * WaveForm[k - 1];
            }

            maxi = Math.Abs(maxi);
            mini = Math.Abs(mini);
            sumsqr = (long)(sumsqr / Length);
            sumsqrr = (long)Math.Pow(sumsqr, 0.5);
            tempw = Math.Abs(maxi - mini);
            mean = (maxi + mini);
            sumsqrr1 = (long)(sumsqrr1 / Length);

            averagevar = Math.Pow(averagevar / Length, 0.5);

            double temp1 = wd - stt;
            if (temp1 == 0) temp1 = 1;

            varian = (int)(50 * (double)tempw / temp1);

            Features[0] = maxi;
            Features[1] = mini;
            Features[2] = tempw;
            Features[3] = mean;
            Features[4] = (int)average;
            Features[13] = (int)(DataInCounter / 50);
            // With PrePeakTime 20 these read samples 5, 8, 11, 14 and 17, then 23 and 26, so
            // PrePeakTime must be at least 15 and the snippet longer than PrePeakTime + 6.
            Features[5] = WaveForm[stt - 15];
            Features[6] = WaveForm[stt - 12];
            Features[7] = WaveForm[stt - 9];
            Features[8] = WaveForm[stt - 6];
            Features[9] = WaveForm[stt - 3];

            Features[10] = WaveForm[stt + 3];
            Features[11] = WaveForm[stt + 6];
        }
        /// <summary>
        /// Computes the sample mean and standard deviation of each of the first NumDimention
        /// PCAFeature columns over the PCASpikeNumber collected spikes, then turns them into plot
        /// scales. It needs at least two spikes: with one, n - 1 is zero and the SD becomes NaN.
        /// </summary>
        public void Scaling()
        {
            int n = this.PCASpikeNumber;
            for (int i = 0; i < NumDimention; i++)
            {
                double Xsum, Xsumsqr, X1;
                Mean[i] = 0;
                Xsum = 0; Xsumsqr = 0;
                double variance;
                for (int j = 0; j < n; j++)
                {
                    X1 = SpikeFeature[j].PCAFeature[i];
                    Xsum += X1;
                    Xsumsqr += X1 * X1;
                }
                Mean[i] = (Xsum / n);

                variance = (Xsumsqr - (Xsum * Xsum) / n) / (n - 1);
                MeanSD[i] = Math.Pow(variance, 0.5);
                Xsum = 0; Xsumsqr = 0;
                for (int j = 0; j < n; j++)
                {
                    X1 = SpikeFeature[j].PCAFeature[i];
                    Xsum += X1;
                    Xsumsqr += X1 * X1;

                }
            }

            for (int i = 0; i < NumDimention; i++)
            {
                SpikeFeatureOffset[i] = 0;
                // The scale maps mean plus four SDs to a quarter of the Pcluster1 height; for a
                // 400-pixel plot with mean 5 and SD 5 this gives 400 / (4 * 25) = 4.
                SpikeFeatureScale[i] = Pcluster1.Height / (4 * (Mean[i] + 4 * MeanSD[i]));
            }

            // Both plotted components share the larger scale, so the two axes keep the same units.
            SpikeFeatureScale[PC1] = System.Math.Max(SpikeFeatureScale[PC1], SpikeFeatureScale[PC2]);
            SpikeFeatureScale[PC2] = SpikeFeatureScale[PC1];


        }

        /// <summary>
        /// Running count, sum and sum of squares of the samples seen, used to derive the detection
        /// thresholds.
        /// </summary>
        int ThresholdMeanCounter = 0;
        double ThresholdSum = 0, ThresholdSqr = 0;

        public double PCR = 1;
        public double AudioVolume = 0.00001;
        /// <summary>
        /// Processes the sample at ReadPointer of Channel and returns the cluster label of a spike
        /// accepted on this call, or 0 otherwise, so a spike labelled 0 and no spike look the same
        /// to the caller. The snippet is read back from the FIFO when collection ends, so the FIFO
        /// must still hold samples from PrePeakTime before the peak. Any exception is shown in a
        /// message box and 0 is returned, skipping the DataInCounter increment.
        /// </summary>
        public int eSortingThresholdDetection(int WindowChannel, int ReadPointer, int Channel)
        {

            try
            {
                int kcmin = 0;
                int sendpen = 0;
                double datapoint = DecodeFIFO.DataChannel[Channel, ReadPointer];

                ThresholdMeanCounter += 1;
                ThresholdSum += datapoint;
                ThresholdSqr += datapoint * datapoint;

                // Every 100000 samples the thresholds are refreshed: Level1 = mean + SD starts a
                // snippet and ValidLevel = mean + 2 SD is the peak needed to keep it, so mean 10
                // and SD 4 give 14 and 18. The sums are then cleared, while the counter keeps
                // counting.
                if ((ThresholdMeanCounter % 100000) == 0)
                {
                    int n = ThresholdMeanCounter + 1;
                    double ThisMean = ThresholdSum / n;
                    double variance = (ThresholdSqr - ThresholdSum * ThresholdSum / n) / (n - 1);
                    double TMSD = System.Math.Pow(variance, 0.5);
                    Window[WindowChannel].ValidLevel = (ThisMean + 2 * TMSD);
                    Window[WindowChannel].Level1 = (ThisMean + TMSD);
                    ThresholdSum = 0;
                    ThresholdSqr = 0;
                }


                // No detection happens until the first thresholds exist, which is after 100000
                // samples.
                if (ThresholdMeanCounter > 100000)
                {
                    // A crossing of Level1 while idle opens a snippet; the crossing sample becomes
                    // both the baseline StartValue and the first peak candidate.
                    if ((0 == Window[WindowChannel].Triger) && (datapoint > Window[WindowChannel].Level1))
                    {
                        Window[WindowChannel].BufferCounter = 0;
                        Window[WindowChannel].Triger = 1;
                        Window[WindowChannel].StartValue = datapoint;
                        Window[WindowChannel].MaxPosition = ReadPointer;
                        Window[WindowChannel].Max = datapoint;
                    }

                    if (0 != Window[WindowChannel].Triger)
                    {
                        Window[WindowChannel].BufferCounter += 1;
                        if (datapoint > Window[WindowChannel].Max)
                        {
                            Window[WindowChannel].Max = datapoint;
                            Window[WindowChannel].MaxPosition = ReadPointer;
                        }
                        // The trigger sample already counts as 1, so collection closes on the
                        // duration-th sample including it, the 70th for Window[2].
                        if (Window[WindowChannel].BufferCounter == Window[WindowChannel].duration)
                        {
                            Window[WindowChannel].BufferCounter = 0;
                            Window[WindowChannel].Triger = 0;

                            // The snippet begins PrePeakTime samples before the peak and wraps
                            // round the circular FIFO. With MaxPosition 5, PrePeakTime 20 and
                            // FIFOSize 10000 it starts at 9985, and element 20 lands on 10005 -
                            // 10000 = 5, the peak.
                            int LookpointerS = Window[WindowChannel].MaxPosition - Window[WindowChannel].PrePeakTime;
                            if (LookpointerS < 0) LookpointerS += DecodeFIFO.FIFOSize;
                            int[] NewLatency = new int[(int)Window[WindowChannel].duration];

                            for (int l = 0; l < Window[WindowChannel].duration; l++)
                            {
                                int Looppointer0 = LookpointerS + l;
                                if (Looppointer0 >= DecodeFIFO.FIFOSize) Looppointer0 -= DecodeFIFO.FIFOSize;
                                // Each sample is stored relative to the baseline at the trigger
                                // point.
                                NewLatency[l] = DecodeFIFO.DataChannel[Channel, Looppointer0] - (int)Window[WindowChannel].StartValue;
                            }

                            kcmin = 0;
                            // Snippets whose peak stays below ValidLevel are dropped without using
                            // a feature entry.
                            if (Window[WindowChannel].Max >= Window[WindowChannel].ValidLevel)
                            {
                                FeatureExtraction(ref NewLatency, ref SpikeFeature[PCASpikeNumber].Features);
                                // Once clustering has run, each coordinate is the dot product of
                                // the 12 features with a principal component's eigenvector; before
                                // that, the first raw features stand in for the coordinates.
                                if (1 == HaveCluster)
                                {
                                    if (pca != null)
                                    {
                                        double[] pcafeatureT = new double[12];
                                        for (int i = 0; i < NumDimention; i++)
                                        {

                                            pcafeatureT[i] = 0;
                                            for (int l = 0; l < 12; l++)
                                            {
                                                pcafeatureT[i] += pca.Components[i].Eigenvector[l] * SpikeFeature[PCASpikeNumber].Features[l];
                                            }
                                        }
                                        for (int i = 0; i < NumDimention; i++)
                                        {
                                            SpikeFeature[PCASpikeNumber].PCAFeature[i] = pcafeatureT[i];
                                        }
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < NumDimention; i++)
                                        SpikeFeature[PCASpikeNumber].PCAFeature[i] = SpikeFeature[PCASpikeNumber].Features[i];

                                }
                                kcmin = SpikeClustering3D(SpikeFeature[PCASpikeNumber].PCAFeature, PCASpikeNumber);
                                SpikeFeature[PCASpikeNumber].SpikePosition = (int)(DataInCounter / 50);

                                // Same wrap as above, using SpikeChannel's length, which is the
                                // FIFOSize given to the constructor.
                                int SpikePosition = Window[WindowChannel].MaxPosition - Window[WindowChannel].PrePeakTime;
                                if (SpikePosition < 0)
                                    SpikePosition += SpikeChannel.Length;

                                SpikeFeature[PCASpikeNumber].SpikeOffset = SpikePosition;

                                SpikeFeature[PCASpikeNumber].Cluster = (kcmin | sendpen);
                                // The label is stored in EventChannel at the snippet's first
                                // sample, and row 1 of DataChannel at that position receives the
                                // spike's index into SpikeFeature.
                                DecodeFIFO.EventChannel[SpikePosition] = (byte)SpikeFeature[PCASpikeNumber].Cluster;
                                DecodeFIFO.DataChannel[1, SpikePosition] = PCASpikeNumber;
                                PCASpikeNumber++;

                            }


                        }


                    }


                }
                // Counts every processed sample; DataInCounter / 50 is the time stamp stored with
                // spikes, so 12345 samples give 246.
                DataInCounter += 1;
                return kcmin | sendpen;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                return 0;

            }
        }

        public int Clustered = -1;
        /// <summary>
        /// Fits the models from the PCASpikeNumber spikes collected so far and does nothing when
        /// there are none. It runs a centred principal component analysis on features 0 to 11,
        /// writes each spike's first NumDimention component scores, truncated to integers, into
        /// PCAFeature, rescales the plot and fits K-means. Clustered and DrawTriger are then set to
        /// 1 to signal that results exist.
        /// </summary>
        public void ClusteringThread()
        {
            int n, k, NCldraw;



            k = 0;
            int DataCounts;
            DataCounts = PCASpikeNumber;
            if (DataCounts > 0)
            {
                int DataN = PCASpikeNumber;
                double[][] pcafeature1 = new double[DataN][];
                for (k = 0; k < DataN; k++)
                {
                    // Each row starts null; Array.Resize allocates it with 12 elements.
                    Array.Resize(ref pcafeature1[k], 12);
                    for (int l = 0; l < 12; l++)
                    {
                        pcafeature1[k][l] = SpikeFeature[k].Features[l];
                    }

                }
                pca = new PrincipalComponentAnalysis(pcafeature1, AnalysisMethod.Center);
                pca.Compute();


                k = 0;
                for (k = 0; k < PCASpikeNumber; k++)
                {
                    for (int i = 0; i < NumDimention; i++)
                    {
                        SpikeFeature[k].PCAFeature[i] = (int)pca.Result[k, i];
                    }
                }

                ComponentMatix = pca.ComponentMatrix;

                // The cluster count is the number of components needed to explain 99% of the
                // variance, at most 8, so cumulative proportions of 0.70, 0.95 and 0.995 give 3.
                int howmany = 8;
                for (k = 0; k < 8; k++)
                {
                    if (pca.CumulativeProportions[k] >= 0.99)
                    {
                        howmany = k + 1;
                        break;
                    }
                }
                Scaling();

                // From here on eSortingThresholdDetection projects new spikes through pca.
                HaveCluster = 1;
                NumberOfAutoCluster = howmany;

                kmeans1 = new KMeans(NumberOfAutoCluster, Accord.Math.Distance.Euclidean)
                {
                    Tolerance = 0.05
                };
                // K-means is fitted on the first two raw features of each spike, with the rows cut
                // down to two elements.
                for (k = 0; k < PCASpikeNumber; k++)
                {
                    Array.Resize(ref pcafeature1[k], 2);
                    for (int l = 0; l < 2; l++)
                    {
                        pcafeature1[k][l] = SpikeFeature[k].Features[l];
                    }
                }
                // Compute fits the centroids that SpikeClustering3D and SpikeClustering2D read;
                // the returned labels are not kept.
                int[] labels = kmeans1.Compute(pcafeature1);
                Clustered = 1;


                DrawTriger = 1;
            }

        }




        public int DrawTriger = 0;

    }


}
