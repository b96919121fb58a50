namespace calbeRel
{
    partial class valdeLioForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(valdeLioForm));
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.serviceController1 = new System.ServiceProcess.ServiceController();
            this.process1 = new System.Diagnostics.Process();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProtocolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProtocolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBoxToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.help2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutCalbeRel2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hardwareUpdate2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valdeLioStoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eTraceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eSpikeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eTraceExperimentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eSpikeExperimentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eSorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.setingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // process1
            // 
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingToolStripMenuItem,
            this.setUserToolStripMenuItem,
            this.help2ToolStripMenuItem,
            this.analysisToolStripMenuItem,
            this.setingToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1004, 24);
            this.menuStrip1.TabIndex = 217;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openProtocolToolStripMenuItem,
            this.newProtocolToolStripMenuItem,
            this.toolBoxToolStripMenuItem1});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.fileToolStripMenuItem.Text = "Template";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // openProtocolToolStripMenuItem
            // 
            this.openProtocolToolStripMenuItem.Name = "openProtocolToolStripMenuItem";
            this.openProtocolToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.openProtocolToolStripMenuItem.Text = "Open";
            this.openProtocolToolStripMenuItem.Click += new System.EventHandler(this.openProtocolToolStripMenuItem_Click);
            // 
            // newProtocolToolStripMenuItem
            // 
            this.newProtocolToolStripMenuItem.Name = "newProtocolToolStripMenuItem";
            this.newProtocolToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.newProtocolToolStripMenuItem.Text = "New";
            this.newProtocolToolStripMenuItem.Visible = false;
            this.newProtocolToolStripMenuItem.Click += new System.EventHandler(this.newProtocolToolStripMenuItem_Click);
            // 
            // toolBoxToolStripMenuItem1
            // 
            this.toolBoxToolStripMenuItem1.Name = "toolBoxToolStripMenuItem1";
            this.toolBoxToolStripMenuItem1.Size = new System.Drawing.Size(103, 22);
            this.toolBoxToolStripMenuItem1.Text = "Edit";
            this.toolBoxToolStripMenuItem1.Visible = false;
            this.toolBoxToolStripMenuItem1.Click += new System.EventHandler(this.toolBoxToolStripMenuItem1_Click);
            // 
            // settingToolStripMenuItem
            // 
            this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
            this.settingToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.settingToolStripMenuItem.Text = "Device";
            this.settingToolStripMenuItem.Click += new System.EventHandler(this.settingToolStripMenuItem_Click);
            // 
            // setUserToolStripMenuItem
            // 
            this.setUserToolStripMenuItem.Name = "setUserToolStripMenuItem";
            this.setUserToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
            this.setUserToolStripMenuItem.Text = "User";
            this.setUserToolStripMenuItem.Click += new System.EventHandler(this.setUserToolStripMenuItem_Click);
            // 
            // help2ToolStripMenuItem
            // 
            this.help2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutCalbeRel2ToolStripMenuItem,
            this.hardwareUpdate2ToolStripMenuItem,
            this.onlineSupportToolStripMenuItem,
            this.valdeLioStoreToolStripMenuItem,
            this.vRToolStripMenuItem});
            this.help2ToolStripMenuItem.Name = "help2ToolStripMenuItem";
            this.help2ToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.help2ToolStripMenuItem.Text = "Help";
            // 
            // aboutCalbeRel2ToolStripMenuItem
            // 
            this.aboutCalbeRel2ToolStripMenuItem.Name = "aboutCalbeRel2ToolStripMenuItem";
            this.aboutCalbeRel2ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.aboutCalbeRel2ToolStripMenuItem.Text = "About calbeRel";
            this.aboutCalbeRel2ToolStripMenuItem.Click += new System.EventHandler(this.aboutCalbeRel2ToolStripMenuItem_Click);
            // 
            // hardwareUpdate2ToolStripMenuItem
            // 
            this.hardwareUpdate2ToolStripMenuItem.Name = "hardwareUpdate2ToolStripMenuItem";
            this.hardwareUpdate2ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.hardwareUpdate2ToolStripMenuItem.Text = "Hardware Update";
            this.hardwareUpdate2ToolStripMenuItem.Visible = false;
            this.hardwareUpdate2ToolStripMenuItem.Click += new System.EventHandler(this.hardwareUpdate2ToolStripMenuItem_Click);
            // 
            // onlineSupportToolStripMenuItem
            // 
            this.onlineSupportToolStripMenuItem.Name = "onlineSupportToolStripMenuItem";
            this.onlineSupportToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.onlineSupportToolStripMenuItem.Text = "Online Support";
            this.onlineSupportToolStripMenuItem.Click += new System.EventHandler(this.onlineSupportToolStripMenuItem_Click);
            // 
            // valdeLioStoreToolStripMenuItem
            // 
            this.valdeLioStoreToolStripMenuItem.Name = "valdeLioStoreToolStripMenuItem";
            this.valdeLioStoreToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.valdeLioStoreToolStripMenuItem.Text = "valdeLio Store";
            this.valdeLioStoreToolStripMenuItem.Click += new System.EventHandler(this.valdeLioStoreToolStripMenuItem_Click);
            // 
            // vRToolStripMenuItem
            // 
            this.vRToolStripMenuItem.Name = "vRToolStripMenuItem";
            this.vRToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.vRToolStripMenuItem.Text = "VR";
            this.vRToolStripMenuItem.Visible = false;
            this.vRToolStripMenuItem.Click += new System.EventHandler(this.vRToolStripMenuItem_Click);
            // 
            // analysisToolStripMenuItem
            // 
            this.analysisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eTraceToolStripMenuItem,
            this.eSpikeToolStripMenuItem,
            this.eTraceExperimentToolStripMenuItem,
            this.eSpikeExperimentToolStripMenuItem,
            this.eSorToolStripMenuItem});
            this.analysisToolStripMenuItem.Name = "analysisToolStripMenuItem";
            this.analysisToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.analysisToolStripMenuItem.Text = "Tools";
            this.analysisToolStripMenuItem.Visible = false;
            // 
            // eTraceToolStripMenuItem
            // 
            this.eTraceToolStripMenuItem.Name = "eTraceToolStripMenuItem";
            this.eTraceToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.eTraceToolStripMenuItem.Text = "eTrace Analysis";
            this.eTraceToolStripMenuItem.Click += new System.EventHandler(this.eTraceToolStripMenuItem_Click);
            // 
            // eSpikeToolStripMenuItem
            // 
            this.eSpikeToolStripMenuItem.Name = "eSpikeToolStripMenuItem";
            this.eSpikeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.eSpikeToolStripMenuItem.Text = "eSpike Analysis";
            this.eSpikeToolStripMenuItem.Click += new System.EventHandler(this.eSpikeToolStripMenuItem_Click);
            // 
            // eTraceExperimentToolStripMenuItem
            // 
            this.eTraceExperimentToolStripMenuItem.Name = "eTraceExperimentToolStripMenuItem";
            this.eTraceExperimentToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.eTraceExperimentToolStripMenuItem.Text = "eTrace Experiment";
            this.eTraceExperimentToolStripMenuItem.Click += new System.EventHandler(this.eTraceExperimentToolStripMenuItem_Click);
            // 
            // eSpikeExperimentToolStripMenuItem
            // 
            this.eSpikeExperimentToolStripMenuItem.Name = "eSpikeExperimentToolStripMenuItem";
            this.eSpikeExperimentToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.eSpikeExperimentToolStripMenuItem.Text = "eSpike Experiment";
            this.eSpikeExperimentToolStripMenuItem.Click += new System.EventHandler(this.eSpikeExperimentToolStripMenuItem_Click);
            // 
            // eSorToolStripMenuItem
            // 
            this.eSorToolStripMenuItem.Name = "eSorToolStripMenuItem";
            this.eSorToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.eSorToolStripMenuItem.Text = "eSorter";
            this.eSorToolStripMenuItem.Click += new System.EventHandler(this.eSorToolStripMenuItem_Click);
            // 
            // setingToolStripMenuItem
            // 
            this.setingToolStripMenuItem.Name = "setingToolStripMenuItem";
            this.setingToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.setingToolStripMenuItem.Text = "Setting";
            this.setingToolStripMenuItem.Click += new System.EventHandler(this.setingToolStripMenuItem_Click);
            // 
            // valdeLioForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1004, 662);
            this.Controls.Add(this.menuStrip1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Menu = this.mainMenu1;
            this.Name = "valdeLioForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "";
            this.Text = "calbeRel";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TraceNewExperiment_FormClosing);
            this.Load += new System.EventHandler(this.NewExpriment_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.ServiceProcess.ServiceController serviceController1;
        private System.Diagnostics.Process process1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProtocolToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem newProtocolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolBoxToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setUserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem analysisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eTraceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eSpikeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem help2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutCalbeRel2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hardwareUpdate2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eTraceExperimentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eSpikeExperimentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eSorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlineSupportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valdeLioStoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setingToolStripMenuItem;
    }
}
