/*
 * Hosts one reward player inside the panel's picture box and drives that player's on/off outputs
 * from linked bar panels. Settings are decoded from JSON in Init, registered with SettingTable1 in
 * AddVariable, and applied while the user edits them in SettingTableProcess, which can rebuild the
 * player through GameSetting and GameInitialization. GameInitialization removes the existing
 * players and builds one new player for the current GameType, on either the main form or the
 * full-screen form. While a session runs, LogicProcess starts the player's own action thread.
 * Then, every 10 ms until the DAQ closes, it sets each of four output slots from the status of
 * that slot's linked panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using AxShockwaveFlashObjects;
using eBridge;
using File = System.IO.File;
using Accord.Video.FFMPEG;
using Accord.Math;
using AxWMPLib;
using Newtonsoft.Json.Linq;
using System.IO;

namespace calbeRel
{
    /// <summary>
    /// Panel that hosts one reward player (movie, music, flash, animation, RubyGame, valdeLio or toy)
    /// and turns up to four linked bar panels into per-slot on/off outputs for that player.
    /// </summary>
    public class Panel_Game:SBPanel
    {
        #region field
        /// <summary>
        /// Hook on the Flash control's native window that turns its right button-down into this
        /// panel's settings menu; it is created only in the FLASH branch of GameInitialization.
        /// </summary>
        private CatchRightMouseButton rightMouseCatcher;
        /// <summary>
        /// Height in pixels of the strip kept at the top of the panel; players are passed this
        /// value, and the toy picture is drawn below it.
        /// </summary>
        int ScoreHeight = 20;
        /// <summary>
        /// Movement step given to the movie as DeltaX and DeltaY; it is set from the Speed setting.
        /// </summary>
        public int ChangeStep = 1;
        /// <summary>
        /// Toys get DirectionInt 1 for "Front" and 0 for any other value.
        /// </summary>
        public string Direction = "Front";
        #endregion
        #region Inheritance
        /// <summary>
        /// Game Panel object Constructor
        /// </summary>
        public Panel_Game(Form form, Form form2, JObject JData)
        {
            form1 = form;
            PanelData = JData;
            ObjectType = PanelData.GetValue("Type").ToString();

            // Init must run before AddVariable so the setting table is seeded with the decoded
            // values rather than the field defaults.
            Init(PanelData);
            AddVariable();

            // At construction the player is always built on the main form; if FullScreenMode is
            // already ON, its size is taken from that form.
            GameInitialization(form1);

            Clear();
            Refresh();

            PicBox.Visible = true;
            // In edit mode the panel starts hidden, and Visiblity(false) also hides any media,
            // music, flash or valdeLio player.
            if (BioFeedback.EditMode) Visiblity(false);
        }

        /// <summary>
        /// Variable Init funcntion : To read variables from the deserialized objects - read in SBPanel objenct format
        /// </summary>
        /// <param name="JData"></param>
        public override void Init(JObject JData)
        {
            int i = 0;
            // Every slot starts as "None", so a slot whose key is absent from the JSON is skipped
            // by LogicProcess.
            for(; i < 4; i++) ActionLogic[i] = "None";

            DecodeComand(JData, "GameType", ref GameType);
            DecodeComand(JData, "GameFiles", ref GameFile);
            DecodeComand(JData, "RewardTime", ref RewardTime);
            // Logic1 to Logic4 hold comma-separated panel names, for example "Bar1,Bar2", which
            // LogicProcess later resolves to panel objects.
            DecodeComand(JData, "Logic1", ref ActionLogic[0]);
            DecodeComand(JData, "Logic2", ref ActionLogic[1]);
            DecodeComand(JData, "Logic3", ref ActionLogic[2]);
            DecodeComand(JData, "Logic4", ref ActionLogic[3]);
            DecodeComand(JData, "Speed", ref ChangeStep);
            DecodeComand(JData, "Direction", ref Direction);
            DecodeComand(JData, "MovieStartTime", ref MovieStartTime);

            // The decoded start time is overwritten with zero, so the player built in the
            // constructor always receives 0 as its start time.
            MovieStartTime = 0;
            for (i = 0; i < 4; i++)
            {
                // An empty logic string becomes "None", so it is treated as an unused slot instead
                // of being split into one empty name.
                if (ActionLogic[i] == "") ActionLogic[i] = "None";
            }

            Init0(JData);
        }
        public override void Refresh()
        {
            if (PicBox != null)
            {
                // Only ANIMATION repaints here. The else pairs with the inner null check, so the
                // stored bitmap is shown when no animation exists yet; other game types leave the
                // picture box untouched.
                if (GameType == "ANIMATION")
                    if (Anim1 != null) Anim1.Refresh();
                    else
                    {
                        PicBox.Image = BMP;
                        PicBox.Refresh();
                    }
            }
        }
        /// <summary>
        /// Add Variables to the setting variable list, which having default values
        /// </summary>
        public override void AddVariable()
        {
            // This first GameType list has no FLASH entry; choosing TOYS later makes
            // GameInitialization rebuild the list with FLASH and any toys found.
            SettingTable1.AddVariable("GameType", "", GameType, "MUSIC,Game,MOVIE,ANIMATION,RUBYGAME,TOYS", false, false);
            // The choices come from SBPanel.GameFiles, the file list published by the last player
            // that was built.
            SettingTable1.AddVariable("GameFiles", "", GameFile, SBPanel.GameFiles, false, false );
            // Only Logic1 is registered here; its choices are refilled with current bar panel
            // names on each right click.
            SettingTable1.AddVariable("Logic1", "", ActionLogic[0], ActionLogic[0], false,true);
            SettingTable1.AddVariable("FullScreen", "", SB_Media.FullScreenMode, "ON,OFF", false, false);
            // This setting's name contains a space, so SettingTableProcess matches it as "REWARD
            // TIME".
            SettingTable1.AddVariable("Reward Time", "S", Convert.ToString(RewardTime), "1,1.5,2,2.5,3,3.5,4,4.5,5,5.5,6,Custom", true, false);
            SettingTable1.AddVariable("Speed", "", Convert.ToString(ChangeStep), "1,2,,3,4,5,6,Custom", true, false);
            SettingTable1.AddVariable("Direction", "", Direction, "Back,Front", false, false);
            SettingTable1.AddVariable("MovieStartTime", "", Convert.ToString(MovieStartTime), "1,5,10,Custom", true, false);
            this.AddVariable0();
        }

        /// <summary>
        /// Parameters initialization for MOVIE, FLASH, ANIMATION, TOYS
        /// </summary>
        /// <param name="GameType1"></param>
        private void GameSetting(string GameType1)
        {
            // A running logic thread is aborted first so it stops reading the players that are
            // about to be removed.
            if (BioFeedback.RunningPlay)
            {
                PanelThread.Abort();
            }

            // Each existing player is removed; the media player click handlers are detached so the
            // old controls no longer open the settings.
            if (Music1 != null)
            {
                Music1.Remove();
                Music1.axWindowsMediaPlayer1.ClickEvent -= new _WMPOCXEvents_ClickEventHandler(axWindowsMediaPlayer1_ClickEvent);
            }
            if (Movie1 != null) {
                Movie1.Remove();
                Movie1.axWindowsMediaPlayer1.ClickEvent -= axWindowsMediaPlayer1_ClickEvent;
            }
            if (Flash1 != null)
            {
                Flash1.Remove();
            }
            if (Anim1 != null) { Anim1.Remove(); }
            if (eBridgeDAQ.IsToyBTActive) { Toys1.Remove(); }
            if (RubyGame1 != null)
            {
                RubyGame1.Remove();
            }
            if (valdeLio1 != null) { valdeLio1.Remove(); }
            Thread.Sleep(200);

            // GameType must be set before GameInitialization, which branches on it.
            GameType = GameType1;
            // In full-screen mode the player is built on FullScreenForm and sized to that form.
            if (SB_Media.FullScreenMode == "ON")
            {
                GameInitialization(FullScreenForm);
            }
            else
            {
                GameInitialization(form1);
            }

            // Restarting the loop makes LogicProcess pick up the new player's PanelOut and action
            // method.
            if (BioFeedback.RunningPlay)
            {
                NewThread();
                PanelThread = new Thread(LogicProcess);
                PanelThread.Start();
            }
        }
        /// <summary>
        /// This function will be called only thru SettigTableMenu for every 0.5 sec or eache time variable value change
        /// </summary>
        public override void SettingTableProcess()
        {
            int i;
            string tmp = "";
            // Work happens only when the table flags a change. Each changed variable is matched by
            // its upper-cased name, so several settings can be applied in one pass.
            if (SettingTable1.ChangeSetting == 1)
            {
                for (i = 0; i < SettingTable1.MemoryAllocationNumber; i++)
                {
                    if (SettingTable1.VariablePoint[i].Changed)
                    {
                        tmp = SettingTable1.VariablePoint[i].Name.ToUpper();
                        if (tmp == "MOVIESTARTTIME")
                        {
                            // The start position is moved only while no session is playing and
                            // only when a movie player exists.
                            if (!BioFeedback.RunningPlay && Movie1 != null)  //Cant able to change movie curposition while playing
                            {
                                Movie1.MoveTimePostion((int)SettingTable1.VariablePoint[i].Value);
                            }
                        }
                        if (tmp == "FULLSCREEN")
                        {
                            SB_Media.FullScreenMode = SettingTable1.VariablePoint[i].ValueString;
                            // ON shows the full-screen window, placed on the second screen when
                            // there is one, and rebuilds the player on it; FullScreenForm_closing
                            // then blocks closing during play.
                            if (SettingTable1.VariablePoint[i].ValueString == "ON")
                            {
                                if (FullScreenForm != null) FullScreenForm = new Form();

                                FullScreenForm.FormClosing += new FormClosingEventHandler(FullScreenForm_closing);
                                FullScreenSetting(FullScreenForm);
                                FullScreenForm.Show();
                                GameInitialization(FullScreenForm);
                            }
                            else
                            {
                                // OFF waits, closes the full-screen window, retrying once after
                                // another wait if Close throws, and then rebuilds the player on
                                // the main form.
                                Thread.Sleep(1200);
                                object closeLock = new object();
                                lock (closeLock)
                                {
                                    if (FullScreenForm != null)
                                    {
                                        try
                                        {
                                            FullScreenForm.Close();
                                        }
                                        catch
                                        {
                                            Thread.Sleep(1200);
                                            FullScreenForm.Close();
                                        }
                                    }
                                }
                                GameInitialization(form1);
                            }
                        }
                        // Logic changes only update ActionLogic here; the thread restart further
                        // down makes them take effect during play.
                        if (tmp == "LOGIC1")
                        {
                            if (ActionLogic[0] != SettingTable1.VariablePoint[i].ValueString)
                            {
                                ActionLogic[0] = SettingTable1.VariablePoint[i].ValueString;
                            }
                        }
                        if (tmp == "LOGIC2")
                        {
                            if (ActionLogic[1] != SettingTable1.VariablePoint[i].ValueString)
                            {
                                ActionLogic[1] = SettingTable1.VariablePoint[i].ValueString;
                            }
                        }
                        if (tmp == "LOGIC3")
                        {
                            if (ActionLogic[2] != SettingTable1.VariablePoint[i].ValueString)
                            {
                                ActionLogic[2] = SettingTable1.VariablePoint[i].ValueString;
                            }
                        }
                        if (tmp == "LOGIC4")
                        {
                            if (ActionLogic[3] != SettingTable1.VariablePoint[i].ValueString)
                            {
                                ActionLogic[3] = SettingTable1.VariablePoint[i].ValueString;
                            }
                        }
                        if (tmp == "SPEED")
                        {
                            // The cast to int drops any fraction, so a custom speed of 2.7 becomes
                            // 2.
                            ChangeStep = (int)SettingTable1.VariablePoint[i].Value;
                            if (Movie1 != null)
                            {
                                Movie1.DeltaX = ChangeStep;
                                Movie1.DeltaY = ChangeStep;
                            }
                        }
                        if (tmp == "DIRECTION")
                        {
                            Direction = SettingTable1.VariablePoint[i].ValueString;
                            if (Toys1 != null)
                            {
                                if (Direction == "Front") Toys1.DirectionInt = 1; else Toys1.DirectionInt = 0;
                            }
                        }
                        if (tmp == "REWARD TIME")
                        {
                            // The new reward time is pushed to each existing movie, flash,
                            // animation, music, toy and valdeLio player.
                            RewardTime = SettingTable1.VariablePoint[i].Value;
                            if (Movie1 != null)
                            {
                                Movie1.RewardTime = RewardTime;
                            }
                            if (Flash1 != null)
                            {
                                Flash1.RewardTime = RewardTime;
                            }
                            if (Anim1 != null)
                            {
                                Anim1.RewardTime = RewardTime;
                            }
                            if (Music1 != null)
                            {
                                Music1.RewardTime = RewardTime;
                            }
                            if (Toys1 != null)
                            {
                                Toys1.RewardTime = RewardTime;
                            }
                            if (valdeLio1 != null)
                            {
                                valdeLio1.RewardTime = RewardTime;
                            }
                        }
                        if (tmp == "GAMETYPE")
                        {
                            // The player is rebuilt when the type changes. TOYS always rebuilds,
                            // so the Bluetooth toy search runs again and the type list is
                            // refreshed.
                            if (GameType != SettingTable1.VariablePoint[i].ValueString || GameType == "TOYS")
                            {
                                GameSetting(SettingTable1.VariablePoint[i].ValueString);
                            }
                        }
                        if (tmp == "GAMEFILES")
                        {
                            if (GameFile != SettingTable1.VariablePoint[i].ValueString ) 
                            { 
                            }
                            GameFile = SettingTable1.VariablePoint[i].ValueString;
                            // The chosen file is loaded into the player that matches GameType. Any
                            // type not listed falls through to the animation branch, which loads
                            // GameFile as animation pictures.
                            if (GameType == "MOVIE" || GameType == "Game")
                            {
                                FileName = GameFile;
                                Movie1.LoadFile(FileName);
                            }
                            else if (GameType.ToUpper().Contains("TOY"))
                            {
                                FileName = GameFile;
                                Toys1.FindFileFolder(FileName);
                            }
                            else if (GameType == "MUSIC")
                            {
                                FileName = GameFile;
                                Music1.LoadFile(FileName);
                            }
                            else if (GameType == "FLASH")
                            {
                                FileName = GameFile;
                                Flash1.LoadFile(FileName);
                            }
                            else if (GameType == "RUBYGAME")
                            {
                                // The current RubyGame is removed before the new file is loaded
                                // into the same object.
                                RubyGame1.Remove();
                                FileName = GameFile;
                                RubyGame1.LoadFile(FileName);
                            }
                            else
                            {
                                //Picture Images
                                string tmps = "";
                                Anim1.FindFolders(ref tmps);
                                Anim1.AnimationLoadFile(GameFile);
                                Anim1.Clear();
                                Anim1.Refresh();
                            }
                        }
                        // Changing any Logic slot during play restarts LogicProcess, the only
                        // place where slot names are resolved to panel objects.
                        if (tmp == "LOGIC1" || tmp == "LOGIC2" || tmp == "LOGIC3" || tmp == "LOGIC4")
                        {
                            if (BioFeedback.RunningPlay)
                            {
                                PanelThread.Abort();
                                PanelThread = new Thread(LogicProcess);
                                PanelThread.Start();
                            }
                        }
                    }
                }
            }
            // Shared panel settings are handled after the game-specific ones.
            SettingTableProcess0();
        }
        /// <summary>
        /// This is a good practice to write the stimulus functions as a seperate thread. -- This function will be called every TimeInterval
        /// This function read output indications from differnt panels and give the output.
        /// </summary>
        public void LogicProcess()
        {
            Thread MovieProc;
            // Picks the action method and PanelOut of the current player. Precondition: the player
            // for GameType must already exist; any type not named here uses Anim1.
            if (GameType == "MOVIE" || GameType == "Game")
            {
                MovieProc = new Thread(Movie1.MovieAction);
                PanelOut = Movie1.PanelOut;
            }
            else if (GameType == "FLASH")
            {
                MovieProc = new Thread(Flash1.FlashAction);
                PanelOut = Flash1.PanelOut;
            }
            else if (GameType == "MUSIC")
            {
                MovieProc = new Thread(Music1.MovieAction);
                PanelOut = Music1.PanelOut;
            }
            else if (GameType.ToUpper().Contains("TOY"))
            {
                MovieProc = new Thread(Toys1.ToyAction);
                PanelOut = Toys1.PanelOut;
            }
            else if (GameType == "RUBYGAME")
            {
                MovieProc = new Thread(RubyGame1.FlashAction);
                PanelOut = RubyGame1.PanelOut;
            }
            else if (GameType == "valdeLio")
            {
                MovieProc = new Thread(valdeLio1.MovieAction);
                PanelOut = valdeLio1.PanelOut;
            }
            else
            {
                MovieProc = new Thread(Anim1.ShowAnim);
                PanelOut = Anim1.PanelOut;
            }
          
            // Each slot's names are resolved once, ignoring case. A name with no match leaves a
            // null entry, and if two panels share a name the later one wins. For example,
            // "Bar1,bar2" gives LogicPanels[i] a length of 2.
            for (int i = 0; i < ActionLogic.Length; i++)
                if (ActionLogic[i] != "None")
                {
                    string[] temp1 = ActionLogic[i].Split(',');
                    Array.Resize(ref LogicPanels[i], temp1.Length);

                    for (int j = 0; j < temp1.Length; j++)
                    {
                            for (int k = 0; k < BioFeedback.TotalPanelNumbers; k++)
                                    if (temp1[j].ToUpper() == Program.valdeLioForm1.BioFeedBack1.Panel[k].Name.ToUpper())
                                    {
                                        LogicPanels[i][j] = Program.valdeLioForm1.BioFeedBack1.Panel[k];                                         
                                    }
                    }
                }

            int j1;
            int updateCounter = 0;
            if (updateCounter == 0)
            {
                // The player's own thread starts before the output loop begins.
                MovieProc.Start();
                // The loop runs until the DAQ reports closed; otherwise the thread ends only
                // through Abort in GameSetting or SettingTableProcess.
                while (eBridgeDAQ.DaqIsClosed == 0)
                {
                    for (int i = 0; i < ActionLogic.Length; i++)
                        if (ActionLogic[i] != "None")
                        {
                            // A slot's output is the product of its panels' PanelStatus values,
                            // which acts as AND for 0/1 statuses: 1 and 1 give 1, while 1 and 0
                            // give 0. A slot with no resolved panel keeps the starting 1.
                            int StatusAND1 = 1;
                            double Indicator1 = 0;
                            int LogicCounter = 0;
                            if (LogicPanels[i] != null)
                                if (LogicPanels[i].Length > 0)
                                {
                                    for (j1 = 0; j1 < LogicPanels[i].Length; j1++)
                                    {
                                        if (LogicPanels[i][j1] != null)
                                        {
                                            Indicator1 += LogicPanels[i][j1].Amplitude;                                
                                            StatusAND1 *= LogicPanels[i][j1].PanelStatus;
                                            LogicCounter++;
                                        }
                                    }
                                }
                            if (PanelOut != null)
                            {
                                // PanelOut is indexed by slot number, so it needs an entry for
                                // every slot that is not "None".
                                PanelOut[i] = StatusAND1;
                            }
                        }

                    // The 10 ms pause keeps the loop from spinning; outputs update at most about
                    // 100 times a second.
                    Thread.Sleep(10);
                }
            }
        }
        public override void NewThread()
        {
            // Only creates the thread; the caller must start it.
            PanelThread = new Thread(LogicProcess);
        }

        #endregion

        #region User_Functions
        public override void Visiblity(bool State)
        {
            PicBox.Visible = State;
            // Hiding hides the media, music, flash and valdeLio players and stops the Flash movie.
            // Showing does the same only outside edit mode, so the players stay hidden while the
            // layout is edited.
            if (!State)
            {
                if (Movie1 != null)
                {
                    Movie1.Visiblity(State);
                }
                if (Music1 != null)
                {
                    Music1.Visiblity(State);
                }
                if (Flash1 != null)
                {
                    Flash1.Stop();
                    Flash1.Visiblity(State);
                }
                if (valdeLio1 != null)
                {
                    valdeLio1.Visiblity(State);
                }
            }
            else
            {
                if (!BioFeedback.EditMode)
                {
                    if (Movie1 != null) Movie1.Visiblity(State);
                    if (Music1 != null) Music1.Visiblity(State);
                    if (Flash1 != null) Flash1.Visiblity(State);
                    if (valdeLio1 != null) valdeLio1.Visiblity(State);
                }
            }
        }
        //Running the Game
        private void GameInitialization(Form form)
        {
            int x, y, w, h;
            // Starts from the panel's own rectangle. In full-screen mode, for any type except
            // ANIMATION, the player fills the given form minus 20 pixels of height; a 1920x1080
            // form gives 1920x1060 at 0,0.
            x = Xposition;
            y = Yposition;
            w = Width;
            h = Height;
            if (SB_Media.FullScreenMode == "ON" && GameType != "ANIMATION")
            {
                w = form.Width;
                h = form.Height - 20;
                x = 0;
                y = 0;
            }
            // The existing players are removed before one new player is built; the toy is removed
            // only when its Bluetooth flag is set.
            if (Flash1!= null) {Flash1.Remove(); }
            if (Movie1 != null) {Movie1.Remove(); }
            if (Anim1 != null)
            {
                Anim1.Remove();
            }
            if (Music1 != null) {Music1.Remove(); }
            if (valdeLio1 != null) { valdeLio1.Remove(); }
            if (eBridgeDAQ.IsToyBTActive&& Toys1!= null) {Toys1.Remove();}
            if (RubyGame1 != null) { RubyGame1.Remove(); }
            // The flag is cleared here and set again only by the toy branch, so it tracks whether
            // the current type is a toy.
            eBridgeDAQ.IsToyBTActive = false;
            string tmpGames = "";
            // Any type containing TOY selects the toy player, including the toy names appended to
            // the type list; x and y are passed by ref, so the player can change them.
            if (GameType.ToUpper().Contains("TOY"))
            {
                eBridgeDAQ.IsToyBTActive = true;
                Toys1 = new Toys(form, Anim[0], ref x, ref y, w, h, ref SBPanel.GameFiles, ScoreHeight , PicBox, RewardTime, Direction);
                string mypath = Path.Combine(Basic.working_path, "Toy.jpg");
                // When Toy.jpg exists in the working folder it is drawn below the score strip; the
                // image is decoded from the bytes already read rather than from the path.
                if (File.Exists(mypath)) Graph.DrawImage(Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(mypath))), 0, ScoreHeight, Width, Height - ScoreHeight);
                if (PicBox != null)
                {
                    PicBox.Image = BMP;
                    PicBox.Refresh();
                }
                    
                // The chosen type string also serves as the toy name for eBridgeDAQ.
                eBridgeDAQ.SelectedToyName = GameType;
                if (GameType == "TOYS")
                {
                    if (SettingTable1 != null)
                    {
                        try
                        {
                            // For the generic TOYS entry the GameType choices are rebuilt. A
                            // Bluetooth search runs under a wait cursor, and its newline-separated
                            // result becomes comma-separated and is appended to the fixed types.
                            // Any exception ends the rebuild without a message.
                            this.SettingTable1.ParameterList1[1].Length = 1;
                            Program.valdeLioForm1.Cursor = Cursors.WaitCursor;
                            Toys1.ToysNames = eBridgeDAQ.SearchBT("RubyToy").Replace('\n', ',');
                            Program.valdeLioForm1.Cursor = Cursors.Default;
                            string[] tmp2 = ("MUSIC,Game,MOVIE,FLASH,ANIMATION,TOYS" + Toys1.ToysNames).Split(',');
                            foreach (string gameName in tmp2)
                            {
                                this.SettingTable1.ParameterList1[1].Add(gameName);
                            }
                            SettingTable1.ChangeDefaultValues("GameType", "MUSIC,Game,MOVIE,FLASH,ANIMATION,TOYS" + Toys1.ToysNames);
                            SettingTable1.ParameterList1[1].DrawList();

                            Program.valdeLioForm1.Cursor = Cursors.Default;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else if (GameType == "MOVIE" || GameType == "Game")
            {
                PicBox.Visible = true;
                Movie1 = new Movie(form, Anim[0], x, y, w, h, ref tmpGames, GameType, ScoreHeight, PicBox, RewardTime, ChangeStep,Graph, BMP,MovieStartTime);
                // Clicks on the media player open the settings, just like a right click on the
                // panel.
                Movie1.axWindowsMediaPlayer1.ClickEvent += new _WMPOCXEvents_ClickEventHandler(axWindowsMediaPlayer1_ClickEvent);
                // tmpGames is filled through ref by the player and then published as
                // SBPanel.GameFiles, the choices offered by the GameFiles setting.
                Movie1.LoadFile(GameFile); SBPanel.GameFiles = tmpGames;
            }
            else if (GameType == "valdeLio")
            {
                // The valdeLio player loads no file here and leaves SBPanel.GameFiles unchanged.
                valdeLio1 = new SB_valdeLio(form, Anim[0], x, y, w, h, ref tmpGames, GameType, ScoreHeight, PicBox, RewardTime);
            }
            else if (GameType == "MUSIC")
            {
                PicBox.Visible = true;
                Music1 = new Music(form, Anim[0], x, y, w, h, ref tmpGames, GameType, ScoreHeight, PicBox, RewardTime);
                Music1.axWindowsMediaPlayer1.ClickEvent += new _WMPOCXEvents_ClickEventHandler(axWindowsMediaPlayer1_ClickEvent);
                Music1.LoadFile(GameFile); SBPanel.GameFiles = tmpGames;
            }
            else if (GameType == "FLASH")
            {
                PicBox.Visible = true;
                Flash1 = new Flash(form, Anim[0], ref x, ref y, w, h, ref tmpGames, ScoreHeight, PicBox, RewardTime);
                // The Flash control's window is hooked so that its right button-down opens this
                // panel's settings instead of reaching the control.
                rightMouseCatcher = new CatchRightMouseButton(Flash1.AxShockwaveFlash1);
                rightMouseCatcher.RightMouseClick += new System.EventHandler(mw_RightMouseClick);
                Flash1.LoadFile(GameFile); SBPanel.GameFiles = tmpGames;
            }
            else if (GameType == "RUBYGAME")
            {
                RubyGame1 = new RubyGames(form, Anim[0], ref x, ref y, w, h, ref tmpGames, ScoreHeight, PicBox, RewardTime);
                RubyGame1.LoadFile(GameFile); SBPanel.GameFiles = tmpGames;
            }
            else
            {
                // Every other type, ANIMATION included, builds an Animation; the picture box is
                // brought to the front so the animation is visible.
                PicBox.BringToFront();
                Anim1 = new Animation(form, x, y, w, h, PicBox, GameFile, ref tmpGames, ScoreHeight, RewardTime);
                SBPanel.GameFiles = tmpGames;
            }
        }
        //Stimulus on ==> FullScreen
        private void FullScreenSetting(Form form1)
        {
            System.Windows.Forms.Screen[] Screens = System.Windows.Forms.Screen.AllScreens;
            form1.StartPosition = FormStartPosition.Manual;
            // With a second monitor the window covers Screens[1] without a border or control box,
            // maximized on a black background; with one monitor it is a black 700x700 window.
            if (Screens.Length > 1)
            {
                form1.Location = new Point(Screens[1].Bounds.Left, Screens[1].Bounds.Top);
                form1.Size = new System.Drawing.Size(Screens[1].Bounds.Width, Screens[1].Bounds.Height);
                form1.FormBorderStyle = FormBorderStyle.None;
                form1.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                form1.BackColor = Color.Black;
                form1.ControlBox = false;
            }
            else
            {
                form1.Size = new System.Drawing.Size(700, 700);
                form1.BackColor = Color.Black;
            }
        }
        public void FullScreenForm_closing(object sender, FormClosingEventArgs e)
        {
            // While a session runs, the close is cancelled and the user is told to stop first.
            if (BioFeedback.RunningPlay)
            {
                e.Cancel = true;
                MessageBox.Show("Stop First");
            }
        }
        private void axWindowsMediaPlayer1_ClickEvent(object sender, AxWMPLib._WMPOCXEvents_ClickEvent e)
        {
            // Any media player click is handled as a right click at its coordinates, which opens
            // the settings.
            Object_MouseDown1(e.fX, e.fY, MouseButtons.Right);
        }
        public override void Object_MouseDown(object sender, MouseEventArgs e)
        {
            Object_MouseDown1(e.X, e.Y, e.Button);
        }
        public void Object_MouseDown1(int eX, int eY, MouseButtons eButton)
        {
            if (eButton == MouseButtons.Left)
            {
                // In edit mode a left click records the grab point and selects this panel;
                // SelectedObjectNumber is zero-based, while PanelNumber starts at 1.
                if (BioFeedback.EditMode)
                {
                    X1 = eX;
                    Y1 = eY;
                    BioFeedback.AllowChange = true;
                    BioFeedback.SelectedObjectNumber = PanelNumber - 1;
                }
            }
            if (eButton == MouseButtons.Right)
            {
                // After the settings open, the choices of variables named Logic1 to Logic4 are
                // refilled with "None" plus every BAR panel whose ExistanceStatus is not 2, for
                // example "None,Bar1,Bar2". The inner scan stops before the last VariablePoint.
                SettingTable1.ShowVariableWindow(MenuXposition, MenuYposition, this);

                string bar = "";
                for (int j = 0; j < 4; j++)
                {
                    int k = 0;
                    bar = "";
                    for (int i = 0; i < SettingTable1.VariablePoint.Length - 1; i++)
                    {
                        if (SettingTable1.VariablePoint[i].Name == "Logic" + Convert.ToString(j + 1))
                        {
                            for (int l = 0; l < BioFeedback.TotalPanelNumbers; l++)
                                if (Program.valdeLioForm1.BioFeedBack1.Panel[l].ObjectType.ToUpper() == "BAR" &&
                                    Program.valdeLioForm1.BioFeedBack1.Panel[l].ExistanceStatus != 2
                                    )
                                {
                                    if (k > 0) bar += ",";
                                    bar += Program.valdeLioForm1.BioFeedBack1.Panel[l].Name;
                                    k++;
                                }
                            SettingTable1.VariablePoint[i].DefaultValues = "None," + bar;
                        }
                    }
                }
            }
        }
        public override void Resize(int W, int H)
        {
            // Negative sizes are clamped to zero. The Flash and music controls are 20 pixels
            // shorter, so the top strip stays visible.
            Width = W > 0 ? W : 0;
            Height = H > 0 ? H : 0;
            PicBox.Size = new System.Drawing.Size(Width, Height);
            if (Flash1 != null) Flash1.AxShockwaveFlash1.Size = new System.Drawing.Size(Width, Height - 20);
            if (Movie1 != null)
            {
                Movie1.AdaptSize(Width, Height);
                Movie1.AdaptMovieSize_Location(0);
            }
            if (Music1 != null) Music1.axWindowsMediaPlayer1.Size = new System.Drawing.Size(Width, Height - 20);
        }
        public override void Move(int X, int Y)
        {
            int tmpX, tmpY;
            tmpX = Xposition; tmpY = Yposition;
            // Position is clamped to the form: a negative value becomes 0, and a value at or past
            // the size becomes size minus 10. For example, X = 2000 on a 1280-wide form gives
            // 1270.
            Xposition = X > 0 ? X : 0; Xposition = Xposition < form1.Width ? Xposition : form1.Width - 10;
            Yposition = Y > 0 ? Y : 0; Yposition = Yposition < form1.Height ? Yposition : form1.Height - 10;
            PicBox.Location = new System.Drawing.Point(Xposition, Yposition);
            if (Flash1 != null) if (Flash1.AxShockwaveFlash1 != null)
                {
                    // The Flash and music controls sit 20 pixels below the panel's top edge,
                    // matching the height cut in Resize.
                    Flash1.AxShockwaveFlash1.Location = new System.Drawing.Point(Xposition, Yposition + 20);
                }
            if (Movie1 != null)
            {
                Movie1.AdaptLocation(Xposition, Yposition);
                Movie1.AdaptMovieSize_Location(1); 
            }
            if (Music1 != null) if (Music1.axWindowsMediaPlayer1 != null) Music1.axWindowsMediaPlayer1.Location = new Point(Xposition, Yposition + 20);
        }
        public override void Remove()
        {
            if (Movie1 != null)
            {
                Movie1.Remove();
            } 
            if (Flash1 != null)
            {   
                Flash1.Remove();
            }
            if (Anim1 != null) { Anim1.Remove();  }
            if (Music1 != null) { Music1.Remove(); }
            if (valdeLio1 != null) { valdeLio1.Remove(); }
            // Detaches this panel's picture box from the main form's picture box after the players
            // are removed.
            if (this.PicBox != null) Program.valdeLioForm1.PicBox.Controls.Remove(this.PicBox);
            if (RubyGame1 != null) { RubyGame1.Remove(); }

        }
        private void mw_RightMouseClick(object sender, System.EventArgs e)
        {
            // The hook event carries no coordinates, so the settings open with 0,0.
            Object_MouseDown1(0, 0, MouseButtons.Right);
        }
        #endregion

        /// <summary>
        /// Listens to one control's native messages without replacing the control, and releases the
        /// handle when that control's handle is destroyed.
        /// </summary>
        public class CatchRightMouseButton : NativeWindow
        {
            public CatchRightMouseButton(Control parent)
            {
                parent.HandleDestroyed += new System.EventHandler(parent_HandleDestroyed);
                this.AssignHandle(parent.Handle);
            }
            void parent_HandleDestroyed(object sender, System.EventArgs e)
            {
                this.ReleaseHandle();
            }

            public enum WindowsMessages
            {
                /// <summary>
                /// These are the standard Win32 codes for left and right button-down; only the
                /// right one is handled.
                /// </summary>
                WM_LBUTTONDOWN = 0x0201,
                WM_RBUTTONDOWN = 0x0204
            }

            public event System.EventHandler RightMouseClick;
            protected virtual void OnRightMouseClick()
            {
                if (this.RightMouseClick != null)
                    this.RightMouseClick(this, new System.EventArgs());
            }
            protected override void WndProc(ref Message m)
            {
                switch (m.Msg)
                {
                    // The right button-down is raised as RightMouseClick and returned without
                    // base.WndProc, so the control never receives it; every other message passes
                    // through.
                    case (int)WindowsMessages.WM_RBUTTONDOWN:
                        this.OnRightMouseClick();
                        return;
                    default:
                        break;
                }
                base.WndProc(ref m);
            }
        }
    }
}
