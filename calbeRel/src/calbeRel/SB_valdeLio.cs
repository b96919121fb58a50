/*
 * Plays a looping media file in an embedded Windows Media Player control and, while MovieAction
 * runs, mirrors the feedback state to a crib over TCP. LoadFile points the player at a file under
 * ProtocolPath\Music and starts it only when a session is running. MovieAction loops every 100 ms
 * until the DAQ closes or ThreadAbort is set. Each pass sends "1" or "0" from PanelOut[0], fades
 * the volume, counts score while the state holds and redraws it on change. Remove ends that loop,
 * then stops the player and takes it off the form.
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
	/// Summary description for SB_valdeLio.
	/// </summary>
	public class SB_valdeLio : SB_Media
	{
		public string MovieActionMode = "VIDEO";
		public bool ThreadAbort = false;
		/// <summary>The crib's address, which gets the 1/0 on port 8080: the app setting "ValdeLioCribAddress".</summary>
		public static string CribAddress = System.Configuration.ConfigurationManager.AppSettings["ValdeLioCribAddress"];
		private Thread LoadStopThread;
		public AxWindowsMediaPlayer axWindowsMediaPlayer1;
		private int Width0;
		private int Height0;
		private double Xposition0;
		private double Yposition0;
		private double[] DeltaX = new double[4];
		private SoundPlayer CheerUpSound;
		private Form form1;
		public SB_valdeLio(Form form, Image Anim0, int Xposition1, int Yposition1, int Width1, int Height1, ref string FileNames
			, string Mode, int ScoreHeight0, PictureBox ScorePicBox0, double RewardTime0)
		{
			form1 = form;
			Anim1 = Anim0;
			ScorePicBox = ScorePicBox0;
			RewardTime = RewardTime0;
			MovieActionMode = Mode;
			Width0 = Width1;
			Height0 = Height1;
			Xposition0 = Xposition1;
			Yposition0 = Yposition1;
			ScoreBmp = new Bitmap(Width0, Height0);
			ScoreGraph = Graphics.FromImage(ScoreBmp);
			axWindowsMediaPlayer1 = new AxWindowsMediaPlayer();
			// The player is added to the caller's form and sits 20 px below the given Y position;
			// loop mode restarts the file when it ends.
			form1.Controls.Add(axWindowsMediaPlayer1);
			axWindowsMediaPlayer1.uiMode = "none";
			axWindowsMediaPlayer1.settings.setMode("loop", true);
			axWindowsMediaPlayer1.Enabled = true;
			axWindowsMediaPlayer1.BringToFront();
			axWindowsMediaPlayer1.enableContextMenu = false;

			axWindowsMediaPlayer1.Location = new Point((int)Xposition0, (int)Yposition0 + 20);
			axWindowsMediaPlayer1.Size = new Size(Width0, Height0);

			if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Ctlcontrols.stop();
		}
		public void LoadFile(string FileName)
		{
			if (!axWindowsMediaPlayer1.IsDisposed)
			{
				axWindowsMediaPlayer1.URL = BioFeedback.ProtocolPath + @"\Music\" + FileName;

				if (LoadStopThread != null)
					LoadStopThread.Abort();
				// Stopping after the URL is set means playback starts only through the play call
				// below when a session is running, or later through MovieAction.
				if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Ctlcontrols.stop();
				if (BioFeedback.RunningPlay)//starting in train or calibrate
					axWindowsMediaPlayer1.Ctlcontrols.play();
			}
		}
		public void Stop()
		{
			if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Ctlcontrols.stop();
		}
		public void Visiblity(bool state)
		{
			if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Visible = state;
			if (ScorePicBox != null) ScorePicBox.Visible = state;			
		}
		public void Remove()
		{
			if (BioFeedback.RunningPlay)
			{
				ThreadAbort = true;
				// Gives MovieAction time to see ThreadAbort and leave its loop before the player
				// is removed.
				System.Threading.Thread.Sleep(500);
			}
			if (LoadStopThread != null)
				LoadStopThread.Abort();
			if (!axWindowsMediaPlayer1.IsDisposed)
			{
				axWindowsMediaPlayer1.Ctlcontrols.stop();
				form1.Controls.Remove(axWindowsMediaPlayer1);
			}
		}
		public void MovieAction()
		{
			string cg;
			int previousstate;
			previousstate = 0;
			ScorePicBox.Invalidate();
			if (File.Exists(Basic.working_path + @"\tada.Wav")) CheerUpSound = new SoundPlayer(Basic.working_path + @"\tada.Wav");
			ScoreCounter = 0;
			int CounterTime = 0; //for movie on state
			double Volume = 1; // for volume control
			DeltaX[0] = 0.5;


			if (!axWindowsMediaPlayer1.IsDisposed)
			{
				// Pause followed by play makes sure the player is running when the loop starts.
				axWindowsMediaPlayer1.Ctlcontrols.pause();
				axWindowsMediaPlayer1.Ctlcontrols.play();
			}

			while (eBridgeDAQ.DaqIsClosed == 0 && !ThreadAbort) //while trainning or calibrate
			{
				#region No Metal Inside
				if (PanelOut[0] == 1)
				{

					#region Send to Crib
					// Each pass opens a new connection to port 8080, writes one ASCII byte and
					// closes it; any exception, such as no listener at CribAddress, is swallowed
					// so the loop keeps running.
					try
					{
						cg = "1";
						TcpClient client = new TcpClient(CribAddress, 8080);
						NetworkStream stream = client.GetStream();
						Byte[] data = System.Text.Encoding.ASCII.GetBytes(cg);
						stream.Write(data, 0, data.Length);

						// Close everything.
						client.Close();
					}
					catch
					{
					}
					#endregion
					
					#region Start Play

					// Volume starts at 1 and rises by 0.5 per pass while the state holds, stopping
					// once another step would pass 30; from 1 that takes 58 passes, about 5.8 s.
					if (Volume + DeltaX[0] <= 30) //set max vol
					{
						Volume = Volume + DeltaX[0];
					}
				
					CounterTime++;
					// The score rises once per RewardTime * sampleRate / 100 loop passes while the
					// state is held; for example RewardTime 2 and sampleRate 500 give 10 passes,
					// about one second at the 100 ms sleep. A product below 100 counts every
					// pass.
					if (CounterTime % Math.Max(1, (int)(RewardTime * eBridgeDAQ.eBridgeProperties.sampleRate / 100)) == 0) ScoreCounter++;
					#endregion
				}
				else
				{
					#region Stop Play
					CounterTime = 0;
					// Volume falls by 0.5 per pass only while it stays above 0, so from 1 it stops
					// at 0.5, which the int cast below turns into 0.
					if (Volume - DeltaX[0] > 0) Volume = Volume - DeltaX[0];

					#endregion

					#region Send to Crib
					try
					{
						cg = "0";
						TcpClient client = new TcpClient(CribAddress, 8080);
						NetworkStream stream = client.GetStream();
						Byte[] data = System.Text.Encoding.ASCII.GetBytes(cg);
						stream.Write(data, 0, data.Length);

						// Close everything.
						client.Close();
					}
					catch
					{
					}
					#endregion
				}
				#endregion

				#region flash
				// A stopped player is restarted instead of getting a new volume; the volume is
				// applied on the next pass.
				if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsStopped)
				{				
					axWindowsMediaPlayer1.Ctlcontrols.play();
				}
				else
				{
					axWindowsMediaPlayer1.settings.volume = (int)Volume;
				}
				// WriteScore runs only when ScoreCounter changed since the previous pass.
				if (previousstate != ScoreCounter)
				{
					WriteScore(Width0);
				}
				previousstate = ScoreCounter;
				System.Threading.Thread.Sleep(100);
				#endregion

			}
			if (!axWindowsMediaPlayer1.IsDisposed) axWindowsMediaPlayer1.Ctlcontrols.stop();
		}
		private void LoadStop()
		{
		}

		


	}
}
