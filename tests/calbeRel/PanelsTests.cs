/*
 * Builds single panels from template JSON through BioFeedback, feeds them samples placed in a
 * decode FIFO, and checks the values, files and resources each panel type produces. The static
 * constructor puts a window object, built without running its constructor and given only a
 * PictureBox, into Program.valdeLioForm1; Make then attaches a new BioFeedback to it for each
 * panel. Device replaces the static SBDAQ1 with one whose FIFO's channel 0 already holds the
 * samples. RunThread runs a panel's ThreadFunction on its own thread until the panel's read
 * pointer nears the end, then sets DaqIsClosed to stop it. Tests in the collection share these
 * statics.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using calbeRel;
using eBridge;
using Newtonsoft.Json.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;
using File = System.IO.File;

/// <summary>
/// Panels as BioFeedback builds them from template entries.
/// </summary>
[Collection("calbeRel statics")]
public class PanelsTests
{
    /// <summary>
    /// The device sample rate in Hz; Sine relies on it, so at 1000 Hz a 10 Hz cycle spans 100
    /// samples.
    /// </summary>
    const int Rate = 1000;

    static PanelsTests()
    {
        // The main window only lends its canvas to the panels here.
        var main = (valdeLioForm)FormatterServices.GetUninitializedObject(typeof(valdeLioForm));
        // GetUninitializedObject skips the constructor, so none of the window's controls exist;
        // only PicBox is set.
        main.PicBox = new PictureBox();
        // Program is reached through the assembly by its name, and its valdeLioForm1 field is set
        // to this object, which Make reads back.
        typeof(valdeLioForm).Assembly.GetType("calbeRel.Program").GetField("valdeLioForm1").SetValue(null, main);
    }

    static SBPanel Make(string json)
    {
        // Each panel gets a new BioFeedback on a 1000 × 800 form.
        var bio = new BioFeedback(new Form { Width = 1000, Height = 800 }, new Form());
        ((valdeLioForm)typeof(valdeLioForm).Assembly.GetType("calbeRel.Program").GetField("valdeLioForm1").GetValue(null)).BioFeedBack1 = bio;
        // There is room for exactly one panel; MakeSubClasses fills index 0 from the JSON, and its
        // returned value is checked to be 0.
        bio.Panel = new SBPanel[1];
        BioFeedback.TotalPanelNumbers = 1;   // a template of one panel, counted before it is made
        Assert.Equal(0, bio.MakeSubClasses(JObject.Parse(json), 0));
        return bio.Panel[0];
    }

    /// <summary>A device stand-in: channel 0 of a fresh decode FIFO holds the given samples.</summary>
    static void Device(Func<int, int> sample, int count, int size)
    {
        // Each call replaces the static device, so a test starts with a new FIFO whatever an
        // earlier panel read.
        eBridgeDAQ.SBDAQ1 = new SBDAQ();
        eBridgeDAQ.SBDAQ1.DAQProperties1.sampleRate = Rate;
        // size must be at least count, because samples are written at indices 0 to count − 1.
        var fifo = new FiFo.DecodeFIFOs(size, 200, 4, true);
        for (int i = 0; i < count; i++) fifo.DataChannel[0, i] = sample(i);
        // WritePointer marks the last written index, count − 1, so a reader sees all count samples
        // as written.
        fifo.WritePointer = count - 1;
        eBridgeDAQ.SBDAQ1.DecodeFIFO = fifo;
        // While DaqIsClosed is 0 the panel loops keep running; the tests set it to 1 to end them.
        eBridgeDAQ.SBDAQ1.DaqIsClosed = 0;
    }

    /// <summary>Runs the panel's acquisition loop until it has read the whole FIFO.</summary>
    static void RunThread(SBPanel panel, int count)
    {
        // ThreadFunction keeps looping over the FIFO until the device is marked closed, so it runs
        // on its own thread while this one waits.
        var thread = new Thread(panel.ThreadFunction);
        thread.Start();
        var fifo = eBridgeDAQ.DecodeFIFO;
        // Waits in 10 ms steps, up to 30 s, until this panel's own read pointer is within 12
        // samples of the end; for 3000 samples it stops waiting at 2988.
        for (int t = 0; t < 3000 && fifo.ReadPointer[panel.PanelNumber] < count - 12; t++) Thread.Sleep(10);
        // The device is closed only then, which ends the loop; Join waits up to 5 s for the
        // thread.
        eBridgeDAQ.SBDAQ1.DaqIsClosed = 1;
        thread.Join(5000);
    }

    /// <summary>
    /// A 10 Hz sine with amplitude 1000: at Rate 1000, i = 25 gives sin(π/2) × 1000 = 1000.
    /// </summary>
    static int Sine(int i) => (int)(1000 * Math.Sin(2 * Math.PI * 10 * i / Rate));

    [Fact]
    public void FftPanel_SineOf10Hz_PeaksInBin10()
    {
        // The FIFO has room for 4000 samples and holds 3000, three seconds at 1000 Hz.
        Device(Sine, 3000, 4000);
        var fft = Make("{Type:'FFT',Name:'FFT1',X:0,Y:0,W:0.3,H:0.3,DataStream:'Ch1',Band:'Alpha(8-12)','Window Time':1}");
        // Bins 0 to 30 are analysed; the assertions expect the 10 Hz sine at bin 10 with about its
        // amplitude of 1000, and bins 5 and 20 near zero.
        fft.StartBand = 0; fft.StopBand = 30;
        RunThread(fft, 3000);
        Assert.InRange(fft.FFTout[10], 950, 1050);
        Assert.InRange(fft.FFTout[20], 0, 50);
        Assert.InRange(fft.FFTout[5], 0, 50);
    }

    [Fact]
    public void BarPanel_AlphaBand_HoldsSineAmplitude_ThetaBandNot()
    {
        Device(Sine, 3000, 4000);
        var alpha = Make("{Type:'BAR',Name:'Bar1',X:0,Y:0,W:0.2,H:0.3,DataStream:'Ch1',Band:'Alpha(8-12)','Window Time':1}");
        RunThread(alpha, 3000);
        // SignalValue1 is divided by the voltage scale to get back to sample units; the 8–12 Hz
        // alpha band holds the 10 Hz sine, so the value is close to its amplitude of 1000.
        Assert.InRange(alpha.SignalValue1 / eBridgeDAQ.eBridgeProperties.voltageScale, 950, 1100);

        Device(Sine, 3000, 4000);
        var theta = Make("{Type:'BAR',Name:'Bar2',X:0,Y:0,W:0.2,H:0.3,DataStream:'Ch1',Band:'Theta(4-8)','Window Time':1}");
        RunThread(theta, 3000);
        // The 4–8 Hz theta band leaves out 10 Hz, so the value stays below 100.
        Assert.InRange(theta.SignalValue1 / eBridgeDAQ.eBridgeProperties.voltageScale, 0, 100);
    }

    [Fact]
    public void TextPanel_AttentionReport_WritesReadablePdf()
    {
        string dir = Path.Combine(Path.GetTempPath(), "panels-pdf-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // A blank one-page PDF is saved under the name PrintPDF_AT expects in ProtocolPath.
        var template = new PdfDocument();
        template.AddPage();
        template.Save(Path.Combine(dir, "Attention_Index_Calculation.pdf"));
        BioFeedback.ProtocolPath = dir;
        // The report is written beside this base name, as SimulationFileName +
        // "_Attention_Index_Calculation.pdf".
        BioFeedback.SimulationFileName = Path.Combine(dir, "rec");

        var text = Make("{Type:'TEXT',Name:'Text1',X:0,Y:0,W:0.5,H:0.5,PanelMode:'Table_AT'}");
        // Every cell of the shared table except column 0 is set to "2", so the report has values
        // to print.
        for (int r = 0; r < SBPanel.dataGridView1.Rows.Count; r++)
            for (int c = 1; c < SBPanel.dataGridView1.Columns.Count; c++)
                SBPanel.dataGridView1.Rows[r].Cells[c].Value = "2";
        // PrintPDF_AT is private and invoked by reflection, which wraps any exception it throws in
        // TargetInvocationException; only an inner Win32Exception is caught.
        try { typeof(Panel_Text).GetMethod("PrintPDF_AT", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(text, null); }
        catch (TargetInvocationException e) when (e.InnerException is System.ComponentModel.Win32Exception) { } // no PDF viewer here

        string report = BioFeedback.SimulationFileName + "_Attention_Index_Calculation.pdf";
        using (PdfDocument read = PdfReader.Open(report, PdfDocumentOpenMode.Import))
            Assert.Equal(1, read.PageCount);
        // The report is larger than the blank template, which shows that content was added to its
        // single page.
        Assert.True(new FileInfo(report).Length > new FileInfo(Path.Combine(dir, "Attention_Index_Calculation.pdf")).Length);
    }

    [Fact]
    public void ImpedancePanel_OnA500HzDevice_ReadsOn()
    {
        Device(Sine, 3000, 4000);
        // Lowers the rate to 500 Hz after Device has set it to 1000.
        eBridgeDAQ.SBDAQ1.DAQProperties1.sampleRate = 500;
        var panel = Make("{Type:'IMPEDANCE',Name:'Imp1',X:0,Y:0,W:0.3,H:0.3,DataStream:'Ch1'}");
        Exception error = null;
        // An exception on a worker thread would not reach the assertions, so it is caught there
        // and stored in error.
        var thread = new Thread(() => { try { panel.ThreadFunction(); } catch (Exception e) { error = e; } });
        thread.Start();
        // The wait stops early if the loop has failed; 2988 is 12 short of the 3000 samples, as in
        // RunThread.
        for (int t = 0; t < 300 && eBridgeDAQ.DecodeFIFO.ReadPointer[panel.PanelNumber] < 2988 && error == null; t++) Thread.Sleep(10);
        int read = eBridgeDAQ.DecodeFIFO.ReadPointer[panel.PanelNumber];
        // Both the device flag and the FIFO flag are set, so the loop ends whichever of them it
        // checks.
        eBridgeDAQ.SBDAQ1.DaqIsClosed = eBridgeDAQ.DecodeFIFO.DaqIsClosed = 1;
        Assert.True(thread.Join(5000));
        Assert.Null(error);
        // The read pointer taken before closing shows the panel got through the data at 500 Hz.
        Assert.True(read >= 2988);
    }

    [Fact]
    public void BarPanel_AlphaThetaOnAFlatSignalWithAnAutomaticThreshold_ReadsOn()
    {
        // A signal that is 0 everywhere, with a 70% automatic threshold; the test passes if the
        // loop reads on without an exception.
        Device(i => 0, 3000, 4000);
        var bar = Make("{Type:'BAR',Name:'Bar1',X:0,Y:0,W:0.2,H:0.3,DataStream:'Ch1',Band:'AlphaTheta',Threshold:'70%'}");
        Exception error = null;
        var thread = new Thread(() => { try { bar.ThreadFunction(); } catch (Exception e) { error = e; } });
        thread.Start();
        for (int t = 0; t < 300 && eBridgeDAQ.DecodeFIFO.ReadPointer[bar.PanelNumber] < 2988 && error == null; t++) Thread.Sleep(10);
        eBridgeDAQ.SBDAQ1.DaqIsClosed = eBridgeDAQ.DecodeFIFO.DaqIsClosed = 1;
        Assert.True(thread.Join(5000));
        Assert.Null(error);
    }

    [Fact]
    public void VeegPanel_RecordingAfterTheDeviceDialogWasCancelled_RunsToTheEnd()
    {
        Device(Sine, 3000, 4000);
        var veeg = Make("{Type:'VEEG',Name:'Video1',X:0,Y:0,W:0.3,H:0.3,PanelMode:'Record'}");
        // Recording is enabled for this run and set back to "Disable" before the assertions, so a
        // failing assertion does not leave recording on for later tests.
        BioFeedback.SaveActive = "Enable";
        Exception error = null;
        var thread = new Thread(() => { try { veeg.ThreadFunction(); } catch (Exception e) { error = e; } });
        thread.Start();
        // The loop gets 200 ms to run before the device is closed.
        Thread.Sleep(200);
        eBridgeDAQ.SBDAQ1.DaqIsClosed = 1;
        bool ended = thread.Join(5000);
        BioFeedback.SaveActive = "Disable";
        Assert.True(ended);
        Assert.Null(error);
    }

    [Fact]
    public void VeegPanel_EachNewCameraFrame_FreesThePicturesItReplaces()
    {
        var veeg = Make("{Type:'VEEG',Name:'Video1',X:0,Y:0,W:0.3,H:0.3,PanelMode:'Record'}");
        // The PictureBox held in the static field e1 is kept so its image can be read after each
        // frame.
        var preview = (PictureBox)typeof(Panel_VEEG).GetField("e1", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        var full = new PictureBox();
        // A new PictureBox goes into e2, and FullScreen is set on the panel, so a frame is
        // expected in both boxes.
        typeof(Panel_VEEG).GetField("e2", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, full);
        typeof(Panel_VEEG).GetField("FullScreen", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(veeg, true);
        MethodInfo frame = typeof(Panel_VEEG).GetMethod("FinalVideo_NewFrame", BindingFlags.NonPublic | BindingFlags.Instance);
        using (var camera = new System.Drawing.Bitmap(8, 8))
        {
            // Two frames come from the same 8 × 8 bitmap; after the second, the images the first
            // frame put in both boxes must be disposed, and GDI+ shows that by throwing
            // ArgumentException when Width is read.
            frame.Invoke(veeg, new object[] { null, new AForge.Video.NewFrameEventArgs(camera) });
            System.Drawing.Image first = preview.Image, firstFull = full.Image;
            frame.Invoke(veeg, new object[] { null, new AForge.Video.NewFrameEventArgs(camera) });
            Assert.Equal(8, preview.Image.Width);
            Assert.Throws<ArgumentException>(() => first.Width);
            Assert.Throws<ArgumentException>(() => firstFull.Width);
        }
        // e2 is cleared so the box does not stay in the static field for later tests.
        typeof(Panel_VEEG).GetField("e2", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    [Fact]
    public void TextPanel_ColorSetting_TakesTheColourAndKeepsTheText()
    {
        var text = Make("{Type:'TEXT',Name:'Text1',X:0,Y:0,W:0.5,H:0.5,Content:'Relax'}");
        // A Color setting is registered with the panel's current ColorStr and its options, and the
        // table is attached to the panel before its value is set.
        text.SettingTable1.AddVariable("Color", "", text.ColorStr, "255-0-0,Custom", false, false);
        text.SettingTable1.Panel = text;
        // Setting "255-0-0" at the Color entry's memory position turns the colour red and leaves
        // Content unchanged.
        text.SettingTable1.SetValue(text.SettingTable1.MemoryPosition("Color"), "255-0-0");
        Assert.Equal("Relax", text.Content);
        Assert.Equal(System.Drawing.Color.FromArgb(255, 0, 0), text.ColorRGB);
    }

    [Fact]
    public void ConverterPanel_Txt_WritesHeaderAndOneLinePerSample()
    {
        string dir = Path.Combine(Path.GetTempPath(), "panels-conv-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string rec = Path.Combine(dir, "rec");
        const int rate = 100, samples = 300;
        using (var w = new BinaryWriter(File.Create(rec)))
        {
            // Builds a recording file in the binary layout that Panel_Converter reads.
            w.Write("SBC ".ToCharArray()); w.Write(3); w.Write(4);            // version 3.4
            w.Write(rate); w.Write(16); w.Write(2.5); w.Write(1.0);         // rate, AD bits, range, gain
            var active = new byte[130]; active[0] = 1; w.Write(active);    // channel 1 only
            w.Write(0);                                                     // its signal type
            w.Write((long)samples);
            // At byte 200 an int 0 is written, then the channel name padded with zero chars to
            // seven.
            w.BaseStream.Position = 200; w.Write(0); w.Write("Fz\0\0\0\0\0".ToCharArray());
            // Samples start at byte 850, one 32-bit int each, with values 0 to 49 repeating.
            w.BaseStream.Position = 850;
            for (int i = 0; i < samples; i++) w.Write(i % 50);
        }
        var conv = Make("{Type:'DATACONVERTER',Name:'Conv1',X:0,Y:0,W:0.5,H:0.2,OutputFileType:'txt'}");
        ((TextBox)typeof(Panel_Converter).GetField("FileBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(conv)).Text = rec;
        // Button1_Click converts the file named in the private FileBox; the output goes to the
        // input path with "txt.txt" appended.
        typeof(Panel_Converter).GetMethod("Button1_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(conv, new object[] { null, EventArgs.Empty });

        string[] lines = File.ReadAllLines(rec + "txt.txt");
        // The header line is the channel name upper-cased with "-LE" added, and one line follows
        // per sample, 300 + 1 lines in all.
        Assert.Equal("FZ-LE", lines[0]);
        Assert.Equal(samples + 1, lines.Length);
    }

    [Fact]
    public void SorterPanel_PcaAndKMeans_SeparateTwoSpikeShapes()
    {
        // The fixed seed makes the signal identical on every run.
        var random = new Random(1);
        const int count = 100000 + 500 * 400, size = 320000;   // the threshold's first 100000 samples, then 500 spikes
        Func<int, int> signal = i =>
        {
            // Each block of 400 samples holds one spike, alternating small (amplitude about 1000)
            // and large (about 3000), each scaled by a factor from 0.85 to 1.15; sample 400 starts
            // block 1, so big = 1 there.
            int t = i % 400, big = (i / 400) % 2;
            double amp = (big == 1 ? 3000 : 1000) * (0.85 + 0.3 * random.NextDouble());
            // A spike is a positive half-sine over 10 samples followed by a negative half-sine of
            // half the amplitude over 20; the rest of the block is 0, and noise of ±20 is added
            // everywhere.
            double spike = t < 10 ? amp * Math.Sin(Math.PI * t / 10) : t < 30 ? -0.5 * amp * Math.Sin(Math.PI * (t - 10) / 20) : 0;
            return (int)(spike + random.Next(-20, 21));
        };
        Device(signal, count, size);
        var sorter = (Panel_Sorter)Make("{Type:'ESORTER',Name:'eSorter1',X:0,Y:0,W:0.3,H:0.3,DataStream:'Ch1'}");
        // SortSample is called directly for each index, with no acquisition thread, after
        // NewSorting has prepared the sorting for the FIFO's size.
        sorter.SignalChannel = 0;
        sorter.NewSorting(size);
        for (int n = 0; n < count; n++) sorter.SortSample(n);

        var sorting = sorter.sorting;
        // More than 400 of the 500 spikes must be detected, and at least two clusters formed.
        Assert.True(sorting.PCASpikeNumber > 400);
        Assert.True(sorting.NumberOfAutoClusters >= 2);
        // the spikes sorted after each clustering (each shape found by where it starts), until the next
        // clustering draws its groups again: each shape in its own groups
        for (int from = sorter.ClusterEvery; from < sorting.PCASpikeNumber; from += sorter.ClusterEvery)
        {
            // Column 14 is read as where a spike starts, and column 13 as its group; adding 200
            // and dividing by 400 gives the block number, which is odd for large spikes, so a
            // start at 410 gives 610 / 400 = 1, large.
            var small = new HashSet<int>();
            var large = new HashSet<int>();
            for (int i = from; i < Math.Min(from + sorter.ClusterEvery, sorting.PCASpikeNumber); i++)
                ((sorting.SpikeFeature.Features[i, 14] + 200) / 400 % 2 == 1 ? large : small).Add(sorting.SpikeFeature.Features[i, 13]);
            Assert.NotEmpty(small);
            Assert.NotEmpty(large);
            // Within each block of ClusterEvery spikes, no group may hold both shapes.
            Assert.Empty(small.Intersect(large));
        }
    }
}
