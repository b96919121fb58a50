/*
 * Plays a looping music track in an embedded Windows Media Player control and uses its volume as
 * feedback. While PanelOut[0] reads 1 the volume rises, otherwise it falls, and sustained in-zone
 * time is turned into a score. The constructor creates, places and stops the player, and LoadFile
 * points it at a track under the protocol's Music folder. MovieAction runs a blocking loop that
 * polls every 100 ms, so it belongs on a worker thread. Remove ends that loop by setting
 * ThreadAbort and waiting before it detaches the control from the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.NetworkInformation;
using System.IO;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using System.Threading;
using System.Media;
using eBridge;
using calbeRel;

namespace calbeRel
{
    public class Music:SB_Media
    {
        Thread LoadStopThread;
        public AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        double[] DeltaX = new double[4];
        int Width0, Height0;
        double Xposition0 = 0, Yposition0 = 0;
        public String MovieActionMode = "VIDEO";
        /// <summary>
        /// MovieAction checks this once per 100 ms tick, so setting it true ends that loop within
        /// roughly one tick.
        /// </summary>
        public bool ThreadAbort = false;
        System.Media.SoundPlayer CheerUpSound;
        private System.Windows.Forms.Form form1;
            public Music(System.Windows.Forms.Form form, Image Anim0, int Xposition1, int Yposition1,
                         int Width1, int Height1, ref string FileNames, string Mode, int ScoreHeight0, System.Windows.Forms.PictureBox ScorePicBox0,double RewardTime0)
        {

            form1 = form;
            Anim1 = Anim0;
            ScorePicBox = ScorePicBox0;
            RewardTime = RewardTime0;
            MovieActionMode = Mode;
            Width0 = Width1; Height0 = Height1;
            Xposition0 = Xposition1; Yposition0 = Yposition1;
            ScoreBmp = new System.Drawing.Bitmap(Width0, Height0);
            ScoreGraph = Graphics.FromImage(ScoreBmp);
            
            // 
            // axWindowsMediaPlayer1
            // 
            axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            form1.Controls.Add(axWindowsMediaPlayer1);
            axWindowsMediaPlayer1.uiMode = "none";
            // Loop mode lets a track restart by itself, and MovieAction also restarts the player
            // whenever it reports the stopped state.
            axWindowsMediaPlayer1.settings.setMode("loop", true);
            axWindowsMediaPlayer1.Enabled = true;
            axWindowsMediaPlayer1.BringToFront();
            axWindowsMediaPlayer1.enableContextMenu = false;
            // The player sits 20 pixels below the requested Y position, while X is used unchanged.
            axWindowsMediaPlayer1.Location = new System.Drawing.Point((int)Xposition0, (int)Yposition0 + 20);
            axWindowsMediaPlayer1.Size = new System.Drawing.Size(Width0, Height0);
            // The player starts out stopped; playback begins only through LoadFile during a
            // running session or through MovieAction.
            if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Ctlcontrols.stop();
        }
        // For loading the new stimuli set file for Music Action type
        public void LoadFile(string FileName)
        {
            
            if (!axWindowsMediaPlayer1.IsDisposed)
            {
                // The track is read from the Music subfolder of the protocol path, so FileName
                // a.mp3 resolves to ProtocolPath\Music\a.mp3.
                axWindowsMediaPlayer1.URL = BioFeedback.ProtocolPath + "\\Music\\" + FileName;
                if (LoadStopThread != null) LoadStopThread.Abort();
                if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Ctlcontrols.stop();
                // The stop right after the URL change keeps the new track idle; it is played only
                // when BioFeedback.RunningPlay shows a session is active.
                if (BioFeedback.RunningPlay) axWindowsMediaPlayer1.Ctlcontrols.play();
            }
        }
        public void Stop()
        {
            if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Ctlcontrols.stop();
        }
        public void Visiblity(bool state)
        {
            if (!axWindowsMediaPlayer1.IsDisposed) this.axWindowsMediaPlayer1.Visible = state;
            if (ScorePicBox != null) ScorePicBox.Visible = state;
        }
        public void Remove()
        {
            if (BioFeedback.RunningPlay)
            {
                ThreadAbort = true;
                // The 500 ms pause gives MovieAction, which sleeps 100 ms between checks, time to
                // see ThreadAbort and stop the player before the control is removed below.
                System.Threading.Thread.Sleep(500);
            }
            if (LoadStopThread != null) LoadStopThread.Abort();
            if (!axWindowsMediaPlayer1.IsDisposed)
            {
                axWindowsMediaPlayer1.Ctlcontrols.stop();
                this.form1.Controls.Remove(this.axWindowsMediaPlayer1);
            }
        }

        public void MovieAction()
        {
            int PrevScore = 0;
            // Unlike Visiblity, this dereferences ScorePicBox without a null check, so a score
            // picture box must have been supplied.
            ScorePicBox.Invalidate();
            if (System.IO.File.Exists(Basic.working_path +"\\tada.Wav")) CheerUpSound = new SoundPlayer(Basic.working_path +"\\tada.Wav");
            ScoreCounter = 0;
            int PanelCounter = 0;
            // K is the volume as a double and moves by DeltaX0 = 0.5 per tick, so rising from 1 to
            // the cap of 30 takes 58 in-zone ticks, about 5.8 seconds.
            DeltaX[0] = 0.5;
            double DeltaX0 = DeltaX[0];
            double K = 1;
            if (!axWindowsMediaPlayer1.IsDisposed)
            {
                axWindowsMediaPlayer1.Ctlcontrols.pause();
                axWindowsMediaPlayer1.Ctlcontrols.play();
            }
            while ((eBridgeDAQ.DaqIsClosed == 0) && (ThreadAbort == false))
            {
                if (PanelOut[0] == 1)
                {
                    if (K + DeltaX0 <= 30)
                    {
                        K = K + DeltaX0;
                    }
                    PanelCounter  += 1;
                    // Each tick is 100 ms, so the divisor is RewardTime times sampleRate over 100
                    // ticks. For example, RewardTime 2 at sampleRate 500 gives 10, so one point is
                    // scored per 10 consecutive in-zone ticks. If the product is below 100 the
                    // divisor is held at 1, so every in-zone tick scores.
                    if (PanelCounter % Math.Max(1, (int)(RewardTime * eBridgeDAQ.eBridgeProperties.sampleRate / 100)) == 0) ScoreCounter += 1;
                }
                else
                {
                    PanelCounter = 0;
                    // Leaving the zone resets the consecutive-tick count, and K falls only while
                    // it stays above zero, so from 1 it goes to 0.5 and stays there, which the int
                    // cast turns into volume 0.
                    if (K - DeltaX0 > 0) K = K - DeltaX0;
                }
                // When the player has stopped it is restarted, and the volume update waits for the
                // next tick.
                if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsStopped)
                {
                    axWindowsMediaPlayer1.Ctlcontrols.play();
                }
                else
                {
                    axWindowsMediaPlayer1.settings.volume = (int)K;
                }
                // The score image is redrawn only on ticks where ScoreCounter changed.
                if (!(PrevScore == ScoreCounter))
                {
                    WriteScore(Width0);
                }
                PrevScore = ScoreCounter;

                System.Threading.Thread.Sleep(100);
            }
            if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Ctlcontrols.stop();

        }
        private void LoadStop()
        {
        }
    }
}
