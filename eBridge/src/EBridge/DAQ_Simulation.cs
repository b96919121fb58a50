/*
 * Replays a recorded file as if it were a live acquisition device. Open parses the file header
 * according to its extension and version. It then sets the sampling properties, channel flags and
 * names and positions the stream at the first sample before starting a background thread. That
 * thread wakes every 100 ms and copies as many samples into DecodeFIFO as the wall-clock time
 * since StartTime calls for. Close stops the thread and the stream. The thread also calls Close
 * itself when the file runs out.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace eBridge
{
    /// <summary>
    /// The reader threads share DemofileStream, DemoFileReader, DataInCounter and Time with Open
    /// and Close, with no locking in the shown code.
    /// </summary>
    public class DAQ_Simulation : SBDAQ
    {
        public FileStream DemofileStream;
        public BinaryReader DemoFileReader;
        public System.Threading.Timer timer2;
        public int ActiveChannels;
        /// <summary>
        /// Counts sample frames pushed into DecodeFIFO since playback began; each tick subtracts it
        /// from the frame count owed so far.
        /// </summary>
        public int DataInCounter = 0;
        System.Threading.Thread dataCollectionThread;
        public int CurrentPanelNumber = 0;
        /// <summary>
        /// Playback start in milliseconds (DateTime ticks divided by 10000); both tick methods
        /// measure elapsed time against it.
        /// </summary>
        long StartTime = 0;
        public int ActiveTrialPeriod = 2000;
        public int ActiveProtocol = 0;
        /// <summary>
        /// Trial length in samples for event marking in the single-channel replay; at its 50000 Hz
        /// rate, 100000 samples puts a mark every 2000 ms.
        /// </summary>
        public int CurrentProtocolTrialPeriod = 100000;
        private string simulationFileName = "";
        /// <summary>
        /// One byte per channel read from the header, where 1 means the channel was recorded. Open
        /// enlarges it to 130 entries for version 3005 and later.
        /// </summary>
        public int[] OpendChannels = new int[32];
        /// <summary>
        /// Extra header offsets that depend on the file version. They move the name, patient and
        /// data sections further into the file.
        /// </summary>
        private int NumberOfShiftPosition1 = 0;
        private int NumberOfShiftPosition2 = 0;
        private int NumberOfShiftPosition3 = 0;

        /// <summary>
        /// Open and the tick methods index Protocol[ActiveProtocol] with ActiveProtocol 0, so slot
        /// 0 has to exist before any file is opened.
        /// </summary>
        public DAQ_Simulation()
        {
            Protocol[0] = new Protocols();
        }

        /// <summary>
        /// Leaves DaqStatus at 1 on success, -3 when the file does not exist and -4 for a PSTH
        /// extension. It stays -1 when the sample rate fails its check.
        /// </summary>
        public override void Open(string FileName)
        {
            simulationFileName = FileName;
            DaqIsClosed = 0;
            DaqStatus = -1;
            int modelation = 0;
            if (System.IO.File.Exists(simulationFileName))
            {
                if (!Path.GetExtension(simulationFileName).ToUpper().Contains("PSTH"))
                {
                    // Set before the header is parsed and the thread started; the first tick owes
                    // samples for the whole time since this point.
                    StartTime = (DateTime.Now.Ticks/10000);
                    if (Path.GetExtension(simulationFileName).ToUpper().Contains("STREAM"))
                    {
                        File.FileVersion(simulationFileName);
                        DAQProperties1.NumberOfChannels  = 1;
                        DAQProperties1.sampleRate = 50000;
                        DAQProperties1.horizentalScale = 2000;
                        DAQProperties1.DownSample = 1;
                        DAQProperties1.hardwareRange = 5;
                        DAQProperties1.hardwareGain = 51;
                        // Example: gain 51 and range 5 give 51 × 16777216 / (5 × 25) =
                        // 6845104.128.
                        DAQProperties1.verticalScale = (float)DAQProperties1.hardwareGain * 16777216f / (DAQProperties1.hardwareRange * 25);
                        DAQProperties1.Init();
                        DemofileStream = new FileStream(simulationFileName, FileMode.Open, FileAccess.Read);
                        DemoFileReader = new BinaryReader(DemofileStream);
                        DecodeFIFO = new FiFo.DecodeFIFOs(1000000, 200, 5, true);
                        SortingChannel = 1;
                        ActiveProtocol = 0;
                        // Version 4002 stream files carry TotalTime, trial count, trial period and
                        // recording time from byte 12, with samples from byte 100. Other stream
                        // files have no header read here and are played from the current position.
                        if (File.Version == 4002)
                        {
                            DemofileStream.Position = 12;
                            eBridgeDAQ.SBDAQ1.TotalTime = DemoFileReader.ReadInt64();
                            Protocol[ActiveProtocol].TrialNumbers = DemoFileReader.ReadUInt32();
                            Protocol[ActiveProtocol].TrialPeriod = DemoFileReader.ReadUInt32();
                            Protocol[ActiveProtocol].RecordingTime = DemoFileReader.ReadUInt32();
                            DemofileStream.Position = 100;
                        }
                        else
                        {
                            // Replay reads 50 four-byte samples per millisecond, which is 200
                            // bytes; a 1,000,000-byte file therefore gives 5000.
                            Protocol[ActiveProtocol].RecordingTime = (uint)(DemofileStream.Length / 200);
                            Protocol[ActiveProtocol].TrialPeriod = Protocol[ActiveProtocol].RecordingTime;
                            eBridgeDAQ.SBDAQ1.TotalTime = Protocol[ActiveProtocol].RecordingTime;
                        }
                        // The thread begins pulling samples at once, while DataInCounter is reset
                        // on the next line.
                        dataCollectionThread = new System.Threading.Thread(new System.Threading.ThreadStart(ReadDataeLab));
                        dataCollectionThread.Start();
                        DataInCounter = 0;
                    }
                    else
                    {
                        File.FileVersion(simulationFileName);
                        DemofileStream = new FileStream(simulationFileName, FileMode.Open, FileAccess.Read);
                        DemoFileReader = new BinaryReader(DemofileStream);
                        DataInCounter = 0;
                        DemofileStream.Position = 12;
                        DAQProperties1.sampleRate = (int)DemoFileReader.ReadInt32();
                        // The upper limit keeps sampleRate × 15, the DecodeFIFO capacity set
                        // below, within int range. On rejection the reader is closed and no thread
                        // is started.
                        if (DAQProperties1.sampleRate <= 0 || DAQProperties1.sampleRate > int.MaxValue / 15)
                        {
                            DemoFileReader.Close();
                            return;
                        }
                        DAQProperties1.hardwareResulotion = (int)DemoFileReader.ReadInt32();
                        DAQProperties1.hardwareRange = DemoFileReader.ReadDouble();
                        DAQProperties1.hardwareGain = DemoFileReader.ReadDouble();
                        if(File.Version >= 3007)
                        {
                            DAQProperties1.Speed = DemoFileReader.ReadDouble();
                            DAQProperties1.Sensivity = DemoFileReader.ReadDouble();
                            DAQProperties1.HPFCutoff = DemoFileReader.ReadDouble();
                            DAQProperties1.LPFCutoff = DemoFileReader.ReadDouble();
                            DAQProperties1.AcFilter = DemoFileReader.ReadInt32();
                        }
                        DAQProperties1.Init();
                        ActiveChannels = 0;
                        // Version 3005 and later store 130 channel flags; earlier files store 32.
                        if (File.Version >= 3005)
                            Array.Resize(ref OpendChannels, 130);
                        for (int i = 0; i < OpendChannels.Length; i++)
                        {
                            OpendChannels[i] = (int)DemoFileReader.ReadByte();
                            if (OpendChannels[i] == 1)
                            {
                                ActiveChannels++;
                                // NumberOfChannels becomes the highest recorded index plus one,
                                // not the count of recorded channels. Flags 1, 0, 1 give 3
                                // channels but 2 active ones.
                                DAQProperties1.NumberOfChannels = i + 1;
                            }
                        }


                        NumberOfShiftPosition3 = 0;
                        if (File.Version == 3005)
                        {
                            NumberOfShiftPosition1 = NumberOfShiftPosition2 = 400;
                        }
                        if (File.Version >= 3006)
                        {
                            NumberOfShiftPosition1 = 400;
                            NumberOfShiftPosition2 = 1200;
                        }
                        if (File.Version >= 3007)
                        {
                            NumberOfShiftPosition3 = 3000;
                        }
                        DemofileStream.Position = 200 + NumberOfShiftPosition1;
                        if (File.Version >= 3002)
                        {
                            if (File.Version >= 3003)
                            {
                                modelation = (int)DemoFileReader.ReadInt32();
                            }
                            // Names are stored only for recorded channels, so entries for
                            // unrecorded indexes are left unassigned.
                            Array.Resize(ref Basic.ChannelsStringArray, DAQProperties1.NumberOfChannels);
                            for (int i = 0; i < DAQProperties1.NumberOfChannels; i++)
                            {
                                if (OpendChannels[i] == 1)
                                {
                                    Basic.ChannelsStringArray[i] = "";
                                    // Files up to version 3005 hold stored names only for the
                                    // first 28 channels; higher recorded channels get a generated
                                    // name such as Ch29.
                                    if(i < 28 || ((i >= 28) && (File.Version > 3005)))
                                    {
                                        char letter = '\0';
                                        for (int b = 0; b < 7; b++)
                                        {
                                            // Each stored name takes seven characters, and null
                                            // characters are dropped, so shorter names come out
                                            // without padding.
                                            letter = DemoFileReader.ReadChar();
                                            if (letter != 0)
                                            {
                                                Basic.ChannelsStringArray[i] += letter.ToString();
                                            }
                                        }
                                    }   
                                    else
                                        Basic.ChannelsStringArray[i] += "Ch" + Convert.ToString(i + 1);
                                }
                            }
                            // The header byte read at 138 decides whether patient data is present.
                            // Version 3002 keeps two length-prefixed strings at 300 and 330, which
                            // are joined with a hyphen. Later versions keep one JSON string
                            // holding a Name field.
                            if (File.Version == 3002)
                            {
                                if (modelation == 1)
                                {
                                    string FileString = "";
                                    DemofileStream.Position = 300;
                                    FileString += DemoFileReader.ReadString();
                                    DemofileStream.Position = 330;
                                    FileString = FileString + "-" + DemoFileReader.ReadString();
                                    Basic.SimulationFile_PatientName = FileString;
                                }
                                DemofileStream.Position = 350;

                            }
                            else if (File.Version >= 3003)
                            {
                                if (modelation == 1)
                                {
                                    DemofileStream.Position = 400 + NumberOfShiftPosition2;
                                    string FileString = DemoFileReader.ReadString();
                                    JObject PND = JObject.Parse(FileString);
                                    Basic.SimulationFile_PatientName = PND.GetValue("Name").ToString();
                                    String Text = PND.GetValue("Report").ToString();
                                }
                                DemofileStream.Position = 850 + NumberOfShiftPosition2;
                            }
                        }
                        // This position replaces the ones set in the patient branches above, so it
                        // alone decides where sample data starts.
                        DemofileStream.Position = 850 + NumberOfShiftPosition2 + NumberOfShiftPosition3;
                        HRVDecodeFifo = new FiFo.DecodeFIFOs(1000, 200, 1);
                        // The buffer holds 15 seconds of samples per channel, sized as sampleRate
                        // × 15 entries.
                        DecodeFIFO = new FiFo.DecodeFIFOs((int)(DAQProperties1.sampleRate * 15), 200, DAQProperties1.NumberOfChannels);
                        dataCollectionThread = new System.Threading.Thread(new System.Threading.ThreadStart(ReadDataeWave));
                        dataCollectionThread.Start();
                        DataInCounter = 0;
                    }
                    eBridgeDAQ.DeviceName = simulationFileName;
                    // Set only after the reader thread has started, for both stream and other
                    // files.
                    DaqStatus = 1;
                }
                else
                {
                    DaqStatus = -4;
                }
            }
            else
                DaqStatus = -3;
        }
        public static int[] Signal = new int[100];
        /// <summary>
        /// Runs until Close aborts the thread; each pass catches up on samples owed since
        /// StartTime, so a late wake-up delivers a larger batch.
        /// </summary>
        void ReadDataeWave()
        {
            while (true)
            {
                eLifetimer2_Tick(null, null);
                System.Threading.Thread.Sleep(100);
            }

        }

        /// <summary>
        /// Same pacing loop as ReadDataeWave but for the single-channel stream format.
        /// </summary>
        void ReadDataeLab()
        {
            while (true)
            {
                Electromodule_Tick(null, null);
                System.Threading.Thread.Sleep(100);
            }

        }

        public override void Close()
        {
            // Marked closed first: Close is also called from the reader thread at end of file,
            // where Abort raises ThreadAbortException at once and ends this call.
            base.Close();
            if (dataCollectionThread != null)
            {
                dataCollectionThread.Abort();
            }
            // The stream stays open when SorterModeEnabled is not 0.
            if (SorterModeEnabled == 0)
                if (DemofileStream != null)
                    DemofileStream.Close();
        }
        private void Electromodule_Tick(object sender, EventArgs e)
        {
                long Now = (DateTime.Now.Ticks / 10000);
                // Stream replay runs at a fixed 50 samples per millisecond. After 100 ms, with
                // 3000 samples already delivered, 2000 more are read.
                long n2 = (Now - StartTime) * 50 - DataInCounter;
                for (int j = 0; j < n2; j++)
                {
                    // When four or fewer bytes remain, Close is called; if this runs on the reader
                    // thread, the abort in Close ends the loop.
                    if (DemofileStream.Position + 4 < DemofileStream.Length)
                    {
                        DecodeFIFO.DataChannel[0, DecodeFIFO.WritePointer] = DemoFileReader.ReadInt32();
                        // An event mark is written when the sample number, from Time in ms, is an
                        // exact multiple of CurrentProtocolTrialPeriod (samples). Rounding absorbs
                        // the drift of the summed Time.
                        UInt32 time = (UInt32)Math.Round(Time * DAQProperties1.sampleRate / 1000);
                        if (time % CurrentProtocolTrialPeriod == 0)
                            DecodeFIFO.EventChannel[DecodeFIFO.WritePointer] = 1;
                        else
                            DecodeFIFO.EventChannel[DecodeFIFO.WritePointer] = 0;
                        DcMicroVolt(DecodeFIFO.WritePointer);
                        DecodeFIFO.AddWritePointer();
                        Time += 20.0 / 1000;
                        DataInCounter++;
                        // Example: TrialPeriod 2000 and Time 4500 ms give trial 1 + 2 = 3.
                        TrialN = 1 + (int)(Time / Protocol[ActiveProtocol].TrialPeriod);
                        NumberOfTrial = TrialN;

                    }
                    else
                        Close();
                }
        }
        void eLifetimer2_Tick(object sender, EventArgs e)
        {
            long Now = (DateTime.Now.Ticks / 10000);
            // Frames owed equal elapsed ms × sampleRate / 1000 minus those already delivered. At
            // 1000 Hz, after 250 ms with 200 delivered, 50 frames are read.
            long n2 = (Now - StartTime) * (long)DAQProperties1.sampleRate / 1000 - DataInCounter;
            for (int j = 0; j < n2; j++)
            {
                if (!(DemofileStream.Position + 4 < DemofileStream.Length))
                {
                    Close();
                }
                // The file stores only recorded channels, one int32 each per frame in channel
                // order. Unrecorded channels get 0 in the buffer and take no bytes from the file.
                for (int i = 0; i < DAQProperties1.NumberOfChannels; i++)
                {
                    if (OpendChannels[i] == 1)
                    {
                        if (DemofileStream.Position + 4 < DemofileStream.Length)
                        {
                            DecodeFIFO.DataChannel[i, DecodeFIFO.WritePointer] = (Int32)DemoFileReader.ReadInt32();
                        }
                    }
                    else
                        DecodeFIFO.DataChannel[i, DecodeFIFO.WritePointer] = 0;
                }
                // Time advances in milliseconds per frame, for example 1 ms at 1000 Hz.
                Time += 1000.0 / DAQProperties1.sampleRate;
                DataInCounter++;
                DcMicroVolt(DecodeFIFO.WritePointer);
                DecodeFIFO.AddWritePointer();
            }
        }
    }
}
