/*
 * Drives a serial-connected toy through eBridgeDAQ.ToySBDAQ. The constructor hands the caller a
 * fixed song list and sets the direction flag. FindFileFolder turns a chosen song into a folder
 * code. ToyAction sends that code as a "#File=" command, picks a level cap by ToyVersion, then
 * every 200 ms sends a "#Value=" frame whose layout depends on the version. Remove ends that loop
 * and closes the port.
 */
using System;

using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Xml.XPath;
using AxWMPLib;
using Microsoft.Win32;
using eBridge;
using File = System.IO.File;
using System.Media;
using System.Net.Sockets;
using System.IO.Ports;




namespace calbeRel
{
	/// <summary>
	/// Summary description for Toys.
	/// </summary>
	public class Toys : SB_Media
	{
        public bool ThreadAbort = false;
		private SoundPlayer CheerUpSound;
		public string ToysNames="";
		public string ToyMusicNames = "song1,song2,song3,song4,song5,song6";
		public string FolderFiles = "1.01,1.02,1.03,1.04,1.05,1.06";
        public string SelectedMusicName = "";
        public string SelectedFolderFile = "";
		private int Width0;
		private int Height0;
		private int Xposition0;
		private int Yposition0;
		public int DirectionInt = 1;
		private Form form1;
		public Toys(Form form,Image Anim0, ref int Xposition, ref int Yposition, int Width, int Height, ref string GameFiles
			, int ScoreHeight0, PictureBox ScorePicBox0,double RewardTime0,string Direction0)
		{
			Anim1 = Anim0;
			ScorePicBox = ScorePicBox0;
			RewardTime=RewardTime0;
			form1=form;
			for (int i = 0; i < PanelOut.Length; i++) PanelOut[i] = -1;


			Width0 = Width;
			Height0 = Height;
			Xposition0 = Xposition;

			Width0 = Width;
			// The caller's GameFiles is replaced with the fixed song list.
			GameFiles = ToyMusicNames;
			// Only "Front" gives 1; any other value gives 0. DirectionInt is sent only in 2018D
			// frames.
			if (Direction0 == "Front") DirectionInt = 1;
			else DirectionInt = 0;
			 
			ScoreBmp = new Bitmap(Width0, Height);
			ScoreGraph = Graphics.FromImage(ScoreBmp);
		}

        /// <summary>
        /// Maps a song name to its folder code by position, e.g. "song3" gives "1.03", stored as
        /// "1,03". Without a match SelectedFolderFile keeps its previous value; with duplicate
        /// names the last match wins.
        /// </summary>
        public void FindFileFolder(string FileName)
        {
            SelectedMusicName = FileName;
            string[] Music = ToyMusicNames.Split(new char[] { ',' });
            string[] Folder = FolderFiles.Split(new char[] { ',' });
            for (int i = 0; i < Music.Length; i++)
            {
                if (SelectedMusicName == Music[i])
                {
                    SelectedFolderFile = Folder[i].Replace('.', ',');
                }
            }
        }

		public void Stop()
		{
		}
		public void Remove()
		{
			if (BioFeedback.RunningPlay)
			{
				ThreadAbort = true;
				System.Threading.Thread.Sleep(500);
				// The port is closed only when a session was running.
				eBridgeDAQ.ToySBDAQ.Close();
			}
		}


		public void ToyAction()
		{
            if (File.Exists(eBridge.Basic.working_path + @"\tada.Wav")) CheerUpSound = new SoundPlayer(eBridge.Basic.working_path + @"\tada.Wav");
            int previousstate = 0;
            int CounterTime = 0;
            ScoreCounter = 0;
            double Volume = 0;
			int record = 0;


            // The file command is sent before the version check, so it also goes out for an
            // unsupported version.
            eBridgeDAQ.ToySBDAQ.WriteToPort("#File=" + SelectedFolderFile + ",*");// this is for file sellecting
			System.Threading.Thread.Sleep(100);
			// MAX caps the level: 10 for 2018C, 50 for 2018A in 3StepControler mode, and the sum
			// of the channel ranges for 2018B and 2018D, e.g. ranges 20 and 30 give 50. Any other
			// case stays 0, so the level never rises.
			int MAX = 0;
			if (SBDAQ.ToyProperties1.ToyVersion == "2018C")
			{
				MAX = 10;
			}
			else if (SBDAQ.ToyProperties1.ToyVersion == "2018A" && SBDAQ.ToyProperties1.ToyMode == "3StepControler")
			{
				MAX = 50;
			}
			else if (SBDAQ.ToyProperties1.ToyVersion == "2018B" || SBDAQ.ToyProperties1.ToyVersion == "2018D")
			{
				MAX = 0;
				for (int i = 0; i < SBDAQ.ToyProperties1.ChannelNumbers; i++)
				{
					MAX += SBDAQ.ToyProperties1.ChannelRange[i];
				}
			}
			

			if (SBDAQ.ToyProperties1.ToyVersion == "2018A" ||
				SBDAQ.ToyProperties1.ToyVersion == "2018B" ||
				SBDAQ.ToyProperties1.ToyVersion == "2018C" ||
                SBDAQ.ToyProperties1.ToyVersion == "2018D")
				{
			while (eBridgeDAQ.DaqIsClosed == 0 && !ThreadAbort)
			{

                if (previousstate != ScoreCounter)
                {
                    // The cheer sound plays on every tenth score point, and only on the pass after
                    // the count changes.
                    if (ScoreCounter > 0 && ScoreCounter % 10 == 0)
                        if (CheerUpSound != null) CheerUpSound.Play();
                }
                previousstate = ScoreCounter;

				if (PanelOut[0] == 1)
				{
					record++;
					// The score rises once per RewardTime * sampleRate / 200 passes while the
					// state is held; for example RewardTime 2 and sampleRate 500 give 5 passes. A
					// product below 200 is held at one pass.
					if (record % Math.Max(1, (int)(RewardTime * eBridgeDAQ.eBridgeProperties.sampleRate / 200)) == 0)
					{
						ScoreCounter++;
					}
					// The level climbs by 1 per pass up to MAX but drops straight to 0 when the
					// state is lost.
					if (Volume < MAX)
						Volume += 1;
				}
				else
				{
					record = 0;
					if (Volume > 0)
					{
						Volume = 0;
					}
				}

				if (Volume <= MAX)
				{
					if (SBDAQ.ToyProperties1.ToyVersion == "2018A")
					{
						// Level 7 gives "#Value=07,00,00,*\r".
						eBridgeDAQ.ToySBDAQ.WriteToPort("#Value=" + CorrectFormat(Volume) + ",00,00,*\r");
					}
					else if (SBDAQ.ToyProperties1.ToyVersion ==  "2018B")
					{
						string temp = "#Value=";
						for (int j = 0; j < 4; j++)
						{
							// Four copies, each followed by a comma: level 12 gives
							// "#Value=12,12,12,12,*\r".
							temp = temp + CorrectFormat(Volume) ;
							temp = temp + ","; 
						}
						eBridgeDAQ.ToySBDAQ.WriteToPort(temp + "*\r");
					}
					else if (SBDAQ.ToyProperties1.ToyVersion == "2018D")
					{
						string temp = "#Value=";
						for (int j = 0; j < SBDAQ.ToyProperties1.ChannelNumbers; j++)
						{
							temp = temp + CorrectFormat(Volume);

							temp = temp + ",";
						}
						// Direction follows the per-channel values: three channels at level 5 with
						// direction 1 give "#Value=05,05,05,1,*\r".
						temp = temp + Convert.ToString(DirectionInt) + ",";

						eBridgeDAQ.ToySBDAQ.WriteToPort(temp + "*\r");
					}
					else if (SBDAQ.ToyProperties1.ToyVersion ==  "2018C")
					{
						string temp = "#Value=";
						for (int j = 0; j < SBDAQ.ToyProperties1.ChannelNumbers; j++)
						{
							// Commas go only between values, so two channels at level 5 give
							// "#Value=05,05*\r".
							if (j != 0) temp += ",";
							
							temp += CorrectFormat(Volume);

						}
						temp += "*\r";
						eBridgeDAQ.ToySBDAQ.WriteToPort(temp);
					}

					WriteScore(Width0,Convert.ToString(ScoreCounter) + "  :  " + Convert.ToString(Volume));
					// Two 100 ms sleeps make one pass about 200 ms, so the 5-pass score example
					// above adds a point about once a second.
					System.Threading.Thread.Sleep(100);
					System.Threading.Thread.Sleep(100);
				}
			}
			}
            else
            {
                System.Windows.Forms.MessageBox.Show("Your version is not compatible");
            }
		}
		/// <summary>
		/// Pads values below 10 with one leading zero: 7 gives "07", 12 gives "12". The level moves
		/// only in whole steps from 0, so no decimal part appears.
		/// </summary>
		public string CorrectFormat(double Index)
		{
			string MotorStr = "";
			if (Index < 10) MotorStr += "0";
			MotorStr += Convert.ToString(Index);
			return MotorStr;
		}
	}

}
