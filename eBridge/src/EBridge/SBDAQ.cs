/*
 * Base class for the link to a data acquisition board. It holds the board and recording settings,
 * and it turns the board's semicolon-separated property report into a channel count, scaling
 * factors and a packet decoder. It also runs the loop that drains matches from an input FIFO. Open
 * starts a thread that calls CheckIsOpen once a second until Close sets DaqIsClosed to 1, and that
 * same flag ends DataDecodingFunction. DecodeProperty has to run while DaqStatus is 0, before
 * DataDecodingFunction or DcMicroVolt, because it creates DecodeFIFO and DataDecoding1. The
 * stimulator methods build commands from a protocol's Stimulator array, either as text lines for
 * WriteToPort or as binary frames queued in SendFIFO.
 */
using System;
using System.Text;
using System.IO;
using System.Threading;
using System.Windows.Forms;


namespace eBridge
{
    //**########################################################################
    public class SBDAQ
    {

        /// <summary>
        /// One stimulation protocol. DataDecodingFunction reads TrialPeriod to work out trial
        /// numbers, and the SetStim methods read entries 0 to 27, 40 and 41 of Stimulator.
        /// </summary>
        public class Protocols
        {
            public uint TrialNumbers;
            /// <summary>
            /// Fixed at 50 entries. The SetStim methods index up to 41, so any array passed to them
            /// needs at least 42 entries.
            /// </summary>
            public uint[] Stimulator = new uint[50];
            /// <summary>
            /// Divisor in the trial arithmetic of DataDecodingFunction. In multi-protocol mode a
            /// zero value makes the integer division throw DivideByZeroException.
            /// </summary>
            public uint TrialPeriod;
            public uint RecordingTime;
            public String StimulationFile;
            public String RecordingFile;
            
        };

        //********************************
        public class ToyProperties
        {
            public string ToyVersion = "2018A";
            public string ToyMode = "3StepControler";
            public int ChannelNumbers = 1;
            public int[] ChannelRange = new int[4];
        }
        //********************************
        public class DAQProperties
        {
            public string BoardName = "";
            public double voltageScale = 1;
            public double sampleRate = 1000;
            public int DownSample = 1;
            public double HPFCutoff;
            public double LPFCutoff;
            public double hardwareGain = 1;
            public double hardwareResulotion = 24;
            public double hardwareRange = 5;
            public double Speed;
            public int AcFilter;
            public double Sensivity;
            /// <summary>
            /// Only a starting value. Init recomputes it from gain, resolution and range.
            /// </summary>
            public double verticalScale = 8187281.408;
            public double horizentalScale = 40;
            /// <summary>
            /// Starts at 16. DecodeProperty overwrites it with AvailableChannels and then adds
            /// extra channels for some data formats.
            /// </summary>
            public int NumberOfChannels = 16;
            public string ConnectionType = "";
            
            
            //***
            public string UserName = "";
            public string Mode = "eWave";
            /// <summary>
            /// Filled from the "Mode" key of the property report. The Mode field above is not
            /// touched by that key.
            /// </summary>
            public string ActiveMode = "Active";
            public double Resistance = -1;
            public double Offset = 0;
            public string Channel = "";
            public bool ERPEventChannel = false;
            public double lightThreshold = 0;
            //*** 
            public string AppVersion = "";
            public string StringPackFormat = "";
            public string stimVer = "NULL";
            public string bootVersion = "";
            

            //**********
            public double[] DC = new double[256];
            /// <summary>
            /// Running sum of the last sampleRate samples per channel, kept by DcMicroVolt. Both
            /// arrays have 256 entries, so NumberOfChannels must not exceed 256.
            /// </summary>
            public double[] DcOffset = new double[256];


            /// <summary>
            /// Derives the display and voltage scales from the hardware values parsed by
            /// DecodeProperty, then clears the DC state for every active channel.
            /// </summary>
            public void Init()
            {
                // With gain 1, resolution 24 and range 5 this gives 1 * 16777216 / 125 =
                // 134217.728.
                verticalScale = hardwareGain * Math.Pow(2, hardwareResulotion) / (hardwareRange * 25);
                // With the default 1000 sample rate this gives 1000 / 25 = 40.
                horizentalScale = sampleRate / 25;
                // Volts per count. With gain 1, resolution 24 and range 5 this is 5 / 16777216,
                // about 2.98e-7.
                voltageScale = hardwareRange / (hardwareGain * Math.Pow(2, hardwareResulotion));
                lightThreshold = 0.625; 

                // Bounded by NumberOfChannels, which already includes any extra channels
                // DecodeProperty added.
                for (int i = 0; i < NumberOfChannels; i++)
                {
                    DcOffset[i] = 0;
                    DC[i] = 0;
                }
            }
        }

        /// <summary>
        /// Input FIFO polled by DataDecodingFunction. It is not created in this class, so it must
        /// be assigned before that loop starts.
        /// </summary>
        public FiFo.DAQFIFO DAQFIFO1;

        /// <summary>
        /// Outgoing binary command queue with room for 8192. SetStim writes frames here when
        /// DataCodeVersion is not "2018".
        /// </summary>
        public FiFo.DAQFIFO SendFIFO = new FiFo.DAQFIFO(8192);
        /// <summary>
        /// Static, so every SBDAQ instance shares one ToyProperties object.
        /// </summary>
        public static ToyProperties ToyProperties1 = new ToyProperties();
        public DAQProperties DAQProperties1 = new DAQProperties();
        public SB_Filter.Filter HPF = new SB_Filter.Filter( 0.001, 2, "Highpass", 0);
        public SB_Filter.Filter LPF = new SB_Filter.Filter(0.4, 2, "Lowpass", 0);
        /// <summary>
        /// Created in DecodeProperty with sampleRate * AT00Constant_NumberOfStim samples and
        /// NumberOfChannels + 2 channels. DcMicroVolt reads it, so it is null until DecodeProperty
        /// has run.
        /// </summary>
        public FiFo.DecodeFIFOs DecodeFIFO;
        public FiFo.DecodeFIFOs HRVDecodeFifo;
        /// <summary>
        /// Indexed by NumberOfCurrentProtocol, which comes from the 1-based values in
        /// eBridgeDAQ.StimOrder minus one. Entries stay null until assigned, and
        /// DataDecodingFunction skips its trial logic while the current entry is null.
        /// </summary>
        public Protocols[] Protocol = new Protocols[40];

        public DataDecoding DataDecoding1;

        /// <summary>
        /// Sequence sent in 30-value chunks by SendStimInfoPack. It must be assigned before that
        /// method is called.
        /// </summary>
        public int[] stimOrder;
        public string RunningModeInfoMessages = "";
        public string timeElapsed = "";
        /// <summary>
        /// Starts at -1. DecodeProperty acts only when the value is 0 and sets it to 1 once the
        /// decoder and FIFOs exist.
        /// </summary>
        public int DaqStatus = -1;
        public int CurrentProtocol=0;

        public double Time =0;
        /// <summary>
        /// Setting this to 1 (Close does it) stops both the connection-check thread and the
        /// DataDecodingFunction loop.
        /// </summary>
        public int DaqIsClosed = 0;
        public int RuningMode;

        protected string eBridgeMessages = "";
        public bool eBridgeMessagesFlag = false;
        public string messageFromDevice = "";
       
        public string upgradeString = "";
        public int upgradeState = 0;

		public string FirmWareFileToLoad = "calbeRel.Resources.eDeviceAppU3098.bin";
        public bool UpgradeReq = false;

        public const int AT00Constant_StimOrderLength = 2000;
        public const int AT00Constant_CountOfNumPerMsg = 30;
        public const int AT00Constant_UpgradeDataLength = 65;
        public const int AT00Constant_UpgradeDataNumberOfByte = 65;
        private const int AT00Constant_TimeOut = 150;
        public const byte BOOTDATA1ST = 140;
        public const byte BOOTDATA2ND = 160;
        public const byte BOOTDATA3RD = 180;
        public const byte BOOTDATA4TH = 200;
        public int SortingChannel = 0;

		/// <summary>
		/// Multiplier for the DecodeFIFO length. At a 1000 sample rate the FIFO holds 20000
		/// samples.
		/// </summary>
		public const int AT00Constant_NumberOfStim = 20;
        public int SorterModeEnabled = 0;
        public int MultiProtocolEnable = 0;
        public long TotalTime =999999;
        public int NumberOfCurrentProtocol = 0;
        public int NumberOfTrial = 0;

        public int TrialN = 0;
        public bool StimStart = false;
        public int ProtocolNumbers = 1;
        public string DataPackFormat = "";

        public bool ThreadAbort = false;

        string DAQPropertiesStr = "";

        public string PropertyStr = "";

        public StreamWriter portLogFile;

        /// <summary>
        /// Clears eBridgeMessagesFlag as it returns the message, so the flag means "new since last
        /// read".
        /// </summary>
        public string GeteBridgeMessages()
        {
            eBridgeMessagesFlag = false;
            return eBridgeMessages;
        }

        /// <summary>
        /// Classes a DC level against lightThreshold: 0 below 85 percent, 1 from 85 up to 90
        /// percent, 2 at 90 percent or above. With the 0.625 threshold set by Init, the cut points
        /// are 0.53125 and 0.5625, so a level of 0.55 gives 1.
        /// </summary>
        private int DcError(double DC)
        {
            int a = 0;
            if (DC < 0.85 * DAQProperties1.lightThreshold) a = 0;
            if (DC >= 0.85 * DAQProperties1.lightThreshold && DC < 0.9 * DAQProperties1.lightThreshold) a = 1;
            if (DC >= 0.9 * DAQProperties1.lightThreshold) a = 2;

            return a;
        }

        /// <summary>
        /// Counts the samples taken in before the DC window is full. It stops at sampleRate, and a
        /// value of -1 freezes it.
        /// </summary>
        int DCStartTimer = 0;
        /// <summary>
        /// Keeps a sliding sum over the last sampleRate samples of DecodeFIFO for each channel,
        /// where n is the index of the newest sample. The first sampleRate calls only add; after
        /// that each call adds sample n and subtracts the sample one window back.
        /// </summary>
        public void DcMicroVolt(int n)
        {
            int sampleRate1 = (int)DAQProperties1.sampleRate;
            // Index of the sample leaving the window. It wraps around the circular FIFO; for
            // example, with sampleRate 1000, FIFOSize 20000 and n 300, i becomes -700 + 20000 =
            // 19300.
            int i = n - sampleRate1;
            if (i < 0) i = i + DecodeFIFO.FIFOSize;

            // True once exactly sampleRate samples have been added (timer values 0 to
            // sampleRate-1), so the window is full.
            if (DCStartTimer == sampleRate1)
            {
                for (int j = 0; j < DAQProperties1.NumberOfChannels; j++)
                {
                    DAQProperties1.DcOffset[j] = DAQProperties1.DcOffset[j] + DecodeFIFO.DataChannel[j, n] - DecodeFIFO.DataChannel[j, i];
                    // Mean of the window in volts: voltageScale times the absolute sum divided by
                    // the window length. The next line replaces this value with its DcError class.
                    DAQProperties1.DC[j] = DAQProperties1.voltageScale * Math.Abs(DAQProperties1.DcOffset[j]) / (sampleRate1);
                    DAQProperties1.DC[j] = DcError(DAQProperties1.DC[j]);
                }
            }
            else
            {
                for (int j = 0; j < DAQProperties1.NumberOfChannels; j++)
                    DAQProperties1.DcOffset[j] = DAQProperties1.DcOffset[j] + DecodeFIFO.DataChannel[j, n];
            }
            // Advances the fill counter and holds it at sampleRate, so every later call takes the
            // sliding-window branch.
            if (DCStartTimer != -1)
                if (DCStartTimer != sampleRate1)
                    DCStartTimer++;
        }

        
        /// <summary>
        /// Each Open overload resets the closed flag and starts a fresh connection-check thread.
        /// The connection string and custom object are not used here.
        /// </summary>
        public virtual void Open()
        {
            DaqIsClosed = 0;
            
            connectionCheckThread = new Thread(ConnectioCheckFunction);
            connectionCheckThread.Start();

        }
        public virtual void Open(String connectionString)
        {
            DaqIsClosed = 0;
            connectionCheckThread = new Thread(ConnectioCheckFunction);
            connectionCheckThread.Start();

        }
        public virtual void OpenCustom(object customClassOpeningObj)
        {
            DaqIsClosed = 0;
            connectionCheckThread = new Thread(ConnectioCheckFunction);
            connectionCheckThread.Start();

        }

        private Thread connectionCheckThread;
        /// <summary>
        /// Polls CheckIsOpen once a second until DaqIsClosed is 1, so the thread ends within about
        /// a second of Close.
        /// </summary>
        public virtual void ConnectioCheckFunction()
        {
            while (DaqIsClosed != 1)
            {
                Thread.Sleep(1000);
                CheckIsOpen();
            }
        }

        /// <summary>
        /// Raises the closed flag on this object and on both FIFOs, which ends the polling and
        /// decoding loops, then closes the port log if one was opened.
        /// </summary>
        public virtual void Close()
        {
            DaqIsClosed = 1;
            if (DecodeFIFO != null) DecodeFIFO.DaqIsClosed = 1;
            if (DAQFIFO1 != null) DAQFIFO1.DaqIsClosed = 1;
            if (portLogFile != null)
            {
                portLogFile.Close();
            }
        }
        /// <summary>
        /// Empty here. SetStim1, SetStim and SendStimInfoPack send text through this method, so
        /// without an override nothing is written.
        /// </summary>
        public virtual void WriteToPort(string Data)
        {
        }
        public virtual void WriteToPort(byte[] Command, int uiTransmitted)
        {
        }
        public virtual void DecodeReceivedString()
        {
        }
        public virtual void StartUpgradeDevice()
        {
        }

        /// <summary>
        /// Parses PropertyStr, a list of Key=Value items separated by ';'. It sets the board
        /// properties, picks the packet decoder for DataPackFormat, adjusts the channel count,
        /// creates the decode FIFOs and recomputes scales.
        /// </summary>
        public virtual void DecodeProperty()
        {
            
                // Runs only once per report: it does nothing unless DaqStatus is 0, and it ends by
                // setting DaqStatus to 1.
                if (DaqStatus == 0)
                {
                    // Each item is offered to every DecodeComand call below, and only the call
                    // whose key matches the text before '=' (ignoring case) assigns a value. A
                    // malformed number for an int or double key throws from Convert.
                    string[] splStr = PropertyStr.Split(';');

                    for (int i = 0; i < splStr.Length; i++)
                    {
                        DAQPropertiesStr = splStr[i];
                       
                        DecodeComand(DAQPropertiesStr, "AppVersion", ref DAQProperties1.AppVersion);
                        DecodeComand(DAQPropertiesStr, "Mode", ref DAQProperties1.ActiveMode);
                        DecodeComand(DAQPropertiesStr, "StringPackFormat", ref DAQProperties1.StringPackFormat);
                        DecodeComand(DAQPropertiesStr, "DataPackFormat", ref DataPackFormat);
                        DecodeComand(DAQPropertiesStr, "Connection", ref DAQProperties1.ConnectionType);
                        DecodeComand(DAQPropertiesStr, "SampleRate", ref DAQProperties1.sampleRate);
                        DecodeComand(DAQPropertiesStr, "BoardName", ref DAQProperties1.BoardName);
                        DecodeComand(DAQPropertiesStr, "AvailableChannels", ref DAQProperties1.NumberOfChannels);
                        DecodeComand(DAQPropertiesStr, "User", ref DAQProperties1.UserName);
                        DecodeComand(DAQPropertiesStr, "HardwareResolution", ref DAQProperties1.hardwareResulotion);
                        DecodeComand(DAQPropertiesStr, "HardwareRange", ref DAQProperties1.hardwareRange);
                        DecodeComand(DAQPropertiesStr, "HardwareGain", ref DAQProperties1.hardwareGain);
                        DecodeComand(DAQPropertiesStr, "StimVer", ref DAQProperties1.stimVer);
                        DecodeComand(DAQPropertiesStr, "BootVersion", ref DAQProperties1.bootVersion);
                        // The key comparison uses the whole key, so "BoardName=..." matches only
                        // the BoardName call and not this one.
                        DecodeComand(DAQPropertiesStr, "Name", ref eBridgeDAQ.DeviceName);
                    }
                    // Default decoder. Its DecodeReceivedData does nothing, so an unlisted
                    // DataPackFormat leaves incoming data packets undecoded.
                    DataDecoding1 = new DataDecoding();
                    if (DataPackFormat == "SBd2015A")
                        DataDecoding1 = new DataDecoding_SBd2015A();
                    if (DataPackFormat == "SBd2015B")
                    {
                        if (SorterModeEnabled == 0)
                            DataDecoding1 = new DataDecoding_SBd2015B();
                        else
                            DataDecoding1 = new DataDecoding_SBd2015B_Sorting();
                    }
                    if (DataPackFormat == "SBd2015C")
                        DataDecoding1 = new DataDecoding_SBd2015C();
                    if (DataPackFormat == "SBd2015D")
                        DataDecoding1 = new DataDecoding_SBd2015D();
                    if (DataPackFormat == "SBd2015E")
                        DataDecoding1 = new DataDecoding_SBd2015E();
                    
                    if (DataPackFormat == "SBd2015F")
                    {
                        // For the listed board names, format SBd2015F uses the InvertSignal
                        // decoder variant.
                        if (DAQProperties1.BoardName == "U3087" ||
                            DAQProperties1.BoardName == "U3097" ||
                            DAQProperties1.BoardName == "U3099" ||
                            DAQProperties1.BoardName == "U3103" ||
                            DAQProperties1.BoardName == "U3108" ||
                            DAQProperties1.BoardName == "U3109")
                        {
                            DataDecoding1 = new DataDecoding_SBd2015F_InvertSignal();
                        }
                        else
                            DataDecoding1 = new DataDecoding_SBd2015F();
                    }
                    if (DataPackFormat == "SBd2015G")
                        DataDecoding1 = new DataDecoding_SBd2015G();
                    if (DataPackFormat == "SBd2015H")
                        DataDecoding1 = new DataDecoding_SBd2015H();
                    if (DataPackFormat == "SBd2015I")
                        DataDecoding1 = new DataDecoding_SBd2015I();
                    if (DataPackFormat == "SBd2015J")
                        DataDecoding1 = new DataDecoding_SBd2015J();
                    if (DataPackFormat == "SBd2016A")
                    {
                        DataDecoding1 = new DataDecoding_SBd2016A();
                        // Some formats carry extra channels beyond AvailableChannels: SBd2016A,
                        // SBd2019A and SBd2015J add 2, SBd2015A/E/G add 3, and SBd2015F/I add 1.
                        // For example, 16 available channels with SBd2015A gives 19.
                        DAQProperties1.NumberOfChannels = DAQProperties1.NumberOfChannels + 2;
                    }

                    if (DataPackFormat == "SBd2018A")
                    {
                        DataDecoding1 = new DataDecoding_SBd2018A();
                    }

                    if (DataPackFormat == "SBd2019A")
                    {
                        DataDecoding1 = new DataDecoding_SBd2019A();
                        DAQProperties1.NumberOfChannels = DAQProperties1.NumberOfChannels + 2;
                    }
                    if (DataPackFormat == "SBd2015A" || DataPackFormat == "SBd2015E" || DataPackFormat == "SBd2015G")
                        DAQProperties1.NumberOfChannels = DAQProperties1.NumberOfChannels + 3;
                    if (DataPackFormat == "SBd2015F" || DataPackFormat == "SBd2015I")
                        DAQProperties1.NumberOfChannels = DAQProperties1.NumberOfChannels + 1;
                    if (DataPackFormat == "SBd2015J")
                        DAQProperties1.NumberOfChannels = DAQProperties1.NumberOfChannels + 2;

                    
                    // Sized after the channel count is final. With sampleRate 1000 and 19 channels
                    // this is 20000 samples by 21 channels.
                    DecodeFIFO = new FiFo.DecodeFIFOs((int)DAQProperties1.sampleRate * AT00Constant_NumberOfStim, 200, DAQProperties1.NumberOfChannels + 2, true);
                    HRVDecodeFifo = new FiFo.DecodeFIFOs(1000, 200, 1);

                    DataDecoding1.PacketCounter = 0;
                    DataDecoding1.TestPacketCounter = 0;
                    // Publishes the final channel count, including the format extras, to the
                    // static Basic class.
                    Basic.NumberofMachineActiveChannels = DAQProperties1.NumberOfChannels;
                    // Back-reference the decoder uses to reach this object's FIFOs and properties.
                    DataDecoding1.DAQ1 = this;
                    // Init runs after the hardware values and channel count are parsed, so the
                    // scales and DC reset use the board's own values.
                    DAQProperties1.Init();
                    DaqStatus = 1;
                }
            
        }

        /// <summary>
        /// Assigns the value of a "Key=Value" item when Key equals Category, ignoring case;
        /// otherwise OutValue is left unchanged. For most keys only the piece after the first '='
        /// is kept, so "Name=a=b" yields "a".
        /// </summary>
        public void DecodeComand(string Command, string Category, ref string OutValue)
        {
            string[] strRowTemp = Command.Split('=');
            if (strRowTemp.Length > 1)
            {

                if (strRowTemp[0].ToUpper() == Category.ToUpper())
                {
                    // For the CONTENT key the pieces after the first '=' are joined with nothing
                    // between them, so "Content=a=b" yields "ab".
                    if (strRowTemp[0].ToUpper() == "CONTENT")
                    {
                        OutValue = "";
                        for (int i = 1; i < strRowTemp.Length; i++)
                            OutValue = OutValue + strRowTemp[i];
                    }
                    else
                        OutValue = strRowTemp[1];

                  
                }
            }
        }
        /// <summary>
        /// Integer version of the key match. Convert.ToInt32 throws FormatException or
        /// OverflowException on a bad value.
        /// </summary>
        public void DecodeComand(string Command, string Category, ref int OutValue)
        {
            string[] strRowTemp = Command.Split('=');
            if (strRowTemp.Length > 1)
            {

                if (strRowTemp[0].ToUpper() == Category.ToUpper())
                {

                    OutValue = Convert.ToInt32(strRowTemp[1]);

                   
                }
            }
        }

        public void DecodeComand(string Command, string Category, ref double OutValue)
        {
            string[] strRowTemp = Command.Split('=');
            if (strRowTemp.Length > 1)
            {
                if (strRowTemp[0].ToUpper() == Category.ToUpper())
                {
                    OutValue = Convert.ToDouble(strRowTemp[1]);
                }
            }
        }

        /// <summary>
        /// Main receive loop, run until Close or ThreadAbort. It pulls the next match from DAQFIFO1
        /// and sends it to the binary decoder or to DecodeReceivedString. In animal research mode
        /// it also tracks the current trial and protocol and closes the device once TotalTime plus
        /// 1000 has passed.
        /// </summary>
        public virtual void DataDecodingFunction()
        {
            
            // Local, so each run of the loop starts trial timing from zero.
            long OldTime=0;
            if (RuningMode != 0)
            {
                if (eBridgeDAQ.StimOrder != null)
                {
                    // StimOrder holds 1-based protocol numbers, so the first entry minus one
                    // indexes Protocol.
                    NumberOfCurrentProtocol = eBridgeDAQ.StimOrder[0] - 1;
                }
            }

            NumberOfTrial = 1;
            TrialN = 1;
            while (DaqIsClosed != 1 && ThreadAbort != true)
            {
                // MatchProcessing is 1 while a match is being handled, which stops ReadNextMatch
                // from fetching another one in the meantime.
                if (DAQFIFO1.MatchProcessing == 0)
                    DAQFIFO1.ReadNextMatch(1);

                // MatchFlag 2 sends the match to the binary packet decoder, and MatchFlag 1 sends
                // it to the text handler. The flag is cleared before handling so the same match is
                // not processed twice.
                if (DAQFIFO1.MatchFlag == 2)
                {
                    DAQFIFO1.MatchProcessing = 1;
                    DAQFIFO1.MatchFlag = 0;

                    if (DataDecoding1 != null)
                    {
                        DataDecoding1.DecodeReceivedData();
                    }
                    DAQFIFO1.MatchProcessing = 0;
                }
                else
                    if (DAQFIFO1.MatchFlag == 1)
                {
                    DAQFIFO1.MatchProcessing = 1;
                    DAQFIFO1.MatchFlag = 0;
                    DecodeReceivedString();
                    DAQFIFO1.MatchProcessing = 0;
                }
                
                // Trial bookkeeping runs only in animal research mode and only while a protocol
                // exists at the current index.
                if (Basic.IsAnimalResearch)
                {
                    if (Protocol[NumberOfCurrentProtocol] != null)
                    {
                        if (RuningMode == 2)
                        {
                            if (Time < TotalTime)
                            {
                                if (MultiProtocolEnable == 1)
                                {
                                    // Whole trial periods elapsed since the last trial boundary.
                                    // With TrialPeriod 2000, OldTime 2000 and Time 4100 this gives
                                    // 1, so OldTime moves to 4000, the trial number goes up by one
                                    // and the protocol is taken from the next StimOrder entry.
                                    int tn = (int)(((int)Time - OldTime) / Protocol[NumberOfCurrentProtocol].TrialPeriod);
                                    if (tn == 1)
                                    {
                                        OldTime = OldTime + Protocol[NumberOfCurrentProtocol].TrialPeriod;
                                        NumberOfTrial = NumberOfTrial + tn;
                                        // The StimOrder value at the new trial's position,
                                        // converted to a 0-based Protocol index.
                                        NumberOfCurrentProtocol = (int)eBridgeDAQ.StimOrder[NumberOfTrial - 1] - 1;
                                    }
                                    TrialN = NumberOfTrial;
                                }
                                else
                                {
                                    NumberOfCurrentProtocol = 0;
                                    // Single protocol: trial numbers count up from 1 in steps of
                                    // TrialPeriod, so Time 4500 with period 2000 gives 1 + 2 = 3.
                                    TrialN = 1 + (int)(Time / Protocol[NumberOfCurrentProtocol].TrialPeriod);
                                    NumberOfTrial = TrialN;
                                }
                            }
                        }
                        else if (RuningMode == 1)
                        {
                            TrialN = 1;
                        }
                        // Auto-finish applies only to a live connection, and only after a 1000
                        // margin past TotalTime.
                        if (eBridgeDAQ.ConnectionPort != "Offline")
                        {
                            if (Time > TotalTime + 1000)
                            {
                                if (RuningMode == 2)
                                {
                                    RunningModeInfoMessages = "Recording is finished ...";
                                }
                                else if (RuningMode == 1)
                                {
                                    RunningModeInfoMessages = "Sample mode is finished ...";
                                }
                                else
                                    RunningModeInfoMessages = "Scope  mode is finished ...";

                                // Close sets DaqIsClosed, so this is the last pass of the loop.
                                Close();

                                TrialN = 0;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Text-only stimulator command, written three times. In Normal or Inverted mode, or when a
        /// flasher is attached, it sends current, pulse shape D (1 only when Inverted) and the
        /// settings from Stimulator; otherwise it sends StimOff.
        /// </summary>
        public void SetStim1(uint[] Stimulator, string InPutStr)
        {
            string StimStr = "\n" + InPutStr + ";";
           
                if ((eBridgeDAQ.IsFlasher || eBridgeDAQ.StimulatorMode == "Normal")||
                    eBridgeDAQ.StimulatorMode == "Inverted")
                {
                    string D = "0";
                    if (eBridgeDAQ.StimulatorMode == "Inverted")
                        D = "1";

                    // StimRun is sent on the wire as StimOn with only the fixed header and entries
                    // 40 and 41 of Stimulator.
                    if (InPutStr == "StimRun")
                    {
                        StimStr = "\nStimOn;";
                        StimStr = StimStr + Convert.ToString(eBridgeDAQ.StimulatorCurrent) + ";"; //Current
                        StimStr = StimStr + D + ";";

                        StimStr = StimStr + "0;"; //C1
                        StimStr = StimStr + D + ";";
                        StimStr = StimStr + "3000;";  //L1
                        StimStr = StimStr + Convert.ToString(Stimulator[40]) + ";";  //D1
                        StimStr = StimStr + "3000;";  //C2
                        StimStr = StimStr + Convert.ToString(Stimulator[41]) + ";";  //L2     
                    }
                    else
                    {
                        // The two listed stimulator versions get the long layout: header, four
                        // shape values, the 24 values of Stimulator[0..23] in four groups of six,
                        // then MultiProtocolEnable. Older versions get only current, D and the 24
                        // values.
                        if(DAQProperties1.stimVer == "20160914" || DAQProperties1.stimVer =="2018A")
                        {
                            CurrentProtocol = 0;
                            StimStr = StimStr + Convert.ToString(eBridgeDAQ.StimulatorCurrent) + ";"; //Current
                            StimStr = StimStr + D + ";";         //Pulses Shape
                                                                         
                                                                   
                            StimStr = StimStr + "0;"; //C1
                            StimStr = StimStr + D + ";";
                            StimStr = StimStr + "3000;";  //L1
                            StimStr = StimStr + Convert.ToString(Stimulator[40]) + ";";  //D1
                                                                                       
                            StimStr = StimStr + "3000;";  //C2
                            StimStr = StimStr + Convert.ToString(Stimulator[41]) + ";";  //L2     
                            //***********************************
                            uint[] sh = new uint[4];
                            for (int i = 0; i < 4; i++)
                            {
                                sh[i] = 0;
                                // A shape value is the low four bits of Stimulator[24+i] when that
                                // entry is above 0x40, and 0 otherwise. For example, 0x45 gives 5
                                // and 0x30 gives 0.
                                if (Stimulator[24+i] > 0x40)
                                {
                                    sh[i] = Stimulator[24 + i] & 0xF;
                                }
                                StimStr = StimStr + Convert.ToString(sh[i]) + ";";
                            }

                            //***********************************
                            for (int i = 0; i < 4; i++)
                            {
                                // Sends four groups of six, in order Stimulator[0..5], [6..11],
                                // [12..17], [18..23].
                                for (int j = 0; j < 6; j++)
                                {
                                    StimStr = StimStr + Convert.ToString(Stimulator[6 * i + j]) + ";";
                                }
                            }
                            StimStr = StimStr + MultiProtocolEnable.ToString() + ";";

                        }
                        else
                        {
                        
                            StimStr = StimStr + Convert.ToString(eBridgeDAQ.StimulatorCurrent) + ";" + D + ";";
                            CurrentProtocol = 0;
                            for (int i = 0; i < 4; i++)
                            {
                                for (int j = 0; j < 6; j++)
                                {
                                    StimStr = StimStr + Convert.ToString(Stimulator[6 * i + j]) + ";";
                                }
                            }
                        }
                    }
                    StimStr = StimStr + "\n";
                    
                    WriteToPort(StimStr);
                    WriteToPort(StimStr);
                    WriteToPort(StimStr);
            }
                else
                {
                    WriteToPort("\nStimOff\n");
                }
            
        }

        /// <summary>
        /// Builds a stimulator command both as text and as little 32-bit words. The text is sent
        /// when DataCodeVersion is "2018"; otherwise a binary frame goes into SendFIFO, starting
        /// with the shared eBridgeDAQ.Command header whose byte 5 holds the command code.
        /// </summary>
        public void SetStim(uint[] Stimulator, string InPutStr)
        {
            string StimStr = "\n" + InPutStr + ";";
            // Staging buffer of 32-bit words. Buffer.BlockCopy copies them into byteArray in the
            // machine's byte order, taking only as many bytes as byteArray holds.
            uint[] StimArray = new uint[96];
            //****
            byte[] temp = new byte[4];//uint = 4Byte
            byte[] byteArray = new byte[384];//96*4Byte
            // The binary layouts without StimArray start their 24-value block after two leading
            // words (8 bytes), while the FlashOn layout resets this to 0.
            int byteArrayStartcounter = 8;



            // Modes other than Normal and Inverted take the off branch at the end of this method.
            if (eBridgeDAQ.StimulatorMode == "Normal" || eBridgeDAQ.StimulatorMode == "Inverted")
            {
                uint D = 0;
                if (eBridgeDAQ.StimulatorMode == "Inverted")
                {
                    D = 1;
                }

                if (InPutStr == "StimRun")
                {
                    StimStr = "\nStimOn;";
                    StimStr = StimStr + Convert.ToString(eBridgeDAQ.StimulatorCurrent) + ";"; //Current
                    StimArray[0] = (uint)eBridgeDAQ.StimulatorCurrent;
                    StimArray[1] = D;
                    StimStr = StimStr + D.ToString() + ";";

                    StimStr = StimStr + "0;"; //C1
                    StimStr = StimStr + D.ToString() + ";";
                    StimArray[2] = 0;
                    StimArray[3] = D;
                    StimStr = StimStr + "3000;";  //L1
                    StimStr = StimStr + Convert.ToString(Stimulator[40]) + ";";  //D1
                    StimArray[4] = 3000;
                    StimArray[5] = Stimulator[40];
                    StimStr = StimStr + "3000;";  //C2
                    StimStr = StimStr + Convert.ToString(Stimulator[41]) + ";";  //L2     
                    StimArray[6] = 3000;
                    StimArray[7] = Stimulator[41];

                    // StimRun payload: 8 words, i.e. 32 bytes.
                    byteArray = new byte[32];
                    Buffer.BlockCopy(StimArray, 0, byteArray, 0, byteArray.Length);

                }
                else
                {
                    if (DAQProperties1.stimVer == "20160914" || DAQProperties1.stimVer == "2018A")
                    {
                        CurrentProtocol = 0;
                        StimStr = StimStr + Convert.ToString(eBridgeDAQ.StimulatorCurrent) + ";"; //Current
                        StimArray[0] = (uint)eBridgeDAQ.StimulatorCurrent;
                        StimStr = StimStr + D.ToString() + ";";
                        StimArray[1] = D;
                        //Stimulator 1
                        //****
                        StimStr = StimStr + "0;"; //C1
                        StimStr = StimStr + D.ToString() + ";";
                        StimArray[2] = 0;
                        StimArray[3] = D;
                        StimStr = StimStr + "3000;";  //L1
                        StimStr = StimStr + Convert.ToString(Stimulator[40]) + ";";  //D1
                        StimArray[4] = 3000;
                        StimArray[5] = Stimulator[40];
                        StimStr = StimStr + "3000;";  //C2
                        StimStr = StimStr + Convert.ToString(Stimulator[41]) + ";";  //L2     
                        StimArray[4] = 3000;
                        StimArray[5] = Stimulator[41];
                        uint[] sh = new uint[4];
                        for (int i = 0; i < 4; i++)
                        {
                            sh[i] = 0;
                            if (Stimulator[24 + i] > 0x40)
                            {
                                sh[i] = Stimulator[24 + i] & 0xF;
                            }
                            StimStr = StimStr + Convert.ToString(sh[i]) + ";";
                            StimArray[6 + i] = sh[i];
                        }
                        //***********************************
                        for (int i = 0; i < 4; i++)
                        {
                            for (int j = 0; j < 6; j++)
                            {
                                StimStr = StimStr + Convert.ToString(Stimulator[6 * i + j]) + ";";
                                StimArray[10 + 6 * i + j] = Stimulator[6 * i + j];
                            }
                        }
                        StimStr = StimStr + MultiProtocolEnable.ToString() + ";";
                        StimArray[34] = (uint)MultiProtocolEnable;

                        // Long layout payload: words 0 to 34, i.e. 35 words or 140 bytes.
                        byteArray = new byte[140];
                        Buffer.BlockCopy(StimArray, 0, byteArray, 0, byteArray.Length);
                    }
                    else if ((InPutStr == "FlashOn") && (eBridgeDAQ.DataCodeVersion == "2019"))
                    {
                        // FlashOn payload for code version 2019: Stimulator[0..5] as six words, 24
                        // bytes.
                        byteArrayStartcounter = 0;
                        byteArray = new byte[24];
                        CurrentProtocol = 0;
                        for (int i = 0; i < 6; i++)
                        {
                            temp = BitConverter.GetBytes(Stimulator[i]);
                            Buffer.BlockCopy(temp, 0, byteArray, byteArrayStartcounter, 4);
                            byteArrayStartcounter = byteArrayStartcounter + 4;
                        }
                    }
                    else
                    {
                        // Older layout: current and D, then 24 values, i.e. 26 words or 104 bytes.
                        byteArray = new byte[104];
                        StimStr = StimStr + Convert.ToString(eBridgeDAQ.StimulatorCurrent) + ";" + D.ToString() + ";"; //Current
                        temp = BitConverter.GetBytes((uint)eBridgeDAQ.StimulatorCurrent);
                        Buffer.BlockCopy(temp, 0, byteArray, 0, 4);
                        temp = BitConverter.GetBytes(D);
                        Buffer.BlockCopy(temp, 0, byteArray, 4, 4);
                        CurrentProtocol = 0;
                        for (int i = 0; i < 4; i++)
                        {
                            for (int j = 0; j < 6; j++)
                            {
                                StimStr = StimStr + Convert.ToString(Stimulator[6 * i + j]) + ";";
                                temp = BitConverter.GetBytes(Stimulator[6 * i + j]);
                                Buffer.BlockCopy(temp, 0, byteArray, byteArrayStartcounter, 4);
                                byteArrayStartcounter = byteArrayStartcounter + 4;
                            }
                        }

                    }
                }
                StimStr = StimStr + "\n";
                if (eBridgeDAQ.DataCodeVersion == "2018")
                    WriteToPort(StimStr);
                else
                {

                    // On the binary path only FlashOn and StimOn are sent. FlashOn uses code 12
                    // and carries the low bytes of Stimulator[6] and [7] in the header itself.
                    if (InPutStr == "FlashOn")
                    {
                        eBridgeDAQ.Command[5] = 12;
                        eBridgeDAQ.Command[6] = (byte)(Stimulator[6] & 0xFF);
                        eBridgeDAQ.Command[7] = (byte)(Stimulator[7] & 0xFF);
                        SendFIFO.WriteCommand(eBridgeDAQ.Command, eBridgeDAQ.Command.Length);
                    }

                    if (InPutStr == "StimOn")
                    {
                        byte[] sendSidata;
                        eBridgeDAQ.Command[5] = 8;
                        // The payload length goes into one byte. The largest payload built here is
                        // 140, which fits.
                        eBridgeDAQ.Command[6] = (byte)byteArray.Length;
                        sendSidata = new byte[byteArray.Length + eBridgeDAQ.Command.Length];
                        Buffer.BlockCopy(eBridgeDAQ.Command, 0, sendSidata, 0, eBridgeDAQ.Command.Length);
                        // Total frame length (header plus payload) is recorded on eBridgeDAQ
                        // together with the StimDataSend flag before the frame is queued.
                        eBridgeDAQ.StimDataLenght = byteArray.Length + eBridgeDAQ.Command.Length;
                        Buffer.BlockCopy(byteArray, 0, sendSidata, eBridgeDAQ.Command.Length, byteArray.Length);
                        eBridgeDAQ.StimDataSend = true;
                        SendFIFO.WriteCommand(sendSidata, sendSidata.Length);

                    }
                }
            }
            else
            {
                // Off path: text StimOff for code version 2018. Otherwise code 9 for StimOff or 13
                // for FlashOff; any other name leaves Command[5] as it was before the header is
                // queued.
                if (eBridgeDAQ.DataCodeVersion == "2018")
                    WriteToPort("\nStimOff\n");
                else
                {
                    
                    if (InPutStr == "StimOff")
                        eBridgeDAQ.Command[5] = 9;
                    else if (InPutStr == "FlashOff")
                        eBridgeDAQ.Command[5] = 13;
                    SendFIFO.WriteCommand(eBridgeDAQ.Command, eBridgeDAQ.Command.Length);
                }
            }
            
        }

        /// <summary>
        /// Text command that tags the stimulator settings with a protocol number and is written
        /// once. Older stimulator versions receive the protocol number a second time ahead of the
        /// 24 values.
        /// </summary>
        public void SetStim(uint[] Stimulator, int ProtocolNumber, string InPutStr)
        {
            string StimStr = "\n" + InPutStr + ";";

            StimStr = StimStr + Convert.ToString(ProtocolNumber) + ";";

            if (DAQProperties1.stimVer == "20160914" || DAQProperties1.stimVer == "2018A")
            {

                //***********************************
                uint[] sh = new uint[4];
                for (int i = 0; i < 4; i++)
                {
                    sh[i] = 0;
                    if (Stimulator[24 + i] > 0x40)
                    {
                        sh[i] = Stimulator[24 + i] & 0xF;
                    }
                    StimStr = StimStr + Convert.ToString(sh[i]) + ";";
                }

                //***********************************
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 6; j++)
                    {
                        StimStr = StimStr + Convert.ToString(Stimulator[6 * i + j]) + ";";
                    }
                }
                StimStr = StimStr + MultiProtocolEnable.ToString() + ";";

            }
            else
            {

                StimStr = StimStr + Convert.ToString(ProtocolNumber) + ";";
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 6; j++)
                    {
                        StimStr = StimStr + Convert.ToString(Stimulator[6 * i + j]) + ";";
                    }
                }
            }
            StimStr = StimStr + "\n";
            WriteToPort(StimStr);
        }
        
        /// <summary>
        /// Sends chunk number stimInfoPackNumber of stimOrder, 30 values per StimInfo line, padding
        /// with 0 past the end. It returns true once a chunk reaches the end. For example, with 70
        /// entries, chunk 2 carries entries 60 to 69 plus 20 zeros and returns true.
        /// </summary>
        public bool SendStimInfoPack(int stimInfoPackNumber)
        {
            bool StimOrderEnd = false;
            string StimStr = "\nStimInfo;";
            if (stimInfoPackNumber == 0)
                sendStimInfoTrigger = 0;
            
            // Chunk k covers positions 30k through 30k+29.
            for (int i = stimInfoPackNumber * AT00Constant_CountOfNumPerMsg; i < (stimInfoPackNumber + 1) * AT00Constant_CountOfNumPerMsg; i++)
            {
                if (i >= stimOrder.Length)
                {
                    StimOrderEnd = true;
                    StimStr = StimStr + "0;";
                    sendStimInfoTrigger = 1;
                    continue;
                }
                StimStr = StimStr + stimOrder[i].ToString() + ";";
            }
            StimStr = StimStr + "\n";
            // sendStimInfoTrigger turns 1 on the first padded chunk and 3 after it is sent, so
            // only one padded chunk is written per sequence.
            if (sendStimInfoTrigger < 3)
            WriteToPort(StimStr);

            // The flag is reset when chunk 0 of a new sequence is sent.
            if (sendStimInfoTrigger == 1)
                sendStimInfoTrigger |= 0x2;

            return StimOrderEnd;
        }

        public virtual void CheckIsOpen()
        {

        }
        /// <summary>
        /// Bit 0 records that padding has started and bit 1 that the padded chunk has been sent.
        /// The value 3 suppresses further writes until chunk 0 resets it.
        /// </summary>
        private int sendStimInfoTrigger = 0;

        
    }

    //**########################################################################
    public class DataDecoding
    {
        /// <summary>
        /// Set by DecodeProperty to the owning SBDAQ, giving the decoder access to its FIFOs and
        /// properties.
        /// </summary>
        public SBDAQ DAQ1;
        public int PacketCounter = 0;
        public int TestPacketCounter = 0;
        protected double BatteryLevel1=0;
        public double BatteryLevel=0;
        protected double BatteryLevel2=0;
        protected int BatteryLevelCounter=-1;
        protected int NumLossPackets=0;
        /// <summary>
        /// Both arrays have 300 entries, which caps how many channel values a decoder can store per
        /// packet.
        /// </summary>
        public int[] DataOut = new int[300];
        protected int[] LastValue = new int[300];

        /// <summary>
        /// Called by DataDecodingFunction for each match flagged as a data packet. It does nothing
        /// here, so the base decoder discards packets.
        /// </summary>
        public virtual void DecodeReceivedData()
        {

        }
    }
}
