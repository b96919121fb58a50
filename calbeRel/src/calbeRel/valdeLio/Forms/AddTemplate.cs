/*
 * Lists the .SBT template files found in BioFeedback.ProtocolPath, and lets the user import a
 * template or image from disk, delete a template, preview one, open one, or switch to online
 * import. ShowFiles rereads the folder and fills the Templates array and the list rows by matching
 * index; rows left over after files disappear are blanked rather than removed. Clicking a row, or
 * importing a new template, stores its full path in BioFeedback.ProtocolFileName, and the Delete
 * menu item later acts on that path. The constructor runs InitializeComponent first, because the
 * preview bitmap and the list both use controls it creates.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace calbeRel.valdeLio.Forms
{
    /// <summary>
    /// A small tool window that stays on top of other windows. All file work happens in the single
    /// folder BioFeedback.ProtocolPath and in its Image and Text subfolders.
    /// </summary>
    public class AddTemplate : Form
    {
        /// <summary>
        /// This one bitmap, with the Graph surface drawn onto it, is reused for every preview
        /// instead of a new image being made on each click.
        /// </summary>
        private Bitmap BMP;
        private Graphics Graph;
        private Button button1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ContextMenuStrip Remove;
        private Button button3;
        private Label label14;
        public ListBox listBox1;
        private GroupBox groupBox3;
        private PictureBox pictureBox1;
        public JObject CollectedData = new JObject();
        private Button button2;
        private GroupBox groupBox4;
        private TextBox lbl_about;
        public int AnalyzePanelNumber = -1;
        /// <summary>
        /// The starting 50 empty slots are replaced on the first ShowFiles call that finds the
        /// folder. After that the array holds one TemplateName per .SBT file, in the order the
        /// folder returned them.
        /// </summary>
        TemplateName[] Templates = new TemplateName[50];
        /// <summary>
        /// Until ShowFiles finds the folder, this holds 100 nulls. Path.GetFileName(null) returns
        /// null, so the image duplicate check then finds no match.
        /// </summary>
        string[] AllImageNames = new string[100];
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds a listed template's file name, without the folder, for example "Alpha.SBT".
        /// </summary>
        public class TemplateName
        {
            public string Name = "", Comment = "";
        }
        public AddTemplate()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because it reads pictureBox1's size.
            BMP = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            Graph = Graphics.FromImage(BMP);
            ShowFiles();

            // The Delete item is attached only to the list box's context menu, so a right-click
            // anywhere else offers no delete.
            ToolStripMenuItem mnuRemove = new ToolStripMenuItem("Delete");
            mnuRemove.Click += new EventHandler(mnuRemove_Click);
            Remove.Items.AddRange(new ToolStripItem[] { mnuRemove });
            listBox1.ContextMenuStrip = Remove;
        }

        /// <summary>
        /// If the protocol folder is missing, nothing changes, and the list and both arrays keep
        /// their earlier contents. For example, with 3 rows shown and 2 .SBT files now on disk,
        /// Templates shrinks to 2, rows 0 and 1 get the file names, and row 2 becomes "".
        /// </summary>
        public void ShowFiles()
        {
            if (Directory.Exists(BioFeedback.ProtocolPath))
            {
                // Only the top level of the folder is searched, so pictures in its Image subfolder
                // are not included here.
                AllImageNames = Directory.GetFiles(BioFeedback.ProtocolPath, "*.jpg");
                string[] tempfile = Directory.GetFiles(BioFeedback.ProtocolPath, "*.SBT");
                // Templates is resized to the file count so that each slot matches the list row
                // with the same index.
                Array.Resize(ref Templates, tempfile.Length);
                // The list box only grows here. Rows past the current file count are blanked
                // rather than removed, so after a delete the trailing rows become "", which the
                // click handler ignores.
                if (listBox1.Items.Count < tempfile.Length)
                {
                    for (int i = listBox1.Items.Count; i < tempfile.Length; i++)
                        listBox1.Items.Add("");
                }
                for (int i = 0; i < listBox1.Items.Count; i++)
                {
                    if (i < tempfile.Length)
                    {
                        // The file name is the text after the last backslash or slash.
                        string[] TxtPath = tempfile[i].Split('\\', '/');
                        Templates[i] = new TemplateName();
                        Templates[i].Name = TxtPath[TxtPath.Length - 1];
                        listBox1.Items[i] = Templates[i].Name;
                    }
                    else
                    {
                        listBox1.Items[i] = "";
                    }
                }
            }
        }
        /// <summary>
        /// Local Import handles two cases. A file whose name contains ".SBT" goes through the
        /// template duplicate check against Templates, and any other file goes through the image
        /// duplicate check against AllImageNames. Both copy into the protocol folder and ask before
        /// overwriting.
        /// </summary>
        void button1_Click(object sender, EventArgs e)
        {

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.RestoreDirectory = true;
            openFileDialog.InitialDirectory = BioFeedback.ProtocolPath;

            openFileDialog.Filter = "SB Templates (*.SBT)|*.SBT| Image Files(*.bmp, *.jpg)| *.bmp; *.jpg | All files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The last piece of the split is the bare file name. It is used both for the
                // duplicate checks and as the name of the copy in the folder.
                string[] Name = openFileDialog.FileName.Split('\\', '/');
                bool Exist = false;
                bool IsAdded = false;
                // The test is case-sensitive and matches anywhere in the name. So "a.sbt" takes
                // the image path, and "a.SBT.bak" is treated as a template.
                if (Name[Name.Length - 1].Contains(".SBT"))
                {
                    // A name counts as a duplicate only on an exact match with a listed template;
                    // empty slots are skipped.
                    for (int i = 0; i < Templates.Length; i++)
                    {
                        if (Templates[i] != null)
                        {
                            if (Templates[i].Name == Name[Name.Length - 1])
                            {
                                Exist = true;
                                break;
                            }

                        }
                    }
                    if (!Exist)
                    {
                        try
                        {
                            // Copying without overwrite throws if the target already exists or
                            // cannot be written. Every failure shows the same message and leaves
                            // IsAdded false, so no row is added.
                            File.Copy(openFileDialog.FileName, Path.Combine(BioFeedback.ProtocolPath, Name[Name.Length - 1]));
                            IsAdded = true;
                            // Set only after a successful copy, so the imported file becomes the
                            // one the Delete menu item targets.
                            BioFeedback.ProtocolFileName = Path.Combine(BioFeedback.ProtocolPath, Name[Name.Length - 1]);
                        }
                        catch
                        {
                            MessageBox.Show(" Can not copy. You do not have permision to to Copy file in this path.");
                        }
                    }
                    else
                    {

                        // Only Yes overwrites the file; No and Cancel leave the existing one
                        // untouched.
                        DialogResult dlgResult =
                           MessageBox.Show("The File name " + Name[Name.Length - 1] + " already exist. Do you want to replace it?",
                           "Confirmation",
                           MessageBoxButtons.YesNoCancel);

                        if (dlgResult == DialogResult.Yes)
                        {
                            try
                            {
                                File.Copy(openFileDialog.FileName, Path.Combine(BioFeedback.ProtocolPath, Name[Name.Length - 1]), true);
                            }
                            catch
                            {
                                MessageBox.Show(" Can not copy." + openFileDialog.FileName + " is in use.");
                            }
                            // This runs whether or not the overwrite succeeded, because the name
                            // is already listed and the file of that name is still present.
                            BioFeedback.ProtocolFileName = Path.Combine(BioFeedback.ProtocolPath, Name[Name.Length - 1]);
                        }

                    }
                    // A row is added only when a new file was copied. A replaced file keeps its
                    // existing row because its name is already listed.
                    if (IsAdded)
                    {

                        // The new entry is appended to both Templates and the list instead of the
                        // folder being reread.
                        Array.Resize(ref Templates, Templates.Length + 1);
                        Templates[Templates.Length - 1] = new TemplateName();
                        Templates[Templates.Length - 1].Name = Name[Name.Length - 1];
                        listBox1.Items.Add(Name[Name.Length - 1]);
                        // Selecting a row from code raises no MouseClick, so the preview and
                        // description are not updated for the imported template.
                        listBox1.SetSelected(listBox1.Items.Count - 1, true);

                    }
                }
                else
                {
                    // AllImageNames holds the .jpg files found by the last ShowFiles call.
                    for (int i = 0; i < AllImageNames.Length; i++)
                    {
                        // Only file names are compared, so a picked picture matches one of the
                        // same name already in the protocol folder, wherever the picture came
                        // from.
                        if (Path.GetFileName(AllImageNames[i]) == Name[Name.Length - 1])
                        {
                            Exist = true;
                            break;
                        }
                    }
                    if (!Exist)
                    {
                        try
                        {
                            File.Copy(openFileDialog.FileName, Path.Combine(BioFeedback.ProtocolPath, Name[Name.Length - 1]));
                            // Images are copied into the protocol folder itself, not into the
                            // Image subfolder that the preview reads. The rescan refreshes
                            // AllImageNames so that a repeat import of a .jpg finds the copy.
                            ShowFiles();
                        }
                        catch
                        {
                            MessageBox.Show(" Can not copy. You do not have permision to to Copy file in this path.");
                        }
                    }
                    else
                    {
                        DialogResult dlgResult =
                        MessageBox.Show("The File name " + Name[Name.Length - 1] + " already exist. Do you want to replace it?",
                        "Confirmation",
                        MessageBoxButtons.YesNoCancel);

                        if (dlgResult == DialogResult.Yes)
                        {
                            try
                            {
                                File.Copy(openFileDialog.FileName, Path.Combine(BioFeedback.ProtocolPath, Name[Name.Length - 1]), true);
                            }
                            catch
                            {
                                MessageBox.Show(" Can not copy." + openFileDialog.FileName + " is in use.");
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles the list's Delete menu item, confirming with the user before removing the file.
        /// </summary>
        private void mnuRemove_Click(object sender, EventArgs e)
        {
            // Delete acts on the file last clicked in the list or imported, which is not
            // necessarily the highlighted row.
            if (BioFeedback.ProtocolFileName != "")
            {
                if (MessageBox.Show("Do you really want to delete this file?", "Delete File", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                  == DialogResult.Yes)
                {
                    // After the file is deleted, the rescan drops its name, moves the later names
                    // up one row, and blanks the last row.
                    File.Delete(BioFeedback.ProtocolFileName);
                    ShowFiles();
                    listBox1.SelectedIndex = -1;
                    // The path is cleared after deleting, so a second Delete asks for a selection
                    // instead of targeting the removed file.
                    BioFeedback.ProtocolFileName = "";
                }
            }
            else
                MessageBox.Show("Select the item you want to delete");
        }
        void AddUserForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes this window first, then calls OpenTemplate on the form held in
        /// Program.valdeLioForm1. No file name is passed with the call.
        /// </summary>
        void button3_Click(object sender, EventArgs e)
        {
            Close();
            Program.valdeLioForm1.OpenTemplate();
        }

        /// <summary>
        /// A click only changes anything when a non-blank row is selected. Blank rows and clicks
        /// that leave no selection are ignored.
        /// </summary>
        private void ListBox1MouseClick(object sender, MouseEventArgs e)
        {
            if (listBox1.SelectedItem != null)
                if (listBox1.SelectedItem.ToString() != "")
                {
                    // Storing the path here makes this file the target of a later Delete.
                    BioFeedback.ProtocolFileName = Path.Combine(BioFeedback.ProtocolPath, listBox1.SelectedItem.ToString());
                    // The preview picture and description are found by the template name without
                    // ".SBT", in the Image and Text subfolders of the protocol folder. For
                    // example, "Alpha.SBT" looks for Image/Alpha.jpg and Text/Alpha.txt.
                    string Path2 = Path.Combine(BioFeedback.ProtocolPath, "Image/" + listBox1.SelectedItem.ToString().Replace(".SBT", ""));
                    if (File.Exists(Path2 + ".jpg"))
                    {
                        // Every preview is drawn into the same bitmap, which was sized to the
                        // picture box at construction, and is stretched to fill it.
                        Graph.DrawImage(Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Path2 + ".jpg"))), 0, 0, pictureBox1.Width, pictureBox1.Height);
                        pictureBox1.Image = BMP;
                        pictureBox1.Refresh();
                    }
                    else
                    {
                        // With no picture, the bitmap is cleared to gray so the previous
                        // template's preview does not remain.
                        Graph.Clear(Color.LightGray);
                        pictureBox1.Image = BMP;
                        pictureBox1.Refresh();
                    }

                    // Looked up the same way as the picture: "Alpha.SBT" reads Text/Alpha.txt.
                    string Path2Txt = Path.Combine(BioFeedback.ProtocolPath, "Text/" + listBox1.SelectedItem.ToString().Replace(".SBT", ""));
                    if (File.Exists(Path2Txt + ".txt"))
                    {
                        lbl_about.Text = File.ReadAllText(Path2Txt + ".txt");
                    }
                    else
                    {
                        // Shown in place of a description when no text file exists, so the
                        // previous template's text is replaced.
                        lbl_about.Text = "Not Found File";
                    }
                }
        }

        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking a row does the same as the OPEN button.
            Close();
            Program.valdeLioForm1.OpenTemplate();
        }

        /// <summary>
        /// Closes this window and opens a new online_import window without waiting for it.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            Close();
            online_import onlineimport = new online_import();
            onlineimport.Show();
        }

        /// <summary>
        /// The components container owns the Remove context menu, because that menu was created
        /// with it in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and attaches the handlers: Local Import, Online Import, OPEN, the
        /// list's single and double click, and the empty Load handler. The window cannot be resized
        /// or maximized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddTemplate));
            this.button1 = new Button();
            this.Remove = new ContextMenuStrip(this.components);
            this.groupBox1 = new GroupBox();
            this.button2 = new Button();
            this.groupBox2 = new GroupBox();
            this.button3 = new Button();
            this.label14 = new Label();
            this.listBox1 = new ListBox();
            this.groupBox3 = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.groupBox4 = new GroupBox();
            this.lbl_about = new TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new Point(51, 19);
            this.button1.Name = "button1";
            this.button1.Size = new Size(85, 30);
            this.button1.TabIndex = 25;
            this.button1.Text = "Local Import";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // Remove
            // 
            this.Remove.Name = "Remove";
            this.Remove.Size = new Size(61, 4);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Location = new Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(269, 56);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Add Template";
            // 
            // button2
            // 
            this.button2.Location = new Point(135, 19);
            this.button2.Name = "button2";
            this.button2.Size = new Size(85, 30);
            this.button2.TabIndex = 26;
            this.button2.Text = "Online Import";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.listBox1);
            this.groupBox2.Location = new Point(8, 70);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(269, 315);
            this.groupBox2.TabIndex = 43;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Select Template";
            // 
            // button3
            // 
            this.button3.Location = new Point(183, 283);
            this.button3.Name = "button3";
            this.button3.Size = new Size(68, 26);
            this.button3.TabIndex = 48;
            this.button3.Text = "OPEN";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(13, 21);
            this.label14.Name = "label14";
            this.label14.Size = new Size(87, 13);
            this.label14.TabIndex = 47;
            this.label14.Text = "Templates Name";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new Point(15, 44);
            this.listBox1.Name = "listBox1";
            this.listBox1.ScrollAlwaysVisible = true;
            this.listBox1.Size = new Size(236, 238);
            this.listBox1.TabIndex = 46;
            this.listBox1.MouseClick += new MouseEventHandler(this.ListBox1MouseClick);
            this.listBox1.MouseDoubleClick += new MouseEventHandler(this.listBox1_MouseDoubleClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pictureBox1);
            this.groupBox3.Location = new Point(283, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(442, 266);
            this.groupBox3.TabIndex = 44;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Template Image";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(6, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(430, 239);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lbl_about);
            this.groupBox4.Location = new Point(283, 280);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(442, 105);
            this.groupBox4.TabIndex = 45;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Template About";
            // 
            // lbl_about
            // 
            this.lbl_about.BackColor = SystemColors.Menu;
            this.lbl_about.BorderStyle = BorderStyle.None;
            this.lbl_about.Location = new Point(6, 19);
            this.lbl_about.Multiline = true;
            this.lbl_about.Name = "lbl_about";
            this.lbl_about.ReadOnly = true;
            this.lbl_about.Size = new Size(430, 79);
            this.lbl_about.TabIndex = 1;
            // 
            // AddTemplate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(731, 390);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "AddTemplate";
            this.Text = "Template";
            this.TopMost = true;
            this.Load += new EventHandler(this.AddUserForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
