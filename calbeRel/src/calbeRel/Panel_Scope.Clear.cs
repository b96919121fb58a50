/*
 * Draws the background, border, scales, channel labels and status markers of a scope panel, and
 * builds its settings rows and its worker thread. Clear(bool) is the main entry: it sets the theme
 * colour and background image index, draws the HospitalEEG file view itself, and hands
 * multi-signal layouts to MultiViewClear. MultiViewClear and Alarm50Noise both walk DataMixer1 by
 * signal index and draw on the shared Graph surface. Both place rows using VStep, which
 * MultiViewClear sets, so Alarm50Noise lines up only after MultiViewClear has run. NewThread calls
 * Clear(true) before copying Bitmap2 for eLab devices.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using eBridge;
using calbeRel.Properties;

namespace calbeRel
{

    public partial class Panel_Scope : SBPanel
    {
        //============================================================================
        //============================================================================
        public void Alarm50Noise()
        {
            // Signal indexes run up to NumberofSignals and index DataMixer1 directly, so
            // NumberofSignals must not exceed DataMixer1.Length.
            for (int MixerCount = 0; MixerCount < NumberofSignals; MixerCount++)
            {
                string DataStreamStr = "";
                // Nothing is drawn when DataMixer1 is empty.
                if (DataMixer1.Length != 0)
                {
                    if (DataMixer1.Length != 0)// für alle Datenstreams des DataMixers
                    {
                        string Sign = "";
                        for (int ChannelCount = 0; ChannelCount < DataMixer1[MixerCount].Channel.Length; ChannelCount++)
                        {// für alle Kanäle
                            // The prefix is '-' whenever Sign is not 1. With Sign 1 it is '+' for
                            // later channels and empty for the first one, so a plain sum reads A+B
                            // rather than +A+B.
                            if (DataMixer1[MixerCount].Sign[ChannelCount] == 1)
                            {
                                if (ChannelCount != 0)
                                    Sign = "+";
                                else Sign = "";
                            }
                            else
                                Sign = "-";

                            // Each channel adds a marker chosen by its DC value, then its name
                            // from ChannelsStringArray, then a closing '#'. DC 2 gives '@', DC 1
                            // gives '$' and anything else gives '~'. Example: channel A (sign 1,
                            // DC 0) then channel B (sign not 1, DC 2) builds "~A#-@B#". Channel
                            // names must not contain '#', '~', '$' or '@', or they would be read
                            // as markers below.
                            var TempStr = Basic.ChannelsStringArray[DataMixer1[MixerCount].Channel[ChannelCount]];
                            if (eBridgeDAQ.eBridgeProperties.DC[DataMixer1[MixerCount].Channel[ChannelCount]] == 2)
                                DataStreamStr = DataStreamStr + Sign + "@" + TempStr + "#";
                            else if (eBridgeDAQ.eBridgeProperties.DC[DataMixer1[MixerCount].Channel[ChannelCount]] == 1)
                                DataStreamStr = DataStreamStr + Sign + "$" + TempStr + "#";
                            else DataStreamStr = DataStreamStr + Sign + "~" + TempStr + "#";
                        }
                        // The string is drawn one character at a time. Marker characters are never
                        // drawn; they only set the colour of the characters after them, and '#'
                        // resets it to white. For "~A#-@B#", A is light green, '-' white and B
                        // red.
                        char[] DataStreamChar = DataStreamStr.ToCharArray();
                        double GraphWidth = 0;
                        Color TempColor = Color.White;
                        for (int IChar = 0; IChar < DataStreamChar.Length; IChar++)
                        {
                            if (DataStreamChar[IChar] == '#')
                                TempColor = Color.White;
                            else if (DataStreamChar[IChar] == '~')
                                TempColor = Color.LightGreen;
                            else if (DataStreamChar[IChar] == '$')
                                TempColor = Color.Orange;
                            else if (DataStreamChar[IChar] == '@')
                                TempColor = Color.Red;
                            else
                            {
                                var NoiseStr = string.Format("{0:#.##}", DataMixer1[MixerCount].Noise50Value) + "µV";

                                // Above 15 the colour turns black for this character. It stays
                                // black until the next marker character changes it.
                                if (DataMixer1[MixerCount].Noise50Value > 15)
                                {
                                    TempColor = Color.Black;
                                }
                                // With several mixers, each label starts at x 20 in its own row,
                                // at (index + 0.5) * VStep plus 10 pixels. A single mixer's label
                                // goes in the header at x 200, y 3.
                                if (DataMixer1.Length > 1)
                                {
                                    Graph.DrawString(DataStreamChar[IChar].ToString(), new Font("Microsoft Sans Serif", 9f),
                                                     new SolidBrush(TempColor), 20 + (int) GraphWidth, (int) ((MixerCount + 0.5)*VStep) + 10);

                                    // GraphWidth advances by the measured width less 3 pixels,
                                    // which packs the characters tighter than MeasureString's
                                    // padded width.
                                    GraphWidth = GraphWidth +
                                                 Graph.MeasureString(DataStreamChar[IChar].ToString(),
                                                                     new Font("Microsoft Sans Serif",
                                                                              9f)).Width - 3;
                                    // The picture box is reassigned and refreshed after every
                                    // character, so the label shows up as it is drawn.
                                    PicBox.Image = BMP;
                                    PicBox.Refresh();
                                }
                                else
                                {
                                    Graph.DrawString(DataStreamChar[IChar].ToString(), new Font("Microsoft Sans Serif", 9f),
                                                     new SolidBrush(TempColor), 200 + (int) GraphWidth, 3);
                                    GraphWidth = GraphWidth +
                                                 Graph.MeasureString(DataStreamChar[IChar].ToString(),
                                                                     new Font("Microsoft Sans Serif",
                                                                              9f)).Width - 3;
                                    PicBox.Image = BMP;
                                    PicBox.Refresh();
                                }
                            }
                        }
                    }
                }
            }
        }


        //============================================================================
        //============================================================================
        public void MultiViewClear(double InitTime)
        {
            // The scale is black on the White theme and white on every other theme.
            if (Theme == "White")
                ScaleColor = Color.Black;
            else ScaleColor = Color.White;
            // Height2 is split into equal rows, one per signal, each centred at (index + 0.5) *
            // VStep. With Height2 400 and 4 signals, VStep is 100 and the second row is centred at
            // 150. The division is in double, so zero signals give an infinite VStep instead of an
            // exception, and the row loop below then draws nothing.
            VStep = ((double) Height2)/NumberofSignals;

            // The background is tiled by drawing the theme image at every x position across the
            // width. The image is Anim[ThemeNumber + 7], so ThemeNumber must already be set by
            // Clear.
            for (int IY = 0; IY < Width; IY++)
            {
                Graph.DrawImage(Anim[ThemeNumber + 7], IY, 0);
            }
            // HospitalEEG views get no orange border and no vertical scale.
            if (ScopeType != "HospitalEEG")
            {

                Graph.DrawRectangle(new Pen(Color.Orange), 0, 0, Width - 1, Height - 1);

                ShowScale(0, 0, DisplayProperties1.VerticalScale, "Vertical", "", ScaleColor);
            }
            for (int MixerCount = 0; MixerCount < NumberofSignals; MixerCount++)
            {
                string DataStreamStr = "";
                if (DataMixer1.Length != 0)
                {
                    Color scolor = Color.White;
                    // The status colour starts white and turns black when Noise50Value is above
                    // 10.
                    if (DataMixer1[MixerCount].Noise50Value > 10)
                    {
                        scolor = Color.Black;
                    }


                    // The impedance tests run after the noise test and override it: below
                    // ImpThreshValue[0] green, strictly between the two thresholds orange, above
                    // ImpThreshValue[1] red. A value exactly equal to either threshold matches
                    // none of them and keeps the white or black set above.
                    if (DataMixer1[MixerCount].ImpedanceValue < Basic.ImpThreshValue[0])
                    {
                        scolor = Color.Green;
                    }
                    else if ((DataMixer1[MixerCount].ImpedanceValue > Basic.ImpThreshValue[0]) && (DataMixer1[MixerCount].ImpedanceValue < Basic.ImpThreshValue[1]))
                    {
                        scolor = Color.Orange;
                    }
                    else if (DataMixer1[MixerCount].ImpedanceValue > Basic.ImpThreshValue[1])
                    {
                        scolor = Color.Red;
                    }

                    #region DataStreamStr
                    // GraphWidthd and cm are reset for each signal. Since cm is always 0 when
                    // tested, every signal gets its status box.
                    double GraphWidthd = 0;
                    int cm = 0;
                    if (DataMixer1.Length > 1)
                    {
                        var LeftChannelPos = 20;
                        
                        // HospitalEEG moves the label to the left edge, because GraphWidthd is
                        // still 0 here.
                        if (ScopeType == "HospitalEEG")
                            LeftChannelPos = (int) GraphWidthd;
                        // In Normal sending mode the label is drawn in the mixer's own Color1,
                        // with a 10-pixel status square just to its right.
                        if (eBridgeDAQ.SendingMode == "Normal")
                        {
                            Graph.DrawString(DataMixer1[MixerCount].DataStream.ToString(), new Font("Microsoft Sans Serif", 9f),
                                             new SolidBrush(DataMixer1[MixerCount].Color1), LeftChannelPos,
                                             (int)((MixerCount + 0.5) * VStep) + 10);

                            if (cm == 0)
                            {
                                Graph.FillRectangle(new SolidBrush(scolor), LeftChannelPos + 10, (int)((MixerCount + 0.5) * VStep) + 5, 10, 10);
                                cm++;
                            }
                        }
                        else
                        {

                            // In other sending modes a larger status box holds the label in white,
                            // and a white strip beneath it holds the impedance.
                            if (cm == 0)
                            {
                                // The boxes are filled before the text is drawn, so the label and
                                // impedance stay visible on top of them.
                                Graph.FillRectangle(new SolidBrush(scolor), LeftChannelPos-3, (int)((MixerCount + 0.5) * VStep) + 5, 25, 15);
                                Graph.FillRectangle(new SolidBrush(Color.White), LeftChannelPos-3, (int)(((MixerCount + 0.5) * VStep) + 20), 35, 15);
                                cm++;
                            }


                            Graph.DrawString(DataMixer1[MixerCount].DataStream.ToString(), new Font("Microsoft Sans Serif", 7f),
                                             new SolidBrush(Color.White), LeftChannelPos, (int)((MixerCount + 0.5) * VStep) + 5);





                            // Impedance is divided by 1000 and shown with up to two decimals; an
                            // ImpedanceValue of 4500 is shown as "4.5".
                            Graph.DrawString(string.Format("{0:#.##}", DataMixer1[MixerCount].ImpedanceValue / 1000d), new Font("Microsoft Sans Serif", 7f),
                                             new SolidBrush(Color.Black), LeftChannelPos-3, (int)((MixerCount + 0.5) * VStep) + 20);

                        }



                    }
                    else
                    {
                        // A single mixer gets its label in the header at x 200 and its status
                        // square at x 180, y 10.
                        Graph.DrawString(DataMixer1[MixerCount].DataStream.ToString(), new Font("Microsoft Sans Serif", 9f),
                                            new SolidBrush(DataMixer1[MixerCount].Color1), 200 + (int)GraphWidthd, 3);


                        if (cm == 0)
                        {
                            Graph.FillRectangle(new SolidBrush(scolor), (int)(180d + GraphWidthd), 10, 10, 10);
                            cm++;
                        }
                    }
                    #endregion
                }
            }

            // The time scale is drawn last, starting at InitTime, so it sits on top of the
            // background and labels.
            ShowScale(InitTime, 0, DisplayProperties1.HorizentalScale, "Horizontal", "s", ScaleColor);
        }

        //============================================================================
        //============================================================================
        public override void Clear(bool IsThreadSender)
        {
            // Sets the signal colour and the ThemeNumber that selects the background image
            // Anim[ThemeNumber + 7]. Blue and Rainbow share index 1. Any other theme name leaves
            // both values as they were.
            if (Theme == "White")
            {
                SignalColor = Color.Black;
                ThemeNumber = 5;
            }
            else if (Theme == "Black")
            {
                SignalColor = Color.FromArgb(0, 200, 0);
                ThemeNumber = 3;
            }
            else if (Theme == "Blue")
            {
                ThemeNumber = 1;
                SignalColor = Color.FromArgb(200, 255, 255, 255);
            }



            else if (Theme == "Rainbow")
            {
                ThemeNumber = 1;
                SignalColor = Color.FromArgb(200, 255, 255, 255);

            }


            // ResultGraph is wiped only when the result output is this panel.
            if (ResultTextName == "This Panel")
                ResultGraph.Clear(Color.White);
            // For HospitalEEG the file view is drawn here in full, while real time goes through
            // MultiViewClear.
            if (ScopeType == "HospitalEEG")
            {
                Clear2();
                if (PanelMode == "File")
                {
                    for (int IY = 0; IY < Width; IY++)
                    {

                        Graph.DrawImage(Anim[ThemeNumber + 7], IY, 0);
                    }
                    // Montage labels are drawn only when file data is loaded. The row count comes
                    // from MultiDataBuffer's length, not from NumberofSignals.
                    if (MultiDataBuffer.Length != 0)
                    {
                        var vstep = ((double)Height2 / MultiDataBuffer.Length);
                        var length = MultiDataBuffer.Length;
                        // Labels come from the comma-separated channel list of the current montage
                        // code. That list needs at least as many entries as MultiDataBuffer, or
                        // the indexing below throws. Each label sits at x 0, 12 pixels below its
                        // row centre.
                        var montagechannels = Basic.MontageSettings.MontageChannels[Basic.MontageSettings.MontageCode]
                            .Split(',');

                        for (int i = 0; i < length; i++)
                        {
                            Graph.DrawString(montagechannels[i], new Font("Microsoft Sans Serif", 9f), new SolidBrush(Color.Black), 0, (int)((i + 0.5) * vstep + 12));
                        }

                    }



                    if (Theme == "White")
                        ScaleColor = Color.Black;
                    else ScaleColor = Color.White;

                    ShowScale(DisplayProperties1.InitTime_sample, 0, DisplayProperties1.HorizentalScale, "Horizontal", "s", ScaleColor);

                    PatientName = Basic.SimulationFile_PatientName;
                    // The patient name and data stream are written left-aligned in a 400 by 16 box
                    // starting at x 300 in the header strip.
                    Graph.DrawString(PatientName + "     " + DataStream, new Font("Times New Roman", 10, FontStyle.Regular), new SolidBrush(Color.White), new Rectangle(new Point(300, 3), new Size(400, 16)), LeftFormat);


                    // Toolbar icons are 18 by 18: two are fixed at the left, and five sit 60 to
                    // 180 pixels back from the right edge at 30-pixel steps, so they follow the
                    // panel width.
                    Graph.DrawImage(Properties.Resources.Folder, 32, 3, 18, 18);
                    Graph.DrawImage(Properties.Resources.Last_recor, 62, 3, 18, 18);

                    Graph.DrawImage(Properties.Resources.backsmall, (Width - 90), 3, 18, 18);
                    Graph.DrawImage(Properties.Resources.nextsmall, (Width - 60), 3, 18, 18);
                    Graph.DrawImage(Properties.Resources.printe, (Width - 120), 3, 18, 18);
                    Graph.DrawImage(Properties.Resources.printe_red, (Width - 150), 3, 18, 18);
                    Graph.DrawImage(Properties.Resources.Video_icon, (Width - 180), 3, 18, 18);
                    IsRefreshNeeded = false;
                }
                else
                {
                    MultiViewClear(DisplayProperties1.InitTime_sample);
                }
            }
            else
            {
                // For other scope types, real time redraws through Clear2 and then MultiViewClear;
                // file mode is handled below.
                if ((PanelMode == "Real Time") || (ScopeType == "HospitalEEG"))
                {
                    Clear2();
                    MultiViewClear(DisplayProperties1.InitTime_sample);
                }

                //---- File
                if (PanelMode == "File")
                {

                    // In animal research sessions the current PatientName is kept instead of the
                    // simulation file's name.
                    if (!Basic.IsAnimalResearch)
                        PatientName = Basic.SimulationFile_PatientName;
                    if (ScopeType != "HospitalEEG")
                    {
                        for (int IY = 0; IY < Width; IY++)
                        {
                            // An exception while drawing a background column is swallowed, so a
                            // failing theme image leaves that column undrawn instead of stopping
                            // the clear.
                            try
                            {
                                Graph.DrawImage(Anim[ThemeNumber + 7], IY, 0);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        Graph.DrawString(PatientName + "     " + DataStream, new Font("Times New Roman", 10, FontStyle.Regular), new SolidBrush(Color.White), new Rectangle(new Point(300, 3), new Size(400, 16)), LeftFormat);
                        // In this file view both scales are white whatever the theme, unlike the
                        // theme-based ScaleColor used elsewhere.
                        ShowScale(0, 0, DisplayProperties1.VerticalScale, "Vertical", "", Color.White);
                        ShowScale(DisplayProperties1.InitTime_sample, 0, DisplayProperties1.HorizentalScale, "Horizontal", "s", Color.White);
                        Graph.DrawRectangle(new Pen(Color.Orange), 0, 0, Width - 1, Height - 1);

                        // The Copy, Export and Add icons continue the 30-pixel spacing after the
                        // Folder and Last_recor icons drawn below at 32 and 62.
                        Graph.DrawImage(Properties.Resources.Copy, 92, 3, 18, 18);

                        Graph.DrawImage(Properties.Resources.Export, 122, 3, 18, 18);
                        Graph.DrawImage(Properties.Resources.Add, 152, 3, 18, 18);
                        Clear2();
                    }

                    // These two icons and the cleared refresh flag apply to every file view that
                    // reaches this branch.
                    IsRefreshNeeded = false;
                    Graph.DrawImage(Properties.Resources.Folder, 32, 3, 18, 18);
                    Graph.DrawImage(Properties.Resources.Last_recor, 62, 3, 18, 18);
                }

            }
        }
        //============================================================================
        //============================================================================
        public override void Clear()
        {
            // While BioFeedback.RunningPlay is set, the parameterless overload does no redraw;
            // otherwise it forwards to Clear(true).
            if (!BioFeedback.RunningPlay)
            {
                Clear(true);
            }
        }
        //============================================================================
        //============================================================================
        public override void AddVariable()
        {

            // The set of settings rows depends on ScopeType. Each row gets its current value as
            // text and the list of options it offers.
            if (ScopeType == "HospitalEEG")
            {
                // The montage choices are the configured montage names plus Custom.
                SettingTable1.AddVariable("Montage", "", Basic.MontageSettings.Montage, Basic.MontageSettings.MontageNames + ",Custom", false, false);

                SettingTable1.AddVariable("Sens", "V/mm", Convert.ToString(DisplayProperties1.Sensivity), "", true, false); ;
                SettingTable1.AddVariable("Speed", "S/Page", DisplayProperties1.Speed.ToString(), "5,10,15,20,30,60,Custom", true, false);
                SettingTable1.AddVariable("TC", "Hz", HPFCutoff.ToString(), SBPanel.HPFCutoffStr, true, false);
                SettingTable1.AddVariable("HF", "Hz", LPFCutoff.ToString(), SBPanel.LPFCutoffStr, true, false);
                SettingTable1.AddVariable("Go To Second", "", DisplayProperties1.GoToSecond.ToString(), "1,5,10,20,30,40,Custom", true, false);

            }
            else
            {
                // DataStream is registered first. The IsVoltVD lines below rely on this order,
                // because they treat VariablePoint[1] as the V/D row added next.
                SettingTable1.AddVariable("DataStream", "", DataStream, SBPanel.ChannelsString, false, true);
                // The V/D options depend on the signal type. The HRV, TEMP and GSR lists use plain
                // numbers and clear IsVoltVD. Other signals get volt steps from 1µ to 1 with µ and
                // m prefixes and set it.
                if (SignalType == "HRV")
                {
                    SettingTable1.AddVariable("V/D", "V", DisplayProperties1.VerticalScale.ToString(), "1,5,10,Custom", true, false);
                    SettingTable1.VariablePoint[1].IsVoltVD = false;
                }
                else if ((SignalType == "TEMP"))
                {
                    SettingTable1.AddVariable("V/D", "V", DisplayProperties1.VerticalScale.ToString(), ".1,.2,.3,.5,1,2,3,Custom", true, false);
                    SettingTable1.VariablePoint[1].IsVoltVD = false;
                }
                else if ((SignalType == "GSR"))
                {
                    SettingTable1.AddVariable("V/D", "V", DisplayProperties1.VerticalScale.ToString(), ".1,.2,.3,.5,1,2,3,4,5,10,20,30,40,50,Custom", true, false);
                    SettingTable1.VariablePoint[1].IsVoltVD = false;
                }
                else
                {
                    SettingTable1.AddVariable("V/D", "V", DisplayProperties1.VerticalScale.ToString(), "1µ,2µ,5µ,10µ,20µ,50µ,100µ,200µ,500µ,1m,2m,5m,10m,20m,50m,100m,200m,500m,1,Custom", true, false);
                    SettingTable1.VariablePoint[1].IsVoltVD = true;
                }
                SettingTable1.AddVariable("T/D", "S", DisplayProperties1.HorizentalScale.ToString(), "1m,2m,5m,10m,20m,50m,100m,200m,500m,1,Custom", true, false);

                SettingTable1.AddVariable("HPF", "Hz", HPFCutoff.ToString(), SBPanel.HPFCutoffStr, true, false);
                SettingTable1.AddVariable("LPF", "Hz", LPFCutoff.ToString(), SBPanel.LPFCutoffStr, true, false);

                SettingTable1.AddVariable("Offset", "V", DisplayProperties1.SignalVerticalOffset.ToString(), "0,10,20,30,40,Custom", true, false);
            }

            SettingTable1.AddVariable("AC Filter", "", NotchFilterEnable, "On,Off", false, false);
            SettingTable1.AddVariable("Signal", "", SignalType, Basic.SignalTypeNames, false, false);
            // In file mode Mode offers only RAW, while real time also offers FFT. The Band row
            // also differs between the two modes in its last flag.
            if (PanelMode == "File")
            {
                SettingTable1.AddVariable("Band", "", MultiSelectBand, BandNames + ",Custom", false, true);
                SettingTable1.AddVariable("Mode", "", DisplayMode, "RAW", false, true);
            }
            else
            {
                SettingTable1.AddVariable("Band", "", MultiSelectBand, BandNames + ",Custom", false, false);
                SettingTable1.AddVariable("Mode", "", DisplayMode, "RAW,FFT", false, true);
            }




            SettingTable1.AddVariable("50HzThreshold", "µv", Threshold50Hz.ToString(), "10µ,20µ,50µ,100µ,200µ,500µ,1000µ", true, false);

            // The theme list offers Blue, Black and White. Clear also handles Rainbow, which this
            // list does not offer.
            SettingTable1.AddVariable("Theme", "", Theme, "Blue,Black,White", false, false);
            SettingTable1.AddVariable("Invert", "", Inverted, "Yes,No", false, false);
            SettingTable1.AddVariable("Triger", "", TrigerMode, "On,Off", false, false);
            SettingTable1.AddVariable("ResultText", "", ResultTextName, "", false, false);
            // The rows added between SetGroup("File") and SetGroup("") go into the File group:
            // AnalyzeMode, Pointers and Artifact.
            SettingTable1.SetGroup("File");
            SettingTable1.AddVariable("AnalyzeMode", "", AnalyzeMode, "Bands,Avg,", false, false);
            SettingTable1.AddVariable("Pointers", "", PointersStr, PointersStr, false, false);
            SettingTable1.AddVariable("Artifact", "", Artifact, "Remove Off,50µ,100µ,Custom", false, false);

            SettingTable1.SetGroup("");
            SettingTable1.AddVariable("ScopeType", "", ScopeType, ScopeTypeNames, false, false);
            // AddVariable0 runs last, after the group has been reset.
            AddVariable0();
        }
        //============================================================================
        //============================================================================
        public override void NewThread()
        {//By first Start function Activate This Thread
            // Only real-time panels get a thread; in other modes PanelThread is left as it was.
            // The thread is created here but not started.
            if (PanelMode == "Real Time")//just in RealTime Mode
            {
                // An ExistanceStatus of 2 leaves the panel with no thread.
                if (ExistanceStatus != 2)
                {
                    if (eBridgeDAQ.eDevice.Contains("eLab"))
                    {
                        // For eLab devices the panel is cleared first. Bitmap2 is then written to
                        // a BMP memory stream and loaded into a new Bitmap, so BMP3 is a separate
                        // bitmap holding those pixels before eLabThreadFunction is assigned.
                        Clear(true);
                        MemoryStream ms = new MemoryStream();
                        Bitmap2.Save(ms, ImageFormat.Bmp);
                        var image = System.Drawing.Image.FromStream(ms);
                        BMP3 = new Bitmap(image);
                        PanelThread = new Thread(eLabThreadFunction);
                    }
                    else
                        PanelThread = new Thread(ThreadFunction);
                }
                else PanelThread = null;
            }
        }
        //============================================================================
        //============================================================================
        public override void SettingTableProcess()
        {
            // Settings changes are handled entirely by SetingTableProcess1.
            SetingTableProcess1();
        }
        //----------------------------------------------------------------------------
        //============================================================================

    }
}
