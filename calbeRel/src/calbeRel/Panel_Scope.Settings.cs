/*
 * Applies edited entries from the panel's settings table to the scope, then rebuilds the drawing
 * resources the scope paints with. SetingTableProcess1 runs when the table's change flag is set.
 * It matches each changed entry by its upper-cased name and copies the new value into panel
 * fields. It then either rebuilds the file view (buffer generation, template loading, ShowScope)
 * when PanelMode is "File", or updates filters, montage settings and refresh flags for the live
 * view. After that it always calls SettingTableProcess0 and sets the sorter and recording-file
 * state from SignalType. BackgroundColoring resizes the drawing surface from Width, Height and
 * ViewShift and fills the Anim array with one-pixel-wide column images of solid, grid and dashed
 * patterns.
 */
using System;
using System.Drawing;
using System.IO;
using MathNet.Numerics.IntegralTransforms;


using eBridge;
using static eBridge.Basic;
using static eBridge.eBridgeDAQ;
namespace calbeRel
{
    public partial class Panel_Scope : SBPanel
    {
        /// <summary>
        /// Runs one pass of settings changes. The per-entry dispatch runs only when ChangeSetting
        /// equals 1, and it looks only at entries whose Changed flag is set. Several branches
        /// compare the new value with the current field first, so picking the same value again
        /// skips the rebuild. Changed is cleared here only in the LPF, HPF and RESULTTEXT branches,
        /// and only when the value actually differed.
        /// </summary>
        public void SetingTableProcess1()
        {
            
            int i;
            string name = "";
            
            if (SettingTable1.ChangeSetting == 1)
            {
                
                
                for (i = 0; i < SettingTable1.MemoryAllocationNumber; i++)
                {
                    if (SettingTable1.VariablePoint[i].Changed)
                    {
                        
                         // Names are upper-cased before matching, so every branch below tests
                         // upper-case literals and any casing of a table name reaches the same
                         // branch.
                         name = SettingTable1.VariablePoint[i].Name.ToUpper();
                         // This test stands apart from the else-if chain below, but the names are
                         // distinct, so at most one branch acts on a given entry.
                         if (name == "SCOPETYPE")
                         {
                             ScopeType = SettingTable1.VariablePoint[i].ValueString;
                             
                             // For HospitalEEG the DataStream choices become the montage names and
                             // the current montage is selected. Every other scope type offers the
                             // channel list and falls back to its first entry.
                             if (ScopeType == "HospitalEEG")
                             {
                                 SettingTable1.ChangeDefaultValues("DataStream", "", MontageSettings.MontageNames, false, true);
                                 SettingTable1.ChangeValue("DataStream", MontageSettings.Montage);
                                 MontageSettings.MontageCode = MontageProcess();
                             }
                             else
                             {
                                 DataStream = ChannelsStringArray[0];
                                 SettingTable1.ChangeDefaultValues("DataStream", "", ChannelsString, true, true);
                                 SettingTable1.ChangeValue("DataStream", DataStream);
                                 DataStreamReset = true;
                                 // While BioFeedback.RunningPlay is true the stream is not
                                 // reprocessed here, and only DataStream and DataStreamReset
                                 // record the change.
                                 if (!BioFeedback.RunningPlay) DataStreamProcess();
                             }


                             IsRefreshNeeded = true;
                         }

                        // The DataStream choices are rebuilt as the template names, then the
                        // channel names, then "Deselect All" and "Custom". The parts are joined by
                        // plain concatenation, so if LoadTemplateNames leaves the string empty and
                        // ChannelsString is "Ch1,Ch2", the list is "Ch1,Ch2,Deselect All,Custom".
                        if (name == "SCRIPT")
                        {
                            Content = SettingTable1.VariablePoint[i].ValueString;
                            string AnalogChannels = "";
                            
							 LoadTemplateNames(ref AnalogChannels);
                             AnalogChannels = AnalogChannels + ChannelsString + ",Deselect All,Custom";
                            
                            SettingTable1.ChangeDefaultValues("DataStream", AnalogChannels);
                        }

                        else if (name == "DATASTREAM" )
                        {
                            // Under HospitalEEG the DataStream value names a montage, so it is
                            // stored as the montage and its code is recomputed instead of
                            // switching channels.
                            if (ScopeType == "HospitalEEG")
                            {
                                MontageSettings.Montage = SettingTable1.VariablePoint[i].ValueString;
                                MontageSettings.MontageCode = MontageProcess();

                            }
                            else
                            {
                                if (PanelMode == "File")
                                {
                                    DataStream = SettingTable1.VariablePoint[i].ValueString;
                                      
                                    // In file mode the selected trial is the stream name with
                                    // ":All" appended, for example "3" becomes "3:All".
                                    SelectedTrial = DataStream + ":All";

                                    // The per-trial signal type is looked up only when
                                    // FileDecoder1.Version is 3004 or higher. The stream name is
                                    // found in the comma-separated TrialNumbersStr, and its index
                                    // selects from RecordedSignalTypes. With "1,2,5" and
                                    // DataStream "5", RecordedSignalTypes[2] is used. The loop has
                                    // no break, so a repeated name applies each match in turn and
                                    // the last one wins.
                                    if (FileDecoder1.Version >= 3004)
                                    {
                                        string[] splitedtemp = FileDecoder1.TrialNumbersStr.Split(',');
                                        for (int j = 0; j < splitedtemp.Length; j++)
                                        {
                                            if (DataStream == splitedtemp[j])
                                            {
                                                SignalType = FileDecoder1.RecordedSignalTypes[j];
                                                SettingTable1.ChangeDefaultValues("Signal", "", SignalType, false, true);
                                                SettingTable1.ChangeValue("Signal", SignalType);
                                                FixDefaultSettings();

                                            }
                                        }

                                    }




                                    // Buffers are regenerated first, then a template is loaded
                                    // into each buffer, and drawing comes last, so ShowScope works
                                    // on the new stream's data.
                                    MultiBufferGeneration();

                                    for (int j = 0; j < MultiDataBuffer.Length; j++)
                                    {

                                        LoadTemplate(MultiDataBuffer[j]);
                                    }

                                    ShowScope();

                                }
                                else if (PanelMode == "Real Time")
                                {
                                    // Re-selecting the stream that is already active does nothing
                                    // in real-time mode.
                                    if (DataStream != SettingTable1.VariablePoint[i].ValueString)
                                    {
                                        DataStreamReset = true;
                                        DataStream = SettingTable1.VariablePoint[i].ValueString;
                                        if (!BioFeedback.RunningPlay) DataStreamProcess();
                                        IsRefreshNeeded = true;
                                    }
                                }

                            }
                            
                        }
                        

                        else if (name == "PORTS")
                        {


                            // Ports is a comma-separated list of the letters A to D, and each port
                            // contributes 8 channels at offset 0, 8, 16 or 24. For "A,C",
                            // NumberofSignals is 16 and ChannelNumbers receives 0 to 7, then 16 to
                            // 23. A token other than A to D keeps the previous offset (0 at the
                            // start). ChannelNumbers must have room for 8 entries per listed port.
                            string[] SplitedPort = SettingTable1.VariablePoint[i].ValueString.Split(',');



                            NumberofSignals = SplitedPort.Length * 8;
                            int channelnumberCounter = 0;
                            int portflagX = 0;
                            Ports = SettingTable1.VariablePoint[i].ValueString;
                            for (int j = 0; j < SplitedPort.Length; j++)
                            {
                                if (SplitedPort[j] == "A") portflagX = 0;
                                if (SplitedPort[j] == "B") portflagX = 8;
                                if (SplitedPort[j] == "C") portflagX = 16;
                                if (SplitedPort[j] == "D") portflagX = 24;
                                for (int k = 0; k < 8; k++)
                                {
                                    ChannelNumbers[channelnumberCounter] = portflagX + k;
                                    channelnumberCounter++;
                                }
                            }


                            // The panel height is split into NumberofSignals + 1 equal rows. For
                            // example, a height of 450 with 16 signals gives about 26.47 pixels
                            // per trace.
                            VStep = Height / (NumberofSignals + 1.0);

                            Clear();



                        }
                        else if (name == "MODE")
                        {
                            DisplayMode = SettingTable1.VariablePoint[i].ValueString;
                            // The mode string is kept both whole and split at commas.
                            DisplayModeSplited = DisplayMode.Split(',');
                        }

                        
                        else if (name == "LEVEL")
                        {
                            ActiveSpikeWindowLevel = SettingTable1.VariablePoint[i].ValueString;
                        }
                        else if (name == "TRIGER")
                        {
                            TrigerMode = SettingTable1.VariablePoint[i].ValueString;

                        }
                        else if (name == "FILE")
                        {
                            FileName = SettingTable1.VariablePoint[i].ValueString;

                          
                            // Loads the newly chosen file immediately. Both flags are false here,
                            // while the filter branches below pass true as the second argument.
                            OpenAnalyzeFile(FileName, false, false);

                            
                        }
                        else if (name == "POINTERS")
                        {
                            SelectedPoint = SettingTable1.VariablePoint[i].ValueString;
                        }
                        

                        else if (name == "BAND")
                        {

                            MultiSelectBand = SettingTable1.VariablePoint[i].ValueString;
                            // In file mode the existing buffers are reloaded without regenerating
                            // them and the panel is repainted with Refresh. In live mode the band
                            // string is handed to BandProcess.
                            if (PanelMode == "File")
                            {
                                for (int j = 0; j < MultiDataBuffer.Length; j++)
                                {

                                    LoadTemplate(MultiDataBuffer[j]);
                                }
                                Refresh();

                            }
                            else
                            {
                                BandProcess(MultiSelectBand);
                            }
                        }


                        else if (name == "ANALYZEMODE")
                        {
                            // A new analysis mode reloads its pointer list and offers PointersStr
                            // as the Pointers choices, before every buffer's template is reloaded
                            // and redrawn.
                            if (AnalyzeMode != SettingTable1.VariablePoint[i].ValueString)
                            {
                                AnalyzeMode = SettingTable1.VariablePoint[i].ValueString;
                                LoadTemplatePointers(AnalyzeMode);
                                SettingTable1.ChangeDefaultValues("Pointers", PointersStr);

                                for (int j = 0; j < MultiDataBuffer.Length; j++)
                                {

                                    LoadTemplate(MultiDataBuffer[j]);
                                }

                                ShowScope();

                            }
                        }


                        else if (name == "50HZTHRESHOLD")
                        {

                         

                            // The entered value is multiplied by one million, so 0.5 is stored as
                            // 500000.
                            Threshold50Hz = SettingTable1.VariablePoint[i].Value * 1e6;

                        }
                        
                     
                        else if (name == "V/D" )
                        {
                            // Each mixer's Vscale becomes eBridgeProperties.verticalScale times
                            // the new VerticalScale. For TEMP, GSR and HRV it is replaced by
                            // VerticalScale / Grid, and the trace is repositioned: row centre (j +
                            // 0.5) * VStep plus the offset divided by Vscale. For j = 1, VStep 40,
                            // offset 10 and Vscale 0.5, this gives 60 + 20 = 80.
                            if (DisplayProperties1.VerticalScale != SettingTable1.VariablePoint[i].Value)
                            {
                                DisplayProperties1.VerticalScale = SettingTable1.VariablePoint[i].Value;
                                for (int j = 0; j < DataMixer1.Length; j++)
                                {
                                    DataMixer1[j].Vscale = ((double)eBridgeProperties.verticalScale) * DisplayProperties1.VerticalScale;
                                    if (SignalType == "TEMP" || SignalType == "GSR" || SignalType=="HRV")
                                    {
                                        DataMixer1[j].Vscale = DisplayProperties1.VerticalScale / DisplayProperties1.Grid;
                                        DataMixer1[j].YLocation = (int)((j + 0.5) * VStep) + (int)(DisplayProperties1.SignalVerticalOffset / DataMixer1[j].Vscale);
                                    }

                                }

                                IsRefreshNeeded = true;
                                if (PanelMode == "File") ShowScope();

                            }


                        }
                        else if (name == "OFFSET" )
                        {

                            // The offset is applied without comparing it to the old value. Only
                            // TEMP, GSR and HRV traces move, using the same formula as the V/D
                            // branch, and other traces keep their YLocation.
                            DisplayProperties1.SignalVerticalOffset = SettingTable1.VariablePoint[i].Value;
                            for (int j = 0; j < DataMixer1.Length; j++)
                            {
                                if (SignalType == "TEMP" || SignalType == "GSR" ||SignalType=="HRV")
                                {
                                    DataMixer1[j].YLocation = (int)((j + 0.5) * VStep) + (int)(DisplayProperties1.SignalVerticalOffset / DataMixer1[j].Vscale);
                                }

                            }

                            IsRefreshNeeded = true;
                            if (PanelMode == "File") ShowScope();

                        }
                        else if (name == "T/D" )
                        {
                            // Only the stored scale changes here, and the redraw that follows
                            // reads it.
                            if (DisplayProperties1.HorizentalScale != SettingTable1.VariablePoint[i].Value)
                            {

                                DisplayProperties1.HorizentalScale = SettingTable1.VariablePoint[i].Value;

                              


                                IsRefreshNeeded = true;
                                if (PanelMode == "File") ShowScope();

                            }

                        }
                        else if (name == "LPF" || name == "HF" )
                        {
                            // "LPF" and "HF" both set the low-pass cutoff. File mode reopens the
                            // file so it is reanalysed. Live mode builds a new lowpass filter with
                            // the cutoff given as a fraction of the sample rate (30 Hz at 500
                            // samples per second gives 0.06) and passes -1 in FilterInit's
                            // high-pass slot.
                            if (LPFCutoff != SettingTable1.VariablePoint[i].Value)
                            {
                                LPFCutoff = SettingTable1.VariablePoint[i].Value;
                                if (PanelMode == "File") {

                                    OpenAnalyzeFile(FileName, true, false);
                                }

                                else {
                                    LPF = new SB_Filter.Filter(LPFCutoff / eBridgeProperties.sampleRate, 2, "Lowpass", 0);
                                    FilterInit(-1, LPFCutoff);
                                    MontageSettings.LPFCutoff = LPFCutoff;
                                }
                                SettingTable1.VariablePoint[i].Changed = false;

                               
                            }

                        }
                        else if (name == "HPF" || name == "TC" )
                        {
                            // Mirrors the low-pass branch for "HPF" and "TC". The cutoff goes into
                            // HPFCutoff, and -1 is passed in FilterInit's low-pass slot.
                            if (HPFCutoff != SettingTable1.VariablePoint[i].Value)
                            {
                                HPFCutoff = SettingTable1.VariablePoint[i].Value;
                                if (PanelMode == "File") {
                                    OpenAnalyzeFile(FileName, true, false);
                                }

                                else {
                                    HPF = new SB_Filter.Filter(HPFCutoff / eBridgeProperties.sampleRate, 2, "Highpass", 0);
                                    FilterInit(HPFCutoff, -1);
                                    MontageSettings.HPFCutoff = HPFCutoff;
                                }
                                SettingTable1.VariablePoint[i].Changed = false;

                            }
                        }
                        else if (name == "GO TO SECOND")
                        {
                            // The seconds value is converted to a start sample, clamped at 0, and
                            // to a 1-based page of Speed seconds. With 25 s, a 256 Hz sample rate
                            // and Speed 10, this gives sample 6400 and page (int)2.5 + 1 = 3.
                            DisplayProperties1.GoToSecond = SettingTable1.VariablePoint[i].Value;

                            DisplayProperties1.InitTime_sample = (int)(DisplayProperties1.GoToSecond * FileDecoder1.SampleRate);
                            if (DisplayProperties1.InitTime_sample < 0) DisplayProperties1.InitTime_sample = 0;
                            DisplayProperties1.DisplayPageNumber = (int)(DisplayProperties1.GoToSecond / DisplayProperties1.Speed) + 1;
                            MultiBufferGeneration();
                            ShowScope();
                        }
                        else if (name == "AC FILTER")
                        {
                            
                                // Any value other than "On" turns the notch filter off on every
                                // mixer. File mode instead reopens the file so the filtering is
                                // reapplied.
                                NotchFilterEnable = SettingTable1.VariablePoint[i].ValueString;
                                if (PanelMode == "File") {
                                    OpenAnalyzeFile(FileName, true, false);
                                }

                                else {
                                    for (int j = 0; j < DataMixer1.Length; j++)
                                    {
                                        if (NotchFilterEnable == "On")
                                        {
                                            DataMixer1[j].IsNotchFilterEnable = true;
                                        }

                                        else
                                        {
                                            DataMixer1[j].IsNotchFilterEnable = false;
                                        }
                                    }
                                }
                            
                        }
                        else if (name == "INVERT")
                        {
                                // "Yes" sets the sign multiplier to -1 and any other value sets it
                                // to 1. Only file mode regenerates and redraws at once.
                                Inverted = SettingTable1.VariablePoint[i].ValueString;


                                if (Inverted == "Yes")
                                {
                                    Invert = -1;
                                }

                                else
                                {
                                    Invert = 1;

                                }


                                if (PanelMode == "File")
                                {
                                    MultiBufferGeneration();
                                    for (int j = 0; j < MultiDataBuffer.Length; j++)
                                    {

                                        LoadTemplate(MultiDataBuffer[j]);
                                    }
                                    ShowScope();
                                }
                                
                            
                        }
                        else if (name == "RESULTTEXT" )
                        {
                            // BackgroundColoring runs before Clear and Refresh because it rebuilds
                            // the bitmaps at a width that depends on whether results share this
                            // panel.
                            if (ResultTextName != SettingTable1.VariablePoint[i].ValueString)
                            {
                                ResultTextName = SettingTable1.VariablePoint[i].ValueString;
                                BackgroundColoring();
                                Clear();
                                Refresh();


                                IsRefreshNeeded = true;
                                if (PanelMode == "File") ShowScope();
                                SettingTable1.VariablePoint[i].Changed = false;

                            }
                        }

                        else if (name == "THEME")
                        {
                            
                            // ScaleColor is reset to black for every theme. A theme name not
                            // listed below keeps the previous SignalColor and ThemeNumber.
                            Theme = SettingTable1.VariablePoint[i].ValueString;
                            ScaleColor = Color.Black;

                             


                            // In edit mode the value carries both the panel mode and the theme,
                            // split at ':'. For "File:Black", PanelMode becomes "File" and Theme
                            // becomes "Black". Mode words are removed from ViewGroup and the new
                            // mode is appended, so "A-Real Time-" becomes "A--", then "A-", then
                            // "A-File-".
                            if (BioFeedback.EditMode)
                            {
                                string[] SplitedTemp = Theme.Split(':');
                                PanelMode = SplitedTemp[0];
                                Theme = SplitedTemp[1];
                                ViewGroup = ViewGroup.Replace("Real Time","");
                                ViewGroup = ViewGroup.Replace("Single View", "");
                                ViewGroup = ViewGroup.Replace("File", "");
                                ViewGroup = ViewGroup.Replace("--", "-");

                                if (!ViewGroup.Contains(PanelMode)) ViewGroup += PanelMode + "-";
                               
                                // Only the theme part is written back to the table entry before
                                // the parameter list is rebuilt and redrawn.
                                SettingTable1.VariablePoint[i].ValueString = Theme;
                                SettingTable1.ParameterList1Init();
                                
                                SettingTable1.ParameterList1[0].DrawList();
                            }


                            if (Theme == "White")
                            {
                                SignalColor = Color.Black;
                                ScaleColor = Color.Black;
                                ThemeNumber = 5;

                            }

                            else if (Theme == "Rainbow")
                            {
                                ThemeNumber = 1;
                               SignalColor = Color.FromArgb(200,255,255,255);

                            }


                            else if (Theme == "Black" )
                            {
                                SignalColor = Color.FromArgb(0, 200, 0);
                                ThemeNumber = 3;

                            }

                            else if (Theme == "Blue" )
                            {
                                ThemeNumber = 1;
                                SignalColor =  Color.FromArgb(200,255,255,255);

                            }


                            if (Theme == "Rainbow")
                            {
                                // Rainbow colours each trace from LineSettings1.ColorList, cycling
                                // every 8 traces at alpha 200, so trace 10 uses ColorList[2]. Only
                                // the single-colour path also copies the colour into SavedColor.
                                for (int j = 0; j < DataMixer1.Length; j++) DataMixer1[j].Color1 = Color.FromArgb(200, (int)LineSettings1.ColorList[j % 8].R, (int)LineSettings1.ColorList[j % 8].G, (int)LineSettings1.ColorList[j % 8].B);
                            }

                            else
                            {
                                for (int j = 0; j < DataMixer1.Length; j++)
                                {
                                    DataMixer1[j].Color1 = SignalColor;
                                    DataMixer1[j].SavedColor = DataMixer1[j].Color1;
                                }
                            }
                            if (PanelMode == "File") {

                                // File mode makes Band multi-select and limits Mode to "RAW".
                                // Matching here is exact and case-sensitive, and the loop stops at
                                // "Mode", so Band is updated only if its entry comes before Mode
                                // in VariablePoint.
                                for (int j = 0; j < SettingTable1.VariablePoint.Length; j++)
                                {
                                    if (SettingTable1.VariablePoint[j].Name == "Band")
                                    {
                                        SettingTable1.VariablePoint[j].MultiSelect = true;
                                    }

                                    if (SettingTable1.VariablePoint[j].Name == "Mode")
                                    {
                                        SettingTable1.VariablePoint[j].DefaultValues = "RAW";
                                        break;
                                    }

                                   
                                }
                              ShowScope();
                            }

                            else {
                                // Live mode makes Band single-select and offers "RAW,FFT" for
                                // Mode, with the same stop at "Mode".
                                for (int j = 0; j < SettingTable1.VariablePoint.Length; j++)
                                { if (SettingTable1.VariablePoint[j].Name == "Band")
                                    {
                                        SettingTable1.VariablePoint[j].MultiSelect = false;
                                    }

                                if (SettingTable1.VariablePoint[j].Name == "Mode")
                                    {
                                        SettingTable1.VariablePoint[j].DefaultValues = "RAW,FFT";
                                        break;
                                    }
                                }
                                IsRefreshNeeded = true;
                                Clear();
                                Refresh();
                            }
                        }

                        else if (name == "ARTIFACT")
                        {
                            // The artifact setting is stored in both modes, but only file mode
                            // rebuilds the buffers and redraws at once.
                            Artifact = SettingTable1.VariablePoint[i].ValueString;
                            if (PanelMode == "File") {

                                MultiBufferGeneration();
                                for (int j = 0; j < MultiDataBuffer.Length; j++)
                                {

                                    LoadTemplate(MultiDataBuffer[j]);
                                }
                                ShowScope();
                            }
                        }
                        else if (name == "MONTAGE")
                        {
                            // In file mode the montage name also becomes the selected trial, and
                            // the full rebuild and draw happen here, so IsRefreshNeeded is set
                            // false afterwards. Live mode only stores the montage and its code and
                            // asks for a refresh.
                            if (PanelMode == "File")
                            {
                                
                                    MontageSettings.Montage = SettingTable1.VariablePoint[i].ValueString;
                                    SelectedTrial = MontageSettings.Montage;
                                    MontageSettings.MontageCode = MontageProcess();
                                    MultiBufferGeneration();
                                    for (int j = 0; j < MultiDataBuffer.Length; j++)
                                    {

                                        LoadTemplate(MultiDataBuffer[j]);
                                    }
                                    ShowScope();
                                    IsRefreshNeeded = false;
                                
                            }
                            else
                            {
                                    MontageSettings.Montage = SettingTable1.VariablePoint[i].ValueString;
                                    MontageSettings.MontageCode = MontageProcess();
                                    IsRefreshNeeded = true;
                            }



                            
                        }

                        else if (name == "SPEED")
                        {
                            // A new speed recomputes the layout and background. HorizentalScale0
                            // becomes the file sample rate over the grid spacing, for example 256
                            // / 32 = 8. Live mode copies the speed into MontageSettings.
                            if (DisplayProperties1.Speed != SettingTable1.VariablePoint[i].Value)
                            {
                            
                                DisplayProperties1.Speed = SettingTable1.VariablePoint[i].Value;
                                HospitalEEGCalculateSize();
                                BackgroundColoring();
                                 HorizentalScale0 =  (FileDecoder1.SampleRate) / DisplayProperties1.Grid ;
                              
							
                                IsRefreshNeeded = true;
                                if (PanelMode == "File")
                                {
                                    MultiBufferGeneration();
                                    ShowScope();
                                }
                                else
                                {
                                    MontageSettings.Speed = DisplayProperties1.Speed;
                                }
							
                            }
                        }


                        else if (name == "SENS")
                        {
                             // The vertical scale is derived from sensitivity as YScale *
                             // Sensivity * 25 / YPixelPermm. For example, 1 * 7 * 25 / 4 = 43.75.
                             // Each mixer's Vscale is that value times
                             // eBridgeProperties.verticalScale, with no TEMP, GSR or HRV special
                             // case.
                             if (DisplayProperties1.Sensivity != SettingTable1.VariablePoint[i].Value)
                            {
                                DisplayProperties1.Sensivity = SettingTable1.VariablePoint[i].Value;
                                DisplayProperties1.VerticalScale = ComputerDeviceSpec.YScale * DisplayProperties1.Sensivity * 25.0 / ComputerDeviceSpec.YPixelPermm;
                                 for (int j = 0; j < DataMixer1.Length; j++)
                                {
                                    DataMixer1[j].Vscale = DisplayProperties1.VerticalScale * eBridgeProperties.verticalScale ;
                                }
                                IsRefreshNeeded = true;
                                if (PanelMode == "File") ShowScope();
                                else
                                {
                                    MontageSettings.Sensivity = DisplayProperties1.Sensivity;
                                }
                            }
                        }


                    }
                }

            }

            // This tail runs on every call, even when ChangeSetting is not 1. A Spike signal
            // claims the sorter for this panel. Field and other types release it only if this
            // panel held it. Field also sets a single trace file name, for example "-Ch1PN3.Trace"
            // for SignalChannel 0 and PanelNumber 2.
            SettingTableProcess0();
            if (SignalType == "Spike")
            {
                SorterModeEnabled = PanelNumber;
               
            }

            else if (SignalType == "Field")
            {
                RecordingFileNameList = new string[1];
                RecordingFileNameList[0] = "-Ch" + Convert.ToString(SignalChannel + 1) + "PN" + Convert.ToString(PanelNumber + 1) + ".Trace";
                if (SorterModeEnabled == PanelNumber) SorterModeEnabled = 0;
            }
            else
            {
                if (SorterModeEnabled == PanelNumber) SorterModeEnabled = 0;
            }
        }


        /// <summary>
        /// When results are drawn in this panel, the plot narrows by 205 pixels and a
        /// 200-pixel-wide result bitmap is created. Width2 is held at 1 or more only in that case.
        /// Height2 is 40 pixels shorter than the panel. Bitmap2 and Graph2 are recreated before
        /// Backgroudncoloring0 runs.
        /// </summary>
        public override void BackgroundColoring()
        {

            if (ResultTextName == "This Panel" )
            {
                Width2 = Width - ViewShift - 1 - 205;
                if (Width2 < 1) Width2 = 1;
                ResultBMP = new Bitmap(200, Height - 8);
                ResultGraph = Graphics.FromImage(ResultBMP);
            }
            else
                Width2 = Width - ViewShift - 1;


            Height2 = Height - 40;


            Bitmap2 = new Bitmap(Width2, Height2);
            Graph2 =  Graphics.FromImage(Bitmap2);
            Backgroudncoloring0();
           

            int i, j;
            Color TemColor = Color.FromArgb(0, 0, 70);
            Bitmap Bitmap1;
            Bitmap Bitmap1A;
            Bitmap1 = new Bitmap(1, Height2);
            Bitmap1A = new Bitmap(1, Height);


            // Full-height columns: Anim[8] copies VerticalLineStyle, Anim[10] is solid black and
            // Anim[12] is solid white. The same bitmap is refilled each time, so each image must
            // be saved before the next fill.
            for (i = 0; i < Height; i++) Bitmap1A.SetPixel(0, i, VerticalLineStyle[i]);

            // Each image is encoded to BMP in a memory stream and decoded again, so later SetPixel
            // calls on the reused bitmap leave the stored Anim entry unchanged.
            Stream TemSTR = new MemoryStream();
            Bitmap1A.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[8] = Image.FromStream(TemSTR);

            for (i = 0; i < Height; i++) Bitmap1A.SetPixel(0, i, Color.Black);

            TemSTR = new MemoryStream();
            Bitmap1A.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[10] = Image.FromStream(TemSTR);

            for (i = 0; i < Height; i++) Bitmap1A.SetPixel(0, i, Color.White);

            TemSTR = new MemoryStream();
            Bitmap1A.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[12] = Image.FromStream(TemSTR);


            // A Height2-tall crop of VerticalLineStyle, offset by ZIZGI to centre it, becomes
            // Anim[7]. With a panel height of 400, Height2 is 360 and rows 20 to 379 are copied.
            Bitmap1A = new Bitmap(1, Height2);
            int ZIZGI = (Height - Height2) / 2;
            for (i = 0; i < Height2; i++) Bitmap1A.SetPixel(0, i, VerticalLineStyle[i + ZIZGI]);
            TemSTR = new MemoryStream();
            Bitmap1A.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[7] = Image.FromStream(TemSTR);

            // Grid marks are placed every Grid pixels outward from the centre row. With Height2
            // 360 and Grid 40, i runs from 0 to 4, marking rows 180, 220, 260, 300 and 340 and
            // rows 140, 100, 60 and 20. Row 0 is never marked because the test is strictly greater
            // than zero.
            for (i = 0; i <= Height2 / (2 * DisplayProperties1.Grid); i++)
            {
                if (Height2 / 2 + i * DisplayProperties1.Grid < Height2) Bitmap1A.SetPixel(0, Height2 / 2 + i * DisplayProperties1.Grid, TemColor);
                if (Height2 / 2 - i * DisplayProperties1.Grid > 0) Bitmap1A.SetPixel(0, Height2 / 2 - i * DisplayProperties1.Grid, TemColor);
            }
            
            // Bitmap1 receives a pixel copy, so Anim[0] and Anim[1] hold the same grid column.
            // Bitmap1 is then reused for the solid fills.
            for (j = 0; j < Height2; j++) Bitmap1.SetPixel(0, j, Bitmap1A.GetPixel(0, j));
            TemSTR = new MemoryStream();
            Bitmap1A.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[0] = Image.FromStream(TemSTR);

            TemSTR = new MemoryStream();
            Bitmap1.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[1] = Image.FromStream(TemSTR);
            


            // Anim[2] is a solid black column of the shorter height.
            for (j = 0; j < Height2; j++) Bitmap1.SetPixel(0, j, Color.Black);
            TemSTR = new MemoryStream();
            Bitmap1.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[2] = Image.FromStream(TemSTR);

            // Anim[3] has dark grey grid marks on black, placed at the same rows as the coloured
            // grid above.
            for (i = 0; i < Height2; i++) Bitmap1A.SetPixel(0, i, Color.Black);
            for (i = 0; i <= Height2 / (2 * DisplayProperties1.Grid); i++)
            {
                if (Height2 / 2 + i * DisplayProperties1.Grid < Height2) Bitmap1A.SetPixel(0, Height2 / 2 + i * DisplayProperties1.Grid, Color.FromArgb(60, 60, 60));
                if (Height2 / 2 - i * DisplayProperties1.Grid > 0) Bitmap1A.SetPixel(0, Height2 / 2 - i * DisplayProperties1.Grid, Color.FromArgb(60, 60, 60));
            }
            
            
            for (j = 0; j < Height2; j++) Bitmap1.SetPixel(0, j, Bitmap1A.GetPixel(0, j));
            TemSTR = new MemoryStream();
            Bitmap1.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[3] = Image.FromStream(TemSTR);

            // Anim[4] is solid dark grey. Anim[5] and Anim[6] are both decoded from the same white
            // column stream.
            for (j = 0; j < Height2; j++) Bitmap1.SetPixel(0, j, Color.FromArgb(60, 60, 60));
            TemSTR = new MemoryStream();
            Bitmap1.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[4] = Image.FromStream(TemSTR);



            for (j = 0; j < Height2; j++) Bitmap1.SetPixel(0, j, Color.White);
            TemSTR = new MemoryStream();
            Bitmap1.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[5] = Image.FromStream(TemSTR);
            Anim[6] = Image.FromStream(TemSTR);




            // Anim[13] is white with a black row every 10 pixels, and Anim[14] alternates 5 black
            // and 5 white rows. Anim[16] and Anim[17] are the same two patterns with colours
            // swapped. Anim[18] and Anim[19] are solid black and solid white.
            for (i = 0; i < Height2; i++)
            {
                if (i % 10 == 0) Bitmap1A.SetPixel(0, i, Color.Black);
                else Bitmap1A.SetPixel(0, i, Color.White);
            }
            TemSTR = new MemoryStream();
            Bitmap1A.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[13] = Image.FromStream(TemSTR);


            for (i = 0; i < Height2; i++)
            {
                if (i % 10 < 5)
                {
                    Bitmap1A.SetPixel(0, i, Color.Black);
                }
                else Bitmap1A.SetPixel(0, i, Color.White);
            }
            TemSTR = new MemoryStream();
            Bitmap1A.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[14] = Image.FromStream(TemSTR);

            for (i = 0; i < Height2; i++)
            {
                if (i % 10 == 0) Bitmap1A.SetPixel(0, i, Color.White);
                else Bitmap1A.SetPixel(0, i, Color.Black);
            }

            TemSTR = new MemoryStream();
            Bitmap1A.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[16] = Image.FromStream(TemSTR);


            for (i = 0; i < Height2; i++)
            {
                if (i % 10 < 5)
                {
                    Bitmap1A.SetPixel(0, i, Color.White);
                }
                else Bitmap1A.SetPixel(0, i, Color.Black);
            }
            TemSTR = new MemoryStream();
            Bitmap1A.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[17] = Image.FromStream(TemSTR);

            for (i = 0; i < Height2; i++)
            {
                Bitmap1A.SetPixel(0, i, Color.Black);
            }
            TemSTR = new MemoryStream();
            Bitmap1A.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[18] = Image.FromStream(TemSTR);

            for (i = 0; i < Height2; i++)
            {
                Bitmap1A.SetPixel(0, i, Color.White);
            }
            TemSTR = new MemoryStream();
            Bitmap1A.Save(TemSTR, System.Drawing.Imaging.ImageFormat.Bmp);
            Anim[19] = Image.FromStream(TemSTR);


        }








    }
}
