// Small forms of the Device, Setting and Help menus.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using calbeRel.com.evritor.api;

namespace calbeRel.valdeLio.Forms
{
    /// <summary>Playbox Montage "Import": edits MontageSetting.txt, imports one from a file, and reloads it.</summary>
    public class MontageSettingForm : Form
    {
        /// <summary>
        /// Holds the whole montage text. Save writes it back exactly as it stands, with no parsing
        /// in the form.
        /// </summary>
        public TextBox MontageBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Location = new Point(10, 10), Size = new Size(460, 300) };
        /// <summary>
        /// Built with a backslash separator, so the file sits directly in
        /// eBridge.Basic.working_path.
        /// </summary>
        string MontageFile = eBridge.Basic.working_path + "\\MontageSetting.txt";

        public MontageSettingForm()
        {
            Text = "Montage";
            Size = new Size(500, 400);
            // When the file does not exist the box starts empty, and Save then creates the file.
            if (File.Exists(MontageFile)) MontageBox.Text = File.ReadAllText(MontageFile);
            // Import only replaces the box text with the chosen file's contents. Nothing is
            // written until Save, and a cancelled dialog leaves the text unchanged.
            Button import = new Button { Text = "Import", Location = new Point(10, 320) };
            import.Click += (s, e) => { OpenFileDialog d = new OpenFileDialog(); if (d.ShowDialog() == DialogResult.OK) MontageBox.Text = File.ReadAllText(d.FileName); };
            Button save = new Button { Text = "Save", Location = new Point(100, 320) };
            save.Click += (s, e) => Save();
            Controls.AddRange(new Control[] { MontageBox, import, save });
        }

        public void Save()
        {
            // The file is written before DecodeMontageFile is called, so the new text is on disk
            // when the montage is decoded.
            File.WriteAllText(MontageFile, MontageBox.Text);
            Program.valdeLioForm1.DecodeMontageFile();
            Close();
        }
    }

    /// <summary>Setting: the template and recording folders, kept in valdeLioSetting.txt.</summary>
    public class FRM_Setting : Form
    {
        /// <summary>
        /// Filled from the static BioFeedback paths when the form is built, so later changes made
        /// elsewhere are not shown in an open form.
        /// </summary>
        public TextBox ProtocolPathBox = new TextBox { Text = BioFeedback.ProtocolPath, Location = new Point(110, 10), Width = 300 };
        public TextBox SavingPathBox = new TextBox { Text = BioFeedback.SavingPath, Location = new Point(110, 40), Width = 300 };

        public FRM_Setting()
        {
            Text = "Setting";
            Size = new Size(440, 140);
            Button save = new Button { Text = "Save", Location = new Point(110, 70) };
            save.Click += (s, e) => Save();
            Controls.AddRange(new Control[] { new Label { Text = "Template folder", Location = new Point(10, 13) }, ProtocolPathBox,
                new Label { Text = "Recording folder", Location = new Point(10, 43) }, SavingPathBox, save });
        }

        public void Save()
        {
            // The static fields are set first and SaveConfig runs afterwards, so what is saved is
            // the edited pair of paths.
            BioFeedback.ProtocolPath = ProtocolPathBox.Text;
            BioFeedback.SavingPath = SavingPathBox.Text;
            BioFeedback.SaveConfig();
            Close();
        }
    }

    /// <summary>Online Support: the support address, opened in the system browser.</summary>
    public class support_online : Form
    {
        public support_online()
        {
            Text = "Online Support";
            Size = new Size(320, 100);
            LinkLabel link = new LinkLabel { Text = "http://www.evritor.com", Location = new Point(10, 20), Width = 280 };
            // Opens the label's own Text, so changing Text also changes what is opened.
            link.LinkClicked += (s, e) => System.Diagnostics.Process.Start(link.Text);
            Controls.Add(link);
        }
    }

    /// <summary>Template > Online Import: downloads a store template by its number into the template folder.</summary>
    public class online_import : Form
    {
        /// <summary>
        /// The store number is typed as text here. It is parsed with int.Parse for the call and
        /// also used unchanged as the file name.
        /// </summary>
        public TextBox IDBox = new TextBox { Location = new Point(10, 12), Width = 120 };

        public online_import()
        {
            Text = "Online Import";
            Size = new Size(320, 90);
            Button download = new Button { Text = "Download", Location = new Point(140, 10) };
            download.Click += (s, e) => Download();
            Controls.AddRange(new Control[] { IDBox, download });
        }

        public void Download()
        {
            try
            {
                // A non-numeric ID makes int.Parse throw FormatException, which the catch below
                // shows as a message. The 0 and "" arguments are passed as given.
                string template = new webser().valdeLioStoreDownload(int.Parse(IDBox.Text), 0, "");
                // Saved as "<ID>.SBT" in ProtocolPath, so ID 42 gives 42.SBT. An existing file of
                // that name is overwritten.
                File.WriteAllText(Path.Combine(BioFeedback.ProtocolPath, IDBox.Text + ".SBT"), template);
            }
            catch (Exception error)
            {
                // Parse, service and file errors all end here. The box title is the form's Text,
                // so the store subclass shows its own title.
                MessageBox.Show(error.Message, Text);
            }
        }

        /// <summary>True when the store's web service answers at all (an HTTP error status still counts).</summary>
        public static bool IsConnectedToInternet()
        {
            try
            {
                System.Net.WebRequest request = System.Net.WebRequest.Create(new webser().Url);
                // The wait is limited to 3000 ms; a timeout raises a WebException with no
                // Response.
                request.Timeout = 3000;
                // The response is only disposed. Any successful response counts as connected.
                using (request.GetResponse()) return true;
            }
            catch (System.Net.WebException error)
            {
                // A WebException carrying a Response means the server replied with an error
                // status. Timeouts and name failures carry none and give false. Other exception
                // types are not caught here.
                return error.Response != null;
            }
        }
    }

    /// <summary>Help > valdeLio Store: templates from the store, downloaded as Online Import does.</summary>
    public class Form_valdeLio_Store : online_import
    {
        public Form_valdeLio_Store()
        {
            // Only the title differs from online_import. It also changes the caption of Download's
            // error box.
            Text = "valdeLio Store";
        }
    }

    /// <summary>Help > VR: no headset is supported here, so the form says so.</summary>
    public class Form_VR : Form
    {
        public Form_VR()
        {
            Text = "VR";
            // The label fills the form and centres its text.
            Controls.Add(new Label { Text = "No VR headset found", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
