using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using calbeRel;
using eBridge;
using eWaveDevice;
using Newtonsoft.Json.Linq;
using Xunit;
using Panel_Playbox = calbeRel.Panel_Playbox;
using Panel_Scope = calbeRel.Panel_Scope;

/// <summary>
/// Devices: the Playbox records from the network device stand-in on 127.0.0.1 through
/// a Scope panel, Offline Play replays a patient's recording chosen under File; the BT and USB searches find nothing here.
/// </summary>
[Collection("calbeRel statics")]
public class DevicesTests
{
    static readonly string Dir = Path.Combine(Path.GetTempPath(), "devices-" + Guid.NewGuid().ToString("N"));
    static readonly Lazy<string> Recording = new Lazy<string>(() => Record(false));
    static readonly Lazy<string> PatientRecording = new Lazy<string>(() => Record(true));
    static Panel_Playbox playbox;
    static Panel_Scope scope;

    /// <summary>
    /// Opens the licence gate in this test process only: Init runs Activation first, which without
    /// its toolbox names cannot reset PasswordValid, so the value set here stays.
    /// </summary>
    static void Gate(bool open)
    {
        Basic.ToolBoxNames = open ? null : new string[5];
        Basic.isLinux = false; // the desktop program's mode; the server tests switch it
        Basic.PasswordValid[Basic.valdeLio] = open ? 1 : 0;
    }

    /// <summary>The Playbox and a Scope on Ch1, from a template the main window opens.</summary>
    static void Panels()
    {
        // The main window without its own start-up (which reads settings and runs Init): only its
        // Form part, for the title and cursor.
        var main = (valdeLioForm)FormatterServices.GetUninitializedObject(typeof(valdeLioForm));
        typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(main, null);
        main.PicBox = new PictureBox();
        Program.valdeLioForm1 = main;
        var form = new Form { Width = 1000, Height = 800 };
        var bio = new BioFeedback(form, new Form());
        main.BioFeedBack1 = bio;
        BioFeedback.ProtocolFileName = Path.Combine(Dir, "Devices.SBT");
        System.IO.File.WriteAllText(BioFeedback.ProtocolFileName, "{SBPanel0:{Type:'PLAYBOX',Name:'PlayBox'}," +
            "SBPanel1:{Type:'SCOPE',Name:'Scope1',X:0,Y:0,W:0.6,H:0.4,DataStream:'Ch1'},PagesNames:{P1Name:'P1'},Version:'96'}");
        Basic.NumberofMachineActiveChannels = 5;   // the start-up default without a settings file
        main.OpenTemplate();
        playbox = (Panel_Playbox)BioFeedback.PlayBoxPanel;
        scope = (Panel_Scope)bio.Panel[0];
    }

    /// <summary>Presses the Playbox start/stop button (on a worker, so a message box fails the test instead of hanging it).</summary>
    static void Press()
    {
        Exception fault = null;
        var press = new Thread(() => { try { playbox.Button1_Click(); } catch (Exception e) { fault = e; } });
        press.Start();
        Assert.True(press.Join(20000), "Playbox button did not return");
        Assert.Null(fault);
    }

    /// <summary>
    /// Records about three seconds from the network device stand-in with saving on: in animal research
    /// mode to SaveFileName + ".sbd", in patient mode (the default) for a patient added in the User form,
    /// where the recorder names the file.
    /// </summary>
    static string Record(bool patient)
    {
        Directory.CreateDirectory(Path.Combine(Dir, "w"));
        Basic.working_path = Path.Combine(Dir, "w");   // the program joins its files with '\'
        Basic.IsAnimalResearch = !patient;
        BioFeedback.SaveFileName = Path.Combine(Dir, "w") + "\\rec";
        eBridgeDAQ.SBDAQ1 = new SBDAQ();
        eBridgeDAQ.eDevice = "Network@127.0.0.1";
        eBridgeDAQ.ConnectionPort = "Network";
        Panels();
        if (patient)
        {
            // the database as the main window's start opens it; a technician and a patient from the User menu
            new DataBaseLibrary.DataBase().InitAllDataBase(typeof(Program).Assembly, Basic.working_path + "/database/");
            typeof(valdeLioForm).GetMethod("setUserToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Program.valdeLioForm1, new object[] { null, EventArgs.Empty });
            var users = Program.valdeLioForm1.AddUserForm1;
            users.TechBox.Text = "Tara";
            users.AddTech();
            users.FirstNameBox.Text = "Sina";
            users.LastNameBox.Text = "Karimi";
            users.UserIDBox.Text = "4711";
            users.AddUser();
            playbox.Check.Checked = true;   // Save Enable
        }
        else playbox.StimulatorRunningMode = "Save";
        BioFeedback.PanelThreadSave = null;
        Gate(true);
        try
        {
            using (var device = new EWaveDevice(IPAddress.Loopback))
            {
                Press();
                Assert.IsType<Device.DEV_eWave_WIFI>(eBridgeDAQ.SBDAQ1);
                Assert.True(BioFeedback.RunningPlay);
                Assert.NotNull(BioFeedback.PanelThreadSave);
                Thread.Sleep(3000);
                Press();
                Assert.True(BioFeedback.PanelThreadSave.Join(5000) && playbox.PanelThread.Join(5000) && scope.PanelThread.Join(5000));
                Assert.False(BioFeedback.RunningPlay);
                Assert.Equal(1, eBridgeDAQ.DaqIsClosed);
                Assert.Contains("\"IP\":\"127.0.0.1\"", device.RestRequests.Single().Replace(" ", ""));
                // start, stimulator off once the properties are in, keep-alives, stop, then NetOff
                Assert.Equal(new byte[] { 2, 9, 3 }, device.Ops.Where(op => op != 20).ToArray());
                Assert.Contains((byte)20, device.Ops);
                Assert.Contains("NetOff", device.Texts);
                var fifo = eBridgeDAQ.DecodeFIFO;
                Assert.InRange(fifo.ReadPointer[scope.PanelNumber], fifo.WritePointer - 300, fifo.WritePointer);
            }
        }
        finally
        {
            if (BioFeedback.RunningPlay) eBridgeDAQ.Stop();
            Gate(false);
            Basic.IsAnimalResearch = false;
        }
        return patient ? BioFeedback.SaveFileName : BioFeedback.SaveFileName + ".sbd";
    }

    /// <summary>The samples of the active channels stored after the 5050-byte header of an "SBC " 3.7 recording.</summary>
    static int[] Samples(string path)
    {
        byte[] file = System.IO.File.ReadAllBytes(path);
        Assert.Equal("SBC ", System.Text.Encoding.ASCII.GetString(file, 0, 4));
        Assert.Equal(7, BitConverter.ToInt32(file, 8));
        Assert.Equal(EWaveDevice.SampleRate, BitConverter.ToInt32(file, 12));
        return Enumerable.Range(0, (file.Length - 5050) / 4).Select(i => BitConverter.ToInt32(file, 5050 + 4 * i)).ToArray();
    }

    [Fact]
    public void PlayboxRecordsTheNetworkDeviceThroughTheScope()
    {
        int[] saved = Samples(Recording.Value);
        // Ch1 only, from the first sample after the start, one per millisecond of the run.
        Assert.InRange(saved.Length, 2000, 4000);
        for (int k = 0; k < saved.Length - 1; k++) Assert.Equal(EWaveDevice.Sample(0, k + 1), saved[k]);
    }

    [Fact]
    public void OfflinePlayReplaysTheRecordingIntoTheScope()
    {
        int[] saved = Samples(PatientRecording.Value);
        Panels();
        // the Playbox settings (Device menu): eDevice "Offline Play", then the patient's recording (newest first) under File
        playbox.ShowPlayBoxSetting();
        SettingTable table = playbox.SettingTable1;
        table.SelectParameter(table.MemoryPosition("eDevice"));
        table.SelectValue(Array.IndexOf(table.ParameterList1[1].Items, "Offline Play"));
        table.SelectParameter(table.MemoryPosition("File"));
        table.SelectValue(1);
        table.SettingForm1.Close();
        Assert.Equal("Offline Play@" + PatientRecording.Value, eBridgeDAQ.eDevice);
        Gate(true);
        try
        {
            Press();
            Assert.IsType<DAQ_Simulation>(eBridgeDAQ.SBDAQ1);
            // the file ends after about three seconds: the simulation closes and the Playbox stops
            Assert.True(playbox.PanelThread.Join(8000) && scope.PanelThread.Join(5000));
            Assert.Equal(1, eBridgeDAQ.DaqIsClosed);
            Assert.False(BioFeedback.RunningPlay);
        }
        finally { Gate(false); }
        var fifo = eBridgeDAQ.DecodeFIFO;
        Assert.InRange(fifo.WritePointer, saved.Length - 2, saved.Length);
        for (int k = 0; k < fifo.WritePointer - 1; k++) Assert.Equal(saved[k], fifo.DataChannel[0, k]);
        Assert.InRange(fifo.ReadPointer[scope.PanelNumber], fifo.WritePointer - 300, fifo.WritePointer);
    }

    [Fact]
    public void StreamReplayMarksOneEventPerTrialPeriodAndEndsWithTheFile()
    {
        Directory.CreateDirectory(Dir);
        string path = Path.Combine(Dir, "rec.Stream");
        // a headerless stream as the recorder writes it: Int32 samples at 50 per millisecond
        System.IO.File.WriteAllBytes(path, new byte[4 * 120000]);
        var sim = new DAQ_Simulation();
        eBridgeDAQ.SBDAQ1 = sim;
        sim.Open(path);
        bool ended;
        try
        {
            Assert.Equal(1, sim.DaqStatus);
            for (int t = 0; t < 60 && sim.DaqIsClosed == 0; t++) Thread.Sleep(100);
            ended = sim.DaqIsClosed == 1;
        }
        finally { sim.Close(); }
        // the replay closes at the end of the file, with one mark at the start of each trial
        // period of 100000 samples (2 s)
        Assert.True(ended);
        Assert.InRange(sim.DataInCounter, 110000, 120000);
        Assert.Equal(new[] { 0, 100000 }, Enumerable.Range(0, sim.DataInCounter).Where(k => sim.DecodeFIFO.EventChannel[k] == 1).ToArray());
    }

    [Fact]
    public void ServerBarOfTemperatureStoresAndSendsIt()
    {
        var daq = new SBDAQ { DecodeFIFO = new FiFo.DecodeFIFOs(20000, 200, 1) };
        daq.DAQProperties1.sampleRate = 1000;
        eBridgeDAQ.SBDAQ1 = daq;
        var bar = new midaTra.Panel_bar(JObject.Parse("{Type:'BAR',Name:'Temp',Signal:'TEMP',DataStream:'Ch1'}")) { SignalChannel = 0 };
        var sent = new System.Collections.Generic.List<byte[]>();
        bar.SendBinaryData += (data, type) => { if (type == ProcessingCodes.SendTypes.updateBarGraph) lock (sent) sent.Add(data); };
        // half of the ADC range, stored negated: the thermistor at 2170 ohm, about 26.85 C
        for (int k = 0; k < 4100; k++) daq.DecodeFIFO.DataChannel[0, k] = -(1 << 22);
        daq.DecodeFIFO.WritePointer = 4100;
        var run = new Thread(bar.ThreadFunction);
        run.Start();
        for (int t = 0; t < 500 && daq.DecodeFIFO.ReadPointer[bar.PanelNumber] < 4080; t++) Thread.Sleep(10);
        daq.DaqIsClosed = 1; daq.DecodeFIFO.DaqIsClosed = 1;
        Assert.True(run.Join(5000));
        // a packet every 2000 samples; the temperature of the first 2000 is in the second
        lock (sent)
        {
            Assert.Equal(2, sent.Count);
            Assert.InRange(BitConverter.ToDouble(sent[1], 12), 26.8, 26.9);
        }
    }

    /// <summary>The eLab-c driver with its port writes recorded.</summary>
    class RecordingELab : Device.DEV_eLab_c
    {
        public readonly System.Collections.Generic.List<string> Writes = new System.Collections.Generic.List<string>();
        public override void WriteToPort(string Data) { Writes.Add(Data); }
    }

    [Fact]
    public void UpgradeSendsEachPackThreeTimesWhileTheDeviceEchoesEveryCopy()
    {
        var elab = new RecordingELab { DAQFIFO1 = new FiFo.DAQFIFO(8192), upgradePackLength = 10 };
        // pack 1 went out three times; the device echoes each copy, then each copy of pack 2
        foreach (int pack in new[] { 1, 1, 1, 2, 2, 2 })
        {
            byte[] echo = System.Text.Encoding.ASCII.GetBytes("\aUpgradePack" + pack);
            int sum = echo.Sum(b => (int)b);
            elab.DAQFIFO1.WriteFIFO(new byte[] { 0, (byte)echo.Length }.Concat(echo).Concat(new byte[] { 0, (byte)(sum >> 8), (byte)sum }).ToArray(), echo.Length + 5);
        }
        elab.DAQFIFO1.DaqIsClosed = 1;
        elab.upgradePackNumber = 1;
        for (int k = 0; k < 6; k++) elab.DecodeReceivedString();
        Assert.Equal(new[] { "2", "2", "2", "3", "3", "3" }, elab.Writes.Select(w => w.Split(';')[1]).ToArray());
    }

    [Fact]
    public void SearchesFindNoDevice_NetworkWithoutAnswerIsOffline()
    {
        Assert.Equal("", eBridgeDAQ.SearchBT("eWave"));
        Assert.Equal("", eBridgeDAQ.SearchUSB());
        Basic.working_path = Dir;
        eBridgeDAQ.eDevice = "Network@127.0.0.1";   // nothing listens there now
        Gate(true);
        try { Assert.StartsWith("Network is Offline", eBridgeDAQ.Init()); }
        finally { Gate(false); }
    }
}
