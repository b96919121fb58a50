using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using calbeRel;
using eBridge;
using Experiment;
using Xunit;
using File = System.IO.File;

/// <summary>
/// The analysis and experiment tools as the main menu opens them; the test opens the licence gate itself.
/// </summary>
[Collection("calbeRel statics")]
public class ExperimentTests
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "exp-" + Guid.NewGuid().ToString("N"));

    public ExperimentTests()
    {
        // The shipped templates and demo recording, in a working folder of the test's own.
        Directory.CreateDirectory(dir);
        foreach (var f in new[] { "eTraceTemplate.txt", "eSorterTemplate.txt", "Comet-orexin.bin" })
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(dir, f));
        Basic.working_path = dir;
        Directory.SetCurrentDirectory(dir);
        Control.CheckForIllegalCrossThreadCalls = false;
    }

    static valdeLioForm Menu(string handler)
    {
        var main = (valdeLioForm)FormatterServices.GetUninitializedObject(typeof(valdeLioForm));
        typeof(valdeLioForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
        return main;
    }

    /// <summary>Answers the next file dialog as a user would: types the file name and presses Open or Save.</summary>
    static void Answer(string file)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in new ArrayList(Application.OpenForms))
                if (f.Modal)
                {
                    timer.Stop();
                    f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                }
        };
        timer.Start();
    }

    static void MenuClick(Form form, string text)
    {
        if (form.Menu != null)
            foreach (MenuItem item in form.Menu.MenuItems.Cast<MenuItem>().SelectMany(m => m.MenuItems.Cast<MenuItem>()).Where(i => i.Text == text)) item.PerformClick();
        if (form.MainMenuStrip != null)
            foreach (ToolStripItem item in form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Where(i => i.Text == text)) item.PerformClick();
    }

    static void Press(Control form, string name) => ((Button)form.Controls.Find(name, true)[0]).PerformClick();

    [Fact]
    public void ETraceAnalysisAveragesTheTrialsAndSavesThemAsText()
    {
        // A WSI3 recording: 2 trials of 10 ms at 10 samples/ms on one channel; trial t holds t*n at sample n.
        string rec = Path.Combine(dir, "rat.dat");
        using (var w = new BinaryWriter(File.Create(rec)))
        {
            w.Write("WSI3".ToCharArray());
            w.Seek(97, SeekOrigin.Begin);
            foreach (int v in new[] { 100, 10, 0, 10, 2 }) w.Write(v);
            w.Write((byte)10); w.Write((byte)1);
            w.Seek(250, SeekOrigin.Begin);
            for (int t = 1; t <= 2; t++)
            {
                w.Write((byte)1);
                for (int n = 0; n < 100; n++) { w.Write((short)(t * n)); if (n % 10 == 0) w.Write((byte)0); }
            }
        }
        Basic.PasswordValid[Basic.valdeLio] = 1;
        Answer(rec);
        Menu("eTraceToolStripMenuItem_Click");
        var form = Program.eTraceAnalysisForm1;
        form.TrialToTextBox.Text = "2";
        Assert.Contains("Enabled:2", form.AnalysisTextBox.Text);
        Assert.Contains("EPSP Analysis", form.AnalysisTextBox.Text);
        Press(form, "SaveResultbutton");
        string txt = Path.Combine(dir, "rat.txt");
        Answer(txt);
        MenuClick(form, "Save As Text");
        form.StartTextBox.Text = "1.2.5";   // a second dot typed by mistake is left out
        form.Close();
        string[] cells = File.ReadAllLines(txt)[0].Split('\t');
        Assert.Equal("rat-Tr.1-2-Ch.1-", cells[0]);
        // Sample 40 is the trials' mean, 60 counts, at 10 V / 2^12 per count in µV.
        Assert.Equal(string.Format("{0:#.#}", 60 * 1e7 / 4096), cells[41]);
    }

    [Fact]
    public void ETraceEpspMeasuresTheFieldFromABaselineBelowZero()
    {
        // A WSI3 recording as above that rests at -1000 counts, rises to -800 at sample 15 and falls to -3000 at sample 39.
        string rec = Path.Combine(dir, "low.dat");
        using (var w = new BinaryWriter(File.Create(rec)))
        {
            w.Write("WSI3".ToCharArray());
            w.Seek(97, SeekOrigin.Begin);
            foreach (int v in new[] { 100, 10, 0, 10, 2 }) w.Write(v);
            w.Write((byte)10); w.Write((byte)1);
            w.Seek(250, SeekOrigin.Begin);
            for (int t = 1; t <= 2; t++)
            {
                w.Write((byte)1);
                for (int n = 0; n < 100; n++) { w.Write((short)(n < 15 ? -1000 : n < 20 ? -800 : n < 40 ? -800 - 110 * (n - 19) : -1000)); if (n % 10 == 0) w.Write((byte)0); }
            }
        }
        Basic.PasswordValid[Basic.valdeLio] = 1;
        Answer(rec);
        Menu("eTraceToolStripMenuItem_Click");
        var form = Program.eTraceAnalysisForm1;
        void Place(string point, string ms) { form.LinesListBox.SelectedItem = point; form.InputTextBox.Text = ms; }
        Place("A", "1"); Place("B", "1.2"); Place("G", "9");
        string epsp = form.AnalysisTextBox.Text;
        form.listBoxSettingMode.SelectedItem = "SB-VP+EPSP";
        Place("A", "1"); Place("B", "1.2"); Place("E", "3"); Place("I", "9");
        string vpEpsp = form.AnalysisTextBox.Text;
        form.Close();
        // The baseline before A is -900 (sample 0 reads 0) and C the rise past it at sample 15 (-800), at 10 V / 2^12 per count in µV.
        Assert.Contains("Field EPSP (VD-VC): " + string.Format("{0:#.#}", (-3000 + 800) * 1e7 / 4096), epsp);
        Assert.Contains("Volley Potential (VD-VC): " + string.Format("{0:#.#}", (-2010 + 800) * 1e7 / 4096), vpEpsp);
    }

    [Fact]
    public void ETraceTemplateTakesAPointWithoutItsKindAsAFixedPoint()
    {
        File.WriteAllText(Path.Combine(dir, "eTraceTemplate.txt"), "TEMPLATE,Mine\r\nPOINT,A,2\r\nPOINT,B,1,VAR\r\nEND OF TEMPLATE\r\n");
        var analysis = new Analysis.eTraceAnalysis { RecordingTime = 10 };
        Assert.Equal("B,", analysis.TemplateInit(0, "MINE"));
        Assert.Equal(20, analysis.SamplePoint[0].n);   // 2 ms at 10 samples a ms
    }

    [Fact]
    public void ETraceAnalysisSaysFileInvalidForAFileThatIsNoRecordingAndCloses()
    {
        string text = Path.Combine(dir, "notes.txt");
        File.WriteAllText(text, "not a recording");
        Basic.PasswordValid[Basic.valdeLio] = 1;
        var messages = new List<string>();
        using (var boxes = new System.Windows.Forms.Timer { Interval = 100 })
        {
            // closes the message boxes as a user would and keeps their texts
            boxes.Tick += (s, e) =>
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    FieldInfo box = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (box != null) { messages.Add((string)box.GetValue(f)); f.Close(); }
                }
            };
            boxes.Start();
            Answer(text);
            Menu("eTraceToolStripMenuItem_Click");
        }
        Assert.Contains("File Invalid", messages);
        Assert.True(Program.eTraceAnalysisForm1.IsDisposed);
    }

    [Fact]
    public void ETraceExperimentRecordsTheDemoSignal()
    {
        string rfn = Path.Combine(dir, "exp1"), sfn = Path.Combine(dir, "p.stm");
        // A stimulation protocol ("SBC ", mode 5, version 1): words 31..33 are recording time and trial period in ms and the trial count.
        var words = new uint[100]; words[31] = 20; words[32] = 30; words[33] = 2;
        using (var w = new BinaryWriter(File.Create(sfn))) { w.Write("SBC ".ToCharArray()); w.Write(5); w.Write(1); foreach (var x in words) w.Write(x); }
        // The last session's settings: recording and protocol files, an event, currents 0, scope 1 in "One Trace" mode.
        File.WriteAllLines(Path.Combine(dir, "eTraceExperiment.cfg"), new[] { rfn, sfn, "Drug", "0", "0", "0", "1" });
        // The demo line switches demo mode on: 16-bit samples at 50 kHz from the shipped demo file.
        File.WriteAllText(Path.Combine(dir, "Activation.txt"), "demo,1,16,50\r\n");
        Basic.PasswordValid[Basic.eTraceEx] = 1;
        var main = Menu("eTraceExperimentToolStripMenuItem_Click");
        var form = (Form)typeof(valdeLioForm).GetField("eTraceExperimentForm1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        Press(form, "Startbutton");
        Assert.Equal(1, Basic.Simulation);
        for (int t = 0; t < 1000 && Basic.Simulation == 1; t++) { Application.DoEvents(); Thread.Sleep(10); }
        form.Close();
        byte[] trace = File.ReadAllBytes(rfn + ".Trace");
        Assert.Equal("SBC ", Encoding.ASCII.GetString(trace, 0, 4));
        // 2 trials of 20 ms kept at 10 points/ms, one int32 each, after the 200-byte header and a byte per trial.
        Assert.Equal(202 + 2 * 200 * 4, trace.Length);
        Assert.Contains(Enumerable.Range(0, 400), i => BitConverter.ToInt32(trace, 202 + 4 * i) != 0);
        Assert.StartsWith("Time(ms)\tComment", File.ReadAllText(rfn + ".Event"));
    }

    [Fact]
    public void ESpikeAnalysisBuildsPsthAndIsiAndSavesThem()
    {
        // One byte per ms, bit 0 a spike of channel 1: a spike at 5 ms and then every 10 ms, for 3 s.
        string spikes = Path.Combine(dir, "cell-Spike.bin");
        File.WriteAllBytes(spikes, Enumerable.Range(0, 3000).Select(i => (byte)(i % 10 == 5 ? 1 : 0)).ToArray());
        Basic.PasswordValid[Basic.valdeLio] = 1;
        Answer(spikes);
        Menu("eSpikeToolStripMenuItem_Click");
        var form = Application.OpenForms.OfType<OpenPSTH>().Last();
        ((NumericUpDown)form.Controls.Find("BinSizeUpDown", true)[0]).Value = 1000;
        string psth = Path.Combine(dir, "psth.txt"), isi = Path.Combine(dir, "isi.txt");
        Answer(psth);
        MenuClick(form, "Save As Text");
        Assert.Equal(new[] { "100", "100", "100", "0" }, File.ReadAllLines(psth).Take(4));
        form.Controls.Find("ResultFileNametextBox", true)[0].Text = isi;
        ((TabControl)form.Controls.Find("tabControl1", true)[0]).SelectedIndex = 1;
        Press(form, "SaveResultbutton");
        // the PSTH results: the row's channel mask stands under "Channel"
        string results = Path.Combine(dir, "results.txt");
        form.Controls.Find("ResultFileNametextBox", true)[0].Text = results;
        ((TabControl)form.Controls.Find("tabControl1", true)[0]).SelectedIndex = 0;
        Press(form, "SaveResultbutton");
        string[] lines = File.ReadAllLines(results);
        Assert.Equal(new[] { "Channel", "1" }, new[] { lines[1].Split('\t')[2], lines[2].Split('\t')[2] });
        // a cleared scale box, then a new bin size
        form.Controls.Find("textBox_scale", true)[0].Text = "";
        ((NumericUpDown)form.Controls.Find("BinSizeUpDown", true)[0]).Value = 500;
        form.Close();
        // File, comment, channel mask, then the counts for 0..1000 ms.
        string[] row = File.ReadAllLines(isi)[2].Split('\t');
        Assert.Equal("1", row[3 + 5]);
        Assert.Equal("299", row[3 + 10]);
        Assert.Equal(1 + 299, row.Skip(3).Where(c => c != "").Sum(int.Parse));
    }

    [Fact]
    public void IsiCountsIntervalsWithinEachTrial()
    {
        // Two trials of 2 s with spikes at 100 and 300 ms: each gives 100 and 200 ms, none across trials.
        var buffer = new PSTHControl.SpikeFileBuffer { RecoringTime = 2000, TrialFrom = 0, TrialTo = 1, CurrentChannelNumber = 1 };
        buffer.Data = new byte[2][];
        for (int t = 0; t < 2; t++) { buffer.Data[t] = new byte[3000]; buffer.Data[t][100] = buffer.Data[t][300] = 1; }
        var control = new PSTHControl { Timefrom = 0, TimeTo = 2, ISITo = 1000 };
        var bmp = new Bitmap(960, 405);
        control.ISIRefresh(ref bmp, ref buffer);
        Assert.Equal(2, buffer.ISI[100]);
        Assert.Equal(2, buffer.ISI[200]);
    }

    [Fact]
    public void PsthKeepsItsLatencyWhenRedrawn()
    {
        var buffer = new WSI.SpikeFileBuffer { RecoringTime = 100, BinSize = 10, buf = new int[100], Scale = 1, BinScale = 2, Latency = 4 };
        WSI.psth(ref buffer);
        var bmp = new Bitmap(200, 100);
        WSI.DrawPSTH(ref bmp, ref buffer);
        WSI.DrawPSTH(ref bmp, ref buffer);   // a repaint
        Assert.Equal(4, buffer.Latency);
        var spikes = new PSTHControl.SpikeFileBuffer { PSTH = new int[1100], BinSize = 10, Scale = 1, BinScale = 2, Latency = 4 };
        var control = new PSTHControl();
        control.DrawPSTH(ref bmp, ref spikes);
        control.DrawPSTH(ref bmp, ref spikes);
        Assert.Equal(4, spikes.Latency);
    }

    [Fact]
    public void ESorterOpensItsPanelsFromTheTemplateAndSortsTheDemoFileToTheSoundCard()
    {
        File.WriteAllText(Path.Combine(dir, "Activation.txt"), "demo,1,16,50\r\n");
        Menu("eSorToolStripMenuItem_Click");
        var sorter = Program.eSorter1;
        var lab = sorter.eLab1;
        Assert.Equal(new[] { "PSTH", "ISIH", "CLUSTERSCOPE" }, lab.HistogramPannel.Take(lab.CurrentPanelNumber).Select(p => p.Name));
        Assert.Equal("HISTOGRAMS", sorter.tabControl1.TabPages[2].Text);
        Assert.Equal(3, sorter.tabControl1.TabPages[2].Controls.Count);
        var run = (Button)sorter.Controls.Find("Runbutton", true)[0];
        run.PerformClick();
        Assert.Equal(1, Basic.Simulation);
        // The run ends by itself once the demo file has played: the demo timer stops and the buttons come back.
        for (int t = 0; t < 1500 && (Basic.Simulation == 1 || !run.Enabled); t++) { Application.DoEvents(); Thread.Sleep(10); }
        sorter.Close();
        Assert.True(run.Enabled);
        Assert.Equal(0, Basic.Simulation);
        // The demo timer starts only once the sound card plays: it fed the file's 20000 samples and
        // more until the run ended, and the card took the samples behind it.
        var fifo = Program.DataAq.DecodeFIFO;
        Assert.InRange(fifo.GolobalWritePointer, 30000, 35000);
        Assert.True(fifo.ReadPointer[2] >= 20000, fifo.ReadPointer[2] + " samples heard");
        // The demo file's spikes, each cut out and clustered.
        int spikes = Program.DataAq.Sorting1.SpikeNumber;
        Assert.True(spikes > 10, spikes + " spikes");
    }

    [Fact]
    public void ESorterBuildsTheTemplatesTabOnceWhenTheTemplateIsChosenAgain()
    {
        Menu("eSorToolStripMenuItem_Click");
        var sorter = Program.eSorter1;
        sorter.eLab1.TemplateInit(0, sorter.TemplateBox.Text);
        var tabs = sorter.tabControl1.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
        sorter.Close();
        Assert.Equal(new[] { "Sorter", "eLab", "HISTOGRAMS" }, tabs);
    }

    [Fact]
    public void ESorterTakesASpikesStdAboutItsMean()
    {
        Menu("eSorToolStripMenuItem_Click");
        var sorting = Program.DataAq.Sorting1;
        // A fast-mode cut of 61 samples swinging 100 either side of zero; the rest of the buffer is 0.
        int[] wave = new int[100];
        for (int i = 0; i < 61; i++) wave[i] = i % 2 == 0 ? 100 : -100;
        sorting.FeatureExtraction(ref wave);
        Program.eSorter1.Close();
        Assert.Equal(100, sorting.SpikeFeature[sorting.SpikeNumber, 7]);
    }

    [Fact]
    public void ESpikeScopesTheDemoFile()
    {
        File.WriteAllText(Path.Combine(dir, "Activation.txt"), "demo,1,16,50\r\n");
        Basic.ToolBoxNames = null;   // Init's Activation then keeps the gate set here
        Basic.PasswordValid[Basic.eSpikeEx] = 1;
        try
        {
            var main = Menu("eSpikeExperimentToolStripMenuItem_Click");
            var form = (Form)typeof(valdeLioForm).GetField("eSpike1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            Press(form, "Scopebutton");
            Assert.Equal(1, Basic.Simulation);
            // The demo timer feeds the file into the FIFO the scope draws from.
            for (int t = 0; t < 1000 && Program.DataAq.DecodeFIFO.WritePointer <= 500; t++) { Application.DoEvents(); Thread.Sleep(10); }
            int fed = Program.DataAq.DecodeFIFO.WritePointer;
            Press(form, "Stopbutton");
            // The run's threads set the window's buttons and message box as they end: the test waits without painting it.
            for (int t = 0; t < 500 && SBscope.RunningStatus != 0; t++) Thread.Sleep(10);
            form.Close();
            Assert.True(fed > 500, fed + " samples");
            Assert.Equal(0, SBscope.RunningStatus);
        }
        finally
        {
            Basic.ToolBoxNames = new string[5];
        }
    }

    [Fact]
    public void ESpikeScopesAndRecordsTheNetworkDevice()
    {
        string rfn = Path.Combine(dir, "cell"), sfn = Path.Combine(dir, "p.stm");
        // A stimulation protocol ("SBC ", mode 5, version 1): 2 trials recording 10 ms of a 10 ms period.
        var words = new uint[100]; words[31] = 10; words[32] = 10; words[33] = 2;
        using (var w = new BinaryWriter(File.Create(sfn))) { w.Write("SBC ".ToCharArray()); w.Write(5); w.Write(1); foreach (var x in words) w.Write(x); }
        File.WriteAllText(Path.Combine(dir, "eBridgeSetting.txt"), "Network@127.0.0.1\n");
        Basic.ToolBoxNames = null;   // Init's Activation then keeps the gate set here
        Basic.isLinux = false;
        Basic.PasswordValid[Basic.valdeLio] = 1;
        Basic.PasswordValid[Basic.eSpikeEx] = 1;
        try
        {
            using (var device = new eWaveDevice.EWaveDevice(System.Net.IPAddress.Loopback))
            {
                var main = Menu("eSpikeExperimentToolStripMenuItem_Click");
                var form = (Form)typeof(valdeLioForm).GetField("eSpike1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
                Assert.Equal(Basic.calbeRelModes.SpikeSorting_online, Basic.calbeRelMode);
                Assert.IsType<Device.DEV_eWave_WIFI>(eBridgeDAQ.SBDAQ1);
                var stop = (Button)form.Controls.Find("Stopbutton", true)[0];
                // A click on the Mode entry of the scope's setting bar turns it from Off to One Trace.
                var scope = Program.DataAq.Scope[0];
                scope.PB2MouseDown(null, new MouseEventArgs(MouseButtons.Left, 1, scope.SettingBarParameters[0].XPosition + 2, 5, 0));
                Press(form, "Scopebutton");
                // The sorting loop filters the device's samples into the FIFO the scope draws from. The run's own
                // threads set the window's buttons and message box, so the test waits without painting the window.
                for (int t = 0; t < 1000 && Program.DataAq.DecodeFIFO.WritePointer <= 500; t++) Thread.Sleep(10);
                int filtered = Program.DataAq.DecodeFIFO.WritePointer;
                stop.PerformClick();
                for (int t = 0; t < 500 && SBscope.RunningStatus != 0; t++) Thread.Sleep(10);
                Assert.Equal(0, SBscope.RunningStatus);
                Assert.True(filtered > 500, filtered + " samples");
                // The user shows the sine at 200µv a division (V/D twice), passes it up to 5000 Hz (HF back one)
                // and, with the Level bar on W1 Level1 and then W1 Level2, clicks 50 and 100 px above the zero line.
                MouseButtons[] bar = { MouseButtons.Left, MouseButtons.Left, MouseButtons.Right, MouseButtons.Left };
                int[] entry = { 1, 1, 4, 5 };
                for (int c = 0; c < bar.Length; c++) scope.PB2MouseDown(null, new MouseEventArgs(bar[c], 1, scope.SettingBarParameters[entry[c]].XPosition + 2, 5, 0));
                var pb1 = (PictureBox)typeof(SBscope).GetField("PB1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scope);
                MethodInfo mouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                mouseDown.Invoke(pb1, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 100, scope.Setting.VerticalOffset - 50, 0) });
                scope.PB2MouseDown(null, new MouseEventArgs(MouseButtons.Left, 1, scope.SettingBarParameters[5].XPosition + 2, 5, 0));
                mouseDown.Invoke(pb1, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 100, scope.Setting.VerticalOffset - 100, 0) });
                Assert.InRange(eWaveDevice.EWaveDevice.Sample(0, 50), Program.DataAq.Window[0].Level1 + 1, Program.DataAq.Window[0].Level2 - 1);
                var boxes = form.Controls.OfType<TextBox>().ToList();
                boxes.First(b => b.Text == "eSpike").Text = rfn;
                boxes[boxes.FindIndex(b => b.Text == rfn) + 1].Text = sfn;
                Press(form, "Startbutton");
                for (int t = 0; t < 1500 && SBscope.RunningStatus != 0; t++) Thread.Sleep(10);
                // Window 1's spikes are swept in green on its scope.
                byte[] sweep = Program.DataAq.Scope[1].Screen3;
                Assert.Contains(Enumerable.Range(0, sweep.Length / 4), p => sweep[4 * p] == 0 && sweep[4 * p + 1] == 128 && sweep[4 * p + 2] == 0);
                form.Close();
                Assert.Equal(0, SBscope.RunningStatus);
                Assert.Equal(new byte[] { 2, 9, 3, 2, 9, 3 }, device.Ops.Where(op => op != 20).ToArray());
            }
        }
        finally
        {
            Basic.ToolBoxNames = new string[5];
            Basic.PasswordValid[Basic.valdeLio] = 0;
        }
        // Each 10 ms trial of 500 samples keeps its first 496 (up to its last whole scope point) raw
        // samples of channel 1: the device's sine, sample after sample.
        byte[] stream = File.ReadAllBytes(rfn + ".Stream");
        Assert.Equal(2 * 496 * 4, stream.Length);
        int[] kept = Enumerable.Range(0, 2 * 496).Select(i => BitConverter.ToInt32(stream, 4 * i)).ToArray();
        int first = Enumerable.Range(0, 200).First(n => eWaveDevice.EWaveDevice.Sample(0, n) == kept[0] && eWaveDevice.EWaveDevice.Sample(0, n + 1) == kept[1]);
        for (int k = 0; k < 2 * 496; k++) Assert.Equal(eWaveDevice.EWaveDevice.Sample(0, first + k + k / 496 * 4), kept[k]);
        // The PSTH: its header, a byte per trial, then a spike byte per ms of both trials.
        byte[] psth = File.ReadAllBytes(rfn + ".PSTH");
        Assert.Equal("SBC ", Encoding.ASCII.GetString(psth, 0, 4));
        Assert.Equal(100 + 2 + 2 * 10, psth.Length);
        // Window 1 finds one spike a sine period, in the ms bin where the recorded sine rises through its Level1
        // (a byte closes each 50 samples); window 2, left unplaced, finds none.
        int level1 = Program.DataAq.Window[0].Level1;
        int[] rises = Enumerable.Range(1, kept.Length - 1).Where(k => k % 496 != 0 && kept[k - 1] <= level1 && kept[k] > level1).Select(k => k / 496 * 10 + (k % 496 + 48) / 50).ToArray();
        int[] bins = Enumerable.Range(0, 20).Where(b => psth[102 + b] != 0).ToArray();
        Assert.True(rises.Length >= 4, string.Join(",", rises));
        Assert.Equal(rises, bins);
        Assert.All(bins, b => Assert.Equal(1, psth[102 + b]));
        Assert.StartsWith("Time(ms)\tComment", File.ReadAllText(rfn + ".Event"));
    }

    [Fact]
    public void SettingBarShowsItsEntriesInTheFormAndStepsThemOnAClick()
    {
        using (var form = new Form { ClientSize = new Size(300, 100) })
        {
            var bar = new SettingBar(form, 1);
            bar.LoadSettingBar("Zoom:1x,1,2x,2");
            var box = form.Controls.OfType<PictureBox>().Single();
            Assert.NotNull(box.Image);
            bar.PB2MouseDown(box, new MouseEventArgs(MouseButtons.Left, 1, bar.SettingBarParameters[0].XPosition + 2, 5, 0));
            Assert.Equal(1, bar.SettingBarParameters[0].StateNumber);
        }
    }

    [Fact]
    public void ToyCheersWhenTheScoreReachesTen()
    {
        // A short silent tada.Wav in the working folder, named as the toy looks it up.
        using (var w = new BinaryWriter(File.Create(Basic.working_path + @"\tada.Wav")))
        {
            w.Write("RIFF".ToCharArray()); w.Write(36 + 1600); w.Write("WAVEfmt ".ToCharArray());
            w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
            w.Write("data".ToCharArray()); w.Write(1600); w.Write(new byte[1600]);
        }
        eBridgeDAQ.SBDAQ1 = new SBDAQ();
        eBridgeDAQ.ToySBDAQ = new SBDAQ();
        int x = 0, y = 0;
        string files = "";
        // A reward time of 0 scores a point on every pass while the state is held.
        var toy = new Toys(new Form(), null, ref x, ref y, 100, 20, ref files, 20, new PictureBox(), 0, "Front");
        toy.PanelOut[0] = 1;
        var play = new Thread(toy.ToyAction);
        play.Start();
        for (int t = 0; t < 500 && toy.ScoreCounter < 11; t++) Thread.Sleep(10);
        toy.ThreadAbort = true;
        play.Join();
        eBridgeDAQ.ToySBDAQ = null;
        var cheer = (System.Media.SoundPlayer)typeof(Toys).GetField("CheerUpSound", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(toy);
        for (int t = 0; t < 200 && !cheer.IsLoadCompleted; t++) Thread.Sleep(10);
        Assert.True(toy.ScoreCounter >= 11, toy.ScoreCounter + " points");
        Assert.True(cheer.IsLoadCompleted);   // the cheer was played
    }
}
