// Small forms of the main window.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace calbeRel
{
    /// <summary>The start-up splash: the product name on a plain window.</summary>
    public class Welcome : Form
    {
        public Welcome()
        {
            Text = "calbeRel";
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = "calbeRel", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 20) });
        }
    }

    /// <summary>Help > About: product name and version.</summary>
    public class About : Form
    {
        public About()
        {
            Text = "About calbeRel";
            Size = new Size(320, 160);
            Controls.Add(new Label { Text = Application.ProductName + "\nVersion " + Application.ProductVersion, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }

    /// <summary>Ctrl+D: sends a typed command line to the connected device.</summary>
    public class CustomSendForm : Form
    {
        public TextBox CommandBox = new TextBox { Location = new Point(10, 10), Width = 200 };

        public CustomSendForm()
        {
            Text = "Custom Send";
            Size = new Size(320, 90);
            Button send = new Button { Text = "Send", Location = new Point(220, 8) };
            send.Click += (s, e) => eBridge.eBridgeDAQ.WriteToPort("\n" + CommandBox.Text + "\n");
            Controls.Add(CommandBox);
            Controls.Add(send);
        }
    }

    /// <summary>The data stream mixing window; the main window only keeps a field for it.</summary>
    public class DataStreamMixture : Form
    {
    }
}
