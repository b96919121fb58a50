/*
 * Holds one scope's display, acquisition, filter and recording settings as public fields, and
 * converts between screen pixels and sample data. Horizontal conversions scale by HorizentalScale
 * times HorizentalScale0. Vertical conversions use VerticalScale together with the current
 * channel's entries in GraphicVerticalScale0 and Gain. Those entries are picked by ChannelNumber,
 * which must be 0 to 3 to index the four-element arrays.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;

namespace Analysis
{
    public class ScopeSetting
    {

        public double ShowMode;
        public int ShowStep;

        public System.Drawing.Color SignalColor;

        public int VerticalOffset=0;
        public int VerticalOffset0;
        public double[] GraphicVerticalScale0=new double[4];
        public double[] VerticalScale0 = new double[4];
        public double VerticalScale;
        public double[] Gain = new double[4];

        public double[] HardwareGain = { 1, 1, 1, 1 };
        public double[] HardwareResulotion = { 24, 24, 24, 24 };
        public double[] HardwareRange = { 10, 10, 10, 10 };

        public double HorizentalScale;
        public double HorizentalFinalScale;
        public double HorizentalScale0;
        public int HorizentalOffset;
        public int ScopeGrid=25;


        public int SavingSampleRate = 10;
        public int RecordingTime = 0;
        public int DataAqSampleRate = 10000;


        public int LastSignal;
        public int MaxSignal, MinSignal;

        public int LastXA;

        public int Maximum = 0;

        public int ShowPointer;
        public int Invert;

        public double HPFcutoff;
        public double LPFcutoff;

        public string RecordingFileName;
        public FileStream RecordingFileStream;
        public BinaryWriter RecordingBinaryWriter;
        public int SaveMode;
        
        public int FileStatus;

        /// <summary>
        /// The parameter Maximum hides the field of the same name and caps the result; e.g. scales
        /// 2 and 0.5 with Pixel 300 give 300, cut to 250 when Maximum is 250.
        /// </summary>
        public int hPixelToData(int Pixel, int Maximum)
        {
            int a = (int)(HorizentalScale * HorizentalScale0 * Pixel);
            if (a > Maximum) a = Maximum;
            return a;

        }

        /// <summary>
        /// Inverse of hPixelToData with no cap; the int cast truncates toward zero.
        /// </summary>
        public int hDataToPixel(int Data)
        {
            int a = (int)(Data / (HorizentalScale * HorizentalScale0));
            return a;
        }

        /// <summary>
        /// E.g. VerticalScale 2, GraphicVerticalScale0 1, Gain 4 and Pixel 10 give 5.
        /// </summary>
        public int vPixelToData(int Pixel)
        {
            int a = (int)(VerticalScale*GraphicVerticalScale0[ChannelNumber] * Pixel/Gain[ChannelNumber] );
            return a;

        }

        /// <summary>
        /// Inverse of vPixelToData: with the same settings, Data 5 gives 10.
        /// </summary>
        public int vDataToPixel(int Data)
        {
            int a = (int)(Data*(Gain[ChannelNumber] / (VerticalScale* GraphicVerticalScale0[ChannelNumber])));
            return a;
        }

        /// <summary>
        /// Same arithmetic as hDataToPixel; the int cast drops the fraction before the value is
        /// returned as a double.
        /// </summary>
        public double hDataToValue(int Data)
        {
            double a = (int)(Data / (HorizentalScale * HorizentalScale0));
            return a;
        }

        public double vDataToValue(int Data)
        {
            // Uses the vertical gain and scale of the current channel, matching vDataToPixel.
            double a = (int)(Data * (Gain[ChannelNumber] / (VerticalScale * GraphicVerticalScale0[ChannelNumber])));
            return a;
        }



        public int ChannelNumber;
        public int DownSamplingRate;
        public int CurrentTime;
        public int NotchFilterEnable;
    }


}
