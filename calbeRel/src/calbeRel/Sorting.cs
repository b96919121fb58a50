/*
 * Detects spikes in one channel of a sample ring buffer, cuts a fixed-length waveform around each
 * peak, reduces it to features and gives it a group number. The per-sample entry points
 * eSortingThresholdDetection and eSortingThresholdDetectionAuto read DecodeFIFO.DataChannel and
 * adapt their thresholds from running statistics. They drive the trigger state kept in Window and
 * write a code into DecodeFIFO.EventChannel at the waveform start. The auto path fills
 * SpikeFeature rows; ClusteringThreadAuto then runs PCA and k-means over them to set
 * pcaEigenvector, kmeansCenters and the plot scales, and later spikes are projected and labelled
 * by SpikeClustering2D. State lives in shared public fields, so the constructor or Init must run
 * before detection, and PicBoxInit must run before Scaling.
 */
using Accord.MachineLearning;
using Accord.Math;
using Accord.Statistics.Analysis;
using Accord.Video.FFMPEG;
using eBridge;
using FiFo;
using Microsoft.Win32.SafeHandles;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace calbeRel
{
    public class Sorting: IDisposable
    {
        #region Utilities

        #region Public Variables
        /// <summary>
        /// Eight ellipse gates for SpikeClusteringElliptic; a point inside slot i gets group i + 2.
        /// Init refills every slot with Error set, so each gate rejects all points until it is
        /// replaced.
        /// </summary>
        public EllipseFitting.Ellipse[] ellipses = new EllipseFitting.Ellipse[8];

        /// <summary>
        /// Three trigger state machines. Window[0] and Window[1] supply the Level1 to Level2 bands
        /// that SortCalculation turns into event bits 1 and 2. Window[2] supplies the PrePeakTime
        /// that both feature extractors use as the peak index.
        /// </summary>
        public SBPanel.SpikeWindow[] Window = new SBPanel.SpikeWindow[3];
        public int SortingMode = 0;

        public double GraphHeight = 100;        // Height of the Graph
        public Bitmap Pcluster1;                // Picture box on the screen
        public Bitmap bCluster;                 // Des the bitmap for the Graph
        public Graphics gCluster;               // Open Graphics Clusters
        /// <summary>
        /// Ten slots, but the constructor and PicBoxInit fill only indices 0 to 8.
        /// </summary>
        public Clusters[] Clusterinfo = new Clusters[10];

        public SpikeFeatures SpikeFeature;		// Array Variables

        /// <summary>
        /// Sized FIFOSize in the constructor; the auto path uses its length to wrap negative ring
        /// positions.
        /// </summary>
        public byte[] SpikeChannel;             // waveform channels
        /// <summary>
        /// Centroids from ClusteringThreadAuto, keeping only their first two coordinates;
        /// SpikeClustering2D measures distances to these.
        /// </summary>
        public double[][] kmeansCenters;		// Kmeans Centers for 10 groups
        public double[,] ComponentMatix = new double[12, 12];  // pca Component
        public double[][] pcaEigenvector;		// pca Eigen vector
        /// <summary>
        /// Set to 1 by ClusteringThreadAuto. After that, new auto-detected spikes are projected
        /// onto pcaEigenvector instead of having raw features copied into PCAFeature.
        /// </summary>
        public int HaveCluster = 0;             // Have cluster flag

        /// <summary>
        /// PCAFeature has two columns, so a value above 2 would index past it in Scaling and in the
        /// auto path.
        /// </summary>
        public int NumDimention = 2;            // Dimention
        public int CurrentClusterNumber = 0;    // Number of Clusters
        public int ShowPcluster = 1;
        public const int PC13 = 2;              // Interneuron Dimention 
        public const int PC14 = 3;              //
        public const int PC15 = 4;              //
        /// <summary>
        /// Count of stored auto spikes, which is also the next free row of SpikeFeature.
        /// </summary>
        public int PCASpikeNumber = 0;          // Spike Number
        private Point[] Zoom = new Point[2];
        public int Yoffset = 50;				//
        public int Xoffset = 50;				//

        public int PenNumColor;                 // pen color
        public Graphics Graph;                  // Graphics
        public int NumberOfAutoClusters = 2;    // Auto Clusters Number

        public int psthLength = 100000;         // The maximum Length of the pSTH buffer
        public double[] Mean = new double[15];  // Variable to calculate the offset/mean of each PC
        public double[] MeanSD = new double[15];// Variable to calculate the offset/std of each PC
        public long[] SpikeFeatureSum = new long[15];       //Sum of each PC
        public long[] SpikeFeatureSumSqr = new long[15];        //Sum of Square of each PC
        public double[] SpikeFeatureScale = new double[15]; // the scalling factor for each PC
        public int[] SpikeFeatureOffset = new int[15];  // the Offset factor for each PC

        public PictureBox PicBox;
        public Bitmap BMP;

        public FiFo.DecodeFIFOs DecodeFIFO;

        public int[][][] pSTH = new int[40][][];
        public int[][][] DrawPsTH = new int[40][][];
        public int mincova1Index = 0;
        public int mincova2Index = 0;
        /// <summary>
        /// Value histogram for the percentile threshold. Samples are clamped to at most 40000
        /// before counting, and the histogram is cleared after each percentile pass.
        /// </summary>
        private int[] MedianDatas = new int[50000];

        /// <summary>
        /// Counts every sample seen by either detection method; column 12 of each stored spike is
        /// derived from it.
        /// </summary>
        public long DataInCounter = 0;
        public int StartCluster = 0;
        public int SetScale = 0;

        public int[] X0cureve = new int[1000];      //2M/(2^Res)*Int16Max*2*1000000
        public int[] Y0cureve = new int[1000];      //2M/(2^Res)*Int16Max*2*1000000
        public int SpikeNumbers = 0;                // Digitize spike number
        public int PC1 = 0;
        public int PC2 = 1;
        public int PC3 = 2;
        public int ScaleX = 1;
        public int ScaleY = 1;
        public int numxlarg = 0;
        public int numylarg = 0;
        public int numxsmall = 0;
        public int numysmall = 0;
        /// <summary>
        /// Holds 100001 samples indexed by ReadPointer during warm-up, so
        /// eSortingThresholdDetection can replay them once its threshold exists. Pointers beyond
        /// that length are not buffered.
        /// </summary>
        private double[] TempData = new double[0x186A1];
        public int ClusterNumbers = 2;
        public int ClusterNumber = 0;
        public int Sortingtype = 2;
        public int ClusterMode = 0;
        public int Clusterdrawing = 0;
        public int DimPlan = 2; 				// 0: 2D, 1: 3D
        public int OldAnalog = 0;
        /// <summary>
        /// Running sum, sum of squares and sample count shared by both detection methods; calling
        /// both on one instance mixes their statistics and warm-up gates.
        /// </summary>
        private double ThresholdSum = 0;
        private double ThresholdSqr = 0;
        private int ThresholdMeanCounter = 0;
        public int Clustered = -1;                   //Clustering flag/mode
        public int DrawTriger = 0;

        private PrincipalComponentAnalysis pca;
        public KMeans kmeans1;				// Kmean variable
        public double PCR = 1.0;				// PCR
        public double AudioVolume = 0.00001;
        private SafeHandle objSafeHandle = new SafeFileHandle(IntPtr.Zero, true);
        #endregion

        #endregion

        #region Basic Functions
        //Open Waveform
        public Sorting(int FIFOSize, int Channels, int TrialPeriod)
        {
            // DecodeFIFO is the sample and event ring buffer that every detection method reads and
            // writes.
            DecodeFIFO = new DecodeFIFOs(FIFOSize, 200, Channels, true);
            //Create Cluster colors
            Clusterinfo[0] = new Clusters(System.Drawing.Color.Red);
            Clusterinfo[1] = new Clusters(System.Drawing.Color.Green);
            Clusterinfo[2] = new Clusters(System.Drawing.Color.Blue);
            Clusterinfo[3] = new Clusters(System.Drawing.Color.Turquoise);
            Clusterinfo[4] = new Clusters(System.Drawing.Color.Purple);
            Clusterinfo[5] = new Clusters(System.Drawing.Color.Pink);
            Clusterinfo[6] = new Clusters(System.Drawing.Color.Yellow);
            Clusterinfo[7] = new Clusters(System.Drawing.Color.Brown);
            Clusterinfo[8] = new Clusters(System.Drawing.Color.Gray);

            // Created from the same FIFOSize argument as DecodeFIFO, so wrapping by either length
            // gives the same index.
            SpikeChannel = new byte[FIFOSize];

            CurrentClusterNumber = 0;

            for (int a = 0; a < 15; a++)
            {
                SpikeFeatureScale[a] = 1;
                SpikeFeatureOffset[a] = 0;
                SpikeFeatureSum[a] = 0;
                SpikeFeatureSumSqr[a] = 0;
            }

            Window[0] = new SBPanel.SpikeWindow();
            Window[1] = new SBPanel.SpikeWindow();
            Window[2] = new SBPanel.SpikeWindow();


            //0
            Window[0].BufferCounter = 0;
            Window[0].MinimumSpikewidth = 2;
            Window[0].MaximumSpikewidth = 70;
            Window[0].Triger = 0;
            Window[0].Level2Crossed = 0;
            //1
            Window[1].BufferCounter = 0;
            Window[1].MinimumSpikewidth = 2;
            Window[1].MaximumSpikewidth = 70;
            Window[1].Triger = 0;
            Window[1].Level2Crossed = 0;
            //2
            Window[2].BufferCounter = 0;
            Window[2].MinimumSpikewidth = 2;
            Window[2].MaximumSpikewidth = 70;
            Window[2].Triger = 0;
            Window[2].Level2Crossed = 0;
            // Only Window[2] gets PrePeakTime and duration here. Window[0] and Window[1] keep the
            // SpikeWindow defaults, so detecting on them cuts waveforms of that length.
            Window[2].PrePeakTime = 20;		// 400 micro seconds becore peak
            Window[2].duration = 70;		// 1400 micro seconds to complete the spike

            PCASpikeNumber = 0;
            DataInCounter = 0;
            HaveCluster = 0;

            // SpikeFeature gets TrialPeriod rows, which bounds how many spikes the auto path can
            // store.
            SpikeFeature = new SpikeFeatures(TrialPeriod);
        }

        /// <summary>
        /// Releases objSafeHandle and tells the garbage collector that no finalizer needs to run
        /// for this object.
        /// </summary>
        public void Dispose()
        {
            objSafeHandle.Dispose();
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Mode 0: Thresholding

        //Initialise buffer for new Cluster
        public void Init()
        {
            // Resets per-cluster state but leaves ThresholdMeanCounter, the threshold sums and
            // MedianDatas untouched, so detection resumes without a new warm-up.
            CurrentClusterNumber = 0;

            for (int a = 0; a < 15; a++)
            {
                SpikeFeatureScale[a] = 1;
                SpikeFeatureOffset[a] = 0;
                SpikeFeatureSum[a] = 0;
                SpikeFeatureSumSqr[a] = 0;
            }

            //0
            Window[0] = new SBPanel.SpikeWindow();
            //1
            Window[1] = new SBPanel.SpikeWindow();
            //2
            Window[2] = new SBPanel.SpikeWindow();


            //0
            Window[0].BufferCounter = 0;
            Window[0].MinimumSpikewidth = 2;
            Window[0].MaximumSpikewidth = 70;
            Window[0].Triger = 0;
            Window[0].Level2Crossed = 0;
            //1
            Window[1].BufferCounter = 0;
            Window[1].MinimumSpikewidth = 2;
            Window[1].MaximumSpikewidth = 70;
            Window[1].Triger = 0;
            Window[1].Level2Crossed = 0;
            //2
            Window[2].BufferCounter = 0;
            Window[2].MinimumSpikewidth = 2;
            Window[2].MaximumSpikewidth = 70;
            Window[2].Triger = 0;
            Window[2].Level2Crossed = 0;
            Window[2].PrePeakTime = 20;		// 400 micro seconds becore peak
            Window[2].duration = 70;		// 1400 micro seconds to complete the spike

            PCASpikeNumber = 0;
            DataInCounter = 0;
            HaveCluster = 0;

            // Every ellipse starts with Error set, so SpikeClusteringElliptic returns group 1
            // until real ellipses are stored.
            for(int i = 0;i < ellipses.Length;i++)
            {
                ellipses[i] = new EllipseFitting.Ellipse();
                ellipses[i].Error = true;
            }
        }
        // Initializing the waveform display
        public void PicBoxInit(Bitmap Pcluster)
        {
            // Must run before Scaling, which divides by Pcluster1.Height.
            Pcluster1 = Pcluster;
            // Drawing goes to the off-screen bCluster through gCluster, sized to match the
            // supplied bitmap.
            bCluster = new Bitmap(Pcluster1.Width, Pcluster1.Height);
            gCluster = Graphics.FromImage(bCluster);

            CurrentClusterNumber = 0;
            for (int a = 0; a < 15; a++)
            {
                SpikeFeatureScale[a] = 1;
                SpikeFeatureOffset[a] = 0;
                SpikeFeatureSum[a] = 0;
                SpikeFeatureSumSqr[a] = 0;
            }

            Clusterinfo[0] = new Clusters(System.Drawing.Color.Red);
            Clusterinfo[1] = new Clusters(System.Drawing.Color.Green);
            Clusterinfo[2] = new Clusters(System.Drawing.Color.Blue);
            Clusterinfo[3] = new Clusters(System.Drawing.Color.Turquoise);
            Clusterinfo[4] = new Clusters(System.Drawing.Color.Purple);
            Clusterinfo[5] = new Clusters(System.Drawing.Color.Pink);
            Clusterinfo[6] = new Clusters(System.Drawing.Color.Yellow);
            Clusterinfo[7] = new Clusters(System.Drawing.Color.Brown);
            Clusterinfo[8] = new Clusters(System.Drawing.Color.Gray);

            // Both offsets are taken from the height, placing the origin half the height in from
            // the top and the left.
            Yoffset = (int)(Pcluster.Height / 2);
            Xoffset = (int)(Pcluster.Height / 2);
        }

        /// <summary>
        /// A point lies inside when its distances to the two foci sum to less than the major axis
        /// 2*max(a, b). With foci (-3,0) and (3,0), a = 5 and b = 4, the point (0,0) sums to 6 &lt;
        /// 10 and is inside. The point (5,0) sums to exactly 10 and is rejected, so boundary points
        /// count as outside. An ellipse marked Error rejects every point.
        /// </summary>
        private bool EllipsePointCheck(EllipseFitting.Ellipse ellipse, double[] x)
        {
            if (ellipse.Error)
            {
                return false;
            }
            else
            {
                var df1 = Accord.Math.Distance.Euclidean(x, ellipse.F1);
                var df2 = Accord.Math.Distance.Euclidean(x, ellipse.F2);
                if (df1 + df2 < 2.0 * Math.Max(ellipse.a, ellipse.b))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Fills only Features[0] and Features[1]: the absolute sample at Window[2].PrePeakTime and
        /// the absolute smallest sample. Features needs at least two entries, and WaveForm must be
        /// longer than PrePeakTime.
        /// </summary>
        public void FeatureExtraction(ref int[] WaveForm, ref int[] Features)
        {
           
            int i;
            int Energy = 0;
            int PeakHight = -0xffffff;
            int MinHight = 0xffffff;
            int A = 0, B = 0;
            int Energy2 = 0, Width = 0;
            int A1 = 0, B1 = 0;
            byte WidthPeakStart = 0, WidthMinStart = 0, WidthMinEnds = 0;
            int PeakNumber = 0;
            double Mean = 0;
            double STD = 0;
            long RMS = 0, RMS1 = 0, RMS2 = 0;
            double Divider = WaveForm.Length;
            for (i = 0; i < Divider; i++)
                Mean = Mean + WaveForm[i];
            Mean = Mean / Divider;

            // The peak sits PrePeakTime samples in because the cutter starts each waveform that
            // many samples before the running maximum.
            WidthPeakStart = (byte)Window[2].PrePeakTime;
            PeakHight = WaveForm[WidthPeakStart];
            // Searches the whole waveform, so a minimum before the peak also counts;
            // FeatureExtractionAuto starts this search at the peak instead.
            for (i = 0; i < Divider; i++)
            {
                PeakNumber = WaveForm[i];
                if (PeakNumber < MinHight)
                {
                    MinHight = PeakNumber;
                    WidthMinStart = (byte)i;
                }
            }
            for (i = 0; i < Divider; i++)
            {
                PeakNumber = WaveForm[i];
                STD = STD + Math.Pow((double)(PeakNumber - Mean), 2);
                RMS += (long)Math.Pow(PeakNumber, 2);
                A = A + Math.Abs(PeakNumber);
                A1 = A1 + Math.Abs(PeakNumber);

                B = B + Math.Abs(PeakNumber);
                if ((i == 0) || (i == Divider - 1))
                {
                }
                else
                    RMS2 += (PeakNumber * PeakNumber) - (WaveForm[i + 1] * WaveForm[i - 1]);    //NEO
            }

            PeakHight = Math.Abs(PeakHight);
            MinHight = Math.Abs(MinHight);

            RMS = (long)(RMS / Divider);
            RMS1 = (long)Math.Pow((double)RMS, 0.5);

            Energy = Math.Abs(PeakHight - MinHight);
            Energy2 = PeakHight + MinHight;
            RMS2 = (long)(RMS2 / Divider);
            STD = Math.Pow(STD / Divider, 0.5);       //STD

            double Divider2 = (double)(WidthMinStart - WidthPeakStart);
            if (Divider2 == 0)
                Divider2 = 1;
            Width = (int)((50 * ((double)Energy)) / Divider2);       // 2000 um

            Features[0] = PeakHight;
            Features[1] = MinHight;

            
        }

        //Binary spike clustering
        public int SpikeClusteringElliptic(double[] x)
        {
            // Returns i + 2 for the first ellipse in slot order that contains x, so where gates
            // overlap the lower slot wins. Returns 1 when none matches or ellipses is null.
            if (ellipses != null)
            {
                for(int i = 0; i < ellipses.Length; i++)
                {
                    if (ellipses[i] != null)
                    {
                        if(EllipsePointCheck(ellipses[i], x))
                        {
                            return i + 2;
                        }
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Per-sample entry point for percentile thresholding. For the first 100000 calls it only
        /// buffers samples and builds the histogram. On call 100001 it replays buffered samples 0
        /// to ReadPointer-1 through SortCalculation, then handles every new sample directly. Any
        /// exception is shown in a message box and yields 0.
        /// </summary>
        public int eSortingThresholdDetection(int WindowChannel, int ReadPointer, int Channel)
        {
            try
            {
                int WSpike = 0;
                double data = (double)DecodeFIFO.DataChannel[Channel, ReadPointer];
                var cout = 0;

                if (ReadPointer < TempData.Length) TempData[ReadPointer] = data;

                ThresholdMeanCounter++;
                ThresholdSum += data;
                ThresholdSqr += data * data;

                int datatemp = (int)data;
                // Negative samples raise ThresholdMeanCounter but are not counted in the
                // histogram. The percentile pass runs only when the sample that brings the counter
                // to a multiple of 50000 is non-negative.
                if (datatemp >= 0)
                {
                    if (datatemp > 40000) datatemp = 40000;
                    if (datatemp < 0) datatemp = 0;
                    MedianDatas[datatemp]++;

                    if (ThresholdMeanCounter % 50000 == 0)
                    {
                        int j;
                        int Max = 0, counter = 0;

                        for (j = 0; j < 40000; j++)
                        {
                            Max += MedianDatas[j];
                        }

                        // Level1 becomes the 95th percentile of the counted values. With 1000
                        // counts, the scan stops once 950 are covered, and j ends one past the bin
                        // that reached 950 because the loop increments j before testing again.
                        Max = (int)(0.95 * (Max));
                        for (j = 0; j < 40000 && counter < Max; j++)
                        {
                            counter += MedianDatas[j];
                        }

                        // ValidLevel equals Level1 here, so a spike whose maximum exceeded this
                        // Level1 also meets ValidLevel unless the levels rise before it completes.
                        Window[WindowChannel].Level1 = j;
                        Window[WindowChannel].ValidLevel = j;
                        
                        // The histogram restarts, so each percentile reflects only the latest
                        // block of calls.
                        for (j = 0; j < 40000; j++) MedianDatas[j] = 0;
                    }
                }

                if (ThresholdMeanCounter > 100000)
                {
                    // The replay runs once, feeding buffered samples in pointer order with i as
                    // their position; the current sample is handled on the next line.
                    if (ThresholdMeanCounter == 100001)
                    {
                        for (int i = 0; i < ReadPointer; i++)
                        {
                            WSpike = SortCalculation(WSpike, TempData[i], i, WindowChannel, Channel);
                        }
                    }

                    WSpike = SortCalculation(WSpike, data, ReadPointer, WindowChannel, Channel);
                }
                DataInCounter++;
                return WSpike | cout;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Advances one window's trigger by one sample. An idle window triggers on a sample above
        /// Level1 and zeroes WSpike, then tracks the running maximum and its position. The spike
        /// closes after duration - PrePeakTime samples including the trigger sample, which is 50
        /// for Window[2]. WSpike passes through unchanged on calls that neither start nor close a
        /// valid spike.
        /// </summary>
        public int SortCalculation(int WSpike, double Data, int RPointer, int WindowCh, int Ch)
        {
            if ((Window[WindowCh].Triger == 0) && (Data > Window[WindowCh].Level1))
            {
                Window[WindowCh].BufferCounter = 0;
                Window[WindowCh].Triger = 1;
                Window[WindowCh].StartValue = Data;
                Window[WindowCh].MaxPosition = RPointer;
                Window[WindowCh].Max = Data;
                WSpike = 0;
            }
            if (Window[WindowCh].Triger != 0)
            {
                Window[WindowCh].BufferCounter++;
                if (Data > Window[WindowCh].Max)
                {
                    Window[WindowCh].Max = Data;
                    Window[WindowCh].MaxPosition = RPointer;
                }
                
                if (Window[WindowCh].BufferCounter >= (Window[WindowCh].duration - Window[WindowCh].PrePeakTime))
                {
                    Window[WindowCh].BufferCounter = 0;
                    Window[WindowCh].Triger = 0;
                    // Start position wraps through the ring: with FIFOSize 1000, MaxPosition 5 and
                    // PrePeakTime 20, pointer = -15 becomes 985.
                    int pointer = Window[WindowCh].MaxPosition - Window[WindowCh].PrePeakTime;
                    if (pointer < 0)
                        pointer += DecodeFIFO.FIFOSize;

                    int[] WaveSpike = new int[Window[WindowCh].duration];
                    int pos;
                    for (int i = 0; i < Window[WindowCh].duration; i++) 
                    {
                        pos = pointer + i;
                        if (pos >= DecodeFIFO.FIFOSize) pos -= DecodeFIFO.FIFOSize;
                        // Samples are stored relative to StartValue, the level at trigger time.
                        WaveSpike[i] = DecodeFIFO.DataChannel[Ch, pos] - (int)Window[WindowCh].StartValue;
                    }

                    if (Window[WindowCh].Max >= Window[WindowCh].ValidLevel)
                    {
                        int[] tempnumber = new int[2];
                        bool defineChannel = false;
                        // Bounds are exclusive, and a spike can fall in both bands. Max 500 with
                        // bands (300, 600) and (450, 700) gives code 3, and falling in neither
                        // band gives code 4.
                        if ((Window[WindowCh].Max > Window[0].Level1) &&
                            (Window[WindowCh].Max < Window[0].Level2))
                        {
                            WSpike = WSpike | 1;
                            defineChannel = true;
                        }
                        if ((Window[WindowCh].Max > Window[1].Level1) &&
                            (Window[WindowCh].Max < Window[1].Level2))
                        {
                            WSpike = WSpike | 2;
                            defineChannel = true;
                        }

                        if (!defineChannel)
                            WSpike = 4;

                        // The code is stored at the waveform's first sample, not at the maximum.
                        DecodeFIFO.EventChannel[pointer] = (byte)WSpike;
                    }
                }
            }

            return WSpike;
        }


        #endregion

        #region Auto Spike Sorting
        //Let workerthread doing the clusting
        public void ClusteringThread()
        {
            // Sets the clustering flags and resets HaveCluster and NumberOfAutoClusters to their
            // starting values; with no stored spikes it changes nothing.
            if (PCASpikeNumber > 0)
            {
                HaveCluster = 0;
                NumberOfAutoClusters = 2;
                Clustered = 1;
                DrawTriger = 1;
            }
        }

        //Do the polt scaling when spike cluster numbers changed 
        public void Scaling()
        {
            // Computes the mean and sample standard deviation of each plotted PCA column over the
            // stored spikes, using Var = (Σx² − (Σx)²/n)/(n − 1). At least two spikes are needed
            // because n − 1 is the divisor.
            int a = PCASpikeNumber;
            for (int i = 0; i < NumDimention; i++)
            {
                Mean[i] = 0;
                double x = 0;
                double x2 = 0;
                double x1;
                double Variance;
                for (int spike = 0; spike < a; spike++)
                {
                    x1 = (double)SpikeFeature.PCAFeature[spike, i];
                    x = x + x1;
                    x2 = x2 + (x1 * x1);
                }
                Mean[i] = x / a;
                Variance = (x2 - ((x * x) / a)) / (a - 1); //Sum of Square
                MeanSD[i] = Math.Pow(Variance, 0.5);    //STDS
                x = 0;
                x2 = 0;
                for (int spike = 0; spike < a; spike++)
                {
                    x1 = (double)SpikeFeature.PCAFeature[spike, i];
                    x = x + x1;
                    x2 = x2 + (x1 * x1);
                }
            }
            for (int i = 0; i < NumDimention; i++)
            {
                SpikeFeatureOffset[i] = 0;
                // Maps mean + 4 SD to a quarter of the plot height: height 400, mean 10 and SD 5
                // give 400 / (4 * 30) ≈ 3.33. A zero denominator makes the scale infinite.
                SpikeFeatureScale[i] = ((double)Pcluster1.Height) / (4 * (Mean[i] + 4 * MeanSD[i]));
            }

            // Both axes take the larger of the two scales, so the plot uses one scale in both
            // directions.
            SpikeFeatureScale[0] = Math.Max(SpikeFeatureScale[0], SpikeFeatureScale[1]);
            SpikeFeatureScale[1] = SpikeFeatureScale[0];
        }
        //Worker tread for clustering spikes
        public void ClusteringThreadAuto()
        {
            // Builds one 12-column row per stored spike, runs a centred PCA, stores the first
            // NumDimention scores in PCAFeature and rescales the plot. It then trains k-means on
            // columns 0 and 1 only and saves the eigenvectors and centroids for classifying later
            // spikes.
            int SpikeNumber = PCASpikeNumber;
            if (SpikeNumber > 0)
            {
                double[][] Source = new double[SpikeNumber][];
                for (int i = 0; i < SpikeNumber; ++i)
                {
                    // Array.Resize on a null entry allocates a new 12-element array.
                    Array.Resize(ref Source[i], 12);
                    for (int j = 0; j < 12; ++j)
                    {
                        Source[i][j] = (double)SpikeFeature.Features[i, j];
                    }
                }

                pca = new PrincipalComponentAnalysis(Source, AnalysisMethod.Center);     //create the analysis object
                pca.Compute();                          //compute the analysis

                for (int i = 0; i < SpikeNumber; i++)
                {
                    for (int j = 0; j < NumDimention; j++)
                        SpikeFeature.PCAFeature[i, j] = (int)pca.Result[i, j];
                }

                ComponentMatix = pca.ComponentMatrix;

                // The cluster count is the smallest number of components whose cumulative
                // proportion reaches 0.99, checked over the first seven and defaulting to 7.
                // Proportions 0.90 then 0.995 give 2 clusters.
                int numbers = 7;
                for (int i = 0; i < 7; i++)
                {
                    if (pca.CumulativeProportions[i] >= 0.99)
                    {
                        numbers = i + 1;
                        break;
                    }
                }

                // Scaling reads the PCAFeature values just written, so it must follow the
                // projection loop.
                Scaling();
                HaveCluster = 1;
                NumberOfAutoClusters = numbers;
                kmeans1 = new KMeans(NumberOfAutoClusters, Distance.Euclidean)
                {
                    Tolerance = 0.05
                };


                for (int i = 0; i < SpikeNumber; ++i)
                {
                    // Resizing to 2 keeps each row's first two values, the peak and minimum
                    // heights, which is the space SpikeClustering2D later measures in.
                    Array.Resize(ref Source[i], 2);
                    for (int j = 0; j < 2; ++j)
                    {
                        Source[i][j] = (double)SpikeFeature.Features[i, j];
                    }
                }

                int[] cluster = kmeans1.Compute(Source);
                //write all eigenvectors to array
                pcaEigenvector = new double[pca.Components.Count][];
                for (int i = 0; i < pcaEigenvector.Length; i++)
                {
                    pcaEigenvector[i] = new double[pca.Components[i].Eigenvector.Length];
                    for (int j = 0; j < pcaEigenvector[i].Length; j++)
                    {
                        pcaEigenvector[i][j] = pca.Components[i].Eigenvector[j];
                    }
                }

                // Only the first two centroid coordinates are kept, matching the 2-D training
                // data.
                kmeansCenters = new double[kmeans1.Clusters.Centroids.Length][];
                for (int i = 0; i < kmeansCenters.Length; i++)
                {
                    kmeansCenters[i] = new double[2];
                    kmeansCenters[i][0] = kmeans1.Clusters.Centroids[i][0];
                    kmeansCenters[i][1] = kmeans1.Clusters.Centroids[i][1];
                }

                Clustered = 1;
                DrawTriger = 1;
            }
        }
        //Binary spike clustering
        public int SpikeClustering2D(double[] x)
        {
            // Returns the nearest centroid's index + 2, or 1 when kmeansCenters is null or empty.
            // A null centroid gets distance 10000000, so any real centroid closer than that wins.
            // Ties go to the later centroid because of <=, so distances 5, 3, 3 give group 4. B
            // has ten slots, which caps the number of centroids.
            int i;
            int Group = 1;                  // starting group for undefined spikes
            double[] B = new double[10];    // Distance between centroids
            double Distance = 2.68435455e8; // Acceptance range for spikes
            if (kmeansCenters != null)
            {
                for (i = 0; i < kmeansCenters.Length; i++)
                {
                    if (kmeansCenters[i] != null)
                        B[i] = Accord.Math.Distance.Euclidean(x, kmeansCenters[i]);
                    else
                        B[i] = 10000000;
                }

                Distance = B[0];
                for (i = 0; i < kmeansCenters.Length; i++)
                {
                    if (B[i] <= Distance)
                    {
                        Distance = B[i];
                        Group = i + 2;
                    }
                }
            }
            return Group;
        }

        //Auto spike sorting
        public int eSortingThresholdDetectionAuto(int WindowChannel, int ReadPointer, int Channel)
        {
            // Per-sample entry point for automatic sorting. Detection starts after the first
            // 100000 calls. A spike that reaches ValidLevel is cut, turned into features,
            // classified and stored as the next SpikeFeature row. Exceptions are shown in a
            // message box and return 0.
            try
            {
                int WSpike = 0;
                int pointer;
                double data = (double)DecodeFIFO.DataChannel[Channel, ReadPointer];

                ThresholdMeanCounter++;
                ThresholdSum += data;
                ThresholdSqr += data * data;
                if (ThresholdMeanCounter % 100000 == 0)
                {
                    int nn = 100000;
                    double STD;
                    double Variance;
                    double MEAN;
                    // nn is fixed at 100000, which matches one block because the sums are cleared
                    // after each pass. Level1 becomes mean + SD and ValidLevel mean + 2·SD, so
                    // mean 100 and SD 20 give 120 and 140.
                    MEAN = ThresholdSum / nn;
                    Variance = (ThresholdSqr - ((ThresholdSum * ThresholdSum) / nn)) / (nn - 1); //Sum of Square
                    STD = Math.Pow(Variance, 0.5);    //STDS

                    Window[WindowChannel].ValidLevel = MEAN + 2 * STD;
                    Window[WindowChannel].Level1 = MEAN + 1 * STD;

                    ThresholdSum = 0;
                    ThresholdSqr = 0;



                }

                if (ThresholdMeanCounter > 100000)
                {

                    if ((Window[WindowChannel].Triger == 0) && (data > Window[WindowChannel].Level1))
                    {
                        Window[WindowChannel].BufferCounter = 0;
                        Window[WindowChannel].Triger = 1;
                        Window[WindowChannel].StartValue = data;
                        Window[WindowChannel].MaxPosition = ReadPointer;
                        Window[WindowChannel].Max = data;
                    }
                    if (Window[WindowChannel].Triger != 0)
                    {
                        Window[WindowChannel].BufferCounter++;
                        if (data > Window[WindowChannel].Max)
                        {
                            Window[WindowChannel].Max = data;
                            Window[WindowChannel].MaxPosition = ReadPointer;
                        }
                        // Unlike SortCalculation, the window closes after the full duration from
                        // the trigger, not duration - PrePeakTime. The cut waveform still starts
                        // PrePeakTime before the maximum.
                        if (Window[WindowChannel].BufferCounter == Window[WindowChannel].duration)
                        {
                            Window[WindowChannel].BufferCounter = 0;
                            Window[WindowChannel].Triger = 0;
                            pointer = Window[WindowChannel].MaxPosition - Window[WindowChannel].PrePeakTime;
                            if (pointer < 0)
                                pointer += DecodeFIFO.FIFOSize;

                            int[] WaveSpikes = new int[Window[WindowChannel].duration];
                            int pos;
                            for (int i = 0; i < Window[WindowChannel].duration; i++)
                            {
                                pos = pointer + i;
                                if (pos >= DecodeFIFO.FIFOSize) pos -= DecodeFIFO.FIFOSize;
                                WaveSpikes[i] = (DecodeFIFO.DataChannel[Channel, pos] - (int)Window[WindowChannel].StartValue);
                            }
                            // Reset here, so a spike that misses ValidLevel returns 0.
                            WSpike = 0;

                            if (Window[WindowChannel].Max >= Window[WindowChannel].ValidLevel)
                            {
                                // FeatureExtractionAuto writes indices 0 to 11 of this 16-entry
                                // array.
                                int[] tempnumber = new int[16];


                                FeatureExtractionAuto(ref WaveSpikes, ref tempnumber);


                                for (int j = 0; j < 12; j++)
                                {
                                    SpikeFeature.Features[PCASpikeNumber, j] = tempnumber[j];
                                }

                                SpikeFeature.Features[PCASpikeNumber, 0] = tempnumber[0];
                                SpikeFeature.Features[PCASpikeNumber, 1] = tempnumber[1];

                                // Once clustered, coordinates are dot products of the 12 features
                                // with the first NumDimention eigenvectors; before that, the raw
                                // peak and minimum heights stand in.
                                if (HaveCluster == 1)
                                {
                                    if (pcaEigenvector != null)
                                    {
                                        double[] tt = new double[12];
                                        for (int i = 0; i < NumDimention; i++)
                                        {
                                            tt[i] = 0;
                                            for (int j = 0; j < 12; j++)
                                            {
                                                tt[i] += pcaEigenvector[i][j] * SpikeFeature.Features[PCASpikeNumber, j];
                                            }
                                        }
                                        for (int i = 0; i < NumDimention; i++)
                                            SpikeFeature.PCAFeature[PCASpikeNumber, i] = tt[i];
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < NumDimention; i++)
                                        SpikeFeature.PCAFeature[PCASpikeNumber, i] = SpikeFeature.Features[PCASpikeNumber, i];
                                }

                                // The spike is classified on its peak and minimum, the space the
                                // k-means centroids were trained in.
                                double[] X = new double[2];
                                X[0] = SpikeFeature.Features[PCASpikeNumber, 0];
                                X[1] = SpikeFeature.Features[PCASpikeNumber, 1];
                                WSpike = SpikeClustering2D(X);

                                // The SpikePosition column holds DataInCounter / 50 with integer
                                // division, so two spikes 50 samples apart differ by 1.
                                SpikeFeature.Features[PCASpikeNumber, 12] = (int)(DataInCounter / 50);

                                // Repeats the waveform start position but wraps by
                                // SpikeChannel.Length; the result goes into the SpikeOffset
                                // column.
                                int ptr = Window[WindowChannel].MaxPosition - Window[WindowChannel].PrePeakTime;
                                if (ptr < 0)
                                    ptr = ptr + SpikeChannel.Length;
                                SpikeFeature.Features[PCASpikeNumber, 14] = ptr;



                                SpikeFeature.Features[PCASpikeNumber, 13] = WSpike;
                                // The group code goes to EventChannel at the waveform start, and
                                // DataChannel row 1 at the same position is overwritten with the
                                // spike's row index.
                                DecodeFIFO.EventChannel[ptr] = (byte)SpikeFeature.Features[PCASpikeNumber, 13];
                                DecodeFIFO.DataChannel[1, ptr] = PCASpikeNumber;
                                // Rows are not bounds-checked here. Storing past
                                // SpikeFeature.Length throws into the catch below, which shows the
                                // message and returns 0.
                                PCASpikeNumber++;
                            }
                        }
                    }
                }
                DataInCounter++;
                return WSpike;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Produces twelve features from a baseline-relative waveform. They are the absolute peak
        /// at PrePeakTime, the absolute minimum from the peak onward, their difference and sum, the
        /// truncated mean, and raw samples at offsets -15, -12, -9, -6, -3, +3 and +6 from the
        /// peak. PrePeakTime must be at least 15 and the waveform longer than PrePeakTime + 6. With
        /// 20, those samples come from indices 5, 8, 11, 14, 17, 23 and 26.
        /// </summary>
        public void FeatureExtractionAuto(ref int[] WaveForm, ref int[] Features)
        {
            int i;
            int Energy = 0;
            int PeakHight = -0xffffff;
            int MinHight = 0xffffff;
            int A = 0, B = 0;
            int Energy2 = 0, Width = 0;
            int A1 = 0, B1 = 0;
            byte WidthPeakStart = 0, WidthMinStart = 0, WidthMinEnds = 0;
            int PeakNumber = 0;
            double Mean = 0;
            double STD = 0;
            long RMS = 0, RMS1 = 0, RMS2 = 0;
            double Divider = WaveForm.Length;
            for (i = 0; i < Divider; i++)
                Mean = Mean + WaveForm[i];
            Mean = Mean / Divider;

            WidthPeakStart = Window[2].PrePeakTime;
            PeakHight = WaveForm[WidthPeakStart];
            // Starting at the peak index limits the minimum to the trough after the peak.
            for (i = WidthPeakStart; i < Divider; i++)
            {
                PeakNumber = WaveForm[i];
                if (PeakNumber < MinHight)
                {
                    MinHight = PeakNumber;
                    WidthMinStart = (byte)i;
                }
            }
            for (i = 0; i < Divider; i++)
            {
                PeakNumber = WaveForm[i];
                STD = STD + Math.Pow((double)(PeakNumber - Mean), 2);
                RMS += (long)Math.Pow(PeakNumber, 2);

                B = B + Math.Abs(PeakNumber);
                if ((i == 0) || (i == Divider - 1))
                {
                }
                else
                    RMS2 += (PeakNumber * PeakNumber) - (WaveForm[i + 1] * WaveForm[i - 1]);    //NEO
            }

            PeakHight = Math.Abs(PeakHight);
            MinHight = Math.Abs(MinHight);

            RMS = (long)(RMS / Divider);
            RMS1 = (long)Math.Pow((double)RMS, 0.5);

            // Computed after both absolute values: peak 300 and minimum -200 give Energy 100 and
            // Energy2 500.
            Energy = Math.Abs(PeakHight - MinHight);
            Energy2 = PeakHight + MinHight;
            RMS2 = (long)(RMS2 / Divider);
            STD = Math.Pow(STD / Divider, 0.5);       //STD

            double Divider2 = (double)(WidthMinStart - WidthPeakStart);
            if (Divider2 == 0)
                Divider2 = 1;
            Width = (int)((50 * ((double)Energy)) / Divider2);       // 2000 um

            Features[0] = PeakHight;
            Features[1] = MinHight;
            Features[2] = Energy;
            Features[3] = Energy2;
            Features[4] = (int)Mean;
            Features[5] = WaveForm[WidthPeakStart - 15];
            Features[6] = WaveForm[WidthPeakStart - 12];
            Features[7] = WaveForm[WidthPeakStart - 9];
            Features[8] = WaveForm[WidthPeakStart - 6];
            Features[9] = WaveForm[WidthPeakStart - 3];
            Features[10] = WaveForm[WidthPeakStart + 3];
            Features[11] = WaveForm[WidthPeakStart + 6];
        }
        #endregion

        #region Routine Sorting
        /// <summary>
        /// Runs until Basic.EndAll becomes nonzero and acts on Program.DataAq's FIFO, not on this
        /// instance's. Each pass reads the next decoder item, runs WindowOnlineSorting, then
        /// advances the write pointer.
        /// </summary>
        public void SpikeSortingLoop()
        {
            while (Basic.EndAll == 0)
            {
                eBridgeDAQ.DecodeFIFO.DecoderReadNext(0, 1);

                int[] T = new int[4];
                Program.DataAq.WindowOnlineSorting();
                Program.DataAq.DecodeFIFO.WritePointer++;
                // On wrap the pointer returns to 0 and all four Flag entries are set to 1.
                if (Program.DataAq.DecodeFIFO.WritePointer >= Program.DataAq.DecodeFIFO.FIFOSize)
                {
                    Program.DataAq.DecodeFIFO.WritePointer = 0;
                    Program.DataAq.DecodeFIFO.Flag[0] = 1;
                    Program.DataAq.DecodeFIFO.Flag[1] = 1;
                    Program.DataAq.DecodeFIFO.Flag[2] = 1;
                    Program.DataAq.DecodeFIFO.Flag[3] = 1;
                }

            }
        }


        #endregion

        #region Clusters
        /// <summary>
        /// Clusters
        /// </summary>
        public class Clusters
        {
            public int Defined = 0;
            public System.Drawing.Point[] Border = new System.Drawing.Point[1];

            public int MaxX = 0;
            public int MinX = 0;
            public int MaxY = 0;
            public int MinY = 0;
            public int RX = 0;
            public int RY = 0;
            public int Name = 0;
            public Color ClusterColor;
            public Int32[] Modecurve;
            public Int32 PointCurveNumber;
            public Int32 PointCurveNumber0;
            public Int32 Remove;
            public Int32 numdrawSignal;

            public Clusters(Color color)
            {
                ClusterColor = Color.FromArgb(1, Color.White);
            }
        }

        /// <summary>
        /// One row per stored spike: columns 0 to 11 hold FeatureExtractionAuto output, and the
        /// constants name the extra columns the auto path writes. PCAFeature holds the two plotted
        /// coordinates per spike.
        /// </summary>
        public class SpikeFeatures
        {
            public int[,] Features;					// Spike Feature
            public double[,] PCAFeature;				// PCA Values
            public const int SpikePosition = 12;
            public const int Cluster = 13;
            public const int SpikeOffset = 14;
            public const int stimNumber = 15;
            public int Length = 0;
            public SpikeFeatures(int Length)
            {
                this.Length = Length;
                Features = new int[Length, 16];
                PCAFeature = new double[Length, 2];
            }
        }
        #endregion
    }
}
