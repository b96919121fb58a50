/*
 * Builds a control panel for running a stimulation and recording session. It shows and edits the
 * recording file, the protocol file, the stimulator mode, the stimulator current and the
 * multi-protocol flag, saving each change through BioFeedback.SaveConfig or
 * eBridge.eBridgeDAQ.SaveConfig. The Scope, Sample and Start buttons set BioFeedback.SaveActive
 * and PlayBoxPanel.StimulatorRunningMode, call PlayBoxPanel.Button1_Click, and then read
 * DaqIsClosed to decide which buttons stay enabled. ThreadFunction polls DaqIsClosed while
 * acquisition runs, drawing an elapsed-time bar and status text, and re-enables the buttons when
 * the run ends. Two classes at the end have only empty constructors.
 */
using System;
using System.Timers;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Threading;
using System.IO;
using MathNet.Numerics;
using MathNet.Numerics.LinearAlgebra;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace calbeRel
{
    public class eTraceCBox : SBPanel
    {
        private System.Windows.Forms.Button RFNBrowsebutton;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox SFNBox;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
        public System.Windows.Forms.TextBox RFNBox;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.NumericUpDown Stim1NumericUpDown;
        private System.Windows.Forms.CheckBox checkBox1;
        private GroupBox groupBox2;
        
        private System.Windows.Forms.ComboBox StimulatorModeCombo;
        private System.Windows.Forms.PictureBox pictureBoxElapsedTime;
        private System.Windows.Forms.TextBox Message1;
        private System.Windows.Forms.TextBox EventtextBox;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button MakePatternButton;
        private System.Windows.Forms.Button SFNBrowsebutton;
        /// <summary>
        /// The handlers address these buttons by index: 0 Scope, 1 Sample, 2 Start, 3 Stop. Any
        /// reordering of the names in InitializeComponent must be matched in every handler and in
        /// ThreadFunction.
        /// </summary>
        private Button[] StartbuttonA = new Button[4];
        private Label label3;
        private Label label4;
        private Label label5;
        /// <summary>
        /// Holds at most five event lines, so EventtextBox_TextChanged rejects text with more than
        /// five lines.
        /// </summary>
        private string[] EventArray = new string[5];
        private GroupBox groupBox1;

        /// <summary>
        /// Order matters here. LoadConfig runs before the controls are filled, so they show the
        /// stored stimulator settings. Filling them also fires their change handlers.
        /// </summary>
        public eTraceCBox(System.Windows.Forms.Form form, System.Windows.Forms.Form form2, JObject JData)
        {
            form1 = form;
            PanelData = JData;
            // The panel type comes from the "Type" entry of the JSON data. A missing entry gives a
            // null value, and the ToString call then throws.
            ObjectType = ((System.String)PanelData.GetValue("Type")).ToString();
            Init(PanelData);
            InitializeComponent();
            AddVariable();
            Clear();
            Refresh();
            eBridge.eBridgeDAQ.LoadConfig() ;
            // Assigning the text fires SFNBox_TextChanged when the text changes. That handler
            // saves the config again only if the named file exists.
            SFNBox.Text =  BioFeedback.StimProtocolFileName;
            RFNBox.Text =  BioFeedback.SaveFileName;
            // The stored current must fit in a short and lie within the control's range of 0 to
            // 4095, or the conversion or the Value setter throws. The value handler saves nothing
            // here, because the value already equals StimulatorCurrent.
            Stim1NumericUpDown.Value = (Decimal)Convert.ToInt16 (eBridge.eBridgeDAQ.StimulatorCurrent);
            StimulatorModeCombo.Text =  eBridge.eBridgeDAQ.StimulatorMode;
            BioFeedback.PlayBoxPanel.IseTracePresent = true;
        }

        /// <summary>
        /// Stacks the four run buttons 27 pixels apart on PicBox, at y = 30, 57, 84 and 111, with
        /// only Stop disabled at first. It then lays out the file group (recording and protocol
        /// names, browse buttons, Design Protocol) and the stimulator group (mode combo limited to
        /// Off, Normal and Inverted; current from 0 to 4095; multi-protocol checkbox). It also
        /// places the elapsed-time bar, the event box and the status box.
        /// </summary>
        private void InitializeComponent()
        {
            
            string[] StartbuttonName = { "Scope", "Sample", "Start", "Stop" };
            int i;
            int j = 0;
            for (i = 0; i < StartbuttonName.Length; i++)
            {

                StartbuttonA[i] = new Button();
                StartbuttonA[i].Location = new Point(15, 30 + j);
                StartbuttonA[i].Name = StartbuttonName[i] + "button";
                StartbuttonA[i].Size = new System.Drawing.Size(95, 25);
                StartbuttonA[i].TabIndex = 183 + i;
                StartbuttonA[i].Text = StartbuttonName[i];
                StartbuttonA[i].BringToFront();
                StartbuttonA[i].UseVisualStyleBackColor = true;
                j = j + 27;
                this.PicBox.Controls.Add(this.StartbuttonA[i]);
                if (StartbuttonName[i] == "Stop") StartbuttonA[i].Enabled = false;
                else StartbuttonA[i].Enabled = true;

            }
            StartbuttonA[0].Click += new System.EventHandler(Scopebutton_Click);
            StartbuttonA[1].Click += new System.EventHandler(Samplebutton_Click);
            StartbuttonA[2].Click += new System.EventHandler(Startbutton_Click);
            StartbuttonA[3].Click += new System.EventHandler(Stopbutton_Click);








            this.label39 = new System.Windows.Forms.Label();
            this.RFNBox = new System.Windows.Forms.TextBox();
            this.SFNBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.Stim1NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.RFNBrowsebutton = new System.Windows.Forms.Button();
            this.groupBox2 = new GroupBox();
            this.MakePatternButton = new System.Windows.Forms.Button();
            this.SFNBrowsebutton = new System.Windows.Forms.Button();
            this.StimulatorModeCombo = new System.Windows.Forms.ComboBox();
            this.pictureBoxElapsedTime = new System.Windows.Forms.PictureBox();
            this.Message1 = new System.Windows.Forms.TextBox();
            this.EventtextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxElapsedTime)).BeginInit();
            this.groupBox1.SuspendLayout();

            this.label39.Location = new System.Drawing.Point(12, 7);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(112, 16);
            this.label39.TabIndex = 164;
            this.label39.Text = "Recording file name";

            this.RFNBox.Location = new System.Drawing.Point(15, 25);
            this.RFNBox.Name = "RFNBox";
            this.RFNBox.Size = new System.Drawing.Size(374, 20);
            this.RFNBox.TabIndex = 163;
            this.RFNBox.Text = "";
            this.RFNBox.TextChanged += new System.EventHandler(this.RFNBox_TextChanged);

            this.SFNBox.Location = new System.Drawing.Point(15, 63);
            this.SFNBox.Name = "SFNBox";
            this.SFNBox.Size = new System.Drawing.Size(276, 20);
            this.SFNBox.TabIndex = 141;
            this.SFNBox.Text = "";
            this.SFNBox.TextChanged += new System.EventHandler(this.SFNBox_TextChanged);

            this.label6.Location = new System.Drawing.Point(12, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(231, 16);
            this.label6.TabIndex = 142;
            this.label6.Text = "Experiment protocol  file name";

            this.Stim1NumericUpDown.Location = new System.Drawing.Point(102, 37);
            this.Stim1NumericUpDown.Maximum = new Decimal(new int[] { 4095, 0, 0, 0 });
            this.Stim1NumericUpDown.Name = "Stim1NumericUpDown";
            this.Stim1NumericUpDown.Size = new System.Drawing.Size(93, 21);
            this.Stim1NumericUpDown.TabIndex = 189;
            this.Stim1NumericUpDown.ValueChanged += new System.EventHandler(this.Stim1NumericUpDown_ValueChanged);
            this.Stim1NumericUpDown.Leave += new System.EventHandler(this.Stim1NumericUpDown_ValueChanged);
            
            this.RFNBrowsebutton.Image = global::calbeRel.Properties.Resources.Browse;
                
            this.RFNBrowsebutton.Location = new System.Drawing.Point(400, 26);
            this.RFNBrowsebutton.Name = "RFNBrowsebutton";
            this.RFNBrowsebutton.Size = new System.Drawing.Size(35, 20);
            this.RFNBrowsebutton.TabIndex = 143;
            this.RFNBrowsebutton.Click += new System.EventHandler(this.RFNBrowsebutton_Click);
            
            this.groupBox2.Controls.Add(this.MakePatternButton);
            this.groupBox2.Controls.Add(this.SFNBrowsebutton);
            this.groupBox2.Controls.Add(this.SFNBox);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label39);
            this.groupBox2.Controls.Add(this.RFNBox);
            this.groupBox2.Controls.Add(this.RFNBrowsebutton);
            this.groupBox2.Location = new System.Drawing.Point(337, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(443, 90);
            this.groupBox2.TabIndex = 195;
            this.groupBox2.TabStop = false;

            this.MakePatternButton.Location = new System.Drawing.Point( 340, 61 );
            this.MakePatternButton.Name = "MakePatternButton";
            this.MakePatternButton.Size = new System.Drawing.Size( 92, 22 );
            this.MakePatternButton.TabIndex = 145;
            this.MakePatternButton.Text = "Design Protocol";
            this.MakePatternButton.Click += new System.EventHandler( this.MakePatternButton_Click );


            this.SFNBrowsebutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.SFNBrowsebutton.Image = global::calbeRel.Properties.Resources.Browse;
            this.SFNBrowsebutton.Location = new System.Drawing.Point(300, 61);
            this.SFNBrowsebutton.Name = "SFNBrowsebutton";
            this.SFNBrowsebutton.Size = new System.Drawing.Size(35, 20);
            this.SFNBrowsebutton.TabIndex = 144;
            this.SFNBrowsebutton.Click += new System.EventHandler(this.SFNBrowsebutton_Click);


            this.checkBox1.AutoSize = true;
            this.checkBox1.Enabled = true;            
            this.checkBox1.Location = new System.Drawing.Point(102, 63);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(90, 17);
            this.checkBox1.TabIndex = 213;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);


            this.StimulatorModeCombo.FormattingEnabled = true;
            this.StimulatorModeCombo.Items.AddRange(new object[] {"Off", "Normal", "Inverted"});
            this.StimulatorModeCombo.Location = new System.Drawing.Point(102, 11);
            this.StimulatorModeCombo.Name = "StimulatorModeCombo";
            this.StimulatorModeCombo.Size = new System.Drawing.Size(93, 21);
            this.StimulatorModeCombo.TabIndex = 123;
            this.StimulatorModeCombo.Text = "Off";
            this.StimulatorModeCombo.SelectedIndexChanged += new System.EventHandler(this.StimulatorModeCombo_SelectedIndexChanged);
            

            this.pictureBoxElapsedTime.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxElapsedTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxElapsedTime.Enabled = false;
            this.pictureBoxElapsedTime.Location = new System.Drawing.Point(128, 12);
            this.pictureBoxElapsedTime.Name = "pictureBoxElapsedTime";
            this.pictureBoxElapsedTime.Size = new System.Drawing.Size(649, 20);
            this.pictureBoxElapsedTime.TabIndex = 198;
            this.pictureBoxElapsedTime.TabStop = false;
            
            this.Message1.Location = new System.Drawing.Point(1006, 12);
            this.Message1.Multiline = true;
            this.Message1.Name = "Message1";
            this.Message1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Message1.Size = new System.Drawing.Size(200, 121);
            this.Message1.TabIndex = 75;
            this.Message1.Visible = true;

            this.EventtextBox.Location = new System.Drawing.Point(792, 12);
            this.EventtextBox.Multiline = true;
            this.EventtextBox.Name = "EventtextBox";
            this.EventtextBox.Size = new System.Drawing.Size(188, 120);
            this.EventtextBox.TabIndex = 200;
            this.EventtextBox.TextChanged += new System.EventHandler(this.EventtextBox_TextChanged);

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 201;
            this.label3.Text = "Stimulator Current";

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 202;
            this.label4.Text = "Stimulator Mode";

            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 13);
            this.label5.TabIndex = 203;
            this.label5.Text = "Multi Protocol";

            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.StimulatorModeCombo);
            this.groupBox1.Controls.Add(this.Stim1NumericUpDown);
            this.groupBox1.Location = new System.Drawing.Point(128, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(203, 89);
            this.groupBox1.TabIndex = 204;
            this.groupBox1.TabStop = false;

            this.PicBox.BackColor = System.Drawing.SystemColors.Control;
            this.PicBox.Controls.Add(this.groupBox1);
            this.PicBox.Controls.Add(this.Message1);
            this.PicBox.Controls.Add(this.EventtextBox);
            this.PicBox.Controls.Add(this.pictureBoxElapsedTime);
            this.PicBox.Controls.Add(this.groupBox2);
            this.PicBox.ForeColor = System.Drawing.Color.Black;

        }

        #region User Intarface

        private void SFNBox_TextChanged(object sender, EventArgs e)
        {
            // A protocol path is stored only once it names an existing file, so partial typing is
            // ignored.
            if (System.IO.File.Exists(SFNBox.Text))
            {
                BioFeedback.StimProtocolFileName = SFNBox.Text;
                BioFeedback.SaveConfig();
                Program.valdeLioForm1.ShowTitle();
            }
        }
        private void RFNBox_TextChanged(object sender, EventArgs e)
        {
            // The directory is rebuilt from every segment except the last, each followed by a
            // backslash. For example, "C:\data\run1.dat" gives "C:\data\". Text with no backslash
            // gives "", which Directory.Exists rejects, so nothing is stored.
            string[] strs = RFNBox.Text.Split('\\');
            if (strs.Length != 0)
            {
                string st1 = "";
                for (int i = 0; i < strs.Length - 1; i++) st1 = st1 + strs[i] + "\\";
                if (System.IO.Directory.Exists(st1))
                {
                    BioFeedback.SaveFileName = RFNBox.Text;
                    string[] strs2 = BioFeedback.SaveFileName.Split('\\');
                    string st2 = "";
                    // SavingPath gets the same directory prefix, so it always ends in a backslash.
                    for (int i = 0; i < strs2.Length - 1; i++) st2 = st2 + strs2[i] + "\\";
                    BioFeedback.SavingPath = st2;
                    BioFeedback.SaveConfig();
                    Program.valdeLioForm1.ShowTitle();
                }
            }

        }
        private void RFNBrowsebutton_Click(object sender, EventArgs e)
        {

            string FN;
            FN = BioFeedback.SaveFileName;
            // The current save name is split the same way, so the dialog can open in its folder
            // with its file name filled in. When that folder does not exist, the dialog uses its
            // own default.
            string[] strs = FN.Split('\\');
            string str = "";
            for (int i = 0; i < strs.Length - 1; i++) str = str + strs[i] + "\\";

            SaveFileDialog sDialog = new SaveFileDialog();


            if (System.IO.Directory.Exists(str))
            {
                sDialog.InitialDirectory = str;
                sDialog.FileName = strs[strs.Length - 1];
            }
            if (sDialog.ShowDialog() == DialogResult.OK)
            {
                BioFeedback.SaveFileName = sDialog.FileName;
                string[] strs2 = BioFeedback.SaveFileName.Split('\\');
                string st2 = "";
                for (int i = 0; i < strs2.Length - 1; i++) st2 = st2 + strs2[i] + "\\";
                BioFeedback.SavingPath = st2;
                BioFeedback.SaveConfig();
                Program.valdeLioForm1.ShowTitle();
                // Setting the box text fires RFNBox_TextChanged when the text differs. Because the
                // chosen folder exists, that handler stores and saves the same values again.
                RFNBox.Text = BioFeedback.SaveFileName;

            }

        }
        private void EventtextBox_TextChanged(Object sender, EventArgs e)
        {

            string[] linesa;
            // Both Windows and Unix line endings count as separators. Empty text still gives one
            // empty line, which sets Event to "".
            linesa = EventtextBox.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);


            if (linesa.Length != 0)
            {
                if (linesa.Length <= EventArray.Length)
                {
                    for (int j = 0; j < linesa.Length; j++)
                    {
                        EventArray[j] = linesa[j];
                        // The lines are joined with "-". For example, lines "a", "b" and "c" give
                        // Event "a-b-c". Slots of EventArray past the current line count keep old
                        // values but are not used in the join.
                        if (j == 0) BioFeedback.PlayBoxPanel.EventInfo1.Event = "";
                        else BioFeedback.PlayBoxPanel.EventInfo1.Event += "-";
                        BioFeedback.PlayBoxPanel.EventInfo1.Event += EventArray[j];
                    }
                    // PlayBoxPanel is cleared and redrawn so that the new event text shows at
                    // once. When the limit is exceeded, Event keeps its previous value.
                    BioFeedback.PlayBoxPanel.Clear();
                    BioFeedback.PlayBoxPanel.Refresh();
                }
                else System.Windows.Forms.MessageBox.Show("Number of events is limited to" + EventArray.Length.ToString());
            }
        }

        private void RunningMode_SelectedIndexChanged(object sender, EventArgs e)
        {


        }
        //===================================================================
        private void SFNBrowsebutton_Click(object sender, EventArgs e)
        {
            string FN;
            FN = BioFeedback.StimProtocolFileName;
            string[] strs = FN.Split('\\');
            string str = "";
            for (int i = 0; i < strs.Length - 1; i++) str = str + strs[i] + "\\";

            // Unlike the recording browse, this stores the file name and then calls
            // eBridgeDAQ.SaveConfig. The SFNBox assignment below fires SFNBox_TextChanged, which
            // also calls BioFeedback.SaveConfig when the file exists.
            OpenFileDialog sDialog = new OpenFileDialog();


            if (System.IO.Directory.Exists(str))
            {
                sDialog.InitialDirectory = str;
                sDialog.FileName = strs[strs.Length - 1];
            }
            if (sDialog.ShowDialog() == DialogResult.OK)
            {
                BioFeedback.StimProtocolFileName = sDialog.FileName;
                eBridge.eBridgeDAQ.SaveConfig();
                Program.valdeLioForm1.ShowTitle();
                SFNBox.Text = BioFeedback.StimProtocolFileName;

            }
        }

        private void MakePatternButton_Click(object sender, EventArgs e)
        {
            // Each click opens a new non-modal protocol designer window.
            ProtocolForm protocolform1 = new ProtocolForm();
            protocolform1.Show();

        }

        private void Startbutton_Click(object sender, EventArgs e)
        {

            // With a live device, Start records ("Save" mode with saving enabled). In offline play
            // there is nothing to record, so it falls back to Scope with saving disabled.
            if (eBridge.eBridgeDAQ.ConnectionPort != "Offline Play")
            {
                
                BioFeedback.SaveActive = "Enable";
                BioFeedback.PlayBoxPanel.StimulatorRunningMode = "Save";
            }
            else
            {
                BioFeedback.SaveActive = "Disable";
                BioFeedback.PlayBoxPanel.StimulatorRunningMode = "Scope";
             }
             BioFeedback.PlayBoxPanel.Button1_Click();

             // Button1_Click may or may not have opened the DAQ. If it is still closed, all start
             // buttons stay usable. Otherwise only Stop is enabled until the run ends.
             if (eBridge.eBridgeDAQ.DaqIsClosed == 1)
             {
                 StartbuttonA[3].Enabled = false;
                 StartbuttonA[2].Enabled = true;
                 StartbuttonA[1].Enabled = true;
                 StartbuttonA[0].Enabled = true;
             }
             else
             {
                 StartbuttonA[3].Enabled = true;
                 StartbuttonA[2].Enabled = false;
                 StartbuttonA[1].Enabled = false;
                 StartbuttonA[0].Enabled = false;
             }
         }
        private void Stopbutton_Click(object sender, EventArgs e)
        {

            // The message is set before stopping because ThreadFunction checks it for "stopped"
            // after its loop. Without it, a manual stop would be reported as an interrupted
            // connection.
            eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Experiment is stopped";

            BioFeedback.PlayBoxPanel.Button1_Click();
            // After a stop, the buttons are reset without checking DaqIsClosed.
            StartbuttonA[3].Enabled = false;
            StartbuttonA[2].Enabled = true;
            StartbuttonA[1].Enabled = true;
            StartbuttonA[0].Enabled = true;

        }
        private void Samplebutton_Click(object sender, EventArgs e)
        {
            BioFeedback.SaveActive = "Disable";
            // Sample mode needs a live device. Offline play runs as Scope instead.
            if (eBridge.eBridgeDAQ.ConnectionPort != "Offline Play")
            {  BioFeedback.PlayBoxPanel.StimulatorRunningMode = "Sample";}
            else BioFeedback.PlayBoxPanel.StimulatorRunningMode = "Scope";
            BioFeedback.PlayBoxPanel.Button1_Click();
            if (eBridge.eBridgeDAQ.DaqIsClosed == 1)
            {
                StartbuttonA[3].Enabled = false;
                StartbuttonA[2].Enabled = true;
                StartbuttonA[1].Enabled = true;
                StartbuttonA[0].Enabled = true;
            }
            else
            {
                StartbuttonA[3].Enabled = true;
                StartbuttonA[2].Enabled = false;
                StartbuttonA[1].Enabled = false;
                StartbuttonA[0].Enabled = false;
            }
        }
        private void Scopebutton_Click(object sender, EventArgs e)
        {
            // Scope never saves, whatever the connection.
            BioFeedback.SaveActive = "Disable";
            BioFeedback.PlayBoxPanel.StimulatorRunningMode = "Scope";
            BioFeedback.PlayBoxPanel.Button1_Click();
            if (eBridge.eBridgeDAQ.DaqIsClosed == 1)
            {
                StartbuttonA[3].Enabled = false;
                StartbuttonA[2].Enabled = true;
                StartbuttonA[1].Enabled = true;
                StartbuttonA[0].Enabled = true;
            }
            else
            {
                StartbuttonA[3].Enabled = true;
                StartbuttonA[2].Enabled = false;
                StartbuttonA[1].Enabled = false;
                StartbuttonA[0].Enabled = false;
            }
        }
        


        private void StimulatorModeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item's text ("Off", "Normal" or "Inverted") is stored as the mode
            // string and saved at once.
            eBridge.eBridgeDAQ.StimulatorMode = StimulatorModeCombo.SelectedItem.ToString();
            eBridge.eBridgeDAQ.SaveConfig();


        }

        private void Stim1NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // This handler also runs on Leave. The comparison keeps repeated events from rewriting
            // the config when the value has not changed.
            if (eBridge.eBridgeDAQ.StimulatorCurrent != (int)Stim1NumericUpDown.Value)
            {
                eBridge.eBridgeDAQ.StimulatorCurrent = (int)Stim1NumericUpDown.Value;
                eBridge.eBridgeDAQ.SaveConfig();
            }
        }


        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored as 1 or 0 and is not saved to the config here.
            if (checkBox1.Checked) eBridge.eBridgeDAQ.MultiProtocolEnable = 1;
            else eBridge.eBridgeDAQ.MultiProtocolEnable = 0;
            
        }
        #endregion
        #region Process Data
        public override void Init(JObject JData)
        {
            // Delegates to the base panel's common initialisation.
            Init0(JData);
        }

        public override void Clear()
        {

            // The panel's graph is filled with light grey (200, 200, 200), and text is
            // left-aligned.
            Graph.Clear(Color.FromArgb(200, 200, 200));
            TextAlignment = "LEFT";
        }
        public override void AddVariable()
        {

            AddVariable0();
        }

        /// <summary>
        /// Only the panel-specific OutputFileType setting is handled here, and only when
        /// ChangeSetting is 1 and that variable is marked Changed. The name match ignores case. The
        /// shared settings are then handled by SettingTableProcess0.
        /// </summary>
        public override void SettingTableProcess()
        {
            int j;
            string tu;

            if (SettingTable1.ChangeSetting == 1)
            {
                for (j = 0; j < SettingTable1.MemoryAllocationNumber; j++)
                {
                    if (SettingTable1.VariablePoint[j].Changed)
                    {
                        tu = SettingTable1.VariablePoint[j].Name.ToUpper();
                        if (tu == "OutputFileType".ToUpper())
                        {
                            OutputFileType = SettingTable1.VariablePoint[j].ValueString;
                        }

                    }
                }
            }

            SettingTableProcess0();
        }
        public override void ThreadFunction()
        {

            Graphics gr1;
            // The bitmap is created once per run and never cleared, so each pass paints over the
            // bar drawn before.
            Bitmap patchImage1 = new Bitmap(pictureBoxElapsedTime.Width, pictureBoxElapsedTime.Height);
            gr1 = Graphics.FromImage(patchImage1);
            string text = "";
            if (eBridge.eBridgeDAQ.ConnectionPort != "Offline Play")
            {

                // RuningMode 2 means Save and 1 means Sample. Any other value is reported as
                // Scope.
                if (eBridge.eBridgeDAQ.RuningMode == 2)
                {
                    eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Save mode is running ...";
                }
                else if (eBridge.eBridgeDAQ.RuningMode == 1)
                {
                    eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Sample mode is running ...";
                }
                else eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Scope  mode is running ...";

                // When multi-protocol is enabled on a device whose stimVer is not "2018A", this
                // note replaces the running-mode message.
                if ((eBridge.eBridgeDAQ.SBDAQ1.MultiProtocolEnable == 1) && (eBridge.eBridgeDAQ.SBDAQ1.DAQProperties1.stimVer != "2018A"))
                {
                    eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "NOTE: Your device does not support multiprotocol.\r\n";
                }

            }
            else eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages = "Note: Offline data is running ...";

            while (eBridge.eBridgeDAQ.DaqIsClosed == 0)
            {
                
                for (int k = 0; k < pictureBoxElapsedTime.Height; k++)
                {
                    // The bar width is Time_ms × Width / (TotalTime + 1). The +1 keeps a TotalTime
                    // of 0 from dividing by zero. For example, 5000 ms of 10000 on a 649-pixel box
                    // gives 5000 × 649 / 10001 = 324 pixels.
                    gr1.DrawLine(new Pen(Color.Blue), 0, k, (int)(eBridge.eBridgeDAQ.Time_ms * pictureBoxElapsedTime.Width / (eBridge.eBridgeDAQ.SBDAQ1.TotalTime + 1)), k);
                }
                ShowImage(pictureBoxElapsedTime, patchImage1);
                text = "";
                text = text + eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages + "\r\n";
                // Elapsed and total times are shown in whole seconds. For example, 12345 ms of
                // 60000 shows "12 / 60 S".
                text = text + "Elapsed Time:" + Convert.ToString((int)(eBridge.eBridgeDAQ.Time_ms / 1000d)) + " / " + Convert.ToString(eBridge.eBridgeDAQ.SBDAQ1.TotalTime / 1000) + " S";
                
                if (eBridge.eBridgeDAQ.TrialN >= 1)
                {
                    text = text + "\r\nTrialNumber:" + Convert.ToString(eBridge.eBridgeDAQ.SBDAQ1.NumberOfTrial);
                }
                // The protocol index is shown counting from 1.
                text = text + "\r\nProtocolNumber:" + Convert.ToString(eBridge.eBridgeDAQ.SBDAQ1.NumberOfCurrentProtocol + 1);
                Message1.Text = text;
                Message1.Invalidate();
                // The display refreshes about five times a second until DaqIsClosed leaves 0.
                Thread.Sleep(200);
            }

            for (int i = 0; i < 4; i++)
            {
                // Once the run ends, the buttons return to the idle state: Scope, Sample and Start
                // enabled, Stop disabled.
                if (i == 3) StartbuttonA[i].Enabled = false; else StartbuttonA[i].Enabled = true;
            }

            // A run that ends without "finished" or "stopped" in its message is treated as a lost
            // connection, and the error is appended to the status text.
            if (!((eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages.Contains("finished")) || (eBridge.eBridgeDAQ.SBDAQ1.RunningModeInfoMessages.Contains("stopped"))))
            {
                Message1.Text += "\r\nERROR: Connection is interrupted";
                Message1.Invalidate();
            }
        }
        #endregion
    }
    //=========================
    //Hospital EEG
    class HospitalEEG : Panel_Scope
    {
        /// <summary>
        /// The constructor is empty, so every behaviour comes from Panel_Scope.
        /// </summary>
        public HospitalEEG()
        {
            
        } 

    }
    public class Panel_FileManager : SBPanel
    {
        /// <summary>
        /// The constructor is empty, so every behaviour comes from SBPanel.
        /// </summary>
        public Panel_FileManager()
        {
           
        } 
    }

  }
