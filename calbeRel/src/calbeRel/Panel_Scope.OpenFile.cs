/*
 * Loads a recorded file into this scope panel and derives the values drawn on it or written to a
 * results grid. OpenAnalyzeFile drives the work. It asks FileDecoder1 to read the file, then sets
 * up either the HospitalEEG montage and derived-channel expressions or the data stream and signal
 * type. Other file-mode scope panels receive the remaining streams, and the sample buffers are
 * rebuilt before ShowScope is called. SpecialSignalGeneration turns GSR, TEMP and HRV buffers into
 * converted per-sample values. OpenClinicalQFile and the LoadTemplate variants compute band values
 * between event pairs into the shared Qresult array, then write them into SBPanel.dataGridView1.
 * BVPThresholdDetection runs a zero-crossing state machine on Window[0] that marks peaks and
 * troughs and labels each peak with its amplitude.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using calbeRel;
using csmatio.types;
using csmatio.io;
using System.IO;
using MathNet;
using MathNet.Numerics;

namespace calbeRel
{
    public partial class Panel_Scope : SBPanel
    {
        //******************************************** 
        private void BVPThresholdDetection(double RawSignalIn, int Time)
        {
            // The threshold is forced to zero on every call, so any Level1 set elsewhere is
            // overwritten and only the sign of the sample decides which branch runs.
            Window[0].Level1 = 0;
            if (RawSignalIn > Window[0].Level1)
            {

                // Triger is the state flag: 0 while tracking a trough below zero, 1 while tracking
                // a peak above it. Reaching here with 0 means the signal has just crossed upward.
                if (Window[0].Triger == 0)
                {
                    // The trough that just ended is marked only if it lasted more than 400
                    // samples. Its minimum is kept in MinValue for the next peak's amplitude;
                    // after a shorter trough, MinValue keeps the older value.
                    if (Window[0].MinBufferCounter > 400)
                    {
                        Window[0].MinBufferCounter = 0;

                        MinValue = Window[0].Min;
                        // Converts a sample time to a pixel column, and the modulo wraps it across
                        // the plot width like a sweep. For example, with MinPosition 5000, a scale
                        // product of 10 and PicBox.Width 425: 5000 / 10 = 500, 500 % 400 = 100,
                        // and the tick is drawn at x = 124 after the 24 pixel offset.
                        int xPosition = (int)(Window[0].MinPosition / (DisplayProperties1.HorizentalScale * eBridge.eBridgeDAQ.eBridgeProperties.horizentalScale));
                        xPosition = xPosition % (PicBox.Width - 25);
                        // The trough tick is a 10 pixel line rising from 60% of the panel height.
                        Graph.DrawLine(new System.Drawing.Pen(Color.LightYellow),
                                       xPosition + 24,
                                       (int)(0.6 * Height),
                                       xPosition + 24,
                                       (int)(0.6 * Height) - 10);

                    }

                    // Starts a new peak: the sample counter restarts and the crossing sample
                    // becomes the first maximum. The value is truncated to int when stored.
                    Window[0].Triger = 1;
                    Window[0].BufferCounter = 0;
                    Window[0].Max = (int)RawSignalIn;
                    Window[0].MaxPosition = Time;
                }
                else
                {
                    // Inside a peak, counts samples and keeps the highest value and the time it
                    // occurred.
                    Window[0].BufferCounter++;
                    if (RawSignalIn > Window[0].Max)
                    {
                        Window[0].Max = (int)RawSignalIn;
                        Window[0].MaxPosition = Time;
                    }
                }
            }
            else
            {
                // Triger at 1 here means the signal has just crossed downward, which ends the peak
                // and starts trough tracking from this sample.
                if (Window[0].Triger == 1)
                {
                    Window[0].Triger = 0;
                    Window[0].Min = (int)RawSignalIn;
                    Window[0].MinPosition = Time;
                    Window[0].MinBufferCounter = 0;

                    // A peak shorter than 201 samples is not marked.
                    if (Window[0].BufferCounter > 200)
                    {
                        Window[0].BufferCounter = 0;

                        // Same time-to-pixel mapping as the trough tick, applied to the time of
                        // the peak maximum.
                        int xPosition = (int)(Window[0].MaxPosition / (DisplayProperties1.HorizentalScale * eBridge.eBridgeDAQ.eBridgeProperties.horizentalScale));
                        xPosition = xPosition % (PicBox.Width - 25);
                        // The peak tick is a 10 pixel line hanging down from 30% of the panel
                        // height.
                        Graph.DrawLine(new System.Drawing.Pen(Color.LightYellow),
                                       xPosition + 24,
                                       (int)(0.3 * Height),
                                       xPosition + 24,
                                       (int)(0.3 * Height) + 10);


                        // Peak-to-trough height converted to microvolts. For example, Max 1200,
                        // MinValue 200 and a voltageScale of 1e-8 give 1000 * 1e-8 * 1e6 = 10 µV.
                        double Amplitude = ((Window[0].Max - MinValue)) * eBridge.eBridgeDAQ.eBridgeProperties.voltageScale * 1000000;

                        // The label is drawn at a fixed y of 15 above the tick column, with at
                        // most two decimals (12.345 becomes "12.35").
                        Graph.DrawString((String.Format("{0:#.##}", Amplitude) + "µV"),
                                         new System.Drawing.Font("Microsoft Sans Serif", 7),
                                         new SolidBrush(Color.Yellow),
                                         xPosition + 24,
                                         15);
                       
                    }
                }
                else
                {
                    // Inside a trough, counts samples and keeps the lowest value and its time.
                    Window[0].MinBufferCounter++;
                    if (RawSignalIn < Window[0].Min)
                    {
                        Window[0].Min = (int)RawSignalIn;
                        Window[0].MinPosition = Time;
                    }
                }

            }
        }

        // Parameter structure 
        public class VarPoints
        {
            public Double Value = 0;
            public string Name = "";
            public string Unit = "";
            public string Scale = "";
            public System.Drawing.Color color;
            public int Null;
            public int Error;
            public int Type;
            public int Orientaion;
            public string Text;
        }

        /// <summary>
        /// A line kept for redrawing. X1 and X2 are in the time units given to TimeToXPosition,
        /// while Y1 and Y2 are already pixels.
        /// </summary>
        private class DrawLineList
        {
            public double X1;
            public double Y1;
            public double X2;
            public double Y2;
            public System.Drawing.Pen Pen;

            public DrawLineList(System.Drawing.Pen pen, double x1, double y1, double x2, double y2)
            {
                X1 = x1;
                X2 = x2;
                Y1 = y1;
                Y2 = y2;
                Pen = pen;
            }

            /// <summary>
            /// The x values are mapped through the panel only at draw time, so a stored line
            /// follows the panel's current horizontal mapping on each redraw.
            /// </summary>
            public void DrawLine(Graphics Graph, Panel_Scope Panel)
            {
                Graph.DrawLine(Pen, Panel.TimeToXPosition(X1), (int)Y1, Panel.TimeToXPosition(X2), (int)Y2);
            }
        }

        /// <summary>
        /// Text kept for redrawing, with x in the time units given to TimeToXPosition and y in
        /// pixels.
        /// </summary>
        private class DrawStringList
        {
            private string Text;
            private double X;
            private double Y;
            private System.Drawing.Brush Brush;
            private System.Drawing.Font Font;

            public DrawStringList(string text, System.Drawing.Font font, System.Drawing.Brush brush, double x, double y)
            {
                Text = text;
                Font = font;
                X = x;
                Y = y;
                Brush = brush;
            }

            /// <summary>
            /// Like DrawLineList.DrawLine, x is converted when drawn and y is truncated to int.
            /// </summary>
            public void DrawString(Graphics Graph, Panel_Scope Panel)
            {
                Graph.DrawString(Text, Font, Brush, (float)Panel.TimeToXPosition(X), (int)Y);
            }
        }

        /// <summary>
        /// Groups display and save text for a result, with integer mode fields.
        /// </summary>
        public struct ShowResults
        {
            public String DataText;
            public String ShowHeader;
            public int ShowMode;
            public int SaveMode;
            public String SaveHeader;
        }


        // Open Analyze File
        public override void OpenAnalyzeFile(String Name, Boolean IsPanelParameterUse, Boolean IsFirstOpen)
        {
            // FileName is set before the decoder runs because the same name is later passed to
            // other panels when they are opened.
            FileName = Name;

            // The decoder receives the flag as 0 or 1 here and also as a Boolean in the Open call
            // below.
            if (IsPanelParameterUse == false) FileDecoder1.IsPanelParameterUse = 0;
            else FileDecoder1.IsPanelParameterUse = 1;

            // Every InvisibleChannel entry is reset to 0 before each open.
            for (int k = 0; k < InvisibleChannel.Length; k++)
            {
                InvisibleChannel[k] = 0;
            }
            
            // Open returning -1 skips all of the set-up below, so the panel's settings and buffers
            // stay as they were.
            if (FileDecoder1.Open(FileName, ref RawDataBuffer, ref DataLable, HPFCutoff, LPFCutoff, this, ref AnalyzeChannels, IsPanelParameterUse) != -1)
            {
                if (ScopeType == "HospitalEEG")
                {
                    // DataStreamCodes is read as two parallel rows. Row 0 holds the name of each
                    // derived stream and row 1 its expression text, with the same index i in both.
                    if (eBridge.Basic.DataStreamCodes[0].Length != 0)
                    {

                        // Pre_expression is resized to one slot per derived stream. Slots whose
                        // expression is null or becomes empty are not assigned here.
                        Array.Resize(ref Pre_expression, eBridge.Basic.DataStreamCodes[0].Length);

                        for (int i = 0; i < eBridge.Basic.DataStreamCodes[0].Length; i++)
                        {
                            if (eBridge.Basic.DataStreamCodes[1][i] == null) continue;
                            string expressionEdited = eBridge.Basic.DataStreamCodes[1][i];
                            // Each channel label in the expression is rewritten as ch(n), using a
                            // 1-based index and scanning from the last channel to the first. For
                            // example, if ChannelArray[2] is "Fp1", then "Fp1-F3" becomes
                            // "ch(3)-F3" when F3 is not a channel label.
                            for (int j = FileDecoder1.ChannelArray.Length - 1; j >= 0; j--)
                            {
                                if (FileDecoder1.ChannelArray[j] != null)
                                {
                                    // String.Replace throws on an empty label. The exception text
                                    // is shown and the scan continues with the next channel.
                                    try
                                    {
                                        expressionEdited = expressionEdited.Replace(FileDecoder1.ChannelArray[j], "ch(" + (j + 1).ToString() + ")");
                                    }
                                    catch (Exception e1)
                                    {
                                        MessageBox.Show(Convert.ToString(e1));
                                    }
                                }
                            }

                            if (expressionEdited != "")
                            {                                
                                // The expression result is stored under the stream name in row 0,
                                // and its parameter entry starts at "0".
                                Pre_expression[i] = new calbeRelExpression(expressionEdited);
                                Pre_expression[i].var = eBridge.Basic.DataStreamCodes[0][i];
                                Pre_expression[i].Parameters[Pre_expression[i].var] = "0";
                            }
                        }
                    }

                    // When panel parameters are not used, display and filter settings come from
                    // the file header and the first montage in the list.
                    if (IsPanelParameterUse == false)
                    {
                        PrintPageNumber = 0;
                        SelectedTrial = eBridge.Basic.MontageSettings.MontageNameArray[0];
                        eBridge.Basic.MontageSettings.Montage = SelectedTrial;

                        eBridge.Basic.MontageSettings.MontageCode = MontageProcess();


                        DisplayProperties1.Sensivity = FileDecoder1.FileParam.Sensivity;
                        DisplayProperties1.Speed = FileDecoder1.FileParam.Speed;

                        SettingTable1.ChangeValue("Speed", DisplayProperties1.Speed);
                        SettingTable1.ChangeValue("Sens", DisplayProperties1.Sensivity);
                        // The file's LPFCutoff is shown under "HF" and its HPFCutoff under "TC".
                        LPFCutoff = FileDecoder1.FileParam.LPFCutoff;
                        HPFCutoff = FileDecoder1.FileParam.HPFCutoff;
                        SettingTable1.ChangeValue("HF", LPFCutoff);
                        SettingTable1.ChangeValue("TC", HPFCutoff);

                        // Only an AcFilter value of 1 turns the notch filter on; any other value
                        // turns it off.
                        if (FileDecoder1.FileParam.AcFilter == 1) NotchFilterEnable = "On";
                        else NotchFilterEnable = "Off";

                        SettingTable1.ChangeValue("AC Filter", NotchFilterEnable);

                    }
                  
                    // Sizing and background colouring run after the montage and sensitivity may
                    // have changed.
                    HospitalEEGCalculateSize();
                    BackgroundColoring();

                    SettingTable1.ChangeValue("Montage", eBridge.Basic.MontageSettings.Montage);

                    // From here on the decoder's stream list is the list of montage names.
                    FileDecoder1.TrialNumbersStr = eBridge.Basic.MontageSettings.MontageNames;
                }
                else
                {
                    // On the first open only, the file's stream list is shared out. Index 0 stays
                    // with this panel, and each later stream goes to the next other scope panel in
                    // file mode whose ExistanceStatus is 0 or 1.
                    if (IsFirstOpen)
                    {
                        int kk = 1;
                        string[] strarry2 = FileDecoder1.TrialNumbersStr.Split(',');
                        for (int ii = 0; ii < BioFeedback.TotalPanelNumbers; ii++)
                        {
                            int KK2 = Program.valdeLioForm1.BioFeedBack1.Panel[ii].ExistanceStatus;

                            if (Program.valdeLioForm1.BioFeedBack1.Panel[ii].ObjectType.ToUpper() == "SCOPE")
                            {
                                if (Program.valdeLioForm1.BioFeedBack1.Panel[ii].PanelMode.ToUpper() == "FILE")
                                {
                                    if (Program.valdeLioForm1.BioFeedBack1.Panel[ii].PanelNumber != PanelNumber)
                                        if (KK2 == 1 || KK2 == 0)
                                        {
                                            if (kk < strarry2.Length)
                                            {
                                                Program.valdeLioForm1.BioFeedBack1.Panel[ii].DataStream = strarry2[kk];
                                                // Other panels are opened with IsFirstOpen false, so
                                                // they do not share streams out again, and with
                                                // IsPanelParameterUse false, so they take their
                                                // settings from the file. For example, with streams
                                                // "EEG,EMG,ECG" and three eligible panels, the first
                                                // two get EMG and ECG and the third keeps its
                                                // stream.
                                                Program.valdeLioForm1.BioFeedBack1.Panel[ii].OpenAnalyzeFile(FileName, false, false);
                                                kk++;
                                            }
                                        }
                                }
                            }
                        }
                        DataStream = strarry2[0];
                    }
                    SelectedTrial = DataStream + ":All";
                    // The DataStream choice list is the file's streams followed by "Custom".
                    SettingTable1.ChangeDefaultValues("DataStream", "", FileDecoder1.TrialNumbersStr + ",Custom", false, true);
                    SettingTable1.ChangeValue("DataStream", DataStream);

                    String[] strarry = FileDecoder1.TrialNumbersStr.Split(',');
                    // The signal type comes from the position of the selected stream in the list.
                    // The search stops at the first match that has a recorded type; a match with a
                    // null type is passed over.
                    for (int i = 0; i < strarry.Length; i++)
                    {
                        if (DataStream == strarry[i])
                        {
                            if (FileDecoder1.RecordedSignalTypes[i] != null)
                            {
                                SignalType = FileDecoder1.RecordedSignalTypes[i];
                                SettingTable1.ChangeDefaultValues("Signal", "", SignalType, false, true);
                                SettingTable1.ChangeValue("Signal", SignalType);

                                FixDefaultSettings();
                                break;
                            }
                        }
                    }
                }

                // A fresh open with file parameters starts at the first sample with artifact
                // removal off.
                if (IsPanelParameterUse == false)
                {
                    DisplayProperties1.InitTime_sample = 0;
                    Artifact = "Remove Off";
                    SettingTable1.ChangeValue("Artifact", Artifact);
                }

                // Divides the decoder's sample rate by the display grid. For example, 256 and 4
                // give 64.
                HorizentalScale0 = FileDecoder1.SampleRate / DisplayProperties1.Grid;

                LoadTemplatePointers(AnalyzeMode);
                SettingTable1.ChangeDefaultValues("Pointers", PointersStr);

                DisplayProperties1.DisplayPageNumber = 1;

                // Must run before the branch below, which reads MultiDataBuffer or builds
                // SpecialSignalBuffer from it.
                MultiBufferGeneration();

                // GSR, TEMP and HRV are converted from the raw buffers before analysis. All other
                // signal types go to LoadTemplate per buffer.
                if (SignalType == "GSR" || SignalType == "TEMP" || SignalType == "HRV")
                {
                    SpecialSignalGeneration();

                    for (int i = 0; i < SpecialSignalBuffer.Length; i++)
                    {
                        SpecialSignalAnalyze(SpecialSignalBuffer[i], AnalyzeMode);
                    }
                }
                else
                {
                    for (int i = 0; i < MultiDataBuffer.Length; i++)
                    {
                        LoadTemplate(MultiDataBuffer[i]);
                    }
                }


                // The scope is drawn only after every buffer has been analysed.
                ShowScope();
            }
        }

        // For GSR and HRV and TEMP signals
        public void SpecialSignalGeneration()
        {
            // Builds one converted buffer per signal, each the same length as its MultiDataBuffer
            // entry.
            SpecialSignalBuffer = new double[NumberofSignals][];

            for (int i = 0; i < NumberofSignals; i++)
            {
                ClearFFTBuffer();

                double[] Rr1 = new double[MultiDataBuffer[i].Length - 0];
                SpecialSignalBuffer[i] = new double[MultiDataBuffer[i].Length - 0];

                for (int j = 0; j < MultiDataBuffer[i].Length; j++)
                {
                    // The DC level at each sample is taken over a window of one second of samples,
                    // because sampleCount equals the sample rate.
                    int sampleCount = (int)(1 * FileDecoder1.SampleRate);
                    Double DC = FastDCValue2(MultiDataBuffer[i], j, sampleCount, FileDecoder1.SampleRate);

                    // The DC level is converted to volts with the decoder's VoltageScale and made
                    // positive.
                    DC = FileDecoder1.VoltageScale * Math.Abs(DC);

                    // A zero DC level leaves 0 for that sample, which keeps the 2.5 / DC division
                    // from running.
                    if (DC != 0)
                    {
                        // For example, DC = 0.02 gives 2.5 / 0.02 - 101 = 24. GSR and HRV keep
                        // this value; TEMP converts it further.
                        Rr1[j] = 2.5 / DC - 101;
                        if (SignalType == "TEMP")
                        {
                            // For TEMP the value is multiplied by 1000 and passed through the Beta
                            // equation 1/T = 1/T0 - ln(R0/R)/Beta, with T0 in kelvin, and the
                            // result is returned in °C. When R equals CalibrehResistance the log
                            // is 0, so the result is exactly CalibrehTemp.
                            Rr1[j] = 1000 * Rr1[j];
                            double T0 = FileDecoder1.CalibrehTemp + 273.15;
                            double T1 = 1 / T0 - (Math.Log(FileDecoder1.CalibrehResistance / Rr1[j]) / FileDecoder1.Beta);
                            T1 = (1 / T1) - 273.15;
                            Rr1[j] = T1;
                        }
                    }
                    else Rr1[j] = 0;
                }

                // Copies the converted values into the shared buffer that SpecialSignalAnalyze
                // reads.
                for (int j = 0; j < MultiDataBuffer[i].Length; j++)
                {
                    SpecialSignalBuffer[i][j] = Rr1[j];
                }
            }
        }
        /// <summary>
        /// Fills the clinical results grid for the current data stream. The grid's shape selects
        /// the layout and the LoadTemplate variant, which append to Qresult; then Qresult is
        /// written into the cells.
        /// </summary>
        private void OpenClinicalQFile()
        {

            SelectedTrial = DataStream + ":All";
            MultiBufferGeneration();

            int NumOfColumn = 0;
            

            // NumOfColumn is the number of grid rows per channel block. It matches the band counts
            // below: four default bands, three for the AT and Eva layouts, and seventeen for
            // AlphaPick.
            if (SBPanel.dataGridView1.Columns.Count == 7)    
            {
                NumOfColumn = 4;
                for (int i = 0; i < MultiDataBuffer.Length; i++)
                {
                    for (int j = 0; j < SBPanel.QChannel.Length; j++)
                    {
                        if (DataStream == SBPanel.QChannel[j])
                        {
                            LoadTemplate1(MultiDataBuffer[i], j);
                        }
                    }
                }
                
            }
            else if (SBPanel.dataGridView1.Columns.Count == 5)       
            {
                NumOfColumn = 3;
                for (int i = 0; i < MultiDataBuffer.Length; i++)
                {
                    for (int j = 0; j <SBPanel.AT_Channel.Length; j++)
                    {
                        if (DataStream == SBPanel.AT_Channel[j])
                        {
                            LoadTemplate_AT(MultiDataBuffer[i], j);
                        }
                    }
                }
            }
            else if (SBPanel.dataGridView1.Columns.Count == 2 && 
                     SBPanel.dataGridView1.Rows.Count<15)     
            {
                NumOfColumn =3;
                for (int i = 0; i < MultiDataBuffer.Length; i++)
                {
                    for (int j = 0; j < SBPanel.Eva_Channel.Length; j++)
                    {
                        if (DataStream == SBPanel.Eva_Channel[j])
                        {
                            LoadTemplate_Eva(MultiDataBuffer[i], j);
                        }
                    }
                }
            }
            else if (SBPanel.dataGridView1.Columns.Count == 2 && 
                     SBPanel.dataGridView1.Rows.Count > 15)    
            {
                NumOfColumn =17;
                for (int i = 0; i < MultiDataBuffer.Length; i++)
                {
                    for (int j = 0; j <SBPanel.AlphaPick_Channel.Length; j++)
                    {
                        if (DataStream == SBPanel.AlphaPick_Channel[j])
                        {
                            LoadTemplate_AlphaPick(MultiDataBuffer[i], j);
                        }
                    }
                }
            }


            int kk=1;
            int rr = 0;
            int temp = 0;
            // Qresult is read as blocks: a "*" marker, a code of channel * 10 + event, then one
            // value per band. The code picks the starting row (channel * NumOfColumn) and column
            // (event + 1). For example, code "21" with NumOfColumn 4 starts at row 8, column 2.
            for (int ii = 0; ii < QresultNum; ii++)
            {
                if (Qresult[ii] == "*")
                {
                    // Skips past the marker and the code so the write below uses the first band
                    // value of the block.
                    ii++;
                    kk =(Convert.ToInt32(Qresult[ii]) %10)+ 1;
                    temp = Convert.ToInt32(Qresult[ii])/10;
                    rr=temp*NumOfColumn;
                    ii++;
                }
                // Each value goes one row below the previous one in the same column, continuing
                // until the next marker.
                SBPanel.dataGridView1.Rows[rr].Cells[kk].Value = Qresult[ii];
                rr++;
            }
        }
        /// <summary>
        /// For each event name listed in QEvent, every matching start event in Event1 adds one
        /// block to Qresult. The block holds one band value for each band, measured from that event
        /// to the next entry.
        /// </summary>
        public void LoadTemplate1(int[] DataBuf, int ChannelNum)
        {
            string ChannelName = SBPanel.QChannel[ChannelNum];
            for (int i = 0; i < SBPanel.QEvent.Length; i++)
			 {
                // Event1 is stepped in pairs: entry j starts a segment and entry j + 1 ends it.
                // localEventTimes_sample holds their times at the same indexes.
                for (int j = 0; j < FileDecoder1.Event1.Length; j = j + 2)
			     {
                    if (FileDecoder1.Event1[j] != null && FileDecoder1.Event1[j].EventName == SBPanel.QEvent[i])
                        {
                            MultiSelectBand = "3-7,8-12,13-15,16-25";
                            // The Fz channel is measured over nine bands instead of the default
                            // four.
                            if(ChannelName =="Fz")
                            { 
                             MultiSelectBand = "1-3,3-7,8-9,11-12,8-12,13-15,16-25,20-32,28-40"; 
                            }
                            
                            string[] strarry = MultiSelectBand.Split(',');
                            Qresult[QresultNum] = "*";
                            QresultNum++;
                            // Encodes the channel and event in one number, which OpenClinicalQFile
                            // splits with / 10 and % 10. For example, channel 3 and event 2 give
                            // "32".
                            Qresult[QresultNum] = Convert.ToString(ChannelNum * 10 + i);
                            QresultNum++;
                            for (int kk = 0; kk < strarry.Length; kk++)   
                            {
                                string tempStr = "";
                                // BandProcess is called before each AnalyzeFFT call, which reads
                                // StartBand and StopBand.
                                BandProcess(strarry[kk]);
                                // The segment ends at the paired event's time if there is one and
                                // it lies within the buffer. Otherwise it runs to the end of the
                                // buffer.
                                if (FileDecoder1.Event1[j + 1] != null)
                                {
                                    if(localEventTimes_sample[j + 1] <= DataBuf.Length)  
                                        tempStr = UnitFormat(1000000 * AnalyzeFFT(DataBuf, StartBand, StopBand, (int)(localEventTimes_sample[j]), (int)(localEventTimes_sample[j + 1])), "###");   
                                    else
                                        tempStr = UnitFormat(1000000 * AnalyzeFFT(DataBuf, StartBand, StopBand, (int)(localEventTimes_sample[j]), DataBuf.Length), "###");
                                }
                                else tempStr = UnitFormat(1000000 * AnalyzeFFT(DataBuf, StartBand, StopBand, (int)localEventTimes_sample[j], DataBuf.Length), "###");
                                // The result is scaled by 1e6 and formatted with "###" before it
                                // is appended.
                                Qresult[QresultNum] += tempStr;
                                QresultNum++;
                            }  
                        }
                 }
             }
     
       }
        

        
        /// <summary>
        /// Same pairing, block layout and segment-end rules as LoadTemplate1, using the AT channel
        /// and event lists and three fixed bands.
        /// </summary>
        public void LoadTemplate_AT(int[] DataBuf, int ChannelNum)
        {
            string ChannelName = SBPanel.AT_Channel[ChannelNum];
            for (int i = 0; i < SBPanel.AT_Event.Length; i++)
			    {
                for (int j = 0; j < FileDecoder1.Event1.Length; j = j + 2)
			        {
                    if (FileDecoder1.Event1[j] != null && FileDecoder1.Event1[j].EventName == SBPanel.AT_Event[i])
                        {
                            MultiSelectBand = "4-8,13-21,22-35";
                            
                            string[] strarry = MultiSelectBand.Split(',');
                            Qresult[QresultNum] = "*";
                            QresultNum++;
                            Qresult[QresultNum] = Convert.ToString(ChannelNum * 10 + i);
                            QresultNum++;
                            for (int kk = 0; kk < strarry.Length; kk++)   
                            {
                                string tempStr = "";
                                BandProcess(strarry[kk]);
                                if (FileDecoder1.Event1[j + 1] != null)
                                {
                                    if(localEventTimes_sample[j+1] <= DataBuf.Length) 
                                        tempStr = UnitFormat(1000000 * AnalyzeFFT(DataBuf, StartBand, StopBand, (int)(localEventTimes_sample[j]), (int)(localEventTimes_sample[j + 1])), "###");
                                    else
                                        tempStr = UnitFormat(1000000 * AnalyzeFFT(DataBuf, StartBand, StopBand, (int)(localEventTimes_sample[j]), DataBuf.Length), "###");  
                                }
                                else tempStr = UnitFormat(1000000 * AnalyzeFFT(DataBuf, StartBand, StopBand, (int)localEventTimes_sample[j], DataBuf.Length), "###");
                                Qresult[QresultNum] += tempStr;
                                QresultNum++;
                            }  
                        }
                 }
             }
        }
        

        
        
        /// <summary>
        /// Same pairing, block layout and segment-end rules as LoadTemplate1, using the Eva channel
        /// and event lists and three fixed bands.
        /// </summary>
        public void LoadTemplate_Eva(int[] DataBuf, int ChannelNum)
        {
            string ChannelName = SBPanel.Eva_Channel[ChannelNum];
            for (int i = 0; i < SBPanel.Eva_Event.Length; i++)
            {
                for (int j = 0; j < FileDecoder1.Event1.Length; j = j + 2)
                {
                    if (FileDecoder1.Event1[j] != null && FileDecoder1.Event1[j].EventName == SBPanel.Eva_Event[i])
                    {
                        MultiSelectBand = "4-8,8-12,13-21";
                        string[] strarry = MultiSelectBand.Split(',');
                        Qresult[QresultNum] = "*";
                        QresultNum++;
                        Qresult[QresultNum] = Convert.ToString(ChannelNum * 10 + i);
                        QresultNum++;
                        for (int kk = 0; kk < strarry.Length; kk++)
                        {
                            string tempStr = "";
                            BandProcess(strarry[kk]);
                            if (FileDecoder1.Event1[j + 1] != null)
                            {
                                if (localEventTimes_sample[j + 1] <= DataBuf.Length)
                                    tempStr = UnitFormat(1000000 * AnalyzeFFT(DataBuf, StartBand, StopBand, (int)(localEventTimes_sample[j]), (int)(localEventTimes_sample[j + 1])), "###");
                                else
                                    tempStr = UnitFormat(1000000 * AnalyzeFFT(DataBuf, StartBand, StopBand, (int)(localEventTimes_sample[j]), DataBuf.Length), "###");
                            }
                            else tempStr = UnitFormat(1000000 * AnalyzeFFT(DataBuf, StartBand, StopBand, (int)localEventTimes_sample[j], DataBuf.Length), "###");
                            Qresult[QresultNum] += tempStr;
                            QresultNum++;
                        }
                    }
                }
            }
        }
        
    
       

            /// <summary>
            /// Computes seventeen narrow bands per matching event with AnalyzeFFT_. The segment is
            /// cut out of the buffer first rather than passed as start and end indexes.
            /// </summary>
            public void LoadTemplate_AlphaPick(int[] DataBuf, int ChannelNum)
            {
                string ChannelName = SBPanel.AlphaPick_Channel[ChannelNum];
                for (int i = 0; i < SBPanel.AlphaPick_Event.Length; i++)
                {
                    for (int j = 0; j < FileDecoder1.Event1.Length; j = j + 2)
                    {
                        if (FileDecoder1.Event1[j] != null && FileDecoder1.Event1[j].EventName == SBPanel.AlphaPick_Event[i])
                        {
                           MultiSelectBand = "6-7,6-6.5,6.6-7,7-7.5,7.5-8,8-8.5,8.5-9,9-9.5,9.5-10,10-10.5,10.5-11,11-11.5,11.5-12,12-12.5,12.5-13,13-13.5,13.5-14";
                            string[] strarry = MultiSelectBand.Split(',');
                            Qresult[QresultNum] = "*";
                            QresultNum++;
                            Qresult[QresultNum] = Convert.ToString(ChannelNum * 10 + i);
                            QresultNum++;
                            for (int kk = 0; kk < strarry.Length; kk++)
                            {
                                string tempStr = "";
                                // The band limits are parsed here with the invariant culture, so
                                // values such as "6.5" read the same in every locale. These locals
                                // hide any StartBand and StopBand fields.
                                string[] Parameters = strarry[kk].Split('-');
                                Double StartBand = Convert.ToDouble(Parameters[0], System.Globalization.CultureInfo.InvariantCulture);
                                Double StopBand = Convert.ToDouble(Parameters[1], System.Globalization.CultureInfo.InvariantCulture);

                                if (FileDecoder1.Event1[j + 1] != null)
                                {
                                    // Skip and Take copy the samples from the start time up to the
                                    // paired end time. For example, times 512 and 1536 give 1024
                                    // samples starting at index 512.
                                    if (localEventTimes_sample[j + 1] <= DataBuf.Length) 
                                       tempStr = UnitFormat(1000000 * AnalyzeFFT_(DataBuf.Skip((int)localEventTimes_sample[j]).Take((int)localEventTimes_sample[j + 1] - (int)localEventTimes_sample[j]).ToArray(), StartBand, StopBand,10), "###");
                                    else
                                       tempStr = UnitFormat(1000000 * AnalyzeFFT_(DataBuf.Skip((int)localEventTimes_sample[j]).ToArray(), StartBand, StopBand,10), "###"); 
                                
                                }
                                else tempStr = UnitFormat(1000000 * AnalyzeFFT_(DataBuf.Skip((int)localEventTimes_sample[j]).ToArray(), StartBand, StopBand,10), "###");
                                // Each value is appended to Qresult in the same block layout that
                                // OpenClinicalQFile reads back.
                                Qresult[QresultNum] += tempStr;
                                QresultNum++;
                            }
                        }
                    }
                }
             
            }
        
       
    }
}
