/*
 * Plots spike features on a PictureBox, lets the user draw clusters on it, and labels each spike
 * with a cluster slot. FeatureExtraction turns one waveform into feature columns of a SpikeFeature
 * row, Scaling fits the two columns chosen by PC1 and PC2 to the control, and PaintClusters or the
 * DrawSpike methods plot the rows as short marks. A left-button drag traces a border that MouseUp
 * fills into the hidden bitmap bCluster2 with colour (0,0,slot), so a pixel's blue channel is a
 * slot code, copied into ClusterPlane. Rows are labelled by nearest centre (SpikeClustering,
 * DrawSpike1) or by the code under the point (DrawSpike0), with column 14 holding the label, and
 * KMeans moves a centre to its members' mean.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace calbeRel.Experiment
{
    public class Sorting
    {
        public PictureBox Pcluster1;

        /// <summary>
        /// Visible bitmap: every mark and border line is drawn here, and it is assigned as
        /// Pcluster1.Image before each refresh.
        /// </summary>
        public Bitmap bCluster;
        public Graphics gCluster;
        /// <summary>
        /// Hidden label map: filled borders carry their slot number in the blue channel, and
        /// Scaling clears it to (0,0,8) so an unfilled pixel reads as slot 8, meaning no cluster.
        /// </summary>
        public Bitmap bCluster2;
        public Graphics gCluster2;
        /// <summary>
        /// Per-pixel copy of bCluster2's blue channel, rebuilt after each closed border and after
        /// Scaling.
        /// </summary>
        public int[,] ClusterPlane;
        public int CurrentClusterNumber = 0;
        /// <summary>
        /// Drawing gate: the DrawSpike methods only draw when it is 1, redraw paths set it to 0
        /// while they work, and RefreshPcluster turns 2 into a one-second pause.
        /// </summary>
        public int ShowPcluster = 1;
        /// <summary>
        /// 1 from a left-button press until the button is released; MouseMove adds border points
        /// only while it is 1.
        /// </summary>
        int ClusterDefining = 0;
        public int[][] PSTH;
        /// <summary>
        /// Number of stored rows: paint loops cover rows 0..SpikeNumber-1, while FeatureExtraction,
        /// DrawSpike0 and DrawSpike1 use it as the row to write or read.
        /// </summary>
        public int SpikeNumber = 0;
        int MouseButtonForPen = 0;
        public int PenNumColor;
        int Zooming = 0;
        System.Drawing.Point[] Zoom = new Point[2];
        /// <summary>
        /// Pixel shift added to marks drawn by PaintClusters, DrawSpike0 and DrawSpike; centre
        /// distances and bCluster2 lookups use the unshifted position.
        /// </summary>
        int Yoffset = 0;
        int Xoffset = 0;
        public int NumberOfAutoCluster = 1;

        public static _Window[] Window = new _Window[3];

        public struct _Window
        {
            public int Level;
            public int Level1;
            public int Level2;
            public byte Triger;
            public byte Level2Crossed;
            public int BufferCounter;
            public int SpikeStart;
            public int MinimumSpikewidth;
            public int MaximumSpikewidth;
            public byte Direction;
            public int Max;
            public int MaxPosition;
        }

        //Clusters Members
        public class Clusters
        {
            /// <summary>
            /// Slot state: 0 is empty, 1 is accepted by nearest-centre labelling and KMeans, and 2
            /// is set by MouseUp for a drawn border, which PaintClusters outlines.
            /// </summary>
            public int Defined = 0;
            public int MaxX;
            public int MinX;
            public int MaxY;
            public int MinY;
            public int RX;
            public int RY;
            public int Name;
            /// <summary>
            /// Border vertices in control pixels; the last element is always a free slot for the
            /// next point, so Length is one more than the points stored.
            /// </summary>
            public Point[] Border = new Point[1];

            public Color ClusterColor;

            /// <summary>
            /// Centre in raw feature units, since KMeans averages unscaled columns; distance code
            /// divides it by SpikeFeatureScale before comparing with plotted positions.
            /// </summary>
            public System.Drawing.Point Center = new System.Drawing.Point(0, 0);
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

        // FeatureSpace Members
        public int[,] SpikeFeature = new int[1000000, 15];
        public long[] SpikeFeatureSum = new long[15];
        public long[] SpikeFeatureSumSqr = new long[15];
        /// <summary>
        /// Divisor mapping a feature to pixels, 1 until Scaling sets the PC1 and PC2 entries; the
        /// matching offset is added after division only in PaintClusters0 and DrawSpike0.
        /// </summary>
        public double[] SpikeFeatureScale = new double[15];
        public int[] SpikeFeatureOffset = new int[15];

        // Sorting Members
        public int mincova1Index = 0;
        public int mincova2Index = 0;
        public int StartCluster = 0;
        public int SetScale = 0;

        //pen
        public int[] X0cureve = new int[1000];
        public int[] Y0cureve = new int[1000];

        public int SpikeNumbers = 0;
        /// <summary>
        /// Columns of SpikeFeature shown on the x axis (PC1) and y axis (PC2).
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
        /// <summary>
        /// Slots 0 to 8 get a colour in the constructor, with gray slot 8 doubling as the
        /// unclustered label; slot 9 stays null.
        /// </summary>
        public Clusters[] Clusterinfo = new Clusters[10];

        /// <summary>
        /// Bitmaps and ClusterPlane take the control's size at this moment; a later resize of
        /// Pcluster1 does not resize them.
        /// </summary>
        public Sorting(PictureBox Pcluster)
        {
            Pcluster1 = Pcluster;
            bCluster = new Bitmap(Pcluster1.Width, Pcluster1.Height);
            bCluster2 = new Bitmap(Pcluster1.Width, Pcluster1.Height);
            ClusterPlane = new int[Pcluster1.Width, Pcluster1.Height];

            gCluster = Graphics.FromImage(bCluster);
            gCluster2 = Graphics.FromImage(bCluster2);
            Pcluster1.MouseDown += Pcluster1_MouseDown;
            Pcluster1.MouseUp += Pcluster1_MouseUp;
            Pcluster1.MouseMove += Pcluster1_MouseMove;
            Yoffset = 100;
            Xoffset = 100;
            
            CurrentClusterNumber = 0;
            for (int i = 0; i < 15; i++)
            {
                SpikeFeatureScale[i] = 1;
                SpikeFeatureOffset[i] = 0;
                SpikeFeatureSum[i] = 0;
                SpikeFeatureSumSqr[i] = 0;
            }
            Clusterinfo[0] = new Clusters(Color.Red);
            Clusterinfo[1] = new Clusters(Color.Green);
            Clusterinfo[2] = new Clusters(Color.Blue);
            Clusterinfo[3] = new Clusters(Color.Turquoise);
            Clusterinfo[4] = new Clusters(Color.Purple);
            Clusterinfo[5] = new Clusters(Color.Pink);
            Clusterinfo[6] = new Clusters(Color.Yellow);
            Clusterinfo[7] = new Clusters(Color.Brown);
            Clusterinfo[8] = new Clusters(Color.Gray);

            // Gray gives unfilled pixels a blue value of 128, which matches no slot code 0 to 8
            // until Scaling clears the map to code 8.
            gCluster2.Clear(Color.Gray);

        }

        #region Cluster Plan
        private void Pcluster1_MouseDown(object sender, MouseEventArgs e)
        {
            ShowPcluster = 0;
            if (e.Button == MouseButtons.Left)
            { //Defining cluster
                // A left press starts a new border for the current slot by dropping its earlier
                // points; its earlier fill in bCluster2 is not erased here.
                Array.Resize(ref Clusterinfo[CurrentClusterNumber].Border, 1);
                int j;
                int ClusterFoundedFlag = -1;

                for (j = 0; ((j < 9) && (ClusterFoundedFlag == -1)); j++)
                {
                    if (Clusterinfo[j].Defined == 0) ClusterFoundedFlag = j;
                }
                if (CurrentClusterNumber != -1)
                {
                    if (ClusterDefining == 0)
                    {
                        // The point goes into the free last slot and the array then grows by one:
                        // with Length 1, index is 0, the press is stored at 0 and Length becomes
                        // 2.
                        int index = Clusterinfo[CurrentClusterNumber].Border.Length - 1;
                        ClusterDefining = 1;
                        ShowPcluster = 0;
                        Clusterinfo[CurrentClusterNumber].Border[index].X = e.X;
                        Clusterinfo[CurrentClusterNumber].Border[index].Y = e.Y;
                        // A line is only drawn when an earlier point exists to join.
                        if (index > 0)
                        {
                            gCluster.DrawLine(new Pen(Clusterinfo[CurrentClusterNumber].ClusterColor), Clusterinfo[CurrentClusterNumber].Border[index - 1].X, Clusterinfo[CurrentClusterNumber].Border[index - 1].Y, Clusterinfo[CurrentClusterNumber].Border[index].X, Clusterinfo[CurrentClusterNumber].Border[index].Y);
                            Pcluster1.Image = bCluster;
                            Pcluster1.Refresh();
                        }
                        Array.Resize(ref Clusterinfo[CurrentClusterNumber].Border, (index + 2));

                    }

                    Pcluster1.Image = bCluster;
                    Pcluster1.Refresh();

                }
            }
            else
            { //choose cluster
                // Other buttons sample the visible colour under the pointer and compare its RGB
                // with slot colours 0 to 8, a later match overwriting an earlier one; pixels in
                // row or column 0 are skipped.
                ShowPcluster = 0;
                int mousex = e.X;
                int mousey = e.Y;
                int number;
                int ClusterWasChoosed = -1;
                if (mousex > 0 && mousey > 0 && mousex < Pcluster1.Width && mousey < Pcluster1.Height)
                {
                    Color clr = bCluster.GetPixel(mousex, mousey);
                    for (number = 0; number < 9; number++)
                    {
                        if ((clr.R == Clusterinfo[number].ClusterColor.R) && (clr.G == Clusterinfo[number].ClusterColor.G) && (clr.B == Clusterinfo[number].ClusterColor.B))
                            ClusterWasChoosed = number;
                    }
                }
                if (ClusterWasChoosed != -1)
                {

                }
                ShowPcluster = 1;
            }
        }

        private void Pcluster1_MouseUp(object sender, MouseEventArgs e)
        {
            if (ClusterDefining == 1)
            {
                // Release closes the border by copying the first point into the free slot, so the
                // stored polygon ends where it began.
                int index = Clusterinfo[CurrentClusterNumber].Border.Length - 1;
                ClusterDefining = 0;
                Clusterinfo[CurrentClusterNumber].Border[index].X = Clusterinfo[CurrentClusterNumber].Border[0].X;
                Clusterinfo[CurrentClusterNumber].Border[index].Y = Clusterinfo[CurrentClusterNumber].Border[0].Y;
                if (index > 0)
                {
                    gCluster.DrawLine(new Pen(Clusterinfo[CurrentClusterNumber].ClusterColor), Clusterinfo[CurrentClusterNumber].Border[index - 1].X, Clusterinfo[CurrentClusterNumber].Border[index - 1].Y, Clusterinfo[CurrentClusterNumber].Border[index].X, Clusterinfo[CurrentClusterNumber].Border[index].Y);

                    // Three-argument FromArgb gives an opaque colour whose blue value is the slot
                    // number, which is how the fill encodes the slot in bCluster2.
                    Brush brush = new System.Drawing.SolidBrush(Color.FromArgb(0, 0, CurrentClusterNumber));
                    gCluster2.FillClosedCurve(brush, Clusterinfo[CurrentClusterNumber].Border);   // upper Cluster Plan

                    int x, y;
                    int[] pic = new int[10];
                    int[] TooClose = new int[10];
                    int[] MultiDefine = new int[10];
                    for (int i = 0; i < 10; i++)
                    {
                        pic[i] = 0; TooClose[i] = 0; MultiDefine[i] = 0;
                    }
                    
                    // GetPixel over every pixel, so this costs one call per pixel of the control.
                    for (x = 0; x < Pcluster1.Width; x++)
                    {
                        for (y = 0; y < Pcluster1.Height; y++)
                        {
                            Color clr = bCluster2.GetPixel(x, y);
                            ClusterPlane[x, y] = clr.B;
                        }
                    }
                    Clusterinfo[CurrentClusterNumber].Defined = 2;
                    PaintClusters();
                    Pcluster1.Refresh();
                }
                ShowPcluster = 1;
            }
        }

        /// <summary>
        /// While drawing, a point is appended only when the pointer has moved to a different pixel
        /// from the last stored point, so repeated events at one spot add no duplicate vertices.
        /// </summary>
        private void Pcluster1_MouseMove(object sender, MouseEventArgs e)
        {
            if (ClusterDefining == 1)
            {
                int index = Clusterinfo[CurrentClusterNumber].Border.Length - 1;
                if ((Clusterinfo[CurrentClusterNumber].Border[index - 1].X != e.X) || (Clusterinfo[CurrentClusterNumber].Border[index - 1].Y != e.Y))
                {
                    Clusterinfo[CurrentClusterNumber].Border[index].X = e.X;
                    Clusterinfo[CurrentClusterNumber].Border[index].Y = e.Y;
                    if (index > 0)
                    {
                        gCluster.DrawLine(new Pen(Clusterinfo[CurrentClusterNumber].ClusterColor), Clusterinfo[CurrentClusterNumber].Border[index - 1].X, Clusterinfo[CurrentClusterNumber].Border[index - 1].Y, Clusterinfo[CurrentClusterNumber].Border[index].X, Clusterinfo[CurrentClusterNumber].Border[index].Y);
                        Pcluster1.Image = bCluster;
                        Pcluster1.Refresh();
                    }
                    Array.Resize(ref Clusterinfo[CurrentClusterNumber].Border, (index + 2));
                }
            }
        }
     
        /// <summary>
        /// Colours each row with the bCluster2 pixel under its offset-adjusted position; it draws
        /// over bCluster without clearing it and does not refresh the control.
        /// </summary>
        public void PaintClusters0()
        {
            int i;
            int SpikeClusterNumber = -1;
            int num = SpikeNumber;
            Color clr1 = Color.Red;
            for (i = 0; i < num; i++)
            {
                int x = (int)(Math.Round(SpikeFeature[i, PC1] / SpikeFeatureScale[PC1]) + SpikeFeatureOffset[PC1]);
                int y = (int)(Math.Round(SpikeFeature[i, PC2] / SpikeFeatureScale[PC2]) + SpikeFeatureOffset[PC2]);
                if ((x > 0) && (y > 0) && (x < Pcluster1.Width) && (y < Pcluster1.Height))
                {
                    SpikeClusterNumber = -1;
                    clr1 = bCluster2.GetPixel(x, y);
                    gCluster.DrawLine(new Pen(clr1), x, y, x, y + 1);
                }
            }

        }
        /// <summary>
        /// Full redraw: clears bCluster, relabels and plots every row, then outlines drawn borders.
        /// </summary>
        public void PaintClusters()
        {
            int i, j;
            int num = SpikeNumber;
            Color clr1 = Color.Red;
            int x, y;
            double[] A = new double[10];
            int SpikeClusterNumber = 0;

            gCluster.Clear(Color.White);

            for (j = 0; j < num; j++)
            {
                SpikeClusterNumber = 8;
                x = (int)(Math.Round(SpikeFeature[j, PC1] / SpikeFeatureScale[PC1]));
                y = (int)(Math.Round(SpikeFeature[j, PC2] / SpikeFeatureScale[PC2]));
                // SpikeClustering also rewrites column 14, so each full repaint relabels every row
                // by nearest centre.
                SpikeClusterNumber = SpikeClustering(x, y, j);

                if (SpikeClusterNumber != 8)
                {
                    gCluster.DrawLine(new Pen(Clusterinfo[SpikeClusterNumber].ClusterColor), x + Xoffset, y + Yoffset, x + Xoffset, y + 1 + Yoffset);
                }
                else
                    gCluster.DrawLine(new Pen(Color.Gray), x + Xoffset, y + Yoffset, x + Xoffset, y + 1 + Yoffset);
            }
            // Only slots 0 to 7 with Defined 2 are outlined, and only when the border holds more
            // than five points.
            for (i = 0; i < 8; i++)
            {
                if (Clusterinfo[i].Defined == 2)
                {
                    if (Clusterinfo[i].Border.Length > 5)
                        gCluster.DrawClosedCurve(new Pen(Clusterinfo[i].ClusterColor), Clusterinfo[i].Border);
                }
            }
            Pcluster1.Image = bCluster;
        }

        /// <summary>
        /// Membership comes from column 14 as last written, so labels from the latest repaint
        /// decide which rows are averaged; the parameter hides the ClusterNumber field.
        /// </summary>
        public void KMeans(int ClusterNumber)
        {
            int i, j, index1;
            Color clr1 = Color.Red;
            int ii, jj;
            if (Clusterinfo[ClusterNumber].Defined == 1)
            {
                double[] A = new double[10];
                index1 = SpikeNumber;
                clr1 = Color.Red;
                double B = 0;
                int Mean = 0;
                double RMean = 0;
                double MeanX = 0;
                double RMeanX = 0;
                int MeanY = 0;
                double RMeanY = 0;
                for (i = 0; i < index1; i++)
                {
                    if (SpikeFeature[i, 14] == ClusterNumber)
                    {
                        MeanX += SpikeFeature[i, PC1];
                        RMeanX += SpikeFeature[i, PC2];
                        Mean++;
                    }
                }
                // With no member rows the centre is left unchanged; integer casts truncate, so PC1
                // values 10 and 13 give a centre X of 11.
                if (Mean > 0)
                {
                    Clusterinfo[ClusterNumber].Center.X = (int)(MeanX / Mean);
                    Clusterinfo[ClusterNumber].Center.Y = (int)(RMeanX / Mean);
                }
                ShowPcluster = 0;
                PaintClusters();
                Pcluster1.Image = bCluster;
                Pcluster1.Refresh();
                ShowPcluster = 1;
            }
        }

        /// <summary>
        /// Sleep blocks whichever thread calls this for one second before drawing is re-enabled.
        /// </summary>
        public void RefreshPcluster()
        {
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
        /// Labels the current row by reading the slot code in the blue channel of bCluster2 at its
        /// position. The label is 8 when nothing matches or the point is off the plane.
        /// </summary>
        public int DrawSpike0()
        {
            int i, j, l;
            int SpikeClusterNumber = 8;
            i = (int)(Math.Round(SpikeFeature[SpikeNumber, PC1] / SpikeFeatureScale[PC1]) + SpikeFeatureOffset[PC1]);
            j = (int)(Math.Round(SpikeFeature[SpikeNumber, PC2] / SpikeFeatureScale[PC2]) + SpikeFeatureOffset[PC2]);
            Color clr1 = System.Drawing.Color.Gray;
            if ((i > 0) && (j > 0) && (i < Pcluster1.Width) && (j < Pcluster1.Height))
            {
                // When drawing is gated off no lookup happens and the method returns 8.
                if (ShowPcluster == 1)
                {
                    clr1 = bCluster2.GetPixel(i, j);
                    for (l = 0; l < 9; l++)
                    {
                        // Only pure-blue pixels with a blue value of 0 to 8 name a slot; any other
                        // colour leaves the label at 8.
                        if ((clr1.R == 0) && (clr1.G == 0) && (clr1.B == l))
                            SpikeClusterNumber = l;
                    }
                    if (ShowPcluster == 1)
                    {
                        // The mark uses the colour read from bCluster2, not the slot's display
                        // colour.
                        gCluster.DrawLine(new Pen(clr1), i + Xoffset, j + Yoffset, i + Xoffset, j + 1 + Yoffset);
                        Pcluster1.Image = bCluster;
                        Pcluster1.Refresh();
                    }
                }
            }
            return SpikeClusterNumber;
        }

        /// <summary>
        /// Labels the current row by nearest centre among slots 0 to 8 with Defined 1; equal
        /// distances go to the higher slot because of &lt;=, and with none such the label stays 8
        /// and the mark is drawn in slot 8's gray.
        /// </summary>
        public int DrawSpike1()
        {
            int i, j, l;
            int SpikeClusterNumber = 8;
            double[] A = new double[10];
            double B = 0;
            i = (int)(Math.Round(SpikeFeature[SpikeNumber, PC1] / SpikeFeatureScale[PC1]));
            j = (int)(Math.Round(SpikeFeature[SpikeNumber, PC2] / SpikeFeatureScale[PC2]));
            for (l = 0; l < 9; l++)
            {
                if (Clusterinfo[l].Defined == 1)
                    A[l] = Math.Pow(i - (int)(Clusterinfo[l].Center.X / SpikeFeatureScale[PC1]), 2) + Math.Pow(j - (int)(Clusterinfo[l].Center.Y / SpikeFeatureScale[PC2]), 2);
            }
            B = double.MaxValue;
            for (l = 0; l < 9; l++)
            {
                if (Clusterinfo[l].Defined == 1)
                    if (A[l] <= B)
                    {
                        B = A[l];
                        SpikeClusterNumber = l;
                    }
            }
            Color clr1 = System.Drawing.Color.Gray;
            if ((i > 0) && (j > 0) && (i < Pcluster1.Width) && (j < Pcluster1.Height))
            {
                if (ShowPcluster == 1)
                {
                    // Unlike DrawSpike, this mark is drawn without Xoffset and Yoffset.
                    gCluster.DrawLine(new Pen(Clusterinfo[SpikeClusterNumber].ClusterColor), i, j, i, j + 1);
                    Pcluster1.Image = bCluster;
                    Pcluster1.Refresh();
                }
            }
            return SpikeClusterNumber;
        }


        /// <summary>
        /// Draws a 10-pixel mark for the given row using its stored label in column 14 without
        /// relabelling it; it also disables the PictureBox, which stops it from receiving the mouse
        /// events used to draw borders.
        /// </summary>
        public int DrawSpike(int SpikeNumber)
        {
            int SpikeClusterNumber = 8;
            int i, j, k;
            double Space = 1;
            i = (int)(Space * Math.Round(SpikeFeature[SpikeNumber, PC1] / SpikeFeatureScale[PC1]));
            j = (int)(Space * Math.Round(SpikeFeature[SpikeNumber, PC2] / SpikeFeatureScale[PC2]));
            SpikeClusterNumber = SpikeFeature[SpikeNumber, 14];
            if (ShowPcluster == 1)
            {
                gCluster.DrawLine(new Pen(Clusterinfo[SpikeClusterNumber].ClusterColor), i + Xoffset, j + Yoffset, i + Xoffset, j + 10 + Yoffset);
                Pcluster1.Image = bCluster;
                Pcluster1.Enabled = false;
                Pcluster1.Refresh();
            }
            return SpikeClusterNumber;
        }

        /// <summary>
        /// Nearest-centre label for a plotted position: e.g. centre (200,100) with scales 2 and 1
        /// maps to (100,100), and point (103,96) scores 3²+4² = 25; the lowest score among Defined
        /// 1 slots 0 to 7 wins, ties to the higher slot, and 8 means none.
        /// </summary>
        public int SpikeClustering(int x, int y, int SpikeNumber)
        {
            int i = 8;
            int SpikeClusterNumber = 8;
            int ii;
            double[] A = new double[10];
            double B = 268435455;
            int MinSpikeClusterNumber = 8;
            if (SpikeClusterNumber > 8)
                SpikeClusterNumber = 8;
            if (SpikeClusterNumber > 7)
            {

                for (ii = 0; ii < 8; ii++)
                {
                    if (Clusterinfo[ii].Defined != 0)
                        A[ii] = Math.Pow(x - (int)(Clusterinfo[ii].Center.X / SpikeFeatureScale[PC1]), 2) + Math.Pow(y - (int)(Clusterinfo[ii].Center.Y / SpikeFeatureScale[PC2]), 2);
                }
                // Scores at or above this starting bound can never be chosen.
                B = 268435455;
                for (ii = 0; ii < 8; ii++)
                {
                    if (Clusterinfo[ii].Defined == 1)
                        if (A[ii] <= B)
                        {
                            B = A[ii];
                            SpikeClusterNumber = ii;
                        }
                }
                if (Clusterinfo[SpikeClusterNumber].Defined == 2)
                    SpikeClusterNumber = 8;
            }
            // The label is written back to column 14 only for a non-empty slot, otherwise 8 is
            // stored.
            if (Clusterinfo[SpikeClusterNumber].Defined != 0)
            {
                SpikeFeature[SpikeNumber, 14] = SpikeClusterNumber;
            }
            else
                SpikeFeature[SpikeNumber, 14] = 8;
            return SpikeClusterNumber;
        }
        #endregion

        #region Feature Extraction
        /// <summary>
        /// Writes features of WaveForm into row SpikeNumber: 0 |max|, 1 |min|, 2 their difference,
        /// 3 their sum, 4 mean square, 5 its square root, 6 mean, 7 standard deviation, 8 mean of
        /// r²−next·prev, 9 sum of |r|, 10 width, 11 and 12 running sums, 13 a time stamp; WaveForm
        /// must have at least 72 elements, since samples 1 to 70 and their neighbours 0 and 71 are
        /// read.
        /// </summary>
        public void FeatureExtraction(ref int[] WaveForm)
        {
            int i;
            // Max and Min start at opposite extremes so the first sample replaces both.
            int Energy = 0, Max = (-16777215), Min = 16777215, MaxSum = 0, MinSum = 0, MinMax = 0, Amplitude = 0, Width, r = 0;
            byte MaxPos = 0, TPos = 0, MinPos = 0;
            double mean = 0;
            double Meanstd = 0;
            long mean2 = 0, measure = 0, y2 = 0;

            // All averages below divide by this length.
            int SpikeLength = 60;
            for (i = 1; i < 71; i++)
            {
                r = WaveForm[i];
                mean += r;
                mean2 += (long)(Math.Pow(r, 2.0));

                if (r > Max)
                {
                    Max = r;
                    MaxPos = (byte)i;
                    TPos = (byte)i;
                }
                if (r < Min)
                {
                    Min = r;
                    MinPos = (byte)i;
                }
                // Running sums of the extreme so far, not of the samples: samples 1, 3, 2 give a
                // running max of 1, 3, 3 and MaxSum 7.
                MaxSum += Math.Abs(Max);
                MinSum += Math.Abs(Min);
                Energy += Math.Abs(r);
                y2 += r * r - WaveForm[i + 1] * WaveForm[i - 1];
            }
            Max = Math.Abs(Max);
            Min = Math.Abs(Min);
            mean2 = (long)(mean2 / ((float)SpikeLength));
            measure = (long)Math.Pow(mean2, .5);
            MinMax = Math.Abs(Max - Min);
            Amplitude = Max + Min;
            mean = mean / SpikeLength;
            for (i = 1; i < 71; i++)
                Meanstd = Meanstd + Math.Pow((WaveForm[i] - mean), 2.0);
            y2 = (long)(y2 / ((float)SpikeLength));
            Meanstd = Math.Pow((Meanstd / ((float)SpikeLength)), .5);

            // Width is the peak-to-trough span over the sample distance from peak to trough:
            // MinMax 40, peak at 20, trough at 30 gives 50·40/10 = 200; a zero distance is treated
            // as 1, and a trough before the peak gives a negative width.
            double WavePosDif = MinPos - TPos;
            if (WavePosDif == 0) WavePosDif = 1;
            Width = (int)(50.0 * MinMax / WavePosDif);
            {
                SpikeFeature[SpikeNumber, 0] = Max;
                SpikeFeature[SpikeNumber, 1] = Min;
                SpikeFeature[SpikeNumber, 2] = MinMax;
                SpikeFeature[SpikeNumber, 3] = Amplitude;
                SpikeFeature[SpikeNumber, 4] = (int)mean2;
                SpikeFeature[SpikeNumber, 5] = (int)measure;
                SpikeFeature[SpikeNumber, 6] = (int)mean;
                SpikeFeature[SpikeNumber, 7] = (int)Math.Abs(Meanstd);
                SpikeFeature[SpikeNumber, 8] = (int)y2;
                SpikeFeature[SpikeNumber, 9] = Energy;
                SpikeFeature[SpikeNumber, 10] = Width;
                SpikeFeature[SpikeNumber, 11] = MaxSum;
                SpikeFeature[SpikeNumber, 12] = MinSum;
                // Column 13 is the acquisition sample counter divided by 50.
                SpikeFeature[SpikeNumber, 13] = (int)(Program.DataAq.DataInCounter / 50L);// fission time of spike
            }
        }

        #endregion
        #region Scaling
        /// <summary>
        /// Sets PC1 and PC2 scales so the largest value fills half the control: a PC1 maximum of
        /// 1000 on a 500-pixel width gives scale 4, mapping 0..1000 to 0..250; scales below 1 are
        /// raised to 1, so small or all-negative columns are not stretched.
        /// </summary>
        public void Scaling()
        {
            int i, j;
            int num = SpikeNumber;
            double max = 0;
            for (i = 0; i < num; i++)
            {
                if (SpikeFeature[i, PC1] > max)
                    max = SpikeFeature[i, PC1];
            }
            SpikeFeatureScale[PC1] = ((2 * (max)) / (Pcluster1.Width));
            max = 0;
            for (i = 0; i < num; i++)
            {
                if (SpikeFeature[i, PC2] > max)
                    max = SpikeFeature[i, PC2];
            }
            SpikeFeatureOffset[PC1] = 0;
            SpikeFeatureOffset[PC2] = 0;

            SpikeFeatureScale[PC2] = ((2 * (max)) / (Pcluster1.Height));
            if (SpikeFeatureScale[PC1] < 1)
                SpikeFeatureScale[PC1] = 1;
            if (SpikeFeatureScale[PC2] < 1)
                SpikeFeatureScale[PC2] = 1;
            ShowPcluster = 0;
            // Clearing to code 8 erases every filled border, so after this call each pixel of the
            // label map reads as unclustered.
            gCluster2.Clear(Color.FromArgb(0, 0, 8));

            PaintClusters();
            for (i = 0; i < Pcluster1.Width; i++)
            {
                for (j = 0; j < Pcluster1.Height; j++)
                {
                    Color clr = bCluster2.GetPixel(i, j);
                    ClusterPlane[i, j] = clr.B;
                }
            }

            Pcluster1.Refresh();
            ShowPcluster = 1;
        }
        #endregion

    }
}
