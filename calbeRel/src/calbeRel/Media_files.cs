/*
 * Two wrappers place media controls on a host form and drive them from a feedback signal. Flash
 * hosts a Flash control, and Movie hosts a Windows Media Player with four black margin boxes. Each
 * constructor adds its control to the form and creates a score bitmap. LoadFile picks the content,
 * then a FlashAction or MovieAction loop polls the inherited PanelOut array until
 * eBridgeDAQ.DaqIsClosed turns nonzero or ThreadAbort is set. While the flag for a panel is 1, the
 * loop plays or enlarges the media and counts reward points. Remove raises ThreadAbort and waits
 * before detaching the control.
 */
namespace calbeRel
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.IO.Ports;
    using System.Media;
    using System.Windows.Forms;
    using System.Threading;
    using AxWMPLib;
    using AxShockwaveFlashObjects;
    using eBridge;
    using File = System.IO.File;
    using calbeRel;

    /// <summary>
    /// Drives a Flash movie by writing name=value pairs into it through SetVariable, one group of
    /// pairs per panel.
    /// </summary>
    public class Flash : SB_Media
    {
        public AxShockwaveFlashObjects.AxShockwaveFlash AxShockwaveFlash1;
        /// <summary>
        /// Adaptive size
        /// </summary>
        public int Width0,Height0;
        public int Xposition0, Yposition0;
        /// <summary>
        /// Polled by both loops; setting it true lets a running loop leave its while condition.
        /// </summary>
        public bool ThreadAbort = false;
        private Form form1;
        private System.Media.SoundPlayer CheerUpSound;


        /// <summary>
        /// FileNames is appended to, not replaced: with files A.swf and B.swf in the Games folder,
        /// ",A.swf,B.swf" is not produced, but "A.swf,B.swf" is added after whatever the caller
        /// passed in.
        /// </summary>
        public Flash(System.Windows.Forms.Form form, Image Anim0, ref int Xposition, ref int Yposition, int Width, int Height, ref string FileNames, int ScoreHeight0, PictureBox ScorePicBox0,double RewardTime0)
        {
            this.Anim1 = Anim0;
            this.ScorePicBox = ScorePicBox0;
            this.RewardTime = RewardTime0;
            this.form1 = form;
            // -1 marks a panel as unused, so FlashAction skips it until something writes 0 or 1.
            for (int i = 0; i < PanelOut.Length; i++)
                PanelOut[i] = -1;
            Width0 = Width;
            Height0 = Height;
            Xposition0 = Xposition;
            Yposition0 = Yposition;

            if (FullScreenMode == "ON")
            {
                FullScreenScorePicBox = new PictureBox();
                form1.Controls.Add(FullScreenScorePicBox);
                FullScreenScorePicBox.Location = new System.Drawing.Point(Xposition, Yposition);
                FullScreenScorePicBox.Size = new System.Drawing.Size(Width, Height0);
                FullScreenScorePicBox.BackColor = System.Drawing.Color.Black;
                FullScreenScorePicBox.BringToFront();
            }
            // The score bitmap is always created, whether or not full-screen mode added its own
            // score box.
            ScoreBmp = new Bitmap(Width, Height0);
            ScoreGraph = System.Drawing.Graphics.FromImage(ScoreBmp); 
            if (Directory.Exists(BioFeedback.ProtocolPath + "\\Games\\"))
            {
                string[] Files = Directory.GetFiles(BioFeedback.ProtocolPath + "\\Games\\");
                for (int i = 0; i < Files.Length; i++)
                {
                    // Keeps only the last path segment, so the list holds bare file names that
                    // LoadFile later joins back onto the Games folder.
                    string[] Files1 = Files[i].Split('\\');
                    FileNames += Files1[Files1.Length - 1];
                    if (i != Files.Length - 1) FileNames += ",";
                }
            }

            AxShockwaveFlash1 = new AxShockwaveFlashObjects.AxShockwaveFlash();
            form1.Controls.Add(AxShockwaveFlash1);
            // The control sits 40 pixels below the given position and is 20 pixels shorter than
            // the given height.
            AxShockwaveFlash1.Location = new System.Drawing.Point(Xposition, Yposition+40);
            AxShockwaveFlash1.Name = "AxShockwaveFlash1";
            AxShockwaveFlash1.Size = new System.Drawing.Size(Width, Height-20);
         
            AxShockwaveFlash1.BringToFront();
            AxShockwaveFlash1.Play();

            // Each entry is a comma-separated list of name=value pairs, split first on ',' and
            // then on '='; entry j belongs to panel j.
            string[] STOP = new string[] { "MM_PLAY=0,MM_ACTION1=0",
                                               "MM_PLAY=0,MM_ACTION2=0",
                                               "MM_PLAY=0,MM_ACTION3=0",
                                               "MM_PLAY=0,MM_ACTION4=1"};
            string[] PLAY = new string[] { "MM_PLAY=1,MM_ACTION1=1",
                                               "MM_PLAY=1,MM_ACTION2=1",
                                               "MM_PLAY=1,MM_ACTION3=1",
                                               "MM_PLAY=1,MM_ACTION4=2"};
  
            // Pushes the first STOP group into the movie so that it starts in its stopped state
            // for panel 0.
            string[] STOP0=STOP[0].Split(',');
            for (int j = 0; j < STOP0.Length; j++)
            {
                string[] str1 = STOP0[j].Split('=');
                if (AxShockwaveFlash1 != null) AxShockwaveFlash1.SetVariable(str1[0], str1[1]);
            }
        }
        /// <summary>
        /// Leading file
        /// </summary>
        /// <param name="FileName"></param>
        public void LoadFile(string FileName)
        {
           // FileName is a bare name from the list built in the constructor.
           AxShockwaveFlash1.Movie = (BioFeedback.ProtocolPath + "\\Games\\" + FileName);
        }
        public void Stop()
        {
            AxShockwaveFlash1.Stop();
        }
        public void Visiblity(bool state)
        {
           AxShockwaveFlash1.Visible = state;
        }
        /// <summary>
        /// When a session is running, the half-second sleep gives the loop thread time to see
        /// ThreadAbort before the control leaves the form.
        /// </summary>
        public void Remove()
        {
           if (BioFeedback.RunningPlay)
            {
                ThreadAbort = true;
                Thread.Sleep(500);
            }
            if (!AxShockwaveFlash1.IsDisposed)
            {
                form1.Controls.Remove(AxShockwaveFlash1);
            }

        }

        /// <summary>
        /// While RunningPlay is set, this keeps stopping the movie every 200 ms until the DAQ
        /// closes or ThreadAbort is set.
        /// </summary>
        public void FlashAction0()
        {
            while ((eBridgeDAQ.DaqIsClosed == 0) && (!ThreadAbort))
            {
               
                if (BioFeedback.RunningPlay)
                {
                    AxShockwaveFlash1.Stop();  Thread.Sleep(200);
                }
              

            }

        }
        /// <summary>
        /// Each 200 ms pass reads PanelOut[0..2]. Flag 1 sends that panel's PLAY pairs and advances
        /// count, any other value except -1 resets count and sends its STOP pairs. The fourth
        /// entries of STOP and PLAY are not reached by the loop.
        /// </summary>
        public void FlashAction()
        {

            string[] STOP = new string[] { "MM_PLAY=0,MM_ACTION1=0",
                                               "MM_PLAY=0,MM_ACTION2=0",
                                               "MM_PLAY=0,MM_ACTION3=0",
                                               "MM_PLAY=0,MM_ACTION4=1"};
            string[] PLAY = new string[] { "MM_PLAY=1,MM_ACTION1=1",
                                               "MM_PLAY=1,MM_ACTION2=1",
                                               "MM_PLAY=1,MM_ACTION3=1",
                                               "MM_PLAY=1,MM_ACTION4=2"};
            int i, j;
            int count = 0;
            // The cheer sound is loaded only if the wave file exists, so the later null check
            // silences it otherwise.
            if (File.Exists(Basic.working_path + "\\tada.Wav")) CheerUpSound = new System.Media.SoundPlayer(Basic.working_path + "\\tada.Wav");
            ScoreCounter = 0;
            WriteScore(Width0);
            // Holds ScoreCounter as of the previous pass, so a change means a point was earned
            // during this pass.
            int Help_Variable = 0;
            while ((eBridgeDAQ.DaqIsClosed == 0) && (!ThreadAbort))
            {
                if (BioFeedback.RunningPlay)
                {
                    for (j = 0; j < 3; j++)
                    {
                        if (PanelOut[j] != -1)
                        {
                            if (PanelOut[j] == 1)
                            {
                                // count is shared by all panels, so a panel that is off target
                                // resets the run for the others too.
                                count++;

                                // A point is earned each time count reaches a multiple of
                                // RewardTime * sampleRate / 200, counted over passes and panels
                                // while on target. Example: RewardTime 2, sampleRate 500 gives 5,
                                // so one point per 5 on-target counts. If the quotient truncates
                                // to 0 a point is earned on every on-target count.
                                if (count % Math.Max(1, (int)(RewardTime * eBridgeDAQ.eBridgeProperties.sampleRate / 200)) == 0)
                                {
                                    ScoreCounter++;
                                }
                                string[] PLAY1 = PLAY[j].Split(',');
                                for (i = 0; i < PLAY1.Length; i++)
                                {
                                    string[] str1 = PLAY1[i].Split('=');
                                    if (AxShockwaveFlash1 != null) AxShockwaveFlash1.SetVariable(str1[0], str1[1]);

                                    // This sits inside the pair loop, so a new point can redraw
                                    // the score once per pair in the same pass.
                                    if (Help_Variable != ScoreCounter)
                                    {
                                        WriteScore(Width0);
                                    }
                                }
                            }
                            else
                            {
                                count = 0;
                                string[] STOP1 = STOP[j].Split(',');
                                for (i = 0; i < STOP1.Length; i++)
                                {
                                    string[] str = STOP1[i].Split('=');
                                    if (AxShockwaveFlash1 != null) AxShockwaveFlash1.SetVariable(str[0], str[1]);
                                }
                            }
                        }
                    }
                    if (Help_Variable != ScoreCounter)
                    {
                        // Plays on every tenth point: 10, 20, 30 and so on.
                        if (CheerUpSound != null && ScoreCounter > 0 && ScoreCounter % 10 == 0)
                            CheerUpSound.Play();
                    }
                    Thread.Sleep(200);
                }
                // Runs on every pass, including passes made while RunningPlay is false.
                Help_Variable = ScoreCounter;
            }
            // After the loop, the movie is put back to the first STOP group. Failures are
            // swallowed, since the control may already be gone by then.
            string[] BACK = STOP[0].Split(',');
            for (i = 0; i < BACK.Length; i++)
            {
                string[] str = BACK[i].Split('=');
                if (AxShockwaveFlash1 != null) try { AxShockwaveFlash1.SetVariable(str[0], str[1]); } catch { };
            }
            Stop();
        }

    }
    /// <summary>
    /// Plays video in one of two modes. In "Game" mode playback simply runs on target and pauses
    /// off target. In "MOVIE" mode the visible picture grows or shrinks, either by resizing the
    /// player or by thickening the margins.
    /// </summary>
    public class Movie : SB_Media
    {
        public AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;

        /// <summary>
        /// Adaptive to Size
        /// </summary>
        public int Width0, Height0;
        private double Xposition0, Yposition0;
        /// <summary>
        /// Top-left corner used for the player and the margin boxes: the given position with Y
        /// moved 20 pixels down, plus the MOVIE inset when one is applied.
        /// </summary>
        public double Xposition2, Yposition2;

        private System.Threading.Thread LoadStopThread;
        public string MovieActionMode = "Game";
        /// <summary>
        /// Four black boxes laid over the edges of the video; their thickness comes from HTickness
        /// and VTickness.
        /// </summary>
        private System.Windows.Forms.PictureBox[] MarginPicBox = new PictureBox[4];
        public bool ThreadAbort = false;
        public int MovieStartTime = 0;
        private System.Media.SoundPlayer CheerUpSound;
        /// <summary>
        /// Pixel step per loop pass, used for both resizing and margin thickness; both are set from
        /// ChangeStep0.
        /// </summary>
        public int DeltaX = 0, DeltaY = 0;
        private Form form1;
        /// <summary>
        /// Thickness of the left and right margin boxes (H) and the top and bottom boxes (V),
        /// starting at 1 pixel.
        /// </summary>
        private int HTickness = 1, VTickness = 1;
        /// <summary>
        /// Sixteen values in four groups of x offset, y offset, width and height, one group per
        /// margin box, relative to Xposition2 and Yposition2.
        /// </summary>
        int[] AdressArray = new int[4];
        /// <summary>
        /// Current player size; MovieAction0 changes it, and ResizeVideo and the Adapt methods
        /// apply it.
        /// </summary>
        double W1 = 0, H1 = 0;


        public Movie(System.Windows.Forms.Form form, Image Anim0, int Xposition1, int Yposition1,
                     int Width1, int Height1, ref string FileNames, string Mode,
                     int ScoreHeight0, PictureBox ScorePicBox0, double RewardTime0,
                     int ChangeStep0, Graphics Graph0, Bitmap BMP0, int MovieStartTime0)
        {
            MovieStartTime = MovieStartTime0;
            DeltaX = ChangeStep0;
            DeltaY = ChangeStep0;
            this.form1 = form;
            this.Anim1 = Anim0;
            this.ScorePicBox = ScorePicBox0;
            this.RewardTime = RewardTime0;
            this.MovieActionMode = Mode;
            // Size must be set before the location, since the bitmap and boxes below read Width0
            // and Height0.
            AdaptSize(Width1, Height1);
            AdaptLocation(Xposition1, Yposition1);

            if (FullScreenMode == "ON")
            {
                FullScreenScorePicBox = new PictureBox();
                form1.Controls.Add(FullScreenScorePicBox);
                FullScreenScorePicBox.Location = new System.Drawing.Point((int)Xposition0, (int)Yposition0);
                FullScreenScorePicBox.Size = new System.Drawing.Size(Width0, Height0);
                FullScreenScorePicBox.BackColor = System.Drawing.Color.Black;
                FullScreenScorePicBox.BringToFront();
            }

            ScoreBmp = new Bitmap(Width0, Height0);
            ScoreGraph = System.Drawing.Graphics.FromImage(ScoreBmp); 
            if (axWindowsMediaPlayer1 != null) axWindowsMediaPlayer1.Ctlcontrols.stop();
            axWindowsMediaPlayer1 = new AxWindowsMediaPlayer();
            form1.Controls.Add(axWindowsMediaPlayer1);
            axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            axWindowsMediaPlayer1.uiMode = "none";
            axWindowsMediaPlayer1.settings.setMode("loop", true);
            axWindowsMediaPlayer1.Enabled = true;
            axWindowsMediaPlayer1.stretchToFit = true;
            axWindowsMediaPlayer1.BringToFront();
            axWindowsMediaPlayer1.enableContextMenu = false;
        
            // The boxes are added after the player and brought to front, so they sit above the
            // video.
            for (int i = 0; i < MarginPicBox.Length; i++)
            {
                MarginPicBox[i] = new PictureBox();
                form1.Controls.Add(MarginPicBox[i]);
                MarginPicBox[i].BackColor = Color.Black;
                MarginPicBox[i].BringToFront();
            }
            // Places the player and margin boxes at their starting geometry.
            AdaptMovieSize_Location(1);
            axWindowsMediaPlayer1.Ctlcontrols.stop();
            string Dir;
            Dir = BioFeedback.ProtocolPath + "\\Movie\\";
            if (MovieActionMode == "Game") Dir = BioFeedback.ProtocolPath + "\\Video\\";

            WriteScore(Width0);
        
        }
        /// <summary>
        /// Postion is in minutes and duration in seconds, so 3 means 180 s; that is valid only if
        /// the media is at least 180 s long.
        /// </summary>
        public void MoveTimePostion(int Postion)
        {
            if (Postion*60 <= axWindowsMediaPlayer1.currentMedia.duration)
            {
                axWindowsMediaPlayer1.Ctlcontrols.pause();
                // The short play of 40 ms followed by a pause leaves the player paused at the new
                // position.
                axWindowsMediaPlayer1.Ctlcontrols.currentPosition = Postion * 60;
                axWindowsMediaPlayer1.Ctlcontrols.play();
                Thread.Sleep(40);
                axWindowsMediaPlayer1.Ctlcontrols.pause();
            }
            else
            {
                MessageBox.Show("The total movie time is only "+Convert.ToString(axWindowsMediaPlayer1.currentMedia.duration/60) +" min.");
            }

        }
        public void AdaptLocation(int Xposition1, int Yposition1)
        {
            Xposition0 = Xposition1;
            Yposition0 = Yposition1;
            Xposition2 = Xposition0;
            // The 20-pixel downward shift matches the one in AdaptMovieSize_Location(int, int,
            // int).
            Yposition2 = Yposition0 + 20;
        }
        public void AdaptSize(int Width1, int Height1)
        {
            Width0 = Width1;
            Height0 = Height1;
            W1 = Width0;
            H1 = Height0;
        }
        public void AdaptMovieSize_Location(int state)
        {
            (axWindowsMediaPlayer1).Location = new System.Drawing.Point((int)Xposition2, (int)Yposition2);
            (axWindowsMediaPlayer1).Size = new System.Drawing.Size((int)W1, (int)H1);
            // Example with Width0 400, Height0 300 and both thicknesses 10: top box at (0,0)
            // 400x10, right at (390,0) 10x300, bottom at (0,290) 400x10, left at (0,0) 10x300.
            AdressArray = new int[] { 0, 0, Width0, VTickness, Width0 - HTickness, 0, HTickness, Height0, 0, Height0 - VTickness, Width0, VTickness, 0, 0, HTickness, Height0 };
            for (int i = 0; i < MarginPicBox.Length; i++)
            {
                MarginPicBox[i].Location = new System.Drawing.Point((int)Xposition2 + AdressArray[4 * i], (int)Yposition2 + AdressArray[4 * i + 1]);
                MarginPicBox[i].Size = new System.Drawing.Size(AdressArray[4 * i + 2], AdressArray[4 * i + 3]);
            }

        }
        /// <summary>
        /// In MOVIE mode the player is inset by 20% and sized to twice 30%, which centres it. With
        /// Width0 500 the X offset is 100 and the width is 2*150=300, leaving 100 pixels on each
        /// side. The control moves only when state is 1.
        /// </summary>
        public void AdaptMovieSize_Location(int Xposition1, int Yposition1,int state)
        {
            Xposition0 = Xposition1;
            Yposition0 = Yposition1;
            Xposition2 = Xposition0;
            Yposition2 = Yposition0 + 20;
            if (MovieActionMode == "MOVIE")
            {
                Xposition2 += (int)(0.2 * Width0);
                Yposition2 += (int)(0.2 * Height0);
                W1 = 2 * (int)(0.3 * Width0);
                H1 = 2 * (int)(0.3 * Height0);
            }
            if (state == 1)
            {
                (axWindowsMediaPlayer1).Location = new System.Drawing.Point((int)Xposition2, (int)Yposition2);
                (axWindowsMediaPlayer1).Size = new System.Drawing.Size((int)W1, (int)H1);
            }
        }
        public void LoadFile(string FileName)
        {
            if (!axWindowsMediaPlayer1.IsDisposed)
            {
                if (MovieActionMode == "Game")
                    axWindowsMediaPlayer1.URL = (BioFeedback.ProtocolPath + "\\Video\\" + FileName);
                else
                    axWindowsMediaPlayer1.URL = (BioFeedback.ProtocolPath + "\\Movie\\" + FileName);
                // Any earlier pause thread is aborted so that only the latest load gets paused.
                if (LoadStopThread != null) LoadStopThread.Abort();
                LoadStopThread = new System.Threading.Thread(new ThreadStart(LoadStop));
                // LoadStop pauses the new media after 1.5 s, so it waits paused until a
                // MovieAction loop plays it.
                LoadStopThread.Start();
            }
        }
        public void Stop()
        {
            if (!axWindowsMediaPlayer1.IsDisposed)
                axWindowsMediaPlayer1.Ctlcontrols.stop();
        }
        public void Visiblity(bool state)
        {
            if (!axWindowsMediaPlayer1.IsDisposed)
                axWindowsMediaPlayer1.Visible = state;
            if (ScorePicBox != null) ScorePicBox.Visible = state;
            // The margin boxes are hidden whatever state is passed.
            for (int i = 0; i < 4; i++) MarginPicBox[i].Visible = false;
        }
        public void Remove()
        {
            if (BioFeedback.RunningPlay)
            {
                ThreadAbort = true;
                Thread.Sleep(500);
            }
            if (LoadStopThread != null) LoadStopThread.Abort();
            if (!axWindowsMediaPlayer1.IsDisposed)
            {
                axWindowsMediaPlayer1.Ctlcontrols.stop();
                form1.Controls.Remove(axWindowsMediaPlayer1);
            } 

            for (int i = 0; i < 4; i++)  form1.Controls.Remove(MarginPicBox[i]);
        }
        /// <summary>
        /// Scores and drives playback from PanelOut[0] alone. In MOVIE mode it resizes the player
        /// and pauses every 80 ms, and ResizeVideo applies the new geometry and resumes play. In
        /// Game mode it plays or pauses every 100 ms.
        /// </summary>
        public void MovieAction0()
        {
            int Help_Variable = 0;
            ScoreCounter = 0; int count = 0;
            ScoreGraph.DrawImage(Anim1, 0, 0);
            ScorePicBox.Invalidate();
            WriteScore(Width0);
            if (File.Exists(Basic.working_path + "\\tada.Wav")) CheerUpSound = new System.Media.SoundPlayer(Basic.working_path + "\\tada.Wav");
            if (MovieActionMode == "MOVIE")
            {
                if (!axWindowsMediaPlayer1.IsDisposed)
                {
                    // The handler is attached before play and detached after the loop, so only
                    // this mode resizes on pause.
                    axWindowsMediaPlayer1.PlayStateChange += new _WMPOCXEvents_PlayStateChangeEventHandler(this.ResizeVideo);
                    axWindowsMediaPlayer1.Ctlcontrols.play();
                }
                while ((eBridgeDAQ.DaqIsClosed == 0) && (!ThreadAbort))
                {

                    if (PanelOut[0] == 1)
                    {

                        // Growth keeps the player below Width0-40 by Height0-40 and keeps its
                        // centre fixed. With DeltaX 5 and W1 300, W1 becomes 310 and Xposition2
                        // moves left by 5.
                        if (W1 + 2 * DeltaX < Width0-40 && H1 + 2 * DeltaY < Height0-40)
                        {
                            W1 += 2 * DeltaX;
                            H1 += 2 * DeltaY;
                            Xposition2 -= DeltaX;
                            Yposition2 -= DeltaY;
                        }
                        count++;
                        // One point per RewardTime*sampleRate/80 on-target passes. With RewardTime
                        // 2 and sampleRate 400 that is 10 passes of 80 ms, about 0.8 s.
                        if (count % Math.Max(1, (int)(RewardTime * eBridgeDAQ.eBridgeProperties.sampleRate / 80)) == 0) ScoreCounter++;
                        
                    }
                    else
                    {
                        count = 0;
                        // Shrinking keeps the player above a quarter of Width0 and Height0.
                        if (W1 - 2 * DeltaX > Width0/4 && H1 - 2 * DeltaY > Height0/4)
                        {
                            W1 -= 2 * DeltaX;
                            H1 -= 2 * DeltaY;
                            Xposition2 += DeltaX;
                            Yposition2 += DeltaY;
                        }
                    }
                    // This pause on every pass raises PlayStateChange, which makes ResizeVideo
                    // apply W1, H1 and the position and then play again.
                    if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Ctlcontrols.pause();
                    if (Help_Variable != ScoreCounter)
                    {
                        WriteScore(Width0);
                    }
                    System.Threading.Thread.Sleep(80);
                    Help_Variable = ScoreCounter;
                }
                axWindowsMediaPlayer1.PlayStateChange -= this.ResizeVideo;
            }
            else
            {
                while ((eBridgeDAQ.DaqIsClosed == 0) && (!ThreadAbort))
                {
                    if (PanelOut[0] == 1)
                    {
                        count++;
                        // With divisor 100 and 100 ms passes, RewardTime 2 and sampleRate 500 give
                        // one point every 10 on-target passes, about 1 s.
                        if (count % Math.Max(1, (int)(RewardTime * eBridgeDAQ.eBridgeProperties.sampleRate / 100)) == 0) ScoreCounter++;
                        if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Ctlcontrols.play();
                    }
                    else
                    {
                        count = 0;
                        if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Ctlcontrols.pause();

                    }
                    if (Help_Variable != ScoreCounter)
                    {
                        if (CheerUpSound != null && ScoreCounter > 0 && ScoreCounter % 10 == 0)
                        {
                            CheerUpSound.Play();
                        }
                        WriteScore(Width0);
                    }
                    System.Threading.Thread.Sleep(100);
                    Help_Variable = ScoreCounter;
                }

            }
           
            if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Ctlcontrols.pause();
        }
        /// <summary>
        /// Works like MovieAction0, but in MOVIE mode the player keeps its size and the margin
        /// boxes thin or thicken around it, hiding more of the picture when off target.
        /// </summary>
        public void MovieAction()
        {
            int Help_Variable = 0;
            ScoreCounter = 0; int count = 0;
            ScoreGraph.DrawImage(Anim1, 0, 0);
            ScorePicBox.Invalidate();
            WriteScore(Width0);
            if (File.Exists(Basic.working_path + "\\tada.Wav")) CheerUpSound = new System.Media.SoundPlayer(Basic.working_path + "\\tada.Wav");
            if (MovieActionMode == "MOVIE")
            {
                if (!axWindowsMediaPlayer1.IsDisposed)
                {
                    axWindowsMediaPlayer1.Ctlcontrols.play();
                }
                while ((eBridgeDAQ.DaqIsClosed == 0) && (!ThreadAbort))
                {

                    if (PanelOut[0] == 1)
                    {

                        // Thickness shrinks only while it stays above zero. With DeltaX 5, values
                        // run 131, 121 … 11, 1, then stop at 1.
                        if (HTickness - 2* DeltaX > 0)
                        {
                            HTickness -= 2* DeltaX;
                        }
                        if (VTickness - 2 * DeltaY > 0)
                        {
                            VTickness -= 2 * DeltaY;
                        }
                        count++;
                        if (count % Math.Max(1, (int)(RewardTime * eBridgeDAQ.eBridgeProperties.sampleRate / 80)) == 0)
                        {
                            ScoreCounter++;
                        }
                    }
                    else
                    {
                        count = 0;
                        // Off target, the two side margins together stay under 70% of Width0. With
                        // Width0 400 and DeltaX 5 growth stops once HTickness reaches 131, since
                        // 262+20 is not under 280.
                        if (2 * HTickness + 4 * DeltaX < 0.7 * Width0)
                        { HTickness += 2 * DeltaX; }
                        if (2 * VTickness + 4 * DeltaY < 0.7 * Height0)
                        { VTickness += 2 * DeltaY; }
                    }
                    // Rebuilt on every pass so the boxes follow the new thicknesses; the layout is
                    // the same as in AdaptMovieSize_Location(int).
                    AdressArray = new int[] { 0, 0, Width0, VTickness, Width0 - HTickness, 0, HTickness, Height0, 0, Height0 - VTickness, Width0, VTickness, 0, 0, HTickness, Height0 };
                    for (int i = 0; i < MarginPicBox.Length; i++)
                    {
                        MarginPicBox[i].Location = new System.Drawing.Point((int)Xposition2 + AdressArray[4 * i], (int)Yposition2 + AdressArray[4 * i + 1]);
                        MarginPicBox[i].Size = new System.Drawing.Size(AdressArray[4 * i + 2], AdressArray[4 * i + 3]);
                    }
                    if (Help_Variable != ScoreCounter)
                    {
                        WriteScore(Width0);
                    }
                    System.Threading.Thread.Sleep(80);
                    Help_Variable = ScoreCounter;
                }
            }
            else
            {
                while ((eBridgeDAQ.DaqIsClosed == 0) && (!ThreadAbort))
                {


                    if (PanelOut[0] == 1)
                    {
                        count++;
                        if (count % Math.Max(1, (int)(RewardTime * eBridgeDAQ.eBridgeProperties.sampleRate / 100)) == 0) ScoreCounter++;
                        if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Ctlcontrols.play();
                    }
                    else
                    {
                        count = 0;
                        if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Ctlcontrols.pause();

                    }
                    if (Help_Variable != ScoreCounter)
                    {
                        if (CheerUpSound != null && ScoreCounter > 0 && ScoreCounter % 10 == 0)
                        {
                            CheerUpSound.Play();
                        }
                        WriteScore(Width0);
                    }
                    System.Threading.Thread.Sleep(100);
                    Help_Variable = ScoreCounter;
                }

            }

            if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Ctlcontrols.pause();

        }
        /// <summary>
        /// Fires on every play-state change but acts only on a pause. It applies the size and
        /// position that MovieAction0 computed and resumes play. The player is also left disabled.
        /// </summary>
        private void ResizeVideo(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPaused)
            {
                axWindowsMediaPlayer1.Enabled = false;
                (axWindowsMediaPlayer1).Size = new System.Drawing.Size((int)W1, (int)H1);
                axWindowsMediaPlayer1.Location = new System.Drawing.Point((int)Xposition2, (int)Yposition2);
                axWindowsMediaPlayer1.Ctlcontrols.play();
            }
        }
        /// <summary>
        /// Runs on its own thread. Exceptions are swallowed, so a player that is already gone ends
        /// the thread quietly.
        /// </summary>
        private void LoadStop()
        {
            Thread.Sleep(1500);
            try
            {
                String Help = axWindowsMediaPlayer1.playState.ToString();
                axWindowsMediaPlayer1.Ctlcontrols.pause();
                Help = axWindowsMediaPlayer1.playState.ToString();
            }
            catch (Exception)
            {
                
            }

        }

    }

}
