using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using eBridge;

namespace calbeRel
{
    /// <summary>
    /// eSorter panel: online spike sorting of the panel's channel with Sorting (automatic
    /// threshold, features, PCA and k-means). The spikes are drawn on the first two components,
    /// coloured by their group; the group of each spike is kept in sorting.SpikeChannel at its start.
    /// </summary>
    public class Panel_Sorter : SBPanel
    {
        static readonly Color[] GroupColors = { Color.Gray, Color.White, Color.Red, Color.LightGreen, Color.DodgerBlue,
            Color.Yellow, Color.Cyan, Color.Magenta, Color.Orange, Color.Pink };
        /// <summary>Spikes after which the clusters are computed (again).</summary>
        public int ClusterEvery = 200;

        public Panel_Sorter(Form form, Form form2, JObject JData)
        {
            SignalType = "Spike";
            IsChannelBased = true;
            form1 = form;
            PanelData = JData;
            ObjectType = PanelData.GetValue("Type").ToString();
            Init(PanelData);
            AddVariable();
            Clear();
            Refresh();
        }

        public override void ThreadFunction()
        {
            NewSorting(eBridgeDAQ.DecodeFIFO.FIFOSize);
            while (eBridgeDAQ.DaqIsClosed == 0)
            {
                int n = eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber, 10, 1);
                if (SortSample(n) && sorting.PCASpikeNumber % 20 == 0)
                {
                    DrawClusters();
                    Refresh();
                }
            }
        }

        public void NewSorting(int FIFOSize)
        {
            sorting = new Sorting(FIFOSize, 2, 100000);
            sorting.Init();
            sorting.PicBoxInit(BMP);
            sorting.NumberOfAutoClusters = NumberOfAutoClusters;
            // The template's SpikeScope panels show the spikes of this sorting.
            for (int i = 0; i < BioFeedback.TotalPanelNumbers; i++)
            {
                if (Program.valdeLioForm1.BioFeedBack1.Panel[i].ObjectType.ToUpper() == "SPIKESCOPE")
                {
                    Program.valdeLioForm1.BioFeedBack1.Panel[i].sorting = sorting;
                }
            }
        }

        /// <summary>
        /// Sorts decode FIFO sample n of SignalChannel; true when it completed a spike. Every
        /// ClusterEvery spikes the features are clustered again.
        /// </summary>
        public bool SortSample(int n)
        {
            int spikes = sorting.PCASpikeNumber;
            sorting.DecodeFIFO.DataChannel[0, n] = eBridgeDAQ.DecodeFIFO.DataChannel[SignalChannel, n];
            sorting.DecodeFIFO.WritePointer = n;
            int group = sorting.eSortingThresholdDetectionAuto(2, n, 0);
            sorting.SpikeChannel[n] = 0;
            if (sorting.PCASpikeNumber == spikes) return false;
            // The group is marked where the spike was cut, at its start.
            sorting.SpikeChannel[sorting.SpikeFeature.Features[spikes, 14]] = (byte)group;
            if (sorting.PCASpikeNumber % ClusterEvery == 0 && sorting.PCASpikeNumber < sorting.SpikeFeature.Length)
                sorting.ClusteringThreadAuto();
            return true;
        }

        public void DrawClusters()
        {
            Graph.Clear(Color.Black);
            double[] sx = { sorting.SpikeFeatureScale[0], sorting.SpikeFeatureScale[1] };
            for (int i = 0; i < sorting.PCASpikeNumber; i++)
            {
                int group = sorting.SpikeFeature.Features[i, 13];
                float x = (float)(sorting.Xoffset + (sorting.SpikeFeature.PCAFeature[i, 0] - sorting.Mean[0]) * sx[0]);
                float y = (float)(sorting.Yoffset - (sorting.SpikeFeature.PCAFeature[i, 1] - sorting.Mean[1]) * sx[1]);
                Graph.FillRectangle(new SolidBrush(GroupColors[group % GroupColors.Length]), x, y, 2, 2);
            }
            Graph.DrawString(Name + "  spikes: " + sorting.PCASpikeNumber + "  clusters: " + sorting.NumberOfAutoClusters,
                new Font("Times New Roman", 10), new SolidBrush(Color.White), new Rectangle(new Point(2, 3), new Size(Width, 16)), LeftFormat);
        }

        public override void Clear()
        {
            if (!BioFeedback.RunningPlay)
                Clear(true);
        }

        public override void Clear(bool IsThreadSender)
        {
            Graph.Clear(Color.Black);
            Graph.DrawString(Name, new Font("Times New Roman", 10), new SolidBrush(Color.White), new Rectangle(new Point(2, 3), new Size(Width, 16)), LeftFormat);
        }

        public override void AddVariable()
        {
            if (Basic.EditEnable)
                SettingTable1.AddVariable("DataStream", "", DataStream, ChannelsString, false, false);
            else
                SettingTable1.AddVariable("DataStream", "", DataStream, "", false, false);
            SettingTable1.AddVariable("ClusterNumbers", "", Convert.ToString(NumberOfAutoClusters), "2,3,4,5,6,7,8,Custom", true, false);
            AddVariable0();
        }
    }
}
