/*
 * Tests that build the live panels and the biofeedback game, either from a template file the main
 * window opens or directly from single JSON entries, then run each panel's thread against a
 * synthetic signal in a FIFO and check what the panel computed or drew. Device installs a shared
 * device and a scene FIFO. Open or Bio then builds the main window and the BioFeedback. Run starts
 * the thread and ends it by setting DaqIsClosed to 1, the flag every test here uses to stop a
 * panel thread. Much of this is static state shared across tests: the main window, the play box
 * panel, channel names, panel counters and the device. Each test saves and restores the parts it
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using calbeRel;
using eBridge;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>
/// The live panels not covered elsewhere and the biofeedback game, built from
/// template entries by BioFeedback and run on their own threads as the play box starts them.
/// </summary>
[Collection("calbeRel statics")]
public class LivePanelsTests
{
    /// <summary>
    /// 8000 samples at 1000 Hz is 8 s of signal, below the 10000 given to the FIFO in Device, so no
    /// sample wraps.
    /// </summary>
    const int Rate = 1000, Count = 8000;

    /// <summary>
    /// Builds a BioFeedback without a template file, for panels added one by one with Add; the
    /// Panel array holds exactly the given number of slots.
    /// </summary>
    static BioFeedback Bio(int panels)
    {
        // A main window left by an earlier test is kept; only the BioFeedback on it is replaced.
        if (Program.valdeLioForm1 == null)
        {
            // The valdeLioForm constructor is skipped; only the PictureBox is set, because nothing
            // else of the window is touched on this path.
            var main = (valdeLioForm)FormatterServices.GetUninitializedObject(typeof(valdeLioForm));
            main.PicBox = new PictureBox();
            Program.valdeLioForm1 = main;
        }
        // The panels added afterwards read DataStream 'Ch1', the first of these names.
        SBPanel.ChannelsString = "Ch1,Ch2";
        var bio = new BioFeedback(new Form { Width = 1000, Height = 800 }, new Form());
        Program.valdeLioForm1.BioFeedBack1 = bio;
        bio.Panel = new SBPanel[panels];
        // Add numbers panels from this counter, so resetting it makes the first Add fill slot 0.
        BioFeedback.TotalPanelNumbers = 0;
        return bio;
    }

    /// <summary>
    /// The main window opens a template of the play box and the given entries (SBPanel1 on), with
    /// the channel names its start-up gives.
    /// </summary>
    static BioFeedback Open(string dir, string panels, string pages = "P1Name:'P1'")
    {
        // Unlike Bio, the Form base constructor is run on the uninitialized object, so the window
        // has a working Form part while valdeLioForm's own constructor still never runs.
        var main = (valdeLioForm)FormatterServices.GetUninitializedObject(typeof(valdeLioForm));
        typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(main, null);
        main.PicBox = new PictureBox();
        Program.valdeLioForm1 = main;
        var bio = new BioFeedback(new Form { Width = 1000, Height = 800 }, new Form());
        main.BioFeedBack1 = bio;
        // The entries are written as one JSON object; SBPanel0 is always the play box and the
        // caller's entries follow from SBPanel1.
        BioFeedback.ProtocolFileName = Path.Combine(dir, "Live.SBT");
        System.IO.File.WriteAllText(BioFeedback.ProtocolFileName, "{SBPanel0:{Type:'PLAYBOX',Name:'PlayBox'}," + panels + ",PagesNames:{" + pages + "},Version:'96'}");
        Basic.NumberofMachineActiveChannels = 5;   // the start-up default without a settings file
        Assert.Empty(AnalysisAndSetupTests.Answer(main.OpenTemplate));   // no message: the template is taken
        return bio;
    }

    /// <summary>
    /// The counter is taken and then incremented, so after Bio(2) the first call fills Panel[0] and
    /// the second fills Panel[1]; MakeSubClasses must return 0 for the entry to count as built.
    /// </summary>
    static SBPanel Add(BioFeedback bio, string json)
    {
        int n = BioFeedback.TotalPanelNumbers++;
        Assert.Equal(0, bio.MakeSubClasses(JObject.Parse(json), n));
        return bio.Panel[n];
    }

    /// <summary>A device at 1000 Hz whose channel 0 holds a 10 Hz sine of 1000 counts.</summary>
    static FiFo.DecodeFIFOs Device()
    {
        // A new SBDAQ replaces the shared device on each call, so nothing carries over from an
        // earlier test.
        eBridgeDAQ.SBDAQ1 = new SBDAQ();
        eBridgeDAQ.SBDAQ1.DAQProperties1.sampleRate = Rate;
        eBridgeDAQ.SBDAQ1.DAQProperties1.NumberOfChannels = 16;
        // Sixteen channels, matching NumberOfChannels set above.
        var fifo = new FiFo.DecodeFIFOs(10000, 200, 16, true);
        // 10 Hz at 1000 Hz is 100 samples per period; for example, sample 25 gives 1000 *
        // sin(pi/2) = 1000, the peak.
        for (int i = 0; i < Count; i++) fifo.DataChannel[0, i] = (int)(1000 * Math.Sin(2 * Math.PI * 10 * i / Rate));
        // The write pointer sits on the last written sample, 7999, so the whole signal is already
        // available to a reader.
        fifo.WritePointer = Count - 1;
        eBridgeDAQ.SBDAQ1.DecodeFIFO = fifo;
        // 0 marks the device as open; the panel threads run until this becomes 1.
        eBridgeDAQ.SBDAQ1.DaqIsClosed = 0;
        // The play box gives the ERP panels a scene FIFO; here one trial starts at sample 6000.
        Panel_Scene.SceneFIFO = new FiFo.DecodeFIFOs(fifo.FIFOSize);
        // The scene FIFO gets the same size and write position as the data FIFO, so a trial mark
        // at 6000 lies inside the written data.
        Panel_Scene.SceneFIFO.WritePointer = Count - 1;
        Panel_Scene.SceneFIFO.isValidTriail[6000] = true;
        return fifo;
    }

    /// <summary>
    /// Runs the panel's thread as the play box starts it until it has read the FIFO (or ends), then
    /// closes the device and waits for the thread to end; gives what the thread threw.
    /// </summary>
    static Exception Run(SBPanel panel, FiFo.DecodeFIFOs fifo, int count)
    {
        // The lambda writes the thread's exception here, so a failure on the panel thread reaches
        // the test instead of ending the process.
        Exception error = null;
        var thread = new Thread(() => { try { panel.ThreadFunction(); } catch (Exception e) { error = e; } });
        thread.Start();
        // Waits at most 1000 * 10 ms = 10 s; the wait stops early when the thread ends on its own
        // or this panel's read pointer is within 12 samples of count.
        for (int t = 0; t < 1000 && thread.IsAlive && fifo.ReadPointer[panel.PanelNumber] < count - 12; t++) Thread.Sleep(10);
        // All three flags are set together, so the panel's loop ends whichever of them it checks.
        eBridgeDAQ.SBDAQ1.DaqIsClosed = fifo.DaqIsClosed = Panel_Scene.SceneFIFO.DaqIsClosed = 1;
        Assert.True(thread.Join(5000), panel.ObjectType + " did not end");
        return error;
    }

    [Fact]
    public void LivePanels_FromTemplate_RunOnTheSignal()
    {
        // Each run gets its own folder, so files from other runs or tests cannot be picked up.
        string dir = Path.Combine(Path.GetTempPath(), "live-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "Image"));
        using (var red = new Bitmap(8, 8))
        {
            // An 8x8 all-red picture, so the Image panel's centre pixel must be red whatever
            // scaling it uses.
            using (var g = Graphics.FromImage(red)) g.Clear(Color.Red);
            red.Save(Path.Combine(dir, "Image", "red.png"));
        }
        BioFeedback.ProtocolPath = dir;   // the Image panel joins it with "\\Image\\" and the file name
        // The state counter is zeroed for the STATE row and restored after the table.
        int states = BioFeedback.TotalStateNumber;
        BioFeedback.TotalStateNumber = 0;
        var names = Basic.ChannelsStringArray;
        var playBox = BioFeedback.PlayBoxPanel;   // every template has one; the eTraceCBox marks itself there
        // Shared placement and signal: a 1 s window at 1000 Hz is 1000 samples, and the 10 Hz sine
        // lies inside the 8 to 12 Hz Alpha band.
        const string at = "X:0,Y:0,W:0.3,H:0.3,DataStream:'Ch1',Band:'Alpha(8-12)','Window Time':1";
        // Each row pairs a template entry with a check run after the thread has ended; a null
        // check means the row only has to run without throwing. Several checks expect FFTout[10]
        // to carry the full 1000-count amplitude within 5%.
        var table = new List<Tuple<string, Action<SBPanel>>>
        {
            Tuple.Create<string, Action<SBPanel>>("{Type:'VAL',Name:'Val1',Mode:'Others'," + at + "}",
                p => Assert.InRange(p.FFTout[10], 950, 1050)),   // the value it prints is this band sum
            Tuple.Create<string, Action<SBPanel>>("{Type:'LIGHT',Name:'Light1',ThresholdA:100,ThresholdB:200," + at + "}",
                p => Assert.True(p.SignalValue1 > p.Threshold[1])),   // above ThresholdB: the third lamp
            Tuple.Create<string, Action<SBPanel>>("{Type:'QEEG',Name:'QEEG1'," + at + "}",
                p => Assert.InRange(((Panel_QEEG)p).QEEGPoints.Value[0], 900, 1100)),
            Tuple.Create<string, Action<SBPanel>>("{Type:'ERP',Name:'ERP1',TrialTime:1,X:0,Y:0,W:0.3,H:0.3,DataStream:'Fz'}",
                p => Assert.False(Panel_Scene.SceneFIFO.isValidTriail[6000], "the trial mark is taken")),
            Tuple.Create<string, Action<SBPanel>>("{Type:'IMPEDANCE',Name:'Imp1'," + at + "}",
                p => Assert.InRange(p.FFTout[10], 950, 1050)),   // the 10 Hz test tone
            Tuple.Create<string, Action<SBPanel>>("{Type:'STATE',Name:'State1',StateNumber:1," + at + "}", null),
            Tuple.Create<string, Action<SBPanel>>("{Type:'TEXT',Name:'Text1',PanelMode:'Table'," + at + "}", null),
            Tuple.Create<string, Action<SBPanel>>("{Type:'IMAGE',Name:'Image1',File:'red.png'," + at + "}",
                p => Assert.Equal(Color.Red.ToArgb(), p.BMP.GetPixel(p.Width / 2, p.Height / 2).ToArgb())),
            Tuple.Create<string, Action<SBPanel>>("{Type:'HTML',Name:'Html1',File:'http://127.0.0.1/index.html'," + at + "}",
                p => Assert.Equal("http://127.0.0.1/index.html", p.webview1.Source.ToString())),
            Tuple.Create<string, Action<SBPanel>>("{Type:'VEEG',Name:'VEEG1'," + at + "}", null),
            Tuple.Create<string, Action<SBPanel>>("{Type:'ETRACECBOX',Name:'eTrace1'," + at + "}", null),
        };
        foreach (var row in table)
        {
            // A fresh device and a fresh main window for each row, so each panel reads its own
            // full FIFO from the start.
            var fifo = Device();
            // Panel[0] is the row's SBPanel1; the play box of SBPanel0 is not in this array.
            var panel = Open(dir, "SBPanel1:" + row.Item1).Panel[0];
            eBridgeDAQ.SBDAQ1.DaqIsClosed = fifo.DaqIsClosed = 0;   // opening the template stopped the device; the play box starts it
            if (panel.ThreadStatus && panel.ObjectType != "ETRACECBOX") { panel.DataStreamReset = true; panel.DataStreamProcess(); }   // as the play box starts a run
            Exception error = Run(panel, fifo, Count);
            // The row's entry is put in the message, so a failure names the panel type that threw.
            Assert.True(error == null, row.Item1 + ": " + error);
            // Rows without a check are skipped by the null-conditional call.
            row.Item2?.Invoke(panel);
        }
        Basic.ChannelsStringArray = names;   // the ERP panel renamed them all Fz
        BioFeedback.TotalStateNumber = states;
        BioFeedback.TotalPanelNumbers = 0;
        // The flag is read before the saved play box is put back, because the play box holding it
        // is the one from the last template; the assertion comes after the restore, so a failure
        // still leaves the statics restored.
        bool eTraceMarked = BioFeedback.PlayBoxPanel.IseTracePresent;
        BioFeedback.PlayBoxPanel = playBox;
        Assert.True(eTraceMarked);
    }

    [Fact]
    public void SpikeScope_FromTemplate_DrawsTheSortersSpikes()
    {
        string dir = Path.Combine(Path.GetTempPath(), "spike-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // A 50 kHz device whose channel 0 holds, in turn every 250 samples, a low spike with a deep
        // trough and a spike three times as tall with a shallow one, in noise.
        const int count = 200000, size = 250000;
        // A fixed seed makes the noise and the amplitude jitter the same on every run.
        var random = new Random(1);
        eBridgeDAQ.SBDAQ1 = new SBDAQ();
        eBridgeDAQ.SBDAQ1.DAQProperties1.sampleRate = 50000;
        // Init runs after the sample rate is set, so it works from 50000.
        eBridgeDAQ.SBDAQ1.DAQProperties1.Init();
        var fifo = new FiFo.DecodeFIFOs(size, 200, 4, true);
        for (int i = 0; i < count; i++)
        {
            // t is the position within each 250-sample period, and odd periods hold the tall
            // spike.
            int t = i % 250;
            bool tall = (i / 250) % 2 == 1;
            // The jitter keeps each amplitude within 0.95 to 1.05 of 1000 or 3000.
            double amp = (tall ? 3000 : 1000) * (0.95 + 0.1 * random.NextDouble());
            // A 15-sample positive half sine, which is 0.3 ms at 50 kHz, then a 30-sample trough:
            // a low spike of 1000 dips to -1000, while a tall one of 3000 dips only to -900.
            double spike = t < 15 ? amp * Math.Sin(Math.PI * t / 15) : t < 45 ? -(tall ? 0.3 : 1.0) * amp * Math.Sin(Math.PI * (t - 15) / 30) : 0;
            // Uniform noise of at most 20 counts either way is added.
            fifo.DataChannel[0, i] = (int)(spike + random.Next(-20, 21));
        }
        eBridgeDAQ.SBDAQ1.DecodeFIFO = fifo;
        Panel_Scene.SceneFIFO = new FiFo.DecodeFIFOs(size);
        var names = Basic.ChannelsStringArray;
        var playBox = BioFeedback.PlayBoxPanel;
        var bio = Open(dir, "SBPanel1:{Type:'SPIKESCOPE',Name:'Spike1',X:0,Y:0,W:0.4,H:0.6,DataStream:'Ch1','V/D':0.0005,'T/D':0.001}," +
            "SBPanel2:{Type:'ESORTER',Name:'eSorter1',X:0.5,Y:0,W:0.3,H:0.3,DataStream:'Ch1'}");
        // The saved play box is put back at once, right after the template has replaced it.
        BioFeedback.PlayBoxPanel = playBox;
        SBPanel scope = bio.Panel[0], sorter = bio.Panel[1];
        try
        {
            // The play box starts both panels' threads; the device then writes 500 samples every 10 ms.
            eBridgeDAQ.SBDAQ1.DaqIsClosed = fifo.DaqIsClosed = 0;
            // The write pointer starts at 0, so both threads see the samples arrive block by block
            // instead of all at once.
            fifo.WritePointer = 0;
            Exception error = null;
            var threads = new List<Thread>();
            foreach (var panel in new[] { scope, sorter })
            {
                panel.DataStreamReset = true;
                panel.DataStreamProcess();
                // Both threads share one error variable; if both throw, the one that throws last
                // is kept.
                var thread = new Thread(() => { try { panel.ThreadFunction(); } catch (Exception e) { error = e; } });
                thread.Start();
                threads.Add(thread);
            }
            // 400 steps of 500 samples, about 4 s, close to the 50 kHz real rate.
            for (int w = 500; w < count; w += 500)
            {
                fifo.WritePointer = w;
                Thread.Sleep(10);
            }
            // Waits at most 5 s for the scope to read to within 1000 samples of the end.
            for (int t = 0; t < 500 && fifo.ReadPointer[scope.PanelNumber] < count - 1000; t++) Thread.Sleep(10);
            eBridgeDAQ.SBDAQ1.DaqIsClosed = fifo.DaqIsClosed = Panel_Scene.SceneFIFO.DaqIsClosed = 1;
            foreach (var thread in threads) Assert.True(thread.Join(5000));
            Assert.Null(error);
            // The scope draws from the very Sorting object the sorter fills, not from a copy.
            Assert.Same(sorter.sorting, scope.sorting);
            // The sorter's two groups after its clustering; the tall shape's is the group of the
            // tallest spike it sorted.
            Sorting sorting = scope.sorting;
            Assert.Equal(2, sorting.NumberOfAutoClusters);
            int tall = 0, peak = 0;
            // Column 0 is compared as the spike height and column 13 is the group, so tall ends up
            // as the group of the highest spike from index ClusterEvery on.
            for (int i = ((Panel_Sorter)sorter).ClusterEvery; i < sorting.PCASpikeNumber; i++)
            {
                if (sorting.SpikeFeature.Features[i, 0] > peak)
                {
                    peak = sorting.SpikeFeature.Features[i, 0];
                    tall = sorting.SpikeFeature.Features[i, 13];
                }
            }
            // The picture on the screen: group g has its baseline at g * Height / (groups + 2) and
            // the height of its shape above it.
            var shown = (Bitmap)scope.PicBox.Image;
            // With two groups, Height / (groups + 2) is Height / 4, so groups 2 and 3 have their
            // baselines at 2 * band and 3 * band.
            int band = shown.Height / 4;
            var height = new int[4];
            for (int group = 2; group <= 3; group++)
            {
                // Scans from half a band above the baseline downward to the current top, which
                // only moves up. The final top is the highest non-black pixel in that half band,
                // so height is how far the drawn shape rises.
                int baseline = group * band, top = baseline;
                for (int x = 1; x < shown.Width; x++)
                    for (int y = baseline - band / 2; y < top; y++)
                        if (shown.GetPixel(x, y).ToArgb() != Color.Black.ToArgb()) top = y;
                height[group] = baseline - top;
            }
            // The groups are 2 and 3, so the other group is 5 - tall; for example, tall 3 gives
            // low 2.
            int low = 5 - tall;
            // The tall shape is three times the low one, so its height must fall between 2 and 4
            // times; the floor of 5 pixels keeps that ratio meaningful.
            Assert.True(height[low] >= 5 && height[tall] >= 2 * height[low] && height[tall] <= 4 * height[low], "spike heights " + height[low] + ", " + height[tall]);
        }
        finally
        {
            Basic.ChannelsStringArray = names;
            BioFeedback.TotalPanelNumbers = 0;   // the next main window starts with an empty panel list
        }
    }

    [Fact]
    public void ScopePanel_SpikeSignalOnAPort_GetsASpikeMixerPerChannel()
    {
        string dir = Path.Combine(Path.GetTempPath(), "port-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        var names = Basic.ChannelsStringArray;
        var playBox = BioFeedback.PlayBoxPanel;
        // The sorter mode is saved and restored in the finally block.
        int sorter = eBridgeDAQ.SorterModeEnabled;
        Device();
        try
        {
            var scope = Open(dir, "SBPanel1:{Type:'SCOPE',Name:'Scope1',X:0,Y:0,W:0.6,H:0.4,DataStream:'PortA',Signal:'Spike'}").Panel[0];
            scope.DataStreamReset = true;
            scope.DataStreamProcess();   // as the play box starts a run
            // A port yields eight mixers, all of the spike kind, and the last one reads channel 7.
            Assert.Equal(8, scope.DataMixer1.Length);
            Assert.All(scope.DataMixer1, m => Assert.IsType<SBPanel.DataMixer_Spike>(m));
            Assert.Equal(7, scope.DataMixer1[7].Channel[0]);
        }
        finally
        {
            Basic.ChannelsStringArray = names;
            BioFeedback.PlayBoxPanel = playBox;
            BioFeedback.TotalPanelNumbers = 0;
            eBridgeDAQ.SorterModeEnabled = sorter;
        }
    }

    [Fact]
    public void AnalyzePanel_Psth_CountsTheSortedSpikesInTheirTimeBins()
    {
        Device();
        Bio(1);
        // The panel is built directly, with no template or BioFeedback array, and reads spike
        // channel 0.
        var panel = new Panel_Analyze(new Form { Width = 1000, Height = 800 }, null, JObject.Parse("{Type:'ANALYZE',Name:'Analyze1',X:0,Y:0,W:0.3,H:0.3,'Spike Channel':'0'}"));
        panel.sorting = new Sorting(1000, 4, 100);
        foreach (int time in new[] { 100, 100, 250 })   // three spikes of group 1 (channel 0), at 100, 100 and 250 ms
        {
            // Column 12 takes the time and column 13 the group on the same row; the increment
            // comes only on the second write, so both values land on one spike.
            panel.sorting.SpikeFeature.Features[panel.sorting.PCASpikeNumber, 12] = time;
            panel.sorting.SpikeFeature.Features[panel.sorting.PCASpikeNumber++, 13] = 1;
        }
        Exception error = null;
        var thread = new Thread(() => { try { panel.ThreadFunction(); } catch (Exception e) { error = e; } });
        thread.Start();
        // Gives the thread half a second to build its histogram before the device is closed.
        Thread.Sleep(500);
        eBridgeDAQ.SBDAQ1.DaqIsClosed = 1;
        Assert.True(thread.Join(5000));
        Assert.Null(error);
        // The analysis board is a private field, so it is read by reflection.
        var board = (PSTHAnalysis)typeof(Panel_Analyze).GetField("An", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
        int[] psth = board.FileBuffer[0].PSTH;   // the histogram the analysis board measures
        // The bins are read as 1 ms wide, so the two spikes at 100 ms land in bin 100 and the one
        // at 250 ms lands in bin 250; a sum of 3 means no spike was lost or counted twice.
        Assert.Equal(2, psth[100]);
        Assert.Equal(1, psth[250]);
        Assert.Equal(3, psth.Sum());
    }

    [Fact]
    public void Template_SavedAfterAPageWasDeleted_OpensWithTheOtherPages()
    {
        string dir = Path.Combine(Path.GetTempPath(), "pages-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        var names = Basic.ChannelsStringArray;
        var playBox = BioFeedback.PlayBoxPanel;
        Device();
        // The pages name only P1 and P3, as a template saved after page 2 was deleted.
        Open(dir, "SBPanel1:{Type:'TEXT',Name:'Text1',PanelMode:'Table',X:0,Y:0,W:0.3,H:0.3,DataStream:'Ch1'}", "P1Name:'Rest',P3Name:'Task'");
        // Statics are restored before asserting, so a failed assertion leaves them clean for later
        // tests.
        Basic.ChannelsStringArray = names;
        BioFeedback.PlayBoxPanel = playBox;
        BioFeedback.TotalPanelNumbers = 0;
        // Page 2 is marked absent, P3's name lands at index 2, and the page count covers only the
        // two pages present.
        Assert.Equal(new[] { 1, 0, 1 }, new[] { BioFeedback.PagesStatus[0], BioFeedback.PagesStatus[1], BioFeedback.PagesStatus[2] });
        Assert.Equal("Task", BioFeedback.PagesName[2]);
        Assert.Equal(2, BioFeedback.TotalPagenumber);
    }

    [Fact]
    public void SceneAndAnimation_ShowThePicturesOfTheirProtocolFolders()
    {
        string dir = Path.Combine(Path.GetTempPath(), "frames-" + Guid.NewGuid().ToString("N"));
        // Each folder gets one red picture named 1.png: the state's image folder and the
        // animation's folder.
        foreach (var folder in new[] { Path.Combine(dir, "Image", "Calm"), Path.Combine(dir, "Animation", "Stars") })
        {
            Directory.CreateDirectory(folder);
            using (var red = new Bitmap(8, 8))
            {
                using (var g = Graphics.FromImage(red)) g.Clear(Color.Red);
                red.Save(Path.Combine(folder, "1.png"));
            }
        }
        BioFeedback.ProtocolPath = dir + "\\";   // the program ends the protocol path with '\'
        var names = Basic.ChannelsStringArray;
        var playBox = BioFeedback.PlayBoxPanel;
        var fifo = Device();
        // The game's Logic1 names State1, and the state panel points to the Calm folder.
        var bio = Open(dir, "SBPanel1:{Type:'STATE',Name:'State1',StateNumber:1,Folder:'Calm',X:0,Y:0,W:0.1,H:0.1}," +
            "SBPanel2:{Type:'SCENE',Name:'Scene1',X:0.2,Y:0,W:0.3,H:0.3}," +
            "SBPanel3:{Type:'GAME',Name:'Game1',X:0.6,Y:0,W:0.3,H:0.3,GameType:'ANIMATION',GameFiles:'Stars',Logic1:'State1'}");
        BioFeedback.PlayBoxPanel = playBox;
        SBPanel scene = bio.Panel[1], game = bio.Panel[2];
        try
        {
            var animation = (Bitmap)game.PicBox.Image;   // the animation's first picture under its score line
            Assert.Equal(Color.Red.ToArgb(), animation.GetPixel(animation.Width / 2, animation.Height / 2).ToArgb());

            // The device is opened again for the scene's run, after the template was opened.
            eBridgeDAQ.SBDAQ1.DaqIsClosed = fifo.DaqIsClosed = 0;
            Exception error = null;
            var thread = new Thread(() => { try { scene.ThreadFunction(); } catch (Exception e) { error = e; } });
            thread.Start();
            // Waits at most 3 s for the scene to mark a trial at the last written sample, 7999.
            for (int t = 0; t < 300 && !Panel_Scene.SceneFIFO.isValidTriail[Count - 1]; t++) Thread.Sleep(10);
            eBridgeDAQ.SBDAQ1.DaqIsClosed = fifo.DaqIsClosed = 1;
            Assert.True(thread.Join(5000));
            Assert.Null(error);
            Assert.True(Panel_Scene.SceneFIFO.isValidTriail[Count - 1], "the trial is marked");
            // The scene shows the only picture under Image\Calm, so its centre pixel is red.
            Assert.Equal(Color.Red.ToArgb(), scene.BMP.GetPixel(scene.Width / 2, scene.Height / 2).ToArgb());
        }
        finally
        {
            Basic.ChannelsStringArray = names;
            BioFeedback.TotalPanelNumbers = 0;
        }
    }

    [Fact]
    public void GamePanel_VideoPlaysAndScoresOnlyWhileTheBarIsOnTarget()
    {
        Device();
        // The clip path is built from the protocol path, which the URL check below matches only by
        // its ending.
        BioFeedback.ProtocolPath = Path.GetTempPath();
        var bio = Bio(2);
        var bar = Add(bio, "{Type:'BAR',Name:'Bar1',X:0,Y:0,W:0.2,H:0.3,DataStream:'Ch1',Band:'Alpha(8-12)'}");
        var game = Add(bio, "{Type:'GAME',Name:'Game1',X:0.3,Y:0,W:0.4,H:0.4,GameType:'Game',GameFiles:'clip.avi',Logic1:'Bar1',RewardTime:0.5}");
        var player = game.Movie1.axWindowsMediaPlayer1;
        Assert.EndsWith("clip.avi", player.URL);

        // NewThread creates PanelThread, which must exist before Start.
        game.NewThread();
        game.PanelThread.Start();
        Thread.Sleep(1700);   // off target, past the pause the player's loader gives a new file
        Assert.Equal(WMPLib.WMPPlayState.wmppsPaused, player.playState);
        Assert.Equal(0, game.Movie1.ScoreCounter);

        // The game's Logic1 is Bar1, so setting the bar's status puts the game on target.
        bar.PanelStatus = 1;
        // Waits at most 4 s for three points.
        for (int t = 0; t < 400 && game.Movie1.ScoreCounter < 3; t++) Thread.Sleep(10);
        // At 0.5 s per point, three points need at least 1.5 s on target.
        Assert.Equal(3, game.Movie1.ScoreCounter);   // a point per 0.5 s on target
        Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, player.playState);

        // Off target again: the player pauses and the score stays at 3.
        bar.PanelStatus = 0;
        Thread.Sleep(300);
        Assert.Equal(WMPLib.WMPPlayState.wmppsPaused, player.playState);
        Assert.Equal(3, game.Movie1.ScoreCounter);

        // Closing the device ends the game thread.
        eBridgeDAQ.SBDAQ1.DaqIsClosed = 1;
        BioFeedback.TotalPanelNumbers = 0;   // the next main window starts with an empty panel list
        Assert.True(game.PanelThread.Join(3000));
    }

    [Fact]
    public void GamePanel_VideoWithARewardTimeShorterThanATick_ScoresEveryTickOnTarget()
    {
        Device();
        BioFeedback.ProtocolPath = Path.GetTempPath();
        // No logic panel is given, so PanelOut[0] is set directly to hold the game on target; a
        // 0.05 s reward time is shorter than one tick of the loop.
        var game = Add(Bio(1), "{Type:'GAME',Name:'Game1',X:0,Y:0,W:0.4,H:0.4,GameType:'Game',GameFiles:'clip.avi',RewardTime:0.05}");
        game.Movie1.PanelOut[0] = 1;
        Exception error = null;
        // MovieAction is run on its own thread, without the panel thread.
        var thread = new Thread(() => { try { game.Movie1.MovieAction(); } catch (Exception e) { error = e; } });
        thread.Start();
        // Waits at most 1 s, and stops early on an error or three points.
        for (int t = 0; t < 100 && game.Movie1.ScoreCounter < 3 && error == null; t++) Thread.Sleep(10);
        eBridgeDAQ.SBDAQ1.DaqIsClosed = 1;
        BioFeedback.TotalPanelNumbers = 0;
        Assert.True(thread.Join(3000));
        Assert.Null(error);
        Assert.True(game.Movie1.ScoreCounter >= 3);
    }

    [Fact]
    public void GamePanel_ValdeLioWithARewardTimeShorterThanATick_ScoresOnTarget()
    {
        Device();
        BioFeedback.ProtocolPath = Path.GetTempPath();
        // The same check for the valdeLio game type, which needs only two points within the 1 s
        // wait.
        var game = Add(Bio(1), "{Type:'GAME',Name:'Game1',X:0,Y:0,W:0.4,H:0.4,GameType:'valdeLio',RewardTime:0.05}");
        game.valdeLio1.PanelOut[0] = 1;
        Exception error = null;
        var thread = new Thread(() => { try { game.valdeLio1.MovieAction(); } catch (Exception e) { error = e; } });
        thread.Start();
        for (int t = 0; t < 100 && game.valdeLio1.ScoreCounter < 2 && error == null; t++) Thread.Sleep(10);
        eBridgeDAQ.SBDAQ1.DaqIsClosed = 1;
        BioFeedback.TotalPanelNumbers = 0;
        Assert.True(thread.Join(3000));
        Assert.Null(error);
        Assert.True(game.valdeLio1.ScoreCounter >= 2);
    }

    [Fact]
    public void GamePanel_ValdeLio_SendsOneOnTargetAndZeroOffToTheCribOfItsSetting()
    {
        // The address as calbeRel.exe reads it from its configuration file.
        var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(typeof(SB_valdeLio).Assembly.Location);
        // Reads the address from calbeRel.exe's own configuration file, so the listener opens
        // where the game connects.
        SB_valdeLio.CribAddress = config.AppSettings.Settings["ValdeLioCribAddress"].Value;
        // The listener must be started before the game thread runs, or the game's first message
        // has no one to receive it.
        var crib = new TcpListener(IPAddress.Parse(SB_valdeLio.CribAddress), 8080);
        crib.Start();
        // Each message arrives on its own connection: next blocks until a client connects, reads
        // at most 8 bytes and returns them as ASCII text.
        Func<string> next = () =>
        {
            using (var client = crib.AcceptTcpClient())
            {
                var data = new byte[8];
                return System.Text.Encoding.ASCII.GetString(data, 0, client.GetStream().Read(data, 0, data.Length));
            }
        };
        try
        {
            Device();
            BioFeedback.ProtocolPath = Path.GetTempPath();
            var bio = Bio(2);
            var bar = Add(bio, "{Type:'BAR',Name:'Bar1',X:0,Y:0,W:0.2,H:0.3,DataStream:'Ch1',Band:'Alpha(8-12)'}");
            var game = Add(bio, "{Type:'GAME',Name:'Game1',X:0.3,Y:0,W:0.4,H:0.4,GameType:'valdeLio',Logic1:'Bar1',RewardTime:0.5}");
            game.NewThread();
            game.PanelThread.Start();
            // The first message is sent before the bar is set, so it reports off target.
            Assert.Equal("0", next());   // off target
            bar.PanelStatus = 1;
            string sent = "0";
            // Reads at most 20 messages, stopping at the first one that is not "0".
            for (int t = 0; t < 20 && sent == "0"; t++) sent = next();
            Assert.Equal("1", sent);
            eBridgeDAQ.SBDAQ1.DaqIsClosed = 1;
            BioFeedback.TotalPanelNumbers = 0;
            Assert.True(game.PanelThread.Join(3000));
        }
        finally
        {
            // The port is freed even when an assertion fails.
            crib.Stop();
        }
    }
}
