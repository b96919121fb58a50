using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using eBridge;
using File = System.IO.File;

namespace calbeRel
{
    /// <summary>
    /// Scene panel: runs the STATE panels as a task. Each state shows a picture of its folder
    /// (Random, Serial or the chosen file) for its TimeOut ("ms-next state", e.g. "2000-1") and
    /// marks the trial in SceneFIFO at the current decode FIFO sample, which the ERP panels read.
    /// </summary>
    public class Panel_Scene : SBPanel
    {
        /// <summary>
        /// Trial marks (state number, picture number, trial start), one slot per decode FIFO
        /// sample; its write pointer follows the decode FIFO.
        /// </summary>
        public static FiFo.DecodeFIFOs SceneFIFO;
        private Random random = new Random();

        public Panel_Scene(Form form, Form form2, JObject JData)
        {
            form1 = form;
            PanelData = JData;
            ObjectType = PanelData.GetValue("Type").ToString();
            Init(PanelData);
            AddVariable();
            Clear();
            Refresh();
        }

        /// <summary>
        /// Fills StateFolders/StateFiles with the sub folders of the protocol's Image folder and
        /// their file names.
        /// </summary>
        public static void FindStateFolders()
        {
            string root = Path.Combine(BioFeedback.ProtocolPath, "Image");
            string[] dirs = Directory.Exists(root) ? Directory.GetDirectories(root) : new string[0];
            Array.Sort(dirs);
            StateFolders = new string[dirs.Length];
            StateFiles = new string[Math.Max(1, dirs.Length)][];
            StateFiles[0] = new string[0];
            for (int i = 0; i < dirs.Length; i++)
            {
                StateFolders[i] = Path.GetFileName(dirs[i]);
                StateFiles[i] = Directory.GetFiles(dirs[i]);
                Array.Sort(StateFiles[i]);
                for (int j = 0; j < StateFiles[i].Length; j++) StateFiles[i][j] = Path.GetFileName(StateFiles[i][j]);
            }
        }

        public override void Refresh()
        {
            ShowImage(PicBox, BMP);
        }

        public override void ThreadFunction()
        {
            int state = 1, serial = 0, end = 0, next = 1;
            while (eBridgeDAQ.DaqIsClosed == 0 && !Basic.ThreadAbort)
            {
                FollowDecodeFIFO();
                if (Environment.TickCount - end < 0)
                {
                    Thread.Sleep(1);
                    continue;
                }
                SBPanel panel = FindState(state);
                if (panel == null)
                {
                    panel = FindState(1);
                }
                if (panel == null)
                {
                    Thread.Sleep(10);
                    continue;
                }
                state = panel.State1.StateNumber;
                string file = PictureFile(panel, ref serial);
                Clear(true);
                if (file != null)
                {
                    Graph.DrawImage(Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(file))), 0, 0, Width, Height);
                }
                Refresh();
                int p = SceneFIFO.WritePointer;
                SceneFIFO.sceneStateNumber[p] = state;
                uint number;
                SceneFIFO.pictureNumber[p] = uint.TryParse(Path.GetFileNameWithoutExtension(file), out number) ? number : (uint)serial;
                SceneFIFO.isValidTriail[p] = true;
                string[] timeOut = panel.State1.TimeOut.Split('-');
                int ms = 2000;
                int.TryParse(timeOut[0], out ms);
                next = timeOut.Length > 1 ? panel.State1.NextStateArrays[0] : state + 1;
                end = Environment.TickCount + ms;
                state = next;
            }
        }

        /// <summary>SceneFIFO's write pointer (and wrap flags) follow the decode FIFO.</summary>
        private void FollowDecodeFIFO()
        {
            int wp = eBridgeDAQ.DecodeFIFO.WritePointer;
            if (wp < SceneFIFO.WritePointer)
                for (int i = 0; i < SceneFIFO.FlagNumbers; i++) SceneFIFO.Flag[i] = 1;
            SceneFIFO.WritePointer = wp;
        }

        private SBPanel FindState(int number)
        {
            BioFeedback bio = Program.valdeLioForm1.BioFeedBack1;
            for (int i = 0; i < BioFeedback.TotalPanelNumbers; i++)
                if (bio.Panel[i] != null && bio.Panel[i].ExistanceStatus != 2 && bio.Panel[i].State1 != null
                    && bio.Panel[i].ObjectType.ToUpper() == "STATE" && bio.Panel[i].State1.StateNumber == number)
                    return bio.Panel[i];
            return null;
        }

        /// <summary>The picture of the state's folder by its file type; null when there is none.</summary>
        private string PictureFile(SBPanel panel, ref int serial)
        {
            string folder = Path.Combine(Path.Combine(BioFeedback.ProtocolPath, "Image"), panel.FolderName);
            if (panel.FolderName == "" || !Directory.Exists(folder)) return null;
            string[] files = Directory.GetFiles(folder);
            Array.Sort(files);
            if (files.Length == 0) return null;
            if (panel.State1.stateFileType == AT00TypeDef_StateFileType.Custom)
                return File.Exists(Path.Combine(folder, panel.FileName)) ? Path.Combine(folder, panel.FileName) : null;
            if (panel.State1.stateFileType == AT00TypeDef_StateFileType.Serial)
                return files[serial++ % files.Length];
            return files[random.Next(files.Length)];
        }

        public override void Clear()
        {
            if (!BioFeedback.RunningPlay)
                Clear(true);
        }

        public override void Clear(bool IsThreadSender)
        {
            Graph.Clear(Color.Black);
            if (!BioFeedback.RunningPlay)
                Graph.DrawString(Name, new Font("Times New Roman", 10), new SolidBrush(Color.White), new Rectangle(new Point(2, 3), new Size(Width, 16)), LeftFormat);
        }
    }
}
