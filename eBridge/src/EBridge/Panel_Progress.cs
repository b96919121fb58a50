/*
 * Streams a periodic summary of the other panels to the client and can log it to a text file.
 * LogicProcess runs on the worker thread that NewThread creates. It collects every panel whose
 * type is "game" or "bar", sends a JSON legend once, then polls while the acquisition stays open.
 * Whenever every bar has posted a new sum, it packs the bars' normalized values and each game's
 * score gained since the last packet into one binary message. It then marks the bars' sums as
 * consumed with -1 and, if saving is enabled, appends a line to the file.
 */
using System;
using System.Text;
using System.Threading;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using eBridge.valdeLioLinux;
using static eBridge.eBridgeDAQ;
using SBPanel = calbeRel.SBPanel;
using eBridge.database;

namespace eBridge
{
    public class Panel_Progress : SBPanel
    {
        /// <summary>
        /// Divisor applied to each bar sum before it is sent or saved.
        /// </summary>
        public static readonly int PROGRESS_UPDATE_TIME = 1000;
        /// <summary>
        /// One entry per game holding the score gained since the previous packet; LogicProcess
        /// sizes it and SaveGameData writes it to the file.
        /// </summary>
        private int[] differenceScore;
        /// <summary>
        /// One entry per bar: it first holds the raw LastDataSum, which is then overwritten in
        /// place by the normalized value that is sent.
        /// </summary>
        private double[] dataAverage;
        /// <summary>
        /// One entry per bar holding the value written to the file, computed apart from the value
        /// that is sent.
        /// </summary>
        private double[] progressDoubleData;
        private SBPanel[] games;
        private SBPanel[] bars;
        /// <summary>
        /// Set false once the header is written and never set back, so the header is written once
        /// per instance even if LogicProcess restarts.
        /// </summary>
        private bool firstTimeSavingFile = true;
        private int gameCount = 0;
        private int barsCount = 0;


        public Panel_Progress(JObject JData)
        {

            PanelData = JData;
            ObjectType = PanelData.GetValue("Type").ToString();
            Init(PanelData);
            AddVariable();
        }


        public override void AddVariable()
        {
            // "V/D" is a numeric, single-choice setting that starts from the current
            // VerticalScale; its last choice "Custom" makes the settings window ask for a typed
            // value.
            SettingTable1.AddVariable("V/D", "V",DisplayProperties1.VerticalScale.ToString(), "1µ,2µ,5µ,10µ,20µ,50µ,100µ,200µ,500µ,1m,2m,5m,10m,20m,50m,100m,200m,500m,1,Custom",true,false);
            AddVariable0();
        }


        public override void NewThread()
        {
            // The thread is only created here, not started.
            PanelThread = new Thread(LogicProcess);
        }

        public override void Init(JObject JData)
        {

            // Each slot starts as "None" before decoding.
            for (int i = 0; i < 4; i++) ActionLogic[i] = "None";
            DecodeComand(JData, "GAMETYPE", ref GameType);
            DecodeComand(JData, "GAMEFILE", ref GameFile);
            DecodeComand(JData, "REWARDTIME", ref RewardTime);
            DecodeComand(JData, "LOGIC1", ref ActionLogic[0]);
            DecodeComand(JData, "LOGIC2", ref ActionLogic[1]);
            DecodeComand(JData, "LOGIC3", ref ActionLogic[2]);
            DecodeComand(JData, "LOGIC4", ref ActionLogic[3]);
            for (int i = 0; i < 4; i++)
            {
                // Spaces are removed, so " A 1 " becomes "A1", and a value made only of spaces
                // becomes "" and then "None".
                ActionLogic[i] = ActionLogic[i].Replace(" ", string.Empty);
                if (ActionLogic[i] == "") ActionLogic[i] = "None";
            }
            
            Init0(JData);
        }


        /// <summary>
        /// Restarts the worker: a running thread is aborted, and after 200 ms a new one runs
        /// LogicProcess, but only if play is still running.
        /// </summary>
        void GameSetting()
        {
            if (ProcessingCodes.RunningPlay)
            {
                PanelThread.Abort();
            }
            Thread.Sleep(200);
            if (ProcessingCodes.RunningPlay)
            {
                PanelThread = new Thread(LogicProcess);
                PanelThread.Start();
            }

        }
        public void LogicProcess()
        {
            Thread.Sleep(100);

            // These are this panel's own counters; the games' counters are reset below.
            ScoreCounter = 0;
            lastScore = 0;
            bool first;


            // Both lists are rebuilt from the current panel list on every start, so panels added
            // or removed take effect only after a restart.
            Array.Resize(ref bars, 0);
            Array.Resize(ref games, 0);
            gameCount = 0;
            barsCount = 0;

            foreach (var panel in EbridgeProgram.Process1.Panel)
            {
                // The type match ignores case, and panels of any other type are skipped.
                var objectType = panel.ObjectType.ToLower();

                if (objectType == "game")
                {
                    Array.Resize(ref games, gameCount + 1);
                    gameCount++;

                    games[gameCount - 1] = panel;
                    games[gameCount - 1].lastScore = 0;
                    games[gameCount - 1].ScoreCounter = 0;
                }
                if (objectType == "bar")
                {
                    barsCount++;

                    Array.Resize<SBPanel>(ref bars, barsCount);
                    bars[bars.Length - 1] = panel;

                    // The panel's VerticalScale becomes the largest of its own scale and the bars'
                    // scales; before each packet it is reset and recomputed from the bars alone.
                    if (bars[bars.Length - 1].DisplayProperties1.VerticalScale > DisplayProperties1.VerticalScale)
                    {
                        DisplayProperties1.VerticalScale = bars[bars.Length - 1].DisplayProperties1.VerticalScale;
                    }
                }
            }

            // With zero bars the readiness check below never fails, and every 50 ms packet carries
            // only the header and the scores.
            Array.Resize(ref differenceScore, gameCount);
            progressDoubleData = new double[barsCount];
            dataAverage = new double[barsCount];

            // Sending data Legend
            var JsonObject = new JObject();
            // The legend lists the bar names in the same order as the per-bar values in each
            // packet.
            JsonObject.Add("msgtype", "progresslegend");
            JsonObject.Add("panelID", PanelNumber);
            

            var JsonarrayBar = new JArray();
            for (int i = 0; i < bars.Length; i++)
            {
                JsonarrayBar.Add(bars[i].Name);
            }
            JsonObject.Add("barNames", JsonarrayBar);
            JsonObject.Add("scoreCount", games.Length);
            SendStringToClient(JsonConvert.SerializeObject(JsonObject));
            // a counts null logic panels of one game; b is shared across all games. b turns 1 when a game
            // has no logic panels, when all its logic panels are null, or when a logic panel holds
            // a null entry. When b is 1, no data is streamed or saved.
            int a = 0, b = 0;
            for (int k =0; k < games.Length; k++)
            {
                a = 0;
                if (games[k].LogicPanels.Length != 0)
                {
                    for (int l = 0; l < games[k].LogicPanels.Length; l++)
                    {
                        if (games[k].LogicPanels[l] != null)
                        {
                            for (int c = 0; c < games[k].LogicPanels[l].Length; c++)
                                if (games[k].LogicPanels[l][c] == null)
                                {
                                    b = 1;
                                    break;
                                }
                        }
                        else a++;
                    }
                    if (a == games[k].LogicPanels.Length) b = 1;
                }else b = 1;
                
            }
            if(b==0)
            {
                ReportDatabase createReport = new ReportDatabase();
                // The file is named after the row before the current report row; SaveGameData
                // appends to Basic.savingFileName.
                var filesAddress = FilesUtility.GetFileAddress(createReport.GetCurrentRow()-1);

                Basic.savingFileName = filesAddress + ".txt";
                // Read once, so a change to SaveActive takes effect only on the next run.
                bool isSavingActive = ProcessingCodes.SaveActive.ToLower() == "enable";
                // Runs until the DAQ reports closed; a pass without new bar data only sleeps 50
                // ms.
                while ((SBDAQ1.DaqIsClosed == 0)) {// do logic code
                
                    first = true;

                    for (int i = 0; i < bars.Length; i++)
                    {
                        // -1 marks a bar whose sum was already sent, so a packet goes out only
                        // when every bar has a fresh sum.
                        if (bars[i].LastDataSum == -1)
                        {
                            first = false; break;
                        }
                    }

                    Thread.Sleep(50);
                   
                    if (first) 
                    {

                        // Layout: PanelNumber, gameCount and barsCount as 4-byte ints, then 8
                        // bytes per bar, then 4 bytes per game; with 2 bars and 3 games that is 12
                        // + 16 + 12 = 40 bytes, bars at offsets 12 and 20, scores at 28, 32 and
                        // 36.
                        byte[] sendData = new byte[12 + 8 * barsCount + 4 * games.Length];

                        // Sending msgtype and barCount of panelID
                        Array.Copy(BitConverter.GetBytes(PanelNumber), 0, sendData, 0, 4);
                        Array.Copy(BitConverter.GetBytes(gameCount), 0, sendData, 4, 4);
                        Array.Copy(BitConverter.GetBytes(barsCount), 0, sendData, 8, 4);

                        // Reset so the scale becomes the largest bar scale of this round, without
                        // the panel's own.
                        DisplayProperties1.VerticalScale = -1;

                        // Sending values of progressBar

                        for (int i = 0; i < bars.Length; i++)
                        {
                            dataAverage[i] = bars[i].LastDataSum;
                            if (bars[i].DisplayProperties1.VerticalScale > DisplayProperties1.VerticalScale)
                            {
                                DisplayProperties1.VerticalScale = bars[i].DisplayProperties1.VerticalScale;
                            }
                        }

                        // normalize them to the verticalScale 
                        
                        for (int i = 0; i < bars.Length; i++)
                        {

                            // Saved value: for example, LastDataSum 3.5 with voltageScale 1 gives
                            // Floor(3.5e9) / 1000 = 3500000.
                            progressDoubleData[i] = Math.Floor(dataAverage[i] * eBridgeProperties.voltageScale * 1000000000.0) / PROGRESS_UPDATE_TIME;
                            // Sent value: the sum divided by 1000 times both vertical scales; for
                            // example, sum 2 with scales 0.5 and 1 gives 2 / 500 = 0.004, and a
                            // zero scale product gives Infinity or NaN.
                            dataAverage[i] = dataAverage[i] / (PROGRESS_UPDATE_TIME*(DisplayProperties1.VerticalScale*eBridgeDAQ.eBridgeProperties.verticalScale));
                            Array.Copy(BitConverter.GetBytes(dataAverage[i]), 0, sendData, 12 + i * 8, 8);
                            
                        }

                        // Sending values of Score of games
                        for (int i = 0; i < games.Length; i++)
                        {
                            // For example, ScoreCounter 12 after lastScore 9 sends 3, then
                            // lastScore becomes 12.
                            differenceScore[i] = games[i].ScoreCounter - games[i].lastScore;
                            games[i].lastScore = games[i].ScoreCounter;
                            Array.Copy(BitConverter.GetBytes(differenceScore[i]), 0, sendData, 12 + 8 * barsCount + i * 4, 4);
                        }

                        SendBinaryToClient(sendData, ProcessingCodes.SendTypes.updateprogresspanel);
                        
                        
                        first = false;
                        for (int i = 0; i < bars.Length; i++)
                        {
                            // Marks every sum consumed, so the next packet waits until all bars
                            // report again.
                            bars[i].LastDataSum = -1;
                        }

                        // Saving uses this round's values, so each file line matches one packet.
                        if (isSavingActive)
                        {
                            SaveGameData();
                        }
                    }
                }

            }
           
        }

        /// <summary>
        /// On the first call this writes a header of tab-separated fields: the bar names,
        /// VerticalScale as prefixed text and as a number, then the game count.
        /// Panel_ProgressAnalyze reads the last three fields. For example, bars A and B with scale
        /// 0.5 and one game give A, B, 500m, 0.5 and 1.
        /// </summary>
        private void SaveGameData()
        {
            if (firstTimeSavingFile)
            {
                string temp = "";

                for (int i = 0; i < bars.Length; i++)
                {
                    temp = temp + bars[i].Name + "\t";
                }

                temp = temp + SettingTable1.NumberToUnit(DisplayProperties1.VerticalScale) + "\t" + DisplayProperties1.VerticalScale.ToString() + "\t" + gameCount.ToString();

                temp += "\n";

                System.IO.File.AppendAllText(Basic.savingFileName, temp);
                firstTimeSavingFile = false;
            }

            // Every score difference is followed by a tab, then come the bar values with tabs only
            // between them; for example, one game scoring 3 and bars 3500000 and 120 give 3,
            // 3500000 and 120 joined by tabs.
            var dataLine = "";

            for (int i = 0; i < differenceScore.Length; i++)
            {
                dataLine = dataLine + differenceScore[i].ToString() + "\t";
            }

            for (Int16 i = 0; i < barsCount; i++)
            {
                dataLine += progressDoubleData[i].ToString();
                if (i != barsCount - 1)
                {
                    dataLine += "\t";
                }

            }

            dataLine += "\n";
            // AppendAllText opens and closes the file on each call and creates it if missing.
            System.IO.File.AppendAllText(Basic.savingFileName, dataLine);

        }

        public override void ClientRequest(valdeLioLinux.SB_Panel.ClientRequestData request)
        {
            base.ClientRequest(request);
        }

        public override void ClientPanelRequest(JObject json)
        {
            try
            {
                string msgtype = json.GetValue("msgtype").ToString();
            }
            catch { }
        }
        
    }
}
