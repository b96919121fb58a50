/*
 * Two panels share the SBPanel lifecycle: the constructor stores the form and JSON, reads Type,
 * calls Init, registers settings rows, then paints with Clear and Refresh, and SettingTableProcess
 * later applies changed rows. Panel_Content shows a URL or an existing file in a web view under a
 * 20-pixel header strip. Panel_ERPDataShow draws a head figure and, in ThreadFunction, pulls
 * samples from the shared scene FIFO through one mixer per channel. It redraws every trialSample
 * passes and restarts stream processing when filter, stream or timing settings have changed.
 */
using System;
using System.IO.Ports;

using System.Windows.Forms;
using System.Media;
using System.IO;

using Newtonsoft.Json.Linq;
using System.Drawing.Imaging;
using eBridge;
using File = System.IO.File;
using System.Drawing;
using calbeRel.Properties;

namespace calbeRel
{
    public class Panel_Content : SBPanel
    {
        string TextContent = "";
        public Panel_Content(Form form, Form form2, JObject JData)
        {
            
            form1 = form;
            PanelData = JData;
            // The JSON must hold a Type entry; GetValue returns null for a missing key and
            // ToString then throws.
            ObjectType = PanelData.GetValue("Type").ToString();
            // Init runs before the web view is built, because the view takes its size from Width
            // and Height.
            Init(PanelData);

            ThreadStatus = false;
            webview1 = new Microsoft.Toolkit.Forms.UI.Controls.WebView();
            webview1.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            // The view sits 20 pixels down and is 20 pixels shorter than the panel, leaving the
            // top strip for the header Clear draws; a 400x300 panel gets a 400x280 view at (0,
            // 20).
            webview1.Location = new System.Drawing.Point(0, 20);
            webview1.MaximumSize = new System.Drawing.Size(Width, Height-20);
            webview1.Name = "webview1";
            webview1.Size = new System.Drawing.Size(Width, Height-20);
            PicBox.Controls.Add(webview1);
            AddVariable();
            // Names starting with lowercase http, https included, load as URLs; any other name
            // loads only if File.Exists finds it, and it must be an absolute path for the Uri
            // constructor to accept it. Otherwise the view gets no source.
            if (FileName.IndexOf("http") == 0)
                webview1.Source = new Uri(FileName, UriKind.Absolute);
            else if (File.Exists(FileName))
            {
                webview1.Source = new Uri(FileName, UriKind.Absolute);
            }
            webview1.BringToFront();

            Clear();
            Refresh();
        }

        /// <summary>
        /// Paints only the header: a white background, the settings icon at (1, 0) and TextContent
        /// in a 16-pixel-high box from x 25; the web view covers everything below y 20.
        /// </summary>
        public override void Clear()
        {

            Graph.Clear(System.Drawing.Color.White);

            Graph.DrawImage(Resources.settings2, 1, 0);
            Graph.DrawString(TextContent, new System.Drawing.Font("Times New Roman", 10), new System.Drawing.SolidBrush(System.Drawing.Color.Black), new System.Drawing.Rectangle(new System.Drawing.Point(25, 3), new System.Drawing.Size(Width-20, 16)), LeftFormat);
        }

        public override void AddVariable()
        {
            SettingTable1.SetGroup("");
            SettingTable1.AddVariable("File", "", FileName, "Open,Custom", false, false);
            AddVariable0();
        }

        /// <summary>
        /// Acts only when ChangeSetting is 1: each allocated row flagged Changed is matched by its
        /// upper-cased name, the matching field is updated, and one repaint follows if any branch
        /// set IsRefreshNeeded; SettingTableProcess0 runs afterwards in every case.
        /// </summary>
        public override void SettingTableProcess()
        {
            if (SettingTable1.ChangeSetting == 1)
            {
                string FontType;
                for (int i = 0; i < SettingTable1.MemoryAllocationNumber; i++)
                {
                    if (SettingTable1.VariablePoint[i].Changed)
                    {
                        FontType = SettingTable1.VariablePoint[i].Name.ToUpper();
                        if (FontType == "FONT")
                        {
                            TextFont = SettingTable1.VariablePoint[i].ValueString;
                            TextFontSize = System.Convert.ToString(SettingTable1.VariablePoint[i].Value);
                            IsRefreshNeeded = true;
                        }
                        if (FontType == "ALIGNMENT")
                        {
                            TextAlignment = SettingTable1.VariablePoint[i].ValueString;
                            IsRefreshNeeded = true;
                        }
                        if (FontType == "CONTENT")
                        {
                            Content = SettingTable1.VariablePoint[i].ValueString;
                            IsRefreshNeeded = true;
                        }
                        if (FontType == "FILE")
                        {
                            FileName = SettingTable1.VariablePoint[i].ValueString;
                            string[] host = FileName.Split(':');
                            if (host[0].ToUpper() == "HTTP")
                                webBrowser1.Navigate(new Uri(FileName));
                            
                            else

                            if (File.Exists(FileName))
                            {
                                // A local file navigates only when it exists; FileName changes and
                                // a repaint is requested either way.
                                webBrowser1.Navigate(new Uri(FileName));
                            }
                            IsRefreshNeeded = true;
                        }

                    }
                }
                if (IsRefreshNeeded)
                {
                    Clear();
                    Refresh();
                }
            }
            SettingTableProcess0();
        }

        /// <summary>
        /// Detaches webBrowser1 and this panel's PicBox from the PicBox of Program.valdeLioForm1,
        /// each only when non-null.
        /// </summary>
        public override void Remove()
        {
            if(webBrowser1!= null)
            {
                Program.valdeLioForm1.PicBox.Controls.Remove(webBrowser1);
            }
            if(PicBox!=null)
                 Program.valdeLioForm1.PicBox.Controls.Remove(PicBox);
        }

        /// <summary>
        /// Backgroudncoloring0 runs first; HorizontalLineStyle needs at least Width entries, since
        /// column i is filled top to bottom with entry i, so a 3x2 panel takes six SetPixel calls.
        /// The BMP is reloaded through a memory stream into Anim[0], and the stream stays open as
        /// Image.FromStream requires.
        /// </summary>
        public override void BackgroundColoring()
        {
            Backgroudncoloring0();
            int i, j;
            Bitmap bitMap = new Bitmap(Width, Height);

            for (i = 0; i < Width; i++)
                for (j = 0; j < Height; j++)
                    bitMap.SetPixel(i, j, HorizontalLineStyle[i]);

            System.IO.Stream stream = new System.IO.MemoryStream();

            bitMap.Save(stream, ImageFormat.Bmp);
            Anim[0] = Image.FromStream(stream);
        }



    }

    //Display ERP
    public class Panel_ERPDataShow : SBPanel
    {
        /// <summary>
        /// Samples per trial; the constructor and a TrialTime change recompute it as trialTime
        /// times sampleRate, and ThreadFunction uses it as its redraw period.
        /// </summary>
        private int trialSample = 5000;
        public Panel_ERPDataShow(Form form, Form form2, JObject JData)
        {

            // Sets the first label entries to "Fz", as many as both the channel count and the
            // array length allow.
            for (int i = 0; i < eBridgeDAQ.eBridgeProperties.NumberOfChannels && i < Basic.ChannelsStringArray.Length; i++)
            {
                Basic.ChannelsStringArray[i] = "Fz";
            }
            // State1 must exist before Init, which decodes StateNumber straight into
            // State1.StateNumber by reference.
            State1 = new STATE();
            SignalType = "ERP";
            form1 = form;
            PanelData = JData;
            ObjectType = PanelData.GetValue("Type").ToString();
            Init(PanelData);


            AddVariable();
            Clear();
            Refresh();

            // Computed after Init has loaded trialTime; the cast truncates, so 0.3333 s at 1000 Hz
            // gives 333 samples.
            trialSample = (int)(trialTime * eBridgeDAQ.eBridgeProperties.sampleRate);
        }
        /// <summary>
        /// Runs on the panel thread: it snapshots the filter, stream and timing settings, sets each
        /// mixer's plot size and position, primes the mixers, then reads one FIFO sample per pass
        /// until the DAQ closes or Basic.ThreadAbort is set.
        /// </summary>
        public override void ThreadFunction()
        {

            double hpf = HPFCutoff;
            double lpf = LPFCutoff;
            string temp = DataStream;
            int lastTrialSample = trialSample;
            int lastShowTime = showTime;

            DisplayProperties1.CurrentTime = 0;

            // A zero trialSample would make the modulus test below divide by zero, so it falls
            // back to 5000 ms of samples: 5000 x 250 / 1000 = 1250 at 250 Hz; showTime gets the
            // same fallback.
            if (trialSample == 0)
            {
                trialSample = (int)((5000d * eBridgeDAQ.eBridgeProperties.sampleRate) / 1000d);
            }
            if (showTime == 0)
            {
                showTime = (int)((5000d * eBridgeDAQ.eBridgeProperties.sampleRate) / 1000d);
            }

            int temp1;

            // Each mixer plots in 80% of the plot area at its own point from erpPoint, so
            // erpPoint.X and Y need an entry per channel; plotHeight 200 gives an ERP height of
            // 160.
            for (int ch = 0; ch < DataMixer1.Length; ch++)
            {
                DataMixer1[ch].erpPlotHeight = (int)(plotHeight * 0.8);
                DataMixer1[ch].erpPlotWidth = (int)(plotWidth * 0.8);
                DataMixer1[ch].YLocation = erpPoint.Y[ch];
                DataMixer1[ch].XLocation = erpPoint.X[ch];
            }


            // Priming: each channel mixes positions 5000 down to 1 with graphics refresh off, then
            // the panel's read pointer goes back to 0 so live reading starts at the front of the
            // FIFO.
            Panel_Scene.SceneFIFO.DecoderReadNext(PanelNumber, 5000 + 1, 1);
            for (int j = 0; j < 5000; j++)
            {
                for (int ch = 0; ch < DataMixer1.Length; ch++)
                {
                    DataMixer1[ch].Mix(5000 - j, false, Invert);
                }
            }
            Panel_Scene.SceneFIFO.ReadPointer[PanelNumber] = 0;

            temp1 = 0;

            while (eBridgeDAQ.DaqIsClosed == 0 && !Basic.ThreadAbort)
            {
                int currentTime = Panel_Scene.SceneFIFO.DecoderReadNext(PanelNumber, trialSample, 1);


                bool valid = Panel_Scene.SceneFIFO.isValidTriail[currentTime];
                if (valid)
                {
                    // Clearing the flag consumes it, so the same slot restarts the trial counter
                    // only once; temp1 counts passes since that marker.
                    Panel_Scene.SceneFIFO.isValidTriail[currentTime] = false;
                    temp1 = 0;
                }

                bool RefreshGraphics = false;
                // temp1 stops growing at trialSample, so this holds for the first trialSample
                // passes after a marker.
                if (temp1 < trialSample)
                {
                    RefreshGraphics = true;
                    temp1++;

                }
                if (RefreshGraphics)
                    if (!(CheckPictureNumber(Panel_Scene.SceneFIFO.pictureNumber[currentTime].ToString()) && Panel_Scene.SceneFIFO.sceneStateNumber[currentTime] == State1.StateNumber))
                    {

                        RefreshGraphics = false;
                    }
                RefreshGraphics = true;
                for (int ch = 0; ch < DataMixer1.Length; ch++)
                {
                    DataMixer1[ch].Mix(currentTime, RefreshGraphics, Invert);
                }


                // CurrentTime counts passes from 0, so this block runs on the first pass and then
                // every trialSample passes; with 500 it runs at 0, 500, 1000 and so on.
                if (DisplayProperties1.CurrentTime % trialSample == 0)
                {
                    // Each setting that differs from its snapshot sets DataStreamReset and calls
                    // DataStreamProcess, so two changes in one block call it twice.
                    if (!(hpf == HPFCutoff))
                    {
                        DataStreamReset = true;
                        DataStreamProcess();
                    }
                    if (!(lpf == LPFCutoff))
                    {
                        DataStreamReset = true;
                        DataStreamProcess();
                    }
                    if (!(temp == DataStream))
                    {
                        DataStreamReset = true;
                        DataStreamProcess();
                    }
                    if (!(lastTrialSample == trialSample))
                    {
                        DataStreamReset = true;
                        DataStreamProcess();
                    }
                    if (!(lastShowTime == showTime))
                    {
                        DataStreamReset = true;
                        DataStreamProcess();
                    }

                    temp = DataStream;
                    hpf = HPFCutoff;
                    lpf = LPFCutoff;
                    lastTrialSample = trialSample;
                    lastShowTime = showTime;

                    // Redraw order: background and head, then every channel's trace at the current
                    // horizontal scale, then Refresh copies BMP to the screen.
                    Clear(true);
                    for (int ch = 0; ch < DataMixer1.Length; ch++)
                    {
                        DataMixer1[ch].Draw(Graph, DisplayProperties1.HorizentalScale);
                    }
                    

                    Refresh();
                }
                DisplayProperties1.CurrentTime += 1;
            }
        }
        

        public override void Refresh()
        {
            ShowImage(PicBox, BMP);

        }
        /// <summary>
        /// Base settings come first through Init0, then TrialTime, FileFilter and StateNumber from
        /// the JSON, then theme colours; an unmatched Theme leaves the colours as they were.
        /// Rainbow gets the Blue colours here, and its per-channel colours are set only in
        /// SettingTableProcess.
        /// </summary>
        public override void Init(JObject JData)
        {

            Init0(JData);
            DecodeComand(JData, "TrialTime", ref trialTime);
            DecodeComand(JData, "FileFilter", ref fileFilter);
            DecodeComand(JData, "StateNumber", ref State1.StateNumber);
            if (Theme == "White")
            {
                SignalColor = System.Drawing.Color.FromArgb(150, 0, 0, 0);
                ThemeNumber = 5;
                headColor = System.Drawing.Color.White;
                faceColor = System.Drawing.Color.LightGray;
                textColor = faceColor;
            }
            else if (Theme == "Black")
            {
                SignalColor = System.Drawing.Color.FromArgb(150, 0, 200, 0);
                ThemeNumber = 3;
                headColor = System.Drawing.Color.Black;
                faceColor = System.Drawing.Color.LightPink;
                textColor = System.Drawing.Color.White;
            }
            else if (Theme == "Blue")
            {
                ThemeNumber = 1;
                SignalColor = System.Drawing.Color.FromArgb(150, 255, 255, 255);
                headColor = System.Drawing.Color.Blue;
                faceColor = System.Drawing.Color.LightPink;
                textColor = System.Drawing.Color.Black;
            }

            else if (Theme == "Rainbow")
            {
                ThemeNumber = 1;
                SignalColor = System.Drawing.Color.FromArgb(150, 255, 255, 255);
                headColor = System.Drawing.Color.Blue;
                faceColor = System.Drawing.Color.LightPink;
                textColor = System.Drawing.Color.Black;



            }
        }

        /// <summary>
        /// Skipped while BioFeedback.RunningPlay is true, so a theme change does not repaint during
        /// a run; ThreadFunction calls Clear(true) directly and is not blocked by this.
        /// </summary>
        public override void Clear()
        {
            if (!BioFeedback.RunningPlay)
            {
                Clear(true);
            }

        }
        /// <summary>
        /// Anim[0] is drawn only when present, otherwise the head lands on whatever Graph held;
        /// SetEEGPointsOnHead runs last so its marks sit above the head.
        /// </summary>
        public override void Clear(bool IsThreadSender)
        {

            if(Anim[0]!=null)
                Graph.DrawImage(Anim[0], 0, 0);

            //head
            DrawHead();

            SetEEGPointsOnHead();
        }



        /// <summary>
        /// The DataStream row lists ChannelsString as choices only when Basic.EditEnable is set;
        /// the StateNumber row offers the current number plus Custom, e.g. "3,Custom".
        /// </summary>
        public override void AddVariable()
        {
            if (Basic.EditEnable)
                SettingTable1.AddVariable("DataStream", "", DataStream, ChannelsString, false, true);
            else
                SettingTable1.AddVariable("DataStream", "", DataStream, "", false, true);

            SettingTable1.AddVariable("StateNumber", "", State1.StateNumber.ToString(), State1.StateNumber.ToString() + ",Custom", true, false);
            SettingTable1.AddVariable("T/D", "S", DisplayProperties1.HorizentalScale.ToString(), "1m,2m,5m,10m,20m,50m,100m,200m,500m,1,Custom", true, false);
            SettingTable1.AddVariable("V/D", "V", DisplayProperties1.VerticalScale.ToString(), "1µ,2µ,5µ,10µ,20µ,50µ,100µ,200µ,500µ,1m,2m,5m,10m,20m,50m,100m,200m,500m,1,Custom", true, false);

            SettingTable1.AddVariable("HPF", "Hz", HPFCutoff.ToString(), HPFCutoffStr, true, false);
            SettingTable1.AddVariable("LPF", "Hz", LPFCutoff.ToString(), LPFCutoffStr, true, false);

            SettingTable1.AddVariable("Theme", "", Theme, "Blue,Black,White,Rainbow", false, false);

            SettingTable1.AddVariable("FileFilter", "", fileFilter, ",Custom", false, false);
            SettingTable1.AddVariable("TrialTime", "S", trialTime.ToString(), ",Custom", true, false);

            AddVariable0();
        }

        public override void SettingTableProcess()
        {
            if (SettingTable1.ChangeSetting == 1)
            {
                string FontType;
                for (int i = 0; i < SettingTable1.MemoryAllocationNumber; i++)
                {
                    if (SettingTable1.VariablePoint[i].Changed)
                    {

                        FontType = SettingTable1.VariablePoint[i].Name.ToUpper();
                        if (FontType == "THEME")
                        {
                            Theme = SettingTable1.VariablePoint[i].ValueString;
                            // These branches repeat the theme colours from Init, so a theme looks
                            // the same after loading and after a change only while the two stay in
                            // step.
                            if (Theme == "White")
                            {
                                SignalColor = System.Drawing.Color.FromArgb(150, 0, 0, 0);
                                ThemeNumber = 5;
                                headColor = System.Drawing.Color.White;
                                faceColor = System.Drawing.Color.LightGray;

                                textColor = System.Drawing.Color.LightGray;
                            }
                            else if (Theme == "Black")
                            {
                                SignalColor = System.Drawing.Color.FromArgb(150, 0, 200, 0);
                                ThemeNumber = 3;
                                headColor = System.Drawing.Color.Black;
                                faceColor = System.Drawing.Color.LightPink;
                                textColor = System.Drawing.Color.White;
                            }
                            else if (Theme == "Blue")
                            {
                                ThemeNumber = 1;
                                SignalColor = System.Drawing.Color.FromArgb(150, 255, 255, 255);
                                headColor = System.Drawing.Color.Blue;
                                faceColor = System.Drawing.Color.LightPink;
                                textColor = System.Drawing.Color.Black;
                            }

                            //******************** Set each channesl color *******************

                            if (Theme == "Rainbow")
                            {
                                for (int c = 0; c < DataMixer1.Length; c++)
                                    DataMixer1[c].Color1 = System.Drawing.Color.FromArgb(150, LineSettings1.ColorList[c%8].R, LineSettings1.ColorList[c % 8].G, LineSettings1.ColorList[c % 8].B);
                                headColor = System.Drawing.Color.Blue;
                                faceColor = System.Drawing.Color.LightPink;
                                textColor = System.Drawing.Color.Black;
                            }
                            else
                            {
                                for (int c = 0; c < DataMixer1.Length; c++)
                                    DataMixer1[c].Color1 = SignalColor;

                            }

                            Clear();
                            Refresh();
                        }
                        if (FontType == "FileFilter".ToUpper())
                        {
                            fileFilter = SettingTable1.VariablePoint[i].ValueString;
                        }
                        if (FontType == "StateNumber".ToUpper())
                        {
                            State1.StateNumber = (int)SettingTable1.VariablePoint[i].Value;
                        }
                        if (FontType == "TrialTime".ToUpper())
                        {
                            trialTime = SettingTable1.VariablePoint[i].Value;
                            // A running ThreadFunction finds this differs from its snapshot at its
                            // next redraw block and resets stream processing.
                            trialSample = (int)(trialTime * eBridgeDAQ.eBridgeProperties.sampleRate);
                        }
                    }
                }
            }
            SettingTableProcess0();
        }

        /// <summary>
        /// Digits in fileFilter must match picNumberStr at the same index, and any other character
        /// there matches anything: "1x3" accepts "123" and "193" but not "124". A shorter picture
        /// number throws an index error at the first digit past its end, caught as a mismatch.
        /// </summary>
        private bool CheckPictureNumber(string picNumberStr)
        {
            for (int i = 0; i < fileFilter.Length; i++)
            {
                if (fileFilter[i] >= '0' && fileFilter[i] <= '9')
                {
                    try
                    {
                        if (fileFilter[i] != picNumberStr[i])
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Draws three small ellipses, 10% of the width by 15% of the height, at the top centre and
        /// the left and right edges, then fills the large head ellipse over them so only their
        /// outer parts show. For 400x300 the small size is 40x45, the top one sits at (179, 0)
        /// since 3 x 45 / 9 = 15, and the head is at (17, 12) sized 366x285.
        /// </summary>
        private void DrawHead()
        {

            int EEGsize = (int)(0.1F * Width);
            int EEGsize2 = (int)(0.15F * Height);
            Graph.DrawEllipse(new System.Drawing.Pen(System.Drawing.Color.Black), 0.5F * Width - EEGsize / 2 - 1, 0.05F * Height - 3 * EEGsize2 / 9, EEGsize, EEGsize2);
            Graph.FillEllipse(new System.Drawing.SolidBrush(faceColor), 0.5F * Width - EEGsize / 2 - 1, 0.05F * Height - 3 * EEGsize2 / 9, EEGsize, EEGsize2);

            Graph.DrawEllipse(new System.Drawing.Pen(System.Drawing.Color.Black), 0.05F * Width - EEGsize / 2 - 1, 0.5F * Height - EEGsize2 / 2, EEGsize, EEGsize2);
            Graph.FillEllipse(new System.Drawing.SolidBrush(faceColor), 0.05F * Width - EEGsize / 2 - 1, 0.5F * Height - EEGsize2 / 2, EEGsize, EEGsize2);

            Graph.DrawEllipse(new System.Drawing.Pen(System.Drawing.Color.Black), 0.95F * Width - EEGsize / 2, 0.5F * Height - EEGsize2 / 2, EEGsize, EEGsize2);
            Graph.FillEllipse(new System.Drawing.SolidBrush(faceColor), 0.95F * Width - EEGsize / 2, 0.5F * Height - EEGsize2 / 2, EEGsize, EEGsize2);

            Graph.DrawEllipse(new System.Drawing.Pen(System.Drawing.Color.Black), 0.05F * Width - 3, 0.05F * Height - 3, 0.9F * Width + 6, 0.95F * Height);
            Graph.FillEllipse(new System.Drawing.SolidBrush(headColor), 0.05F * Width - 3, 0.05F * Height - 3, 0.9F * Width + 6, 0.95F * Height);
        }
    }
}
