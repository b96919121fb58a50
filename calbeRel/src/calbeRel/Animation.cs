using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using eBridge;

namespace calbeRel
{
    /// <summary>
    /// ANIMATION reward: the pictures of one folder under the protocol's Animation folder are
    /// shown in turn while the linked panels are in the target (PanelOut[0] == 1); the picture
    /// stops when they are not. ScoreCounter counts each RewardTime seconds in the target.
    /// </summary>
    public class Animation : SB_Media
    {
        private Form form1;
        private PictureBox PicBox;
        private Bitmap BMP;
        private Graphics Graph;
        private int Width0, Height0, ScoreHeight;
        private string[] Frames = new string[0];
        private int Frame = 0;
        public bool ThreadAbort = false;

        public Animation(Form form, int Xposition, int Yposition, int Width, int Height, PictureBox PicBox0,
            string FolderName, ref string FileNames, int ScoreHeight0, double RewardTime0)
        {
            form1 = form;
            PicBox = PicBox0;
            Width0 = Width > 0 ? Width : 1;
            Height0 = Height > ScoreHeight0 ? Height : ScoreHeight0 + 1;
            ScoreHeight = ScoreHeight0;
            RewardTime = RewardTime0;
            BMP = new Bitmap(Width0, Height0);
            Graph = Graphics.FromImage(BMP);
            ScorePicBox = PicBox0;
            ScoreBmp = BMP;
            ScoreGraph = Graph;
            FindFolders(ref FileNames);
            AnimationLoadFile(FolderName);
            Clear();
            Refresh();
        }

        /// <summary>Appends the animation folder names, comma separated, to FileNames.</summary>
        public void FindFolders(ref string FileNames)
        {
            string root = Path.Combine(BioFeedback.ProtocolPath, "Animation");
            if (!Directory.Exists(root)) return;
            string[] dirs = Directory.GetDirectories(root);
            Array.Sort(dirs);
            for (int i = 0; i < dirs.Length; i++)
                FileNames += (FileNames == "" ? "" : ",") + Path.GetFileName(dirs[i]);
        }

        /// <summary>Loads the picture names of one animation folder, in name order.</summary>
        public void AnimationLoadFile(string FolderName)
        {
            string folder = Path.Combine(BioFeedback.ProtocolPath, "Animation");
            if (FolderName != null)
            {
                folder = Path.Combine(folder, FolderName);
            }
            Frames = FolderName != "" && Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            Array.Sort(Frames);
            Frame = 0;
        }

        /// <summary>Draws the current picture under the score line.</summary>
        public void Clear()
        {
            Graph.Clear(Color.Black);
            if (Frames.Length > 0)
                using (Image image = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Frames[Frame % Frames.Length]))))
                    Graph.DrawImage(image, 0, ScoreHeight, Width0, Height0 - ScoreHeight);
            Graph.DrawString(Convert.ToString(ScoreCounter), new Font("Microsoft Sans Serif", 12), new SolidBrush(Color.White), 0.5f * Width0 - 10, 2);
        }

        public void Refresh()
        {
            if (PicBox == null) return;
            SBPanel.ShowImage(PicBox, BMP);
        }

        public void Remove()
        {
            if (BioFeedback.RunningPlay)
            {
                ThreadAbort = true;
                System.Threading.Thread.Sleep(300);
            }
        }

        /// <summary>Runs on its own thread while the acquisition runs; one step each 100 ms.</summary>
        public void ShowAnim()
        {
            ThreadAbort = false;
            ScoreCounter = 0;
            int InTarget = 0;
            while (eBridgeDAQ.DaqIsClosed == 0 && !ThreadAbort)
            {
                if (PanelOut[0] == 1)
                {
                    Frame++;
                    InTarget++;
                    if (InTarget % Math.Max(1, (int)(RewardTime * 10)) == 0) ScoreCounter++;
                    Clear();
                    Refresh();
                }
                else InTarget = 0;
                System.Threading.Thread.Sleep(100);
            }
        }
    }
}
