/*
 * Drives the program's main window and its forms through menu clicks and direct calls, then checks
 * the files, messages and static state each action leaves behind. Every test first calls Main,
 * which sets the working path to a temporary folder made for this run. On the first call only,
 * Main builds and shows the window and keeps it in a static field that all tests share. Dialogs
 * opened during an action are handled by Answer: its timer records and closes message boxes and
 * fills in file dialogs, so a test gets the action's messages back as a list. Click finds a menu
 * item by its text and runs it under Answer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using calbeRel;
using calbeRel.valdeLio.Forms;
using Xunit;

namespace Tests
{
    // The main window and its forms, run under Xvfb. They share the program's static state, so they
    // run one at a time on one started main window.
    [Collection("calbeRel main window")]
    public class MainFormTests
    {
        /// <summary>
        /// A new folder under the temp path with a GUID in its name, made once when the class
        /// loads, so files left by earlier runs are not seen; every test in the class shares it.
        /// </summary>
        static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "calbeRel-" + Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// Holds the messages recorded while the window was first shown; it is set only by the
        /// first Main call, so a later test still sees what the start reported.
        /// </summary>
        static List<string> StartMessages;
        static valdeLioForm main;

        /// <summary>
        /// In a process without an entry assembly (this test host) Mono's System.Web puts its web
        /// configuration (machine.config only) in place of the process's own when the first web service
        /// client is built. One is built here and the test's configuration put back, so the program reads
        /// its settings (those of calbeRel.exe.config) here as it does when it runs.
        /// </summary>
        static MainFormTests()
        {
            // The configuration system is read from ConfigurationManager's private static field
            // configSystem, so it can be put back after the web service client replaces it.
            FieldInfo system = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object configuration = system.GetValue(null);
            // Building the client triggers the swap described above; the instance itself is thrown
            // away.
            new calbeRel.com.evritor.api.webser();
            // Restores the configuration saved before the client was built.
            system.SetValue(null, configuration);
        }

        /// <summary>The program's start, from its main window on: working path, then the window is shown.</summary>
        static valdeLioForm Main()
        {
            // Set on every call, so each test reads and writes settings in Dir whatever an earlier
            // test left in working_path.
            eBridge.Basic.working_path = Dir;
            // Only the first call builds and shows the window; later calls reuse the same
            // instance.
            if (main == null)
            {
                // Program.valdeLioForm1 is assigned before Show, so code that runs while the
                // window starts finds it there.
                Program.valdeLioForm1 = main = new valdeLioForm();
                // Show runs under Answer, so message boxes raised at start are recorded and closed
                // instead of blocking the test.
                StartMessages = Answer(main.Show);
            }
            // Assigned again on each call because PanelsTests puts its own window object into
            // Program.valdeLioForm1.
            return Program.valdeLioForm1 = main;
        }

        /// <summary>
        /// Runs action while a timer answers the dialogs it opens: a message box is recorded and
        /// closed; a file dialog gets fileName and is confirmed.
        /// </summary>
        static List<string> Answer(Action action, string fileName = null)
        {
            var texts = new List<string>();
            // A Windows Forms timer ticks through the UI message loop, and that loop keeps running
            // inside a modal dialog, so the timer can reach a dialog while action is still blocked
            // in it; every 100 ms it scans the open forms.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied to an array first, because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // A form with a private msgbox_text field is treated as a message box: its
                    // text is added in order and the form is closed, which returns control to the
                    // code that showed it.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null) { texts.Add((string)text.GetValue(f)); f.Close(); }
                    // A file dialog appears as a form of type DialogForm whose private owner field
                    // holds the FileDialog; it is answered only when fileName was given, otherwise
                    // it stays open.
                    if (f.GetType().Name == "DialogForm" && fileName != null
                        && f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) is FileDialog dialog)
                    {
                        // The name is typed into the dialog's file-name combo box and the
                        // open/save button is clicked; both fields are looked up on FileDialog
                        // itself because the dialog's runtime type is a subclass.
                        Field<ComboBox>(dialog, "fileNameComboBox", typeof(FileDialog)).Text = fileName;
                        Field<Button>(dialog, "openSaveButton", typeof(FileDialog)).PerformClick();
                    }
                }
            };
            timer.Start();
            // The timer is disposed even when action throws, so a failed test leaves no timer
            // answering the next test's dialogs.
            try { action(); } finally { timer.Dispose(); }
            // The texts are in the order the boxes were closed; the list is empty when no message
            // box appeared.
            return texts;
        }

        /// <summary>
        /// Reads a private instance field by name; type names the declaring class when the field
        /// sits on a base class, because GetField with these flags does not return private fields
        /// declared in base classes.
        /// </summary>
        static T Field<T>(object o, string name, Type type = null) =>
            (T)(type ?? o.GetType()).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Searches the top-level menu items and their direct drop-down items in order, and clicks
        /// the first whose text matches; deeper submenus are not searched, and an unknown text
        /// makes First throw.
        /// </summary>
        static List<string> Click(string menu) =>
            Answer(() => Main().MainMenuStrip.Items.Cast<ToolStripMenuItem>()
                .SelectMany(m => new[] { m }.Concat(m.DropDownItems.OfType<ToolStripMenuItem>()))
                .First(i => i.Text == menu).PerformClick());

        /// <summary>
        /// Returns the most recently opened form of type T, since Application.OpenForms lists forms
        /// in the order they opened; it throws when no such form is open.
        /// </summary>
        static T Opened<T>() where T : Form => Application.OpenForms.OfType<T>().Last();

        [Fact]
        public void StartShowsTheMainWindowAndTheLockedMenusSayNotActivated()
        {
            Assert.True(Main().Visible);
            Assert.True(File.Exists(Path.Combine(Dir, "valdeLioSetting.txt")));
            // With no activation, the start reports it while the window is shown.
            Assert.Contains("calbeRel is not activated", StartMessages);
            // Setting the valdeLio entry of PasswordValid to 0 locks these menus for the clicks
            // below, whatever an earlier test set it to.
            eBridge.Basic.PasswordValid[eBridge.Basic.valdeLio] = 0;
            foreach (string menu in new[] { "Open", "New", "Edit", "Device" })
                Assert.Equal(new[] { "calbeRel is not activated" }, Click(menu));
            Assert.Equal(new[] { "calbeRel Analysis is not activated" }, Click("eTrace Analysis"));
            Assert.Equal(new[] { "eTrace is not activated" }, Click("eTrace Experiment"));
        }

        [Fact]
        public void ASecondStartReportsTheRunningOne()
        {
            // The first instance runs in its own subfolder, so the settings file it writes there
            // shows when it is up.
            string firstDir = Directory.CreateDirectory(Path.Combine(Dir, "first")).FullName;
            // The first start is refused a raised priority, as a normal user is.
            var first = Process.Start(new ProcessStartInfo("setpriv", "--inh-caps=-sys_nice --bounding-set=-sys_nice mono \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "calbeRel.exe") + "\"") { WorkingDirectory = firstDir, UseShellExecute = false });
            try
            {
                // Polls every 100 ms for up to 30 s (300 × 100 ms) for the first instance's
                // settings file.
                for (int i = 0; i < 300 && !File.Exists(Path.Combine(firstDir, "valdeLioSetting.txt")); i++) Thread.Sleep(100);
                Assert.True(File.Exists(Path.Combine(firstDir, "valdeLioSetting.txt")), "the first start did not come up");
                // Program.Main is private and static, so it is invoked by reflection in this
                // process under Answer, and its message box is recorded instead of blocking.
                List<string> said = Answer(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
                Assert.Equal(new[] { "calbeRel is already running" }, said);
            }
            finally { if (!first.HasExited) first.Kill(); }
        }

        [Fact]
        public void BehindTheGateANewTemplateGetsAPanelFromTheToolboxAndOpensWithIt()
        {
            valdeLioForm form = Main();
            // A value of 1 opens the gated menus that the first test saw locked.
            eBridge.Basic.PasswordValid[eBridge.Basic.valdeLio] = 1;
            BioFeedback.TotalPanelNumbers = 0;   // no panels left by other test classes
            Click("Setting");
            // The template folder is pointed at a new Protocol folder in Dir and saved before the
            // new template is made.
            Opened<FRM_Setting>().ProtocolPathBox.Text = Directory.CreateDirectory(Path.Combine(Dir, "Protocol")).FullName;
            Opened<FRM_Setting>().Save();
            // A full path without an extension; the file dialog receives it, and the checks below
            // read name + ".SBT".
            string name = Path.Combine(Dir, "Protocol", "Alpha");
            Answer(() => form.newProtocolToolStripMenuItem_Click(null, EventArgs.Empty), name);
            // The new template file holds a PLAYBOX entry, and the play box panel exists.
            Assert.Contains("PLAYBOX", File.ReadAllText(name + ".SBT"));
            Assert.NotNull(BioFeedback.PlayBoxPanel);
            // Once a template is open, the window title begins with "calbeRel | ".
            Assert.StartsWith("calbeRel | ", form.Text);

            Answer(() => form.toolBoxToolStripMenuItem1_Click(null, EventArgs.Empty));
            // The Bar tool is chosen by its index in ToolBarItems, and a left click on the canvas
            // at (300, 300) places it; the template file is then expected to list a bar.
            SBPanel.SelectedTool = Array.IndexOf(SBPanel.ToolBarItems, "Bar");
            Answer(() => form.BioFeedBack1.form1_MouseDown(form, new MouseEventArgs(MouseButtons.Left, 1, 300, 300, 0)));
            // The file is upper-cased before the search, so the check holds whatever case the type
            // is stored in.
            Assert.Contains("\"BAR\"", File.ReadAllText(name + ".SBT").ToUpper());

            // Open: Local Import copies a template from elsewhere into the template folder and lists it by name
            string elsewhere = Directory.CreateDirectory(Path.Combine(Dir, "Downloads")).FullName;
            // A minimal template: one play box panel and one page name.
            File.WriteAllText(Path.Combine(elsewhere, "Beta.SBT"), "{SBPanel0:{Type:'PLAYBOX',Name:'PlayBox'},PagesNames:{P1Name:'P1'},Version:'96'}");
            Click("Open");
            AddTemplate templates = Opened<AddTemplate>();
            // button1 opens a file dialog that gets the outside path; the import itself shows no
            // message.
            Assert.Empty(Answer(() => Field<Button>(templates, "button1").PerformClick(), Path.Combine(elsewhere, "Beta.SBT")));
            Assert.True(File.Exists(Path.Combine(Dir, "Protocol", "Beta.SBT")));
            // The names are sorted first, so only the list's contents are checked, not its order.
            Assert.Equal(new[] { "Alpha.SBT", "Beta.SBT" }, templates.listBox1.Items.Cast<string>().OrderBy(n => n));
            // a click on Alpha in the list and OPEN open it
            templates.listBox1.SelectedItem = "Alpha.SBT";
            // OnMouseClick is protected on Control, so it is invoked through reflection to raise
            // the list's click event.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(templates.listBox1, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            // button3 opens the selected template.
            Answer(() => Field<Button>(templates, "button3").PerformClick());
            // After opening, the template has one panel, a Panel_bar at index 0, and the opened
            // file is recorded as ProtocolFileName.
            Assert.Equal(1, BioFeedback.TotalPanelNumbers);
            Assert.IsType<Panel_bar>(form.BioFeedBack1.Panel[0]);
            Assert.Equal(name + ".SBT", BioFeedback.ProtocolFileName);
        }

        [Fact]
        public void AddUserFormAddsFindsAndSelectsAUser()
        {
            valdeLioForm form = Main();
            Click("User");
            AddUserForm users = Opened<AddUserForm>();
            form.AddUserForm1 = users;
            users.TechBox.Text = "Tara";
            // A technician is added first; AUserIsNotStoredWithoutAKnownTechnician shows that a
            // user is refused without a known one.
            users.AddTech();
            // a drug and a sickness the database knows (the server adds them); the form has no fields for them
            var drug = new eBridge.database.DrugsDatabase();
            drug.DBRecord.name = "Aspirin";
            drug.Add();
            var sickness = new eBridge.database.SicknessDatabase();
            sickness.DBRecord.name = "Migraine";
            sickness.Add();
            users.FirstNameBox.Text = "Sina";
            users.LastNameBox.Text = "Karimi";
            users.UserIDBox.Text = "4711";
            // Adding succeeds with no message box, and the new entry becomes the list's selected
            // item.
            Assert.Empty(Answer(users.AddUser));
            string added = (string)users.listBox1.SelectedItem;
            // The list entry ends with "-", first and last name, "-", then the ID; its beginning
            // is not checked.
            Assert.EndsWith("-Sina Karimi-4711", added);
            // The stored record is looked up by its ID through the main window's search, which
            // returns JSON text.
            var stored = Newtonsoft.Json.Linq.JObject.Parse(form.SearchInUsersCompleteResponse0(new Newtonsoft.Json.Linq.JObject { { "value", "4711" } }));
            // Both lists stay empty even though the database knows a drug and a sickness, since
            // the form set neither.
            Assert.Empty(stored["drugs"]);
            Assert.Empty(stored["medicalhistory"]);

            users.listBox1.ClearSelected();
            // A search on part of the last name selects the matching entry and sets
            // SelectedUserName.
            users.FindUser("Karim");
            Assert.Equal(added, users.listBox1.SelectedItem);
            Assert.Equal("Sina Karimi", eBridge.Basic.SelectedUserName);
            // A search that matches nobody shows exactly one message.
            Assert.Equal(new[] { "No user found" }, Answer(() => users.FindUser("Zz")));
            users.Close();
        }

        [Fact]
        public void AUserIsNotStoredWithoutAKnownTechnician()
        {
            Main();
            Click("User");
            AddUserForm users = Opened<AddUserForm>();
            users.TechBox.Text = "Nobody";
            users.UserIDBox.Text = "99";
            int before = users.listBox1.Items.Count;
            // A technician that was never added is refused while the ID is filled in.
            Assert.Equal(new[] { "Enter a valid tech" }, Answer(users.AddUser));
            users.UserIDBox.Text = "";
            // An empty ID is reported by its own message.
            Assert.Equal(new[] { "Fill out the ID section" }, Answer(users.AddUser));
            users.TechBox.Text = "Tara";
            users.AddTech();
            users.UserIDBox.Text = "A12";
            // With a known technician, the ID "A12" is refused, while "4711" in the test above was
            // accepted.
            Assert.Equal(new[] { "Enter a valid ID" }, Answer(users.AddUser));
            // A new form reloads the stored users; the same count as before shows that none of the
            // three attempts was stored.
            Assert.Equal(before, new AddUserForm().listBox1.Items.Count);
            users.Close();
        }

        [Fact]
        public void ProtocolFormSavesAProtocolAndOpensItAgain()
        {
            Main();
            // ProtocolForm is created directly rather than through a menu; Main still runs so the
            // shared program state is set up.
            var first = new ProtocolForm();
            first.Show();
            // The controls are private, so their values are set through Field.
            Field<NumericUpDown>(first, "NumericUpDown_T1").Value = 120;
            Field<NumericUpDown>(first, "TrialNumbersNumericUpDown").Value = 7;
            string file = Path.Combine(Dir, "stim.pro");
            // SaveMenu_Click is private and opens a save dialog, so it is invoked by reflection
            // under Answer with the target file.
            Answer(() => first.GetType().GetMethod("SaveMenu_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(first, new object[] { null, EventArgs.Empty }), file);
            first.Close();

            // A second, fresh form opens the file, so the checked values can only come from the
            // file.
            var again = new ProtocolForm();
            again.Show();
            Answer(() => again.GetType().GetMethod("OpenMenu_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(again, new object[] { null, EventArgs.Empty }), file);
            Assert.Equal(file, again.Protocolfilename);
            // The T1 value of 120 lands in Stim[0] as an unsigned number.
            Assert.Equal(120u, again.Stim[0].T1);
            Assert.Equal(7m, Field<NumericUpDown>(again, "TrialNumbersNumericUpDown").Value);
            again.Close();
        }

        [Fact]
        public void AProtocolOpenedWhilePattern2IsShownKeepsPattern2()
        {
            Main();
            var first = new ProtocolForm();
            first.Show();
            // Choosing Saveradio2 and the second entry of Stim1to4 ties the T1 value of 130 to the
            // pattern at index 1.
            Field<RadioButton>(first, "Saveradio2").Checked = true;
            Field<ComboBox>(first, "Stim1to4").SelectedIndex = 1;
            Field<NumericUpDown>(first, "NumericUpDown_T1").Value = 130;
            Field<NumericUpDown>(first, "TrialNumbersNumericUpDown").Value = 7;
            string file = Path.Combine(Dir, "pattern2.pro");
            Answer(() => first.GetType().GetMethod("SaveMenu_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(first, new object[] { null, EventArgs.Empty }), file);
            first.Close();

            var again = new ProtocolForm();
            again.Show();
            // The second form shows pattern 2 before it opens the file; finding 130 in Stim[1]
            // afterwards shows the shown pattern is kept.
            Field<ComboBox>(again, "Stim1to4").SelectedIndex = 1;
            Answer(() => again.GetType().GetMethod("OpenMenu_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(again, new object[] { null, EventArgs.Empty }), file);
            Assert.Equal(130u, again.Stim[1].T1);
            again.Close();
        }

        [Fact]
        public void HelpAndSettingMenusOpenTheirForms()
        {
            Main();
            // Each Click opens a form; all of them are closed together further down.
            Click("About calbeRel");
            Click("valdeLio Store");
            Click("Setting");
            Click("VR");
            // Without a connection, Online Support shows exactly one message, and it contains "not
            // connected".
            Assert.Contains("not connected", Click("Online Support").Single());
            // the store's web service (the webser setting) is the stand-in on this machine: Download writes the
            // template it holds under the ID into the template folder, and shows the fault for an ID it lacks
            string store = Directory.CreateDirectory(Path.Combine(Dir, "store")).FullName;
            Directory.CreateDirectory(Path.Combine(Dir, "Protocol"));   // the template folder of an installation
            // Uses the same minimal template shape as Beta.SBT, stored under the ID 3.
            File.WriteAllText(Path.Combine(store, "3.SBT"), "{SBPanel0:{Type:'PLAYBOX',Name:'PlayBox'},PagesNames:{P1Name:'P1'},Version:'96'}");
            // StoreService.Store serves the store folder at the URL the webser client is
            // configured with, for the length of the using block; that URL comes from the
            // configuration put back in the static constructor.
            using (new StoreService.Store(new calbeRel.com.evritor.api.webser().Url, store))
            {
                Opened<Form_valdeLio_Store>().IDBox.Text = "3";
                // Downloading ID 3 shows no message and writes the template, byte for byte, into
                // BioFeedback.ProtocolPath.
                Assert.Empty(Answer(Opened<Form_valdeLio_Store>().Download));
                Assert.Equal(File.ReadAllText(Path.Combine(store, "3.SBT")), File.ReadAllText(Path.Combine(BioFeedback.ProtocolPath, "3.SBT")));
                Opened<Form_valdeLio_Store>().IDBox.Text = "4";
                // An ID missing from the folder produces one message that names it.
                Assert.Equal(new[] { "There is no template 4 in the store." }, Answer(Opened<Form_valdeLio_Store>().Download));
            }
            // Opened returns the last form of each type, which are the forms these clicks opened.
            foreach (Form f in new Form[] { Opened<About>(), Opened<Form_valdeLio_Store>(), Opened<FRM_Setting>(), Opened<Form_VR>() })
                f.Close();
            // The form is shown and closed directly; the step passes if neither call throws.
            var hardware = new Form_Hardware();
            hardware.Show();
            hardware.Close();
        }

        [Fact]
        public void SettingSavesTheFoldersForTheNextStart()
        {
            Main();
            Click("Setting");
            FRM_Setting setting = Opened<FRM_Setting>();
            setting.SavingPathBox.Text = Path.Combine(Dir, "Recordings");
            setting.Save();
            // The saving path is stored as the second line of valdeLioSetting.txt in the working
            // folder Dir.
            Assert.Equal(Path.Combine(Dir, "Recordings"), File.ReadAllLines(Path.Combine(Dir, "valdeLioSetting.txt"))[1]);
        }

        [Fact]
        public void MontageFormSavesAndReloadsTheMontages()
        {
            Main();
            var montage = new MontageSettingForm();
            // Three lines: a named montage, a Define line and a Ref line.
            montage.MontageBox.Text = "Bipolar=Ch1-Ch2\nDefine:Amp=LFPs*10\nRef:Ch3";
            montage.Save();
            // The montage names keep their input order, joined by a comma, and the Define entry is
            // left out.
            Assert.Equal("Bipolar,Ref", eBridge.Basic.MontageSettings.MontageNames);
            // The Define name becomes the first code of the first data stream.
            Assert.Equal("Amp", eBridge.Basic.DataStreamCodes[0][0]);
        }
    }
}
