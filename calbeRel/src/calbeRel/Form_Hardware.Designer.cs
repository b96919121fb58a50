namespace calbeRel
{
    partial class Form_Hardware
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Hardware));
            this.richTextBoxMsg = new System.Windows.Forms.RichTextBox();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.comboBoxCommand = new System.Windows.Forms.ComboBox();
            this.textBoxCommand = new System.Windows.Forms.TextBox();
            this.checkBoxCommand = new System.Windows.Forms.CheckBox();
            this.groupBoxCommand = new System.Windows.Forms.GroupBox();
            this.buttonSendCommand = new System.Windows.Forms.Button();
            this.groupBoxCommand.SuspendLayout();

            this.SuspendLayout();
            // 
            // richTextBoxMsg
            // 
            this.richTextBoxMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richTextBoxMsg.EnableAutoDragDrop = true;
            this.richTextBoxMsg.Location = new System.Drawing.Point(0, 297);
            this.richTextBoxMsg.Name = "richTextBoxMsg";
            this.richTextBoxMsg.Size = new System.Drawing.Size(788, 86);
            this.richTextBoxMsg.TabIndex = 0;
            this.richTextBoxMsg.Text = "";
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(20, 10);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(150, 30);
            this.buttonConnect.TabIndex = 1;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // comboBoxCommand
            // 
            this.comboBoxCommand.FormattingEnabled = true;
            this.comboBoxCommand.Items.AddRange(new object[] {
            "Stop",            
            "Application Property",
            "Boot Property",
            "Jump to Boot",
            "Jump to Application",
            "Activate Device",
            "Renew Trial"});
            this.comboBoxCommand.Location = new System.Drawing.Point(6, 19);
            this.comboBoxCommand.Name = "comboBoxCommand";
            this.comboBoxCommand.Size = new System.Drawing.Size(141, 21);
            this.comboBoxCommand.TabIndex = 2;
            this.comboBoxCommand.Text = "Command";
            // 
            // textBoxCommand
            // 
            this.textBoxCommand.Enabled = false;
            this.textBoxCommand.Location = new System.Drawing.Point(6, 67);
            this.textBoxCommand.Name = "textBoxCommand";
            this.textBoxCommand.Size = new System.Drawing.Size(141, 20);
            this.textBoxCommand.TabIndex = 4;
            // 
            // checkBoxCommand
            // 
            this.checkBoxCommand.AutoSize = true;
            this.checkBoxCommand.Location = new System.Drawing.Point(6, 46);
            this.checkBoxCommand.Name = "checkBoxCommand";
            this.checkBoxCommand.Size = new System.Drawing.Size(61, 17);
            this.checkBoxCommand.TabIndex = 5;
            this.checkBoxCommand.Text = "Custom";
            this.checkBoxCommand.UseVisualStyleBackColor = true;
            this.checkBoxCommand.CheckedChanged += new System.EventHandler(this.checkBoxCommand_CheckedChanged);
            // 
            // groupBoxCommand
            // 
            this.groupBoxCommand.Controls.Add(this.buttonSendCommand);
            this.groupBoxCommand.Controls.Add(this.textBoxCommand);
            this.groupBoxCommand.Controls.Add(this.checkBoxCommand);
            this.groupBoxCommand.Controls.Add(this.comboBoxCommand);
            this.groupBoxCommand.Location = new System.Drawing.Point(20, 45);
            this.groupBoxCommand.Name = "groupBoxCommand";
            this.groupBoxCommand.Size = new System.Drawing.Size(150, 138);
            this.groupBoxCommand.TabIndex = 6;
            this.groupBoxCommand.TabStop = false;
            this.groupBoxCommand.Text = "Command";
            // 
            // buttonSendCommand
            // 
            this.buttonSendCommand.Location = new System.Drawing.Point(7, 100);
            this.buttonSendCommand.Name = "buttonSendCommand";
            this.buttonSendCommand.Size = new System.Drawing.Size(140, 23);
            this.buttonSendCommand.TabIndex = 6;
            this.buttonSendCommand.Text = "Send";
            this.buttonSendCommand.UseVisualStyleBackColor = true;
            this.buttonSendCommand.Click += new System.EventHandler(this.buttonSendCommand_Click);
            // 
            // Form_Hardware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(788, 383);
            this.Controls.Add(this.groupBoxCommand);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.richTextBoxMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Hardware";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hardware Editor";
            this.groupBoxCommand.ResumeLayout(false);
            this.groupBoxCommand.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBoxMsg;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.ComboBox comboBoxCommand;
        private System.Windows.Forms.TextBox textBoxCommand;
        private System.Windows.Forms.CheckBox checkBoxCommand;
        private System.Windows.Forms.GroupBox groupBoxCommand;
        private System.Windows.Forms.Button buttonSendCommand;
    }

}
