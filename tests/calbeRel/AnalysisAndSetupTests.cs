using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using calbeRel;
using eBridge;
using Xunit;
using File = System.IO.File;
using Panel_Playbox = calbeRel.Panel_Playbox;
using Panel_Scope = calbeRel.Panel_Scope;

/// <summary>
/// A recording analysed in a Scope panel in its File mode (toolbar: open, next page, save as
/// picture, Clinical Q; a hospital EEG montage), and device setup through the Playbox settings table.
/// </summary>
[Collection("calbeRel statics")]
public class AnalysisAndSetupTests
{
    static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "analysis-" + Guid.NewGuid().ToString("N"))).FullName;

    /// <summary>The Playbox, a Scope in File mode and an attention table, from a template the main window opens.</summary>
    static BioFeedback Panels()
    {
        var main = (valdeLioForm)FormatterServices.GetUninitializedObject(typeof(valdeLioForm));
        typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(main, null);
        main.PicBox = new PictureBox();
        main.ShortCutTextBox = new TextBox();
        Program.valdeLioForm1 = main;
        main.BioFeedBack1 = new BioFeedback(new Form { Width = 1000, Height = 800 }, new Form());
        BioFeedback.TotalPanelNumbers = 0;   // the new window holds no panels of an earlier template
        Basic.working_path = BioFeedback.ProtocolPath = Dir;
        BioFeedback.ProtocolFileName = Path.Combine(Dir, "Analysis.SBT");
        File.WriteAllText(BioFeedback.ProtocolFileName, "{SBPanel0:{Type:'PLAYBOX',Name:'PlayBox'}," +
            "SBPanel1:{Type:'SCOPE',Name:'Scope1',X:0,Y:0,W:0.6,H:0.4,DataStream:'Ch1',ViewGroup:'File-'}," +
            "SBPanel2:{Type:'TEXT',Name:'Text1',X:0,Y:0.5,W:0.5,H:0.4,PanelMode:'Table_AT'},PagesNames:{P1Name:'P1'},Version:'96'}");
        Basic.NumberofMachineActiveChannels = 5;   // the start-up default; a device of 5 channels at 1000 Hz
        eBridgeDAQ.SBDAQ1 = new SBDAQ();
        eBridgeDAQ.SBDAQ1.DAQProperties1.sampleRate = 1000;
        eBridgeDAQ.SBDAQ1.DAQProperties1.NumberOfChannels = 5;
        Assert.Empty(Answer(main.OpenTemplate));
        return main.BioFeedBack1;
    }

    /// <summary>Runs action while a timer closes the message boxes it opens (recorded) and gives file dialogs fileName.</summary>
    internal static List<string> Answer(Action action, string fileName = null)
    {
        var texts = new List<string>();
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null) { texts.Add((string)text.GetValue(f)); f.Close(); }
                if (f.GetType().Name == "DialogForm" && fileName != null
                    && f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) is FileDialog dialog)
                {
                    T Field<T>(string name) => (T)typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                    Field<ComboBox>("fileNameComboBox").Text = fileName;
                    Field<Button>("openSaveButton").PerformClick();
                }
            }
        };
        timer.Start();
        try { action(); } finally { timer.Dispose(); }
        return texts;
    }

    /// <summary>
    /// An "SBC " 3.7 recording of channel Cz at 1000 Hz, laid out as the Playbox save thread writes
    /// it: 4 s of 6 Hz (event EF), then 4 s of 17 Hz (event SR), with its .Event file.
    /// </summary>
    static string Recording()
    {
        string path = Path.Combine(Dir, "000001");
        using (var w = new BinaryWriter(File.Create(path)))
        {
            w.Write("SBC ".ToCharArray()); w.Write(3); w.Write(7);
            w.Write(1000); w.Write(24); w.Write(5.0); w.Write(1.0);
            w.Write(10.0); w.Write(100e-6); w.Write(1.0); w.Write(40.0); w.Write(0);   // speed, sensitivity, filters, AC off
            w.Write(new byte[] { 1 }); w.Write(new byte[129]);                          // channel 1 only
            w.Write(1); w.Write(4400); w.Write(25.0); w.Write(10000.0); w.Write(8000L);   // EEG, thermistor, samples
            w.BaseStream.Position = 600; w.Write(0); w.Write("Cz\0\0\0\0\0".ToCharArray());
            w.BaseStream.Position = 2050; w.Write("Cz");                                   // the device's channel names
            w.BaseStream.Position = 5050;
            for (int n = 0; n < 8000; n++) w.Write((int)(8000 * Math.Sin(2 * Math.PI * (n < 4000 ? 6 : 17) * n / 1000.0)));
        }
        File.WriteAllText(path + ".Event", "EF=0\nEnd=4000\nSR=4000\nEnd=8000\n");
        return path;
    }

    [Fact]
    public void ScopeInFileModeOpensARecordingTurnsThePageSavesAPictureAndRunsClinicalQ()
    {
        string path = Recording();
        var scope = (Panel_Scope)Panels().Panel[0];
        Assert.Equal("File", scope.PanelMode);
        Action<int> click = x => scope.Object_MouseDown(scope.PicBox, new MouseEventArgs(MouseButtons.Left, 1, x, 10, 0));
        Basic.IsAnimalResearch = true;   // Open File asks with a file dialog (else the patient list)
        try { Assert.Empty(Answer(() => click(40), path)); }
        finally { Basic.IsAnimalResearch = false; }
        Assert.Equal("Cz", scope.DataStream);
        Assert.Equal(8000, ((int[][])typeof(Panel_Scope).GetField("MultiDataBuffer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scope)).Single().Length);
        Assert.Equal(1, scope.DisplayProperties1.DisplayPageNumber);

        click(scope.Width - 50);   // forward one page
        Assert.Equal(2, scope.DisplayProperties1.DisplayPageNumber);
        Assert.Equal(1200, scope.DisplayProperties1.InitTime_sample);   // one screen of samples on

        string picture = Path.Combine(Dir, "page.bmp");
        Assert.Empty(Answer(() => click(135), picture));
        using (var saved = new Bitmap(picture))
        {
            // the page shows the trace (near white on the blue grid) over about ±2400 µV of the scale
            var rows = Enumerable.Range(20, saved.Height - 40).Where(y => Enumerable.Range(60, saved.Width - 70)
                .Any(x => { Color c = saved.GetPixel(x, y); return Math.Min(c.R, Math.Min(c.G, c.B)) > 200; })).ToList();
            Assert.True(rows.Max() - rows.Min() > saved.Height / 2);
        }

        Assert.Empty(Answer(() => click(165)));   // Clinical Q fills the attention table
        var table = SBPanel.dataGridView1.Rows;
        double Cell(int r, int c) => double.Parse(table[r].Cells[c].Value.ToString());
        // rows 4-8, 13-21 Hz; columns EF, SR: each epoch's sine (8000 counts, about 2400 µV) in its band only
        Assert.InRange(Cell(0, 1), 2000, 2800);
        Assert.InRange(Cell(1, 1), 0, 100);
        Assert.InRange(Cell(1, 2), 2000, 2800);
        Assert.InRange(Cell(0, 2), 0, 100);
    }

    [Fact]
    public void HospitalEegScopeShowsAMontageBuiltOnADefineCode()
    {
        string path = Recording();
        var bio = Panels();
        var scope = (Panel_Scope)bio.Panel[0];
        Basic.ComputerDeviceSpec.GetPixelPermm();   // the screen's size, as the main window reads it at start
        string[][] codes = Basic.DataStreamCodes;
        try
        {
            // the user's montage: a Define code (three times Cz) and a montage that uses it
            var montage = new calbeRel.valdeLio.Forms.MontageSettingForm();
            montage.MontageBox.Text = "Define:Amp=Cz*3\nMix=Amp-Cz";
            montage.Save();
            var table = scope.SettingTable1;
            table.ShowVariableWindow(0, 0, scope);
            table.SelectParameter(table.MemoryPosition("ScopeType"));
            table.SelectValue(Array.IndexOf(table.ParameterList1[1].Items, "HospitalEEG"));
            table.SettingForm1.Close();
            Basic.IsAnimalResearch = true;
            Assert.Empty(Answer(() => scope.Object_MouseDown(scope.PicBox, new MouseEventArgs(MouseButtons.Left, 1, 40, 10, 0)), path));
        }
        finally { Basic.IsAnimalResearch = false; Basic.DataStreamCodes = codes; }
        int[] raw = scope.RawDataBuffer;
        int[] mix = ((int[][])typeof(Panel_Scope).GetField("MultiDataBuffer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scope)).Single();
        Assert.Contains(raw.Take(1000), v => v > 1000);
        Assert.Equal(Enumerable.Range(0, 1000).Select(n => 2 * raw[n]), mix.Take(1000));   // Mix = 3 Cz - Cz
    }

    [Fact]
    public void PlayboxSettingsNameChannelsChooseTheDeviceAndImportAMontage()
    {
        var bio = Panels();
        var playbox = (Panel_Playbox)BioFeedback.PlayBoxPanel;
        eBridgeDAQ.ConnectionPort = "Network";   // a live device's port (Offline Play names channels from its file)
        string[] names = Basic.ChannelsStringArray;
        Basic.PasswordValid[Basic.valdeLio] = 1;
        try
        {
            Assert.Empty(Answer(() => typeof(valdeLioForm).GetMethod("settingToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Program.valdeLioForm1, new object[] { null, EventArgs.Empty })));
            var table = playbox.SettingTable1;
            Assert.True(table.SettingForm1.Visible);
            Action<string, string> choose = (name, value) =>
            {
                table.SelectParameter(table.MemoryPosition(name));
                table.SelectValue(Array.IndexOf(table.ParameterList1[1].Items, value));
            };
            choose("Channel2", "Cz");
            Assert.Equal("Cz", Basic.ChannelsStringArray[1]);
            choose("ImpedanceThresholds (kΩ)", "50-100");
            Assert.Equal(new[] { 50000.0, 100000.0 }, Basic.ImpThreshValue.Take(2));
            choose("SendCommand", "ActiveImpedance");
            Assert.Equal("CustomCommand", eBridgeDAQ.SendingMode);
            Assert.Equal("ActiveImpedance", eBridgeDAQ.CommandStr);
            choose("SendCommand", "None");
            Assert.Equal("Normal", eBridgeDAQ.SendingMode);

            choose("eDevice", "eLab-b");
            Assert.Equal("eLab-b", eBridgeDAQ.eDevice);
            Assert.Contains("Cz", bio.Panel[0].SettingTable1.VariablePoint[bio.Panel[0].SettingTable1.MemoryPosition("DataStream")].SplitedDefaultValues);
            eBridgeDAQ.eDevice = "";
            Assert.Equal("DONE\n", eBridgeDAQ.LoadConfig());
            Assert.Equal("eLab-b", eBridgeDAQ.eDevice);
            Assert.Equal("eLab-b", File.ReadAllLines(Path.Combine(Dir, "eBridgeSetting.txt"))[0]);

            // Search pings the device's USB network address (the USBBaseURL setting: this machine) and lists
            // "USB Net"; chosen from that list, the device answering there is started and opened
            choose("eDevice", "Search");
            table.SelectValue(Array.IndexOf(table.ParameterList1[1].Items, "USB Net"));
            Assert.Equal("USB Net", eBridgeDAQ.ConnectionPort);
            Basic.ToolBoxNames = null;   // Init's Activation then keeps the gate set here
            using (var device = new eWaveDevice.EWaveDevice(System.Net.IPAddress.Loopback))
            {
                Assert.Equal("DONE\n", eBridgeDAQ.Init());
                Assert.Equal("DONE\n", eBridgeDAQ.Start());
                eBridgeDAQ.Stop();
                Assert.Contains("\"IP\":\"127.0.0.1\"", device.RestRequests.Single().Replace(" ", ""));
                Assert.Contains((byte)2, device.Ops);
            }

            choose("Montage", "Import");
            var montage = Program.valdeLioForm1.MontageForm;
            montage.MontageBox.Text = "Bipolar=Ch1-Cz";
            montage.Save();
            Assert.Equal("Bipolar", Basic.MontageSettings.MontageNames);
            montage.Close();
            table.SettingForm1.Close();
        }
        finally { Basic.PasswordValid[Basic.valdeLio] = 0; Basic.ToolBoxNames = new string[5]; Basic.ChannelsStringArray = names; }
    }
}
