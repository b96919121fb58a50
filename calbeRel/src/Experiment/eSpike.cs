// The eSpike Experiment window (valdeLioForm's eSpike Experiment menu, mode eSpikeEx):
// a scope whose Level bar chooses which window level a click on it places, the two spike windows' sweep
// scopes (Scope[1], Scope[2]), two PSTH pictures, the cluster picture, stimulus currents, event, recording
// and protocol file boxes, and the Scope/Sample/Start/Stop buttons of DataAcquisition in online spike sorting mode.
using System.Drawing;
using System.Windows.Forms;
using calbeRel;
using Sorting = calbeRel.Experiment.Sorting;

namespace Experiment
{
    public class eSpike : Form
    {
        private SBscope[] Scope = new SBscope[3];

        public eSpike()
        {
            Text = "eSpike";
            Size = new Size(1340, 720);
            PictureBox Psth1 = new PictureBox { Location = new Point(5, 300), Size = new Size(724, 140) };
            PictureBox Psth2 = new PictureBox { Location = new Point(5, 445), Size = new Size(724, 140) };
            PictureBox Pcluster = new PictureBox { Location = new Point(740, 5), Size = new Size(240, 240), BackColor = Color.Gray };
            PictureBox Elapsed = new PictureBox { Location = new Point(5, 590), Size = new Size(975, 15) };
            NumericUpDown Stim1 = new NumericUpDown { Location = new Point(740, 300), Maximum = 1000 };
            NumericUpDown Stim2 = new NumericUpDown { Location = new Point(740, 330), Maximum = 1000 };
            TextBox EventBox = new TextBox { Location = new Point(740, 360), Text = "Event1" };
            TextBox RFN = new TextBox { Location = new Point(740, 390), Width = 240, Text = "eSpike" };
            TextBox SFN = new TextBox { Location = new Point(740, 420), Width = 240 };
            TextBox Message = new TextBox { Location = new Point(110, 615), Width = 600 };
            Controls.AddRange(new Control[] { Psth1, Psth2, Pcluster, Elapsed, Stim1, Stim2, EventBox, RFN, SFN, Message });

            if (eBridge.Basic.working_path == "") eBridge.Basic.working_path = System.IO.Directory.GetCurrentDirectory();
            Message.Text = eBridge.eBridgeDAQ.Init();
            Program.DataAq = new DataAcquisition(1, Scope, this, Stim1, Stim2, EventBox, Message, RFN, SFN, Elapsed, 740, 450, Psth1, Psth2, new Sorting(Pcluster));
            Program.DataAq.ScopeNumbers = 1;
            Scope[0] = new SBscope(this, 6, 0, 730, 270, 0, 5, 0, 10, 50000);
            Scope[0].LoadSettingBar("Mode:Off,0,One Trace,1,Free Run,2");
            Scope[0].LoadSettingBar("V/D:10µv,0.00001,100µv,0.0001,200µv,0.0002,500µv,0.0005,1mv,0.001");
            Scope[0].LoadSettingBar("T/D:10ms,0.010,100ms,0.100,1S,1");
            Scope[0].LoadSettingBar("LF:1Hz         ,1,10Hz,10,100Hz,100,300Hz ,300");
            Scope[0].LoadSettingBar("HF:30Hz          ,30,40Hz,40,50Hz,50,100Hz,100,1000Hz,1000,2000Hz,2000,3000Hz,3000,5000Hz,5000");
            Scope[0].LoadSettingBar("Level:Off,-1,W1 Level1,0,W1 Level2,1,W2 Level1,2,W2 Level2,3");
            Scope[0].Setting.SignalColor = Color.FromArgb(0, 255, 0);
            Scope[0].LevelColor[0] = Color.Yellow;
            Scope[0].LevelColor[1] = Color.Red;
            Scope[0].LevelColor[2] = Color.Violet;
            Scope[0].LevelColor[3] = Color.Blue;
            // The sweep scopes have no setting bar: their one more parameter than the two loads keeps
            // LoadSettingBar from drawing one.
            for (int i = 1; i < 3; i++)
            {
                Scope[i] = new SBscope(this, 3, 3, 330, 200, 990, 5 + 210 * (i - 1), 0, 50, 50000);
                Scope[i].NCLoadSettingBar("V/D:200µv,0.0002");
                Scope[i].NCLoadSettingBar("T/D:100µs,0.0001");
            }
            for (int i = 0; i < Program.DataAq.Protocol.Length; i++)
                System.Array.Resize(ref Program.DataAq.Protocol[i].Stimulator, 1000);
        }
    }
}
