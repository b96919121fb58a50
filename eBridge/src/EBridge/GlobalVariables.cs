/*
 * Plain data holders that panels use: per-channel point arrays sized at construction, display
 * scaling defaults, clamp values with a fixed-size text array, and media panel state.
 */
using System.Collections.Concurrent;
using System.IO.MemoryMappedFiles;
using System.Windows.Forms;


namespace eBridge
{
    public class ERPPoint
    {
        public int[] X; public int[] Y;
        public string[] Name;
        /// <summary>
        /// X, Y and Name are created with the same length, so index i refers to the same channel in
        /// all three arrays.
        /// </summary>
        public ERPPoint(int numberOfChannel)
        {
            X = new int[numberOfChannel];
            Y = new int[numberOfChannel];
            Name = new string[numberOfChannel];
        }
    }
  

    public class DisplayProperties
    {
        public int Grid = 25;
        public double HorizentalScale = 0.1;
        public double[] PredefinedHorizentalScale = { 0.05, 0.1, 0.2, 0.5, 1, 10, 60 };
        public double VerticalScale = 0.5 / 1000.0;
        public int CurrentTime = 0;
        public int InitTime = 0;
        public int VerticalOffset = 0;
        public double VerticalScale0 = 1;
    }

    public class eClampProperties
    {
        public const int NumPeroperties = 5;
        public double CurrentValue = 0;
        public double VoltageValue = 0;
        public double PulseDuration = 0;
        public double PulseFrequency = 0;
        public double OffsetValue = 0;
        /// <summary>
        /// Sized by NumPeroperties, so it holds five entries.
        /// </summary>
        public string[] PropertiesString = new string[NumPeroperties];
        public string PropertyStr = "";
        public string Clamping = "Off";
    }
   
    public class SB_Media
    {
        public int[] PanelOut = new int[4];
        /// <summary>
        /// Static, so one value is shared by every SB_Media instance.
        /// </summary>
        public static string FullScreenMode = "OFF";
        public int ScoreCounter = 0;
        public double RewardTime = 0;
        public double Amplitude = 0;

    }
}
