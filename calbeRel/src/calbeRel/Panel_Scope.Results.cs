/*
 * Turns one channel's sample buffer into result rows and chart annotations, then renders the rows.
 * LoadTemplate chooses a path from the AnalyzeMode field. "Bands" and "Avg" fill ResultText per
 * event window, or for the whole buffer when there are no events, and then call DrawResult. Any
 * other mode runs the expression lines of Content, which update VarPoint values, append ResultText
 * rows and queue lines and labels in DrawLineList2 and DrawStringList2. ResultNumber is the shared
 * write cursor for ResultText and ShowResult, so each analysis pass resets it to 0 before writing.
 * DrawResult sends the rows to a named text panel or to ResultGraph, then draws the queued
 * annotations on Graph2.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using MathNet.Numerics.Statistics;
using Color = System.Drawing.Color;
using MathNet.Numerics;
using System.Configuration;
using System.Net.NetworkInformation;
using MathNet.Numerics.LinearAlgebra.Factorization;
using System.Net.Configuration;

namespace calbeRel
{
    public partial class Panel_Scope : SBPanel
    {
        /// <summary>
        /// Variable table used by the expression path: each entry has a Name, a Value and a Type.
        /// Loops here read only the first MemoryAllocationNumber entries, but MemoryPosition
        /// searches the whole array.
        /// </summary>
        public VarPoints[] VarPoint = new VarPoints[0];
        /// <summary>
        /// Counts the annotations drawn in one expression pass. It picks the colour from
        /// LineSettings1.ColorList and shifts each label up 20 px: the third marker (value 2) gets
        /// its label at Height2 - 70.
        /// </summary>
        int CurrentDrawNumber = 0;
        DrawLineList[] DrawLineList1 = new DrawLineList[0];
        DrawStringList[] DrawStringList1 = new DrawStringList[0];

        /// <summary>
        /// Annotations queued by the expression path. They are rebuilt from empty on each pass,
        /// grown one slot per item, and drawn at the end of DrawResult.
        /// </summary>
        DrawLineList[] DrawLineList2 = new DrawLineList[0];
        DrawStringList[] DrawStringList2 = new DrawStringList[0];
        /// <summary>
        /// Fixed 2000 slots indexed by ResultNumber in SetResult, so ResultNumber must stay below
        /// 2000 while rows are added.
        /// </summary>
        public ShowResults[] ShowResult = new ShowResults[2000];
        
        int[][] MultiDataBuffer = new int[0][];
        double[][] SpecialSignalBuffer = new double[0][];
        string PointersStr="Locked";
        /// <summary>
        /// Number of VarPoint entries the expression path treats as live; it must not exceed
        /// VarPoint.Length.
        /// </summary>
        int MemoryAllocationNumber=0;
        public double[] VScale = new double[4];
        public double ScaledThresh0 = -8000000;
        public double ScaledThresh1 = 8000000;

        public string SelectedBands = "Delta";
        bool CheckChannel=false;
        public string SelectedTrial = "Ch1:All,Custom";
        public string SelectedPoint = "Locked";
        int TrimedDataLength = 0;
        string DateTime1 = "";
        double WindowSize = 0;
        int SelectedPanel = -1;
        string VarType = "Value";
        #region FileSetting 檔案播放設定===================================
        /// <summary>
        /// Supplies the event list, SampleRate and VoltageScale that the analysis uses to turn
        /// sample indices into seconds and raw samples into voltages.
        /// </summary>
        FileDecoder FileDecoder1 = new FileDecoder();
        double HorizentalScale0 = 1;
        #endregion

        #region Flusher Setting|闪光刺激Flusher闪光刺激相关设置+++++++++++++++++++++++++++++++++
        int FlasherInterval_Sample = 0;
        int FlasherInterval_Pixel = 0;
        int XFlashStart = 0;
        int CurrentEvent = -1;
        bool IsPageReNewed = false;
        #endregion======================================================================
        public int[] AnalyzeChannels= new int[100];
        string InvalidChannel="";

        int LogCnt = 0;
        string ClipBoardStr = "";
        Color Color3=Color.White;
        public int PrintPageNumber = 0;
        public int RefreshCounter = 0;
        public int LastSignal = 0;
        double[] Rpeak = new double[2];
        /// <summary>
        /// Starts at -2^31, the lowest 32-bit int value, so any int sample compares as greater.
        /// </summary>
        double PeakValue =- Math.Pow(2,31);
        double[] CrossOverTime = new double[2];
        int AvgCnt = 0;
        double AvgValue = 0;
        public int SelectedEditTool=-1;
        bool StartAvg = false;
        #region WebCam web cam相关设置++++++++++++++++++++==================================
        Bitmap[] MultiBitmap = new Bitmap[32];
        Bitmap[] MultiBitmap2 = new Bitmap[32];
        Graphics[] MultiGraph = new Graphics[32];
        Image[] MultiAnim = new Image[32];
        #endregion =========================================================
        int ViewType = 0;
        #region Audio1 音频相关设置+++++++++++++++++++++++=======================================
        string PatientName="";
        #endregion =======================================================

        int[] InvisibleChannel = new int[130];
        int ChannelVisiblityIdx = -1;

        System.Windows.Forms.ContextMenuStrip Menu = new System.Windows.Forms.ContextMenuStrip();
        /// <summary>
        /// Event positions in samples, paired with FileDecoder1.Event1: the start at index kk and
        /// the stop at kk + 1. With 10 slots, at most five start/stop pairs fit.
        /// </summary>
        public double[] localEventTimes_sample = new double[10];
        /// <summary>
        /// DataBuf is the channel's raw integer samples. Every result row goes into ResultText at
        /// ResultNumber, which starts again from 0 on each call.
        /// </summary>
        public void LoadTemplate(int[] DataBuf)
        {
            // A ResultTextName of "None" turns off all analysis output, including annotation
            // queuing.
            if (ResultTextName != "None")
            {
                ResultNumber = 0;
                if (AnalyzeMode == "Bands")
                {
                    // MultiSelectBand is a comma list. Each item is either one band name or "A/B",
                    // which asks for the ratio of two bands.
                    string[] band1 = MultiSelectBand.Split(',');
                    if (FileDecoder1.IsEventPresent)
                    {
                        string str="";
                        // Event1 is walked in start/stop pairs. A pair is skipped when either
                        // entry is null, so only complete windows give rows.
                        for(int kk=0;kk<FileDecoder1.Event1.Length;kk+=2)
                        if (FileDecoder1.Event1[kk]!=null && FileDecoder1.Event1[kk+1] != null)
                        {
                            // Header row such as "Name:1.5-3.2s": sample positions divided by
                            // SampleRate and rounded to 0.1 s, e.g. 1500 and 3200 at 1000 Hz.
                            ResultText[ResultNumber] = FileDecoder1.Event1[kk].EventName + ":" + Convert.ToString(Math.Round(localEventTimes_sample[kk] / FileDecoder1.SampleRate, 1))
                                + "-" + Convert.ToString(Math.Round(localEventTimes_sample[kk + 1] / FileDecoder1.SampleRate, 1)) + "s";
                            ResultNumber++;

                            // One row per band item. The label ends with "\r\n", which DrawResult
                            // reads as "start a new display row", and the value is appended after
                            // it.
                            for (int cnt = 0; cnt < band1.Length; cnt++)
                            {
                                ResultText[ResultNumber] = band1[cnt] + ":µv\r\n";
                                string[] temp = band1[cnt].Split('/');
                                Double[] value = new Double[temp.Length];
                                for (int jj = 0; jj < temp.Length; jj++)
                                {
                                    // BandProcess sets the StartBand/StopBand fields that the next
                                    // AnalyzeFFT call reads, so it must run right before each FFT.
                                    BandProcess(temp[jj]);
                                    if (FileDecoder1.Event1[kk+1] != null)
                                    {
                                        // The window stop is capped at the buffer end: a stop of
                                        // 12000 samples on a 10000-sample buffer analyses up to
                                        // 10000.
                                        if (localEventTimes_sample[kk + 1]<=DataBuf.Length)
                                        {
                                            value[jj] = AnalyzeFFT(DataBuf, StartBand, StopBand, (int)localEventTimes_sample[kk], (int)localEventTimes_sample[kk + 1]);
                                        }
                                        else
                                        {
                                            value[jj] = AnalyzeFFT(DataBuf, StartBand, StopBand, (int)localEventTimes_sample[kk], DataBuf.Length);
                                        }
                                    }
                                    else
                                    {
                                        value[jj] = AnalyzeFFT(DataBuf, StartBand, StopBand, (int)localEventTimes_sample[kk], DataBuf.Length);
                                    }
                                }
                                // For "A/B" the row gets value[0] / value[1] rounded to two
                                // places, e.g. 12.0 / 4.0 gives "3". For a single band,
                                // UnitFormat's output has "µv" removed because the label already
                                // carries the unit.
                                if (temp.Length > 1)
                                {
                                    str = Convert.ToString(Math.Round(value[0] / value[1], 2));
                                }
                                else
                                {
                                    str=UnitFormat(value[0], "###µv");
                                    str = str.Replace("µv", "");
                                }
                                ResultText[ResultNumber] += str;
                                ResultNumber++;
                            }
                        }
                    }
                    else
                    {
                        // Without events, each band item is computed over the whole buffer, with
                        // FFTtime as the length argument.
                        for (int jj = 0; jj < band1.Length; jj++)
                        {
                            string result = "";
                            ResultText[ResultNumber] = band1[jj] + ":(µv)\r\n";

                            string[] temp = band1[jj].Split('/');
                            if (temp.Length > 1)
                            {
                                // Each BandProcess call overwrites the band fields, so each
                                // AnalyzeFFT must follow its own BandProcess. Swapping the order
                                // would compute both values for the same band.
                                BandProcess(temp[0]);

                                Double value1 = AnalyzeFFT(DataBuf, StartBand, StopBand, (int)FFTtime);
                                BandProcess(temp[1]);

                                Double value2 = AnalyzeFFT(DataBuf, StartBand, StopBand, (int)FFTtime);
                                result = Convert.ToString(Math.Round(value1 / value2, 2));
                            }
                            else
                            {
                                BandProcess(band1[jj]);
                                result = UnitFormat(AnalyzeFFT(DataBuf, StartBand, StopBand, (int)FFTtime), "###µv");
                                result=result.Replace("µv","");
                            }
                            ResultText[ResultNumber] += result;
                            ResultNumber++;
                        }
                    }
                    DrawResult();
                }
                else if (AnalyzeMode == "Avg")
                {
                    ResultNumber = 0;
                    if (FileDecoder1.IsEventPresent)
                    {
                        for (int kk = 0; kk < FileDecoder1.Event1.Length; kk+=2)
                        if (FileDecoder1.Event1[kk]!=null && FileDecoder1.Event1[kk+1]!=null)
                        {
                            ResultText[ResultNumber] = FileDecoder1.Event1[kk].EventName+":"+ Convert.ToString(Math.Round(localEventTimes_sample[kk] / FileDecoder1.SampleRate,1))
                                +"-"+ Convert.ToString(Math.Round(localEventTimes_sample[kk+1] / FileDecoder1.SampleRate,1))+"s";
                            ResultNumber++;
                            ResultText[ResultNumber] = "Average:";
                            ResultNumber++;
                            // The third GetAnalyzeResult argument is an end position. It defaults
                            // to the buffer length and is replaced by the event's stop sample,
                            // which, unlike the Bands path, is not capped at DataBuf.Length.
                            int datalength = DataBuf.Length;
                            if (FileDecoder1.Event1[kk + 1] != null)
                            {
                                datalength=(int)localEventTimes_sample[kk+1];
                            }
                            GetAnalyzeResult(DataBuf, (int)localEventTimes_sample[kk], datalength);
                        }
                    }
                    else
                    {
                        ResultText[ResultNumber] = "Average:";
                        ResultNumber++;
                        GetAnalyzeResult(DataBuf, 0, DataBuf.Length);
                    }
                    DrawResult();

                }
                else
                {
                    // Resets the colour and label-offset counter so the annotations of this pass
                    // start from the first colour.
                    CurrentDrawNumber = 0;
                    {
                        int ii = 0;
                        string[] ch1;
                        string str1;
                        int insertpoint = 0;
                        
                        string[] sep = { "\r\n" };
                        // Each CRLF-separated line of Content is one statement. Only lines between
                        // "Start:<AnalyzeMode>" and "End" are evaluated.
                        string[] temp = Content.Split(sep, StringSplitOptions.None);
                        DrawLineList2 = new DrawLineList[0];
                        DrawStringList2 = new DrawStringList[0];
                        ResultNumber = 0;
                        // Every Type 1 variable gets a solid vertical marker at its Value,
                        // spanning Height2, plus a name label. ColorList needs at least as many
                        // colours as there are such variables.
                        for (ii=0;ii<MemoryAllocationNumber;ii++)
                        {
                            if (VarPoint[ii].Type == 1)
                            {                                
                                int szz = DrawLineList2.Length;
                                Array.Resize(ref DrawLineList2, szz + 1);
                                double Time = VarPoint[ii].Value;
                                DrawLineList2[szz] = new DrawLineList(new Pen(LineSettings1.ColorList[CurrentDrawNumber],1), Time, 0, Time, Height2);

                                szz = DrawStringList2.Length;
                                Array.Resize(ref DrawStringList2, szz + 1);
                                DrawStringList2[szz] = new DrawStringList(VarPoint[ii].Name, new Font("Times New Roman", 10), new SolidBrush(LineSettings1.ColorList[CurrentDrawNumber]), Time,Height2-30-CurrentDrawNumber*20);                                
                                CurrentDrawNumber++;
                            }
                        }

                        // Lines are handled in order, so a variable assigned on one line is
                        // visible to the expressions on later lines.
                        for (ii = 0; ii<temp.Length; ii++)
                        {
                            str1 = temp[ii].Trim();
                            if (str1.Contains(":"))
                            {
                                ch1 = str1.Split(':');
                                // Split(':') splits at every colon and only parts 0 and 1 are
                                // used. "Peak:DataMax(0.1,0.2)" assigns the result to Peak, and a
                                // "Start" line switches evaluation on only when its mode equals
                                // AnalyzeMode.
                                if (ch1[0] == "Start")
                                {
                                    if (ch1.Length > 1)
                                        if (AnalyzeMode == ch1[1])
                                        {
                                            insertpoint = 1;
                                        }
                                }
                                else if (ch1[0] == "End")
                                {
                                    insertpoint = 0;
                                }
                            }
                            else
                            {
                                // A line without a colon becomes an expression with an empty
                                // target, evaluated only for its side effects such as Print or
                                // DrawLine.
                                ch1 = new string[2];
                                ch1[0] = "";
                                ch1[1] = str1;
                            }
                            // Keyword lines (Start, End, Point, Var, DataStream, Define) and empty
                            // expressions are never evaluated.
                            if (insertpoint == 1 && ch1[1] != "" && ch1[0] != "End" && ch1[0] != "Start" && ch1[0] != "Point" && ch1[0] != "Var" && ch1[0] != "DataStream" && ch1[0] != "Define")
                            {
                                // A new Evaluant.Calculator expression is built per line. The
                                // handler below supplies the custom functions, and time arguments
                                // pass through TimeToSampleNumber to become sample indices into
                                // DataBuf.
                                Expression1 = new Evaluant.Calculator.Expression(ch1[1]);
                                Expression1.EvaluateFunction += delegate (string name, Evaluant.Calculator.FunctionArgs args)
                                {
                                    if (name == "DataAUC")
                                    {
                                        args.Result = AreaUnderCurve(DataBuf, TimeToSampleNumber(args.Parameters[0]), TimeToSampleNumber(args.Parameters[1]));
                                    }
                                    else if(name== "RatRRI")
                                    {
                                        // RatRRI returns 0 to the expression. Its real output is
                                        // the interval list, written one value per line to
                                        // FileName + "-RRInterval.txt", and File.CreateText
                                        // replaces any existing file of that name.
                                        int[] HR=RatRRI(DataBuf);
                                        args.Result = 0;
                                        using (StreamWriter sw0 = File.CreateText(FileName+"-RRInterval.txt"))
                                        {
                                            for (int k = 0; k < HR.Length; k++) sw0.WriteLine(Convert.ToString(HR[k]));
                                        }

                                    }
                                    else if (name == "DataEnergy")
                                    {
                                        args.Result = Energy(DataBuf, TimeToSampleNumber(args.Parameters[0]), TimeToSampleNumber(args.Parameters[1]));
                                    }
                                    else if (name == "DataSlope")
                                    {
                                        args.Result = Slope(DataBuf, TimeToSampleNumber(args.Parameters[0]), TimeToSampleNumber(args.Parameters[1]));
                                    }
                                    else if (name == "DataSlope1090")
                                    {
                                        args.Result = TenNinetySlope(DataBuf, TimeToSampleNumber(args.Parameters[0]), TimeToSampleNumber(args.Parameters[1]));
                                    }
                                    else if (name == "DataMax")
                                    {
                                        args.Result = DataMax(DataBuf, TimeToSampleNumber(args.Parameters[0]), TimeToSampleNumber(args.Parameters[1]));
                                    }
                                    else if (name == "DataMin")
                                    {
                                        args.Result = DataMin(DataBuf, TimeToSampleNumber(args.Parameters[0]), TimeToSampleNumber(args.Parameters[1]));
                                    }
                                    else if (name == "DataAmp")
                                    {
                                        // DataAmp reads one sample at the given time and scales it
                                        // by VoltageScale.
                                        args.Result = FileDecoder1.VoltageScale * DataBuf[TimeToSampleNumber(args.Parameters[0])];
                                    }
                                    else if (name == "DataBand")
                                    {
                                        // DataBand takes two, one, three or four arguments:
                                        // (startHz, stopHz), (bandName), (fftLength, sampleRate,
                                        // bandName), or (startSec, stopSec, startHz, stopHz).
                                        if (args.Parameters.Length == 2)
                                        {
                                            double start1 = Convert.ToDouble(args.Parameters[0]);
                                            double stop1 = Convert.ToDouble(args.Parameters[1]);
                                            int FFTLen = 10;
                                            args.Result = AnalyzeFFT(DataBuf, start1, stop1,FFTLen);
                                        }
                                        else if (args.Parameters.Length == 1)
                                        {
                                            string band1 = args.Parameters[0] as string;
                                            int FFTLen1 = 10;
                                            // When BandProcess does not return 0, args.Result is
                                            // left unset for this call.
                                            if (BandProcess(band1) == 0)
                                                args.Result = AnalyzeFFT(DataBuf, StartBand, StopBand,FFTLen1);
                                        }
                                        else if (args.Parameters.Length==3)
                                        {
                                            // The three-argument form passes its own FFT length
                                            // and sample rate instead of the defaults.
                                            int FFTLen = Convert.ToInt32(args.Parameters[0]);
                                            int SampleRate1 = Convert.ToInt32(args.Parameters[1]);
                                            string band1 = args.Parameters[2] as string;

                                            if (BandProcess(band1) == 0)
                                                args.Result = AnalyzeFFT(DataBuf, StartBand, StopBand,FFTLen,SampleRate1);
                                        }
                                        else if (args.Parameters.Length == 4)
                                        {
                                            // Times in seconds become sample indices: 0.5 s at
                                            // 1000 Hz gives 500. The frequencies go through
                                            // Convert.ToInt32, so fractional limits are rounded.
                                            int sta = (int)(FileDecoder1.SampleRate * Convert.ToDouble(args.Parameters[0]));
                                            int stp = (int)(FileDecoder1.SampleRate * Convert.ToDouble(args.Parameters[1]));
                                            double StartFreq = Convert.ToInt32(args.Parameters[2]);
                                            double StopFreq = Convert.ToInt32(args.Parameters[3]);
                                            args.Result = AnalyzeFFT(DataBuf, StartFreq, StopFreq, sta, stp);
                                        }

                                    }
                                    else if (name == "DataStat")
                                    {
                                        string StatType = Convert.ToString(args.Parameters[0]);
                                        args.Result = DataStat(DataBuf, StatType, TimeToSampleNumber(args.Parameters[1]), TimeToSampleNumber(args.Parameters[2]));
                                    }
                                    else if (name == "DataSD")
                                    {
                                        args.Result = DataSD(DataBuf, TimeToSampleNumber(args.Parameters[0]), TimeToSampleNumber(args.Parameters[1]));
                                    }
                                    else if (name == "DataMean")
                                    {
                                        args.Result = DataMean(DataBuf, TimeToSampleNumber(args.Parameters[0]), TimeToSampleNumber(args.Parameters[1]));
                                    }
                                    else if (name == "DataSearch")
                                    {
                                        double DataValue = Convert.ToDouble(args.Parameters[2]);
                                        string SearchDirection = Convert.ToString(args.Parameters[3]);
                                        args.Result = DataSearch(DataBuf, TimeToSampleNumber(args.Parameters[0]), TimeToSampleNumber(args.Parameters[1]), DataValue, SearchDirection);
                                    }
                                    else if (name == "ColorList")
                                    {
                                        // Returns palette entry n packed as R*65536 + G*256 + B,
                                        // e.g. (255,128,0) gives 16744448. An index past the
                                        // palette returns 0. The cast requires the argument to
                                        // arrive as an int.
                                        int ColorNumber = (int)(args.Parameters[0]);
                                        int Value = 0;
                                        if (ColorNumber < LineSettings1.ColorList.Length)
                                        {
                                            Value = 65536 * LineSettings1.ColorList[ColorNumber].R + 256 * LineSettings1.ColorList[ColorNumber].G + LineSettings1.ColorList[ColorNumber].B;
                                        }

                                        args.Result = Value;
                                    }
                                    else if (name == "Color")
                                    {
                                        // Packs three int arguments the same way as ColorList, so
                                        // either result can be given to DrawLine, DrawPoint or
                                        // another colour argument.
                                        int Value = 65536 * (int)(args.Parameters[0]) + 256 * (int)(args.Parameters[1]) + (int)(args.Parameters[2]);
                                        args.Result = Value;
                                    }
                                    else if (name == "DrawLine")
                                    {
                                        if (args.Parameters.Length == 2)
                                        {
                                            float[] pattern = {5,5};
                                            int Value = (int)(args.Parameters[0]);
                                            // Unpacks the colour: division binds before &, so
                                            // 16744448 gives (16744448/65536)&255 = 255,
                                            // (16744448/256)&255 = 128 and 16744448&255 = 0.
                                            Color DrawColor1 = Color.FromArgb(255&Value / 65536, 255 & Value / 256, 255 & Value);
                                            Pen Pen1 = new Pen(DrawColor1, 1);
                                            Pen1.DashPattern = pattern;
                                            string Var3 = Convert.ToString(args.Parameters[1]);
                                            // The two-argument form draws at a named variable's
                                            // stored Value. Its label is offset by the variable's
                                            // table index rather than by CurrentDrawNumber, and an
                                            // unknown name queues nothing.
                                            int pos = MemoryPosition(Var3);
                                            if (pos > -1)
                                            {
                                                double varvalue = VarPoint[pos].Value;
                                                int size1 = DrawLineList2.Length;
                                                Array.Resize(ref DrawLineList2, size1 + 1);
                                                DrawLineList2[size1] = new DrawLineList(Pen1, varvalue, 0, varvalue, Height2-20);

                                                size1 = DrawStringList2.Length;
                                                Array.Resize(ref DrawStringList2, size1 + 1);
                                                DrawStringList2[size1] = new DrawStringList(VarPoint[pos].Name, new Font("Times New Roman", 10), new SolidBrush(DrawColor1), varvalue, Height2 - 30 - pos * 20);
                                            }

                                            args.Result = 0;
                                        }
                                        else if (args.Parameters.Length == 6)
                                        {
                                            // The six-argument form queues a dashed line between
                                            // two explicit points, labels it at the start x with
                                            // the sixth argument, and advances CurrentDrawNumber.
                                            float[] pattern = { 5, 5 };
                                            int Value = (int)(args.Parameters[0]);
                                            Color DrawColor1 = Color.FromArgb(255 & Value / 65536, 255 & Value / 256, 255 & Value);
                                            Pen Pen1 = new Pen(DrawColor1, 1);
                                            Pen1.DashPattern = pattern;
                                            double start1 = Convert.ToDouble(args.Parameters[1]);
                                            double start2 = Convert.ToDouble(args.Parameters[2]);
                                            double stop1 = Convert.ToDouble(args.Parameters[3]);
                                            double stop2 = Convert.ToDouble(args.Parameters[4]);
                                            string Var1 = Convert.ToString(args.Parameters[5]);

                                            int size1 = DrawLineList2.Length;
                                            Array.Resize(ref DrawLineList2, size1 + 1);
                                            DrawLineList2[size1] = new DrawLineList(Pen1, start1, start2, stop1, stop2);

                                            size1 = DrawStringList2.Length;
                                            Array.Resize(ref DrawStringList2, size1 + 1);
                                            DrawStringList2[size1] = new DrawStringList(Var1, new Font("Times New Roman", 10), new SolidBrush(DrawColor1), start1, Height2-30-CurrentDrawNumber*20);
                                            CurrentDrawNumber++;

                                            args.Result = 0;
                                        }
                                        else if (args.Parameters.Length == 5)
                                        {
                                            // The five-argument form queues only the dashed line,
                                            // with no label and no change to CurrentDrawNumber.
                                            float[] pattern = { 5, 5 };
                                            int Value = (int)(args.Parameters[0]);
                                            Color DrawColor1 = Color.FromArgb(255 & Value / 65536, 255 & Value / 256, 255 & Value);
                                            Pen Pen1 = new Pen(DrawColor1, 1);
                                            Pen1.DashPattern = pattern;
                                            double start1 = Convert.ToDouble(args.Parameters[1]);
                                            double start2 = Convert.ToDouble(args.Parameters[2]);
                                            double stop1 = Convert.ToDouble(args.Parameters[3]);
                                            double stop2 = Convert.ToDouble(args.Parameters[4]);

                                            int size1 = DrawLineList2.Length;
                                            Array.Resize(ref DrawLineList2, size1 + 1);
                                            DrawLineList2[size1] = new DrawLineList(Pen1, start1, start2, stop1, stop2);

                                            args.Result = 0;
                                        }
                                    }
                                    else if (name == "DrawPoint")
                                    {
                                        float[] pattern = { 5,5 };
                                        int Value = (int)(args.Parameters[0]);
                                        Color DrawColor1 = Color.FromArgb(255 & Value / 65536, 255 & Value / 256, 255 & Value);
                                        Pen Pen1 = new Pen(DrawColor1, 1);
                                        Pen1.DashPattern = pattern;
                                        string Var4 = Convert.ToString(args.Parameters[1]);
                                        int pos = MemoryPosition(Var4);
                                        if (pos > -1)
                                        {
                                            // Unlike DrawLine, DrawPoint converts the variable's
                                            // time to a pixel x with TimeToXPosition plus 24, and
                                            // its line runs to Height - 20 instead of Height2 -
                                            // 20.
                                            int varvalue = 24 + TimeToXPosition(VarPoint[pos].Value);
                                            int size1 = DrawLineList2.Length;
                                            Array.Resize(ref DrawLineList2, size1 + 1);
                                            DrawLineList2[size1] = new DrawLineList(Pen1, varvalue, 0, varvalue, Height - 20);

                                            size1 = DrawStringList2.Length;
                                            Array.Resize(ref DrawStringList2, size1 + 1);
                                            DrawStringList2[size1] = new DrawStringList(VarPoint[pos].Name, new Font("Times New Roman", 10), new SolidBrush(DrawColor1), varvalue, Height2 - 30 - pos * 20);
                                        }

                                        args.Result = 0;
                                    }
                                    else if (name == "Print")
                                    {
                                        // Print(header, value, unit) adds a row "header:formatted
                                        // value". An empty header gets no colon. Print(text) adds
                                        // the text as its own row.
                                        if (args.Parameters.Length == 3)
                                        {
                                            string header = args.Parameters[0] as string;
                                            double vv = Convert.ToDouble(args.Parameters[1]);
                                            string unit = args.Parameters[2] as string;
                                            ResultText[ResultNumber] = "";
                                            if (header != "") header += ":";
                                            ResultText[ResultNumber] += header + UnitFormat(Convert.ToDouble(args.Parameters[1]), unit);
                                            ResultNumber++;
                                        }
                                        if (args.Parameters.Length == 1)
                                        {
                                            string header = args.Parameters[0] as string;
                                            ResultText[ResultNumber] = "";
                                            ResultText[ResultNumber] += header;
                                            ResultNumber++;
                                        }
                                        args.Result = 0;
                                    }
                                    else if (name == "Default")
                                    {
                                        string Var1 = args.Parameters[0] as string;
                                        string[] temp1 = Var1.Split(',');
                                        string[] temp2 = temp1[0].Split('=');
                                        if (temp2[0].ToUpper() == "Time")
                                        {
                                        }
                                        args.Result = 0;
                                    }
                                };

                                // Every live variable is exposed to the expression by name, along
                                // with Height, which is set to Height2. This must happen before
                                // Evaluate, or references to variables would not resolve.
                                for (int config = 0; config < MemoryAllocationNumber; config++)
                                {
                                    Expression1.Parameters[VarPoint[config].Name] = VarPoint[config].Value;
                                }
                                Expression1.Parameters["Height"] = Height2;
                                // The result passes through a string and back to a double when
                                // stored. Every variable whose name matches the target is updated,
                                // and a target matching no variable leaves only the side effects
                                // of the line.
                                string str2 = Convert.ToString(Expression1.Evaluate());
                                if (ch1[0] != "")
                                {
                                    for (int config = 0; config < MemoryAllocationNumber; config++)
                                    {
                                        if (VarPoint[config].Name == ch1[0])
                                            VarPoint[config].Value = Convert.ToDouble(str2);
                                    }
                                }
                            }
                        } 
                        // Publishes the index of the last row written, or -1 when nothing was
                        // printed. This path does not call DrawResult itself.
                        LineSettings1.ResultNumber = ResultNumber - 1;
                    }
                }
            }
        }
        #region=====SpecialSignalAnalyze 特殊信号分析============================
        /// <summary>
        /// Same as the "Avg" path of LoadTemplate but for a double buffer, through
        /// GetAnalyzeResult1. The AnalyzeMode parameter hides the field here, while DrawResult
        /// still reads the field.
        /// </summary>
        public void SpecialSignalAnalyze(double[] DataBuf, string AnalyzeMode)
        {
            if (ResultTextName != "None")
            {
                ResultNumber = 0;
                // Only "Avg" produces rows. Any other mode just leaves ResultNumber at 0.
                if (AnalyzeMode == "Avg")
                {
                    ResultNumber = 0;
                    if (FileDecoder1.IsEventPresent)
                    {
                        for (int kk = 0; kk < FileDecoder1.Event1.Length; kk += 2)
                            if (FileDecoder1.Event1[kk] != null && FileDecoder1.Event1[kk + 1] != null)
                            {
                                ResultText[ResultNumber] = FileDecoder1.Event1[kk].EventName + ":" + Convert.ToString(Math.Round(localEventTimes_sample[kk] / FileDecoder1.SampleRate, 1))
                                    + "-" + Convert.ToString(Math.Round(localEventTimes_sample[kk + 1] / FileDecoder1.SampleRate, 1)) + "s";
                                ResultNumber++;
                                ResultText[ResultNumber] = "Average:";
                                ResultNumber++;
                                int datalength = DataBuf.Length;
                                if (FileDecoder1.Event1[kk + 1] != null)
                                {
                                    datalength = (int)localEventTimes_sample[kk + 1];
                                }
                                GetAnalyzeResult1(DataBuf, (int)localEventTimes_sample[kk], datalength);
                            }
                    }
                    else
                    {
                        ResultText[ResultNumber] = "Average:";
                        ResultNumber++;
                        GetAnalyzeResult1(DataBuf, 0, DataBuf.Length);
                    }
                    DrawResult();
                }
            }
        }
        #endregion
        /// <summary>
        /// Output goes to the first matching target it finds, or falls back to ResultGraph. The
        /// queued annotations are drawn on Graph2 in either case.
        /// </summary>
        private void DrawResult()
        {
            if (ResultTextName != "None")
            {
                int FeatureCnt = 0;
                string text1 = "";
                SBPanel Panel2 = null;
                int NewLineCnt = 0;
                // Looks for a panel of type TEXT (any case) whose Name equals ResultTextName. When
                // several match, the last one wins.
                for (int k = 0; k < BioFeedback.TotalPanelNumbers; k++)
                {
                    if (Program.valdeLioForm1.BioFeedBack1.Panel[k].ObjectType.ToUpper() == "TEXT")
                        if (Program.valdeLioForm1.BioFeedBack1.Panel[k].Name == ResultTextName)
                            Panel2 = Program.valdeLioForm1.BioFeedBack1.Panel[k];
                }
                if (AnalyzeMode == "Bands" || AnalyzeMode == "Avg")
                {
                    // For Bands and Avg, ClipBoardStr is rebuilt from the rows, one line per row.
                    ClipBoardStr = "";
                    FeatureCnt = 0;
                    for (int k = 0; k < ResultNumber; k++)
                    {
                        if (ResultText[k] != null)
                        {
                            text1 = ResultText[k];
                            if (text1.Contains(":"))
                            {
                                // Replace changes every colon, so "Ev:1.5-3.2s" becomes
                                // "Ev<tab>1.5-3.2s" and each row becomes tab-separated columns.
                                text1 = text1.Replace(":", "\t");
                            }
                            if (text1.Contains("-1000000µv"))
                            {
                                text1 = text1.Replace("-1000000µv", "Error");
                            }
                            ClipBoardStr += text1 + "\r\n";
                        }
                    }
                }
                if (Panel2 != null)
                {
                    // The panel gets a reference to this ResultText array, not a copy, so later
                    // writes here also change what the panel holds.
                    Panel2.ResultText = ResultText;
                    Panel2.ResultNumber = ResultNumber;
                    Panel2.Graph.Clear(Color.White);
                    text1 = "";
                    FeatureCnt = 0;
                    // Draws a grid behind the text: 20 horizontal rules every 20 px and 10
                    // vertical rules every 200 px, matching the cell size used below.
                    for(int k = 0; k < 20; k++)
                        Panel2.Graph.DrawLine(new Pen(Color.Black), 0, k * 20, Panel2.Width, k* 20);
                    for (int k = 0; k < 10; k++)
                        Panel2.Graph.DrawLine(new Pen(Color.Black), k * 200, 0, k * 200, Panel2.Height);
                    for (int k = 0; k < ResultNumber; k++)
                    {
                        if (ResultText[k] != null)
                        {

                            text1 = ResultText[k];
                            // A row containing "\r\n" moves to the next 20 px line and back to
                            // column 0. Other rows fill 200 px columns to the right, so a band row
                            // after an event header starts a new line.
                            if (text1.Contains("\r\n"))
                            {
                                NewLineCnt++;
                                text1 = text1.Replace("\r\n", "");
                                FeatureCnt = 0;
                            }

                            if (text1 != "")
                            {
                                AddText1(FeatureCnt * 200, NewLineCnt * 20, 300, 20, text1, Panel2.Graph, System.Drawing.Color.Black);
                                FeatureCnt++;
                            }
                        }
                    }
                    Panel2.Refresh();
                }
                else
                {
                    // With no matching panel, the rows go to the ResultGraph bitmap instead.
                    DrawResult1();
                }

                // Annotations are drawn last so they sit on top of Graph2.
                for (int k = 0; k < DrawLineList2.Length; k++)
                    DrawLineList2[k].DrawLine(Graph2, this);
                for (int k = 0; k < DrawStringList2.Length; k++)
                    DrawStringList2[k].DrawString(Graph2, this);
            }
        }
        /// <summary>
        /// Does nothing when ResultGraph is null. Each non-empty row gets a 40 px band across
        /// ResultBMP's width, and empty rows take no space.
        /// </summary>
        private void DrawResult1()
        {
            if (ResultGraph != null)
            {
                ResultGraph.Clear(System.Drawing.Color.White);
                int k1, FeaturesCnt;
                string Text1 = "";
                FeaturesCnt = 0;
                for (k1 = 0; k1 < ResultNumber; k1++)
                {
                    if (ResultText[k1] != null)
                    {
                        Text1 = ResultText[k1];
                        if (Text1.Contains("-1000000µv"))
                        {
                            Text1 = Text1.Replace("-1000000µv", "Error");
                        }

                        if (Text1 != "")
                        {
                            AddText1(1, FeaturesCnt * 40, ResultBMP.Width, 40, Text1, ResultGraph, System.Drawing.Color.Black);
                            FeaturesCnt++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lays out ShowResult entries as a table of 120 px columns and 20 px rows. Entries with an
        /// empty ShowHeader are skipped.
        /// </summary>
        private void DrawResult0(Graphics Graph)
        {
            Graph.Clear(System.Drawing.Color.White);
            int i = 0;
            string ResultStr = "";
            string Str22 = "";
            AddText1(0, 0, Width, 80, Str22, Graph, System.Drawing.Color.Black);
            int x = 0;
            // Drawing starts at row 4 (y = 80 px) and stops once y reaches 20, so at most 16 rows
            // appear.
            int y = 4;
            int idx2 = 0;
            int rn = 0;
            for (i = 0; i < ResultNumber; i++)
            {
                if (ShowResult[i].ShowHeader != "")
                {
                    ResultStr = ShowResult[i].ShowHeader;
                    string str = ShowResult[i].DataText;
                    // Each cell shows header and DataText together in a 300 by 40 box starting at
                    // the current column.
                    if (idx2 >= rn && y < 20)
                    {
                        AddText1(x * 120, y * 20, 300, 40, ResultStr + str, Graph, System.Drawing.Color.Black);
                    }
                    // An entry whose header is "\r\n" is drawn and then ends the row. The next
                    // entry starts at column 0 of the following row.
                    if (ShowResult[i].ShowHeader == "\r\n")
                    {
                        if (idx2 >= rn) y++;
                        idx2++;
                        x = 0;
                    }
                    else
                    {
                        x++;
                    }
                }
            }
        }
        #region ==== AddText===============================================
        /// <summary>
        /// Draws text top-left aligned in the given box with 11 pt Times New Roman. A new font and
        /// brush are made on every call.
        /// </summary>
        void AddText1(int x, int y, int Width, int Height, string Text, Graphics Graph, Color color)
        {
            Font Font1 = new Font("Times New Roman", 11, FontStyle.Regular);
            // NoClip lets text that overflows the box still be drawn past its edges.
            StringFormat format = new StringFormat(StringFormatFlags.NoClip);
            format.LineAlignment = StringAlignment.Near;
            format.Alignment = StringAlignment.Near;
            System.Drawing.Rectangle Rect1 = new System.Drawing.Rectangle(new Point(x, y),
                            new Size(Width, Height));
            Graph.DrawString(Text, Font1, new SolidBrush(color), Rect1, format);
        }
        #endregion 
        /// <summary>
        /// Returns the index of the first VarPoint entry whose Name equals Var exactly, or -1 when
        /// none does. It scans the whole array, not only the live entries.
        /// </summary>
        int MemoryPosition(string Var)
        {
            int i = 0;
            int flag1 = 0;
            int Pos=-1;
            // flag1 ends the loop at the first match, so with duplicate names the lowest index is
            // returned.
            for (i = 0; flag1 == 0 && i < VarPoint.Length; i++)
            {
                if(Var==VarPoint[i].Name)
                {
                    flag1 = 1;
                    Pos = i;
                }
            }
            return Pos;
        }
        /// <summary>
        /// Fills the ShowResult slot at ResultNumber and advances the counter. ShowMode picks the
        /// text: 1 gives the number, 2 "?", 3 "!", 4 "?" plus the number, and any other mode gives
        /// only a space.
        /// </summary>
        void SetResult(string ShowHeader, int ShowMode, string SaveHeader, int SaveMode, double Data,int Error)
        {
            // Error == 1 overrides the requested mode with 4, so the value is still shown but
            // marked with "?".
            if (Error == 1) ShowMode = 4;

            ShowResult[ResultNumber].ShowMode = ShowMode;
            string str = "";
            if (ShowResult[ResultNumber].ShowMode == 1)
            {
                // "#.#" gives one decimal and drops leading zeros: 3.14 gives "3.1", while 0 gives
                // "", which becomes "0".
                str = string.Format("{0:#.#}", Data);
                if (str == "") str = "0";
            }

            if (ShowResult[ResultNumber].ShowMode == 2)
                str = "?";
            if (ShowResult[ResultNumber].ShowMode == 3)
                str = "!";
            if (ShowResult[ResultNumber].ShowMode == 4)
                str = "? " + string.Format("{0:#.#}", Data);
            // Every DataText ends with a space, so a following value does not run into it.
            str += " ";

            ShowResult[ResultNumber].ShowHeader = ShowHeader;
            ShowResult[ResultNumber].ShowMode = ShowMode;
            ShowResult[ResultNumber].SaveHeader = SaveHeader;
            ShowResult[ResultNumber].SaveMode = SaveMode;
            ShowResult[ResultNumber].DataText = str;
            
            // ResultText rows and ShowResult slots share this cursor, so mixing the two in one
            // pass leaves gaps in each.
            ResultNumber++;
        }
    }
}
