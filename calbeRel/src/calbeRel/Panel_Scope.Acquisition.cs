/*
 * Runs a multi-channel scope panel. The constructor reads its settings from a JSON object, maps
 * port letters to channel numbers, lists the analysis modes, builds the data stream and adds a
 * visibility context menu. ThreadFunction and eLabThreadFunction then loop until
 * eBridgeDAQ.DaqIsClosed becomes nonzero. Each pass advances the decoder FIFO, lets every
 * DataMixer1 entry process the current sample, fills per-channel template buffers and turns
 * DisplayProperties1.CurrentTime into pixel columns, so only newly reached columns of Graph2 are
 * redrawn. Every RefreshPeriod drawn steps the loops look for filter or data stream changes made
 * elsewhere and rebuild through DataStreamProcess. DcError and Light grade a DC level against
 * lightThreshold in the same three bands.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using Newtonsoft.Json.Linq;
using eBridge;


namespace calbeRel
{
    public partial class Panel_Scope : SBPanel
    {
        /// <summary>
        /// An empty scope, for subclasses (HospitalEEG) that set it up themselves.
        /// </summary>
        public Panel_Scope()
        {
        }
        /// <summary>
        /// Builds the panel from JSON settings. Init must run before the checks below, because they
        /// read values such as ScopeType that Init fills in. JData needs a "Type" key: GetValue
        /// returns null for a missing key, and ToString would then throw.
        /// </summary>
        public Panel_Scope(Form form, Form form2, JObject JData): base()
        {
            PanelData = JData;
            form1 = form;
            ObjectType = PanelData.GetValue("Type").ToString();
            IsChannelBased = true;

            Init(PanelData);
            // Template pointers are loaded only for named template modes, not for the band modes
            // or an empty mode.
            if (AnalyzeMode != "BAND" && AnalyzeMode != "Bands" && AnalyzeMode != "") LoadTemplatePointers(AnalyzeMode);
            // Any ViewGroup containing the substring "File" switches the panel to file mode, which
            // also keeps it out of the HospitalEEG real-time block below.
            if (ViewGroup.Contains("File")) PanelMode = "File";

            // For a real-time HospitalEEG scope, the panel's speed, sensitivity and cutoffs are
            // copied into the shared montage settings. A NotchFilterEnable of exactly "On" gives
            // ACFilter 1, and any other value gives 0.
            if (ScopeType == "HospitalEEG" && PanelMode == "Real Time")
            {
                Basic.MontageSettings.Speed = DisplayProperties1.Speed;
                Basic.MontageSettings.Sensivity = DisplayProperties1.Sensivity;
                Basic.MontageSettings.HPFCutoff = HPFCutoff;
                Basic.MontageSettings.LPFCutoff = LPFCutoff;
                if (NotchFilterEnable == "On")
                {
                    Basic.MontageSettings.ACFilter = 1;
                }
                else
                {
                    Basic.MontageSettings.ACFilter = 0;
                }
            }
            // Each comma-separated entry later decides, per sample, whether a mixer takes the raw
            // mixing path ("RAW") or the band FFT path.
            DisplayModeSplited = DisplayMode.Split(',');
            AddVariable();

            // Each port letter stands for a block of eight channels. For example, Ports "A-C"
            // gives two groups, NumberofSignals 16, ChannelNumbers[0..7] = 0..7 and
            // ChannelNumbers[8..15] = 16..23.
            String[] ws = Ports.Split('-');            
            NumberofSignals = ws.Length * 8;

            Int32 jj = 0, jj1=0;

            for (Int32 i = 0; i < ws.Length; i++)
            {
                // A letter other than A to D keeps the offset from the previous group (0 for the
                // first), so its eight entries repeat that block.
                if (ws[i] == "A") jj1=0;
                if (ws[i] == "B") jj1=8;
                if (ws[i] == "C") jj1=16;
                if (ws[i] == "D") jj1=24;

                for (Int32 j = 0; j < 8; j++)
                {
                    // jj keeps counting across groups, so ChannelNumbers is filled contiguously
                    // and must hold at least ws.Length * 8 entries.
                    ChannelNumbers[jj++] = jj1 + j;
                }
            }

            String AnalyzeModes = "";

            // Template names found by LoadTemplateNames are added after the fixed "Bands" and
            // "Avg" choices of the AnalyzeMode setting.
            LoadTemplateNames(ref AnalyzeModes);

            SettingTable1.ChangeDefaultValues("AnalyzeMode", "Bands,Avg,"+ AnalyzeModes);

            // DataStreamReset is set before each DataStreamProcess call in this class, here and in
            // both acquisition loops.
            DataStreamReset = true;

            if (ScopeType == "HospitalEEG")
            {
                // The montage code is computed before DataStreamProcess runs, so the stream is
                // built with it.
                Basic.MontageSettings.MontageCode = MontageProcess();
            }
            DataStreamProcess();

            // The order of the item texts must match the handler wiring below: index 0 hides a
            // channel and index 1 shows it.
            ToolStripMenuItem[] ContextMenu = new ToolStripMenuItem[2];
            string[] items = { "Make Invisible", "Make Visible"};

            for (Int32 i = 0; i < ContextMenu.Length; i++)
            {
                ContextMenu[i] = new ToolStripMenuItem();
                ContextMenu[i].Text = items[i];
                Menu.Items.Add(ContextMenu[i]);
            }

            ContextMenu[0].Click += new EventHandler(MakeChannelInvisible);
            ContextMenu[1].Click += new EventHandler(MakeChannelVisible);

        }

        /// <summary>
        /// Main acquisition and drawing loop for devices handled here. It runs until the DAQ
        /// reports closed, processing one decoder step per pass and drawing only when the sweep
        /// reaches a new pixel column.
        /// </summary>
        public override void ThreadFunction()
        {
            Int32 i = 0;
            Int32 j = 0;

            // Snapshots of the filter cutoffs and the data stream. Once per refresh period they
            // are compared with the live values to detect changes made while the loop runs.
            double OldCutHPF = HPFCutoff;
            double OldCutLPF = LPFCutoff;
            String OldDataStream = DataStream;
               
            double[] temp_data = new Double[32];
            double[] TempSample = new double[32 * 50];
            Int32 RefreshPeriod = 20;            

            Int32 x1 = 0;
            Int32 x2=0; 
            Int32 x3=0; 

            Int32 DataStreamNumber = 0;

            // TrialPeriod is in samples: 10 seconds by default (10000 at 1000 Hz). In protocol
            // mode it comes from milliseconds, for example 2000 ms at 1000 Hz gives 2000 samples.
            UInt32 TrialPeriod = (UInt32)(10.0 * eBridgeDAQ.eBridgeProperties.sampleRate);
            
            DisplayProperties1.CurrentTime = 0;
            if (eBridgeDAQ.RuningMode != 0) TrialPeriod = (UInt32)(eBridgeDAQ.Protocol[0].TrialPeriod * eBridgeDAQ.eBridgeProperties.sampleRate / 1000); 
            
            // When saving is enabled, the loop polls every millisecond until the DAQ status is 1
            // or the DAQ closes. Field signals then get the eWave save thread. Other signals get a
            // save thread only on eLab devices.
            if (BioFeedback.SaveActive == "Enable")
            {
                while ((eBridgeDAQ.DaqIsClosed == 0) && (eBridgeDAQ.DaqStatus != 1)) Thread.Sleep(1);

                if (SignalType == "Field")
                {
                    Thread thread1 = new Thread(this.eWaveSaveThreadFunction);
                    thread1.Start();
                }
                else
                {
                    if (eBridgeDAQ.eDevice.Contains("eLab"))
                    {
                        Thread thread1 = new Thread(this.SaveThreadFunction);
                        thread1.Start();
                    }
                }
            }

            // TemplateLength stays 0 on eLab devices, which turns off template capture in the
            // loop. Otherwise each mixer gets a zeroed buffer one trial period long.
            Int32 TemplateLength = 0;

            Int32[][] Data_Int_AC = new Int32[DataMixer1.Length][];

            if (!eBridgeDAQ.eDevice.Contains("eLab"))
            {
                TemplateLength = (Int32)TrialPeriod;

                for (Int32 k = 0; k < DataMixer1.Length; k++)
                {
                    Array.Resize(ref Data_Int_AC[k], TemplateLength);
                    for (Int32 jj = 0; jj < TemplateLength; jj++) Data_Int_AC[k][jj] = 0;
                }
            }

            FileDecoder1.VoltageScale = eBridgeDAQ.eBridgeProperties.voltageScale;

            // For example, HorizentalScale 1 at 1000 Hz gives TimeScale 50. It is recomputed each
            // refresh period to size RefreshPeriod.
            double TimeScale = 50000.0 * (DisplayProperties1.HorizentalScale / eBridgeDAQ.eBridgeProperties.sampleRate);

            // Field and Spike signals are first run through each mixer over sample indices 0 to
            // 2*sampleRate-1. This panel's read pointer is then rewound to 0, so live processing
            // starts from the beginning.
            if (SignalType == "Field" || SignalType == "Spike")
            {
                int speed = (Int32)eBridgeDAQ.eBridgeProperties.sampleRate * 2;
                eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber, speed + 1, 1);
                
                for (int k = 0; k < DataMixer1.Length; k++)
                {
                    for (int n = 0; n < speed; n++)
                    {
                        DataMixer1[k].Mix(n, Invert);
                    }
                }
                eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber] = 0;
            }

            // Per-mixer FFT buffers, saved colors and DC offsets are reset so nothing carries over
            // from an earlier run.
            for (int k = 0; k < DataMixer1.Length; k++)
            { 
                DataMixer1[k].ClearFFTBuffer();
                DataMixer1[k].SavedColor = DataMixer1[k].Color1;
                DataMixer1[k].AsecDCOffset = 0;
            }

            // Samples per grid division at a horizontal scale of 1. With 1000 Hz and Grid 50 this
            // is 20 samples per pixel, so 50 columns, one division, hold one second.
            eBridgeDAQ.eBridgeProperties.horizentalScale = eBridgeDAQ.eBridgeProperties.sampleRate / DisplayProperties1.Grid;

            // Every channel starts visible, whatever was hidden in an earlier run.
            for (Int32 k = 0; k < InvisibleChannel.Length; k++)
            {
                InvisibleChannel[k] = 0;
            }

            while (eBridgeDAQ.DaqIsClosed == 0)
            {
                // Pointer is used for the expressions and the impedance calculation. The mixers
                // read ReadPointer[PanelNumber] instead.
                Int32 Pointer = eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber, 21, 1);

                // The expression chain is skipped only when the device is an eWave128 and there
                // are 65 or more channel names.
                if (!eBridgeDAQ.eDevice.Contains("eWave128") || (Basic.ChannelsStringArray.Length < 65))// eWave128
                {
                    for (int k = 0; k < Pre_expression.Length; k++)
                    {
                        if (Pre_expression[k] != null)
                        {
                            Pre_expression[k].ReadPointer = Pointer;
                            if (k > 0) 
                            {
                                // Each expression after the first works on the parameters of the
                                // one before. Each result is stored under the expression's own
                                // variable, so later expressions can use earlier results.
                                Pre_expression[k].parameters = Pre_expression[k - 1].parameters;                                               
                            }
                            try
                            {
                                Pre_expression[k].parameters[Pre_expression[k].var] = Convert.ToDouble(Pre_expression[k].Evaluate());                                       
                            }
                            catch
                            {
                                // An evaluation failure only shows a message box on this thread,
                                // and the loop goes on with the next expression.
                                MessageBox.Show(Convert.ToString(Pre_expression[k].expression) + " is not defined in channel names. \r\nPlease do the following:\r\n 1- stop connection \r\n 2- modify your montage setting or edit channel names. ");
                            }
                        }
                    }
                }

                // For each mixer, every display mode is processed. RAW mixes the current sample,
                // and any other mode computes an FFT voltage between StartBand and StopBand.
                for (int k = 0; k < DataMixer1.Length; k++)
                {
                    for (Int32 kk = 0; kk < DisplayModeSplited.Length; kk++)
                    {
                        if (DisplayModeSplited[kk] == "RAW")
                        {
                            if (SignalType == "GSR" || SignalType == "TEMP")
                            {
                                    if (SignalType == "GSR")
                                    {
                                        DataMixer1[k].GSRMix(eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber], Invert, "GSR");
                                    }
                                    else if (SignalType == "TEMP")
                                    {
                                        DataMixer1[k].TempMix(eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber], Invert, Basic.NTCProperties.CalibrehTemp, Basic.NTCProperties.CalibrehResistance, 4400.0);
                                    }

                                    // Auto-ranging starts only after two seconds of samples
                                    // (CurrentTime of at least 2 * sampleRate).
                                    if (DisplayProperties1.CurrentTime >= 2.0 * eBridgeDAQ.eBridgeProperties.sampleRate)
                                    {
                                        // y is the sample's screen row: the channel's baseline
                                        // YLocation minus the value scaled by Vscale.
                                        double y = DataMixer1[k].YLocation - DataMixer1[k].Data/DataMixer1[k].Vscale;

                                        // When the sample falls into the lowest 10% of the plot
                                        // height (Height - 20), it is pulled back. If the ratio
                                        // below is negative, the offset is moved to the current
                                        // value. Otherwise Vscale is chosen so the sample sits at
                                        // 70% of that height. Example: baseline (k+0.5)*VStep =
                                        // 300 and height 400 give a target of 280 and a
                                        // denominator of 20. Data - offset = 40 gives Vscale 2,
                                        // and y = 300 - 40/2 = 280.
                                        if (y > 0.9 * (Height - 20))
                                        {
                                            if ((DataMixer1[k].Data - DisplayProperties1.SignalVerticalOffset) / ((k + 0.5) * VStep - 0.7 * (Height - 20)) < 0)
                                            {
                                                DisplayProperties1.SignalVerticalOffset = (Int32)DataMixer1[k].Data;
                                                DataMixer1[k].YLocation = (Int32)((k + 0.5) * VStep) + (Int32)(DisplayProperties1.SignalVerticalOffset / DataMixer1[k].Vscale);
                                            }
                                            else
                                            {
                                                DataMixer1[k].Vscale = (DataMixer1[k].Data - DisplayProperties1.SignalVerticalOffset) / ((k + 0.5) * VStep - 0.7 * (Height - 20));
                                                DisplayProperties1.VerticalScale = DataMixer1[k].Vscale * DisplayProperties1.Grid;
                                                DataMixer1[k].YLocation = (Int32)((k + 0.5) * VStep) + (Int32)(DisplayProperties1.SignalVerticalOffset / DataMixer1[k].Vscale);
                                            }
                                            // Asks the drawing step to clear and replay the stored
                                            // samples, because the scale or offset has changed.
                                            IsStorageRefreshNeeded = true;
                                        }

                                        // The same correction for the top 10% of the plot, this
                                        // time placing the sample at 30% of the plot height with
                                        // the same formula.
                                        if (y < 0.1 * (Height - 20))
                                        {
                                            if ((DataMixer1[k].Data - DisplayProperties1.SignalVerticalOffset) / ((k + 0.5) * VStep - 0.3 * (Height - 20)) < 0)
                                            {
                                                DisplayProperties1.SignalVerticalOffset = (Int32)DataMixer1[k].Data;
                                                DataMixer1[k].YLocation = (Int32)((k + 0.5) * VStep) + (Int32)(DisplayProperties1.SignalVerticalOffset / DataMixer1[k].Vscale);
                                            }
                                            else
                                            {
                                                DataMixer1[k].Vscale = (DataMixer1[k].Data - DisplayProperties1.SignalVerticalOffset) / ((k + 0.5) * VStep - 0.3 * (Height - 20));
                                                DisplayProperties1.VerticalScale = DataMixer1[k].Vscale * DisplayProperties1.Grid;
                                                DataMixer1[k].YLocation = (Int32)((k + 0.5) * VStep) + (Int32)(DisplayProperties1.SignalVerticalOffset / DataMixer1[k].Vscale);
                                            }
                                            IsStorageRefreshNeeded = true;
                                        }
                                    }
                            }
                            else
                            {
                                // The DC-removal and ERP-event flags are cleared on every sample,
                                // then set again only for respiration and ERP event signals.
                                DataMixer1[k].IsDCRemove = false;
                                DataMixer1[k].IsErpEvent = false;
                                if (SignalType == "Respiration")
                                {
                                    DataMixer1[k].IsDCRemove = true;
                                }

                                if (SignalType == "ERPEvent")
                                {
                                    DataMixer1[k].IsErpEvent = true;
                                }

                                if (eBridgeDAQ.eDevice.Contains("eWave128") || (Basic.ChannelsStringArray.Length > 65))// eWave128
                                {
                                    DataMixer1[k].eWave128Mix(eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber], Invert);
                                }
                                else
                                {
                                    // The last expression's parameters hold the results of the
                                    // whole chain, so they are passed to the mixer's own
                                    // expression before mixing.
                                    if (Pre_expression[Pre_expression.Length - 1] != null)
                                    {
                                        DataMixer1[k].expression.parameters = Pre_expression[Pre_expression.Length - 1].parameters;
                                    }

                                    DataMixer1[k].Mix(eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber], Invert);
                                }

                                // i is updated later in the pass, so this write uses the index
                                // computed on the previous pass (0 on the first).
                                if (TemplateLength != 0) Data_Int_AC[k][i] = (Int32)DataMixer1[k].Data;
                            }
                        }
                        else
                        {
                            DataMixer1[k].SimpleFFTVolt(eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber], StartBand, StopBand, 1.0, 1);
                        }
                    }

                    // In any sending mode other than "Normal", impedance is computed on every
                    // sample. When the read pointer is a multiple of 1000, a colored badge with
                    // the stream number and the value is drawn: green at or below
                    // ImpThreshValue[0], orange between the two thresholds, red above
                    // ImpThreshValue[1].
                    if ((eBridgeDAQ.SendingMode != "Normal"))
                    {
                        DataMixer1[k].ImpedanceFFTVolt(Pointer);

                        if (eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber] % 1000 == 0)
                        {
                            int x11 = 20;

                            Color ColorPip = Color.Green;

                            if (DataMixer1[k].ImpedanceValue > Basic.ImpThreshValue[0] && DataMixer1[k].ImpedanceValue < Basic.ImpThreshValue[1])
                            {
                                ColorPip = Color.Orange;
                            }
                            else
                                if (DataMixer1[k].ImpedanceValue > Basic.ImpThreshValue[1])
                                {
                                    ColorPip = Color.Red;
                                }

                            Graph.FillRectangle(new SolidBrush(ColorPip), x11 - 3, (Int32)((k + 0.5) * VStep) + 5, 25, 15);
                            Graph.FillRectangle(new SolidBrush(Color.White), x11 - 3, (Int32)((k + 0.5) * VStep) + 20, 35, 15);
                            Graph.DrawString(DataMixer1[k].DataStream.ToString(), new Font("Microsoft Sans Serif", 7), new SolidBrush(Color.White), x11, (Int32)((k + 0.5) * VStep) + 5);
                            // The impedance is shown divided by 1000 with up to two decimals, so
                            // 12500 is printed as "12.5".
                            Graph.DrawString(String.Format("{0:#.##}", DataMixer1[k].ImpedanceValue / 1000.0), new Font("Microsoft Sans Serif", 7), new SolidBrush(Color.Black), x11 - 3, (Int32)((k + 0.5) * VStep) + 20);
                        }
                    }
                }

                // When the index reaches the last slot of the trial, every mixer's buffer goes to
                // LoadTemplate and the results are drawn. With TemplateLength 10000 this happens
                // when CurrentTime % 10000 is 9999.
                if (TemplateLength != 0)
                {
                    i = DisplayProperties1.CurrentTime % TemplateLength;

                    if (i == TemplateLength - 1)
                    {
                        ResultNumber = 0;
                        for (int k = 0; k < DataMixer1.Length; k++) LoadTemplate(Data_Int_AC[k]);
                        DrawResult();
                    }                 
                }

                // x1 is the column of the current sample and x2 the column of the next one, both
                // wrapped to the panel width. With 20 samples per column, CurrentTime 39 gives x1
                // 1 and x2 2, so the sample is drawn. CurrentTime 38 gives 1 and 1, so nothing is
                // drawn.
                x1 = (Int32)(DisplayProperties1.CurrentTime / (DisplayProperties1.HorizentalScale * eBridgeDAQ.eBridgeProperties.horizentalScale));
                x2 = (Int32)((DisplayProperties1.CurrentTime + 1) / (DisplayProperties1.HorizentalScale * eBridgeDAQ.eBridgeProperties.horizentalScale));
                
                x1 %= Width;
                x2 %= Width;

                // j counts samples since the last draw. It goes to Draw so the mixer can plot
                // every sample gathered into the new columns, and is reset after drawing.
                j++;

                // Drawing happens only when the next sample crosses into a new column. The wrap
                // step, where x2 falls back below x1, draws nothing.
                if (x2 > x1)
                {
                    if (x2 < Width)
                    {
                        x3 = x2 - x1;
                        // Before the signals are drawn, the columns about to be drawn are painted
                        // with background strips: Anim[ThemeNumber + 1] on grid columns and
                        // Anim[ThemeNumber] elsewhere. A grid strip is also painted at the left
                        // edge when the sweep restarts at column 0.
                        if (ScopeType != "HospitalEEG")
                        {
                            if (x1 == 0)
                            {
                                Graph2.DrawImage(this.Anim[ThemeNumber + 1], 0, 0);
                            }

                            Graph2.DrawLine(new Pen(Color.Gray), 0, 0, 0, Height);

                            for (Int32 k = 0; k < x3; k++)
                            {
                                Int32 x4 = (Int32)x1 + k + 1;

                                if (x4 % DisplayProperties1.Grid == 0)
                                    Graph2.DrawImage(this.Anim[ThemeNumber + 1], x4, 0);
                                else
                                {
                                    Graph2.DrawImage(this.Anim[ThemeNumber], x4, 0);
                                }
                            }
                        }
                        else
                        {
                            // HospitalEEG uses its own strips. Every fifth grid column gets the
                            // major strip Anim[17 + xxx], other grid columns Anim[16 + xxx], and
                            // non-grid columns a theme strip. With Grid 50, column 250 is major
                            // and column 100 is minor. The White theme shifts the grid strips down
                            // by three (Anim[14] and Anim[13]).
                            Int32 xxx=0;
                            if (Theme == "White")
                            {
                                xxx = -3;
                            }

                            for (Int32 k = 0; k < x3; k++)
                            {
                                Int32 x4 = (Int32)x1 + k + 1;

                                if (x4 % DisplayProperties1.Grid == 0)
                                    if (x4 % (5 * DisplayProperties1.Grid) == 0)
                                    {
                                        Graph2.DrawImage(this.Anim[17 + xxx], x4, 0);
                                    }
                                    else
                                    {
                                        Graph2.DrawImage(this.Anim[16 + xxx], x4, 0);
                                    }
                                else
                                {
                                    if (Theme == "White")
                                        Graph2.DrawImage(this.Anim[19], x4, 0);
                                    else if (Theme == "Black")
                                        Graph2.DrawImage(this.Anim[18], x4, 0);
                                    else
                                        Graph2.DrawImage(this.Anim[7], x4, 0);
                                }
                            }
                        }
                        for (Int32 iii = 0; iii < DataMixer1.Length; iii++)
                        {
                            for (Int32 k = 0; k < DisplayModeSplited.Length; k++)
                            {
                                // After a scale change, the storage FIFO read pointer is moved
                                // back by the number of samples covering columns 0 to x1, and
                                // those samples are redrawn through DrawBatch. Mixer 0's FIFOSize
                                // is used for the wrap. Example: WritePointer 100, ritePoint 300
                                // and FIFOSize 10000 give a read pointer of 9800.
                                if (IsStorageRefreshNeeded == true)
                                {
                                    Clear(true);
                                    Int32 ritePoint = (Int32)(x1 * (DisplayProperties1.HorizentalScale * eBridgeDAQ.eBridgeProperties.horizentalScale));
                                    
                                    if (DataMixer1[iii].StorageFiFo.WritePointer - ritePoint >= 0)
                                    {
                                        DataMixer1[iii].StorageFiFo.ReadPointer[0] = DataMixer1[iii].StorageFiFo.WritePointer - ritePoint;
                                    }
                                    else
                                    {
                                        DataMixer1[iii].StorageFiFo.ReadPointer[0] = DataMixer1[iii].StorageFiFo.WritePointer - ritePoint + DataMixer1[0].StorageFiFo.FIFOSize;
                                    }
                                    
                                    DataMixer1[iii].Storednn = 0;
                                    for (Int32 iiii = 0; iiii < (Int32)(ritePoint); iiii++)
                                    {
                                        Int32 x11 = (Int32)(iiii / (DisplayProperties1.HorizentalScale * eBridgeDAQ.eBridgeProperties.horizentalScale));
                                            Int32 x22 = (Int32)((iiii + 1) / (DisplayProperties1.HorizentalScale * eBridgeDAQ.eBridgeProperties.horizentalScale));
                                               DataMixer1[iii].DrawBatch(Graph2, x11, x22);
                                    }
                                }
                                else
                                {
                                    // Signal types containing "HRV" use DrawHRV. Others draw only
                                    // while visible, and also draw the RRI marker when it is
                                    // enabled.
                                    if (!SignalType.Contains("HRV"))
                                    {
                                        if (InvisibleChannel[iii] == 0)
									    {
                                            DataMixer1[iii].Draw(Graph2, x1, x2, j, DisplayModeSplited[k]); 
                                        }
                                        if (DataMixer1[iii].IsDrawRRI == true)
                                        {
                                            // x3 is reused here to hold the column of the window's
                                            // MaxPosition sample, wrapped to the width, where the
                                            // RRI marker goes.
                                            x3 = (Int32)(DataMixer1[iii].Window.MaxPosition / (DisplayProperties1.HorizentalScale * eBridgeDAQ.eBridgeProperties.horizentalScale));
                                            x3 %= Width;
                                            DataMixer1[iii].DrawRRI(Graph2, x3);
                                        }
                                    }
                                    else
                                    {
                                        DataMixer1[iii].DrawHRV(Graph2, x1, x2);
                                    }
                                }
                            }
                        }
                        j = 0;
                    }

                    // RefreshCounter counts only passes that advanced a column, so the
                    // housekeeping below runs once every RefreshPeriod columns.
                    RefreshCounter++;
                    if (RefreshCounter % RefreshPeriod == 0)
                    {
                        if (IsRefreshNeeded == true)
                        {
                            Clear(true);
                            IsRefreshNeeded = false;
                        }

                        if (IsStorageRefreshNeeded == true)
                        {
                            Refresh();
                            IsStorageRefreshNeeded = false;
                        }

                        // A cutoff change since the last check rebuilds the data stream and
                        // records the new value, so the rebuild happens once per change.
                        if (OldCutHPF != HPFCutoff)
                        {
                            DataStreamReset = true;
                            DataStreamProcess();
                            OldCutHPF = HPFCutoff;
                        }

                        if (OldCutLPF != LPFCutoff)
                        {
                            DataStreamReset = true;
                            DataStreamProcess();
                            OldCutLPF = LPFCutoff;
                        }

                        // A data stream change also rebuilds the template buffers at the current
                        // TemplateLength, which is zero-length on eLab devices, so capture
                        // restarts empty. It also marks the mixers as changed in the montage
                        // settings.
                        if (OldDataStream != DataStream)
                        {
                            DataStreamReset = true;
                            DataStreamProcess();
                            Data_Int_AC = new Int32[DataMixer1.Length][];

                            for (Int32 k = 0; k < DataMixer1.Length; k++)
                            {
                                Array.Resize(ref Data_Int_AC[k], TemplateLength);
                                for (Int32 kk = 0; kk < TemplateLength; kk++) Data_Int_AC[k][kk] = 0;
                            }
                            OldDataStream = DataStream;
                            Basic.MontageSettings.IsDataMixerChanged = true;

                            if (ScopeType == "HospitalEEG")
                            {
                                DisplayProperties1.CurrentTime = 0;
                            }
                        }

                        // The refresh period is 2 / TimeScale, kept between 20 and Width. At
                        // HorizentalScale 0.001 and 1000 Hz, TimeScale is 0.05, which gives 40.
                        // The respiration and HRV values are set after this clamp, so they can go
                        // below 20.
                        TimeScale = 50000.0 * (DisplayProperties1.HorizentalScale / eBridgeDAQ.eBridgeProperties.sampleRate);
                        RefreshPeriod = (Int32)(2.0 / TimeScale);

                        if (RefreshPeriod < 20) RefreshPeriod = 20;
                        if (RefreshPeriod > Width) RefreshPeriod = Width;

                        if (SignalType == "Respiration" && DisplayProperties1.HorizentalScale >= 0.5) RefreshPeriod = 10;

                        if (SignalType == "HRV")
                        {
                            if (DisplayProperties1.HorizentalScale >= 0.5 && DisplayProperties1.HorizentalScale <= 1.0) RefreshPeriod = 5;
                            if (DisplayProperties1.HorizentalScale > 1.0 && DisplayProperties1.HorizentalScale < 5.0) RefreshPeriod = 2;
                            if (DisplayProperties1.HorizentalScale >= 5.0) RefreshPeriod = 1;
                        }

                        // In free-running mode (DataStreamNumber 1), a full Refresh(true) runs
                        // each refresh period.
                        if (DataStreamNumber == 1) Refresh(true);

                        RefreshCounter = 0;
                    }
                }

                // In trigger mode, a sweep starts in state 0, switches to state 2 with a single
                // Refresh once x2 reaches Width2, and restarts at time 0 whenever CurrentTime is a
                // multiple of TrialPeriod. Without a trigger the state is always 1.
                if (TrigerMode == "On")
                {
                    if (x2 >= Width2)
                        if (DataStreamNumber != 2)
                        {
                            DataStreamNumber = 2;
                            Refresh(true);
                        }

                    if ((DisplayProperties1.CurrentTime % TrialPeriod) == 0)
                    {
                        DataStreamNumber = 0;
                        DisplayProperties1.CurrentTime = 0;
                    }
                }
                else
                {
                    DataStreamNumber = 1;
                }

                // Incremented after the trial reset, so a restarted trial continues from time 1.
                DisplayProperties1.CurrentTime++;
            }
        }
        
        /// <summary>
        /// Acquisition loop for eLab data. Priming happens only when a reset is pending, and there
        /// is no expression chain, impedance badge or auto-ranging. The refresh period is based on
        /// 5 / TimeScale, and RestartMode plays the role that DataStreamNumber plays in
        /// ThreadFunction.
        /// </summary>
        public void eLabThreadFunction()
        {
            // The first start forces a reset so that DataStreamProcess and priming run.
            // FirstTimeStart is cleared only in the Field/Spike branch below.
            if (eBridgeDAQ.FirstTimeStart) DataStreamReset = true;

            if (DataStreamReset)
            {
                DataStreamProcess();

                if (SignalType == "Field" || SignalType == "Spike")
                {
                    int speed = (Int32)eBridgeDAQ.eBridgeProperties.sampleRate * 2;
                    eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber, speed + 1, 1);

                    for (int k = 0; k < DataMixer1.Length; k++)
                    {
                        for (int n = 0; n < speed; n++)
                        {
                            DataMixer1[k].eLabMix(n, Invert);
                        }
                    }
                    eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber] = 0;
                    eBridgeDAQ.FirstTimeStart = false;
                }
            }

            Int32 i = 0;
            Int32 j = 0;

            // The previous cutoffs and data stream are kept in fields here, not in locals, and are
            // compared once per refresh period.
            OldHPFCutoff = HPFCutoff;
            OldLPFCutoff = LPFCutoff;
            OldDataStream = DataStream;

            double[] temp_data = new Double[32];
            double[] TempSample = new Double[32 * 50];
            Int32 RefreshPeriod = 20;

            Int32 x1 = 0, x2 = 0, x3 = 0;
            Int32 RestartMode = 0;
            
            UInt32 TrialPeriod = (UInt32)(10.0 * eBridgeDAQ.eBridgeProperties.sampleRate);
            
            DisplayProperties1.CurrentTime = 0;
            if (eBridgeDAQ.RuningMode != 0) TrialPeriod = (UInt32)(eBridgeDAQ.Protocol[0].TrialPeriod * eBridgeDAQ.eBridgeProperties.sampleRate / 1000); 
            
            if (BioFeedback.SaveActive == "Enable")
            {
                while ((eBridgeDAQ.DaqIsClosed == 0) && (eBridgeDAQ.DaqStatus != 1)) Thread.Sleep(1);

                // eWaveS devices are checked first and get the eWave save thread. eLab devices get
                // SaveThreadFunction. Any other device gets no save thread.
                if (eBridgeDAQ.eDevice.Contains("eWaveS"))
                {
                    Thread thread1 = new Thread(this.eWaveSaveThreadFunction);
                    thread1.Start();
                }
                else
                if (eBridgeDAQ.eDevice.Contains("eLab"))
                {
                    Thread thread1 = new Thread(this.SaveThreadFunction);
                    thread1.Start();
                }
            }

            Int32 TemplateLength = 0;
            
            Int32[][] Data_Int_AC = new Int32[DataMixer1.Length][];

            // Templates are captured only when the device name does not contain "eLab". Otherwise
            // TemplateLength stays 0 and the capture steps are skipped.
            if (!eBridgeDAQ.eDevice.Contains("eLab"))
            {
                TemplateLength = (Int32)TrialPeriod;

                for (Int32 k = 0; k < DataMixer1.Length; k++)
                {
                    Array.Resize(ref Data_Int_AC[k], TemplateLength);
                    for (Int32 jj = 0; jj < TemplateLength; jj++) Data_Int_AC[k][jj] = 0;
                }
            }

            FileDecoder1.VoltageScale = eBridgeDAQ.eBridgeProperties.voltageScale;

            double TimeScale = 50000.0 * (DisplayProperties1.HorizentalScale / eBridgeDAQ.eBridgeProperties.sampleRate);

            while (eBridgeDAQ.DaqIsClosed == 0)
            {
                Int32 Pointer = eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber, 21, 1);

                for (int k = 0; k < DataMixer1.Length; k++)
                {
                    DataMixer1[k].eLabMix(eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber], Invert);
                    if (TemplateLength != 0) Data_Int_AC[k][i] = (Int32)DataMixer1[k].Data;
                }

                if (TemplateLength != 0)
                {
                    i = DisplayProperties1.CurrentTime % TemplateLength;

                    if (i == TemplateLength - 1)
                    {
                        ResultNumber = 0;
                        for (int k = 0; k < DataMixer1.Length; k++) LoadTemplate(Data_Int_AC[k]);
                        DrawResult();
                    }
                }

                x1 = (Int32)(DisplayProperties1.CurrentTime / (DisplayProperties1.HorizentalScale * eBridgeDAQ.eBridgeProperties.horizentalScale));
                x2 = (Int32)((DisplayProperties1.CurrentTime + 1) / (DisplayProperties1.HorizentalScale * eBridgeDAQ.eBridgeProperties.horizentalScale));

                x1 %= Width;
                x2 %= Width;

                j++;

                if (x2 > x1)
                {
                    if (x2 < Width)
                    {    
                        x3 = x2 - x1;
                        // At very fast sweeps (HorizentalScale of 0.005 or less), per-column
                        // background strips are not painted. Instead BMP3 is drawn at the origin
                        // each time the sweep returns to column 0, after a Refresh(true) when
                        // free-running.
                        if (DisplayProperties1.HorizentalScale <= 0.005)
                        {
                            if (x1 == 0) 
                            {
                                if (TrigerMode != "On") if (RestartMode == 1)
                                {
                                    Refresh(true);
                                }

                                Graph2.DrawImage(BMP3, 0, 0);
                            }
                        }
                        else
                        {
                            if (x1 == 0) Graph2.DrawImage(this.Anim[ThemeNumber + 1], 0, 0);

                            Graph2.DrawLine(new Pen(Color.Gray), 0, 0, 0, Height);

                            for (Int32 k = 0; k < x3; k++)
                            {
                                Int32 x4 = (Int32)x1 + k + 1;

                                if (x4 % DisplayProperties1.Grid == 0) Graph2.DrawImage(this.Anim[ThemeNumber + 1], x4, 0); else Graph2.DrawImage(this.Anim[ThemeNumber], x4, 0);
                            }
                        }
                        // Draw is called here without a display mode, and with j samples gathered
                        // since the last draw.
                        for (int k = 0; k < DataMixer1.Length; k++) DataMixer1[k].Draw(Graph2, x1, x2, j);
                        j = 0;
                    }

                    RefreshCounter++;
                    if (RefreshCounter % RefreshPeriod == 0)
                    {
                        if (IsRefreshNeeded == true)
                        {
                            Clear(true);
                            IsRefreshNeeded = false;
                        }

                        if (OldHPFCutoff != HPFCutoff)
                        {
                            DataStreamReset = true;
                            DataStreamProcess();
                            OldHPFCutoff = HPFCutoff;
                        }

                        if (OldLPFCutoff != LPFCutoff)
                        {
                            DataStreamReset = true;
                            DataStreamProcess();
                            OldLPFCutoff = LPFCutoff;
                        }

                        if (OldDataStream != DataStream)
                        {
                            DataStreamReset = true;
                            DataStreamProcess();
                            Data_Int_AC = new Int32[DataMixer1.Length][];

                            for (Int32 k = 0; k < DataMixer1.Length; k++)
                            {
                                Array.Resize(ref Data_Int_AC[k], TemplateLength);
                                for (Int32 kk = 0; kk < TemplateLength; kk++) Data_Int_AC[k][kk] = 0;
                            }
                            OldDataStream = DataStream;
                        }

                        TimeScale = 50000.0 * (DisplayProperties1.HorizentalScale / eBridgeDAQ.eBridgeProperties.sampleRate);
                        // Example: HorizentalScale 0.001 at 1000 Hz gives TimeScale 0.05 and a
                        // period of 100, then clamped between 20 and Width.
                        RefreshPeriod = (Int32)(5.0 / TimeScale);

                        if (RefreshPeriod < 20) RefreshPeriod = 20;
                        if (RefreshPeriod > Width) RefreshPeriod = Width;

                        // At slower sweeps, free-running mode refreshes each period. Fast sweeps
                        // refresh at column 0 above instead.
                        if (RestartMode == 1 && DisplayProperties1.HorizentalScale > 0.005) Refresh(true);

                        RefreshCounter = 0;
                    }
                }

                if (TrigerMode == "On")
                {
                    if (x2 >= Width2)
                        if (RestartMode != 2)
                        {
                            RestartMode = 2;
                            Refresh(true);
                        }

                    // The trial restart is skipped when RuningMode is 1, so CurrentTime keeps
                    // growing across trial boundaries in that mode.
                    if ((DisplayProperties1.CurrentTime % TrialPeriod) == 0) if (eBridgeDAQ.RuningMode != 1)
                        {
                            RestartMode = 0;
                            DisplayProperties1.CurrentTime = 0;
                        }
                }
                else
                {
                    RestartMode = 1;
                }
                DisplayProperties1.CurrentTime++;
            }
        }


        /// <summary>
        /// Creates three spike windows, then reads the level, 50 Hz threshold, montage,
        /// sensitivity, speed and scope type before Init0 handles the rest of the settings.
        /// </summary>
        public override void Init(JObject JData)
        {            
            Window[0] = new SpikeWindow();
            Window[1] = new SpikeWindow();
            Window[2] = new SpikeWindow();

            string Level="";

            DecodeComand(JData, "Level", ref Level);
            DecodeComand(JData, "50HzThreshold", ref Threshold50Hz);

            DecodeComand(JData, "Montage", ref Basic.MontageSettings.Montage);
            DecodeComand(JData, "Sens", ref DisplayProperties1.Sensivity);
            DecodeComand(JData, "Speed", ref DisplayProperties1.Speed);
            DecodeComand(JData, "ScopeType", ref ScopeType);

            // The configured threshold is scaled by one million, so 0.5 becomes 500000.
            Threshold50Hz *= 1e6;

            // Level holds "$"-separated numbers. Only with at least four parts are the first two
            // used as Window[0]'s levels and the next two as Window[1]'s. Window[2] keeps its
            // defaults, and any part that fails to parse becomes 0.
            string[] LevelSplited = Level.Split('$');

            if (LevelSplited.Length > 3)
            {
                Double.TryParse(LevelSplited[0], out Window[0].Level1);
                Double.TryParse(LevelSplited[1], out Window[0].Level2);
                Double.TryParse(LevelSplited[2], out Window[1].Level1);
                Double.TryParse(LevelSplited[3], out Window[1].Level2);
            }

            Init0(JData);
        }

        /// <summary>
        /// Grades a DC value against lightThreshold: below 85% returns 0, from 85% up to 90%
        /// returns 1, and 90% or more returns 2. With a threshold of 1000, 840 gives 0, 870 gives 1
        /// and 900 gives 2.
        /// </summary>
        Int32 DcError(double DC)
        {
            Int32 _rVal = 0;
            if (DC < 0.85 * eBridgeDAQ.eBridgeProperties.lightThreshold) _rVal = 0;

            if (DC >= 0.85 * eBridgeDAQ.eBridgeProperties.lightThreshold && DC < 0.9 * eBridgeDAQ.eBridgeProperties.lightThreshold) _rVal = 1;

            if (DC >= 0.9 * eBridgeDAQ.eBridgeProperties.lightThreshold) _rVal = 2;

            return _rVal;
        }

        /// <summary>
        /// Draws a 10-pixel status square at x 5 and the given y. It is green, orange or red using
        /// the same 85% and 90% bands of lightThreshold as DcError, and is outlined first, then
        /// filled.
        /// </summary>
        void Light(double DC, Int32 Position)
        {
            Color ColorPip = Color.Red;
            
            if (DC < 0.85 * eBridgeDAQ.eBridgeProperties.lightThreshold) ColorPip = Color.Green;

            if (DC >= 0.85 * eBridgeDAQ.eBridgeProperties.lightThreshold && DC < 0.9 * eBridgeDAQ.eBridgeProperties.lightThreshold) ColorPip = Color.Orange;

            if (DC >= 0.9 * eBridgeDAQ.eBridgeProperties.lightThreshold) ColorPip = Color.Red;

            Graph.DrawRectangle(new Pen(ColorPip), 5, Position, 10, 10);
            Graph.FillRectangle(new SolidBrush(ColorPip), 5, Position, 10, 10);
        }
    }
}
