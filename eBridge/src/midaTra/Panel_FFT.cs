/*
 * Reads this panel's share of the acquisition ring buffer, feeds read positions to SimpleFFTVolt,
 * and every 200 read positions packs the FFT bins from StartBand to StopBand into a binary packet
 * for the client. The loops use PanelNumber as their reader index in SBDAQ1.DecodeFIFO and run
 * until SBDAQ1.DaqIsClosed becomes nonzero. The three loop variants differ in whether they thin
 * positions by skipCounter, at which position in each 200 they send, and whether they pick up a
 * changed DataStream. AddVariable registers the settings the user can edit.
 */
using System;
using System.Text;
using Newtonsoft.Json.Linq;
using SB_Filter;
using eBridge;
using SBPanel = calbeRel.SBPanel;
using midaTraDAQ = eBridge.eBridgeDAQ;

namespace midaTra
{
    public class Panel_FFT : SBPanel
    {
        public byte ByteSignal;
        

        /// <summary>
        /// IsChannelBased is set after Init and before AddVariable.
        /// </summary>
        public Panel_FFT(JObject JData)
        {
            PanelData = JData;
            ObjectType = PanelData.GetValue("Type").ToString();
            Init(PanelData);
            IsChannelBased = true;
            AddVariable();
        }//function

        public void ThreadFunction1()
        {
            ClearFFTBuffer();
            string Source1 = DataStream;
            int skipCounter = 1;

            // The cast applies to sampleRate before the integer division, so 2000 samples/s gives
            // a skipCounter of 2. Only even read positions then reach the FFT. At 1000 samples/s
            // it stays 1 and every position is used.
            if (midaTraDAQ.eBridgeProperties.sampleRate != 1000)

                skipCounter = (int)midaTraDAQ.eBridgeProperties.sampleRate / 1000;

            while (midaTraDAQ.SBDAQ1.DaqIsClosed == 0)
            {
                // PanelNumber must be below the buffer's FlagNumbers. The call blocks, polling
                // every 1 ms, until more than 10 samples are pending for this reader, then
                // advances its position by one.
                midaTraDAQ.SBDAQ1.DecodeFIFO.DecoderReadNext(PanelNumber, 10, 1);
                if (midaTraDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber] % skipCounter == 0)
                {

                    SimpleFFTVolt(midaTraDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber],
                        SignalChannel, StartBand, StopBand, FFTtime, skipCounter);

                    int UpdateTime = 200; //perform fft each 200ms
                    // Comparing with SignalChannel offsets the send point by channel, e.g. channel
                    // 3 sends at read positions 3, 203, 403.
                    if (midaTraDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber] % (UpdateTime) == SignalChannel)
                    {
                        int TempStartBand = 2;

                        int TempStopBand = 0;
                        double BarAmp = 0;
                        double ApparentRaw = 0;

                        int TempJump = StopBand - StartBand + 1;

                        // Packet layout: PanelNumber in 4 bytes, StartBand as a 2-byte short, then
                        // one byte per band. For example, bands 1 to 40 give 40 + 6 = 46 bytes.
                        // BitConverter writes in the machine's byte order.
                        byte[] Send = new byte[(StopBand - StartBand + 1) + 6];
                        Array.Copy(BitConverter.GetBytes(PanelNumber), 0, Send, 0, 4);
                        Array.Copy(BitConverter.GetBytes((short)StartBand), 0, Send, 4, 2);

                        for (TempStartBand = StartBand; TempStartBand <= StopBand; TempStartBand++)
                        {
                            // Each bin is divided by the product of the panel's and the device's
                            // vertical scale before the byte cast, so both settings set the
                            // plotted height.
                            ByteSignal = (byte)(FFTout[TempStartBand] / (DisplayProperties1.VerticalScale *
                              midaTraDAQ.eBridgeProperties.verticalScale));

                            Send[TempStartBand + 6 - StartBand] = ByteSignal;
                        }//for
                        SendBinaryToClient(Send, ProcessingCodes.SendTypes.updatefftpanel);

                        //UPDATE
                        if (Source1 != DataStream)
                        {
                            // The DataStream is checked only after a send, so a new source is
                            // picked up at most 200 read positions later.
                            DataStreamProcess();
                            Source1 = DataStream;
                        }


                    }//if

                }//if
            }//while

        }//ThreadFunction

        /// <summary>
        /// Unlike the other variants, it runs SimpleFFTVolt on every read position while still
        /// passing skipCounter, and it never checks for a DataStream change.
        /// </summary>
        public override void ThreadFunction()
        {
            int TempStartBand = 0;
            int TempJump = 25;
          
            ClearFFTBuffer();
            string Source1 = DataStream;
            int skipCounter = 1;

            if (midaTraDAQ.eBridgeProperties.sampleRate != 1000)

                skipCounter = (int)midaTraDAQ.eBridgeProperties.sampleRate / 1000;

            while (midaTraDAQ.SBDAQ1.DaqIsClosed == 0)
            {

                midaTraDAQ.SBDAQ1.DecodeFIFO.DecoderReadNext(PanelNumber, 10, 1);
                
                    SimpleFFTVolt(midaTraDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber],
                        SignalChannel, StartBand, StopBand, FFTtime, skipCounter);

                    int UpdateTime = 200; //perform fft each 200ms
                    // A remainder of 199 puts the send on the last position of each block of 200,
                    // e.g. 199, 399, 599.
                    if (midaTraDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber] % (UpdateTime) == UpdateTime - 1)
                    {
                        byte[] Send = new byte[(StopBand - StartBand + 1) + 6];
                        Array.Copy(BitConverter.GetBytes(PanelNumber), 0, Send, 0, 4);
                        Array.Copy(BitConverter.GetBytes((short)StartBand), 0, Send, 4, 2);

                        for (int f = StartBand; f <= StopBand; f++)
                        {
                        
                            ByteSignal = (byte)(FFTout[f] / (DisplayProperties1.VerticalScale *
                              midaTraDAQ.eBridgeProperties.verticalScale));

                            Send[f + 6 - StartBand] = ByteSignal;
                        }

                        SendBinaryToClient(Send, ProcessingCodes.SendTypes.updatefftpanel);
                    }//if

               
            }//while

        }//ThreadFunction

        /// <summary>
        /// Same send rule as ThreadFunction, but only read positions divisible by skipCounter reach
        /// the FFT and the send check.
        /// </summary>
        public void ThreadFunction0()
        {
            int TempStartBand = 0;
            int TempJump = 25;

            ClearFFTBuffer();
            string Source1 = DataStream;
            int skipCounter = 1;

            if (midaTraDAQ.eBridgeProperties.sampleRate != 1000)

                skipCounter = (int)midaTraDAQ.eBridgeProperties.sampleRate / 1000;

            while (midaTraDAQ.SBDAQ1.DaqIsClosed == 0)
            {

                midaTraDAQ.SBDAQ1.DecodeFIFO.DecoderReadNext(PanelNumber, 10, 1);
                if (midaTraDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber] % skipCounter == 0)
                {

                    SimpleFFTVolt(midaTraDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber],
                        SignalChannel, StartBand, StopBand, FFTtime, skipCounter);

                    int UpdateTime = 200; //perform fft each 200ms
                    if (midaTraDAQ.SBDAQ1.DecodeFIFO.ReadPointer[PanelNumber] % (UpdateTime) == UpdateTime - 1)
                    {
                        byte[] Send = new byte[(StopBand - StartBand + 1) + 6];
                        Array.Copy(BitConverter.GetBytes(PanelNumber), 0, Send, 0, 4);
                        Array.Copy(BitConverter.GetBytes((short)StartBand), 0, Send, 4, 2);

                        for (int f = StartBand; f <= StopBand; f++)
                        {

                            ByteSignal = (byte)(FFTout[f] / (DisplayProperties1.VerticalScale *
                              midaTraDAQ.eBridgeProperties.verticalScale));

                            Send[f + 6 - StartBand] = ByteSignal;
                        }

                        SendBinaryToClient(Send, ProcessingCodes.SendTypes.updatefftpanel);
                    }//if

                }//if
            }//while

        }//ThreadFunction

        public override void AddVariable()
        {

            // The channel list is offered as choices only in edit mode. Otherwise DataStream gets
            // an empty choice list.
            if (Basic.EditEnable)
                SettingTable1.AddVariable("DataStream", "", DataStream, ChannelsString, false, false);
            else
                SettingTable1.AddVariable("DataStream", "", DataStream, "", false, false);

            SettingTable1.AddVariable("Signal", "", SignalType, Basic.SignalTypeNames, false, false);

            SettingTable1.AddVariable("V/D", "V", DisplayProperties1.VerticalScale.ToString(), "1µ,2µ,5µ,10µ,20µ,50µ,100µ,200µ,500µ,1m,2m,5m,10m,20m,50m,100m,200m,500m,1,Custom", true, false);

            SettingTable1.AddVariable("Band", "", MultiSelectBand, BandNames + ",Custom", false, false);

            // Window Time is in seconds and is stored in FFTtime, which is passed to
            // SimpleFFTVolt.
            SettingTable1.AddVariable("Window Time", "S", Convert.ToString(FFTtime), "1,2,4,8,10,16,32,Custom", true, false);

            AddVariable0();

        }//function
   
    }//class
}//namespace
