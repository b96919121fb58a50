/*
 * Handles mouse input and file output for a scope panel. Object_MouseDown works by button and
 * mode: in edit mode it records an anchor for EditPanel, in real-time mode it places spike window
 * levels, and in file mode it moves a named template point, starts a horizontal drag, or runs a
 * toolbar tool picked from the top 22-pixel strip. Right clicks open a settings window or a
 * per-channel menu. Object_MouseMove continues drags from the X1 and BioFeedback.Scroll values set
 * on mouse down, and the visibility handlers act on the channel index found by the last right
 * click. ShowScale draws axis labels, and the two save functions loop over the shared decode FIFO,
 * writing binary trace files until acquisition closes.
 */
using System;


namespace calbeRel


{


public partial class Panel_Scope : SBPanel


  {


    /// <summary>
    /// Runs on every mouse button press on the panel. Left clicks act by mode and right clicks
    /// prepare menus. The finishing steps at the end run for any button and make this panel
    /// BioFeedback.ActivePanel.
    /// </summary>
    public override void Object_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)


    {


        // Cleared on every press, so a drag scrolls only when the file-mode branch below sets the
        // flag again. Object_MouseMove checks this flag while a button is held.
        BioFeedback.Scroll = false;


        // Detached first, so a right click shows the context menu only when the small-menu path
        // reattaches it.
        PicBox.ContextMenuStrip = null;





        if (e.Button == System.Windows.Forms.MouseButtons.Left)


        {


            //............................ EditMode


            if (BioFeedback.EditMode == true)


            {


                // The anchor is kept in X1/Y1 for the edit-mode drag that Object_MouseMove hands
                // to EditPanel.
                X1 = e.X;


                Y1 = e.Y;


                BioFeedback.AllowChange = true;


                // PanelNumber is one-based here, so panel 3 becomes selected object index 2.
                BioFeedback.SelectedObjectNumber = PanelNumber - 1;


            }


            //............................ RealTimeMode


            else


            {


                // PanelMode chooses between live placement of spike levels and work on a loaded
                // file. In any other mode a left click does nothing here except the automatic save
                // below.
                if (PanelMode == "Real Time")


                {


                    // "Locked" means no level is being placed. Otherwise ActiveSpikeWindowLevel
                    // names which of the four level lines this click sets.
                    if (ActiveSpikeWindowLevel != "Locked")


                    {


                        // Click height is measured from a 20-pixel top margin and multiplied by
                        // both vertical scales. Example: e.Y = 120 with a panel scale of 0.5 and a
                        // device scale of 2 gives (120 - 20) * 1 = 100.
                        double Level = (e.Y - 20) * (DisplayProperties1.VerticalScale * eBridge.eBridgeDAQ.eBridgeProperties.verticalScale);


                        // L1 and L2 are the two levels of the first window, and L3 and L4 those of
                        // the second. Any other name leaves the windows unchanged.
                        if (ActiveSpikeWindowLevel == "L1") Window[0].Level1 = Level;


                        if (ActiveSpikeWindowLevel == "L2") Window[0].Level2 = Level;


                        if (ActiveSpikeWindowLevel == "L3") Window[1].Level1 = Level;


                        if (ActiveSpikeWindowLevel == "L4") Window[1].Level2 = Level;


                    }


                }


                else if (PanelMode == "File")


                {


                    // Clicks below the 22-pixel strip act on the plotted trace. Clicks in the
                    // strip pick a toolbar tool in the else branch.
                    if (e.Y > 22)


                    {


                        // The trace area starts 34 pixels from the left. X1 is therefore a
                        // trace-relative pixel, clamped to zero for clicks over the left margin.
                        X1 = e.X - 34;


                        if (X1 < 0) X1 = 0;


                        Y1 = e.Y;





                        //.................... move point


                        if (SelectedPoint != "Locked")


                        {


                            // Converts the pixel to a time: pixels times samples per pixel (the
                            // product of the two horizontal scales), divided by the sample rate.
                            // Example: X1 = 100 with scales 2 and 5 at 1000 Hz gives 100 * 10 /
                            // 1000 = 1.0.
                            double Value = X1 * (DisplayProperties1.HorizentalScale * HorizentalScale0) / FileDecoder1.SampleRate;


                            // Linear search for the variable point whose name matches
                            // SelectedPoint. idx stays -1 when nothing matches, and the first
                            // match wins when names repeat.
                            Int32 idx = -1;


                            for (int i = 0; i < VarPoint.Length; i++)


                            {


                                if (SelectedPoint == VarPoint[i].Name)


                                {


                                    idx = i;


                                    break;


                                }


                            }


                            // The update runs only when a point was found and its value actually
                            // changed, so clicking again at the same position causes no reload and
                            // no save.
                            if (idx > -1)


                                if (VarPoint[idx].Value != Value)


                                {


                                    VarPoint[idx].Value = Value;


                                    // The new pointer values are saved before each buffer in
                                    // MultiDataBuffer is reloaded through LoadTemplate, so the
                                    // reload sees the moved point. ShowScope then redraws.
                                    SaveTemplatePointers(AnalyzeMode);


                                    for (int i = 0; i < MultiDataBuffer.Length; i++)


                                    {


                                        LoadTemplate(MultiDataBuffer[i]);


                                    }


                                    ShowScope();


                            // Sits inside the same guarded block, so this automatic save happens
                            // only after a point has moved.
                            Program.valdeLioForm1.BioFeedBack1.AutomaticSave();





                                }


                        }


                        else


                        {


                            // horizental scroll


                            if (ScopeType != "HospitalEEG")


                            {


                                // HospitalEEG scopes never enable drag scrolling, so
                                // Object_MouseMove ignores drags on them.
                                BioFeedback.Scroll = true;


                            }


                                // X1 is reset to the raw mouse X without the 34-pixel offset,
                                // because Object_MouseMove subtracts the raw e.X of each move from
                                // it.
                                X1 = e.X;


                        }


                    }


                    // file operation


                    else


                    {


                        // Hit-tests the toolbar by X. Each range is open at both ends, so a pixel
                        // on a boundary (such as X = 150 or X = Width - 150) or in a gap between
                        // zones leaves -1, and no tool runs. Right-side zones are measured from
                        // the panel width; where zones overlap on a narrow panel, the later check
                        // wins.
                        SelectedEditTool = -1;


                        if (e.X > 30 && e.X < 50) SelectedEditTool = 0;


                        if (e.X > 60 && e.X < 80) SelectedEditTool = 1;


                        if (e.X > 90 && e.X < 110) SelectedEditTool = 2;


                        if (e.X > 120 && e.X < 150) SelectedEditTool = 3;


                        if (e.X > 150 && e.X < 180) SelectedEditTool = 7;


                        if (e.X > Width - 90 && e.X < Width - 70) SelectedEditTool = 4;


                        if (e.X > Width - 60 && e.X < Width - 40) SelectedEditTool = 5;


                        if (e.X > Width - 120 && e.X < Width - 100) SelectedEditTool = 6;


                        if (e.X > Width - 150 && e.X < Width - 130) SelectedEditTool = 8;


                        if (e.X > Width - 180 && e.X < Width - 150) SelectedEditTool = 9;


                        if (SelectedEditTool == 0) //...... Open File


                        {


                            // Outside animal research, opening goes through the user form, which
                            // is given this panel number as AnalyzePanelNumber.
                            if (!eBridge.Basic.IsAnimalResearch)


                            {


                                Program.valdeLioForm1.AddUserForm1 = new valdeLio.Forms.AddUserForm();


                                Program.valdeLioForm1.AddUserForm1.Show();


                                Program.valdeLioForm1.AddUserForm1.AnalyzePanelNumber = PanelNumber;


                            }


                            else


                            {


                                // If the dialog is cancelled, FileName keeps its previous value
                                // and OpenAnalyzeFile is still called with it.
                                System.Windows.Forms.OpenFileDialog dr = new System.Windows.Forms.OpenFileDialog();


                                if (dr.ShowDialog() == System.Windows.Forms.DialogResult.OK) FileName = dr.FileName;


                                OpenAnalyzeFile(FileName, false, true);


                            }


                        }


                        else if (SelectedEditTool == 1) //..... Real Time 


                        {


                            // In animal research the file name is the save prefix plus the first
                            // name in the play box recording list. Otherwise the save name is used
                            // as is.
                            if (eBridge.Basic.IsAnimalResearch)


                                FileName = BioFeedback.SaveFileName + BioFeedback.PlayBoxPanel.RecordingFileNameList[0];


                            else


                                FileName = BioFeedback.SaveFileName;


                            OpenAnalyzeFile(FileName, false, true);


                        }


                        else if (SelectedEditTool == 2) //...... Copy


                        {


                            // Puts the panel's ClipBoardStr text on the clipboard.
                            System.Windows.Forms.Clipboard.SetDataObject(ClipBoardStr);


                        }


                        else if (SelectedEditTool == 3) //...... Save As


                        {


                            System.Windows.Forms.SaveFileDialog sr = new System.Windows.Forms.SaveFileDialog();


                            // Offers bmp and jpg types. SaveAsPicture receives only the chosen
                            // path.
                            sr.Filter = "Image Files(*.bmp, *.jpg)| *.bmp; *.jpg";


                            if (sr.ShowDialog() == System.Windows.Forms.DialogResult.OK)


                            {


                                SaveAsPicture(sr.FileName);


                            }


                        }


                        else if (SelectedEditTool == 4) //...... Backward


                        {


                            // Steps back one screen: width in pixels times samples per pixel.
                            // Example: 800 pixels with scales 2 and 1 moves InitTime_sample back
                            // 1600 samples. The start is clamped at 0 and the page number at 1.
                            DisplayProperties1.InitTime_sample += (int)(-DisplayProperties1.DisplayWidthInPixel * DisplayProperties1.HorizentalScale * HorizentalScale0);


                            if (DisplayProperties1.InitTime_sample < 0) DisplayProperties1.InitTime_sample = 0;


                            DisplayProperties1.DisplayPageNumber--;


                            if (DisplayProperties1.DisplayPageNumber < 1) DisplayProperties1.DisplayPageNumber = 1;


                            // The buffers are regenerated from the new start sample before
                            // ShowScope draws them.
                            MultiBufferGeneration();


                            ShowScope();


                        }


                        else if (SelectedEditTool == 5) //...... Forward


                        {


                            // Mirrors Backward with a positive step. Only the lower bound of the
                            // start sample is checked here.
                            DisplayProperties1.InitTime_sample += (int)(DisplayProperties1.DisplayWidthInPixel * DisplayProperties1.HorizentalScale * HorizentalScale0);


                            if (DisplayProperties1.InitTime_sample < 0) DisplayProperties1.InitTime_sample = 0;


                            DisplayProperties1.DisplayPageNumber++;


                            MultiBufferGeneration();


                            ShowScope();


                        }


                        else if (SelectedEditTool == 6) //...... Print


                        {


                            // The page counter is incremented before each PrintPage call, here and
                            // in Save Pages.
                            PrintPageNumber++;


                            PrintPage();


                        }


                        else if (SelectedEditTool == 8) //...... Save Pages


                        {


                            // Prints the page on screen, then repeats the Forward step and
                            // printing until the current page would run past the end of the file.
                            PrintPageNumber++;


                            PrintPage();


                            while (true)


                            {


                                Int32 channelNumber = FileDecoder1.ChannelArray.Length;


                                Int32 InitTime_sample = DisplayProperties1.InitTime_sample;


                                // The page end is the start plus Speed seconds of samples, and the
                                // file end converts RecordingTime from milliseconds. Example:
                                // start 0, Speed 10 and 256 Hz give 2560; a 30000 ms recording
                                // ends at 7680, so the loop goes on.
                                Int32 LastSampleInPage_EEG = InitTime_sample + (Int32)(DisplayProperties1.Speed * FileDecoder1.SampleRate);


                                Int32 LastSampleInFile = (Int32)(FileDecoder1.FileParam.RecordingTime * FileDecoder1.SampleRate / 1000);


                                // The check comes before advancing, so the last page printed is
                                // the one whose end first passes the file end.
                                if (LastSampleInPage_EEG > LastSampleInFile)


                                {


                                    LastSampleInPage_EEG = LastSampleInFile;


                                    break;


                                }


                                // Same step as the Forward tool: one screen width of samples, then
                                // the buffers are regenerated, the scope redrawn and the new page
                                // printed.
                                DisplayProperties1.InitTime_sample += (int)(DisplayProperties1.DisplayWidthInPixel * DisplayProperties1.HorizentalScale * HorizentalScale0);


                                if (DisplayProperties1.InitTime_sample < 0) DisplayProperties1.InitTime_sample = 0;


                                DisplayProperties1.DisplayPageNumber++;


                                MultiBufferGeneration();


                                ShowScope();


                                PrintPageNumber++;


                                PrintPage();


                            }


                        }


                        else if (SelectedEditTool == 7) //...... Clinical Q


                        {


                            // An empty FileName stops the tool with a prompt. Any exception from
                            // OpenClinicalQFile is shown in full in a message box instead of
                            // propagating.
                            if (FileName != "")


                            {


                                try


                                {


                                    OpenClinicalQFile();


                                }


                                catch (Exception ex)


                                {


                                    System.Windows.Forms.MessageBox.Show(Convert.ToString(ex));


                                }


                            }


                            else


                            {


                                System.Windows.Forms.MessageBox.Show("Please open a file first.");


                            }


                        }


                        else if (SelectedEditTool == 9) //...... Show Video


                        {


                            // The video is looked up beside the save file with an .avi extension
                            // and opened with the system's default handler.
                            if (System.IO.File.Exists(BioFeedback.SaveFileName + ".avi"))


                            {


                                System.Diagnostics.Process.Start(BioFeedback.SaveFileName + ".avi");


                            }


                            else


                            {


                                System.Windows.Forms.MessageBox.Show("Video Not found!");


                            }





                        }


                    }


                }


                // Runs after every left click outside edit mode, in real-time and file modes
                // alike, including after the toolbar tools.
                Program.valdeLioForm1.BioFeedBack1.AutomaticSave();


            }


        }


        //.................................. show menu


        if (e.Button == System.Windows.Forms.MouseButtons.Right)


        {


            // Clicks right of ViewShift open the settings window. Clicks in the left strip prepare
            // the per-channel context menu.
            if (e.X > ViewShift) //........... Big menu


            {


                Int32 i, j;


                //........................... fix lists


                Int32 p = 0;


                string NamesList = "";


                // Walks every variable point except the last one.
                for (i = 0; i < SettingTable1.VariablePoint.Length - 1; i++)


                {


                    // A ResultText point gets its choices rebuilt from the live panels. TEXT
                    // panels whose ExistanceStatus is not 2 are joined with commas, and p decides
                    // whether a comma is needed. Example: text panels A and B give "None,This
                    // Panel,A,B".
                    if (SettingTable1.VariablePoint[i].Name == "ResultText")


                    {


                        for (j = 0; j < BioFeedback.TotalPanelNumbers; j++)


                            if (Program.valdeLioForm1.BioFeedBack1.Panel[j].ObjectType == "TEXT" && Program.valdeLioForm1.BioFeedBack1.Panel[j].ExistanceStatus != 2)


                            {


                                if (p > 0) NamesList += ",";


                                NamesList += Program.valdeLioForm1.BioFeedBack1.Panel[j].Name;


                                p++;


                            }


                        SettingTable1.VariablePoint[i].DefaultValues = "None,This Panel," + NamesList;


                    }


                }


                //............... themes





                if (BioFeedback.EditMode)


                {


                    // Edit mode lists themes for both panel modes, prefixed with the mode. Outside
                    // edit mode only the bare theme names are offered.
                    SettingTable1.ChangeDefaultValues("Theme", "Real Time:Blue,Real Time:Rainbow,Real Time:Black,Real Time:White,File:Rainbow,File:Blue,File:Black,File:White");


                }


                else


                {


                    SettingTable1.ChangeDefaultValues("Theme", "Rainbow,Blue,Black,White");


                }


                //............................. Show


                SettingTable1.ShowVariableWindow(MenuXposition, MenuYposition, this);


            }


            else //.............. small menu


            {


                //... check for valid menu


                if (ScopeType.Contains("ABR"))


                {





                }


                else


                {


                    // Finds the first channel whose baseline lies within half a vertical step of
                    // the click, measured below the 20-pixel margin. Example: VStep 40 and click Y
                    // 120 match a YLocation strictly between 80 and 120. If no channel matches,
                    // ChannelVisiblityIdx keeps its earlier value.
                    for (Int32 i = 0; i < DataMixer1.Length; i++)


                    {


                        if (Math.Abs(DataMixer1[i].YLocation - (e.Y - 20)) < 0.5 * VStep)


                        {


                            ChannelVisiblityIdx = i;


                            break;


                        }


                    }


                    // Attaching the menu here lets it open for this right click. ABR scopes never
                    // get it. MakeChannelVisible and MakeChannelInvisible act on the index chosen
                    // above.
                    PicBox.ContextMenuStrip = Menu;


                }


            }


        }


        //.............................. finish


        BioFeedback.PlayBoxPanel.SelectedShortCut = -1;


        // The finishing steps run for every button. The shortcut selection is cleared and the
        // shortcut box hidden before the panel becomes active and the play box is cleared and
        // redrawn.
        Program.valdeLioForm1.ShortCutTextBox.Visible = false;





        BioFeedback.ActivePanel = this;


        BioFeedback.PlayBoxPanel.Clear();


        BioFeedback.PlayBoxPanel.Refresh();


    }


    /// <summary>
    /// Clears the invisible flag for the channel chosen by the last small-menu right click. Only
    /// file mode redraws at once.
    /// </summary>
    private void MakeChannelVisible(object sender, EventArgs e)


    {


        InvisibleChannel[ChannelVisiblityIdx] = 0;


        if (PanelMode == "File")


        {


            ShowScope();


        }


    }


    /// <summary>
    /// ABR scopes ignore this request. For other scopes, the channel chosen by the last right click
    /// is flagged 1 in InvisibleChannel, and file mode redraws.
    /// </summary>
    private void MakeChannelInvisible(object sender, EventArgs e)


    {


        if (ScopeType.Contains("ABR"))


        {





        }


        else


        {


            InvisibleChannel[ChannelVisiblityIdx] = 1;


            if (PanelMode == "File")


            {


                ShowScope();


            }


        }


    }


    /// <summary>
    /// Runs on every mouse move. In edit mode every move goes to EditPanel. Otherwise it sets the
    /// cursor over a file trace or continues a drag scroll started in Object_MouseDown.
    /// </summary>
    public override void Object_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)


    {


        if (BioFeedback.EditMode == true)


        {


            EditPanel(e);


        }


        else


        {


            // change cursor on point





            if ((int)e.Button == 0 && PanelMode == "File" && SelectedPoint == "Locked")


            {


                // With no button held, file mode active and no point selected, the hand cursor
                // shows inside a 5-pixel inset of the panel and the default cursor shows outside
                // it.
                int X = e.X;


                int Y = e.Y;


                if (X > 5 && X < Width - 5 && Y > 5 && Y < Height - 5)


                {


                    form1.Cursor = System.Windows.Forms.Cursors.Hand;


                }


                else form1.Cursor = System.Windows.Forms.Cursors.Default;


            }


            else if ((int)e.Button != 0 && BioFeedback.Scroll == true)


            {


                // Only drags that Object_MouseDown marked with BioFeedback.Scroll reach this
                // branch.
                form1.Cursor = System.Windows.Forms.Cursors.SizeWE;





                // Moving the mouse left moves the view later in time: the pixel change times
                // samples per pixel is added to the start. Example: X1 = 200, e.X = 150 and scales
                // 2 and 1 give +100 samples. The start is clamped at 0.
                DisplayProperties1.InitTime_sample += (int)((X1 - e.X) * DisplayProperties1.HorizentalScale * HorizentalScale0);


                if (DisplayProperties1.InitTime_sample < 0) DisplayProperties1.InitTime_sample = 0;


                ShowScope();


                // X1 is updated on each move, so each step is measured from the previous move and
                // not from the first click.
                X1 = e.X;


            }


        }


    }


    /// <summary>
    /// Draws axis labels and ticks on Graph in color3. Inittime is a sample index and Value is the
    /// scale per grid division. Mode picks the horizontal time axis or the vertical amplitude axis,
    /// and HospitalEEG scopes use a separate layout.
    /// </summary>
    public void ShowScale(double Inittime, int X, double Value, string Mode, string TimeUnit, System.Drawing.Color color3)


    {


        // Converts the start sample to milliseconds. Example: sample 5000 at 1000 Hz gives 5000.
        Inittime = Inittime * 1000.0 / FileDecoder1.SampleRate;


        string p = TimeUnit;


        if (ScopeType != "HospitalEEG")


        {


            string s = "";


            if (Mode == "Horizontal")


            {


                // Below one unit per division, the labels use the milli prefix, with Value
                // multiplied by 1000 and Inittime left in milliseconds. Otherwise Inittime becomes
                // seconds. Example: Value 0.2 gives labels stepping by 400.
                if (Value < 1.0)


                {


                    Value *= 1000;


                    p = " m" + TimeUnit;





                }


                else


                {


                    Inittime /= 1000.0;


                }


                // One label per two grid cells. Example: Width2 600 and Grid 25 give k = 12, so 13
                // labels at x = 27, 77, and so on, each with a tick one pixel to its left.
                int k = Width2 / (2 * DisplayProperties1.Grid);


                for (int i = 0; i <= k; i++)


                {


                    s = Convert.ToString(Inittime + Value * i * 2);


                    // Only the first label carries the unit.
                    if (i == 0) s += p;


                    Graph.DrawString(s, new System.Drawing.Font("Microsoft Sans Serif", 7), new System.Drawing.SolidBrush(color3), (float)(DisplayProperties1.Grid * 2 * i + 27), (float)(Height - 17));


                    Graph.DrawLine(new System.Drawing.Pen(color3), (float)(DisplayProperties1.Grid * 2 * i + 26), (float)(Height - 10), (float)(DisplayProperties1.Grid * 2 * i + 26), (float)(Height - 1));


                }


            }


            else //_____________________________________ vertical


            {


                string a = "v";


                // The unit letter is "v" unless element 1 of the clamp property strings is "1",
                // which switches it to "A".
                if (SBPanel.eClampProperties1.PropertiesString[1] == "1") a = "A";


                if (SignalType == "GSR")


                {


                    p = "kΩ";


                    // GSR is labelled in kilohms and switches to ohms below 1 per division, except
                    // when ObjectType is "Scope".
                    if (Value < 1.0 && ObjectType != "Scope")


                    {


                        Value *= 1000;


                        p = "Ω";


                    }


                }


                else if (SignalType == "TEMP")


                {


                    p = "°C";


                }


                else if (SignalType == "HRV")


                {


                    p = "BPM";


                }


                else


                {


                    // Other signals take a prefix from the size of Value: below 0.001 micro (times
                    // 1e6), below 1 milli (times 1000), otherwise none. Example: 0.0005 becomes
                    // 500 with " µv".
                    if (Value < 0.001)


                    {


                        Value *= 1000000;


                        p = " µ" + a;





                    }


                    else if (Value < 1.0)


                    {


                        Value *= 1000;


                        p = " m" + a;


                    }


                    else


                    {


                        p = " " + a;


                    }


                }


                //........... draw lines


                s = "";


                // YC is the vertical centre of the plot above a 16-pixel bottom strip. vGridNumber
                // is how many grid steps fit between the centre and the top.
                Int32 YC = (Height - 16) / 2;


                Int32 vGridNumber = YC / DisplayProperties1.Grid;


                // j = -1 labels upward from the centre with positive values, and j = 1 labels
                // downward with negative values. The zero label is drawn by both passes at the
                // centre.
                for (int j = -1; j < 2; j += 2)


                {


                    for (int i = 0; i <= vGridNumber; i++)


                    {


                        // TEMP, GSR and HRV are labelled around SignalVerticalOffset. All other
                        // signals are labelled around zero.
                        if (SignalType == "TEMP" || SignalType == "GSR" || SignalType == "HRV")


                        {


                            s = Convert.ToString(DisplayProperties1.SignalVerticalOffset - j * Value * i);


                        }


                        else


                        {


                            s = Convert.ToString(- j * Value * i);


                        }


                        if (i == 0) s += p;


                        // Labels too close to the panel top are skipped. Example: YC 100 and Grid
                        // 30 at i = 3 upward give 10 - 5 = 5, which is not greater than 5, so that
                        // label is dropped.
                        if (YC + j * DisplayProperties1.Grid * i - 5 > 5)


                        {


                            Graph.DrawString(s, new System.Drawing.Font("Microsoft Sans Serif", 7), new System.Drawing.SolidBrush(color3), (float)0, (float)(YC + j * DisplayProperties1.Grid * i));

                        }


                    }


                }


            }


        }


        else





        {


            // HospitalEEG scopes draw only in horizontal mode. A vertical call draws nothing.
            if (Mode == "Horizontal")


            {


                Inittime /= 1000.0;


                // Ticks fall every half grid cell. Example: Width2 500 and Grid 20 give k = 51, so
                // there are ticks for i = 0 to 51 at ViewShift + 10 * i.
                int k = 2 * Width2 / DisplayProperties1.Grid + 1;





                for (int i = 0; i <= k; i++)


                {


                    // Every 50th tick gets a seconds label, at HorizentalScale / 2 seconds per
                    // tick. A label on the final tick is shifted 15 pixels left instead of 5.
                    if (i % 50 == 0)


                    {


                        int Fh = 5;


                        if (i == k) Fh = 15;


                        string s = Convert.ToString(Inittime + DisplayProperties1.HorizentalScale * i * 0.5)+"s";


                        Graph.DrawString(s, new System.Drawing.Font("Microsoft Sans Serif", 7), new System.Drawing.SolidBrush(color3), (float)(DisplayProperties1.Grid * i * 0.5 + ViewShift - Fh), (float)(Height - 17));


                    }





                    Graph.DrawLine(new System.Drawing.Pen(color3),


                                    (float)(ViewShift + DisplayProperties1.Grid * i * 0.5), (float)0,


                                    (float)(DisplayProperties1.Grid * i * 0.5 + ViewShift), (float)10);


                }


                // vs is 10 mm in screen pixels. The calibration bar runs from 2vs to 3vs at 0.75
                // of ViewShift with 10-pixel caps, and its label is 10 × Sensivity in microvolts.
                // Example: Sensivity 7e-6 gives about 70µv.
                int vs = (int)(10.0 * eBridge.Basic.ComputerDeviceSpec.YPixelPermm * eBridge.Basic.ComputerDeviceSpec.YScale);


                string Amp = Convert.ToString(10.0 * DisplayProperties1.Sensivity * 1000000) + "µv";


                Graph.DrawLine(new System.Drawing.Pen(color3), (float)(0.75 * ViewShift), (float)(2 * vs), (float)(0.75 * ViewShift), (float)(3 * vs));


                Graph.DrawLine(new System.Drawing.Pen(color3), (float)(0.75 * ViewShift - 5.0), (float)(2 * vs), (float)(0.75 * ViewShift + 5), (float)(2 * vs));


                Graph.DrawLine(new System.Drawing.Pen(color3), (float)(0.75 * ViewShift - 5.0), (float)(3 * vs), (float)(0.75 * ViewShift + 5), (float)(3 * vs));


                Graph.DrawString(Amp, new System.Drawing.Font("Microsoft Sans Serif", 7), new System.Drawing.SolidBrush(color3), (float)(0.75 * ViewShift) - 27, (float)2.5 * vs);


            }


        }





    }


    /// <summary>
    /// Streams acquired samples from the decode FIFO to disk until acquisition closes, with a
    /// layout chosen by SignalType: raw per-mixer .Stream files for Spike, a filtered
    /// single-channel .Trace file for Field, and a multi-channel .sbd file for anything else. Reads
    /// use reader slot PanelNumber + 100. Any exception ends the save with a message about
    /// duplicate signal channels.
    /// </summary>
    private void SaveThreadFunction()


    {


        try


        {


            if (SignalType == "Spike")


            {


                bool ThatsIt = false;


                int SCounter = 0;


                long T = 0;


                // Trial period and recording time are in milliseconds and are converted to
                // samples. Example: 500 ms at 20000 Hz gives 10000.
                int TrialPeriod_Sample = (int)(eBridge.eBridgeDAQ.Protocol[0].TrialPeriod * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / (double)1000.0);


                int RecordingTime_Sample = (int)(eBridge.eBridgeDAQ.Protocol[0].RecordingTime * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / (double)1000.0);


                string Ch1FileName = eBridge.eBridgeDAQ.Protocol[0].RecordingFile;


                System.IO.FileStream[] TraceFile1 = new System.IO.FileStream[32];


                System.IO.BinaryWriter[] TraceWriter1 = new System.IO.BinaryWriter[32];


                //.......... Create Files & Writers


                for (Int32 j = 0; j < DataMixer1.Length; j++)


                {


                    // One file per mixer, named from the protocol recording path plus "Ch", the
                    // one-based first channel of the mixer and ".Stream". The arrays hold 32
                    // entries.
                    TraceFile1[j] = new System.IO.FileStream(Ch1FileName + "Ch" + (DataMixer1[j].Channel[0] + 1).ToString() + ".Stream", System.IO.FileMode.Create, System.IO.FileAccess.Write);


                    TraceWriter1[j] = new System.IO.BinaryWriter(TraceFile1[j]);


                }


                // Loops for at most TotalTime worth of samples. Once DaqIsClosed is non-zero,
                // SCounter counts further iterations and ends the loop after two seconds' worth,
                // for example 40000 iterations at 20000 Hz.
                while (ThatsIt == false && T <= eBridge.eBridgeDAQ.SBDAQ1.TotalTime * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / (double)1000.0)


                {


                    if (eBridge.eBridgeDAQ.DaqIsClosed != 0) SCounter++;


                    if (SCounter == (int)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate * 2) ThatsIt = true;


                    eBridge.eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber + 100, 1);


                    // Only samples before the end of the first trial period are written. Later
                    // iterations still advance the FIFO.
                    if (T < TrialPeriod_Sample)


                    {


                        for (Int32 j = 0; j < DataMixer1.Length; j++)


                        {


                            Int32 CH1 = eBridge.eBridgeDAQ.DecodeFIFO.DataChannel[j, eBridge.eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber + 100]];


                            TraceWriter1[j].Write(CH1);


                        }


                    }


                    T++;


                }


                // Each writer is closed before its stream, so buffered data is flushed first.
                for (Int32 j = 0; j < DataMixer1.Length; j++)


                {


                    TraceWriter1[j].Close();


                    TraceFile1[j].Close();


                }


            }


            else if (SignalType == "Field")


            {


                //............... create file ............. data selection


                TraceFile = new System.IO.FileStream(eBridge.eBridgeDAQ.Protocol[0].RecordingFile +


                                                     "-Ch" + Convert.ToString(SignalChannel + 1) + ".Trace", System.IO.FileMode.Create, System.IO.FileAccess.Write);


                TraceWriter = new System.IO.BinaryWriter(TraceFile);


                //..............................


                TraceWriter.Write('S');


                TraceWriter.Write('B');


                TraceWriter.Write('C');


                TraceWriter.Write(' ');


                // After four ASCII characters, the header is Int32 fields. Write(3) on an int
                // literal also writes an Int32.
                TraceWriter.Write((Int32)1);


                TraceWriter.Write(3);


                // This value is the byte offset where samples begin: the one-byte-per-trial list
                // starts at 200, so data starts at 200 + TrialNumbers.
                TraceWriter.Write((Int32)eBridge.eBridgeDAQ.Protocol[0].TrialNumbers + 200);


                TraceWriter.Write((Int32)eBridge.eBridgeDAQ.Protocol[0].TrialNumbers);


                TraceWriter.Write((Int32)eBridge.eBridgeDAQ.Protocol[0].TrialPeriod);


                TraceWriter.Write((Int32)eBridge.eBridgeDAQ.Protocol[0].RecordingTime);


                Int32 ChannelNumbers = 1;


                TraceWriter.Write(eBridge.eBridgeDAQ.StimulatorCurrent);


                TraceWriter.Write((Int32)0);


                TraceWriter.Write(ChannelNumbers);


                TraceWriter.Write((Int32)10);


                //.......... common properties


                for (Int32 j = 0; j < ChannelNumbers; j++)


                {


                    TraceWriter.Write((Int32)eBridge.eBridgeDAQ.eBridgeProperties.hardwareResulotion);


                    TraceWriter.Write((Int32)eBridge.eBridgeDAQ.eBridgeProperties.hardwareRange);


                    TraceWriter.Write((double)eBridge.eBridgeDAQ.eBridgeProperties.hardwareGain);


                    TraceWriter.Write(1);


                }


                // The per-trial byte list always starts at offset 200, whatever the header length.
                TraceFile.Position = 200;


                //............... write success list


                for (long j = 0; j < eBridge.eBridgeDAQ.Protocol[0].TrialNumbers; j++) TraceWriter.Write((byte)255);





                //............... save


                eBridge.eBridgeDAQ.TrialN = 1;


                uint TrialNumbers = eBridge.eBridgeDAQ.Protocol[0].TrialNumbers;


                int TrialPeriod_Sample = (int)(eBridge.eBridgeDAQ.Protocol[0].TrialPeriod * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / (double)1000.0);


                int RecordingTime_Sample = (int)(eBridge.eBridgeDAQ.Protocol[0].RecordingTime * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / (double)1000.0);


                long T = 0;


                // Both filters get their first argument as a frequency times DownSample over the
                // sample rate. Example: DownSample 1 at 20000 Hz gives 0.15 for the low-pass and
                // 0.00005 for the high-pass.
                TraceLPF = new SB_Filter.Filter(3000.0*eBridge.eBridgeDAQ.eBridgeProperties.DownSample/(double)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);


                SB_Filter.Filter HPFilter = new SB_Filter.Filter(1.0 * eBridge.eBridgeDAQ.eBridgeProperties.DownSample / (double)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);


                Int32 dSample = (int)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate * 2;


                // Reads two seconds plus one sample for this panel, then passes two seconds of
                // values through both filters without writing them, so the filters carry state
                // into the recording loop.
                eBridge.eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber, dSample + 1, 1);


                for (long j = 0; j < dSample; j++)


                {


                    double CH1 = eBridge.eBridgeDAQ.DecodeFIFO.DataChannel[SignalChannel, eBridge.eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber + 100]];


                    double temp = TraceLPF.OnLineFilter(CH1);


                    temp = HPFilter.OnLineFilter(temp);


                }


                bool ThatsIt = false;


                Int32 SCounter = 0;


                // The reader pointer is reset to zero before recording starts.
                eBridge.eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber + 100] = 0;


                while (ThatsIt == false && T <= eBridge.eBridgeDAQ.SBDAQ1.TotalTime * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / (double)1000.0)


                {


                    if (eBridge.eBridgeDAQ.DaqIsClosed != 0) SCounter++;


                    if (SCounter == (int)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate * 2) ThatsIt = true;


                    eBridge.eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber + 100, 1);


                    double CH1 = eBridge.eBridgeDAQ.DecodeFIFO.DataChannel[SignalChannel, eBridge.eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber + 100]];


                    double t2 = TraceLPF.OnLineFilter(CH1);


                    t2 = HPFilter.OnLineFilter(t2);


                    // Within each trial period only the recording window is kept, and from it
                    // every fifth sample. Example: a 1000 ms period and a 200 ms window at 10000
                    // Hz write 400 ints per trial.
                    if (T % TrialPeriod_Sample < RecordingTime_Sample)


                    {                       


                        if (T % 5 == 0)


                        {


                            TraceWriter.Write((int)(t2));


                        }


                    }


                    T++;


                }


                TraceWriter.Close();


                TraceFile.Close();


            }


            else


            {


                System.IO.FileStream TraceFile1 = new System.IO.FileStream(BioFeedback.SaveFileName + ".sbd", System.IO.FileMode.Create, System.IO.FileAccess.Write);


                System.IO.BinaryWriter TraceWriter1 = new System.IO.BinaryWriter(TraceFile1);


                TraceWriter1.Write('S');


                TraceWriter1.Write('B');


                TraceWriter1.Write('C');


                TraceWriter1.Write(' ');


                TraceWriter1.Write((Int32)3);





                TraceWriter1.Write((Int32)4);


                // The header stores the sample rate divided by 50, matching the loop below, which
                // keeps every 50th sample. Example: 500 Hz is stored as 10.
                TraceWriter1.Write((Int32)(eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / 50.0));


                TraceWriter1.Write((Int32)eBridge.eBridgeDAQ.eBridgeProperties.hardwareResulotion);


                TraceWriter1.Write((double)eBridge.eBridgeDAQ.eBridgeProperties.hardwareRange);


                TraceWriter1.Write((double)eBridge.eBridgeDAQ.eBridgeProperties.hardwareGain);


                // ChList flags every channel used by any mixer. Channel numbers must lie in 0 to
                // 63, or the index error ends the save in the catch below.
                Int32[] ChList = new Int32[64];


                for (int i = 0; i < DataMixer1.Length; i++)


                {


                    for (int j = 0; j < DataMixer1[i].Channel.Length; j++)


                    {


                        ChList[DataMixer1[i].Channel[j]] = 1;


                    }


                }


                for (int i = 0; i < 64; i++)


                {


                    // 64 flag bytes are followed by one signal type code for each flagged channel,
                    // in channel order.
                    TraceWriter1.Write((byte)ChList[i]);


                }


                for (int i = 0; i < 64; i++)


                {


                    if (ChList[i] == 1)


                    {


                        TraceWriter1.Write(BioFeedback.SignalTypeCodes[i]);


                    }


                }


                TraceWriter1.Write((Int32)(4400));


                TraceWriter1.Write((double)eBridge.Basic.NTCProperties.CalibrehTemp);


                TraceWriter1.Write((double)eBridge.Basic.NTCProperties.CalibrehResistance);


                // A packed timestamp from GetTime closes the header.
                TraceWriter1.Write(GetTime());


                TraceFile1.Position = 200;


                // A flag goes at offset 200: 0 in animal research and 1 otherwise.
                if (eBridge.Basic.IsAnimalResearch)


                {


                    TraceWriter1.Write((Int32)0);


                }


                else


                {


                    TraceWriter1.Write((Int32)1);


                }


                // Names are written only for flagged channels among the first 32, in seven slots
                // each. Write("") writes a single zero length byte as filler, so an ASCII name
                // fills exactly seven bytes.
                for (int j = 0; j < 32; j++)


                {


                    if (ChList[j] == 1)


                    {


                        char[] temp = eBridge.Basic.ChannelsStringArray[j].ToCharArray();


                        for (int k = 0; k < 7; k++)


                            if (k >= temp.Length)


                                TraceWriter1.Write("");


                            else


                                TraceWriter1.Write(temp[k]);


                    }


                }


                // Samples always start at offset 850.
                TraceFile1.Position = 850;


                double X = 0;


                // This loop stops as soon as DaqIsClosed is non-zero, with no time limit and no
                // extra samples.
                while (eBridge.eBridgeDAQ.DaqIsClosed == 0)


                {


                    eBridge.eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber + 100, 1);


                    // On every 50th sample, one Int32 is written per flagged channel, in channel
                    // order, forming one frame.
                    if (X % 50 == 0)


                    {


                        for (int j = 0; j < 64; j++)


                        {


                            if (ChList[j] == 1)


                            {


                                Int32 CH1 = eBridge.eBridgeDAQ.DecodeFIFO.DataChannel[j, eBridge.eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber + 100]];


                                TraceWriter1.Write(CH1);


                            }


                        }


                    }


                    X++;


                }


                TraceWriter1.Close();


                TraceFile1.Close();


            }


        }


        catch


        {


            // Any exception in the branches above lands here, including a failure to create a
            // file.
            System.Windows.Forms.MessageBox.Show("If you have more than one scope, change the signal channels to uniqe one. No scope signal channels must be the same");


        }


    }


    /// <summary>
    /// Handles Field signals only, and also paces trials. It writes the same style of .Trace header
    /// as the Field branch of SaveThreadFunction, then writes every filtered sample in each trial's
    /// recording window and stops the acquisition after the last trial. Other signal types do
    /// nothing.
    /// </summary>
    private void eWaveSaveThreadFunction()


    {


        if (SignalType == "Field")


        {


            //............... create file ............. data selection


            TraceFile = new System.IO.FileStream(eBridge.eBridgeDAQ.Protocol[0].RecordingFile +


                                                 "-Ch" + Convert.ToString(SignalChannel + 1) + ".Trace", System.IO.FileMode.Create, System.IO.FileAccess.Write);


            TraceWriter = new System.IO.BinaryWriter(TraceFile);


            //..............................


            TraceWriter.Write('S');


            TraceWriter.Write('B');


            TraceWriter.Write('C');


            TraceWriter.Write(' ');


            TraceWriter.Write((Int32)1);


            TraceWriter.Write(3);


            TraceWriter.Write((Int32)eBridge.eBridgeDAQ.Protocol[0].TrialNumbers + 200);


            TraceWriter.Write((Int32)eBridge.eBridgeDAQ.Protocol[0].TrialNumbers);


            TraceWriter.Write((Int32)eBridge.eBridgeDAQ.Protocol[0].TrialPeriod);


            TraceWriter.Write((Int32)eBridge.eBridgeDAQ.Protocol[0].RecordingTime);


            Int32 ChannelNumbers = 1;


            TraceWriter.Write(eBridge.eBridgeDAQ.StimulatorCurrent);


            TraceWriter.Write((Int32)0);


            TraceWriter.Write(ChannelNumbers);


            // The last header field is the rate in kHz by integer division. The cast applies
            // before dividing, so 22050 Hz gives 22.
            TraceWriter.Write((Int32)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / 1000);


            //.......... common properties


            for (Int32 j = 0; j < ChannelNumbers; j++)


            {


                TraceWriter.Write((Int32)eBridge.eBridgeDAQ.eBridgeProperties.hardwareResulotion);


                TraceWriter.Write((Int32)eBridge.eBridgeDAQ.eBridgeProperties.hardwareRange);


                TraceWriter.Write((double)eBridge.eBridgeDAQ.eBridgeProperties.hardwareGain);


                TraceWriter.Write(1);


            }


            TraceFile.Position = 200;


            //............... write success list


            for (long j = 0; j < eBridge.eBridgeDAQ.Protocol[0].TrialNumbers; j++) TraceWriter.Write((byte)255);





            //............... save


            eBridge.eBridgeDAQ.TrialN = 1;


            uint TrialNumbers = eBridge.eBridgeDAQ.Protocol[0].TrialNumbers;


            int TrialPeriod_Sample = (int)(eBridge.eBridgeDAQ.Protocol[0].TrialPeriod * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / (double)1000.0);


            int RecordingTime_Sample = (int)(eBridge.eBridgeDAQ.Protocol[0].RecordingTime * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / (double)1000.0);


            int T = 0;


            TraceLPF = new SB_Filter.Filter(3000.0 * eBridge.eBridgeDAQ.eBridgeProperties.DownSample / (double)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);


            SB_Filter.Filter HPFilter = new SB_Filter.Filter(1.0 * eBridge.eBridgeDAQ.eBridgeProperties.DownSample / (double)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);


            // Runs until acquisition closes, without filter priming and without resetting the FIFO
            // pointer.
            while (eBridge.eBridgeDAQ.DaqIsClosed == 0)


            {


                eBridge.eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber + 100, 1);


                double CH1 = eBridge.eBridgeDAQ.DecodeFIFO.DataChannel[SignalChannel, eBridge.eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber + 100]];


                double t2 = TraceLPF.OnLineFilter(CH1);


                t2 = HPFilter.OnLineFilter(t2);


                // T counts within the current trial. Samples 0 to RecordingTime_Sample - 1 are
                // written, then T wraps to 0 at TrialPeriod_Sample and TrialN advances.
                if (T < RecordingTime_Sample)


                {


                    TraceWriter.Write((int)(t2));


                }


                T++;


                if (T == TrialPeriod_Sample)


                {


                    T = 0;


                    eBridge.eBridgeDAQ.TrialN++;


                    // After the last trial the acquisition is stopped and a message is shown. The
                    // loop itself ends only when DaqIsClosed becomes non-zero.
                    if (eBridge.eBridgeDAQ.TrialN > TrialNumbers)


                    {


                        {


                            eBridge.eBridgeDAQ.Stop();


                            System.Windows.Forms.MessageBox.Show("Experiment is finished.");


                        }


                    }


                }


            }


            TraceWriter.Close();


            TraceFile.Close();


        }


    }


    //........................


    private long GetTime()


    {


        // Packs the current local time into a long, one byte per field from hundredths of a second
        // up through month, with the year above them. Example: hour 13, minute 5, second 42 and
        // 370 ms give 37 + 42·256 + 5·65536 + 13·16777216 in the low four bytes.
        long Y = (System.DateTime.Now.Millisecond / 10) +


             (System.DateTime.Now.Second * 256) +


             (System.DateTime.Now.Minute * 256 * 256) +


             (System.DateTime.Now.Hour * 256 * 256 * 256) +


             (System.DateTime.Now.Day * 256L * 256L * 256L * 256L) +


             (System.DateTime.Now.Month * 256L * 256L * 256L * 256L * 256L) +


             (System.DateTime.Now.Year * 256L * 256L * 256L * 256L * 256L * 256L);


        return Y;


    }


    //........................


    private void MinMax(double[] Array, ref double max, ref double min)


    {


        // Both bounds start at zero, so the results always include zero. For {2, 5} max is 5 and
        // min is 0, and an empty array gives 0 for both.
        min = 0;


        max = 0;


        for (int i = 0; i < Array.Length; i++)


        {


            if (Array[i] > max) max = Array[i];


            if (Array[i] < min) min = Array[i];


        }


    }


  }


}
