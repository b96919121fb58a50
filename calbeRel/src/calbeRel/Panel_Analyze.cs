/*
 * Shows a live spike histogram panel. Settings come from a JSON object and a settings table, and
 * choose "PSTH" or "ISIH", a spike channel, a bin size and scales. ThreadFunction sets up a
 * PSTHAnalysis buffer with fixed trial values, then loops while the DAQ stays open and, every
 * 50000 passes, rebuilds the chosen histogram from sorting.SpikeFeature.Features. In that table,
 * column 12 is used as a spike time and column 13 as a channel code. PSTHRefresh bins spikes into
 * the analysis buffer and hands off to the template load and DrawResult for text output, while
 * ISIHRefresh draws its own axes and bars; SettingTableProcess writes edited settings into the
 * fields both read.
 */
using Analysis;
using eBridge;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace calbeRel
{
    public class Panel_Analyze : SBPanel
    {
        /// <summary>
        /// Created anew in each ThreadFunction run; PSTHRefresh and DrawResult read its FileBuffer
        /// entry at CurrentProtocol, so neither can run before ThreadFunction has built it.
        /// </summary>
        private PSTHAnalysis An;
        /// <summary>
        /// Pixels per ISIH bin; ISIHRefresh raises values below 1 to 1 and draws 700 / PSTH_Hscale
        /// bins, so 2 gives 350 bins, each two pixels wide.
        /// </summary>
        private int PSTH_Hscale = 1;
        /// <summary>
        /// Pixels per count for ISIH bar heights; the y-axis labels divide by it, so a value of 2
        /// halves the numbers shown.
        /// </summary>
        private Double PSTH_Vscale = 1;
        private int TimeFrom = 0;

        public int GraphsOff = 0;

        /// <summary>
        /// Any value other than "PSTH" makes ThreadFunction draw the ISIH instead.
        /// </summary>
        private string HistogramType = "PSTH";

        /// <summary>
        /// Set to the number of comma-separated entries whenever the spike channel setting changes.
        /// </summary>
        private int NumberOfAutoPSTH = 2;
        private int SortingNumber = 0;


        /// <summary>
        /// Index into An.FileBuffer shared by ThreadFunction, PSTHRefresh and DrawResult.
        /// </summary>
        public int CurrentProtocol = 0;

        public Panel_Analyze(Form form, Form form2, JObject JData)
        {
            form1 = form;
            PanelData = JData; //used for recreating the panel;
            ObjectType = PanelData.GetValue("Type").ToString();
            Init(PanelData);
            // Strips the brace lines around the stored text and turns each #@$& marker back into a
            // line break, so "a#@$&b" becomes two lines.
            Content = Content.Replace("\r\n{\r\n", "");
            Content = Content.Replace("\r\n}\r\n", "");
            Content = Content.Replace("#@$&", "\r\n");
            // A range such as "1-3" is split like "1,3", so only its first number reaches
            // SignalChannel.
            SpikeChannelStr = SpikeChannelStr.Replace('-', ',');
            string[] SpikeChannels = SpikeChannelStr.Split(',');
            SignalChannel = 0;
            // If the first entry is not a number, TryParse leaves SignalChannel at 0.
            bool IsSuccessful = int.TryParse(SpikeChannels[0], out SignalChannel);
            AddVariable();
            Clear();
            Refresh();
        }
        /// <summary>
        /// Sizes the analysis buffers before the loop, because PSTHRefresh writes into Data and
        /// PSTH of the same FileBuffer entry.
        /// </summary>
        public override void ThreadFunction()
        {
            int i;
            int WordCount, TimeCount;
            An = new PSTHAnalysis();             //Initialize Analysis Board

            // Fixed layout of 100 trials of 2000 each; the trial range 0 to 20 and time range 0 to
            // 1000 set here are what DrawResult prints.
            An.FileBuffer[CurrentProtocol].TrialPeriod = 2000;
            An.FileBuffer[CurrentProtocol].RecoringTime = 2000;
            An.FileBuffer[CurrentProtocol].TrialFrom = 0;
            An.FileBuffer[CurrentProtocol].TrialTo = 20;
            An.FileBuffer[CurrentProtocol].TimeFrom = 0;
            An.FileBuffer[CurrentProtocol].TimeTo = 1000;
            An.FileBuffer[CurrentProtocol].BinSize = 1;
            An.FileBuffer[CurrentProtocol].TrialNumbers = 100;
            // buf and each Data row get RecoringTime + 1000 slots, 3000 with these values;
            // SpikeCount gets one slot per trial plus one.
            Array.Resize(ref An.FileBuffer[CurrentProtocol].buf, An.FileBuffer[CurrentProtocol].RecoringTime + 1000);
            Array.Resize(ref An.FileBuffer[CurrentProtocol].EventStr, 1);
            Array.Resize(ref An.FileBuffer[CurrentProtocol].SpikeCount, An.FileBuffer[CurrentProtocol].TrialNumbers + 1);
            Array.Resize(ref An.FileBuffer[CurrentProtocol].Data, An.FileBuffer[CurrentProtocol].TrialNumbers);
            for (i = 0; i < An.FileBuffer[CurrentProtocol].TrialNumbers; i++)
                Array.Resize(ref An.FileBuffer[CurrentProtocol].Data[i], An.FileBuffer[CurrentProtocol].RecoringTime + 1000);

            for (int bindex = 0; bindex < An.FileBuffer[CurrentProtocol].RecoringTime + 1000; bindex++)
            {
                An.FileBuffer[CurrentProtocol].buf[bindex] = 0;
            }
            An.FileBuffer[CurrentProtocol].TotalSpikeCount = 0;
            // Selects the analysis mode by its upper-cased name before any refresh calls
            // TemplateLoad with An.Setting.
            An.AnalyzeModeInitalaizer(0, "Rate Histogram".ToUpper());
            WordCount = 0;
            TimeCount = 0;
            Clear();
            int f = 0;
            // WordCount counts loop passes, so redraws happen every 50000 passes regardless of
            // elapsed time.
            while (eBridgeDAQ.DaqIsClosed == 0)
            {
                if (sorting.SpikeChannel[f] != 0)
                {
                }
                WordCount++;
                if ((WordCount % 50000) == 0)
                {
                    if (HistogramType == "PSTH")
                    {
                        Clear();
                        // TimeCount stays 0 here. PSTHRefresh receives the channel number as is,
                        // whereas ISIHRefresh receives SignalChannel + 1 and compares it for
                        // equality with column 13.
                        PSTHRefresh(TimeCount, SignalChannel);
                        Refresh();
                    }
                    else ISIHRefresh(TimeCount, SignalChannel + 1);
                }
            }
        }
        /// <summary>
        /// Copies display settings from JData by key, then runs the shared Init0; the constructor
        /// relies on Content being filled here.
        /// </summary>
        public override void Init(JObject JData)
        {
            DecodeComand(JData, "TextAlignment", ref TextAlignment);
            DecodeComand(JData, "Color", ref ColorStr);
            DecodeComand(JData, "TextFont", ref TextFont);
            DecodeComand(JData, "TextFontSize", ref TextFontSize);
            DecodeComand(JData, "IsResultText", ref IsResultText);
            DecodeComand(JData, "Content", ref Content);
            Init0(JData);
        }
        /// <summary>
        /// Skips clearing while BioFeedback.RunningPlay is set, so the last drawing stays during
        /// playback.
        /// </summary>
        public override void Clear()
        {
            if (!BioFeedback.RunningPlay)
                Graph.Clear(Color.White);
        }
        /// <summary>
        /// Setting names registered here must match the upper-cased comparisons in
        /// SettingTableProcess, such as "T/D" and "Histogram Type".
        /// </summary>
        public override void AddVariable()
        {
            SettingTable1.SetGroup("");
            SettingTable1.AddVariable("Name=Content;Text=" + Content + ";Default=Custom;");
            SettingTable1.AddVariable("Histogram Type", "", HistogramType, "PSTH,ISIH", false, false);
            SettingTable1.AddVariable("Spike Channel", "", SpikeChannelStr, "1,2,3,4,5,6,7,8", false, true);
            SettingTable1.AddVariable("BinSize", "", Convert.ToString(BinSize), "1,1000,Custom", true, false);
            SettingTable1.AddVariable("Scale", "", Convert.ToString(PSTH_Vscale), "0.1,0.2,0.5,1,2,4,8,10,15,20,Custom", true, false);
            SettingTable1.AddVariable("T/D", "", Convert.ToString(PSTH_Hscale), "0.1,0.2,0.5,1,2,4,8,10,15,20", true, false);
            AddVariable0();
        }
        public override void SettingTableProcess()
        {
            int idx = 0;
            string VarName = "";
            // Acts only when the table flags a change, and matches each changed row by its
            // upper-cased name; SettingTableProcess0 runs in every case.
            if (SettingTable1.ChangeSetting == 1)
            {
                for (idx = 0; idx < SettingTable1.MemoryAllocationNumber; idx++)
                {
                    if (SettingTable1.VariablePoint[idx].Changed)
                    {
                        VarName = SettingTable1.VariablePoint[idx].Name.ToUpper();
                        if (VarName == "BinSize".ToUpper())
                        {
                            // Cast to int, so a fractional bin size is truncated; PSTHRefresh
                            // turns 0 into 1.
                            BinSize = (int)SettingTable1.VariablePoint[idx].Value;
                        }
                        if (VarName == "Scale".ToUpper())
                        {
                            PSTH_Vscale = SettingTable1.VariablePoint[idx].Value;
                        }
                        if (VarName == "T/D".ToUpper())
                        {
                            // Truncated to int, so the 0.1, 0.2 and 0.5 choices become 0, which
                            // ISIHRefresh then raises to 1.
                            PSTH_Hscale = (int)SettingTable1.VariablePoint[idx].Value;
                        }
                        if (VarName == "Histogram Type".ToUpper())
                        {
                            HistogramType = SettingTable1.VariablePoint[idx].ValueString;
                        }
                        if (VarName == "Spike Channel".ToUpper())
                        {
                            SpikeChannelStr = SettingTable1.VariablePoint[idx].ValueString;
                            // Splits on commas only, so a dashed value such as "1-3" does not
                            // parse and SignalChannel is left at 0.
                            string[] SpikeChannels = SpikeChannelStr.Split(',');
                            SignalChannel = 0;
                            bool IsSuccessful = int.TryParse(SpikeChannels[0], out SignalChannel);
                            // For example, "1,2,5" gives 3.
                            NumberOfAutoPSTH = SpikeChannels.Length;
                            Clear();
                        }
                        if (VarName == "CONTENT")
                        {
                            Content = SettingTable1.VariablePoint[idx].ValueString;
                            IsRefreshNeeded = true;
                        }
                    }
                }
            }
            SettingTableProcess0();
        }
        /// <summary>
        /// Counts spikes of one channel into An.FileBuffer[CurrentProtocol].PSTH, then prints the
        /// analysis text. ProtocolNumber is not read; CurrentProtocol is used instead.
        /// </summary>
        private void PSTHRefresh(int ProtocolNumber, int SpikeChannel)
        {
            int i, j;
            int[] PSTH = new int[10000];
            int TimeField = 0;
            int TimeFromIndex = 0;

            for (i = 0; i < 1000; i++)
                PSTH[i] = 0;
            // Guards the divisions by BinSize below against zero.
            if (BinSize == 0) BinSize = 1;
            TimeFromIndex = TimeFrom / BinSize;
            double TotalSpikeCount = 0;
            int HMax = 1;

            //Allocating memory to spikes.
            int AllocateSpikeBin;

            // One counter per unit of TrialPeriod times TrialNumbers, 2000 * 100 = 200000 with
            // ThreadFunction's values, all zeroed before counting.
            AllocateSpikeBin = An.FileBuffer[CurrentProtocol].TrialPeriod * An.FileBuffer[CurrentProtocol].TrialNumbers;
            Array.Resize(ref An.FileBuffer[CurrentProtocol].PSTH, AllocateSpikeBin);
            for (i = 0; i < AllocateSpikeBin; i++)
                An.FileBuffer[CurrentProtocol].PSTH[i] = 0;

            for (i = 0; i < An.FileBuffer[CurrentProtocol].TrialPeriod; i++)
                for (j = 0; j < An.FileBuffer[CurrentProtocol].TrialNumbers; j++)
                    An.FileBuffer[CurrentProtocol].Data[j][i] = 0;
            // Channels below 2 are tested as a bit of column 13: channel 0 uses mask 1 and channel
            // 1 uses mask 2, so a code of 3 counts for both.
            int SpikeChannelBit = (int)Math.Pow(2, SpikeChannel);
            if (SpikeChannel < 2)  //Signal Channel
            {
                for (i = 0; i < sorting.PCASpikeNumber; i++)
                {
                    if ((sorting.SpikeFeature.Features[i, 13] & SpikeChannelBit) == SpikeChannelBit)
                    {
                        {
                            TotalSpikeCount++;
                            // Divides the time by BinSize, then wraps it by ActiveTrialPeriod to
                            // fold every trial onto one period. With BinSize 10 and
                            // ActiveTrialPeriod 200, time 4530 gives 453 and then 53; HMax keeps
                            // the largest unwrapped bin.
                            TimeField = sorting.SpikeFeature.Features[i, 12] / BinSize;
                            if (TimeField > HMax) HMax = TimeField;
                            TimeField = (TimeField) % ActiveTrialPeriod;
                            An.FileBuffer[CurrentProtocol].PSTH[TimeField] += 1;
                        }
                    }
                }
            }
            else //for Additional Spike Channels
            {
                for (i = 0; i < sorting.PCASpikeNumber; i++)
                {
                    // Integer division by 4, so channel 3 matches codes 4 to 7 and channel 2
                    // matches codes 0 to 3.
                    if (sorting.SpikeFeature.Features[i, 13] / 4 == SpikeChannel - 2)
                    {
                        TotalSpikeCount++;
                        {
                            TimeField = sorting.SpikeFeature.Features[i, 12] / BinSize;
                            if (TimeField > HMax) HMax = TimeField;
                            TimeField = (TimeField) % ActiveTrialPeriod;
                            An.FileBuffer[CurrentProtocol].PSTH[TimeField] += 1;
                        }
                    }
                }
            }
            // Resets An.rn and reloads the template named in An.Setting before DrawResult prints
            // the results.
            An.rn = 0;
            An.TemplateLoad(An.Setting.mode, An.Setting.Name);
            DrawResult();
        }
        /// <summary>
        /// Draws the ISIH straight onto Graph with its own axes, ticks and red bars; only spikes
        /// whose column 13 equals SpikeChannel are counted.
        /// </summary>
        private void ISIHRefresh(int ProtocolNumber, int SpikeChannel)
        {
            int i, j;
            int[] ISIH = new int[10000];

            Graph.Clear(Color.FromArgb(224, 224, 224));
            for (i = 1; i <= 5; i++)
            {
                // Five y-axis labels, each (Height - 31) * i * 0.2 / PSTH_Vscale; Height 231 with
                // scale 1 gives 40, 80 and so on up to 200, spaced (Height - 11) / 5 pixels apart.
                Graph.DrawString(Convert.ToString((Height - 31) * i * 0.2 / PSTH_Vscale), new Font("Microsoft Sans Serif", 8), new SolidBrush(Color.FromArgb(0, 0, 0)), 3, Height - 36 - (i - 1) * (Height - 11) / 5);
                Graph.DrawLine(new Pen(Color.Black), 29, Height - 31 - (i - 1) * (Height - 11) / 5, 25, Height - 31 - (i - 1) * (Height - 11) / 5);
            }
            Graph.DrawLine(new Pen(Color.Black), 29, Height - 12, 1000, Height - 12);
            Graph.DrawLine(new Pen(Color.Black), 29, 1, 29, Height - 12);
            // Fifteen x ticks 100 pixels apart from x = 30, labelled 0ms, 100, 200 and onward,
            // matching one bin per pixel at PSTH_Hscale 1.
            for (i = 0; i < 15; i++)
            {
                Graph.DrawLine(new Pen(Color.Black), 30 + 100 * i, Height - 11, 30 + 100 * i, Height - 8);
                if (i == 0)
                    Graph.DrawString(Convert.ToString(i * 100) + "ms",
                            new Font("Microsoft Sans Serif", 8), new SolidBrush(Color.FromArgb(0, 0, 0)), i * 100 + 30, Height - 11);
                else
                    Graph.DrawString(Convert.ToString(i * 100),
                            new Font("Microsoft Sans Serif", 8), new SolidBrush(Color.FromArgb(0, 0, 0)), i * 100 + 30, Height - 11);
            }
            for (i = 0; i < ISIH.Length; i++)
                ISIH[i] = 0;
            int TimeField = 0;
            int LastTime = 0;
            for (i = 0; i < sorting.PCASpikeNumber; i++)
            {
                if (SpikeChannel == sorting.SpikeFeature.Features[i, 13])
                {
                    // Each interval is the time since the previous matching spike, and the first
                    // is measured from 0; intervals of 10000 or more are left out of the counts.
                    TimeField = sorting.SpikeFeature.Features[i, 12] - LastTime;
                    if (TimeField < ISIH.Length)
                        ISIH[TimeField]++;
                    LastTime = sorting.SpikeFeature.Features[i, 12];
                }
            }

            // Clamping keeps the division and the inner loop below valid; at 1, 700 bins are drawn
            // one pixel each.
            if (PSTH_Hscale < 1) PSTH_Hscale = 1;
            int MaxBin = 700 / PSTH_Hscale;
            for (i = 0; i < MaxBin; i++)
            {
                // Bin i fills PSTH_Hscale adjacent one-pixel columns from x = 30 + i *
                // PSTH_Hscale, rising PSTH_Vscale pixels per count above the baseline at Height -
                // 12.
                for (j = 0; j < PSTH_Hscale; j++)
                    Graph.DrawLine(new Pen(Color.Red), i * PSTH_Hscale + 30 + j, Height - 12, i * PSTH_Hscale + 30 + j, Height - 12 - (float)PSTH_Vscale * ISIH[i]);
            }
            Refresh();
        }
        /// <summary>
        /// Top-left aligned Times New Roman 11 inside the given rectangle; NoClip lets text run
        /// past its edges. Width and Height here are the parameters, not the panel's own size.
        /// </summary>
        private void AddText1(int x, int y, int Width, int Height, string Text, Graphics Graph, Color color)
        {
            Font Texthdlfont;
            StringFormat fmt;
            Texthdlfont = new Font("Times New Roman", 11, FontStyle.Regular);
            fmt = new StringFormat(StringFormatFlags.NoClip);
            fmt.LineAlignment = StringAlignment.Near;
            fmt.Alignment = StringAlignment.Near;
            {
                Rectangle rect = new Rectangle(new Point(x, y), new Size(Width, Height));
                Graph.DrawString(Text, Texthdlfont, new SolidBrush(color), rect, fmt);
            }
            return;
        }

        /// <summary>
        /// Clears the panel and prints the recording and analysis parameters, then lays
        /// An.ShowResult entries out on a grid of 120-pixel columns and 20-pixel rows.
        /// </summary>
        private void DrawResult()
        {
            Graph.Clear(Color.White);
            string TempStr = "";
            string TextSave;
            int CursorX, CursorY;
            int VariableCount = 0;
            int HPosition;
            int ResultCount;

            TextSave = "Recorded Parameters:\r\n Trial period(ms): " + Convert.ToString(An.FileBuffer[CurrentProtocol].TrialPeriod) + "\t Recording Time(ms): " + Convert.ToString(An.FileBuffer[CurrentProtocol].RecoringTime) + "\t Trial Numbers: " + Convert.ToString(An.FileBuffer[CurrentProtocol].TrialNumbers);
            // Trial bounds print 1-based, so TrialFrom 0 and TrialTo 20 appear as 1 and 21.
            TextSave = TextSave + "\r\n" + An.Setting.Name + " Analysis: \r\n Trial From: " + Convert.ToString(An.FileBuffer[CurrentProtocol].TrialFrom + 1) + "  To:" + Convert.ToString(An.FileBuffer[CurrentProtocol].TrialTo + 1) + "  BinSize: " + Convert.ToString(An.FileBuffer[CurrentProtocol].BinSize) + "  TimeFrom: " + Convert.ToString(An.FileBuffer[CurrentProtocol].TimeFrom) + "  To: " + Convert.ToString(An.FileBuffer[CurrentProtocol].TimeTo);
            if (An.GraphMode == 1)
            {
                TextSave = TextSave + "  ISI From: " + Convert.ToString(An.ISIFrom) + " To: " + Convert.ToString(An.ISITo);
            }
            AddText1(0, 0, Width, 80, TextSave, Graph, Color.Black);
            CursorX = 0;
            // Results start at row 4, y = 80, just below the 80-pixel header block.
            CursorY = 4;
            HPosition = 0;
            ResultCount = 0;
            for (VariableCount = 0; VariableCount < An.Setting.ResultNumber; VariableCount++)
            {
                if (An.ShowResult[VariableCount].ShowHeader != "")
                {
                    TempStr = An.ShowResult[VariableCount].ShowHeader;
                    TempStr += An.ShowResult[VariableCount].DataText;
                    // Drawing stops once CursorY reaches 20, y = 400; ResultCount stays 0 and
                    // HPosition only grows, so the HPosition test always passes.
                    if (HPosition >= ResultCount && CursorY < 20)
                    {
                        AddText1(CursorX * 120, CursorY * 20, 300, 40, TempStr, Graph, Color.Black);
                    }
                    // An entry whose header is exactly "\r\n" is drawn and then ends the row. For
                    // entries A, B, "\r\n" and C, A and B sit at x 0 and 120 on row 4, the break
                    // entry at x 240, and C at x 0 on row 5.
                    if (An.ShowResult[VariableCount].ShowHeader == "\r\n")
                    {
                        if (HPosition >= ResultCount)
                            CursorY++;
                        HPosition++;
                        CursorX = 0;
                    }
                    else
                    {
                        CursorX++;
                    }
                }
            }
        }
    }
}
