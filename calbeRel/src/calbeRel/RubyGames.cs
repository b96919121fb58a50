/*
 * Lists the subfolders of ProtocolPath\RubyGame as game choices, launches an executable from a
 * chosen folder, and relays the feedback state to SocketServerLogic. FlashAction starts
 * StartListening on a second thread. It then copies each set PanelOut entry into
 * SocketServerLogic.Input as "1" or "0" until the DAQ closes or ThreadAbort is set. Remove ends
 * that loop and asks the launched process to close.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using eBridge;
using File = System.IO.File;
using System.Diagnostics;
using System.Threading;
using System.Net.Sockets;
using SocketServerApp;
using System.Xml.XPath;

namespace calbeRel
{
	/// <summary>
	/// Summary description for RubyGames.
	/// </summary>
	public class RubyGames : SB_Media
	{
		public bool ThreadAbort = false;
		private Process RubyProcess;
		private int Width0;
		private int Height0;
		private int Xposition0;
		private int Yposition0;
		private Form form1;


		public RubyGames(Form form,Image Anim0, ref int Xposition, ref int Yposition, int Width, int Height, ref string FileNames
			, int ScoreHeight0, PictureBox ScorePicBox0,double RewardTime0)
		{
			Anim1 = Anim0;
			ScorePicBox = ScorePicBox0;
			RewardTime=RewardTime0;
			form1=form;
			// -1 marks a panel with no output yet; FlashAction skips such entries and leaves Input
			// unchanged.
			for (int i = 0; i < PanelOut.Length; i++) PanelOut[i] = -1;


			Width0 = Width;
			Height0 = Height;
			Xposition0 = Xposition;
			Yposition0 = Yposition;
			if (SB_Media.FullScreenMode == "ON")
			{
				FullScreenScorePicBox = new PictureBox();
				form1.Controls.Add(FullScreenScorePicBox);
				FullScreenScorePicBox.Location = new Point(Xposition, Yposition);
				FullScreenScorePicBox.Size = new Size(Width, Height0);
				FullScreenScorePicBox.BackColor =Color.Black;
				FullScreenScorePicBox.BringToFront();
			}

			ScoreBmp = new Bitmap(Width, Height0);
			ScoreGraph = Graphics.FromImage(ScoreBmp);
			if (Directory.Exists(BioFeedback.ProtocolPath + @"\RubyGame\"))
			{
				string[] files = Directory.GetDirectories(BioFeedback.ProtocolPath + @"\RubyGame\");
				for (int ijk = 0; ijk < files.Length; ijk++)
				{
						
					// Keeps only the folder name after the last backslash; names are joined with
					// commas onto whatever FileNames already holds, e.g. folders Alpha and Beta
					// with an empty FileNames give "Alpha,Beta".
					string[] tempstr1 = files[ijk].Split(new char[] { '\\' });
					FileNames = FileNames + tempstr1[tempstr1.Length - 1];
					if (ijk != files.Length - 1) FileNames = FileNames + ",";
				}
			}
		}
		public void LoadFile(string FolderName)
		{
			string fils = "";
			if (Directory.Exists(Path.Combine(BioFeedback.ProtocolPath, Path.Combine("RubyGame",  FolderName))))
			{
				string[] file = Directory.GetFiles(Path.Combine(BioFeedback.ProtocolPath, Path.Combine("RubyGame",FolderName)));
				for (int iter = 0; iter < file.Length; iter++)
				{
					// The first path containing ".exe" in GetFiles order is taken; if none
					// matches, no process is started.
					if (file[iter].Contains(".exe"))
					{
						fils = file[iter];
						break;
					}
				}
				if (File.Exists(fils))
				{
					RubyProcess = new Process();
					RubyProcess.StartInfo.FileName = fils;
					RubyProcess.Start();
				}
			}
		}
		public void Stop()
		{
		}
		public void Visiblity(bool state)
		{
		}
		public void Remove()
		{
			if (BioFeedback.RunningPlay)
			{
				ThreadAbort = true;
				// Gives the FlashAction loop time to see ThreadAbort before the process is closed.
				System.Threading.Thread.Sleep(500);
			}
			try
			{
				// If LoadFile never started a process the field is null, and the exception is
				// swallowed.
				RubyProcess.CloseMainWindow();
			}
			catch { }
		}
		public void FlashAction()
		{
			Thread Listenerreadthread = new Thread(new ThreadStart(Listenerthread));
			Listenerreadthread.Start();
		    while (eBridgeDAQ.DaqIsClosed == 0 && !ThreadAbort)
			{
				if (BioFeedback.RunningPlay)
                {
					// The 200 ms sleep runs for every index, so one pass over the three entries
					// takes 600 ms; each set entry overwrites Input in turn.
					for (int i = 0; i < 3; i++)
					{
						if (PanelOut[i] != -1)
						{
							if (PanelOut[i] == 1)
							{
								SocketServerLogic.Input = "1";

							}
							else
							{
								SocketServerLogic.Input = "0";
							}
                        }
						System.Threading.Thread.Sleep(200);
					}
				}
			}
			SocketServerLogic.Input = "0";
		}

		public void Listenerthread()
		{
			SocketServerLogic.StartListening();

			System.Threading.Thread.Sleep(200);
		}

	}
}
