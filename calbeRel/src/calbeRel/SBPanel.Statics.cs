/*
 * Static tables and state shared by every SBPanel instance, so a change made through one panel is
 * seen by all. They hold channel and event lists per protocol, EEG point counts, the toolbar's
 * tool names with the selected index, and the cutoff choices offered for the filters.
 */
using System;
using System.Windows.Forms;
using AxWMPLib;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;

using calbeRel.Experiment;
using calbeRel.Properties;

using InTheHand.Net;
using InTheHand.Net.Sockets;

using Microsoft.Win32;


namespace calbeRel
{
    public partial class SBPanel
    {
        /// <summary>
        /// Each protocol has a channel list paired with an event list of the same prefix.
        /// </summary>
        public static string[] QChannel = new string[] { "F3", "F4", "Cz", "O1", "Fz" };
        public static string[] QEvent = new string[] { "EO", "EC", "CC", "reEO1", "reEO2", "OMNI" };

        public static string[] AT_Channel = new string[] { "Cz" };
        public static string[] AT_Event = new string[] { "EF", "SR", "LI", "DR" };

        public static string[] Eva_Channel = new string[] { "F3", "Fz", "F4", "Pz" };
        public static string[] Eva_Event = new string[] { "ALL" };

        public static string[] AlphaPick_Channel = new string[] { "O1", "O2", "Pz" };
        public static string[] AlphaPick_Event = new string[] { "ALL" };

        public static DataGridView dataGridView1 = new DataGridView();
        public static int numberOfERPEEGPoints = 34;
        public static bool IsChannelNameChanged = false;

        public static eClampProperties eClampProperties1 = new eClampProperties();

        public static int ActiveTrialPeriod = 600000; //10 min

        public static int ebridgeDNI = -1;

        public static int Updating = 0;

        public static int FirstLoad = 1;

        public static int TotalPagenumber = 0;
        public static int NumberOfEEGPoints = 19;

        public static string[] ToolBarItems = new string[] { "", "Bar", "Scope", "FFT", "Image", "Light", "Text", "Val", "QEEG", "ERP", "Game", "State", "Scene", "eSorter", "Impedance", "Converter", "html", "eTraceCBox", "VEEG" };
        public static int SelectedTool = 0;

        public static string GameFiles = "";

        /// <summary>
        /// Each set of choices is kept as one comma-separated string ending with Custom.
        /// </summary>
        public static string LPFCutoffStr = "50,100,200,400,1k,3k,5k,10k,Custom";
        public static string HPFCutoffStr = "0,1,10,50,100,300,Custom";

    }
}
