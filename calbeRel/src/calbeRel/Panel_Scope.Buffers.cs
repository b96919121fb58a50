/*
 * Builds the scope panel's per-channel display buffers from the decoded recording, then
 * post-processes them. MultiBufferGeneration and HospitalEEGMultiBufferGeneration fill the shared
 * MultiDataBuffer in one of two ways: by evaluating montage expressions sample by sample over
 * RawDataBuffer, or by slicing and averaging trials. Both convert event times to sample indices in
 * localEventTimes_sample before passing each built channel to ArtifactRemoval, which drops
 * threshold-crossing windows and remaps those indices to match. Helpers convert between seconds,
 * sample indices and x positions, read and write Point and Var entries in the mode blocks of the
 * script text Content, and format averaged analysis results into ResultText.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using System.Drawing.Imaging;
using System.Media;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using System.Management;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Net.Sockets;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using NAudio.Dsp;
using static eBridge.SettingTable;
using System.Diagnostics.Eventing.Reader;
using eBridge;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Resources;
using static calbeRel.FileDecoder;

namespace calbeRel
{
    public partial class Panel_Scope : SBPanel
    {
        /// <summary>
        /// Rebuilds MultiDataBuffer for the current selection. With ScopeType "HospitalEEG" it
        /// evaluates the selected montage's channel expressions over the visible window only.
        /// Otherwise SelectedTrial is read as "channels:trials", and either one trial is copied or
        /// a range of trials is averaged. Event times and artifact removal are applied afterwards
        /// to the built channels.
        /// </summary>
        public void MultiBufferGeneration()
        {
            ClearFFTBuffer();           
            double Val = 0;
            int NumberOfVisChannels = 0;
            

            if (ScopeType == "HospitalEEG") //Hospital EEG type
            {
                int NumberOfRefChannels = FileDecoder1.ChannelArray.Length; 

                int StartSampleNumber = DisplayProperties1.InitTime_sample;
                // Only the visible window is evaluated: it starts at InitTime_sample, spans Speed
                // seconds of samples and is clipped to the recording; e.g. Speed 10 at 256 Hz
                // evaluates 2560 samples.
                int StopSampleNumber = StartSampleNumber + (int)(DisplayProperties1.Speed * FileDecoder1.SampleRate);
                // RecordingTime is in milliseconds, hence the division by 1000; e.g. 60000 ms at
                // 256 Hz gives 15360 samples.
                int NumberOfRecSamples = (int)(FileDecoder1.FileParam.RecordingTime * FileDecoder1.SampleRate / 1000.0); 
                if (StopSampleNumber > NumberOfRecSamples)
                    StopSampleNumber = NumberOfRecSamples;

                /*-----------------------------------------------------------*/
                //                          Pre expression
                /*-----------------------------------------------------------*/
                string[] Pre_expressionParams = new string[1];
                int PreExpressionSize = 0;
                // A null Pre_expression[0] means there are no pre-expressions; the same check
                // gates every pre-expression step below.
                if (Pre_expression[0] != null)
                {
                    PreExpressionSize = Pre_expression.Length;
                    Pre_expressionParams = new string[PreExpressionSize];

                    for (int i = PreExpressionSize - 1; i >= 0; i--)
                        Pre_expressionParams[i] = Pre_expression[i].var;
                    // The names are sorted by ascending length and the replacement loop walks the
                    // array from its end, so the longest names are tried first. That way a name
                    // containing a shorter one is bracketed before the shorter one can match
                    // inside it.
                    Pre_expressionParams = Pre_expressionParams.OrderBy(aux => aux.Length).ToArray();
                }
                /*-----------------------------------------------------------*/

                int SelectedTrialIndex = 0;
                // A SelectedTrial that matches no montage name leaves the index at 0, so the first
                // montage is used.
                for (int i = 0; i < eBridge.Basic.MontageSettings.MontageNameArray.Length; i++)
                {
                    if (SelectedTrial == eBridge.Basic.MontageSettings.MontageNameArray[i])
                    {
                        SelectedTrialIndex = i;
                        break;
                    }
                }

                // The montage's channel entry is a comma-separated list of expressions, one per
                // visible channel.
                var ChannelSelectedArray = eBridge.Basic.MontageSettings.MontageChannels[SelectedTrialIndex].Split(',');
                NumberOfVisChannels = ChannelSelectedArray.Length;
                // Each channel buffer spans the whole recording even though only the visible
                // window is filled, so a buffer index equals the absolute sample index and samples
                // outside the window stay zero.
                MultiDataBuffer = new int[NumberOfVisChannels][];

                for (int i = 0; i < NumberOfVisChannels; i++)
                    MultiDataBuffer[i] = new int[NumberOfRecSamples];

                // The window start is kept with the buffers; HospitalEEGMultiBufferGeneration sets
                // it to 0 because it fills from the first sample.
                DisplayProperties1.MontageTimeOffset_Sample = StartSampleNumber;

                for (int CI = 0; CI < NumberOfVisChannels; CI++)
                {
                    string ReferenceEquation = ChannelSelectedArray[CI];

                    /*-----------------------------------------------------------*/
                    //                          Pre expression
                    /*-----------------------------------------------------------*/
                    if (Pre_expression[0] != null)
                    {
                        string currentChar = ReferenceEquation;
                        // At most one pre-expression name is bracketed per channel: the loop stops
                        // at the first name, longest first, whose replacement changes the
                        // equation.
                        for (int i = PreExpressionSize - 1; i >= 0; i--)
                        {
                            currentChar = currentChar.Replace(Pre_expressionParams[i], "[" + Pre_expressionParams[i] + "]");
                            if (currentChar != ReferenceEquation)
                            {
                                ReferenceEquation = currentChar;
                                break;
                            }
                        }
                    }
                    /*-----------------------------------------------------------*/

                    for (int i = FileDecoder1.DataChannalNameArray.Length - 1; i >= 0; i--)
                    {
                        // Data channel names become ch(n) with n one-based, e.g. the name at index
                        // 2 becomes ch(3). Walking from the last index down decides which name is
                        // replaced first when names overlap, and null slots are skipped.
                        if (FileDecoder1.DataChannalNameArray[i] != null)
                        {
                            try
                            {
                                ReferenceEquation = ReferenceEquation.Replace(FileDecoder1.DataChannalNameArray[i], "ch(" + (i + 1).ToString() + ")");
                            }
                            catch (Exception ERR)
                            {
                                MessageBox.Show(Convert.ToString(ERR));
                            }
                        }
                    }

                    // A fresh expression object is made for each channel and pointed at the whole
                    // RawDataBuffer in offline mode, with ChannelLength set to the recording's
                    // sample count.
                    Offline_Experssion = new calbeRelExpression(ReferenceEquation);
                    Array.Resize(ref Offline_Experssion.DataMatrix, RawDataBuffer.Length);
                    Offline_Experssion.DataMatrix = RawDataBuffer;
                    Offline_Experssion.ChannelLength = NumberOfRecSamples;
                    Offline_Experssion.IsOfflineData = true;

                    for (int SI = StartSampleNumber; SI < StopSampleNumber; SI++)
                    {

                        Offline_Experssion.ReadPointer = SI;
                        /*-----------------------------------------------------------*/
                        //                          Pre expression
                        /*-----------------------------------------------------------*/
                        if (Pre_expression[0] != null)
                        {
                            // For every sample the pre-expressions run in array order at the same
                            // ReadPointer. From the second one on, each is given the parameters of
                            // the one before, so it can use values stored earlier in the chain;
                            // the last one's parameters go to the channel expression. A failing
                            // pre-expression shows a message and its parameter is not updated.
                            for (int i = 0; i < Pre_expression.Length; i++)
                            {
                                Pre_expression[i].ReadPointer = Offline_Experssion.ReadPointer;
                                Pre_expression[i].ChannelLength = NumberOfRecSamples;
                                Array.Resize(ref Pre_expression[i].DataMatrix, RawDataBuffer.Length);
                                Pre_expression[i].DataMatrix = RawDataBuffer;
                                Pre_expression[i].IsOfflineData = true;
                                if (i > 0)
                                    Pre_expression[i].parameters = Pre_expression[i - 1].parameters;

                                try
                                {
                                    Pre_expression[i].parameters[Pre_expression[i].var] = Convert.ToDouble(Pre_expression[i].Evaluate());
                                }
                                catch
                                {
                                    MessageBox.Show(Convert.ToString(Pre_expression[i].expression) + " is not defined in datastream");
                                }
                            }
                            Offline_Experssion.parameters = Pre_expression[Pre_expression.Length - 1].parameters;
                        }
                        /*-----------------------------------------------------------*/
                        try
                        {
                            // If Evaluate yields a double, Convert.ToInt32 rounds it to the
                            // nearest integer, ties to even, for the integer buffer.
                            MultiDataBuffer[CI][SI] = Convert.ToInt32(Offline_Experssion.Evaluate());
                        }
                        catch (Exception)
                        {
                            // InvalidChannel holds the last failing expression, so the same
                            // expression failing again in a row shows no second message. The break
                            // abandons the rest of this channel, leaving its remaining samples
                            // zero.
                            if (Offline_Experssion.expression != InvalidChannel)
                            {
                                MessageBox.Show(Convert.ToString(Offline_Experssion.expression) + " is not defined in datastream");
                                InvalidChannel = Offline_Experssion.expression;
                            }
                            break;
                        }
                    }

                    // The progress bar grows with each finished channel: with 4 channels and Width
                    // 1100 it is 250 px wide after the first channel and 1000 px after the last.
                    // Refresh repaints so the bar is shown.
                    Graph2.FillRectangle(System.Drawing.Brushes.YellowGreen, 50, Height - 100, (Width - 100) * (CI + 1) / NumberOfVisChannels, 20);
                    Refresh();
                }
            }
            else
            {
                // In the trial layout StopSampleNumber is the sample count of one channel's whole
                // block (ChannelTotalTime in ms), and it is used below as the stride between
                // channels.
                int StartSampleNumber = 0;
                int StopSampleNumber = (int)(FileDecoder1.FileParam.ChannelTotalTime * ((double)FileDecoder1.SampleRate / 1000.0));
                
                int ChannelTrials = 0;
                string TrialSelection = SelectedTrial;
                if (!TrialSelection.Contains(":"))
                    TrialSelection = TrialSelection + ":All";
                // SelectedTrial reads as "channels:trials", e.g. "A,B:2-4". Without a colon all
                // trials are taken, and "All" becomes "1-TrialNumbers".
                string[] SelectedTrial1 = TrialSelection.Split(':').ToArray();
                string[] TrialNames = FileDecoder1.TrialNumbersStr.Split(',');
                var ChannelCount = SelectedTrial1[0].Split(',');

                NumberOfVisChannels = ChannelCount.Length;
                MultiDataBuffer = new int[NumberOfVisChannels][];
                if (SelectedTrial1[1].ToUpper() == "ALL")
                {
                    SelectedTrial1[1] = "1-" + Convert.ToString(FileDecoder1.FileParam.TrialNumbers);
                }
                string[] TrialRange = SelectedTrial1[1].Split('-');
                // A single trial number is clamped to TrialNumbers, 0 counts as 1, and the result
                // is made zero-based. Trial t starts at t × EndSampleNumber, e.g. trial 3 with
                // 2560-sample trials starts at 5120.
                if (TrialRange.Length == 1)
                {
                    int TnumberInt = 0;
                    bool dec = int.TryParse(TrialRange[0], out TnumberInt);
                    // Buffers are built here only when the trial text parses as an integer.
                    if (dec == true)
                    {
                        int EndSampleNumber = (int)(FileDecoder1.FileParam.RecordingTime * ((double)FileDecoder1.SampleRate / 1000.0));
                        if (TnumberInt > FileDecoder1.FileParam.TrialNumbers)
                        {
                            TnumberInt = FileDecoder1.FileParam.TrialNumbers;
                        }
                        if (TnumberInt == 0)
                        {
                            TnumberInt = 1;
                        }
                        if (TnumberInt > 0)
                        {
                            TnumberInt--;
                        }
                        // Each listed channel gets the trial's samples multiplied by Invert; this
                        // single-trial case also calls DrawSignal itself.
                        for (int CI = 0; CI < SelectedTrial1[0].Split(',').Length; CI++)
                        {
                            MultiDataBuffer[CI] = new int[EndSampleNumber];
                            StartSampleNumber = TnumberInt * EndSampleNumber;
                            for (int SI = 0; SI < EndSampleNumber; SI++)
                                MultiDataBuffer[CI][SI] = Invert * RawDataBuffer[StartSampleNumber + SI];
                        }
                        DrawSignal();
                    }
                    
                }
                // For a range "a-b" both ends are clamped to 1..TrialNumbers and made zero-based;
                // e.g. "2-4" gives trials 1..3 and IdentifiedTrialNumber 3.
                if (TrialRange.Length > 1)
                {
                    int Tnumber1 = 0;
                    int Tnumber2 = 0;

                    bool dec = int.TryParse(TrialRange[0], out Tnumber1);
                    if (dec == true)
                    {
                        Val = 0;
                        dec = int.TryParse(TrialRange[1], out Tnumber2);
                        if (dec == true)
                        {
                            if (Tnumber1 > FileDecoder1.FileParam.TrialNumbers)
                            {
                                Tnumber1 = FileDecoder1.FileParam.TrialNumbers;
                            }
                            if (Tnumber1 == 0)
                            {
                                Tnumber1 = 1;
                            }

                            if (Tnumber2 > FileDecoder1.FileParam.TrialNumbers)
                            {
                                Tnumber2 = FileDecoder1.FileParam.TrialNumbers;
                            }
                            if (Tnumber2 == 0)
                            {
                                Tnumber2 = 1;
                            }

                            if (Tnumber1 > 0)
                            {
                                Tnumber1--;
                            }
                            if (Tnumber2 > 0)
                            {
                                Tnumber2--;
                            }

                            // ChannelSize is one trial's sample count (RecordingTime in ms); a
                            // channel's block holds its trials back to back.
                            int ChannelSize = (int)(FileDecoder1.FileParam.RecordingTime * ((double)FileDecoder1.SampleRate / 1000.0));
                            long AmpValue = 0;
                            long IdentifiedTrialNumber = Tnumber2 - Tnumber1 + 1;

                            for (int i = 0; i < ChannelCount.Length; i++)
                            {
                                MultiDataBuffer[i] = new int[ChannelSize];
                                // The channel's block is found by matching its name in
                                // TrialNumbersStr, and position j gives offset j ×
                                // StopSampleNumber. A name that is not found keeps the previous
                                // channel's offset, or 0 for the first channel.
                                for (int j = 0; j < TrialNames.Length; j++)
                                {
                                    if (ChannelCount[i] == TrialNames[j])
                                    {
                                        ChannelTrials = j * StopSampleNumber;
                                        break;
                                    }
                                }

                                // Each output sample is the mean over the selected trials at the
                                // same position. E.g. block offset 30720, ChannelSize 2560, trials
                                // 1..3 and position 10 sum raw indices 30720+2560+10,
                                // 30720+5120+10 and 30720+7680+10, then divide by 3. The sum is
                                // held in a long so it does not wrap as an int sum could.
                                for (int j = 0; j < ChannelSize; j++)
                                {
                                    AmpValue = 0;
                                    for (int k = Tnumber1; k <= Tnumber2; k++)
                                    {
                                        AmpValue = AmpValue + RawDataBuffer[ChannelTrials + (k * ChannelSize) + j];
                                    }

                                    Val = (Invert * AmpValue) / IdentifiedTrialNumber;
                                    MultiDataBuffer[i][j] = (int)Val;
                                }
                            }
                        }
                    }
                }
            }

            // An odd-length event list is made even by appending a closing event at the buffer's
            // last index, reusing the previous event's name. Event times are then converted from
            // milliseconds to samples, e.g. 1500 ms at 256 Hz gives 384. This must run before
            // ArtifactRemoval, which rewrites localEventTimes_sample.
            if (FileDecoder1.IsEventPresent)
            {
                if (FileDecoder1.Event1.Length % 2 != 0)
                {
                    Array.Resize(ref FileDecoder1.Event1, FileDecoder1.Event1.Length + 1);
                    FileDecoder1.Event1[FileDecoder1.Event1.Length - 1] = new FileDecoder.Events();
                    FileDecoder1.Event1[FileDecoder1.Event1.Length - 1].EventTime_ms = MultiDataBuffer[0].Length - 1;
                    FileDecoder1.Event1[FileDecoder1.Event1.Length - 1].EventName = FileDecoder1.Event1[FileDecoder1.Event1.Length - 2].EventName;

                }
                Array.Resize(ref localEventTimes_sample, FileDecoder1.Event1.Length);
                for (int i = 0; i < FileDecoder1.Event1.Length; i++)
                {
                    localEventTimes_sample[i] = (int)(FileDecoder1.Event1[i].EventTime_ms * FileDecoder1.SampleRate / 1000.0);
                }
            }

            // When an artifact threshold is set, ArtifactRemoval returns a new, possibly shorter
            // array, so channel lengths can change here.
            for (int CI = 0; CI < NumberOfVisChannels; CI++)
            {
                MultiDataBuffer[CI] = ArtifactRemoval(MultiDataBuffer[CI]);
            }
        }


        /// <summary>
        /// Builds MultiDataBuffer for the whole recording of the selected montage with the same
        /// expression pipeline as the HospitalEEG branch of MultiBufferGeneration, but from sample
        /// 0 to the end. Events are converted before the channels are built. Each buffer holds
        /// exactly Stop − Start samples.
        /// </summary>
        public void HospitalEEGMultiBufferGeneration()
        {
            double Val = 0;
            int NumberOfVisChannels = 0;

            int NumberOfRefChannels = FileDecoder1.ChannelArray.Length;

            int StartSampleNumber = 0;
            int NumberOfRecSamples = (int)(FileDecoder1.FileParam.RecordingTime * FileDecoder1.SampleRate / 1000.0);
            int StopSampleNumber = NumberOfRecSamples;

            // Start is 0 here, so buffer indices equal recording sample indices.
            DisplayProperties1.MontageTimeOffset_Sample = StartSampleNumber;

            string[] Pre_expressionParams = new string[1];

            // Because the buffers are not built yet, the closing event for an odd list is placed
            // at NumberOfRecSamples − 1.
            if (FileDecoder1.IsEventPresent)
            {
                if (FileDecoder1.Event1.Length % 2 != 0)
                {
                    Array.Resize(ref FileDecoder1.Event1, FileDecoder1.Event1.Length + 1);
                    FileDecoder1.Event1[FileDecoder1.Event1.Length - 1] = new FileDecoder.Events();
                    FileDecoder1.Event1[FileDecoder1.Event1.Length - 1].EventTime_ms = NumberOfRecSamples - 1;
                    FileDecoder1.Event1[FileDecoder1.Event1.Length - 1].EventName = FileDecoder1.Event1[FileDecoder1.Event1.Length - 2].EventName;
                }
                Array.Resize(ref localEventTimes_sample, FileDecoder1.Event1.Length);
                for (int i = 0; i < FileDecoder1.Event1.Length; i++)
                {
                    localEventTimes_sample[i] = (int)(FileDecoder1.Event1[i].EventTime_ms * FileDecoder1.SampleRate / 1000.0);
                }
            }
            /*  EventTimes is set, now channels will be generated.  */

            /*-----------------------------------------------------------*/
            //                          Pre expression
            /*-----------------------------------------------------------*/
            if (Pre_expression[0] != null)
            {
                Pre_expressionParams = new string[Pre_expression.Length];

                for (int i = Pre_expression.Length - 1; i >= 0; i--)
                    Pre_expressionParams[i] = Pre_expression[i].var;
                Pre_expressionParams = Pre_expressionParams.OrderBy(aux => aux.Length).ToArray();
            }
            /*-----------------------------------------------------------*/

            int SelectedTrialIndex = 0;
            for (int i = 0; i < eBridge.Basic.MontageSettings.MontageNameArray.Length; i++)
            {
                if (SelectedTrial == eBridge.Basic.MontageSettings.MontageNameArray[i])
                {
                    SelectedTrialIndex = i;
                    break;
                }
            }

            var ChannelSelectedArray = eBridge.Basic.MontageSettings.MontageChannels[SelectedTrialIndex].Split(',');
            NumberOfVisChannels = ChannelSelectedArray.Length;

            MultiDataBuffer = new int[NumberOfVisChannels][];

            for (int CI = 0; CI < NumberOfVisChannels; CI++)
            {
                string ReferenceEquation = ChannelSelectedArray[CI];

                /*-----------------------------------------------------------*/
                //                          Pre expression
                /*-----------------------------------------------------------*/
                if (Pre_expression[0] != null)
                {
                    string currentChar = ReferenceEquation;
                    // Same longest-first bracketing as in MultiBufferGeneration, with at most one
                    // name bracketed per channel.
                    for (int i = Pre_expression.Length - 1; i >= 0; i--)
                    {
                        currentChar = currentChar.Replace(Pre_expressionParams[i], "[" + Pre_expressionParams[i] + "]");
                        if (currentChar != ReferenceEquation)
                        {
                            ReferenceEquation = currentChar;
                            break;
                        }
                    }
                }
                /*-----------------------------------------------------------*/

                for (int i = FileDecoder1.DataChannalNameArray.Length - 1; i >= 0; i--)
                {
                    if (FileDecoder1.DataChannalNameArray[i] != null)
                    {
                        try
                        {
                            ReferenceEquation = ReferenceEquation.Replace(FileDecoder1.DataChannalNameArray[i], "ch(" + (i + 1).ToString() + ")");
                        }
                        catch (Exception ERR)
                        {
                            MessageBox.Show(Convert.ToString(ERR));
                        }
                    }
                }
                Offline_Experssion = new calbeRelExpression(ReferenceEquation);
                Array.Resize(ref Offline_Experssion.DataMatrix, RawDataBuffer.Length);
                Offline_Experssion.DataMatrix = RawDataBuffer;
                Offline_Experssion.ChannelLength = NumberOfRecSamples;
                Offline_Experssion.IsOfflineData = true;

                MultiDataBuffer[CI] = new int[StopSampleNumber - StartSampleNumber];
                for (int SI = 0; SI < StopSampleNumber - StartSampleNumber; SI++)
                {
                    // ReadPointer adds StartSampleNumber, so buffer index SI reads raw sample SI +
                    // StartSampleNumber.
                    Offline_Experssion.ReadPointer = SI + StartSampleNumber;
                    /*-----------------------------------------------------------*/
                    //                          Pre expression
                    /*-----------------------------------------------------------*/
                    if (Pre_expression[0] != null)
                    {
                        for (int i = 0; i < Pre_expression.Length; i++)
                        {
                            Pre_expression[i].ReadPointer = Offline_Experssion.ReadPointer;
                            Pre_expression[i].ChannelLength = NumberOfRecSamples;
                            Array.Resize(ref Pre_expression[i].DataMatrix, RawDataBuffer.Length);
                            Pre_expression[i].DataMatrix = RawDataBuffer;
                            Pre_expression[i].IsOfflineData = true;
                            if (i > 0)
                                Pre_expression[i].parameters = Pre_expression[i - 1].parameters;

                            try
                            {
                                Pre_expression[i].parameters[Pre_expression[i].var] = Convert.ToDouble(Pre_expression[i].Evaluate());
                            }
                            catch
                            {
                                MessageBox.Show(Convert.ToString(Pre_expression[i].expression) + " is not defined in datastream");
                            }
                        }
                        Offline_Experssion.parameters = Pre_expression[Pre_expression.Length - 1].parameters;
                    }
                    /*-----------------------------------------------------------*/
                    try
                    {
                        MultiDataBuffer[CI][SI] = Convert.ToInt32(Offline_Experssion.Evaluate());
                    }
                    catch (Exception)
                    {
                        // As above, a repeated failure of the same expression is reported once,
                        // and this channel's remaining samples stay zero.
                        if (Offline_Experssion.expression != InvalidChannel)
                        {
                            MessageBox.Show(Convert.ToString(Offline_Experssion.expression) + " is not defined in datastream");
                            InvalidChannel = Offline_Experssion.expression;
                        }
                        break;
                    }
                }
            }

            for (int CI = 0; CI < NumberOfVisChannels; CI++)
            {
                MultiDataBuffer[CI] = ArtifactRemoval(MultiDataBuffer[CI]);
            }

        }

        /// <summary>
        /// Drops 2000-sample windows that contain a sample beyond ±threshold. An empty UnitToNumber
        /// result returns the input array itself. Unlike ArtifactRemoval, it leaves event times
        /// untouched. A buffer of 1990 samples or fewer keeps every sample because the outer loop
        /// does not run.
        /// </summary>
        public int[] ArtifactRemoval0(int[] DataBuffer)
        {
            int[] DataBuf = DataBuffer;

            if(SettingTable1.UnitToNumber(Artifact)!="")
            {
                Threshold[0] = Convert.ToDouble(SettingTable1.UnitToNumber(Artifact));

                DataLable = new bool[DataBuffer.Length];
                int k1 = 0;
                int k2 = 0;
                int DataBufLength = DataBuffer.Length;
                // Dividing the threshold by VoltageScale puts it in the buffer's raw integer
                // units.
                double Thld = Threshold[0] / FileDecoder1.VoltageScale;
                double NegThld = Thld * -1;
                bool Signalcf = false;

                for (int l = 0; l < DataBuffer.Length; l++)
                {
                    DataLable[l] = true;
                }

                for (int i = 0; i < DataBuffer.Length - 1990; i++)
                {
                    k1 = i;
                    k2 = i + 2000;
                    if (k2 > DataBuffer.Length)
                    {
                        k2 = DataBuffer.Length;
                    }
                    // This loop reuses i, so the outer i++ continues from where the scan stopped,
                    // not from k1 + 1.
                    for (i = k1; i < k2; i++)
                    {
                        if (DataBuffer[i] > Thld || DataBuffer[i] < NegThld)
                        {

                            Signalcf = true;


                            break;
                        }
                    }

                    if (Signalcf == true)
                    {
                        for (int j = k1; j < k2; j++)
                        {

                            DataLable[j] = false;

                        }

                    }
                }

                // Kept samples are counted first so the result can be sized exactly; they are then
                // copied in order.
                DataBufLength = 0;
                for (int l = 0; l < DataBuffer.Length; l++)
                {
                    if (DataLable[l])
                    { DataBufLength++; }
                }

                DataBuf = new int[DataBufLength];
                int x = 0;
                for (int l = 0; l < DataBuffer.Length; l++)
                {
                    if (DataLable[l])
                    {
                        DataBuf[x++] = DataBuffer[l];
                    }
                }


            }

            return DataBuf;
        }

        /// <summary>
        /// Scans the buffer in 2000-sample windows and drops any window that holds a sample above
        /// Thld or below −Thld; the remaining samples are packed into a new array. With no artifact
        /// setting the input array is returned as it is. LogCnt counts calls. Event indices in
        /// localEventTimes_sample are rewritten to positions in the packed array, so they must
        /// already be in samples.
        /// </summary>
        public int[] ArtifactRemoval(int[] DataBuffer)
        {
            LogCnt++;
            int[] DataBuf = DataBuffer;

            if (SettingTable1.UnitToNumber(Artifact) != "")
            {
                // Threshold[0] is overwritten from the Artifact setting on every call.
                Threshold[0] = Convert.ToDouble(SettingTable1.UnitToNumber(Artifact));

                DataLable = new bool[DataBuffer.Length];
                int k1 = 0;
                int k2 = 0;
                int DataBufLength = DataBuffer.Length;
                // The threshold becomes raw counts; e.g. 0.0001 with VoltageScale 0.0000001 gives
                // ±1000.
                double Thld = Threshold[0] / FileDecoder1.VoltageScale;
                double NegThld = Thld * -1;


                for (int l = 0; l < DataBuffer.Length; l++)
                {
                    DataLable[l] = true;
                }

                k1 = 0;
                k2 = 0;
                DataBufLength = DataBuffer.Length;
                Thld = Threshold[0] / FileDecoder1.VoltageScale;
                NegThld = Thld * -1;

                int i = 0;
                // A clean window leaves i at k2, so the next window starts right after it. A dirty
                // window is marked and the next window starts on its last sample. E.g. with 5000
                // samples and a spike at 2500: 0..1999 are kept, 2000..3999 are dropped, then
                // 3999..4999 are scanned. The last window is clipped to the buffer end.
                while (i < DataBuffer.Length - 1)
                {
                    k1 = i;
                    k2 = i + 2000;
                    if (k2 > DataBuffer.Length)
                    {
                        k2 = DataBuffer.Length;
                    }
                    for (i = k1; i < k2; i++)
                    {
                        if (DataBuffer[i] > Thld || DataBuffer[i] < NegThld)
                        {
                            for (i = k1; i < k2; i++)
                            {
                                DataLable[i] = false;
                            }
                            // The marking loop leaves i at k2; stepping back one makes the next
                            // window start on this window's last sample.
                            i = i - 1;
                            break;
                        }
                    }

                }

                DataBufLength = 0;
                for (int l = 0; l < DataBuffer.Length; l++)
                {
                    if (DataLable[l])
                    { DataBufLength++; }
                }

                // Packing keeps sample order, and x is the next free slot in the result.
                DataBuf = new int[DataBufLength];
                int x = 0;
                int m = 0;
                for (int l = 0; l < DataBuffer.Length; l++)
                {
                    if (DataLable[l])
                    {
                        DataBuf[x] = DataBuffer[l];
                        x++;
                    }
                    // Events are remapped while packing: event m at input index l moves to the
                    // index of the last sample kept at or before l, or to 0 if none was kept. E.g.
                    // if 2000..3999 were dropped, an event at 4500 moves to 2500. m advances only
                    // on a match, so events are expected in ascending order with at most one per
                    // index.
                    if (FileDecoder1.IsEventPresent && m < FileDecoder1.Event1.Length)
                        if (localEventTimes_sample[m] == l)
                        {
                            if (x > 0)
                                localEventTimes_sample[m] = x - 1;
                            else
                                localEventTimes_sample[m] = 0;
                            m++;
                        }
                }
            }
            return DataBuf;
        }

      /// <summary>
      /// Marks samples around threshold crossings: SampleRate samples before the first crossing,
      /// the crossing run itself, and a SampleRate span after it that is extended whenever another
      /// crossing appears inside it. E.g. at 256 Hz a crossing at 1000 marks from 744 on. It reads
      /// Threshold[0] as it stands, not from the Artifact setting.
      /// </summary>
      public int[] ArtifactRemovalOld(int[] DataBuffer)
        {
            double Thld = Threshold[0] / FileDecoder1.VoltageScale;
            double NegThld = Thld * -1;

            DataLable = new bool[DataBuffer.Length];
            int k1 = 0;
            int k2 = 0;
            int[] DataBuf;

            for (int l = 0; l < DataBuffer.Length; l++)
            {
                DataLable[l] = true;
            }


            k1 = 0;
            k2 = 0;
            for (int i = 0; i < DataBuffer.Length; i++)
            {
                if ((DataBuffer[i] > Thld) || (DataBuffer[i] < NegThld))
                {
                    k1 = 0;
                    k2 = 0;

                    // k1 stays 0 when the crossing lies within the first SampleRate samples.
                    if (i > FileDecoder1.SampleRate)
                    {
                        k1 = (int)(i - FileDecoder1.SampleRate);
                    }
                    for (int l = k1; l < i; l++)
                    {
                        DataLable[l] = false;
                    }

                    // The run of out-of-range samples is marked, and the Length check stops the
                    // run at the buffer end.
                    while ((DataBuffer[i] > Thld) || (DataBuffer[i] < NegThld))
                    {
                        DataLable[i++] = false;

                        if (i == DataBuffer.Length)
                        {
                            break;
                        }
                    }

                    // i steps back to the run's last sample so the trailing span is measured from
                    // it.
                    i--;
                    if (i + FileDecoder1.SampleRate < DataBuffer.Length)
                    {
                        k2 = (int)(i + FileDecoder1.SampleRate);
                    }
                    else
                    {
                        k2 = DataBuffer.Length;
                    }

                    for (; i < k2; i++)
                    {
                        DataLable[i] = false;
                        // A new crossing inside the trailing span restarts the span from the end
                        // of that crossing's run.
                        if ((DataBuffer[i] > Thld) || (DataBuffer[i] < NegThld))
                        {
                            while ((DataBuffer[i] > Thld) || (DataBuffer[i] < NegThld))
                            {
                                DataLable[i++] = false;

                                if (i == DataBuffer.Length)
                                {
                                    break;
                                }
                            }

                            i--;
                            if (i + FileDecoder1.SampleRate < DataBuffer.Length)
                            {
                                k2 = (int)(i + FileDecoder1.SampleRate);
                            }
                            else
                            {
                                k2 = DataBuffer.Length;
                            }
                        }
                    }
                }
            }

            DataBuf = new int[10];
            int l1 = 0;
            while (l1 < DataBuffer.Length)
            {
                
                l1++;
            }

            return DataBuf;
        }

        /// <summary>
        /// Unpacks a 64-bit value into text. Bytes 1 to 5 and the top 16 bits are taken by dividing
        /// by powers of 256 and masking; e.g. DateTime1 / 65536 &amp; 0xff is byte 2. The top
        /// field, byte 5 and byte 4 feed a day count that is split into E2, E1 and Day. Bytes 3, 2
        /// and 1 are printed directly, colon-separated.
        /// </summary>
        string ShowDateTime(long DateTime1)
        {
            int[] DD1 = new int[12] { 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334, 365 };
            int[] DD2 = new int[12] { 0, 31, 62, 93, 124, 155, 186, 216, 246, 276, 306, 336 };

            long[] DT1 = new long[10];
            DT1[0] = DateTime1 & 0xff; DT1[1] = (DateTime1 / 256) & 0xff;
            DT1[2] = (DateTime1 / 65536) & 0xff; DT1[3] = (DateTime1 / 16777216) & 0xff;
            DT1[4] = (DateTime1 / 4294967296) & 0xff; DT1[5] = (DateTime1 / 1099511627776) & 0xff;
            DT1[6] = (DateTime1 / 281474976710656) & 0xffff;
            string ConvertedDateTime = DT1[6].ToString() + "/" + DT1[5].ToString() + "/" + DT1[4].ToString()
                + "  " + DT1[3].ToString() + ":" + DT1[2].ToString() + ":" + DT1[1].ToString();

            // A byte 5 of 0 is raised to 1 so that DD1[DT1[5] − 1] stays at index 0 or above.
            if (DT1[5] <= 1)
                DT1[5] = 1;
            long YearInDays = (long)(DT1[6] * 365.25 + DD1[DT1[5] - 1] + DT1[4] - 110);
            int MonthNumber;

            // E2 is the day count in whole 365.25-day units and E3 the remainder. E1 ends as one
            // past the last DD2 index whose entry is below E3, and Day is E3 minus that entry;
            // e.g. E3 = 40 gives E1 = 2 and Day = 9.
            int E1 = 1;
            int E2 = (int)(YearInDays / 365.25);
            int E3 = (int)YearInDays - (int)(E2 * 365.25);
            for (MonthNumber = 0; MonthNumber < 12; MonthNumber++)
            {
                if (E3 > DD2[MonthNumber])
                    E1 = (MonthNumber + 1);
            }
            int Day = E3 - DD2[E1 - 1];

            // E3 = 0 matches no DD2 entry, leaving E1 = 1 and Day = 0; that case rolls back to E1
            // 12, Day 30 of the previous E2.
            if (Day == 0)
            {
                E2 = E2 - 1;
                E1 = 12;
                Day = 30;
            }

            ConvertedDateTime = Convert.ToString(E2 - 621) + "/" + Convert.ToString(E1) + "/" + Convert.ToString(Day) + "  " + Convert.ToString(DT1[3]) + ":" + Convert.ToString(DT1[2]) + ":" + Convert.ToString(DT1[1]);
            return ConvertedDateTime;
        }

        /// <summary>
        /// Rebuilds VarPoint from the script text Content for one mode. Only lines between
        /// "Start:&lt;AnalyzeMode&gt;" and the next "End:" line are used; a line without a colon is
        /// ignored, so a bare "End" does not close a block. Point lines add Type 1 entries, Var
        /// lines add Type 2 entries, Define lines rename channels and DataStream sets DataStream.
        /// Channel names are appended afterwards.
        /// </summary>
        public void LoadTemplatePointers(string AnalyzeMode)
        {
            MemoryAllocationNumber = 0;

            int cnt = 0;
            // PointersStr starts with "Locked" and gains ",Name" for each Point, e.g.
            // "Locked,P1,P2"; it becomes the Pointers default in the setting table.
            PointersStr = "Locked";
            string RowString;

            string[] delimiters = new string[] { "\r\n" };
            string[] ParsedContent = Content.Split(delimiters, StringSplitOptions.None);

            for (int i = 0; i < ParsedContent.Length; i++)
            {
                RowString = ParsedContent[i].Trim();
                if (RowString.Contains(":"))
                {
                    var ColonParsed = RowString.Split(':');

                    // A Start line for another mode leaves cnt unchanged, so it neither opens nor
                    // closes a block.
                    if (ColonParsed[0] == "Start")
                    {
                        if (ColonParsed.Length > 1)
                            if (AnalyzeMode == ColonParsed[1])
                                cnt = 1;

                    }
                    else if (ColonParsed[0] == "End")
                    {
                        cnt = 0;
                    }

                    if (cnt == 1)
                    {
                        if (ColonParsed[0] == "DataStream")
                        {
                            DataStream = ColonParsed[1];
                        }
                        else if (ColonParsed[0] == "Define")
                        {
                            // Define takes comma-separated old=new pairs and renames every
                            // matching ChannelsStringArray entry in place; e.g. "Define:A1=X1"
                            // replaces each "A1" with "X1".
                            var EqualParsed = ColonParsed[1].Split(',');
                            for (int j = 0; j < EqualParsed.Length; j++)
                            {
                                var EqualParsed1 = EqualParsed[j].Split('=');

                                for (int k = 0; k < eBridge.Basic.ChannelsStringArray.Length; k++)
                                {
                                    if (eBridge.Basic.ChannelsStringArray[k] == EqualParsed1[0])
                                    {
                                        eBridge.Basic.ChannelsStringArray[k] = EqualParsed1[1];
                                    }
                                }
                            }
                        }
                        else if (ColonParsed[0] == "Point")
                        {
                            // A Point line reads "Name=valueText". UnitScale splits the value text
                            // into number, scale and unit, and the first part must parse as a
                            // double.
                            var EqualParsed = ColonParsed[1].Split('=');

                            // MemoryAllocationNumber is both the next VarPoint index and the entry
                            // count; VarPoint grows by one slot per entry.
                            int i1 = MemoryAllocationNumber;
                            var backer = UnitScale(EqualParsed[1]);

                            Array.Resize(ref VarPoint, i1 + 1);
                            VarPoint[i1] = new VarPoints();
                            VarPoint[i1].Name = EqualParsed[0];
                            VarPoint[i1].Type = 1;
                            VarPoint[i1].Value = Convert.ToDouble(backer[0]);
                            VarPoint[i1].Scale = backer[1];
                            VarPoint[i1].Unit = backer[2];
                            VarPoint[i1].Text = EqualParsed[0];
                            PointersStr = PointersStr + "," + VarPoint[i1].Name;
                            MemoryAllocationNumber++;
                        }
                        else if (ColonParsed[0] == "Var")
                        {
                            var EqualParsed = ColonParsed[1].Split('=');

                            int i1 = MemoryAllocationNumber;
                            var backer = UnitScale(EqualParsed[1]);

                            Array.Resize(ref VarPoint, i1 + 1);
                            VarPoint[i1] = new VarPoints();
                            VarPoint[i1].Name = EqualParsed[0];
                            VarPoint[i1].Type = 2;
                            VarPoint[i1].Value = Convert.ToDouble(backer[0]);
                            VarPoint[i1].Scale = backer[1];
                            VarPoint[i1].Unit = backer[2];
                            VarPoint[i1].Text = EqualParsed[0];
                            MemoryAllocationNumber++;
                        }
                    }
                }
            }
            // Every channel name is appended after the script entries as a Type 2 entry whose
            // Value is its one-based index.
            for (int i = 0; i < eBridge.Basic.ChannelsStringArray.Length; i++)
            {

                int i1 = MemoryAllocationNumber;

                Array.Resize(ref VarPoint, i1 + 1);
                VarPoint[i1] = new VarPoints();
                VarPoint[i1].Name = eBridge.Basic.ChannelsStringArray[i];
                VarPoint[i1].Type = 2;
                VarPoint[i1].Value = i + 1;
                MemoryAllocationNumber++;
            }
            SettingTable1.ChangeDefaultValues("Pointers", PointersStr);
        }

        /// <summary>
        /// Converts seconds to a sample index and clamps it to the last index of channel 0's
        /// buffer; e.g. 2.5 s at 256 Hz gives 640. MultiDataBuffer must be built first.
        /// </summary>
        public int TimeToSampleNumber(object Param)
        {
            double SamRate = (double)FileDecoder1.SampleRate;
            int SampleNumber = (int)(Convert.ToDouble(Param) * SamRate);

            if (SampleNumber >= MultiDataBuffer[0].Length)
                SampleNumber = MultiDataBuffer[0].Length - 1;

            return SampleNumber;
        }

        /// <summary>
        /// Inverse of TimeToSampleNumber, without clamping or truncation: 640 samples at 256 Hz
        /// gives 2.5 s.
        /// </summary>
        public double SampleNumberToTime(double SampleNumber)
        {
            double SamRate = (double)FileDecoder1.SampleRate;
            return SampleNumber / SamRate;
        }

        /// <summary>
        /// The clamped sample index is divided by the product of the two horizontal scales and
        /// truncated; e.g. sample 640 with a combined scale of 4 gives x = 160.
        /// </summary>
        public int TimeToXPosition(double Time)
        {
            int XPosition = (int)(TimeToSampleNumber(Time) / (DisplayProperties1.HorizentalScale * HorizentalScale0));
            return XPosition;
        }

        /// <summary>
        /// Writes current Point values back into the script text for one mode. Blocks are found as
        /// in LoadTemplatePointers, but Point is matched without regard to case. A matching line
        /// becomes "Point:Name=" plus Value × ReScale(Scale), followed by the scale and unit text.
        /// Other lines stay as they were, and the text is rejoined with CRLF into Content and the
        /// Script setting.
        /// </summary>
        public void SaveTemplatePointers(string AnalyzeMode)
        {
            int cnt = 0;
            string RowString;

            string[] delimiters = new string[] { "\r\n" };
            string[] ParsedContent = Content.Split(delimiters, StringSplitOptions.None);

            for (int i = 0; i < ParsedContent.Length; i++)
            {
                RowString = ParsedContent[i].Trim();
                if (RowString.Contains(":"))
                {
                    var ColonParsed = RowString.Split(':');

                    if (ColonParsed[0] == "Start")
                    {
                        if (ColonParsed.Length > 1)
                            if (AnalyzeMode == ColonParsed[1])
                                cnt = 1;

                    }
                    else if (ColonParsed[0] == "End")
                    {
                        cnt = 0;
                    }
                    if (cnt == 1)
                    {
                        if (ColonParsed[0].ToUpper() == "POINT")
                        {
                            int i1 = -1;
                            // When several VarPoint entries share a name, the last one's text wins
                            // because each match overwrites the line.
                            for (int i2 = 0; i2 < MemoryAllocationNumber; i2++)
                            {
                                var EqualParsed = ColonParsed[1].Split('=');
                                if (VarPoint[i2].Name == EqualParsed[0])
                                {
                                    ParsedContent[i] = "Point:" + EqualParsed[0] + "=" + (VarPoint[i2].Value * ReScale(VarPoint[i2].Scale)).ToString() + VarPoint[i2].Scale + VarPoint[i2].Unit;
                                }
                            }
                        }
                    }
                }
            }

            string savecontent = "";

            for (int i = 0; i < ParsedContent.Length; i++)
            {
                if (i != 0)
                    savecontent = savecontent + "\r\n";

                savecontent = savecontent + ParsedContent[i];
            }
            Content = savecontent;
            SettingTable1.ChangeValue("Script", Content);
        }

        /// <summary>
        /// Formats the analysis of a double buffer between StartTime and StopTime into ResultText
        /// at ResultNumber. ResultNumber advances once, or twice for respiration, which writes a
        /// rate entry and a depth entry. The unit defaults to µv, with °C for TEMP and kΩ for GSR.
        /// </summary>
        public void GetAnalyzeResult1(double[] DataBuf, int StartTime, int StopTime)
        {
            string Unit = "µv";
            if (SignalType == "TEMP")
            {
                Unit = "°C";
            }
            else if (SignalType == "GSR")
            {
                Unit = "kΩ";
            }

            double Result = 0;
            // Any SignalType naming neither Respiration nor BVP is averaged as "Other". A GSR
            // result below 1 kΩ is shown in ohms, e.g. 0.45 becomes 450 Ω.
            if (!SignalType.Contains("Respiration") && !SignalType.Contains("BVP"))
            {
                Result = AnalyzeAvg1(DataBuf, StartTime, StopTime, "Other");
                if (SignalType == "GSR" && Result < 1)
                {
                    Result = Result * 1000;
                    Unit = "Ω";
                }
                ResultText[ResultNumber] = UnitFormat(Result, "##" + Unit);
            }
            else
            {
                // BVP is checked first, so a type naming both BVP and Respiration takes the BVP
                // path.
                if (SignalType.Contains("BVP"))
                {
                    Result = AnalyzeAvg1(DataBuf, StartTime, StopTime, "BVP");
                    // The BVP amplitude comes back in raw units; multiplying by VoltageScale and
                    // 1000000 shows it in microvolts, rounded to two decimals.
                    Result = Result * FileDecoder1.VoltageScale * 1000000;
                    ResultText[ResultNumber] = "BVPAMP:" + Math.Round(Result, 2).ToString() + Unit;
                }
                else
                {
                    Result = AnalyzeAvg1(DataBuf, StartTime, StopTime, "Respiration-Rate");
                    // The rate is truncated to whole bpm before it is written.
                    ResultText[ResultNumber] = "Rate:" + Convert.ToString((int)Result) + "bpm";
                    ResultNumber++;
                    Result = AnalyzeAvg1(DataBuf, StartTime, StopTime, "Respiration-Depth");
                    Result = Result * FileDecoder1.VoltageScale * 1000000;
                    ResultText[ResultNumber] = "Depth:" + Math.Round(Result, 2).ToString() + Unit;
                }
            }
            ResultNumber++;
        }

        /// <summary>
        /// Same as GetAnalyzeResult1 but for an int buffer, calling AnalyzeAvg in place of
        /// AnalyzeAvg1.
        /// </summary>
        public void GetAnalyzeResult(int[] DataBuf, int StartTime, int StopTime)
        {
            string Unit = "µv";
            if (SignalType == "TEMP")
            {
                Unit = "°C";
            }
            else if (SignalType == "GSR")
            {
                Unit = "kΩ";
            }

            double Result = 0;
            if (!SignalType.Contains("Respiration") && !SignalType.Contains("BVP"))
            {
                Result = AnalyzeAvg(DataBuf, StartTime, StopTime, "Other");
                // A GSR average below 1 kΩ is rescaled to ohms, e.g. 0.3 becomes 300 Ω.
                if (SignalType == "GSR" && Result < 1)
                {
                    Result = Result * 1000;
                    Unit = "Ω";
                }
                ResultText[ResultNumber] = UnitFormat(Result, "##" + Unit);
            }
            else
            {
                if (SignalType.Contains("BVP"))
                {
                    Result = AnalyzeAvg(DataBuf, StartTime, StopTime, "BVP");
                    Result = Result * FileDecoder1.VoltageScale * 1000000;
                    ResultText[ResultNumber] = "BVPAMP:" + Math.Round(Result, 2).ToString() + Unit;
                }
                else
                {
                    Result = AnalyzeAvg(DataBuf, StartTime, StopTime, "Respiration-Rate");
                    ResultText[ResultNumber] = "Rate:" + Convert.ToString((int)Result) + "bpm";
                    // Respiration fills two slots, rate first and then depth, so ResultNumber
                    // advances twice in this case.
                    ResultNumber++;
                    Result = AnalyzeAvg(DataBuf, StartTime, StopTime, "Respiration-Depth");
                    // The depth is converted from raw units to microvolts as for BVP.
                    Result = Result * FileDecoder1.VoltageScale * 1000000;
                    ResultText[ResultNumber] = "Depth:" + Math.Round(Result, 2).ToString() + Unit;
                }
            }
            ResultNumber++;
        }
    }
}
