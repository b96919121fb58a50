/*
 * Runs a scope panel in two modes. In real time, ThreadFunction reads decoded DAQ samples through
 * the per-stream DataMixer1 entries and sends 16-bit display data to the client in binary packets.
 * At the end of each averaging period it runs the band analysis in LoadTemplate and sends the
 * result lines, while an optional save thread writes the live signal to a trace or sbd file. In
 * file mode, FileDecoder1 opens a recording, MultiBufferGeneration averages the selected trials
 * per channel into MultiDataBuffer, LoadTemplate fills ResultText, and ShowAnalyzeFile scales the
 * buffers into channelsData, which SendAnalyzeData slices and Print draws page by page. Setting
 * changes arrive through SetingTableProcess1 and client messages through ClientPanelRequest, and
 * "start analyze" has to run before "get analyze data" because channelsData stays null until then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using eBridge;
using SBPanel = calbeRel.SBPanel;
using SB_Filter;
using System.Threading;
using System.IO;
using System.Diagnostics;
using eBridge.database;
using System.Drawing.Printing;
using System.Timers;

namespace eBridge
{
    public class Panel_Scope : SBPanel
    {
        /// <summary>
        /// Points and variables read from the active template section by LoadTemplatePointers,
        /// followed by one entry per channel name. Freq and script commands find entries by name
        /// through MemoryPosition, which returns the first match.
        /// </summary>
        public VarPoints[] VarPoint = new VarPoints[0];

        private Expression Expression1;
        private int CurrentDrawNumber = 0;
        /// <summary>
        /// One trial-averaged sample buffer per channel named in SelectedTrial, rebuilt by
        /// MultiBufferGeneration. LoadTemplate compares its argument with element 0 by reference to
        /// detect the start of a new pass over all buffers.
        /// </summary>
        protected double[][] MultiDataBuffer = new double[0][];
        /// <summary>
        /// Starts as "Locked" and gains ",name" for each Point line of the active template, e.g.
        /// "Locked,T1,T2". The result becomes the choice list of the Pointers setting.
        /// </summary>
        protected string PointersStr = "Locked";
        /// <summary>
        /// Number of VarPoint entries filled so far, and therefore the index of the next one.
        /// LoadTemplatePointers resets it to zero before refilling.
        /// </summary>
        private int MemoryAllocationNumber = 0;
        /// <summary>
        /// Freq multiplies its summed amplitude by element 0 before storing it.
        /// </summary>
        public double[] VScale = new double[4];
        /// <summary>
        /// Parsed by MultiBufferGeneration as "channels:trials", where channels is a comma list of
        /// names and trials is "All" or a range such as "1-5".
        /// </summary>
        public string SelectedTrial = "Ch1:All,Custom";
        public string SelectedPoint = "Locked";

        /// <summary>
        /// Supplies SampleRate, VoltageScale and the trial layout. The analysis helpers multiply
        /// raw counts by VoltageScale to get volts and divide sample indices by SampleRate to get
        /// seconds. ThreadFunction overwrites VoltageScale with the DAQ value so the same helpers
        /// work on live data.
        /// </summary>
        protected FileDecoder FileDecoder1 = new FileDecoder();
        /// <summary>
        /// Set on each file open to 1/(k × VoltageScale), where k is 25 in the settings handlers
        /// and pixelPerMilimeter in ShowAnalyzeFile. ShowAnalyzeFile multiplies it by the V/D
        /// setting to turn averaged counts into drawing units.
        /// </summary>
        protected double VerticalScale0 = 1;
        /// <summary>
        /// Set to SampleRate/25 on each file open; for example, 10000 Hz gives 400.
        /// </summary>
        protected double HorizentalScale0 = 1;
        public int[] AnalyzeChannels = new int[100];
        /// <summary>
        /// Filled by FileDecoder1.Open. MultiBufferGeneration reads it as consecutive channel
        /// blocks, each holding all trials back to back.
        /// </summary>
        public int[] RawDataBuffer;
        /// <summary>
        /// Written by FileDecoder1.Open, then replaced by ArtifactRemoval with one keep flag per
        /// sample of the last buffer it processed.
        /// </summary>
        public bool[] DataLable;
        public int[] DataBuffer;
        /// <summary>
        /// Event start and end positions in samples, read in pairs (k, k+1) by LoadTemplate, which
        /// divides them by SampleRate to print seconds.
        /// </summary>
        public double[] localEventTimes = new double[10];

        /// <summary>
        /// Counts passes of the real-time loop in ThreadFunction.
        /// </summary>
        public int RefreshCounter = 0;
        private double[] Rpeak = new double[2];
        private double PeakValue = -Math.Pow(2, 31);
        private double[] CrossOverTime = new double[2];
        public int SelectedEditTool = -1;

        /// <summary>
        /// Open only while a save thread writes a Field trace. The thread closes both this stream
        /// and TraceWriter when its loop ends.
        /// </summary>
        private FileStream TraceFile;
        private BinaryWriter TraceWriter;
        /// <summary>
        /// Low-pass filter built by the save threads for Field traces. It runs before a fixed 1
        /// Hz-style high-pass stage created locally in each thread.
        /// </summary>
        private SB_Filter.Filter TraceLPF;
        /// <summary>
        /// Print panels get Pattern and Speed settings instead of DataStream and T/D. Init and
        /// AddVariable read this flag, so the constructor stores it before calling them.
        /// </summary>
        private bool isPrint;
        /// <summary>
        /// Only chooses the initial value of the IsAnalyze setting in AddVariable.
        /// </summary>
        private bool isAnalyze;

        /// <summary>
        /// Read from the panel JSON in Init, and offered to print panels as pat1, pat2 or pat3.
        /// </summary>
        private string Pattern = "pat1";
        /// <summary>
        /// Set by the "setpixel" client message. ShowAnalyzeFile reads it for VerticalScale0, so a
        /// new value takes effect at the next file load.
        /// </summary>
        private double pixelPerMilimeter = 25;
        /// <summary>
        /// Together with minimumValue and LastSignal, these hold per-stream state for Print: the
        /// lowest and highest clamped y seen since the last drawn column, and the previous point of
        /// each trace. The 64 entries bound how many streams Print can draw.
        /// </summary>
        private double[] maximumValue = new double[64];
        private double[] minimumValue = new double[64];
        private double[] LastSignal = new double[64];
        /// <summary>
        /// Short samples per channel built by ShowAnalyzeFile. This stays null until that method
        /// succeeds, so SendAnalyzeData and Print rely on an earlier "start analyze".
        /// </summary>
        private short[][] channelsData = null;
        /// <summary>
        /// Top margin of a printed page. Print also clamps every trace point into the range
        /// heightOffset to Height + heightOffset.
        /// </summary>
        public int heightOffset = 25;
        /// <summary>
        /// Height of the calibration mark that Print draws beside the traces, and the base of that
        /// mark's label position.
        /// </summary>
        private int printerGrid = 0;
        /// <summary>
        /// Printed trace width, which Print splits into 100 tick segments.
        /// </summary>
        private int totalLength = 0;
        /// <summary>
        /// Set by Init for print panels and by the SPEED setting. Print writes the value and half
        /// of it as time labels under the traces.
        /// </summary>
        private int speed = 0;
        /// <summary>
        /// Print reads the records of reportDatabase and userDatabase for the page header.
        /// ShowAnalyzeFile calls deviceDatabase.Read(0) after opening a file.
        /// </summary>
        ReportDatabase reportDatabase = new ReportDatabase();
        UserDatabase userDatabase = new UserDatabase();
        DeviceDatabase deviceDatabase = new DeviceDatabase();
        /// <summary>
        /// Pages queued by "addpageforprint", each a range of 50-sample blocks of channelsData.
        /// Entries are removed by list index, and "print" and "start analyze" clear the whole list.
        /// </summary>
        List<ScopeDataIndex> scopePrintDataIndex = new List<ScopeDataIndex>(20);
        /// <summary>
        /// Parses the port list into channel numbers and then builds the data streams. isPrint and
        /// isAnalyze are stored first because Init and AddVariable read them to decide which
        /// settings exist.
        /// </summary>
        public Panel_Scope(JObject JData, bool isPrint, bool isAnalyze)
        {
            this.isPrint = isPrint;
            this.isAnalyze = isAnalyze;
            PanelData = JData;
            ObjectType = (string)PanelData["Type"];
            IsChannelBased = true;

            Init(PanelData);
            // A view group containing "File" forces file mode before AddVariable builds the
            // PanelMode setting from it.
            if (ViewGroup.Contains("File")) PanelMode = "File";

            AddVariable();

            // The port list is split on '-' here, and each letter selects a block of eight
            // channels: A gives 0-7, B 8-15, C 16-23 and D 24-31. For "A-C", ChannelNumbers
            // becomes 0-7 then 16-23 and NumberofSignals is 16. An unrecognized letter reuses the
            // base of the previous block.
            string[] LinkedPanel = Ports.Split('-');
            NumberofSignals = LinkedPanel.Length * 8;
            int k = 0;
            int t = 0;
            for (int ii = 0; ii < LinkedPanel.Length; ii++)
            {
                if (LinkedPanel[ii] == "A") t = 0;
                if (LinkedPanel[ii] == "B") t = 8;
                if (LinkedPanel[ii] == "C") t = 16;
                if (LinkedPanel[ii] == "D") t = 24;
                for (int i = 0; i < 8; i++)
                {
                    ChannelNumbers[k] = t + i;
                    k++;
                }
            }

            // Template names from the script become extra AnalyzeMode choices after "Bands".
            string TemplateNames = "";
            LoadTemplateNames(ref TemplateNames);
            SettingTable1.ChangeDefaultValues("AnalyzeMode", "Bands," + TemplateNames);
            // DataStreamProcess runs last, so the streams are built from the settings and channel
            // numbers already in place.
            DataStreamProcess();

        }

        /// <summary>
        /// Splits FormatStr into parts. Digits and signs form Data, a '.' starts counting the
        /// following '#' characters as decimals, the first other character is the prefix and the
        /// rest form the unit text. The number is scaled by the prefix only when Data is not empty.
        /// For example, "0.##mV" with 0.01234 gives Data "0", two decimals and prefix 'm', so the
        /// number is multiplied by 1e3 and formatted with "{0:0.##}" as "12.34mV".
        /// </summary>
        private string UnitFormat1(double Number, string FormatStr)
        {

            string str = "";
            char[] c = FormatStr.ToCharArray();
            string Data = "";
            char Unit1 = ' ';
            string Unit2 = "";
            int RoundOut = -1;

            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] != '-' && c[i] != '+' && c[i] != '.' && c[i] != '0' && c[i] != '1' && c[i] != '2' && c[i] != '3' && c[i] != '4' && c[i] != '5' && c[i] != '6' && c[i] != '7' && c[i] != '8' && c[i] != '9' && c[i] != '.' && c[i] != '#')
                {
                    if (Unit1 == ' ')
                    {
                        if (c[i] != 'M' || c[i] != 'm' || c[i] != 'K' || c[i] != 'K' || c[i] != 181 || c[i] != 'u' || c[i] != 'U' || c[i] != 'n' || c[i] != 'p' || c[i] != 'P') Unit1 = c[i];
                    }
                    else
                    {
                        Unit2 += c[i].ToString();
                    }
                }
                else if (c[i] == '.')
                {
                    RoundOut = 0;
                }
                else if (c[i] == '#')
                {
                    if (RoundOut > -1) RoundOut++;
                }
                else
                {
                    Data += c[i].ToString();
                }
            }
            double ScaleFactor = 1;
            if (Data != "")
            {
                if (Unit1 == 'M') ScaleFactor = (1e-6);
                if (Unit1 == 'k' || Unit1 == 'K') ScaleFactor = (1e-3);
                if (Unit1 == 'm') ScaleFactor = (1e+3);
                if (Unit1 == 'u' || Unit1 == 'U' || Unit1 == 181) ScaleFactor = (1e+6);
                if (Unit1 == 'n') ScaleFactor = (1 / 1e-9);
                if (Unit1 == 'p' || Unit1 == 'P') ScaleFactor = (1e+12);
            }
            Number = Number * ScaleFactor;
            string RoundOutFormat = "";
            for (int i = 0; i < RoundOut; i++)
            {
                RoundOutFormat += "#";
            }
            RoundOutFormat = "{0:0." + RoundOutFormat + "}";
            return str = String.Format(RoundOutFormat, Number) + Unit1.ToString() + Unit2;
        }

        /// <summary>
        /// '#' and '.' build the decimal pattern. Every other character is appended to the unit
        /// text and, when it is a prefix letter, multiplies the scale factor. For example, "###µv"
        /// with 0.0000123 gives the pattern "{0:0.###}" and the unit "µv", and 'µ' (char 181)
        /// multiplies by 1e6, so the result is "12.3µv". The number is formatted with the current
        /// culture.
        /// </summary>
        private string UnitFormat(double Number, string FormatStr)
        {
            string str = "";
            string str1 = "";
            char[] c = FormatStr.ToCharArray();
            string Unit2 = "";
            double ScaleFactor = 1;
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == '#' || c[i] == '.' || c[i] == '#') str += c[i].ToString();
                else
                {
                    Unit2 += c[i].ToString();
                    if (c[i] == 'M')
                    {
                        ScaleFactor *= (1e-6);
                    }
                    else if (c[i] == 'K' || c[i] == 'K')
                    {
                        ScaleFactor *= (1e-3);

                    }
                    else if (c[i] == 'm')
                    {
                        ScaleFactor *= (1e+3);

                    }
                    else if (c[i] == 'u' || c[i] == 'U' || c[i] == 181) ScaleFactor *= (1e+6);
                    else if (c[i] == 'n') ScaleFactor *= (1e+9);
                    else if (c[i] == 'p' || c[i] == 'P') ScaleFactor *= (1e+12);
                }
            }
            Number = Number * ScaleFactor;

            str = "{0:0." + str + "}";

            return str1 = String.Format(str, Number) + Unit2;
        }

        /// <summary>
        /// Parses a value with a unit, such as "200ms", into three strings: the number in base
        /// units, the prefix character and the rest of the unit. Digits, signs and '.' form the
        /// number, the first other character is the prefix and the following characters form the
        /// unit. "200ms" gives { "0.2", "m", "s" }. If the number part is empty or does not parse,
        /// element 0 stays "", and with no letters at all the prefix is a space.
        /// </summary>
        private string[] UnitScale(string NumberStr)
        {
            string[] str = new string[] { "", "", "" };
            char[] c = NumberStr.ToCharArray();
            string number = "";
            char unit1 = ' ';
            string unit2 = "";
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] != '-' && c[i] != '+' && c[i] != '.' && c[i] != '0' && c[i] != '1' && c[i] != '2' && c[i] != '3' && c[i] != '4' && c[i] != '5' && c[i] != '6' && c[i] != '7' && c[i] != '8' && c[i] != '9')
                {
                    if (unit1 == ' ')
                    {
                        if (c[i] != 'M' || c[i] != 'm' || c[i] != 'K' || c[i] != 'K' || c[i] != 181 || c[i] != 'u' || c[i] != 'U' || c[i] != 'n' || c[i] != 'p' || c[i] != 'P') unit1 = c[i];
                    }
                    else unit2 += c[i].ToString();
                }
                else
                {
                    number += c[i].ToString();
                }
            }
            if (number != "")
            {
                double Number = 0.0;
                Boolean isNumeric = double.TryParse(number, out Number);
                if (isNumeric == true)
                {
                    if (unit1 == 'M') Number *= (1e+6);
                    if (unit1 == 'k' || unit1 == 'K') Number *= (1e+3);
                    if (unit1 == 'm') Number *= (1e-3);
                    if (unit1 == 'u' || unit1 == 'U' || unit1 == 181) Number *= (1e-6);
                    if (unit1 == 'n') Number *= (1e-9);
                    if (unit1 == 'p' || unit1 == 'P') Number *= (1e-12);
                    str[0] += Convert.ToString(Number);
                }
            }
            str[1] = unit1.ToString();
            str[2] = unit2;
            return str;
        }

        /// <summary>
        /// Returns a factor chosen by the first character of Scale0, or 1 for any other character.
        /// An empty string throws when c[0] is read.
        /// </summary>
        private double ReScale(string Scale0)
        {
            char[] c = Scale0.ToCharArray();
            char unit1 = c[0];
            double ScaleFactor = 1;
            if (unit1 == 'M') ScaleFactor = (1e-6);
            if (unit1 == 'k' || unit1 == 'K') ScaleFactor = (1e+3);
            if (unit1 == 'm') ScaleFactor = (1e+3);
            if (unit1 == 'u' || unit1 == 'U' || unit1 == 181) ScaleFactor = (1e+6);
            if (unit1 == 'n') ScaleFactor = (1 / 1e-9);
            if (unit1 == 'p' || unit1 == 'P') ScaleFactor = (1e+12);
            return ScaleFactor;
        }

        /// <summary>
        /// Works on samples n1 to n2-1 (n2 excluded) and converts both sums to volts before using
        /// the one-pass formula (S2V - SV²/n)/(n-1). For example, counts 1, 2, 3 with VoltageScale
        /// 1 give SV 6, S2V 14, variance (14 - 12)/2 = 1 and SD 1. Fewer than two samples return 0.
        /// </summary>
        public double DataSD(int[] Databuf, int n1, int n2)
        {
            int i = 0;
            double SValue = 0;
            double SV = 0;
            double S2V = 0;
            double Mean = 0;
            double Variance = 0;
            double SD = 0;
            double SE = 0;

            for (i = n1; i < n2; i++)
            {
                SValue = Databuf[i];
                SV += SValue;
                S2V += (SValue) * (SValue);
            }
            SV = SV * FileDecoder1.VoltageScale;
            S2V = S2V * FileDecoder1.VoltageScale * FileDecoder1.VoltageScale;
            if (n2 - n1 > 0) Mean = SV / (n1);

            if (n2 - n1 > 1)
            {
                Variance = (S2V - (SV * SV / (n2 - n1))) / ((n2 - n1) - 1);
                SD = Math.Pow(Variance, 0.5);
                SE = SD / (Math.Pow((n2 - n1), 0.5));
            }
            return SD;
        }



        /// <summary>
        /// Adds samples n1 to n2-1 and converts the total to volts; an empty range returns 0.
        /// </summary>
        private double DataSum(int[] Databuf, int n1, int n2)
        {
            double Area = 0;
            double SValue = 0;

            for (int i = n1; i < n2; i++)
            {
                SValue += Databuf[i];
            }
            Area += (SValue) * FileDecoder1.VoltageScale;


            return Area;
        }

        /// <summary>
        /// Averages samples n1 to n2-1 in volts. For example, counts 100 and 300 with VoltageScale
        /// 1e-6 give 2e-4. An empty or reversed range returns 0.
        /// </summary>
        public double DataMean(int[] Databuf, int n1, int n2)
        {
            int i = 0;

            double SV = 0;
            double Mean = 0;

            for (i = n1; i < n2; i++) SV += Databuf[i];
            SV = SV * FileDecoder1.VoltageScale;
            if (n2 - n1 > 0) Mean = SV / (n2 - n1);

            return Mean;
        }

        /// <summary>
        /// Makes one pass over samples n1 to n2-1 and collects the sum, sum of squares, maximum and
        /// minimum, then returns the statistic chosen by Mode in any letter case: SUM, SD, SE,
        /// MEAN, MAX or MIN. An unknown mode returns 0. On an empty range, MAX and MIN return their
        /// start values of -268435455 and 268435455.
        /// </summary>
        public double DataStat(int[] Databuf, string Mode, int n1, int n2)
        {
            double Result = 0;

            int MAX = -268435455;
            int MIN = 268435455;

            int i = 0;
            double SValue1 = 0;
            double SV = 0;
            double S2V = 0;

            double Variance = 0;
            double SD = 0;
            double SE = 0;
            double Mean = 0;

            for (i = n1; i < n2; i++)
            {
                SValue1 = Databuf[i];
                SV += SValue1;
                S2V += (SValue1) * (SValue1);
                if (MAX < Databuf[i]) MAX = Databuf[i];
                if (MIN > Databuf[i]) MIN = Databuf[i];
            }
            SV = SV * FileDecoder1.VoltageScale;
            S2V = S2V * FileDecoder1.VoltageScale * FileDecoder1.VoltageScale;
            if (n2 - n1 > 0) Mean = SV / (n2 - n1);
            if (n2 - n1 > 1)
            {
                Variance = (S2V - (SV * SV / (n2 - n1))) / ((n2 - n1) - 1);
                SD = Math.Pow(Variance, 0.5);
                SE = SD / (Math.Pow((n2 - n1), 0.5));
            }
            Mode = Mode.ToUpper();
            if (Mode == "SUM") Result = SV;
            else if (Mode == "SD") Result = SD;
            else if (Mode == "SE") Result = SE;
            else if (Mode == "MEAN") Result = Mean;
            else if (Mode == "MAX") Result = MAX;
            else if (Mode == "MIN") Result = MIN;

            return Result;
        }

        /// <summary>
        /// Finds where the signal crosses BaseLine, which is converted from volts to raw counts
        /// first, and returns that position in seconds. Mode is UP, DOWN or UPDOWN in any letter
        /// case. The search direction follows the order of n1 and n2.
        /// </summary>
        private double DataSearch(int[] Databuf, int n1, int n2, double BaseLine, string Mode)
        {
            BaseLine = (BaseLine / FileDecoder1.VoltageScale);
            int i = n1;
            Mode = Mode.ToUpper();


            int TF = 0;
            // A forward scan tests pairs (i, i+1) for i from n1 to n2-1, so it reads Databuf[n2]
            // and needs n2 to be inside the buffer. UP means a sample at or below the baseline
            // followed by one above it.
            if (n2 > n1)
            {

                if (Mode == "UP")
                {
                    for (i = n1; i < n2 && TF == 0; i++)
                    {
                        if (Databuf[i] <= BaseLine && Databuf[i + 1] > BaseLine) TF = 1;
                    }
                }
                else if (Mode == "DOWN")
                {
                    for (i = n1; i < n2 && TF == 0; i++)
                    {

                        if (Databuf[i] >= BaseLine && Databuf[i + 1] < BaseLine) TF = 1;
                    }
                }
                else if (Mode == "UPDOWN")
                {
                    for (i = n1; i < n2 && TF == 0; i++)
                    {
                        if (Databuf[i] <= BaseLine && Databuf[i + 1] > BaseLine) TF = 1;
                        if (Databuf[i] >= BaseLine && Databuf[i + 1] < BaseLine) TF = 1;
                    }
                }
            }
            else
            {
                // When n2 is not after n1, the scan runs backward from n1-1 down to n2 with the
                // two conditions swapped relative to the forward case. Equal n1 and n2 also take
                // this branch.
                if (Mode == "UP")
                {
                    for (i = n1 - 1; i >= n2 && TF == 0; i--)
                    {
                        if (Databuf[i] >= BaseLine && Databuf[i + 1] < BaseLine) TF = 1;
                    }
                }
                else if (Mode == "DOWN")
                {
                    for (i = n1 - 1; i >= n2 && TF == 0; i--)
                    {

                        if (Databuf[i] <= BaseLine && Databuf[i + 1] > BaseLine) TF = 1;
                    }
                }
                else if (Mode == "UPDOWN")
                {
                    for (i = n1 - 1; i >= n2 && TF == 0; i--)
                    {
                        if (Databuf[i] >= BaseLine && Databuf[i + 1] < BaseLine) TF = 1;
                        if (Databuf[i] <= BaseLine && Databuf[i + 1] > BaseLine) TF = 1;
                    }
                }
            }
            // The loop's step runs once more after a hit, so a forward hit returns the sample
            // after the crossing pair's first sample. For example, baseline 0, buffer [-1, 2], UP,
            // n1 0 and n2 1 gives i = 1, which is 1/SampleRate seconds. A backward hit returns one
            // sample before the pair, and no hit returns n2 (forward) or n2-1 (backward).
            return SampleNumberToTime(i);
        }

        /// <summary>
        /// Script command that sums spectral amplitudes over a time range. Command[1] names the
        /// result variable, Command[2] and Command[3] name VarPoint entries whose values in
        /// seconds, multiplied by SampleRate, give the start and stop samples, and Command[4] to
        /// Command[6] are the first frequency, last frequency and frequency step. Commands with
        /// fewer than seven parts do nothing.
        /// </summary>
        private void Freq(int[] DataBuf, string[] Command)
        {
            if (Command.Length > 6)
            {
                int NP = MemoryPosition(Command[1]);


                int Start = (int)(VarPoint[MemoryPosition(Command[2])].Value * FileDecoder1.SampleRate);
                int Stop = (int)(VarPoint[MemoryPosition(Command[3])].Value * FileDecoder1.SampleRate);
                double Start0 = Convert.ToDouble(Command[4]);
                double Stop0 = Convert.ToDouble(Command[5]);
                double Divide = Convert.ToDouble(Command[6]);
                double Data2N = 0;
                double SDataR = 0;
                double SDataI = 0;
                double SDataL = 0;

                double Range = Stop - Start;
                double Omega = (2.0 * Math.PI / 10000.0);
                double SumPower = 0;
                // For each frequency k, the inner loop correlates every 20th sample with a cosine
                // and a sine at angle k × Omega × i and takes the magnitude of the two sums.
                for (double k = Start0; k <= Stop0; k += Divide)
                {
                    SDataR = 0;
                    SDataI = 0;
                    double ff = k * Omega;
                    for (int i = Start; i < Stop; i += 20)
                    {

                        Data2N = ff * i;
                        SDataR += Math.Cos(Data2N) * DataBuf[i];
                        SDataI += Math.Sin(Data2N) * DataBuf[i];

                    }
                    SDataL = Math.Pow(SDataR, 2) + Math.Pow(SDataI, 2);
                    SDataL = Math.Pow(SDataL, 0.5);

                    // The magnitude is multiplied by 2 and by 20, for the skipped samples, and
                    // divided by the range length. For example, a range of 10000 samples and a
                    // magnitude of 250 give 250 × 40 / 10000 = 1.
                    SDataL = (SDataL * 2.0) * (20) / (Range);
                    SumPower += SDataL;
                }
                SumPower *= VScale[0];
                // The total is stored, multiplied by 1000, only when the result name exists in
                // VarPoint.
                if (NP != -1) VarPoint[NP].Value = SumPower * 1000;
            }
        }

        /// <summary>
        /// Scans n1 to n2 inclusive and returns the time in seconds of the first largest sample;
        /// ties keep the earlier index. If no sample exceeds the start value of -2.68435455E8, it
        /// returns the time of n1.
        /// </summary>
        private double DataMax(int[] buf, int n1, int n2)
        {
            int i;
            int n = n1;
            double y = -2.68435455E8;

            for (i = n1; i <= n2; i++)
            {
                if (buf[i] > y)
                {
                    n = i;
                    y = buf[i];
                }
            }

            return (SampleNumberToTime(n));
        }

        /// <summary>
        /// Mirror of DataMax: scans n1 to n2 inclusive and returns the time of the first smallest
        /// sample, or the time of n1 if none is below 2.68435455E8.
        /// </summary>
        private double DataMin(int[] buf, int n1, int n2)
        {
            int i;
            int n = n1;
            double y = 2.68435455E8;

            for (i = n1; i <= n2; i++)
            {
                if (buf[i] < y)
                {
                    n = i;
                    y = buf[i];
                }
            }
            return (SampleNumberToTime(n));
        }

        /// <summary>
        /// Takes the difference between the end samples over the index distance, multiplied by
        /// VoltageScale and divided by SampleRate. Equal n1 and n2 divide by zero in double
        /// arithmetic and return infinity or NaN.
        /// </summary>
        private double Slope(int[] Databuf, int n1, int n2)
        {
            return ((double)(Databuf[n2] - Databuf[n1]) / (double)(n2 - n1) * FileDecoder1.VoltageScale / FileDecoder1.SampleRate);
        }

        /// <summary>
        /// Sums absolute raw values from n1 to n2 inclusive in an int, then scales to volts and
        /// truncates the result to an int.
        /// </summary>
        private double AreaUnderCurve(int[] buf, int n1, int n2)
        {
            int i;
            int sum = 0;
            for (i = n1; i <= n2; i++)
            {
                sum += Math.Abs(buf[i]);
            }

            sum = (int)(sum * FileDecoder1.VoltageScale);
            return (sum);
        }

        /// <summary>
        /// Detects peaks and returns the distances in samples between the maxima of successive
        /// peaks. The threshold is the mean plus two standard deviations of the recent samples. An
        /// empty or null buffer returns an empty array.
        /// </summary>
        private int[] RatRRI(int[] buf)
        {
            int[] res = new int[0];
            if (buf != null)
            {
                if (buf.Length != 0)
                {
                    int FirstPeak = 0;
                    int WindowWidth = 2000;
                    double Sum = 0;
                    double Sum2 = 0;
                    SpikeWindow SpWindow = new SpikeWindow();
                    int n = 0;
                    int LimitedLength = buf.Length;
                    for (int i = 0; i < LimitedLength; i++)
                    {
                        double SampleValue = buf[i];
                        Sum += SampleValue;
                        Sum2 += SampleValue * SampleValue;
                        double Value;
                        // Operator precedence makes this i % 2000 == 1, so the threshold is
                        // recomputed at samples 1, 2001, 4001 and so on from the running sums,
                        // which are then reset. Intervals are only recorded after the first
                        // recomputation, because FirstPeak becomes 1 here.
                        if (i % WindowWidth - 1 == 0)
                        {
                            FirstPeak = 1;
                            double Mean = Sum / (double)(WindowWidth + 1);
                            double Variance = (Sum2 - (Sum * Sum / (double)(WindowWidth + 1))) / (double)((WindowWidth + 1) - 1);
                            double SD = Math.Pow(Variance, 0.5);
                            SpWindow.Level1 = Mean + 2 * SD;
                            Sum = 0;
                            Sum2 = 0;

                        }
                        // A run of samples above the threshold forms a candidate peak. The first
                        // sample of the run sets Triger and the peak maximum, and later samples of
                        // the run count in BufferCounter and move the maximum when they are
                        // higher.
                        Value = (SampleValue - SpWindow.Level1);
                        if (Value > 0)
                        {
                            if (SpWindow.Triger == 0)
                            {
                                SpWindow.Triger = 1;
                                SpWindow.Max = (int)SampleValue;
                                SpWindow.MaxPosition = (int)(i);
                            }
                            else
                            {
                                SpWindow.BufferCounter++;
                                if (SampleValue > SpWindow.Max)
                                {
                                    SpWindow.Max = (int)SampleValue;
                                    SpWindow.MaxPosition = (int)(i);
                                }
                            }
                        }
                        else
                        {
                            // When the signal drops back below the threshold, the run ends. It is
                            // accepted only if BufferCounter reached 2, which means at least three
                            // samples above the threshold since the counter was last cleared.
                            if (SpWindow.Triger == 1)
                            {
                                SpWindow.Triger = 0;
                                if (SpWindow.BufferCounter >= 2)
                                {
                                    SpWindow.BufferCounter = 0;
                                    if (FirstPeak == 1 && SpWindow.MaxPosition != 0)
                                    {
                                        int NewPoint = res.Length;
                                        Array.Resize(ref res, NewPoint + 1);
                                        // The interval is the absolute distance between this
                                        // peak's maximum and the previous accepted one. For
                                        // example, maxima at samples 5200 and 6100 record 900.
                                        res[NewPoint] = Math.Abs(SpWindow.MaxPosition - SpWindow.LastMaxPosition);
                                        SpWindow.LastMaxPosition = SpWindow.MaxPosition;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Sums absolute distances of samples n1 to n2 inclusive from a raw-count baseline, then
        /// scales to volts and truncates to an int.
        /// </summary>
        private double AreaUnderCurvePS(int[] buf, int baseline, int n1, int n2)
        {
            int i;
            int sum = 0;
            for (i = n1; i <= n2; i++)
            {
                sum += Math.Abs(buf[i] - baseline);
            }

            sum = (int)(sum * FileDecoder1.VoltageScale);
            sum = (int)(sum * 100f / 100f);
            return (sum);
        }

        /// <summary>
        /// Sums squared raw samples from n1 to n2 inclusive. When the range spans more than one
        /// sample, the sum is scaled by VoltageScale squared and rounded to two decimals.
        /// </summary>
        private double Energy(int[] Databuf, int n1, int n2)
        {
            double Result = 0;
            int i;
            for (i = n1; i <= n2; i++)
            {
                Result += Math.Pow(Databuf[i], 2);
            }
            if (n1 < n2)
            {
                Result = Result * FileDecoder1.VoltageScale * FileDecoder1.VoltageScale;
                Result = System.Math.Round(Result, 2);
            }
            return Result;
        }

        /// <summary>
        /// Locates where the signal between n1 and n2 crosses the 90% and 10% levels of the step
        /// from buf[n1] to buf[n2], and returns the level difference divided by the index
        /// difference, converted with VoltageScale and SampleRate. For example, buf[n1] 0 and
        /// buf[n2] 100 give the levels 90 (Base) and 10 (Slope2). It returns 0 unless n2 is after
        /// n1.
        /// </summary>
        private double TenNinetySlope(int[] buf, int n1, int n2)
        {
            int i;
            double Result;
            double Out1 = 0;
            double Out2 = 0;
            double Slope1 = 0;
            double Slope2 = 0;
            double Base = 0;
            int Trigger = 0;
            if (n2 > n1)
            {
                // A falling step looks for downward crossings and a rising step for upward ones.
                // Each scan tests pairs (i, i+1) and moves i from 0 to 1 so the pair stays inside
                // the buffer.
                if (buf[n2] < buf[n1])
                {
                    Base = ((double)buf[n2] - buf[n1]) * 0.9f + (buf[n1]);
                    Slope2 = ((double)buf[n2] - buf[n1]) * 0.1f + (buf[n1]);
                    for (i = n1; Trigger == 0 && i <= n2; i++)
                    {
                        if (i == 0) i = 1;
                        if (buf[i] >= Base && buf[i + 1] < Base) Trigger = 1;
                    }
                    // The loop's step runs once more after the hit, so Slope1 and Out2 hold the
                    // index after the crossing pair's first sample. If a level is never crossed,
                    // the value stays 0.
                    if (Trigger == 1) Slope1 = i;
                    Trigger = 0;
                    for (i = n1; Trigger == 0 && i <= n2; i++)
                    {
                        if (i == 0) i = 1;
                        if (buf[i] >= Slope2 && buf[i + 1] < Slope2) Trigger = 1;
                    }
                    if (Trigger == 1) Out2 = i;
                }
                else
                {
                    Base = ((double)buf[n2] - buf[n1]) * 0.9f + (buf[n1]);
                    Slope2 = ((double)buf[n2] - buf[n1]) * 0.1f + (buf[n1]);
                    for (i = n1; Trigger == 0 && i <= n2; i++)
                    {
                        if (i == 0) i = 1;
                        if (buf[i] <= Base && buf[i + 1] > Base) Trigger = 1;
                    }
                    if (Trigger == 1) Slope1 = i;

                    Trigger = 0;
                    for (i = n1; Trigger == 0 && i <= n2; i++)
                    {
                        if (i == 0) i = 1;

                        if (buf[i] <= Slope2 && buf[i + 1] > Slope2) Trigger = 1;
                    }
                    if (Trigger == 1) Out2 = i;
                }
                Out1 = (Base - Slope2) / (Slope1 - Out2);
                Out1 = Out1 * FileDecoder1.VoltageScale / FileDecoder1.SampleRate;
            }
            return (Out1);
        }

        /// <summary>
        /// Evaluates a direct Fourier sum over the whole buffer at every whole frequency from
        /// StartBand to StopBand in steps of 1 Hz, adds the amplitudes 2|X|/N and converts the
        /// total to volts. For example, a sine of amplitude A counts at exactly one of those
        /// frequencies gives |X| near N·A/2, so it adds about A.
        /// </summary>
        private double AnalyzeFFT0(int[] Data, double StartBand, double StopBand)
        {
            double SampleRate = FileDecoder1.SampleRate;
            double Parameter1 = 0;
            double Omega1 = 2 * Math.PI / SampleRate;
            double Parameter2 = 0;
            double Parameter3 = 0;
            double Parameter4 = 0;
            double Range = StopBand - StartBand + 1;
            for (double i = StartBand; i <= StopBand; i++)
            {
                Parameter2 = 0;
                Parameter3 = 0;
                for (int j = 0; j < Data.Length; j++)
                {
                    Parameter4 = i * j;
                    Parameter2 += Math.Cos(Omega1 * Parameter4) * Data[j];
                    Parameter3 += Math.Sin(Omega1 * Parameter4) * Data[j];
                }
                Parameter1 += FileDecoder1.VoltageScale * (2 * Math.Pow((Math.Pow(Parameter2, 2) + Math.Pow(Parameter3, 2)), 0.5)) / Data.Length;

            }
            return Parameter1;
        }

        /// <summary>
        /// Splits the data into frames of N = SampleRate × TimeWindow samples, adds 2|X| for each
        /// frame and frequency, then divides the total by the samples used. For example, 1000 Hz, a
        /// window of 2 and 5000 samples give N 2000, two frames and 4000 samples used, so the last
        /// 1000 samples are ignored. Data shorter than one frame still counts as one frame, so
        /// dataLength exceeds the data length and the method returns 0.
        /// </summary>
        private double AnalyzeFFT1(int[] Data, double StartBand, double StopBand, int TimeWindow)
        {
            int N = FileDecoder1.SampleRate * TimeWindow;
            double SampleRate = FileDecoder1.SampleRate;
            double Parameter1 = 0;
            double Parameter11 = 0;
            double Omega1 = 2 * Math.PI / SampleRate;
            double Parameter2 = 0;
            double Parameter3 = 0;
            double Parameter4 = 0;
            double Range = StopBand - StartBand + 1;

            int numFrames = (Data.Length / N);
            if (numFrames == 0) numFrames = 1;
            int dataLength = numFrames * N;
            if (dataLength <= Data.Length)
            {
                for (double i = StartBand; i <= StopBand; i++)
                {

                    Parameter3 = 0;
                    Parameter4 = 0;
                    for (int j = 0; j < dataLength; j++)
                    {
                        Parameter2 = i * j;
                        Parameter3 += Math.Cos(Omega1 * Parameter2) * Data[j];
                        Parameter4 += Math.Sin(Omega1 * Parameter2) * Data[j];
                        // The phase uses the absolute index j, and the sums are emptied after the
                        // last sample of each frame.
                        if (j % N == N - 1)
                        {
                            Parameter1 += 2 * Math.Pow((Math.Pow(Parameter3, 2) + Math.Pow(Parameter4, 2)), 0.5);
                            Parameter3 = 0;
                            Parameter4 = 0;
                        }

                    }
                }

                Parameter1 = FileDecoder1.VoltageScale * Parameter1 / dataLength;
            }
            return (Parameter1);
        }

        /// <summary>
        /// For each frequency, adds the magnitude of the growing sums at every sample into
        /// Parameter1. When j is a multiple of N, including j = 0, it adds Parameter1/N to the
        /// total and resets Parameter1 and the sums.
        /// </summary>
        private double AnalyzeFFTnew(int[] Data, double StartBand, double StopBand, int TimeWindow)
        {
            int N = FileDecoder1.SampleRate * TimeWindow;
            int n = N / 4;

            double SampleRate = FileDecoder1.SampleRate;
            double Parameter1 = 0;
            double result = 0;
            double Parameter11 = 0;
            double Omega1 = 2 * Math.PI / SampleRate;
            double Parameter2 = 0;
            double parameter0 = 0;
            double Parameter3 = 0;
            double Parameter4 = 0;
            double Range = StopBand - StartBand + 1;

            int numFrames = (Data.Length / N);
            if (numFrames == 0) numFrames = 1;
            int count1 = 0;
            int dataLength = numFrames * N;
            int dataLength1 = (numFrames - 1) * N + 1;
            double S = 0;

            if (dataLength <= Data.Length)
            {

                for (double i = StartBand; i <= StopBand; i++)
                {

                    Parameter3 = 0;
                    Parameter4 = 0;
                    Parameter1 = 0;
                    S = 0;
                    for (int j = 0; j < dataLength; j++)
                    {

                        count1 = j - N;
                        Parameter2 = i * j;
                        parameter0 = i * count1;

                        Parameter3 += Math.Cos(Omega1 * Parameter2) * Data[j];
                        Parameter4 += Math.Sin(Omega1 * Parameter2) * Data[j];
                        S = 1;
                        Parameter1 += 2 * Math.Pow((Math.Pow(Parameter3, 2) + Math.Pow(Parameter4, 2)), 0.5);
                        if (j % N == 0)
                        {
                            Parameter11 += (Parameter1 / N);
                            Parameter1 = 0;
                            Parameter3 = 0;
                            Parameter4 = 0;
                        }

                    }
                }

                // The total over all frequencies is divided by (numFrames - 1) × N + 1 and
                // converted to volts; with one frame the divisor is 1.
                Parameter11 /= (dataLength1);
                Parameter11 = FileDecoder1.VoltageScale * Parameter11;
            }
            return Parameter11;
        }

        /// <summary>
        /// Sliding Fourier amplitude with a window N of two seconds of samples, whatever TimeWindow
        /// holds. The result is summed over whole frequencies from StartBand to StopBand and
        /// averaged over the window positions. As in the other variants, data shorter than one
        /// window returns 0.
        /// </summary>
        private double AnalyzeFFT(int[] Data, double StartBand, double StopBand, int TimeWindow)
        {
            int N = FileDecoder1.SampleRate * 2;

            double SampleRate = FileDecoder1.SampleRate;
            double Parameter1 = 0;
            double result = 0;
            double Parameter11 = 0;
            double Omega1 = 2 * Math.PI / SampleRate;
            double Parameter2 = 0;
            double parameter0 = 0;
            double Parameter3 = 0;
            double Parameter4 = 0;
            double Range = StopBand - StartBand + 1;

            int numFrames = (Data.Length / N);
            if (numFrames == 0) numFrames = 1;
            int count1 = 0;
            int dataLength = numFrames * N;
            int dataLength1 = (numFrames - 1) * N + 1;
            double S = 0;

            if (dataLength <= Data.Length)
            {

                for (double i = StartBand; i <= StopBand; i++)
                {
                    Parameter3 = 0;
                    Parameter4 = 0;
                    Parameter1 = 0;
                    S = 0;
                    for (int j = 0; j < dataLength; j++)
                    {
                        count1 = j - N;
                        Parameter2 = i * j;
                        parameter0 = i * count1;
                        // The first N samples fill the initial window, and its amplitude 2|X|/N
                        // becomes the starting value of Parameter1 once j reaches N-1.
                        if (S == 0)
                        {
                            Parameter3 += Math.Cos(Omega1 * Parameter2) * Data[j];
                            Parameter4 += Math.Sin(Omega1 * Parameter2) * Data[j];
                            if (j == N - 1)
                            {
                                S = 1;
                                Parameter1 = 2 * Math.Pow((Math.Pow(Parameter3, 2) + Math.Pow(Parameter4, 2)), 0.5) / N;
                            }
                        }
                        else
                        {
                            // After the first window, each step adds the term for sample j and
                            // removes the term for sample j-N. Because every term uses its
                            // absolute sample index, the removed term equals the one added N steps
                            // earlier, so the sums always describe the last N samples.
                            Parameter3 = Parameter3 + Math.Cos(Omega1 * Parameter2) * Data[j] - Math.Cos(Omega1 * parameter0) * Data[count1];
                            Parameter4 = Parameter4 + Math.Sin(Omega1 * Parameter2) * Data[j] - Math.Sin(Omega1 * parameter0) * Data[count1];
                            Parameter1 += 2 * Math.Pow((Math.Pow(Parameter3, 2) + Math.Pow(Parameter4, 2)), 0.5);

                        }
                    }
                    // A buffer of dataLength samples holds dataLength - N + 1 window positions,
                    // which equals dataLength1, so the summed magnitudes are divided by N ×
                    // dataLength1 for each frequency.
                    Parameter11 += Parameter1 / ((double)N * dataLength1);
                }
                Parameter11 = FileDecoder1.VoltageScale * Parameter11;
            }
            return Parameter11;
        }

        /// <summary>
        /// Reads a window in seconds from Command[2], converts it to samples and runs the sliding
        /// analysis on the current StartBand and StopBand.
        /// </summary>
        private void AnalyzeFFT(int[] Data, string[] Command)
        {
            int Parameter11 = Convert.ToInt32(Command[2]);
            Parameter11 = Parameter11 * FileDecoder1.SampleRate;
            AnalyzeFFT(Data, StartBand, StopBand, Parameter11);
        }

        /// <summary>
        /// Sliding analysis like the overload above, limited to samples StartTime to StopTime. The
        /// bounds are first clamped to 0 and Data.Length. A span shorter than two windows (four
        /// seconds of samples) returns -1, and an empty band range returns 0.
        /// </summary>
        private double AnalyzeFFT(int[] Data, double StartBand, double StopBand, int StartTime, int StopTime)
        {
            double Parameter11 = -1;
            int N = FileDecoder1.SampleRate * 2;
            if (StopTime > Data.Length) StopTime = Data.Length;
            if (StartTime < 0) StartTime = 0;
            int TimeWindow = StopTime - StartTime;
            // For example, at 1000 Hz N is 2000, so a span of 3500 samples is below 2N and the
            // method returns -1.
            if (StopTime <= Data.Length && TimeWindow >= 2 * N)
            {
                Parameter11 = 0;

                double SampleRate = FileDecoder1.SampleRate;
                double Parameter1 = 0;
                double result = 0;

                double Omega1 = 2 * Math.PI / SampleRate;
                double Parameter2 = 0;
                double parameter0 = 0;
                double Parameter3 = 0;
                double Parameter4 = 0;
                double Range = StopBand - StartBand + 1;

                int numFrames = (TimeWindow / N);
                if (numFrames == 0) numFrames = 1;
                int count1 = 0;
                int dataLength = numFrames * N;
                int dataLength1 = (numFrames - 1) * N + 1;
                double S = 0;
                if (dataLength <= TimeWindow)
                {

                    for (double i = StartBand; i <= StopBand; i++)
                    {
                        Parameter3 = 0;
                        Parameter4 = 0;
                        Parameter1 = 0;
                        S = 0;
                        // The first window completes once j has moved N samples past StartTime.
                        // After that, the same add-and-remove step as in the overload above keeps
                        // the sums on the last N samples.
                        for (int j = StartTime; j < StartTime + dataLength; j++)
                        {
                            count1 = j - N;
                            Parameter2 = i * j;
                            parameter0 = i * count1;
                            if (S == 0)
                            {
                                Parameter3 += Math.Cos(Omega1 * Parameter2) * Data[j];
                                Parameter4 += Math.Sin(Omega1 * Parameter2) * Data[j];
                                if (count1 - StartTime >= 0)
                                {
                                    S = 1;
                                    Parameter1 = 2 * Math.Pow((Math.Pow(Parameter3, 2) + Math.Pow(Parameter4, 2)), 0.5) / N;
                                }
                            }
                            else
                            {
                                Parameter3 = Parameter3 + Math.Cos(Omega1 * Parameter2) * Data[j] - Math.Cos(Omega1 * parameter0) * Data[count1];
                                Parameter4 = Parameter4 + Math.Sin(Omega1 * Parameter2) * Data[j] - Math.Sin(Omega1 * parameter0) * Data[count1];
                                Parameter1 += 2 * Math.Pow((Math.Pow(Parameter3, 2) + Math.Pow(Parameter4, 2)), 0.5);
                            }
                        }
                        Parameter11 += Parameter1 / ((double)N * dataLength1);
                    }
                }
                Parameter11 = FileDecoder1.VoltageScale * Parameter11;
            }
            return Parameter11;
        }

        /// <summary>
        /// Real-time loop. It mixes each new sample into every stream, keeps an averaging buffer
        /// for the band analysis, rebuilds the streams when filters or channels change, and sends
        /// display packets and channel labels to the client. The loop runs until the DAQ reports
        /// closed.
        /// </summary>
        public override void ThreadFunction()
        {

            DataStreamProcess();

            int ptr = 0;
            int i1 = 0;
            double FilterHCut = HPFCutoff;
            double FilterLCut = LPFCutoff;
            string str_ChannelNames = DataStream;
            double[] temp_Level = new double[32];
            double[] ALevel = new double[1600];
            // Averaging period of 10 s in samples; for example, a 1000 Hz sample rate gives 10000
            // samples.
            UInt32 AveragePeriod = (UInt32)(10000.0 * eBridgeDAQ.eBridgeProperties.sampleRate / 1000);
 
            DisplayProperties1.CurrentTime = 0;
            // With saving enabled, the averaging period becomes one trial period of the first
            // protocol entry. The method then waits while the DAQ is open and DaqStatus is not 1
            // before starting a save thread.
            if (ProcessingCodes.SaveActive == "Enable")
            {
                AveragePeriod = (UInt32)(eBridgeDAQ.Protocol[0].TrialPeriod * eBridgeDAQ.eBridgeProperties.sampleRate / 1000d);


                while (eBridgeDAQ.SBDAQ1.DaqIsClosed == 0 && eBridgeDAQ.DaqStatus != 1) System.Threading.Thread.Sleep(1);
                // eWaveS devices use a save thread that writes every sample of the recording
                // window. Other devices decimate Field traces by five and EEG/ECG data by fifty.
                if (eBridgeDAQ.eDevice == "eWaveS")
                {
                    Thread Thread1 = new Thread(eWaveSaveThreadFunction);
                    Thread1.Start();
                }
                else
                {
                    Thread Thread1 = new Thread(SaveThreadFunction);
                    Thread1.Start();
                }
            }
            int AverageCounter = 0;
            double[][] AverageBuffer = new double[DataMixer1.Length][];
            // Devices whose name contains "eLab" leave AverageCounter at 0, so no averaging buffer
            // is filled and no analysis results are sent.
            if (!eBridgeDAQ.eDevice.Contains("eLab"))
            {
                AverageCounter = (int)AveragePeriod;
                for (int k = 0; k < DataMixer1.Length; k++)
                {
                    // Resizing a null array creates it, so each stream gets a zeroed buffer of
                    // AveragePeriod samples.
                    Array.Resize(ref AverageBuffer[k], AverageCounter);
                    for (int i = 0; i < AverageCounter; i++) AverageBuffer[k][i] = 0;
                }
            }

            // The analysis helpers read FileDecoder1.VoltageScale, so the DAQ scale is copied in
            // before any live analysis.
            FileDecoder1.VoltageScale = eBridgeDAQ.eBridgeProperties.voltageScale;
            int VPointer = 20;
            double Scaler1 = 50000 * (DisplayProperties1.HorizentalScale / eBridgeDAQ.eBridgeProperties.sampleRate); ;

            // Field and Spike signals first request two seconds plus one sample from the decoder
            // and pass that many positions through every mixer. The panel's read pointer is then
            // set back to zero so the main loop starts from the beginning of the decoder buffer.
            if ((SignalType == "Field" || SignalType == "Spike"))
            {
                int BufPointer = (int)eBridgeDAQ.eBridgeProperties.sampleRate * 2;
                eBridgeDAQ.SBDAQ1.DecodeFIFO.DecoderReadNext(PanelNumber, BufPointer + 1, 1);
                for (int k = 0; k < DataMixer1.Length; k++)
                {
                    for (int i = 0; i < BufPointer; i++)
                    {
                        DataMixer1[k].Mix16(i, Invert);
                    }
                }
                eBridgeDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber] = 0;
            }
            // Each pass handles one decoder position. It passes the panel's read pointer and the
            // Invert sign to each stream's Mix16 and, while averaging, stores the resulting Data
            // value at the current ptr slot.
            while (eBridgeDAQ.SBDAQ1.DaqIsClosed == 0)
            {
                int Temp = eBridgeDAQ.SBDAQ1.DecodeFIFO.DecoderReadNext(PanelNumber, 21, 1);
                for (int k = 0; k < DataMixer1.Length; k++)
                {
                    DataMixer1[k].Mix16(eBridgeDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber], Invert);
                    if (AverageCounter != 0)
                        AverageBuffer[k][ptr] = DataMixer1[k].Data;
                }


                if (AverageCounter != 0)
                {
                    // ptr is recomputed after the store, so the next pass writes the slot for the
                    // current CurrentTime.
                    ptr = (DisplayProperties1.CurrentTime) % AverageCounter;
                    // The analysis runs whenever CurrentTime % AverageCounter reaches its last
                    // value. For example, with 10000 samples it runs at passes 9999, 19999 and so
                    // on.
                    if (ptr == AverageCounter - 1)
                    {
                        // Setting ResultNumber to zero makes the first LoadTemplate call clear the
                        // old texts, and each later stream appends its lines after those.
                        ResultNumber = 0;
                        for (int k = 0; k < DataMixer1.Length; k++) LoadTemplate(AverageBuffer[k], AnalyzeMode);


                        var answer = new JObject();
                        answer.Add("msgtype", "analyze");
                        answer.Add("panelid", PanelNumber);

                        var data = new JArray();
                        // Null entries of ResultText are skipped, so the client receives only
                        // filled lines.
                        for (int i = 0; i < ResultNumber; i++)
                        {
                            if (ResultText[i] != null)
                            {
                                data.Add(ResultText[i]);
                            }
                        }

                        answer.Add("data", data);

                        SendStringToClient(JsonConvert.SerializeObject(answer));
                    }
                }
                RefreshCounter++;


                // A change of either cutoff or of the stream list rebuilds the streams. When both
                // cutoffs change in the same pass, DataStreamProcess runs twice.
                if (FilterHCut != HPFCutoff)
                    DataStreamProcess();

                if (FilterLCut != LPFCutoff)
                    DataStreamProcess();

                if (str_ChannelNames != DataStream)
                {
                    DataStreamProcess();
                }
                str_ChannelNames = DataStream;
                FilterHCut = HPFCutoff;
                FilterLCut = LPFCutoff;
                Scaler1 = 50000 * (DisplayProperties1.HorizentalScale / eBridgeDAQ.eBridgeProperties.sampleRate);

                // VPointer is about 10 divided by Scaler1 and is clamped to at least 20 and at
                // most Width.
                VPointer = (int)(10 / Scaler1);
                if (VPointer < 20)
                    VPointer = 20;
                if (VPointer > Width)
                    VPointer = Width;

                // A display packet is sent each time the read pointer modulo 50 equals 49, which
                // is once every 50 decoder positions.
                if (eBridgeDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber] % 50 == 49)
                {
                    // Packet layout: 4 bytes of panel number, then 100 bytes per stream starting
                    // at byte 4 + 100 × stream. Each stream's dataArray16 values take 2 bytes
                    // each. For example, two streams give 204 bytes.
                    var buffer = new byte[100 * DataMixer1.Length + 4];
                    
                    Array.Copy(BitConverter.GetBytes(PanelNumber), 0, buffer, 0, 4);
                    for (int i = 0; i < DataMixer1.Length; i++)
                    {
                        int index = 100 * i + 4;
                        
                        for (short j = 0; j < DataMixer1[i].dataArray16.Length; j++)
                        {
                            Array.Copy(BitConverter.GetBytes(DataMixer1[i].dataArray16[j]), 0, buffer, (j * 2) + index, 2);
                        }
                    }
                    SendBinaryToClient(buffer, ProcessingCodes.SendTypes.updateScopeGraph);

                    // The channel labels are resent after every display packet, so label changes
                    // reach the client without a separate request.
                    MultiViewHandler();
                }
                // CurrentTime counts loop passes and drives the averaging slot index.
                DisplayProperties1.CurrentTime++;
            }
            Console.WriteLine("scope stopped");
        }

        /// <summary>
        /// Reads the Level and Pattern values from the panel JSON, and Speed only for print panels,
        /// before the shared Init0.
        /// </summary>
        public override void Init(JObject JData)
        {
            string Level = "";
            DecodeComand(JData, "Level", ref Level);
            DecodeComand(JData, "Pattern", ref Pattern);
            if (isPrint)
            {
                DecodeComand(JData, "Speed", ref speed);
            }
            Init0(JData);
        }

        /// <summary>
        /// Registers the panel settings. Print panels get Pattern and Speed, while other panels get
        /// DataStream (with channel choices only when editing is enabled) and T/D. AnalyzeMode,
        /// Pointers, Artifact and IsAnalyze are placed in the "File" group by the surrounding
        /// SetGroup calls.
        /// </summary>
        public override void AddVariable()
        {
            if (!isPrint)
            {
                if (Basic.EditEnable)
                    SettingTable1.AddVariable("DataStream", "", DataStream, ChannelsString, false, true);
                else
                    SettingTable1.AddVariable("DataStream", "", DataStream, "", false, true);
            }
            else
            {
                SettingTable1.AddVariable("Pattern", "", Pattern, "pat1,pat2,pat3", false, true);
            }
            SettingTable1.AddVariable("Signal", "", SignalType, Basic.SignalTypeNames, false, false);
            SettingTable1.AddVariable("Band", "", MultiSelectBand, BandNames + ",Custom", false, true);
            SettingTable1.AddVariable("V/D", "V", DisplayProperties1.VerticalScale.ToString(), "1µ,2µ,5µ,10µ,20µ,50µ,100µ,200µ,500µ,1m,2m,5m,10m,20m,50m,100m,200m,500m,1,Custom", true, false);
            if (!isPrint)
            {
                SettingTable1.AddVariable("T/D", "S", DisplayProperties1.HorizentalScale.ToString(), "1m,2m,5m,10m,20m,50m,100m,200m,500m,1,Custom", true, false);
            }
            else
            {
                SettingTable1.AddVariable("Speed", "S", "10", "5s,10s,30s,300s", true, false);
            }
            SettingTable1.AddVariable("HPF", "Hz", HPFCutoff.ToString(), HPFCutoffStr, true, false);
            SettingTable1.AddVariable("LPF", "Hz", LPFCutoff.ToString(), LPFCutoffStr, true, false);

            SettingTable1.AddVariable("Theme", "", Theme, "Blue,Black,White", false, false);
            SettingTable1.AddVariable("Invert", "", Inverted, "Yes,No", false, false);
            SettingTable1.AddVariable("Triger", "", TrigerMode, "On,Off", false, false);
            SettingTable1.AddVariable("PanelMode", "", PanelMode, "File,RealTime", false, false);
            SettingTable1.SetGroup("File");
            SettingTable1.AddVariable("AnalyzeMode", "", AnalyzeMode, "Bands", false, false);
            SettingTable1.AddVariable("Pointers", "", PointersStr, "Locked", false, false);
            SettingTable1.AddVariable("Artifact", "", Artifact, "Remove Off,50µ,100µ,Custom", false, false);

            if (isAnalyze)
            {
                SettingTable1.AddVariable("IsAnalyze", "", "True", "True,False", false, false);
            }
            else
            {
                SettingTable1.AddVariable("IsAnalyze", "", "False", "True,False", false, false);
            }
            SettingTable1.SetGroup("");
            AddVariable0();
        }
        /// <summary>
        /// Only real-time mode, written either "Real Time" or "RealTime", creates a worker thread,
        /// and ExistanceStatus 2 leaves PanelThread null. In file mode the existing PanelThread
        /// value is not changed here.
        /// </summary>
        public override void NewThread()
        {
            if (PanelMode == "Real Time" || PanelMode == "RealTime")
            {
                if (ExistanceStatus != 2)
                {
                    PanelThread = new Thread(ThreadFunction);
                }
                else
                    PanelThread = null;
            }
        }

        public override void SettingTableProcess()
        {
            SetingTableProcess1();
        }

        /// <summary>
        /// Applies each changed setting by its upper-case name once ChangeSetting is 1. Only V/D,
        /// T/D, LPF and HPF clear their Changed flag here, and only when the value actually
        /// differed. The base processing and the sorter-mode update follow the loop.
        /// </summary>
        public void SetingTableProcess1()
        {
            int i;
            string VariableName = "";
            if (SettingTable1.ChangeSetting == 1)
            {
                for (i = 0; i < SettingTable1.MemoryAllocationNumber; i++)
                {
                    if (SettingTable1.VariablePoint[i].Changed)
                    {
                        VariableName = SettingTable1.VariablePoint[i].Name.ToUpper();
                        // A new script reloads the template names, which become DataStream choices
                        // together with the channel names and "Custom".
                        if (VariableName == "SCRIPT")
                        {
                            Content = SettingTable1.VariablePoint[i].ValueString;
                            string TemplateNames = "";
                            LoadTemplateNames(ref TemplateNames);
                            TemplateNames = TemplateNames + ChannelsString + ",Custom";
                            SettingTable1.ChangeDefaultValues("DataStream", TemplateNames);
                        }
                        else if (VariableName == "SPEED")
                        {
                            speed = (int)SettingTable1.VariablePoint[i].Value;
                        }
                        else if (VariableName == "PATTERN")
                        {
                            // In file mode the pattern is turned into a channel string by
                            // PatternToChannel, all trials of it are selected, and the buffers,
                            // analysis and drawing are rebuilt in that order.
                            if (PanelMode == "File")
                            {
                                DataStream = SettingTable1.VariablePoint[i].ValueString;
                                DataStream = PatternToChannel(DataStream);
                                DataStreamProcess();
                                SelectedTrial = DataStream + ":All";
                                MultiBufferGeneration();
                                for (int j = 0; j < MultiDataBuffer.Length; j++)
                                {
                                    LoadTemplate(MultiDataBuffer[j], AnalyzeMode);
                                }
                                ShowScope();
                            }
                        }
                        else if (VariableName == "DATASTREAM")
                        {
                            if (PanelMode == "File")
                            {
                                DataStream = SettingTable1.VariablePoint[i].ValueString;
                                // On print panels, the stream "PAT1" is replaced by "Ch1-Ch2"
                                // before the trial selection is built.
                                if (isPrint && DataStream == "PAT1")
                                {
                                    DataStream = "Ch1-Ch2";
                                }
                                SelectedTrial = DataStream + ":All";
                                MultiBufferGeneration();
                                for (int j = 0; j < MultiDataBuffer.Length; j++)
                                {
                                    LoadTemplate(MultiDataBuffer[j], AnalyzeMode);
                                }
                                ShowScope();
                            }
                        }
                        else if (VariableName == "PORTS")
                        {
                            // Here the port list is split on ',', unlike the constructor, with the
                            // same eight-channel block per letter. VStep divides the panel height
                            // into NumberofSignals + 1 rows.
                            string[] LinkedPanel = SettingTable1.VariablePoint[i].ValueString.Split(',');
                            NumberofSignals = LinkedPanel.Length * 8;
                            int k = 0;
                            int t = 0;
                            Ports = SettingTable1.VariablePoint[i].ValueString;
                            for (int ii = 0; ii < LinkedPanel.Length; ii++)
                            {
                                if (LinkedPanel[ii] == "A") t = 0;
                                if (LinkedPanel[ii] == "B") t = 8;
                                if (LinkedPanel[ii] == "C") t = 16;
                                if (LinkedPanel[ii] == "D") t = 24;
                                for (int j = 0; j < 8; j++)
                                {
                                    ChannelNumbers[k] = t + j;
                                    k++;
                                }
                            }
                            VStep = Height / (NumberofSignals + 1.0);
                        }
                        else if (VariableName == "LEVEL")
                        {
                            ActiveSpikeWindowLevel = SettingTable1.VariablePoint[i].ValueString;
                        }
                        else if (VariableName == "TRIGER")
                        {
                            TrigerMode = SettingTable1.VariablePoint[i].ValueString;
                        }
                        else if (VariableName == "FILE")
                        {
                            FileName = SettingTable1.VariablePoint[i].ValueString;
                            // Reopening the file refills RawDataBuffer with the current cutoffs.
                            // SelectedTrial is fixed before LoadTemplatePointers runs, so a
                            // DataStream line in the template affects later rebuilds, not the
                            // buffers built here.
                            if (FileDecoder1.Open(FileName, ref RawDataBuffer, ref DataLable, HPFCutoff, LPFCutoff, this, ref AnalyzeChannels) != -1)
                            {
                                SelectedTrial = DataStream + ":All";
                                // For example, VoltageScale 1e-6 gives 1/(25 × 1e-6) = 40000.
                                VerticalScale0 = 1 / (25 * FileDecoder1.VoltageScale);
                                HorizentalScale0 = FileDecoder1.SampleRate / 25f;
                                SettingTable1.ChangeDefaultValues("DataStream", FileDecoder1.TrialNumbersStr + ",Custom", false);
                                LoadTemplatePointers(AnalyzeMode);
                                SettingTable1.ChangeDefaultValues("Pointers", PointersStr);
                                MultiBufferGeneration();
                                for (int j = 0; j < MultiDataBuffer.Length; j++)
                                {
                                    LoadTemplate(MultiDataBuffer[j], AnalyzeMode);
                                }
                                ShowScope();
                            }
                        }
                        else if (VariableName == "POINTERS")
                        {
                            SelectedPoint = SettingTable1.VariablePoint[i].ValueString;
                        }
                        else if (VariableName == "BAND")
                        {
                            // A new band list reruns the analysis on the existing buffers without
                            // redrawing.
                            MultiSelectBand = SettingTable1.VariablePoint[i].ValueString;
                            for (int j = 0; j < MultiDataBuffer.Length; j++)
                            {
                                LoadTemplate(MultiDataBuffer[j], AnalyzeMode);
                            }
                        }
                        else if (VariableName == "ANALYZEMODE")
                        {
                            // The pointers and analysis are rebuilt only when the mode really
                            // changes, so reselecting the same mode does nothing.
                            if (AnalyzeMode != SettingTable1.VariablePoint[i].ValueString)
                            {
                                AnalyzeMode = SettingTable1.VariablePoint[i].ValueString;
                                LoadTemplatePointers(AnalyzeMode);
                                SettingTable1.ChangeDefaultValues("Pointers", PointersStr);
                                for (int j = 0; j < MultiDataBuffer.Length; j++)
                                {
                                    LoadTemplate(MultiDataBuffer[j], AnalyzeMode);
                                }
                                ShowScope();
                            }
                        }
                        else if (VariableName == "V/D")
                        {
                            if (DisplayProperties1.VerticalScale != SettingTable1.VariablePoint[i].Value)
                            {
                                DisplayProperties1.VerticalScale = SettingTable1.VariablePoint[i].Value;
                                for (int k = 0; k < DataMixer1.Length; k++)
                                {
                                    // Each mixer's scale is the DAQ vertical scale times the V/D
                                    // setting.
                                    DataMixer1[k].Vscale = eBridgeDAQ.eBridgeProperties.verticalScale * DisplayProperties1.VerticalScale;
                                }
                                IsRefreshNeeded = true;
                                if (PanelMode == "File") ShowScope();
                                SettingTable1.VariablePoint[i].Changed = false;
                            }
                        }
                        else if (VariableName == "T/D")
                        {
                            if (DisplayProperties1.HorizentalScale != SettingTable1.VariablePoint[i].Value)
                            {
                                DisplayProperties1.HorizentalScale = SettingTable1.VariablePoint[i].Value;
                                IsRefreshNeeded = true;
                                if (PanelMode == "File") ShowScope();
                                SettingTable1.VariablePoint[i].Changed = false;
                            }
                        }
                        else if (VariableName == "PANELMODE")
                        {
                            // Only stores the mode. NewThread reads it later to decide whether a
                            // real-time thread is created.
                            PanelMode = SettingTable1.VariablePoint[i].ValueString;
                        }
                        else if (VariableName == "LPF")
                        {
                            if (LPFCutoff != SettingTable1.VariablePoint[i].Value)
                            {
                                LPFCutoff = SettingTable1.VariablePoint[i].Value;
                                // In file mode the file is reopened so FileDecoder1 applies the
                                // new cutoff while decoding.
                                if (PanelMode == "File")
                                {
                                    if (FileDecoder1.Open(FileName, ref RawDataBuffer, ref DataLable, HPFCutoff, LPFCutoff, this, ref AnalyzeChannels) != -1)
                                    {
                                        SelectedTrial = DataStream + ":All";
                                        VerticalScale0 = 1 / (25 * FileDecoder1.VoltageScale);
                                        HorizentalScale0 = FileDecoder1.SampleRate / 25f;
                                        SettingTable1.ChangeDefaultValues("Trial", FileDecoder1.TrialNumbersStr + ",Custom");
                                        LoadTemplatePointers(AnalyzeMode);
                                        SettingTable1.ChangeDefaultValues("Pointers", PointersStr);
                                        MultiBufferGeneration();
                                        for (int j = 0; j < MultiDataBuffer.Length; j++)
                                        {
                                            LoadTemplate(MultiDataBuffer[j], AnalyzeMode);
                                        }
                                        ShowScope();
                                    }
                                }
                                else
                                {
                                    // In real time the cutoff is normalized to the sample rate,
                                    // e.g. 100 Hz at 10000 Hz gives 0.01. The -1 argument to
                                    // FilterInit passes no new value for the high-pass cutoff.
                                    LPF = new Filter(LPFCutoff / eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);
                                    eBridgeDAQ.FilterInit(-1, LPFCutoff);
                                }
                                SettingTable1.VariablePoint[i].Changed = false;
                            }
                        }
                        else if (VariableName == "HPF")
                        {
                            if (HPFCutoff != SettingTable1.VariablePoint[i].Value)
                            {
                                HPFCutoff = SettingTable1.VariablePoint[i].Value;
                                if (PanelMode == "File")
                                {
                                    if (FileDecoder1.Open(FileName, ref RawDataBuffer, ref DataLable, HPFCutoff, LPFCutoff, this, ref AnalyzeChannels) != -1)
                                    {
                                        SelectedTrial = DataStream + ":All";
                                        VerticalScale0 = 1 / (25 * FileDecoder1.VoltageScale);
                                        HorizentalScale0 = FileDecoder1.SampleRate / 25f;
                                        SettingTable1.ChangeDefaultValues("Trial", FileDecoder1.TrialNumbersStr + ",Custom");
                                        LoadTemplatePointers(AnalyzeMode);
                                        SettingTable1.ChangeDefaultValues("Pointers", PointersStr);
                                        MultiBufferGeneration();
                                        for (int j = 0; j < MultiDataBuffer.Length; j++)
                                        {
                                            LoadTemplate(MultiDataBuffer[j], AnalyzeMode);
                                        }
                                        ShowScope();
                                    }
                                }
                                else
                                {
                                    // Mirror of the LPF branch: the high-pass cutoff is normalized
                                    // to the sample rate, and -1 passes no new value for the
                                    // low-pass cutoff.
                                    HPF = new Filter(HPFCutoff / eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);
                                    eBridgeDAQ.FilterInit(HPFCutoff, -1);
                                }
                                SettingTable1.VariablePoint[i].Changed = false;
                            }
                        }
                        else if (VariableName == "INVERT")
                        {
                            Inverted = SettingTable1.VariablePoint[i].ValueString;
                            // Invert becomes -1 or 1 and multiplies samples both in
                            // MultiBufferGeneration and in the live mixers.
                            if (Inverted == "Yes") Invert = -1;
                            else Invert = 1;
                            if (PanelMode == "File")
                            {
                                MultiBufferGeneration();
                                for (int j = 0; j < MultiDataBuffer.Length; j++)
                                {
                                    LoadTemplate(MultiDataBuffer[j], AnalyzeMode);
                                }
                                ShowScope();
                            }
                        }
                        else if (VariableName == "THEME")
                        {
                            Theme = SettingTable1.VariablePoint[i].ValueString;
                        }
                        else if (VariableName == "ARTIFACT")
                        {
                            Artifact = SettingTable1.VariablePoint[i].ValueString;
                            if (PanelMode == "File")
                            {
                                MultiBufferGeneration();
                                for (int j = 0; j < MultiDataBuffer.Length; j++)
                                {
                                    LoadTemplate(MultiDataBuffer[j], AnalyzeMode);
                                }
                                ShowScope();
                            }
                        }
                    }
                }
            }
            // Runs after the per-setting loop. A Spike panel then claims SorterModeEnabled, and
            // any other panel releases it only if it holds it.
            SettingTableProcess0();
            if (SignalType == "Spike")
            {
                eBridgeDAQ.SorterModeEnabled = PanelNumber;
            }
            else if (SignalType == "Field")
            {
                RecordingFileNameList = new string[1];
                // For example, SignalChannel 0 on PanelNumber 2 gives "-Ch1PN3.Trace".
                RecordingFileNameList[0] = "-Ch" + Convert.ToString(SignalChannel + 1) + "PN" + Convert.ToString(PanelNumber + 1) + ".Trace";
                if (eBridgeDAQ.SorterModeEnabled == PanelNumber) eBridgeDAQ.SorterModeEnabled = 0;
            }
            else
            {
                if (eBridgeDAQ.SorterModeEnabled == PanelNumber) eBridgeDAQ.SorterModeEnabled = 0;
            }
        }

        /// <summary>
        /// Rebuilds VarPoint and PointersStr from the script in Content. Lines are split only on
        /// "\r\n", and only lines containing ':' count. A "Start:&lt;mode&gt;" line matching
        /// AnalyzeMode opens a section and an "End:" line closes it. Inside the section, DataStream
        /// sets the stream, Define renames entries of the shared Basic.ChannelsStringArray, and
        /// Point and Var add entries. Channel names are then appended.
        /// </summary>
        public void LoadTemplatePointers(string AnalyzeMode)
        {
            MemoryAllocationNumber = 0;
            string a; int Switch = 0;
            PointersStr = "Locked";
            string[] Line = Content.Split(new[] { "\r\n" }, StringSplitOptions.None);
            for (int i = 0; i < Line.Length; i++)
            {
                a = Line[i].Trim();
                if (a.Contains(":"))
                {
                    string[] SubCommand = a.Split(':');
                    if (SubCommand[0] == "Start")
                    {
                        // Setting Switch on the Start line itself is harmless, because "Start"
                        // matches none of the section commands below.
                        if (SubCommand.Length > 1) if (AnalyzeMode == SubCommand[1]) Switch = 1;
                    }
                    else if (SubCommand[0] == "End")
                    {
                        Switch = 0;
                    }

                    if (Switch == 1)
                    {

                        if (SubCommand[0] == "DataStream")
                        {
                            DataStream = SubCommand[1];
                        }
                        else if (SubCommand[0] == "Define")
                        {
                            // "Define:a=b,c=d" renames every channel name equal to a to b, and c
                            // to d. The change is made in the shared Basic.ChannelsStringArray, so
                            // it persists for every user of that array.
                            string[] DefineContent = SubCommand[1].Split(',');
                            for (int j = 0; j < DefineContent.Length; j++)
                            {
                                string[] DefineContent1 = DefineContent[j].Split('=');
                                for (int j1 = 0; j1 < Basic.ChannelsStringArray.Length; j1++)
                                {
                                    if (Basic.ChannelsStringArray[j1] == DefineContent1[0])
                                    {
                                        Basic.ChannelsStringArray[j1] = DefineContent1[1];
                                    }
                                }
                            }
                        }
                        else if (SubCommand[0] == "Point")
                        {
                            // For example, "Point:T1=200m" adds an entry named T1 with Type 1,
                            // Value 0.2, Scale "m" and Unit "", and appends ",T1" to PointersStr.
                            string[] Parameters = SubCommand[1].Split('=');
                            int N = MemoryAllocationNumber;
                            string[] UnitNumber = UnitScale(Parameters[1]);
                            // Resizing to N+1 also shrinks an array left longer by an earlier
                            // call, so old entries are overwritten or dropped as the count
                            // restarts from zero.
                            Array.Resize(ref VarPoint, N + 1);
                            VarPoint[N] = new VarPoints();
                            VarPoint[N].Name = Parameters[0];
                            VarPoint[N].Type = 1;
                            VarPoint[N].Value = Convert.ToDouble(UnitNumber[0]);
                            VarPoint[N].Scale = UnitNumber[1]; ;
                            VarPoint[N].Unit = UnitNumber[2];
                            VarPoint[N].Text = Parameters[0];
                            PointersStr += "," + VarPoint[N].Name;
                            MemoryAllocationNumber++;
                        }
                        else if (SubCommand[0] == "Var")
                        {
                            // Var lines work like Point lines but use Type 2 and are not listed in
                            // PointersStr, so they cannot be chosen as pointers.
                            string[] Parameters = SubCommand[1].Split('=');
                            int N = MemoryAllocationNumber;
                            string[] UnitNumber = UnitScale(Parameters[1]);
                            Array.Resize(ref VarPoint, N + 1);
                            VarPoint[N] = new VarPoints();
                            VarPoint[N].Name = Parameters[0];
                            VarPoint[N].Type = 2;
                            VarPoint[N].Value = Convert.ToDouble(UnitNumber[0]);
                            VarPoint[N].Scale = UnitNumber[1]; ;
                            VarPoint[N].Unit = UnitNumber[2];
                            VarPoint[N].Text = Parameters[0];
                            MemoryAllocationNumber++;
                        }

                    }

                }
            }

            // Each channel name becomes a Type 2 entry whose value is its 1-based position, so
            // scripts can refer to channels by name.
            for (int i1 = 0; i1 < Basic.ChannelsStringArray.Length; i1++)
            {
                int N = MemoryAllocationNumber;
                Array.Resize(ref VarPoint, N + 1);
                VarPoint[N] = new VarPoints();
                VarPoint[N].Name = Basic.ChannelsStringArray[i1];
                VarPoint[N].Type = 2;
                VarPoint[N].Value = i1 + 1;
                MemoryAllocationNumber++;
            }
            SettingTable1.ChangeDefaultValues("Pointers", PointersStr);

        }
        /// <summary>
        /// Converts a sample index to seconds; for example, 2500 at 1000 Hz gives 2.5.
        /// </summary>
        public double SampleNumberToTime(double SampleNumber)
        {
            double samplingRate = FileDecoder1.SampleRate;
            return SampleNumber / samplingRate;
        }

        /// <summary>
        /// Computes band amplitudes for one buffer and appends text lines to ResultText. Samples
        /// are truncated to int first. Only the "Bands" mode produces results, with one line per
        /// band such as "&lt;band&gt;:12.3µv".
        /// </summary>
        public void LoadTemplate(double[] DataBufShort, string AnalyzeMode)
        {
            int[] DataBuf = DataBufShort.Select(a => (int)a).ToArray();

            if (AnalyzeMode == "Bands")
            {
                string[] Bands = MultiSelectBand.Split(',');
                // Results are cleared when none are pending or when the buffer is
                // MultiDataBuffer[0] itself, so one pass over all buffers builds one list.
                if (ResultNumber == 0 || (MultiDataBuffer.Length > 0 && DataBufShort == MultiDataBuffer[0]))
                {
                    ResultText = ResultText.Select(r => (string)null).ToArray();
                    ResultNumber = 0;
                }

                // With events, each event pair gets a header line "name:start-end" in seconds
                // rounded to 0.1. After the header, each band is measured only between that pair's
                // sample positions.
                if (FileDecoder1.IsEventPresent)
                {
                    string ResultStr = "";
                    for (int k = 0; k < FileDecoder1.Event1.Length; k += 2)
                        if (FileDecoder1.Event1[k] != null && FileDecoder1.Event1[k + 1] != null)
                        {
                            ResultText[ResultNumber] = FileDecoder1.Event1[k].EventName + ":" + Convert.ToString(Math.Round(localEventTimes[k] / FileDecoder1.SampleRate, 1)) + "-" + Convert.ToString(Math.Round(localEventTimes[k + 1] / FileDecoder1.SampleRate, 1)) + "s";
                            ResultNumber++;
                            for (int i = 0; i < Bands.Length; i++)
                            {
                                BandProcess(Bands[i]);
                                ResultText[ResultNumber] = Band + ":";
                                if (FileDecoder1.Event1[k + 1] != null)
                                    ResultStr = UnitFormat(AnalyzeFFT(DataBuf, StartBand, StopBand, (int)(localEventTimes[k]), (int)(localEventTimes[k + 1])), "###µv");
                                else
                                    ResultStr = UnitFormat(AnalyzeFFT(DataBuf, StartBand, StopBand, (int)(localEventTimes[k]), (int)(DataBuf.Length)), "###µv");
                                ResultText[ResultNumber] += ResultStr;
                                ResultNumber++;
                            }
                        }
                }
                else
                {
                    // Without events, each band is measured over the whole buffer with FFTtime as
                    // the window argument.
                    for (int i = 0; i < Bands.Length; i++)
                    {
                        ResultText[ResultNumber] = Bands[i] + ":";
                        BandProcess(Bands[i]);
                        string ResultStr = UnitFormat(AnalyzeFFT(DataBuf, StartBand, StopBand, (int)(FFTtime)), "###µv");
                        ResultText[ResultNumber] += ResultStr;
                        ResultNumber++;
                    }
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Builds one averaged buffer per selected channel. Each output sample is the mean over the
        /// chosen trials of that sample, multiplied by Invert, and each buffer then passes through
        /// ArtifactRemoval.
        /// </summary>
        public void MultiBufferGeneration()
        {

            int CurrentTrialTemplate = 0;
            ClearFFTBuffer();


            // SingleTrialLength is the size of one channel's block in RawDataBuffer, and RC is the
            // length of one trial.
            int SingleTrialLength = FileDecoder1.FileParam.ChannelTotalTime * (FileDecoder1.SampleRate / 1000);
            CurrentTrialTemplate = 0;
            string PStr;
            PStr = SelectedTrial;
            if (!PStr.Contains(":")) PStr += ":All";


            string[] str3 = PStr.Split(':').ToArray();
            string[] PTN = FileDecoder1.TrialNumbersStr.Split(',');
            string[] C1 = str3[0].Split(',');
            MultiDataBuffer = new double[C1.Length][];


            // "All" becomes "1-TrialNumbers". The trial part has to contain '-', since the upper
            // bound is read from the second piece.
            if (str3[1].ToUpper() == "ALL") str3[1] = "1-" + Convert.ToString(FileDecoder1.FileParam.TrialNumbers);
            string[] PatternTemp = str3[1].Split('-');
            int P1 = 0; int P2 = 0;
            Boolean isNumeric = int.TryParse(PatternTemp[0], out P1);
            if (isNumeric == true)
            {
                double DC = 0;
                isNumeric = int.TryParse(PatternTemp[1], out P2);
                if (isNumeric == true)
                {
                    // Both bounds are clamped to 1..TrialNumbers and made zero-based. If either
                    // bound is not an integer, MultiDataBuffer is allocated but its entries stay
                    // null.
                    if (P1 > FileDecoder1.FileParam.TrialNumbers) P1 = FileDecoder1.FileParam.TrialNumbers;
                    if (P1 == 0) P1 = 1;
                    if (P2 > FileDecoder1.FileParam.TrialNumbers) P2 = FileDecoder1.FileParam.TrialNumbers;
                    if (P2 == 0) P2 = 1;
                    if (P1 > 0) P1--;
                    if (P2 > 0) P2--;
                    int RC = FileDecoder1.FileParam.RecordingTime * (FileDecoder1.SampleRate / 1000);
                    long TotalBuf = 0;
                    long TrialC = P2 - P1 + 1;
                    for (int j = 0; j < C1.Length; j++)
                    {
                        MultiDataBuffer[j] = new double[RC];
                        // The channel's block offset is its position in TrialNumbersStr times
                        // SingleTrialLength. A name that is not found keeps the previous offset,
                        // which starts at 0.
                        for (int i = 0; i < PTN.Length; i++)
                        {
                            if (C1[j] == PTN[i])
                            {
                                CurrentTrialTemplate = i * SingleTrialLength;
                                break;
                            }
                        }
                        for (int i = 0; i < RC; i++)
                        {
                            TotalBuf = 0;
                            for (int j1 = P1; j1 <= P2; j1++)
                            {
                                TotalBuf += RawDataBuffer[CurrentTrialTemplate + (j1 * RC) + i];
                            }
                            // For example, with trials 1-3 the sample becomes (x0 + x1 + x2)/3,
                            // where each x is taken RC samples further into the channel block.
                            DC = (double)(Invert * TotalBuf) / (double)TrialC;
                            MultiDataBuffer[j][i] = DC;

                        }
                        MultiDataBuffer[j] = ArtifactRemoval(MultiDataBuffer[j]);
                    }
                }
            }
        }
        /// <summary>
        /// Removes noisy stretches from a buffer. When the Artifact setting converts to a number,
        /// that number is treated as a threshold in volts and turned into raw counts. Any block of
        /// 2000 samples with a value beyond plus or minus that threshold is dropped, so the
        /// returned buffer can be shorter. When the setting converts to "", the same array is
        /// returned. For example, VoltageScale 1e-6 and a threshold of 1e-4 give limits of ±100
        /// counts.
        /// </summary>
        public double[] ArtifactRemoval(double[] DataBuffer)
        {
            double[] ArtifactlessData = DataBuffer;
            if (SettingTable1.UnitToNumber(Artifact) != "")
            {
                Threshold[0] = Convert.ToDouble(SettingTable1.UnitToNumber(Artifact));
                // DataLable is the shared field, so after this call it holds the keep flags of
                // this buffer.
                DataLable = new bool[DataBuffer.Length];
                for (int i = 0; i < DataBuffer.Length; i++)
                {
                    DataLable[i] = true;
                }

                int i1 = 0;
                int i2 = 0;
                int NoiseCount = DataBuffer.Length;


                double Maximum = Threshold[0] / FileDecoder1.VoltageScale;
                double Minimum = Maximum * -1;
                for (int i = 0; i < (DataBuffer.Length - 1990);)
                {
                    i1 = i;
                    i2 = i + 2000;
                    if (i2 > DataBuffer.Length)
                    {
                        i2 = DataBuffer.Length;
                    }
                    for (i = i1; i < i2; i++)
                    {
                        if (DataBuffer[i] > Maximum || DataBuffer[i] < Minimum)
                        {
                            // After a hit the whole block is marked, and the step back with i--
                            // makes the next block start at the last sample of this one.
                            for (i = i1; i < i2; i++)
                            {
                                DataLable[i] = false;
                            }
                            i--;
                            break;
                        }
                    }
                }
                NoiseCount = 0;
                for (int i = 0; i < DataBuffer.Length; i++)
                {
                    if (DataLable[i])
                    {
                        NoiseCount++;
                    }
                }

                ArtifactlessData = new double[NoiseCount];
                int i3 = 0;
                for (int i = 0; i < DataBuffer.Length; i++)
                {
                    if (DataLable[i])
                    {
                        ArtifactlessData[i3++] = DataBuffer[i];
                    }
                }
            }

            return ArtifactlessData;
        }

        /// <summary>
        /// Returns the index of the first entry whose name matches exactly, including letter case,
        /// or -1 when there is none.
        /// </summary>
        private int MemoryPosition(string Var)
        {
            int i = 0;
            int Switch = 0;
            int NP = -1;
            for (i = 0; Switch == 0 && i < VarPoint.Length; i++)
            {
                if (Var == VarPoint[i].Name)
                {
                    Switch = 1;
                    NP = i;
                }
            }
            return (NP);
        }


        /// <summary>
        /// Writes the live signal to disk while the DAQ runs. Field signals go to a .Trace file
        /// with decimation by five and a trial counter that stops the DAQ after the last trial. EEG
        /// and ECG go to an .sbd file with one value per saved channel every 50 samples.
        /// </summary>
        private void SaveThreadFunction()   //Save File by Thread
        {

            if (SignalType == "Field")

            {
                TraceFile = new System.IO.FileStream(eBridgeDAQ.Protocol[0].RecordingFile + "-Ch" + Convert.ToString(SignalChannel + 1) + ".Trace", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                TraceWriter = new BinaryWriter(TraceFile);
                // BinaryWriter writes these chars in UTF-8, so each letter takes one byte, and the
                // header fields that follow are 4-byte ints.
                TraceWriter.Write((char)'S');
                TraceWriter.Write((char)'B');
                TraceWriter.Write((char)'C');
                TraceWriter.Write((char)' ');
                TraceWriter.Write((int)1);
                TraceWriter.Write((int)3);   // Version 3
                TraceWriter.Write((int)eBridgeDAQ.Protocol[0].TrialNumbers + 200);  //Data offset = Byte size of Header +Descriptors 
                TraceWriter.Write((int)eBridgeDAQ.Protocol[0].TrialNumbers);      // Number of Traces 
                TraceWriter.Write((int)eBridgeDAQ.Protocol[0].TrialPeriod);       // Trial period (mS)
                TraceWriter.Write((int)eBridgeDAQ.Protocol[0].RecordingTime);        // Recording time (mS)
                int RecordingGaintemp = 1;
                TraceWriter.Write(eBridgeDAQ.StimulatorCurrent);    // Stimulation Amplitude (uA)
                TraceWriter.Write((int)0);    // Stimulation Duration  (uS)
                TraceWriter.Write((int)RecordingGaintemp);        //Recording Gain
                TraceWriter.Write((int)(10));  //SampleRate in CurrentVersion
                for (int i = 0; i < RecordingGaintemp; i++)
                {
                    TraceWriter.Write((int)eBridgeDAQ.eBridgeProperties.hardwareResulotion);
                    TraceWriter.Write((int)eBridgeDAQ.eBridgeProperties.hardwareRange);
                    TraceWriter.Write((double)eBridgeDAQ.eBridgeProperties.hardwareGain);
                    TraceWriter.Write((int)(1));
                }
                // The data area starts at byte 200 with one 255 byte per trial, matching the data
                // offset of TrialNumbers + 200 written in the header.
                TraceFile.Position = 200;

                for (int i = 0; i < eBridgeDAQ.Protocol[0].TrialNumbers; i++) TraceWriter.Write((byte)255);
                eBridgeDAQ.TrialN = 1;

                UInt32 TrialNumbers = eBridgeDAQ.Protocol[0].TrialNumbers;
                // For example, a 1000 ms period and 200 ms recording at 10000 Hz give 10000 and
                // 2000 samples, so each trial writes 2000/5 = 400 ints.
                int PeriodLength = (int)(eBridgeDAQ.Protocol[0].TrialPeriod * eBridgeDAQ.eBridgeProperties.sampleRate / 1000d);
                int RecordingTime = (int)(eBridgeDAQ.Protocol[0].RecordingTime * eBridgeDAQ.eBridgeProperties.sampleRate / 1000d);
                long str_Ptr = 0;
                TraceLPF = new Filter(3000.0 * eBridgeDAQ.eBridgeProperties.DownSample / (double)eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);
                Filter hpf = new Filter(1.0 * eBridgeDAQ.eBridgeProperties.DownSample / (double)eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);
                while (eBridgeDAQ.SBDAQ1.DaqIsClosed == 0 && str_Ptr <= eBridgeDAQ.SBDAQ1.TotalTime * eBridgeDAQ.eBridgeProperties.sampleRate / 1000d)//BoundarySetting
                {

                    eBridgeDAQ.SBDAQ1.DecodeFIFO.DecoderReadNext(PanelNumber + 100, 1);
                    // Only samples inside the recording window of each trial are filtered and
                    // written, and only every fifth one is kept.
                    if (str_Ptr < RecordingTime)
                    {
                        double C = eBridgeDAQ.SBDAQ1.DecodeFIFO.DataChannel[SignalChannel, eBridgeDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber + 100]];


                        double D = TraceLPF.OnLineFilter(C);
                        D = hpf.OnLineFilter(D);
                        if (str_Ptr % 5 == 0)
                        {
                            TraceWriter.Write((int)D);
                        }
                    }
                    str_Ptr++;
                    // At the end of each period the position restarts and TrialN advances; passing
                    // TrialNumbers stops the DAQ, which also ends this loop.
                    if (str_Ptr == PeriodLength)
                    {
                        str_Ptr = 0;
                        eBridgeDAQ.TrialN++;
                        if (eBridgeDAQ.TrialN > TrialNumbers)
                        {
                            eBridgeDAQ.Stop();
                            Console.WriteLine("Experiment is finished.");
                        }
                    }
                }
                TraceWriter.Close();
                TraceFile.Close();
            }
            if (SignalType == "EEG" || SignalType == "ECG")
            {
                int i;
                FileStream SaveFile1 = new FileStream(ProcessingCodes.SaveFileName + ".sbd", FileMode.Create, FileAccess.Write);
                BinaryWriter Writer1 = new BinaryWriter(SaveFile1);
                Writer1.Write((byte)'S');
                Writer1.Write((byte)'B');
                Writer1.Write((byte)'C');
                Writer1.Write((byte)' ');
                Writer1.Write((int)3);//Version 3
                Writer1.Write((Int32)1); //Chanels Numbers
                // The sample-rate field is the rate divided by 50, e.g. 10000 Hz gives 200,
                // matching the one-in-50 writes below.
                Writer1.Write((int)(eBridgeDAQ.eBridgeProperties.sampleRate) / 50);
                Writer1.Write((Int32)eBridgeDAQ.eBridgeProperties.hardwareResulotion);//NumberOf Bit
                Writer1.Write((Double)eBridgeDAQ.eBridgeProperties.hardwareRange);
                Writer1.Write((Double)eBridgeDAQ.eBridgeProperties.hardwareGain);
                int[] SaveChannel1 = new int[64];
                for (i = 0; i < 64; i++)
                {
                    SaveChannel1[i] = ProcessingCodes.SaveChannels[i];
                }
                for (i = 0; i < 64; i++)
                {
                    Writer1.Write((byte)(SaveChannel1[i]));
                }
                Writer1.Write((long)GetTime()); //Date And Time
                SaveFile1.Position = 200; //Data Offset
                SB_Filter.Filter[] LPF1 = new Filter[4];
                SB_Filter.Filter[] HPF1 = new Filter[4];

                for (i = 0; i < 4; i++)
                {
                    LPF1[i] = new Filter(100.0 * eBridgeDAQ.eBridgeProperties.DownSample / (double)eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);
                    HPF1[i] = new Filter(1.0 * eBridgeDAQ.eBridgeProperties.DownSample / (double)eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);
                }

                int Ptr = 0;

                double[] NumberTem1 = new double[4];
                while (eBridgeDAQ.SBDAQ1.DaqIsClosed == 0)
                {
                    eBridgeDAQ.SBDAQ1.DecodeFIFO.DecoderReadNext(PanelNumber + 100, 1);
                    // Only channels 0-3 are filtered and saved, each through its own low-pass and
                    // high-pass pair, even though 64 channel flags are written in the header.
                    for (i = 0; i < 4; i++)
                    {
                        if (SaveChannel1[i] == 1)
                        {
                            double Temp2 = eBridgeDAQ.SBDAQ1.DecodeFIFO.DataChannel[i, eBridgeDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber + 100]];
                            NumberTem1[i] = LPF1[i].OnLineFilter(Temp2);
                            NumberTem1[i] = HPF1[i].OnLineFilter(NumberTem1[i]);
                        }
                    }
                    // Ptr starts at 0 and is reset to 0 before the increment, so the first write
                    // comes after 51 passes and later writes every 50 passes.
                    if (Ptr == 50)
                    {
                        for (i = 0; i < 4; i++)
                        {
                            if (SaveChannel1[i] == 1)
                            {

                                Writer1.Write((Int32)(NumberTem1[i]));

                            }

                        }
                        Ptr = 0;
                    }
                    Ptr++;
                }
                Writer1.Close();
                SaveFile1.Close();
            }

        }

        /// <summary>
        /// Field-only variant for eWaveS devices. It uses the same header as SaveThreadFunction
        /// with the sample rate per millisecond in the rate field, filters every sample, and writes
        /// every sample inside each trial's recording window without decimation. The loop ends only
        /// when the DAQ closes.
        /// </summary>
        private void eWaveSaveThreadFunction()   //Save File by Thread
        {

            if (SignalType == "Field")

            {
                TraceFile = new System.IO.FileStream(eBridgeDAQ.Protocol[0].RecordingFile + "-Ch" + Convert.ToString(SignalChannel + 1) + ".Trace", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                TraceWriter = new BinaryWriter(TraceFile);
                TraceWriter.Write((char)'S');
                TraceWriter.Write((char)'B');
                TraceWriter.Write((char)'C');
                TraceWriter.Write((char)' ');
                TraceWriter.Write((int)1);
                TraceWriter.Write((int)3);   // Version 3
                TraceWriter.Write((int)eBridgeDAQ.Protocol[0].TrialNumbers + 200);  //Data offset = Byte size of Header +Descriptors 
                TraceWriter.Write((int)eBridgeDAQ.Protocol[0].TrialNumbers);      // Number of Traces 
                TraceWriter.Write((int)eBridgeDAQ.Protocol[0].TrialPeriod);       // Trial period (mS)
                TraceWriter.Write((int)eBridgeDAQ.Protocol[0].RecordingTime);        // Recording time (mS)
                int RecordingGaintemp = 1;
                TraceWriter.Write(eBridgeDAQ.StimulatorCurrent);    // Stimulation Amplitude (uA)
                TraceWriter.Write((int)0);    // Stimulation Duration  (uS)
                TraceWriter.Write((int)RecordingGaintemp);        //Recording Gain
                // For example, 10000 Hz is written as 10 samples per millisecond.
                TraceWriter.Write((int)eBridgeDAQ.eBridgeProperties.sampleRate / 1000);  //SampleRate in CurrentVersion
                for (int i = 0; i < RecordingGaintemp; i++)
                {
                    TraceWriter.Write((int)eBridgeDAQ.eBridgeProperties.hardwareResulotion);
                    TraceWriter.Write((int)eBridgeDAQ.eBridgeProperties.hardwareRange);
                    TraceWriter.Write((double)eBridgeDAQ.eBridgeProperties.hardwareGain);
                    TraceWriter.Write((int)(1));
                }
                TraceFile.Position = 200;

                for (int i = 0; i < eBridgeDAQ.Protocol[0].TrialNumbers; i++) TraceWriter.Write((byte)255);
                eBridgeDAQ.TrialN = 1;

                UInt32 TrialNumbers = eBridgeDAQ.Protocol[0].TrialNumbers;
                int PeriodLength = (int)(eBridgeDAQ.Protocol[0].TrialPeriod * eBridgeDAQ.eBridgeProperties.sampleRate / 1000d);
                int RecordingTime = (int)(eBridgeDAQ.Protocol[0].RecordingTime * eBridgeDAQ.eBridgeProperties.sampleRate / 1000d);
                int str_Ptr = 0;
                TraceLPF = new Filter(3000.0 * eBridgeDAQ.eBridgeProperties.DownSample / (double)eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);
                Filter hpf = new Filter(1.0 * eBridgeDAQ.eBridgeProperties.DownSample / (double)eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);
                while (eBridgeDAQ.SBDAQ1.DaqIsClosed == 0)
                {

                    eBridgeDAQ.SBDAQ1.DecodeFIFO.DecoderReadNext(PanelNumber + 100, 1);
                    double C = eBridgeDAQ.SBDAQ1.DecodeFIFO.DataChannel[SignalChannel, eBridgeDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber + 100]];

                    double D = TraceLPF.OnLineFilter(C);
                    D = hpf.OnLineFilter(D);
                    if (str_Ptr < RecordingTime)
                    {
                        TraceWriter.Write((int)D);
                    }
                    str_Ptr++;
                    if (str_Ptr == PeriodLength)
                    {
                        str_Ptr = 0;
                        eBridgeDAQ.TrialN++;
                        if (eBridgeDAQ.TrialN > TrialNumbers)
                        {
                            eBridgeDAQ.Stop();
                            Console.WriteLine("Experiment is finished.");
                        }
                    }
                }
                TraceWriter.Close();
                TraceFile.Close();
            }
        }

        /// <summary>
        /// Packs the local time into one long with 8 bits per field: hundredths of a second in the
        /// lowest byte, then second, minute, hour, day and month, and the year from bit 48. For
        /// example, 12:34:56.780 puts 78, 56, 34 and 12 in the four lowest bytes.
        /// </summary>
        private long GetTime()
        {
            long Result = (long)DateTime.Now.Millisecond / 10 + (long)DateTime.Now.Second * 256 + (long)DateTime.Now.Minute * 256 * 256 + (long)DateTime.Now.Hour * 256 * 256 * 256 + (long)DateTime.Now.Day * 256 * 256 * 256 * 256 + (long)DateTime.Now.Month * 256 * 256 * 256 * 256 * 256 + (long)DateTime.Now.Year * 256 * 256 * 256 * 256 * 256 * 256;
            return Result;
        }

        /// <summary>
        /// Sends one label per signal describing how its mixer combines channels. Each channel is
        /// written as a sign, a marker from its DC setting ('@' for 2, '$' for 1, '~' otherwise),
        /// "Ch" with a 1-based number, and '#'. For example, channel 0 added and channel 1
        /// subtracted, both with DC 0, give "~Ch1#-~Ch2#".
        /// </summary>
        private void MultiViewHandler()
        {
            VStep = (double)Height2 / (double)NumberofSignals;
            JObject root = new JObject();
            root.Add("msgtype", "scopechannels");
            root.Add("panelid", this.PanelNumber);
            var data = new JArray();
            for (int i = 0; i < NumberofSignals; i++)
            {
                string ChannelText = "";
                if (DataMixer1.Length != 0)

                {
                    string Sign1 = "";
                    for (int i1 = 0; i1 < DataMixer1[i].Channel.Length; i1++)
                    {
                        if (DataMixer1[i].Sign[i1] == 1)
                        {
                            // The first positive channel gets no sign and later positive channels
                            // get "+", while a negative channel always gets "-".
                            if (i1 != 0) Sign1 = "+";
                            else Sign1 = "";
                        }
                        else
                            Sign1 = "-";
                        string DS = "Ch" + (DataMixer1[i].Channel[i1] + 1).ToString();

                        if (eBridgeDAQ.eBridgeProperties.DC[DataMixer1[i].Channel[i1]] == 2) ChannelText = ChannelText + Sign1 + "@" + DS + "#";
                        else if (eBridgeDAQ.eBridgeProperties.DC[DataMixer1[i].Channel[i1]] == 1) ChannelText = ChannelText + Sign1 + "$" + DS + "#";
                        else ChannelText = ChannelText + Sign1 + "~" + DS + "#";
                    }

                    data.Add(ChannelText);

                }
            }
            root.Add("data", data);
            SendStringToClient(JsonConvert.SerializeObject(root));
        }

        /**
        * function for get messages from client
        */
        public override void ClientPanelRequest(JObject json)
        {
            // Unknown message types are ignored. "get analyze data", "print" and
            // "printcurrentpage" read channelsData or the print queue, which "start analyze" and
            // "addpageforprint" fill.
            string msgtype = (string)json.GetValue("msgtype");
            switch (msgtype)
            {
                case "start analyze":
                    StartAnalyze();
                    break;
                case "get analyze data":
                    SendAnalyzeData(json);
                    break;
                case "print":
                    // Reloads the file for printing and then empties the whole print queue.
                    ShowAnalyzeFile(ProcessingCodes.SimulationFileName, "", scopePrintDataIndex, true);
                    scopePrintDataIndex.Clear();
                    break;
                case "addpageforprint":
                    AddPageForPrint(json);
                    break;
                case "removepagefromprint":
                    RemoveFromPrint(json);
                    break;
                case "printcurrentpage":
                    PrintCurrentPage(json);
                    break;
                case "setpixel":
                    SetMonitorPixel(json);
                    break;
            }

        }


        /// <summary>
        /// One named value from the template. Type 1 entries come from Point lines and are listed
        /// in PointersStr, and Type 2 entries come from Var lines or channel names. Value is in
        /// base units after UnitScale, Scale holds the prefix character and Unit the rest of the
        /// unit.
        /// </summary>
        public class VarPoints
        {
            public int Null;
            public int Error;
            public int Type;
            public int Orientaion;
            public string Text;
            public double Value = 0;
            public string Name = "";
            public string Unit = "";
            public string Scale = "";
        }
        public class ScopeAnalyzeData
        {
            public List<string> data { get; set; }
        }
        /// <summary>
        /// One printed page. StartIndex is inclusive and EndIndex exclusive, both counted in blocks
        /// of 50 samples of channelsData.
        /// </summary>
        public class ScopeDataIndex
        {
            public int StartIndex { get; set; }
            public int EndIndex { get; set; }
            public int PageNumber { get; set; }
        }
        #region Task Say Progress With Javascript
        /// <summary>
        /// Sends a slice of channelsData and the result texts. The range is clamped into 0..length,
        /// and an end before the start becomes the start. For example, a start past the data length
        /// gives an empty payload. The binary packet holds 4 bytes of panel number, then each
        /// channel's slice as back-to-back 2-byte values, so 2 channels and 100 samples give 404
        /// bytes.
        /// </summary>
        private void SendAnalyzeData(JObject json)
        {
            int startIndex = int.Parse(json.GetValue("startIndex").ToString());
            int endIndex = int.Parse(json.GetValue("endIndex").ToString());
            if (endIndex > channelsData[0].Count())
            {
                endIndex = channelsData[0].Count();
            }
            if (startIndex < 0)
            {
                startIndex = 0;
            }
            if (endIndex < startIndex)
            {
                endIndex = startIndex;
            }
            var buffer = new byte[channelsData.Count() * (endIndex - startIndex) * sizeof(short) + 4];
            Array.Copy(BitConverter.GetBytes(PanelNumber), 0, buffer, 0, 4);
            var chLength = endIndex - startIndex;
            var byteArray = new byte[2];
            for (int i = 0; i < channelsData.Count(); i++)
            {
                var chBufIndex = i * chLength * sizeof(short) + 4;
                
                for (int j = startIndex; j < endIndex; j++)
                {
                    Array.Copy(BitConverter.GetBytes(channelsData[i][j]), 0, buffer, chBufIndex + ((j - startIndex) * 2), 2);
                }

            }
            SendBinaryToClient(buffer, ProcessingCodes.SendTypes.updateScopeAnalyze);

            // The text reply lists the file name first, followed by every non-empty result line.
            var data = new JArray();
            data.Add((string)ProcessingCodes.SimulationFileName);
            var FileInfo = ResultText.Where(r => !String.IsNullOrEmpty(r)).ToList();
            for (int i1 = 0; i1 < FileInfo.Count; i1++)
            {
                data.Add(FileInfo[i1]);
            }

            var json1 = new JObject();
            json1.Add("msgtype", "scoperesulttext");
            json1.Add("panelID", PanelNumber);

            json1.Add("data", data);
            SendStringToClient(JsonConvert.SerializeObject(json1));
        }
        /// <summary>
        /// Only stored here; ShowAnalyzeFile uses it for the vertical scale at the next load.
        /// </summary>
        private void SetMonitorPixel(JObject json)
        {
            pixelPerMilimeter = double.Parse(json.GetValue("pixelPerMilimeter").ToString());
        }
        /// <summary>
        /// Prints only the page at the given queue position, then removes it from the queue. A
        /// position past the end gives an empty page list, and RemoveAt then throws.
        /// </summary>
        private void PrintCurrentPage(JObject json)
        {
            var index = int.Parse(json.GetValue("index").ToString());
            ShowAnalyzeFile(ProcessingCodes.SimulationFileName, "", scopePrintDataIndex.Skip(index).Take(1).ToList(), true);

            scopePrintDataIndex.RemoveAt(index);
        }

        private void RemoveFromPrint(JObject json)
        {
            var index = int.Parse(json.GetValue("index").ToString());
            scopePrintDataIndex.RemoveAt(index);
        }
        /// <summary>
        /// Appends a page without checking its indices against channelsData.
        /// </summary>
        private void AddPageForPrint(JObject json)
        {
            scopePrintDataIndex.Add(new ScopeDataIndex
            {
                StartIndex = int.Parse(json.GetValue("startIndex").ToString()),
                EndIndex = int.Parse(json.GetValue("endIndex").ToString()),
                PageNumber = int.Parse(json.GetValue("pageNumber").ToString())
            });
        }
        /// <summary>
        /// Clears the print queue and loads the simulation file. The "analyzeData sent" reply goes
        /// out even when the file fails to open.
        /// </summary>
        private void StartAnalyze()
        {
            scopePrintDataIndex.Clear();
            ShowAnalyzeFile(ProcessingCodes.SimulationFileName, "", null);
            var reply = new JObject();
            reply.Add("msgtype", "analyzeData sent");
            reply.Add("panelID", PanelNumber);
            var o = reply;
            SendStringToClient(JsonConvert.SerializeObject(o));
        }

        /// <summary>
        /// Loads a file and prepares its display data. Unless Mode is "Filtering", the time origin
        /// is reset and artifact removal is turned off before the buffers are built. The buffers
        /// then go through the same pointer, averaging and analysis steps as the FILE setting, are
        /// converted to short drawing units in channelsData, and the client is told the resulting
        /// sizes.
        /// </summary>
        public void ShowAnalyzeFile(string Name, string Mode, List<ScopeDataIndex> scopePrintDataIndex, bool isPrint = false)

        {

            FileName = Name;
            if (FileDecoder1.Open(FileName, ref RawDataBuffer, ref DataLable, HPFCutoff, LPFCutoff, this, ref AnalyzeChannels) != -1)
            {
                deviceDatabase.Read(0);
                if (Mode != "Filtering")
                {
                    DisplayProperties1.InitTime_sample = 0;
                    Artifact = "Remove Off";

                    SettingTable1.ChangeValue("Artifact", Artifact);
                }

                SelectedTrial = DataStream + ":All";
                // Each stored short equals the sample in volts divided by the V/D setting, times
                // pixelPerMilimeter. For example, VoltageScale 1e-6, 25 pixels per millimeter and
                // V/D 1e-4 give a divisor of 4, so 400 counts become 100.
                VerticalScale0 = 1 / (pixelPerMilimeter * FileDecoder1.VoltageScale);
                HorizentalScale0 = FileDecoder1.SampleRate / 25f;
                SettingTable1.ChangeDefaultValues("DataStream", FileDecoder1.TrialNumbersStr + ",Custom", false);
                LoadTemplatePointers(AnalyzeMode);
                SettingTable1.ChangeDefaultValues("Pointers", PointersStr);
                MultiBufferGeneration();
                for (int j = 0; j < MultiDataBuffer.Length; j++)
                {
                    LoadTemplate(MultiDataBuffer[j], AnalyzeMode);
                }

                int DataCount = MultiDataBuffer.Length;
                int DataLength = MultiDataBuffer[0].Length;


                try
                {
                    channelsData = new short[DataCount][];

                    var scaller = DisplayProperties1.VerticalScale * VerticalScale0;
                    for (int i = 0; i < DataCount; i++)
                    {
                        channelsData[i] = new short[DataLength];
                        for (int j = 0; j < DataLength; j++)
                        {
                            channelsData[i][j] = (short)(MultiDataBuffer[i][j] / scaller);
                        }
                    }

                    //send analysis infos
                    var json = new JObject();
                    json.Add("msgtype", "scopeanalyzeinfos");
                    // "analyzedatalength" is the channel count times the samples per channel.
                    json.Add("analyzedatalength", channelsData.Length * DataLength);
                    json.Add("channelcount", channelsData.Length);
                    json.Add("channeldatalength", channelsData[0].Count());
                    json.Add("panelID", PanelNumber);

                    var o = json;
                    SendStringToClient(JsonConvert.SerializeObject(o));
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Draws one queued page: traces from channelsData in 50-sample blocks, a tick scale,
        /// channel names, and a header with page, user, date, sensitivity and filter. Drawing
        /// errors on single lines are only written to the debug output.
        /// </summary>
        private void Print(PrintPageEventArgs args, int nn, int dataStream, double[] Signal, double[] YLocation, short[][] channelsData, int p, int channelCount, string[] channels, int horizontalScale, int extraSteps)
        {
            DisplayProperties1.CurrentTime = scopePrintDataIndex[p].StartIndex * 50;
            Pen p2 = new Pen(Color.Gray, 1);
            // For example, a totalLength of 1000 gives 10-unit segments, and the trace area starts
            // 1110 units left of Width.
            int SegmentWidth = totalLength / 100;
            int StartPoint = Width - totalLength - (SegmentWidth * 11);
            int EndPoint = StartPoint + totalLength;

            for (int i = 0; i < dataStream; i++)
            {
                maximumValue[i] = -999999;
                minimumValue[i] = 999999;
            }
            for (int p1 = scopePrintDataIndex[p].StartIndex; p1 < scopePrintDataIndex[p].EndIndex; p1++)
            {
                int horizontalScale1 = horizontalScale;
                // extraSteps spreads leftover width over the first blocks. Each of the first
                // |extraSteps| blocks uses horizontalScale plus the sign of extraSteps, so 3 gives
                // three blocks at horizontalScale + 1.
                if (extraSteps != 0)
                {
                    horizontalScale1 = horizontalScale + (extraSteps / Math.Abs(extraSteps));
                    if (extraSteps > 0) extraSteps--;
                    else extraSteps++;
                }
                for (int i = 0; i < 50; i++)
                {
                    int x = (int)(DisplayProperties1.CurrentTime / (double)horizontalScale1) + StartPoint;
                    int xx = (int)((DisplayProperties1.CurrentTime + 1) / (double)horizontalScale1) + StartPoint;
                    nn++;
                    for (int j = 0; j < dataStream; j++)
                    {
                        // Each point is the channel's row position plus its sample, clamped to the
                        // page area, and the per-channel minimum and maximum since the last drawn
                        // column are updated.
                        Signal[j] = YLocation[j] + channelsData[j][i + (p1 * 50)];

                        if (Signal[j] < heightOffset)
                        {
                            Signal[j] = heightOffset;
                        }
                        if (Signal[j] > Height + heightOffset)
                        {
                            Signal[j] = Height + heightOffset;
                        }
                        if (Signal[j] > maximumValue[j])
                        {
                            maximumValue[j] = Signal[j];
                        }
                        if (Signal[j] < minimumValue[j])
                        {
                            minimumValue[j] = Signal[j];
                        }

                    }

                    // A segment is drawn only when the sample reaches a new column inside Width. A
                    // vertical line from the column's minimum to its maximum keeps several samples
                    // that fall on the same column visible.
                    if (xx > x)
                    {
                        if (xx < Width)
                        {
                            for (int g = 0; g < dataStream; g++)
                            {
                                // At the first column the previous point is set to the current
                                // one, so no line is drawn in from an earlier page.
                                if (x == (int)StartPoint) LastSignal[g] = Signal[g];
                                try
                                {
                                    args.Graphics.DrawLine(Pens.Black, x, (float)LastSignal[g], xx, (float)Signal[g]);
                                }
                                catch (Exception ex)
                                {
                                    Debug.WriteLine(ex);
                                }

                                LastSignal[g] = Signal[g];

                                if (nn > 0)
                                {
                                    try
                                    {
                                        args.Graphics.DrawLine(Pens.Black, x, (int)maximumValue[g], x, (int)minimumValue[g]);
                                    }
                                    catch (Exception ex)
                                    {
                                        Debug.WriteLine(ex);
                                    }
                                    maximumValue[g] = -999999;
                                    minimumValue[g] = 999999;
                                }


                            }
                            nn = 0;
                        }
                    }
                    DisplayProperties1.CurrentTime++;
                }
            }

            Font font = new Font("Arial", 12);
            SolidBrush brush = new SolidBrush(Color.Red);

            for (int i = 0; i < channels.Length; i++)
            {
                args.Graphics.DrawString(channels[i], font, brush, StartPoint - 15 * channels[i].Length, (float)YLocation[i] - 10);
            }


            for (int i = StartPoint; i <= EndPoint; i += SegmentWidth)
            {
                int lineHeight = 10;
                int lineWidth = 1;
                int textOffset = 10;
                // Every tenth segment gets a tall, thick tick, and every second segment gets a
                // dashed vertical grid line with 10-unit gaps.
                if ((i - StartPoint) % (SegmentWidth * 10) == 0)
                {
                    lineHeight = 30;
                    lineWidth = 5;
                }
                args.Graphics.DrawLine(p2, i, heightOffset, i, heightOffset + lineHeight);

                if ((i - StartPoint) % (SegmentWidth * 2) == 0)
                {
                    for (int j = lineHeight + textOffset + heightOffset; j < Height + heightOffset; j += lineWidth + textOffset)
                    {
                        args.Graphics.DrawLine(p2, i, j, i, j + lineWidth);
                    }
                }
            }
            // The middle label is half of speed in integer arithmetic, so a speed of 10 gives "5S"
            // and 5 gives "2S". The end label shows speed itself.
            args.Graphics.DrawString((speed * 5 / 10).ToString() + "S", font, brush, (EndPoint - StartPoint) / 2 - 11 + StartPoint, Height + heightOffset + 10);
            args.Graphics.DrawString(speed.ToString(), font, brush, EndPoint - 15, Height + heightOffset + 10);


            args.Graphics.DrawLine(Pens.Black, StartPoint, heightOffset, EndPoint, heightOffset);
            args.Graphics.DrawLine(Pens.Black, StartPoint, Height + heightOffset, EndPoint, Height + heightOffset);

            //print info
            Width = Width - (StartPoint * 3);

            // The header text is placed relative to Width after it was reduced by three times
            // StartPoint.
            args.Graphics.DrawString("Page: " + scopePrintDataIndex[p].PageNumber.ToString(), font, brush, Width, 10);
            args.Graphics.DrawString("ID: " + FilesUtility.Get4DigitsNumber(Basic.userID), font, brush, Width - 150, 10);
            args.Graphics.DrawString("Name: " + userDatabase.DBRecord.LastName.Trim() + " " + userDatabase.DBRecord.FirstName.Trim(), font, brush, Width - 150, 25);
            var x1 = reportDatabase.ShowDateTime(reportDatabase.DBRecord.Date).Split(' ');
            args.Graphics.DrawString("Date: " + x1[0], font, brush, Width - 330, 10);
            args.Graphics.DrawString("          " + x1[2], font, brush, Width - 330, 25);

            //sensitivity
            args.Graphics.DrawString("SENS:", font, brush, StartPoint - 45, 10);
            // The sensitivity text is the current V/D setting followed by "v/mm".
            args.Graphics.DrawString(SettingTable1.VariablePoint.FirstOrDefault(a => a.Name.ToLower() == "v/d").ValueString + "v/mm", font, brush, StartPoint - 45, 25);

            //printerGrid
            args.Graphics.DrawLine(Pens.Black, StartPoint - 50, 10 + printerGrid / 2, StartPoint - 60, 10 + printerGrid / 2);
            // The calibration mark spans from half of printerGrid to printerGrid, and its label
            // shows speed × 10 followed by "uv".
            args.Graphics.DrawLine(Pens.Black, StartPoint - 55, 10 + printerGrid / 2, StartPoint - 55, 10 + printerGrid);
            args.Graphics.DrawLine(Pens.Black, StartPoint - 50, 10 + printerGrid, StartPoint - 60, 10 + printerGrid);
            args.Graphics.DrawString((speed*10).ToString() + "uv", font, brush, StartPoint - 42, 9 + ((printerGrid - 10) / 2) + printerGrid / 4);


            //filter
            args.Graphics.DrawString("[HPF: " + SettingTable1.VariablePoint.FirstOrDefault(v => v.Name.ToLower() == "hpf").ValueString + "]", font, brush, (StartPoint + 150), 10);
        }

        public override void SendCommand(SettingTable.SettingVariable settingVariable)
        {
            // Pattern values are turned into channel strings before the base class sends the
            // setting.
            if (settingVariable.Name.ToLower() == "pattern")
            {
                settingVariable.ValueString = PatternToChannel(settingVariable.ValueString);
            }

            base.SendCommand(settingVariable);
        }
    }

    #endregion
}
