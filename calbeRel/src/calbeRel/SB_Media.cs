/*
 * Holds score display state for media panels: WriteScore blackens ScoreBmp, draws text near its
 * horizontal middle and pushes it to one or both picture boxes. Nothing in this class assigns
 * ScoreGraph, ScoreBmp or the boxes, and any exception in WriteScore is swallowed.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using eBridge;

namespace calbeRel {
	public class SB_Media {
		public int[] PanelOut=new int[4];
		public static string FullScreenMode="OFF";
		protected Bitmap ScoreBmp;
		protected Image  Anim1;
		protected Graphics ScoreGraph;
		public int ScoreCounter=0;
		public double RewardTime=1;
		public double Amplitude=0.0;

		protected PictureBox ScorePicBox;
		protected PictureBox FullScreenScorePicBox;

		public SB_Media() {
		}
		/// <summary>
		/// In full-screen mode it draws ScoreCounter at 22 pt and ignores Message; otherwise it
		/// draws Message at 12 pt in ScorePicBox only.
		/// </summary>
		public void WriteScore(int Width0,string Message) {
			try {
				ScoreGraph.Clear(Color.Black);
				if(FullScreenMode=="ON"&&FullScreenScorePicBox!=null) {
					ScoreGraph.DrawString(Convert.ToString(ScoreCounter),new Font("Microsoft Sans Serif",22),new SolidBrush(Color.White),0.5f*Width0-15,2);
					SBPanel.ShowImage(FullScreenScorePicBox, ScoreBmp);
				} else {
					ScoreGraph.DrawString(Message,new Font("Microsoft Sans Serif",12),new SolidBrush(Color.White),0.5f*Width0-10,2);
					SBPanel.ShowImage(ScorePicBox, ScoreBmp);
				}
			} catch {
			}
		}
		/// <summary>
		/// With Width0 200 the text starts at x 90; ScorePicBox is always updated, and the
		/// full-screen box is also updated when the mode is ON.
		/// </summary>
		public void WriteScore(int Width0) {
			try {
				ScoreGraph.Clear(Color.Black);
				ScoreGraph.DrawString(Convert.ToString(ScoreCounter),new Font("Microsoft Sans Serif",12),new SolidBrush(Color.White),0.5f*Width0-10,2);
				if(FullScreenMode=="ON"&&FullScreenScorePicBox!=null) {
					SBPanel.ShowImage(FullScreenScorePicBox, ScoreBmp);
				}
				SBPanel.ShowImage(ScorePicBox, ScoreBmp);
			} catch {
			}
		}
	}
}
