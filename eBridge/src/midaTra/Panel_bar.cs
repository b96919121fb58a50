/*
 * Runs one bar-graph panel on its own thread, reading samples for its channel from the shared
 * decode FIFO until the acquisition closes. Each processed sample becomes a bar amplitude in one
 * of three ways: band-pass filtered for BVP and respiration types, averaged and converted to
 * Celsius for TEMP, or summed over FFT bins for anything else. That amplitude is compared against
 * Threshold[0] to drive the hold timer, PanelStatus and ScoreCounter. The threshold may be retuned
 * from a value histogram or set by a client request. Periodic 32-byte packets carry the values to
 * the client.
 */
using System;
using System.Text;
using eBridge.valdeLioLinux.SB_Panel;
using Newtonsoft.Json.Linq;
using SB_Filter;
using eBridge;
using SBPanel = calbeRel.SBPanel;
using midaTraDAQ = eBridge.eBridgeDAQ;

namespace midaTra
{
    public class Panel_bar : SBPanel
    {
        /// <summary>
        /// Thermistor constants for the B-parameter conversion in the TEMP branch;
        /// THERMISTORNOMINAL is the reference resistance Ro in the R/Ro ratio.
        /// </summary>
        const int THERMISTORNOMINAL = 2000; 
        // temp. for nominal resistance (almost always 25 C)
        const int TEMPERATURENOMINAL = 25;
        // The beta coefficient of the thermistor (usually 3000-4000)
        const int BCOEFFICIENT = 3950;
        // the value of the 'other' resistor
        const int SERIESRESISTOR = 2170;
        /// <summary>
        /// Set through ref by the BVP and respiration helpers and cleared once ThreadFunction has
        /// consumed it.
        /// </summary>
        private bool IsAmpValid = false;


        public Panel_bar(JObject JData)
        {
            // Any SignalType other than BVP, the two respiration types or TEMP is processed by
            // ThreadFunction as an FFT band bar.
            SignalType = "Others";
            PanelData = JData;
            IsChannelBased = true;
            ObjectType = PanelData.GetValue("Type").ToString();
            Init(PanelData);
            AddVariable();
        }
        public override void ThreadFunction()
        {
            // Counts consecutive processed samples on the rewarded side of the threshold; it
            // resets to 0 as soon as a sample falls on the other side.
            int Time = 0;

            ClearFFTBuffer();
            string Source1 = DataStream;
            // Histogram of ApparentRaw values; values are clamped to 10000 before use as an index,
            // so indices 0..10000 are used.
            int[] HistVest = new int[50000];
            Percent = .7; //70% is put as default
            double BarAmp = 0;
            double BarAmp2 = 0;
            double BarAmp3 = 0;
            string FileName;
            double RawSignalIn = 0;

            if (SignalType == "Respiration-Rate" || SignalType == "Respiration-Depth")
            {
                // Cutoffs are given as fractions of the sample rate. At 1000 Hz respiration uses
                // 0.1/1000 = 0.0001 and 40/1000 = 0.04; other types use 1 to 5 Hz.
                HPF = new Filter(0.1 /
                   midaTraDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);
                LPF = new Filter(40 /
                     midaTraDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);
            }
            else
            {
                HPF = new Filter(1 /
                    midaTraDAQ.eBridgeProperties.sampleRate, 2, "Highpass", 0);
                LPF = new Filter(5 /
                     midaTraDAQ.eBridgeProperties.sampleRate, 2, "Lowpass", 0);
            }

            ScoreCounter = 0;
            double tempMean = 0;
            int skipCounter = 1;
            int tempSample = 0;
            int tempSampleRate = 0;
            // Only every skipCounter-th read position is processed, so at 2000 Hz skipCounter is 2
            // and half the samples are handled.
            if (midaTraDAQ.eBridgeProperties.sampleRate != 1000)
           
                skipCounter = (int)midaTraDAQ.eBridgeProperties.sampleRate / 1000;
            
           // Read-position interval between client packets, and for TEMP also the number of
           // samples averaged per temperature value.
           if (SignalType == "TEMP")
            {
                tempSampleRate = 2000;
            }
            else //bar graph
            {
                tempSampleRate = 200;
            }

            while (midaTraDAQ.SBDAQ1.DaqIsClosed == 0)

                {

                // Advances this panel's read pointer; all later indexing uses
                // ReadPointer[PanelNumber].
                midaTraDAQ.SBDAQ1.DecodeFIFO.DecoderReadNext(PanelNumber, 10, 1);
                if (midaTraDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber] % skipCounter == 0)
                {
                    double ApparentRaw = 0;
                    int TempStartBand = 2;
                    int TempStopBand = 0;
                    int TempJump = 1;

                    if (SignalType == "BVP" || SignalType == "Respiration-Rate"
                           || SignalType == "Respiration-Depth")
                    {
                        RawSignalIn =
                               midaTraDAQ.SBDAQ1.DecodeFIFO.DataChannel[SignalChannel, midaTraDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber]];
                        RawSignalIn = HPF.OnLineFilter(RawSignalIn);
                        RawSignalIn = LPF.OnLineFilter(RawSignalIn);
                        if(SignalType != "Respiration-Rate")
                        {
                            BVPThresholdDetection(RawSignalIn, ref BarAmp2, ref IsAmpValid);
                            if (IsAmpValid)
                                BarAmp = BarAmp2;
                        }
                        else
                        {
                            CalculateRespirationInterval(RawSignalIn, Time, ref IsAmpValid, ref BarAmp2);
                            if (IsAmpValid)
                                BarAmp = BarAmp2;
                        }


                        

                    }
                    else if(SignalType == "TEMP")
                    {
                        tempMean += midaTraDAQ.SBDAQ1.DecodeFIFO.DataChannel[SignalChannel, midaTraDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber]];
                        tempSample++;
                    }
                    else
                    {
                        SimpleFFTVolt(midaTraDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber], SignalChannel, StartBand,
                            StopBand, FFTtime, skipCounter);

                        // BarAmp is the sum of FFT magnitudes over StartBand..StopBand inclusive;
                        // DataSum accumulates it for the progress total reset below.
                        TempStopBand = StopBand - StartBand + 1;
                        BarAmp = 0;
                        for (int f = StartBand; f <= StopBand; f++)
                        {
                            BarAmp += FFTout[f];
                        }
                        DataSum += BarAmp;

                    }




                    // Respiration rate and temperature are kept unscaled. For other types,
                    // ApparentRaw, the value tested against the threshold and added to the
                    // histogram, is BarAmp divided by both vertical scales.
                    if (SignalType == "Respiration-Rate" || SignalType == "TEMP")
                    {
                        SignalValue1 = BarAmp;
                        ApparentRaw = BarAmp;
                    }
                    else
                    {
                        SignalValue1 = BarAmp *
                        midaTraDAQ.eBridgeProperties.voltageScale;
                        ApparentRaw = BarAmp /
                    (DisplayProperties1.VerticalScale *
                    midaTraDAQ.eBridgeProperties.verticalScale);

                    }//if

                    // Ratio is capped at 1: ApparentRaw 3 against threshold 6 gives 0.5, and
                    // Amplitude is then 0.5 either way; ApparentRaw 9 gives 1, and Amplitude 0
                    // when inverted.
                    double AmplitudeRatio = ApparentRaw / Threshold[0];
                    if (AmplitudeRatio > 1)
                        AmplitudeRatio = 1;






                    // Inverted rewards staying below the threshold and shows the complement of the
                    // ratio as Amplitude.
                    if (Inverted == "Yes")
                    {
                        if (ApparentRaw < Threshold[0])
                            Time++;
                        else
                        {
                            Time = 0;
                        }
                        Amplitude = 1 - AmplitudeRatio;
                    }//if



                    if (Inverted == "No")
                    {
                        if (ApparentRaw >= Threshold[0])
                            Time++;
                        else
                        {
                            Time = 0;
                        }
                        Amplitude = AmplitudeRatio;
                    }//if




                    // The threshold must be held for ThresholdTime seconds; with 0.5 s at 1000 Hz
                    // that is Time >= 500.
                    if (Time >= ThresholdTime * midaTraDAQ.eBridgeProperties.sampleRate)
                        PanelStatus = 1;
                    else
                        PanelStatus = 0;


                    // One point per full RewardTime held: with RewardTime 1 at 1000 Hz the score
                    // rises at Time 1000, 2000 and so on, and Time 0 never scores.
                    if (Time != 0 && (Time % (RewardTime *
                            midaTraDAQ.eBridgeProperties.sampleRate)) == 0)
                    {
                        ScoreCounter++;
                    }//if


                    // In non-manual mode, every 5 seconds' worth of read positions the threshold
                    // is moved to a percentile of the histogram. Then the histogram is cleared.
                    if (LevelPercent != "Manual")
                    {
                        double SignalTemp = ApparentRaw;
                        if (SignalTemp > 10000)
                            SignalTemp = 10000;
                        HistVest[(int)SignalTemp]++;

                        if (midaTraDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber] % (int)(5 *
                            midaTraDAQ.eBridgeProperties.sampleRate) == 0)
                        {
                            double AreaTemp = 0;
                            double TempPercent = 0;
                            int m;
                            for (m = 0; m < 10000; m++)
                            {
                                AreaTemp += HistVest[m];
                            }

                            if (Inverted == "No")
                            {
                                // With Percent 0.7 and not inverted, the target is the lowest 30%
                                // of samples. Example: 100 samples with 10 in each of bins 0..4
                                // give a cumulative 30 at m=2; the loop's m++ leaves m=3, so
                                // Threshold[0] becomes 3.
                                AreaTemp = AreaTemp *
                                  (1.0 - Percent);
                            }
                            else
                                AreaTemp = AreaTemp * Percent;

                            for (m = 0; m < 10000 && TempPercent < AreaTemp; m++)
                            {
                                TempPercent += HistVest[m];
                            }//for m				


                            Threshold[0] = (double)m;
                            for (m = 0; m < 10000; m++) HistVest[m] = 0;
                        }//if
                    }//if


                    if (SignalType == "TEMP")
                    {
                        // TEMP values are converted once per 2000 accumulated samples. The result
                        // lands in BarAmp after this iteration's comparisons, so the next
                        // processed sample uses it.
                        if (tempSample % tempSampleRate == 0)
                        { 

                       // https://learn.adafruit.com/thermistor/using-a-thermistor
                            double average = 5425 / (tempMean) - SERIESRESISTOR;

                tempMean /= tempSample * -1;
                            double average2 = Math.Pow(2, 23) / tempMean - 1;
                            double constanter = SERIESRESISTOR / average2;
                            double constanter2 = constanter / THERMISTORNOMINAL; // (R/Ro)

                // B-parameter form: 1/T = 1/To + ln(R/Ro)/(-B), in kelvin, then shifted to
                // Celsius. A ratio of 1 gives ln 0, so T = 298.15 K, which is 25 C.
                double steinhart = constanter2; // ln(R/Ro)
                            steinhart = Math.Log(steinhart);
                steinhart /= -BCOEFFICIENT; //divide by B
                steinhart += 1.0 / (TEMPERATURENOMINAL + 273.15); // + (1/To)
                steinhart = 1.0 / steinhart; // invert
                steinhart -= 273.15;
                BarAmp = steinhart;

                // Resets the accumulator so each temperature averages a fresh block.
                tempMean = 0;
                tempSample = 0;

                        }

                      

                    }
                    if (SignalType == "BVP" || SignalType == "Respiration-Rate"
                           || SignalType == "Respiration-Depth")
                    {
                        // For these types the status follows the detectors instead of the hold
                        // rule: it is 1 only on a valid amplitude at the first sample of a hold
                        // (Time == 1).
                        if (IsAmpValid)
                        {
                            IsAmpValid = false;
                            if (Time == 1)
                                PanelStatus = 1;
                            else
                                PanelStatus = 0;
                        }
                    }
                    else
                    {
                        if (midaTraDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber] % (tempSampleRate) == 0)
                        {
                            // Layout: PanelNumber at 0, ApparentRaw at 4, SignalValue1 at 12,
                            // Threshold[0] at 20 and 4 bytes of PanelStatus at 28. The numbers are
                            // in BitConverter's machine byte order.
                            byte[] Send = new byte[8 * 4];
                            Array.Copy(BitConverter.GetBytes(PanelNumber), 0, Send, 0, 4);
                            Array.Copy(BitConverter.GetBytes(ApparentRaw), 0, Send, 1 * 4, 8);
                            Array.Copy(BitConverter.GetBytes(SignalValue1), 0, Send, 3 * 4, 8);
                            Array.Copy(BitConverter.GetBytes(Threshold[0]), 0, Send, 5 * 4, 8);
                            Array.Copy(BitConverter.GetBytes(PanelStatus), 0, Send, 7 * 4, 4);
                            SendBinaryToClient(Send, ProcessingCodes.SendTypes.updateBarGraph);
                        }
                        if (midaTraDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber] % Panel_Progress.PROGRESS_UPDATE_TIME == 0)
                        {
                            // LastDataSum keeps the previous interval's FFT sum for progress
                            // reporting while DataSum restarts.
                            LastDataSum = DataSum;
                            DataSum = 0;
                        }
                    }
                }//if
            }//DAQ finish

        } // ThreadFunction ends

        public override void AddVariable()
        {

            // The DataStream row offers the channel list as choices only when editing is enabled.
            if (Basic.EditEnable)
                SettingTable1.AddVariable("DataStream", "", DataStream, ChannelsString, false, false);
            else
                SettingTable1.AddVariable("DataStream", "", DataStream, "", false, false);

            SettingTable1.AddVariable("Signal", "", SignalType, Basic.SignalTypeNames, false, false);
            SettingTable1.AddVariable("Band", "", MultiSelectBand, BandNames + ",Custom", false, true);
            SettingTable1.AddVariable("Threshold Time", "S", Convert.ToString(ThresholdTime), "50m,100m,200m,500m,1,2,3,4,5,10,15,Custom", true, false);
            SettingTable1.AddVariable("Invert", "", Inverted, "No,Yes", false, false);
            SettingTable1.AddVariable("Window Time", "S", Convert.ToString(FFTtime), "1,2,4,8,10,16,32,Custom", true, false);

            SettingTable1.AddVariable("Threshold", "", LevelPercent, "Manual,25%,30%,35%,40%,45%,50%,55%,60%,65%,70%,75%,80%,90%,95%,Custom", false, false);

            SettingTable1.AddVariable("V/D", "V", DisplayProperties1.VerticalScale.ToString(), "1µ,2µ,5µ,10µ,20µ,50µ,100µ,200µ,500µ,1m,2m,5m,10m,20m,50m,100m,200m,500m,1,Custom", true, false);
            
            AddVariable0();

        }//function

        public override void ClientRequest(ClientRequestData request)
        {
            base.ClientRequest(request);

            // A plain number sets Threshold[0] directly and switches LevelPercent to "Manual",
            // which stops the histogram retuning in ThreadFunction. Values ending in "%" are not
            // handled here.
            if (request.command.ToLower() == "threshold")
            {
                if (!request.value.EndsWith("%"))
                {
                    double newThreshold = -1;
                    double.TryParse(request.value, out newThreshold);
                    if (newThreshold != -1)
                    {
                        Threshold[0] = newThreshold;
                        Console.WriteLine("threshold:" + Threshold[0].ToString());
                        LevelPercent = "Manual";
                    }

                }
            }

        }

        private void BVPThresholdDetection(double RawSignalIn, ref double BarAmp, ref bool IsAmpValid)
        {
        }//BVPThresholdDetection

        private void CalculateRespirationInterval(double RawSignalIn, int Time, ref bool IsAmpValid, ref double RespirationRate)
        {
        }
    }
}
