// The eSorter window (Program.eSorter1, valdeLioForm's eSor menu, DataAcquisition's
// eSorter start): a sorter page with the scope, the cluster picture and Run/Stop, and an eLab page whose
// panels (PSTH, ISIH, CLUSTERSCOPE) come from the chosen template of eSorterTemplate.txt.
using System.Drawing;
using System.Windows.Forms;
using calbeRel;
using Sorting = calbeRel.Experiment.Sorting;

namespace Experiment
{
    /// <summary>
    /// Builds the whole window in the constructor: the DAQ is initialised and DataAcquisition is
    /// created before the scope and the eLab page, and the template box is filled last so that its
    /// first selection can reach eLab1.
    /// </summary>
    public class OldeSorter2 : Form
    {
        public eLab eLab1;
        public TabControl tabControl1 = new TabControl();
        public ComboBox TemplateBox = new ComboBox();
        /// <summary>
        /// There is one slot, and it is still null when the array is passed to DataAcquisition;
        /// Scope[0] is assigned right after that call.
        /// </summary>
        private SBscope[] Scope = new SBscope[1];

        public OldeSorter2()
        {
            Text = "eSorter";
            Size = new Size(1000, 720);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.TabPages.Add("Sorter");
            tabControl1.TabPages.Add("eLab");
            Controls.Add(tabControl1);
            TabPage Page = tabControl1.TabPages[0];
            PictureBox Pcluster = new PictureBox { Location = new Point(660, 5), Size = new Size(300, 300), BackColor = Color.Gray };
            PictureBox Elapsed = new PictureBox { Location = new Point(5, 440), Size = new Size(950, 20) };
            TextBox Message = new TextBox { Location = new Point(110, 470), Width = 500 };
            TemplateBox.Location = new Point(660, 320);
            TemplateBox.DropDownStyle = ComboBoxStyle.DropDownList;
            Page.Controls.AddRange(new Control[] { Pcluster, Elapsed, Message, TemplateBox });

            // An empty working path is replaced by the process's current directory, and a
            // non-empty one is kept.
            if (eBridge.Basic.working_path == "") eBridge.Basic.working_path = System.IO.Directory.GetCurrentDirectory();
            Message.Text = eBridge.eBridgeDAQ.Init();
            Program.DataAq = new DataAcquisition(1, Scope, Page, null, null, null, Message, null, null, Elapsed, 5, 470, null, null, new Sorting(Pcluster));
            Program.DataAq.ScopeNumbers = 1;
            Scope[0] = new SBscope(Page, 5, 1, 650, 380, 0, 5, 0, 10, 50000);
            // Each bar string is a name, a colon, then label,value pairs. The value is the label's
            // quantity in base units, so 10µv gives 0.00001 and 10ms gives 0.010.
            Scope[0].LoadSettingBar("Mode:Off,0,One Trace,1,Free Run,2");
            Scope[0].LoadSettingBar("V/D:10µv,0.00001,100µv,0.0001,1mv,0.001");
            Scope[0].LoadSettingBar("T/D:10ms,0.010,100ms,0.100,1S,1");
            Scope[0].LoadSettingBar("LF:1Hz         ,1,10Hz,10,100Hz,100,300Hz ,300");
            Scope[0].LoadSettingBar("HF:30Hz          ,30,40Hz,40,50Hz,50,100Hz,100,1000Hz,1000,2000Hz,2000,3000Hz,3000,5000Hz,5000");

            eLab1 = new eLab(this, tabControl1);
            string Templates = "";
            eLab1.TemplateNameInit(ref Templates);
            // TrimEnd drops a trailing comma so that Split adds no empty last item. An empty list
            // still yields one empty item, which keeps index 0 valid for the line below.
            TemplateBox.Items.AddRange(Templates.TrimEnd(',').Split(','));
            // The handler is attached before SelectedIndex is set, so the assignment on the next
            // line loads the first template into eLab1.
            TemplateBox.SelectedIndexChanged += (s, e) => eLab1.TemplateInit(TemplateBox.SelectedIndex, TemplateBox.Text);
            TemplateBox.SelectedIndex = 0;
        }
    }
}
