/*
 * Drives a game or media panel that scores a subject while chosen bar panels stay on target.
 * Settings from the panel's JSON and from the settings table choose the media type, a media file
 * listed from that type's folder under Protocol, up to four logic slots of comma-separated panel
 * names, the reward time and full-screen mode. While play runs, LogicProcess runs on PanelThread:
 * it resolves slot names to panels, then repeatedly multiplies each slot's panel statuses into
 * PanelOut, scores from slot one and sends a binary update to the patient or client view. Changes
 * to logic slots or game type abort and restart that thread. ClientRequest answers a bare logic
 * query with the current BAR panels as choices.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.IO;
using eBridge;
using SBPanel = calbeRel.SBPanel;
using midaTraDAQ = eBridge.eBridgeDAQ;
using MidatraProgram = eBridge.EbridgeProgram;

namespace midaTra
{
    /// <summary> View game panel.
    /// </summary>
    /// 
    public class Panel_Game : SBPanel
    {
        /// <summary>
        /// Run length of passes on target: raised while slot one's output is 1 and reset to 0
        /// otherwise; ScoreCounter rises when it reaches a multiple of the reward tick count.
        /// </summary>
        private int Score;
        /// <summary>
        /// Sized in LogicProcess to the total number of panels matched across all logic slots.
        /// </summary>
        private double[] progressDoubleData;
        private int ScoreHeight = 20;
        /// <summary>
        /// Position of the GameFiles entry in SettingTable1.VariablePoint, set in AddVariable and
        /// used to push a refreshed file list.
        /// </summary>
        private short gamefilesIndex = 0;
        /// <summary>
        /// One array per logic slot, cleared and regrown in LogicProcess while slot names are
        /// resolved.
        /// </summary>
        private double[][] dataAverage = new double[4][];

        /// <summary>
        /// PanelData and ObjectType are set before Init reads them, and AddVariable runs after Init
        /// so the settings table receives the decoded values.
        /// </summary>
        public Panel_Game(JObject JData)
        {
            PanelData = JData;
            ObjectType = PanelData["Type"].ToString();
            Init(PanelData);
            AddVariable();
        }

        public override void Init(JObject JData)
        {
            int i = 0;
            // Slots start as "None", the marker that LogicProcess uses to skip a slot.
            for (i = 0; i < 4; i++) ActionLogic[i] = "None";

            /////decode comands
            DecodeComand(JData, "GameType", ref GameType);
            DecodeComand(JData, "GameFiles", ref GameFile);
            DecodeComand(JData, "RewardTime", ref RewardTime);
            DecodeComand(JData, "Logic1", ref ActionLogic[0]);
            DecodeComand(JData, "Logic2", ref ActionLogic[1]);
            DecodeComand(JData, "Logic3", ref ActionLogic[2]);
            DecodeComand(JData, "Logic4", ref ActionLogic[3]);

            // A blank decoded value also becomes "None", so an empty slot stays inactive instead
            // of being split into one empty panel name.
            for (i = 0; i < 4; i++)
            {
                if (ActionLogic[i] == "") ActionLogic[i] = "None";
            }

            Init0(JData);
        }

        public override void AddVariable()
        {
            // The comma list gives the five game types a user may pick; picking one triggers the
            // folder scan in BrowserSettingTableProcess.
            SettingTable1.AddVariable("GameType", "", GameType, "MUSIC,VIDEO,MOVIE,FLASH,ANIMATION", false, false);
            SettingTable1.AddVariable("GameFiles", "", GameFile, GameFiles, false, false);
            // GameFiles is the second variable added here, so index 1 is where
            // BrowserSettingTableProcess expects its entry.
            gamefilesIndex = 1;
            SettingTable1.AddVariable("Logic1", "", ActionLogic[0], ActionLogic[0], false, true);
            SettingTable1.AddVariable("FullScreen", "", SB_Media.FullScreenMode, "ON,OFF", false, false);
            // Offered in seconds from 1 to 6 in half steps; the value feeds the score divisor in
            // LogicProcess.
            SettingTable1.AddVariable("Reward Time", "S", Convert.ToString(RewardTime), "1,1.5,2,2.5,3,3.5,4,4.5,5,5.5,6,Custom", true, false);
            AddVariable0();
        }

        /// <summary>
        /// Stops a running LogicProcess thread, waits 200 ms, and starts a fresh one if play is
        /// still on, so the loop resolves panels again under the new settings; the thread made by
        /// NewThread is replaced at once by the one created next.
        /// </summary>
        private void GameSetting()
        {
            if (ProcessingCodes.RunningPlay)
            {
                PanelThread.Abort();
            }
            System.Threading.Thread.Sleep(200);
            if (ProcessingCodes.RunningPlay)
            {
                NewThread();
                PanelThread = new System.Threading.Thread(LogicProcess);
                PanelThread.Start();
            }
        }

        public override void SettingTableProcess()
        {
            int i;
            string v_name = "";
            if (SettingTable1.ChangeSetting == 1)
            {
                // Each changed entry is matched by its upper-cased name, so the comparisons below
                // ignore the case of the stored name.
                for (i = 0; i < SettingTable1.MemoryAllocationNumber; i++)
                {
                    if (SettingTable1.VariablePoint[i].Changed)
                    {
                        v_name = SettingTable1.VariablePoint[i].Name.ToUpper();
                        if (v_name == "LOGIC1")
                        {
                            if (ActionLogic[0] != SettingTable1.VariablePoint[i].ValueString)
                            {
                                ActionLogic[0] = SettingTable1.VariablePoint[i].ValueString;
                            }
                        }
                        if (v_name == "LOGIC2")
                        {
                            if (ActionLogic[1] != SettingTable1.VariablePoint[i].ValueString)
                            {
                                ActionLogic[1] = SettingTable1.VariablePoint[i].ValueString;
                            }
                        }
                        if (v_name == "LOGIC3")
                        {
                            if (ActionLogic[2] != SettingTable1.VariablePoint[i].ValueString)
                            {
                                ActionLogic[2] = SettingTable1.VariablePoint[i].ValueString;
                            }
                        }
                        if (v_name == "LOGIC4")
                        {
                            if (ActionLogic[3] != SettingTable1.VariablePoint[i].ValueString)
                            {
                                ActionLogic[3] = SettingTable1.VariablePoint[i].ValueString;
                            }
                        }
                        if (v_name == "REWARD TIME")
                        {
                            // Reward time is read from the numeric Value, not the string, so it
                            // can go straight into the score divisor.
                            RewardTime = SettingTable1.VariablePoint[i].Value;
                        }
                        if (v_name == "GAMEFILES")
                        {
                            GameFile = SettingTable1.VariablePoint[i].ValueString;
                            // GameType here is the value from before any GameType change in the
                            // same pass, since that change is applied later in
                            // BrowserSettingTableProcess; ANIMATION never sets FileName.
                            if (GameType == "MOVIE" || GameType == "VIDEO" || GameType == "FLASH" || GameType == "MUSIC") FileName = GameFile;

                        }
                        // A logic change restarts the thread only while play runs, so LogicProcess
                        // rebuilds LogicPanels from the new names and starts scoring from zero.
                        if (v_name == "LOGIC1" || v_name == "LOGIC2" || v_name == "LOGIC3" || v_name == "LOGIC4")
                        {
                            if (ProcessingCodes.RunningPlay)
                            {
                                PanelThread.Abort();
                                PanelThread = new System.Threading.Thread(LogicProcess);
                                PanelThread.Start();
                            }
                        }
                    }
                }

                // Game type changes are handled after the loop above, in a second scan of the same
                // changed entries.
                BrowserSettingTableProcess();
                FormSettingTableProcess();
                SettingTableProcess0();
            }
        }

        public void BrowserSettingTableProcess()
        {
            int i;
            string v_name = "";
            if (SettingTable1.ChangeSetting == 1)
            {
                for (i = 0; i < SettingTable1.MemoryAllocationNumber; i++)
                {
                    if (SettingTable1.VariablePoint[i].Changed)
                    {
                        v_name = SettingTable1.VariablePoint[i].Name.ToUpper();
                        /////GameTypes
                        if (v_name == "GAMETYPE")
                        {
                            // The logic thread is restarted, including its 200 ms wait, before the
                            // new type is read.
                            GameSetting();
                            GameType = SettingTable1.VariablePoint[i].ValueString;
                            string type = "";
                            string[] files;
                            // Each type maps to a subfolder with surrounding backslashes, the form
                            // the Windows path below needs.
                            switch (GameType)
                            {
                                case "VIDEO": type = @"\video\"; break;
                                case "MOVIE": type = @"\movie\"; break;
                                case "FLASH": type = @"\games\"; break;
                                case "MUSIC": type = @"\music\"; break;
                                case "ANIMATION": type = @"\anim\"; break;
                            }

                            string tmpDir;
                            // On Linux the backslashes are stripped, e.g. "\video\" becomes
                            // "video", and Path.Combine gives working_path/Protocol/video.
                            if (Basic.isLinux)
                            {
                                type = type.Remove(0, 1);
                                type = type.Remove(type.Length-1, 1);
                                tmpDir = System.IO.Path.Combine(Basic.working_path
                                                                , "Protocol"
                                                                , type);
                                Console.WriteLine("game directory: " + tmpDir);
                            }
                            else
                            {
                                // On Windows plain concatenation is used, e.g. working_path "C:\w"
                                // gives "C:\w\Protocol\video\".
                                tmpDir = Basic.working_path + @"\Protocol" + type;
                            }
                            if (Directory.Exists(tmpDir))
                            {
                                GameFiles = "";
                                // Each animation is listed as a folder, while every other type is
                                // listed as single files.
                                if (GameType == "ANIMATION")
                                    files = Directory.GetDirectories(tmpDir);
                                else
                                    files = Directory.GetFiles(tmpDir);

                                // Only the last path segment is kept and entries are joined by
                                // commas, e.g. "...\music\a.mp3" and "...\music\b.mp3" give
                                // "a.mp3,b.mp3".
                                for (int j = 0; j < files.Length; j++)
                                {
                                    string[] as_file = null;
                                    if (!Basic.isLinux)
                                    {
                                         as_file=files[j].Split('\\');
                                    }
                                    else
                                    {
                                        as_file= files[j].Split('/');
                                    }
                                    
                                    GameFiles += as_file[as_file.Length - 1];
                                    if (j != files.Length - 1) GameFiles += ",";
                                }
                            }
                            else { Console.WriteLine("game directory doesn't exists"); }

                            // If the folder was missing, GameFiles still holds its previous list,
                            // and that list is what gets pushed here.
                            SettingTable1.VariablePoint[gamefilesIndex].DefaultValues = GameFiles;
                            SendCommand(SettingTable1.VariablePoint[gamefilesIndex]);
                        }
                    }
                }
            }
        }

        public void FormSettingTableProcess()
        {

        }

        public void LogicProcess()
        {
            // Reset so each thread start scores from zero.
            Score = 0;
            ScoreCounter = 0;
            lastScore = 0;
            int i, j;
            int k;
            int PanelCounter = 0;
            int count;

            // Array.Resize on a null slot creates a new empty array, so every active slot leaves
            // this loop with a non-null, possibly empty, panel array.
            for (int n = 0; n < ActionLogic.Length; n++)
            {
                if (ActionLogic[n] != "None")
                {
                    string[] panelsList = ActionLogic[n].Split(',');
                    Array.Resize(ref LogicPanels[n], 0);
                    Array.Resize(ref dataAverage[n], 0);

                    for (i = 0; i < panelsList.Length; i++)
                    {

                        // Names are matched case-insensitively against all panels; an unmatched
                        // name adds nothing, and a name matching several panels adds each one.
                        for (k = 0; k < ProcessingCodes.TotalPanelNumbers; k++)
                            if (panelsList[i].ToUpper() == MidatraProgram.Process1.Panel[k].Name.ToUpper())
                            {
                                Array.Resize(ref LogicPanels[n], LogicPanels[n].Length + 1);
                                Array.Resize(ref dataAverage[n], dataAverage.Length + 1);
                                LogicPanels[n][LogicPanels[n].Length - 1] = MidatraProgram.Process1.Panel[k];
                                PanelCounter++;
                            }
                    }
                }
            }

            progressDoubleData = new double[PanelCounter];

            // i and j are reused: i counts slots whose panel array is null, and j is a flag that,
            // once 1, keeps the main loop from starting.
            i = 0;
            j = 0;
            if (LogicPanels.Length != 0)
            {
                for (int a = 0; a < LogicPanels.Length; a++)
                {
                    if (LogicPanels[a] != null)
                    {
                        // A null entry in any slot stops the run; the break only leaves this inner
                        // loop, but the flag is already set.
                        for (int b = 0; b < LogicPanels[a].Length; b++)
                            if (LogicPanels[a][b] == null)
                            {
                                //when listpanels changed.
                                j = 1;
                                break;
                            }
                    }
                    else
                        i++;
                }
                // If no slot has an array at all, there is nothing to watch and the loop is
                // skipped.
                if (i == LogicPanels.Length) j = 1;
            }
            else
                j = 1;

            if (j == 0)
            {
                // -1 marks slots that have produced no output; inactive slots and slots with no
                // matched panels keep it.
                PanelOut[0] = -1;
                PanelOut[1] = -1;
                PanelOut[2] = -1;
                PanelOut[3] = -1;
                // Runs until the DAQ reports closed; aborting the thread ends it earlier.
                while (midaTraDAQ.SBDAQ1.DaqIsClosed == 0)
                {
                    for (int n = 0; n < ActionLogic.Length; n++)
                    {
                        if (ActionLogic[n] != "None")
                        {
                            // i is reused as a product starting at 1, so a slot is 1 only when
                            // every panel status is 1: statuses 1 and 1 give 1, while 1 and 0 give
                            // 0.
                            i = 1;
                            double amp = 0;
                            count = 0;
                            if (LogicPanels[n] != null)
                                if (LogicPanels[n].Length != 0)
                                {
                                    for (k = 0; k < LogicPanels[n].Length; k++)
                                    {
                                        if (LogicPanels[n][k] != null)
                                        {
                                            amp += LogicPanels[n][k].Amplitude;
                                            i *= LogicPanels[n][k].PanelStatus;
                                            count++;
                                        }
                                    }
                                    if (PanelOut != null)
                                    {
                                        PanelOut[n] = i;
                                    }
                                }

                            // Only slot one drives scoring, yet this block sits inside the
                            // per-slot loop, so with two active slots Score rises twice per pass
                            // and two packets and two 50 ms sleeps occur.
                            if (PanelOut[0] == 1)
                            {
                                Score++;
                                // Score counts 50 ms ticks in a row on target. The divisor is the
                                // number of ticks in RewardTime, e.g. 2 s at 250 samples/s gives
                                // 2*250/50 = 10, so a point is added every 10th tick. If that
                                // product is under 1 it is held at 1, so every tick scores.
                                if (Score % Math.Max(1, (int)(RewardTime * midaTraDAQ.eBridgeProperties.sampleRate / 50d)) == 0)
                                    ScoreCounter++;
                            }
                            else
                            {
                                Score = 0;
                            }
                            // Packet layout: PanelNumber in bytes 0-3, ScoreCounter in 4-7, then
                            // each PanelOut value in 4 bytes, in the machine's BitConverter byte
                            // order; with four outputs it is 24 bytes.
                            byte[] d = new byte[PanelOut.Length * 4 + 4 + 4];
                            Array.Copy(BitConverter.GetBytes(PanelNumber), 0, d, 0, 4);
                            Array.Copy(BitConverter.GetBytes(ScoreCounter), 0, d, 4, 4);

                            for (Int16 jjj = 0; jjj < PanelOut.Length; jjj++)
                            {
                                Array.Copy(BitConverter.GetBytes(PanelOut[jjj]), 0, d, jjj * 4 + 8, 4);
                            }

                            // In full-screen mode the update goes to the patient view, otherwise
                            // to the client.
                            if (SB_Media.FullScreenMode == "ON")
                            {
                                SendBinaryToPatient(d
                                                  , ProcessingCodes.SendTypes.updategamepanel);
                            }
                            else
                            {
                                SendBinaryToClient(d
                                                  , ProcessingCodes.SendTypes.updategamepanel);
                            }

                            System.Threading.Thread.Sleep(50);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the thread object without starting it; callers start it once settings allow.
        /// </summary>
        public override void NewThread()
        {
            PanelThread = new System.Threading.Thread(LogicProcess);
        }

        public override void ClientRequest(eBridge.valdeLioLinux.SB_Panel.ClientRequestData request)
        {
            // Any command containing "logic", in any case, is taken here; an empty value means a
            // request for the current choices.
            if (request.command.ToLower().Contains("logic"))
            {
                if (request.value == "")
                {
                    string PanelLogic = "";
                    for (int j = 0; j < 4; j++)
                    {
                        int k = 0;
                        PanelLogic = "";
                        for (int i = 0; i < SettingTable1.VariablePoint.Length - 1; i++)
                        {
                            if (SettingTable1.VariablePoint[i].Name == "Logic" + Convert.ToString(j + 1))
                            {
                                // Only BAR panels whose ExistanceStatus is not 2 are offered as
                                // choices.
                                for (int n = 0; n < MidatraProgram.Process1.Panel.Length; n++)
                                    if (MidatraProgram.Process1.Panel[n].ObjectType == "BAR")
                                        if (MidatraProgram.Process1.Panel[n].ExistanceStatus != 2)
                                        {
                                            if (k > 0) PanelLogic += ",";
                                            PanelLogic += MidatraProgram.Process1.Panel[n].Name;
                                            k++;
                                        }
                                // "None" is put first so a slot can be switched off, e.g. panels
                                // Bar1 and Bar2 give "None,Bar1,Bar2".
                                SettingTable1.VariablePoint[i].DefaultValues = "None," + PanelLogic;

                                // One updatevariable message is sent for each Logic entry found in
                                // the table, carrying its current value and the new choice list.
                                JObject JData = new JObject();

                                JData.Add("msgtype", "updatevariable");
                                JData.Add("panelid", PanelNumber);
                                JData.Add("name", SettingTable1.VariablePoint[i].Name);
                                JData.Add("svalue", SettingTable1.VariablePoint[i].ValueString);
                                // nvalue is sent as a number only for numeric entries and as an
                                // empty string otherwise.
                                if (SettingTable1.VariablePoint[i].IsaNumber)
                                {
                                    JData.Add("nvalue", SettingTable1.VariablePoint[i].Value);
                                }
                                else
                                {
                                    JData.Add("nvalue", "");
                                }

                                JData.Add("default", SettingTable1.VariablePoint[i].DefaultValues);
                                SendStringToClient(Newtonsoft.Json.JsonConvert.SerializeObject(JData));
                            }
                        }
                    }

                }
                else
                {
                    // A logic command that carries a value is left to the base panel.
                    base.ClientRequest(request);

                }
            }
            else
            {
                base.ClientRequest(request);
            }
        }
    }
}
