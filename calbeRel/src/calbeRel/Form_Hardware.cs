/*
 * Builds a hardware property editor at runtime and sends its values to the device through
 * eBridgeDAQ.WriteToPort as EditProperty lines. It also sends single commands and toggles the
 * connection through BioFeedback. Values come from property.txt, read as one semicolon-separated
 * line in the constructor, and the file is rewritten after each property send. propertiesString
 * and propertiesValue share one index. Each send waits 500 ms before appending
 * eBridgeDAQ.PropertyStr to the message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using eBridge;
using File = System.IO.File;
using System.Drawing;
using System.Threading;
using Newtonsoft.Json;

namespace calbeRel
{
    public partial class Form_Hardware : Form
    {
        Label[] propertiesName;
        TextBox[] propertiesValue;
        /// <summary>
        /// Default values, used only when property.txt does not exist; entry i fills the text box
        /// for propertiesString[i].
        /// </summary>
        string[] textBoxesString = { "50000", "U3098", "U3098xxxxxx", "eLab-4c", "2", "eLab4cxxxxx", "24", "5", "51", "20160914", "" };
        /// <summary>
        /// The last entry, "Custom", gets a label and box and is saved to the file, but
        /// ButtonProperty_Click never sends it.
        /// </summary>
        string[] propertiesString = { "SampleRate", "BoardName", "SerialNumber", "Name", "AvailableChannels", "User", "HardwareResolution", "HardwareRange", "HardwareGain", "StimVer", "Custom" };
        string dataFileName = "property.txt";

        public Form_Hardware()
        {
            InitializeComponent();
            if (File.Exists(dataFileName))
            {
                StreamReader reader = new StreamReader(dataFileName);
                // The saved line ends with ';', so Split yields one trailing empty entry beyond
                // the 11 values, and the loop below never reads it.
                textBoxesString = reader.ReadLine().Split(';');
                reader.Close();
            }

            // Each row moves down by yOffset + height = 40 pixels.
            int x = 175, y = 10;
            int offset = 15;
            int yOffset = 10;
            int width = 130, height = 30;

            propertiesName = new Label[propertiesString.Length];
            propertiesValue = new TextBox[propertiesString.Length];
            for (int i = 0; i < propertiesName.Length; i++)
            {
                propertiesName[i] = new Label();
                propertiesName[i].Text = propertiesString[i];
                propertiesName[i].Location = new Point(x + offset, y);
                propertiesName[i].Size = new Size(width - offset, height);
                this.Controls.Add(propertiesName[i]);

                propertiesValue[i] = new TextBox();
                propertiesValue[i].Location = new Point(x + width + offset, y);
                propertiesValue[i].Size = new Size(width, height);
                propertiesValue[i].Text = textBoxesString[i];
                this.Controls.Add(propertiesValue[i]);
                y += yOffset + height;

                // With 11 properties, 11 / 2 = 5, so rows 0 to 5 fill the first column. After row
                // 5, x moves from 175 to 175 + 260 + 15 = 450, and rows 6 to 10 start again at y =
                // 10.
                if (i == propertiesName.Length / 2)
                {
                    x = x + 2 * width + offset;
                    y = 10;
                }
            }

            // The button sits under the second column's value boxes at x = 595 and y = 10 + 5 * 40
            // = 210.
            Button buttonSendProperty = new Button();
            this.Controls.Add(buttonSendProperty);
            buttonSendProperty.Location = new Point(x + width + offset, y);
            buttonSendProperty.Size = new Size(width, height);
            buttonSendProperty.Text = "Send Properties";
            buttonSendProperty.Click += new EventHandler(ButtonProperty_Click);
            y += yOffset + height;

            Button buttonApplyProperty = new Button();
            this.Controls.Add(buttonApplyProperty);
            buttonApplyProperty.Location = new Point(x + width + offset, y);
            buttonApplyProperty.Size = new Size(width, height);
            buttonApplyProperty.Text = "Apply Properties";
            buttonApplyProperty.Click += new EventHandler(ButtonPropertyApply_Click);


            // Sets the button label from the current connection state when the form opens.
            if (BioFeedback.RunningPlay)
            {
                buttonConnect.Text = "Disconnect";
            }

            //Clear record
            richTextBoxMsg.DoubleClick += new EventHandler(RichTextBoxMsg_DoubleClick);
        }

        private void RichTextBoxMsg_DoubleClick(object sender, EventArgs e)
        {
            richTextBoxMsg.Text = "";
        }

        private void ButtonPropertyApply_Click(object sender, EventArgs e)
        {
            // The 500 ms pause comes before PropertyStr is read, so the log shows whatever the
            // port has set by then.
            string command = "\nEditProperty;WriteData;";
            eBridgeDAQ.WriteToPort(command + "\n");
            Thread.Sleep(500);
            richTextBoxMsg.Text += "Hardware: " + eBridgeDAQ.PropertyStr + "\n";
            richTextBoxMsg.Text += "________________________________________________________________________________________\n";
        }

        private void ButtonProperty_Click(object sender, EventArgs e)
        {
            string command = "\nEditProperty;StartOfData;";
            // Properties go out in batches: once the line passes 500 characters it is written and
            // a new "\nEditProperty;" line starts without StartOfData. The length check runs
            // before appending, so a line can exceed 500 by one property.
            for (int i = 0; i < propertiesString.Length - 1; i++)
            {
                if (command.Length > 500)
                {
                    eBridgeDAQ.WriteToPort(command + "\n");
                    Thread.Sleep(500);
                    command = "\nEditProperty;";
                }
                command += propertiesString[i] + "=" + propertiesValue[i].Text + ";";
            }


            // Writes the remaining batch, then the EndOfData line, each followed by a 500 ms
            // pause.
            eBridgeDAQ.WriteToPort(command + "\n");
            Thread.Sleep(500);

            command = "\nEditProperty;EndOfData;";
            eBridgeDAQ.WriteToPort(command + "\n");
            Thread.Sleep(500);

            // Overwrites property.txt with all 11 values, Custom included, each followed by ';'.
            StreamWriter writer = new StreamWriter(dataFileName, false);
            foreach (TextBox textBoxValue in propertiesValue)
            {
                writer.Write(textBoxValue.Text + ";");
            }
            writer.Write("\n");
            writer.Close();

            richTextBoxMsg.Text += "Hardware: " + eBridgeDAQ.PropertyStr + "\n";
            richTextBoxMsg.Text += "________________________________________________________________________________________\n";
        }

        private void checkBoxCommand_CheckedChanged(object sender, EventArgs e)
        {
            // The two inputs are mutually exclusive, and buttonSendCommand_Click reads
            // comboBoxCommand.Enabled to choose between them.
            textBoxCommand.Enabled = checkBoxCommand.Checked;
            comboBoxCommand.Enabled = !checkBoxCommand.Checked;
        }

        private void buttonSendCommand_Click(object sender, EventArgs e)
        {
            string command = "";
            if (comboBoxCommand.Enabled)
            {
                // If no item is selected, SelectedItem is null and concatenates as empty, so the
                // command is just "\n\n".
                command = "\n" + comboBoxCommand.SelectedItem + "\n";
            }
            else
            {
                command = "\n" + textBoxCommand.Text + "\n";
            }

            eBridgeDAQ.WriteToPort(command);

            // The match ignores case. A match toggles the connection after the command is
            // sent.
            if (command.IndexOf("jump", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                buttonConnect_Click(null, null);
            }
            Thread.Sleep(500);
            richTextBoxMsg.Text += "Me: " + command;
            richTextBoxMsg.Text += "Hardware: " + eBridgeDAQ.PropertyStr + "\n";
            richTextBoxMsg.Text += "________________________________________________________________________________________\n";
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            // Passes a synthetic left click at (30, 0) to the PlayBoxPanel mouse-down handler,
            // then sets the label from BioFeedback.RunningPlay as that handler left it.
            MouseEventArgs m = new MouseEventArgs(MouseButtons.Left, 1, 30, 0, 0);
            BioFeedback.PlayBoxPanel.Object_MouseDown(null, m);
            if (BioFeedback.RunningPlay)
            {
                buttonConnect.Text = "Disconnect";
            }
            else
            {
                buttonConnect.Text = "Connect";
            }
        }
    }
}
