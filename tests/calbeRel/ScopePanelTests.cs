/*
 * These tests build calbeRel panels the way BioFeedback builds them from a JSON template, then
 * check their drawing, band parsing, settings window and analysis results. Make gives Program a
 * main form without running its constructor, and Device puts a fresh 1000 Hz SBDAQ on
 * eBridgeDAQ.SBDAQ1. All of these are statics that other tests also touch, which is why the class
 * sits in the "calbeRel statics" collection, whose tests xUnit does not run in parallel. Analysed
 * and Epochs use reflection on private fields to leave a Scope as opening a file would, and the
 * analysis tests then call its methods directly.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using calbeRel;
using eBridge;
using Newtonsoft.Json.Linq;
using Xunit;
using FileDecoder = calbeRel.FileDecoder;

/// <summary>
/// The Scope panel as BioFeedback builds it from a template, and the SBPanel parts all
/// panels share: band names and the settings path.
/// </summary>
[Collection("calbeRel statics")]
public class ScopePanelTests
{
    /// <summary>
    /// The main form is created only on the first call. Each call then builds a new BioFeedback
    /// with a one-slot Panel array and returns the panel that MakeSubClasses puts in slot 0, and
    /// the test requires MakeSubClasses to return 0.
    /// </summary>
    static SBPanel Make(string json)
    {
        if (Program.valdeLioForm1 == null)
        {
            // GetUninitializedObject skips the form's constructor, so every field keeps its
            // default value and PicBox is the only member set.
            var main = (valdeLioForm)FormatterServices.GetUninitializedObject(typeof(valdeLioForm));
            main.PicBox = new PictureBox();
            Program.valdeLioForm1 = main;
        }
        // The channel names are set before BioFeedback is constructed, so the new panels see Ch1
        // and Ch2.
        SBPanel.ChannelsString = "Ch1,Ch2";
        var bio = new BioFeedback(new Form { Width = 1000, Height = 800 }, new Form());
        Program.valdeLioForm1.BioFeedBack1 = bio;
        bio.Panel = new SBPanel[1];
        Assert.Equal(0, bio.MakeSubClasses(JObject.Parse(json), 0));
        return bio.Panel[0];
    }

    /// <summary>A device stand-in at 1000 Hz: the panels read channel 0 of a fresh decode FIFO.</summary>
    static FiFo.DecodeFIFOs Device()
    {
        // A new SBDAQ replaces whatever an earlier test left behind, so each test starts with an
        // empty FIFO whose read and write pointers are fresh.
        eBridgeDAQ.SBDAQ1 = new SBDAQ();
        eBridgeDAQ.SBDAQ1.DAQProperties1.sampleRate = 1000;
        eBridgeDAQ.SBDAQ1.DecodeFIFO = new FiFo.DecodeFIFOs(4000, 200, 4, true);
        // While this stays 0 the panel thread keeps reading. The Scope test sets it to 1 to end
        // that thread.
        eBridgeDAQ.SBDAQ1.DaqIsClosed = 0;
        return eBridgeDAQ.SBDAQ1.DecodeFIFO;
    }

    [Fact]
    public void Scope_DrawsSineOfItsChannel_AcrossThePeakToPeakRows()
    {
        const int count = 3000;
        var fifo = Device();
        var names = Basic.ChannelsStringArray;
        Basic.ChannelsStringArray = new[] { "Ch1", "Ch2" };   // the device's channel names
        var scope = (calbeRel.Panel_Scope)Make("{Type:'SCOPE',Name:'Scope1',X:0,Y:0,W:0.6,H:0.4,DataStream:'Ch1'}");
        Basic.ChannelsStringArray = names;
        var mixer = scope.DataMixer1.Single();
        Assert.Equal(new[] { 0 }, mixer.Channel);
        // 10 Hz, 30 pixels of amplitude at the mixer's scale: the trace spans about 60 rows.
        for (int i = 0; i < count; i++) fifo.DataChannel[0, i] = (int)(30 * mixer.Vscale * Math.Sin(2 * Math.PI * 10 * i / 1000.0));
        // This marks samples 0 to 2999 as written and ready for the panel to read.
        fifo.WritePointer = count - 1;

        var thread = new Thread(scope.ThreadFunction);
        thread.Start();
        // The loop polls for at most 3000 × 10 ms = 30 s, until this panel's read pointer is
        // within 30 samples of the last one written.
        for (int t = 0; t < 3000 && fifo.ReadPointer[scope.PanelNumber] < count - 30; t++) Thread.Sleep(10);
        // Both closed flags are set so the thread's loop ends, and Join then proves that it did.
        eBridgeDAQ.SBDAQ1.DaqIsClosed = fifo.DaqIsClosed = 1;
        Assert.True(thread.Join(5000));

        // A row counts as part of the trace when any of the pixels at x = 1 to 100 has the mixer's
        // colour.
        var rows = Enumerable.Range(0, scope.Height2).Where(y => Enumerable.Range(1, 100)
            .Any(x => scope.Bitmap2.GetPixel(x, y).ToArgb() == mixer.Color1.ToArgb())).ToList();
        // An amplitude of 30 gives a span of about 2 × 30 = 60 rows, and the range 50 to 66 allows
        // for line width and rounding.
        Assert.InRange(rows.Max() - rows.Min(), 50, 66);
        Assert.InRange((rows.Max() + rows.Min()) / 2.0, mixer.YLocation - 4, mixer.YLocation + 4);
    }

    [Fact]
    public void BandProcess_ReadsRangeOrKeepsFormula()
    {
        var panel = new SBPanel();
        // A name holding "(start-stop)" returns 0, and the range fills StartBand and StopBand
        // while the formula is emptied.
        Assert.Equal(0, panel.BandProcess("LowBeta2(16-21)"));
        Assert.Equal(16, panel.StartBand);
        Assert.Equal(21, panel.StopBand);
        Assert.Equal("", panel.BandFormula);
        // With no range, it returns 1 and keeps the whole string as the formula, and StartBand
        // keeps its old value of 16.
        Assert.Equal(1, panel.BandProcess("AlphaTheta"));
        Assert.Equal("AlphaTheta", panel.BandFormula);
        Assert.Equal(16, panel.StartBand);
    }

    [Fact]
    public void SettingsWindowChoice_WithUnitPrefix_ReachesThePanel()
    {
        Device();
        var bar = Make("{Type:'BAR',Name:'Bar1',X:0,Y:0,W:0.2,H:0.3,DataStream:'Ch1',Band:'Alpha(8-12)','Window Time':1}");
        var table = bar.SettingTable1;
        table.ShowVariableWindow(0, 0, bar);
        Action<string, string> choose = (name, value) =>
        {
            // The parameter is picked by its memory position and the value by its index in the
            // list of choices; IndexOf gives -1 if the text is not offered.
            table.SelectParameter(table.MemoryPosition(name));
            table.SelectValue(Array.IndexOf(table.ParameterList1[1].Items, value));
        };
        choose("Window Time", "4");
        choose("Threshold Time", "500m");
        choose("Band", "Theta(4-8)");
        // After the form closes, the chosen values must have reached the panel, and no setting may
        // still be marked as changed.
        table.SettingForm1.Close();
        Assert.Equal(4, bar.FFTtime);
        Assert.Equal(0.5, bar.ThresholdTime, 6);
        Assert.Equal(4, bar.StartBand);
        Assert.Equal(8, bar.StopBand);
        Assert.Contains("Threshold Time = 0.5S", table.ParameterList1[0].Items);
        Assert.Equal(0, table.ChangeSetting);
        Assert.DoesNotContain(table.VariablePoint.Take(table.MemoryAllocationNumber), v => v.Changed);
    }

    /// <summary>A Scope panel holding one analysed stream of samples at rate Hz, as opening a file leaves it.</summary>
    static calbeRel.Panel_Scope Analysed(int[] samples, double rate, out FileDecoder decoder)
    {
        Device();
        var scope = (calbeRel.Panel_Scope)Make("{Type:'SCOPE',Name:'Scope1',X:0,Y:0,W:0.6,H:0.4,DataStream:'Ch1'}");
        // The helper reads private instance fields of Panel_Scope, which hold the data an opened
        // file would leave.
        Func<string, FieldInfo> field = name => typeof(calbeRel.Panel_Scope).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        field("MultiDataBuffer").SetValue(scope, new[] { samples });
        // The panel's own decoder is returned, so the SampleRate set next is the rate the panel
        // uses.
        decoder = (FileDecoder)field("FileDecoder1").GetValue(scope);
        decoder.SampleRate = rate;
        return scope;
    }

    [Fact]
    public void Freq_MeasuresTheSpanBetweenItsTwoPoints()
    {
        // 50 Hz at 10000 Hz, amplitude 1000: P1..P2 (0.1 s) holds five whole cycles
        int[] samples = Enumerable.Range(0, 2000).Select(k => (int)Math.Round(1000 * Math.Sin(2 * Math.PI * 50 * k / 10000.0))).ToArray();
        FileDecoder decoder;
        var scope = Analysed(samples, 10000, out decoder);
        scope.VScale[0] = 1;
        // P1 keeps its default value of 0 and P2 is set to 0.1 s, which at 10000 Hz is 1000
        // samples, or 5 cycles of 50 Hz. F receives the result.
        scope.VarPoint = new[] { "P1", "P2", "F" }.Select(n => new calbeRel.Panel_Scope.VarPoints { Name = n }).ToArray();
        scope.VarPoint[1].Value = 0.1;
        typeof(calbeRel.Panel_Scope).GetMethod("Freq", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(scope, new object[] { samples, new[] { "FREQ", "F", "P1", "P2", "50", "50", "1" } });
        Assert.InRange(scope.VarPoint[2].Value, 999000, 1001000);   // the amplitude, ×1000
    }

    [Fact]
    public void TempStream_AfterAGsrStream_ReadsAsTemperature()
    {
        FileDecoder decoder;
        // a steady 1000 counts that read as 50 kΩ, the thermistor's resistance at its 25 °C
        var scope = Analysed(Enumerable.Repeat(1000, 300).ToArray(), 100, out decoder);
        // At this scale 1000 counts become 2.5 / 151 V.
        decoder.VoltageScale = 2.5 / 151 / 1000;
        decoder.TrialNumbersStr = "Ch1,Ch2";
        // The file records Ch1 as GSR and Ch2 as TEMP, and the scope is set to show Ch2 as TEMP.
        decoder.RecordedSignalTypes = new[] { "GSR", "TEMP" };
        scope.DataStream = "Ch2";
        scope.SignalType = "TEMP";
        scope.NumberofSignals = 1;
        scope.SpecialSignalGeneration();
        var converted = (double[][])typeof(calbeRel.Panel_Scope).GetField("SpecialSignalBuffer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scope);
        Assert.All(converted.Single(), t => Assert.InRange(t, 24.99, 25.01));
    }

    /// <summary>
    /// 20 s at 100 Hz: 10 s of 10 Hz marked ALL, then 10 s of 7 Hz marked EO; amplitude 1000 counts of 1 µV.
    /// The event array is as MultiBufferGeneration leaves it.
    /// </summary>
    static calbeRel.Panel_Scope Epochs()
    {
        FileDecoder decoder;
        // A null stream is passed because each epoch test hands the samples straight to the method
        // under test.
        var scope = Analysed(null, 100, out decoder);
        decoder.VoltageScale = 1e-6;
        decoder.Event1 = new[] { "ALL", "End", "EO", "End" }.Select(n => new FileDecoder.Events { EventName = n }).ToArray();
        // At 100 Hz, ALL covers samples 0 to 1000 (10 s) and EO covers samples 1000 to 2000.
        scope.localEventTimes_sample = new double[] { 0, 1000, 1000, 2000 };
        scope.QresultNum = 0;
        scope.Qresult = new string[1000];
        return scope;
    }

    /// <summary>
    /// For example, k = 1500 lies in the second half, so its value is round(1000 · sin(2π · 7 ·
    /// 15)).
    /// </summary>
    static readonly int[] EpochSamples = Enumerable.Range(0, 2000).Select(k => (int)Math.Round(1000 * Math.Sin(2 * Math.PI * (k < 1000 ? 10 : 7) * k / 100.0))).ToArray();

    [Fact]
    public void EvaTable_TakesOnlyItsAllEpoch()
    {
        var scope = Epochs();
        scope.LoadTemplate_Eva(EpochSamples, 1);
        // one block: "*", channel 1 event 0, then the 4-8, 8-12 and 13-21 Hz bands of the ALL epoch
        Assert.Equal(5, scope.QresultNum);
        Assert.Equal(new[] { "*", "10" }, scope.Qresult.Take(2));
        double[] bands = scope.Qresult.Skip(2).Take(3).Select(double.Parse).ToArray();
        // Only the 8-12 Hz band holds the 10 Hz ALL epoch, so the other two bands must stay below
        // a fifth of it.
        Assert.True(bands[1] > 500 && bands[0] < bands[1] / 5 && bands[2] < bands[1] / 5, string.Join(",", bands));

        scope = Epochs();
        // With all event times at zero and a fresh decoder that has no events, the method finds no
        // epoch and writes nothing.
        scope.localEventTimes_sample = new double[10];
        typeof(calbeRel.Panel_Scope).GetField("FileDecoder1", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(scope, new FileDecoder());
        scope.LoadTemplate_Eva(EpochSamples, 1);   // a file without events
        Assert.Equal(0, scope.QresultNum);
    }

    [Fact]
    public void AlphaPickTable_TakesOnlyItsAllEpoch_WithACommaForDecimals()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var scope = Epochs();
            scope.LoadTemplate_AlphaPick(EpochSamples, 0);
            Assert.Equal(2 + 17, scope.QresultNum);
            // bands 6-7, 6-6.5, 6.6-7, 7-7.5, ..., 9.5-10, 10-10.5, ...
            double[] bands = scope.Qresult.Skip(2).Take(17).Select(v => double.Parse(v)).ToArray();
            // The 10 Hz peak can land in either 9.5-10 or 10-10.5, so the larger of the two is
            // taken.
            double alpha = Math.Max(bands[8], bands[9]);
            Assert.True(alpha > 100, string.Join(";", bands));
            Assert.True(bands[3] < alpha / 10, string.Join(";", bands));   // 7 Hz is outside the epoch
            Assert.True(bands[1] < alpha / 10, string.Join(";", bands));   // 6-6.5 Hz holds no 10 Hz
        }
        finally { Thread.CurrentThread.CurrentCulture = culture; }
    }
}
