/*
 * Sets up the eTrace Experiment window and keeps its settings in eTraceExperiment.cfg under
 * Basic.working_path. Load creates the shared calbeRel.Program.DataAq around the Scope array and
 * the form's controls, then Load_Scopes builds the signal displays and the stimulus bar and calls
 * LoadSetting to restore file names, events, stimulus currents and bar states. Changing the
 * display count saves, rebuilds and reloads. F1..F5 stamp event comments with the elapsed second
 * into DataAq, and closing saves everything again. DataAq has to exist before the first
 * LoadSetting, because LoadSetting reads its ScopeNumbers and the file-box handlers write into its
 * Protocol[0].
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using File = System.IO.File;
using System.Runtime.CompilerServices;

using eBridge;

namespace Experiment
{
	public class eTraceExperimentForm : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Saved bar states for display slots 0..3. It is resized to four entries on Load and keeps
		/// the states of displays that are not shown, which SaveSetting writes back.
		/// </summary>
		public SavelLoadSetting[] ScopeLoad = new SavelLoadSetting[1];
		public int [][]LoadSettingBar_Param;
		/// <summary>
		/// 0 while Load runs and 1 afterwards. Load_Scopes and LoadSetting use it to build and
		/// restore the stimulus bar only once, and the combo handler uses it to skip saving and
		/// reloading during Load.
		/// </summary>
		public int FirstLoad = 0;
		/// <summary>
		/// Null until Load resizes it. The same array is passed to DataAcquisition, so the displays
		/// built later in its slots are reached through the array DataAq was given.
		/// </summary>
		private SBscope[] Scope;


		public  struct Protocols
		{			
			public int Enable;
			public int BinSize;			
			public double Scale;
			public uint TrialNumbers;
			public uint TrialPeriod;
			public uint RecordingTime;

			public int TimeFrom;
			public int TimeTo;

			public uint [] Stimulator;
			public string StimulationFile;
			public string RecordingFile;	

			public int [][]PSTH;
			
		};
		
		/// <summary>
		/// One display's saved bar states, indexed in the same order as that display's
		/// SettingBarParameters.
		/// </summary>
		public  struct SavelLoadSetting 
		{																
			public Int32 [] StateNumber;		
		};


		public int ProtocolNumber = 0;

		public int GraphsOff = 0;
		/// <summary>
		/// Sizes the per-protocol arrays and the Stimulator loop in Load, and is passed to each
		/// display's constructor.
		/// </summary>
		const int ProtocolNumbers = 1;
		private System.IO.FileStream []TraceFile = new System.IO.FileStream [ProtocolNumbers];
		private System.IO.BinaryWriter []TraceWriter = new System.IO.BinaryWriter [ProtocolNumbers];
		public string SystemMessage = "";
		public string LineString = "\r\n-------------------------------------------------------------- \r\n";
		private System.IO.FileStream[] EventFileStream = new System.IO.FileStream[ProtocolNumbers];
		/// <summary>
		/// Config lines in file order: recording file, protocol file, events, Stim1, Stim2, four
		/// blocks of display bar states, then the stimulus bar states. LoadSetting reads up to 600
		/// lines and SaveSetting writes 300.
		/// </summary>
		private String[] ConfigStr = new String[1000]; 

		private System.Windows.Forms.Button RFNBrowsebutton;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox SFNBox;
		private System.Windows.Forms.SaveFileDialog saveFileDialog2;
		private System.Windows.Forms.OpenFileDialog openFileDialog2;
		public  System.Windows.Forms.TextBox RFNBox;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.NumericUpDown Stim1NumericUpDown;
		private System.Windows.Forms.NumericUpDown Stim2NumericUpDown;
		public System.Windows.Forms.PictureBox StimBarPictureBox;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox Combo_ScopeNumbers;
		private System.Windows.Forms.PictureBox pictureBoxElapsedTime;
		private System.Windows.Forms.Label label1;
		private TextBox Message1;
		private Label label2;
		private TextBox EventtextBox;
		private System.ComponentModel.IContainer components = null;
		public eTraceExperimentForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Opens the save dialog in the folder of the current recording path when that folder
		/// exists.
		/// </summary>
		private void RFNBrowsebutton_Click(object sender, System.EventArgs e)
		{
			int i;
			string Fn;
			string []Fns;
			string DirName = "";

			Fn = RFNBox.Text;
			// Keeps everything up to the last '\\'. "C:\\data\\run1.dat" gives "C:\\data\\", while
			// "0" gives "" and the initial directory is left unchanged.
			Fns = Fn.Split ('\\');
			for (i = 0; i < Fns.Length - 1 ; i ++)
				DirName += Fns [i] + "\\";
			// An empty DirName, from a name with no '\\', fails this check.
			if (Directory.Exists (DirName))			
				saveFileDialog2.InitialDirectory = DirName;

			if (saveFileDialog2.ShowDialog () == DialogResult.OK)
				RFNBox.Text = saveFileDialog2.FileName;
			// Runs even when the dialog is cancelled, storing the current box text.
			calbeRel.Program.DataAq.Protocol [0].RecordingFile = RFNBox.Text;
		}

		private void SFNBrowsebutton_Click(object sender, System.EventArgs e)
		{
			int i;
			string Fn;
			string []Fns;
			string DirName = "";

			Fn = SFNBox.Text;
			Fns = Fn.Split ('\\');
			for (i = 0; i < Fns.Length - 1 ; i ++)
				DirName += Fns [i] + "\\";
			if (Directory.Exists (DirName))			
				openFileDialog2.InitialDirectory = DirName;

			// Unlike the recording browse, this stores nothing in Protocol directly.
			// SFNBox_TextChanged copies the new name into StimulationFile.
			if (openFileDialog2.ShowDialog () == DialogResult.OK)
				SFNBox.Text = openFileDialog2.FileName;
		}

		private void MakePatternButton_Click(object sender, System.EventArgs e)
		{
			calbeRel.ProtocolForm P = new calbeRel.ProtocolForm ();
			P.Show ();
		}

		private void NewExpriment_Load(object sender, System.EventArgs e)
        {
			// Places the bottom controls relative to the form height. The form opens maximized, so
			// this follows the screen size rather than the designer positions.
			groupBox1.Location = new Point (110, Height - 207);
			StimBarPictureBox.Location = new Point (1, Height - 250);
			Stim1NumericUpDown.Location = new Point (343, Height - 250);
			Stim2NumericUpDown.Location = new Point (780, Height - 250);
			pictureBoxElapsedTime.Location = new Point (1, Height - 227);
			pictureBoxElapsedTime.Width = Width - 20;

			if( Basic.working_path == "" )			
				Basic.working_path = Directory.GetCurrentDirectory (); 
			string StatusStr = eBridgeDAQ.Init ();			

			FirstLoad = 0;
			// Slots 0..3 are signal displays and slot 4 is the stimulus bar.
			Array.Resize <SBscope>(ref Scope, 5 );
			Array.Resize <SavelLoadSetting>(ref ScopeLoad, 4 );
			for (int i = 0; i < 4; i++)
            {
				// Each saved block may hold at most 20 bar states.
				Array.Resize<Int32>(ref ScopeLoad[i].StateNumber, 20);
			}
			// Lets F1..F5 reach the form's KeyDown while a text box has focus.
			KeyPreview = true;

			// Created before Load_Scopes, because LoadSetting reads DataAq.ScopeNumbers and
			// setting RFNBox and SFNBox fires handlers that write to DataAq.Protocol[0].
			calbeRel.Program.DataAq = new DataAcquisition (1, Scope, this , Stim1NumericUpDown, Stim2NumericUpDown, EventtextBox, Message1, RFNBox, SFNBox, pictureBoxElapsedTime, 5, Height - 200, null, null, null );
			calbeRel.Program.DataAq.ScopeNumbers = 1;
			Load_Scopes (calbeRel.Program.DataAq.ScopeNumbers);

			for (int i = 0; i < ProtocolNumbers; i++)
            {
				// Each protocol's stimulator table is sized to 1000 entries after DataAq is
				// created.
				Array.Resize < uint> (ref calbeRel.Program.DataAq.Protocol[i].Stimulator, 1000);
			}

			// From here on, Load_Scopes and LoadSetting leave the stimulus bar alone, and combo
			// changes save and reload settings.
			FirstLoad = 1;	

			Message1.Text = Basic.ConfigStatusStr;
        }

		/// <summary>
		/// Builds ScopeNumbers full-width displays stacked from the top, each 22 px below the
		/// previous one's top plus its height. It then restores saved states and loads the seven
		/// bars of each display.
		/// </summary>
		private void Load_Scopes (int ScopeNumbers)
        {				
			int ColTotal = Width - 20;
			int i, GphHight;
			int ScopeCol = ColTotal;
			// Splits the free height between displays with 20 px gaps. For example, height 900
			// with 2 displays gives (900-272-20)/2 = 304, and the second display's top is 326.
			GphHight = (Height - 272 - 20 * (ScopeNumbers -1)) / ScopeNumbers;
			
			ScopeCol = ColTotal;
			for ( i = 0 ; i < ScopeNumbers ; i ++)
				Scope [i] = new SBscope ( this, 7, ProtocolNumbers, ScopeCol, GphHight , 0,(GphHight + 22) * i , i, 10, 50000);
			
			// FirstLoad is 0 only during Load, so the stimulus bar is built and configured once.
			if (FirstLoad == 0)
			{
				StimBarPictureBox.Width = ColTotal;
				Scope[4] = new SBscope(StimBarPictureBox, 6);
			}
			// Runs on every rebuild, so the new displays get the states last saved for their
			// slots.
			LoadSetting();
			for ( i = 0 ; i < ScopeNumbers ; i ++)
            {				
				Scope [i].LoadSettingBar ("Channel:1,0,2 ,1" );
				Scope [i].LoadSettingBar ("Mode:Off,0,One Trace             ,1,Free Run,2" );
				Scope [i].LoadSettingBar ("V/D:1µv         ,0.000001,2µv,0.000002,5µv,0.000005,10µv,0.00001,20µv,0.00002,50µv,0.00005,100µv,0.0001,200µv,0.0002,500µv,0.0005,1mv,0.001,2mv,0.002,5mv,0.005,10mv,0.010,20mv,0.020,50mv,0.050,100mv,0.100,200mv,0.200,500mv,0.500,1v,1", Color.Red );
				Scope[i].LoadSettingBar("T/D:2ms         ,0.002,5ms,0.005,10ms,0.010,20ms,0.020,50ms,0.050,100ms,0.100,200ms,0.200,500ms,0.500,1S,1,2S,2,5S,5,10S,10,1min,60");
				Scope [i].LoadSettingBar ("Invert:Off,1,On,-1" );
				Scope [i].LoadSettingBar ("LF:1Hz         ,1,10Hz,10,100Hz,100,300Hz ,300" );
				Scope [i].LoadSettingBar ("HF:30Hz          ,30,40Hz,40,50Hz,50,100Hz,100,1000Hz,1000,2000Hz,2000,3000Hz,3000,5000Hz,5000" );				
				Scope [i].Setting.SignalColor = Color.FromArgb (0, 255, 0);
			}
			// The stimulus bar in slot 4 gets its six Stim1 and Stim2 bars only on the first load.
			if (FirstLoad == 0)
            {
				Scope[4].LoadSettingBar ("Stim1:Off,0,On,1" );
				Scope[4].LoadSettingBar ("Stim1 Polarity:Normal,0,Invert,1" );
				Scope[4].LoadSettingBar ("Stim1 Current(µA):                  ,1" );
				
				Scope[4].LoadSettingBar ("Stim2:Off,0,On,1" );
				Scope[4].LoadSettingBar ("Stim2 Polarity:Normal,0,Invert,1" );
				Scope[4].LoadSettingBar ("Stim2 Current(µA):,1" );
			}			
		}

		/// <summary>
		/// Fills ConfigStr from the file, or with "0", then reads it in a fixed order with k as the
		/// running line index. Any change to the order must match SaveSetting.
		/// </summary>
		private void LoadSetting ()
		{
			int i, k, l;
			string UserPath = Basic.working_path;
			UserPath += "\\eTraceExperiment.cfg";

			// With no config file, every field starts as "0", so both file boxes show "0" and
			// every state is 0.
			for (i = 0; i < 600; i++)
                ConfigStr[i] = "0";

			if (File.Exists (UserPath))
            {
				using (StreamReader StreamR = File.OpenText(UserPath))
				{
					for (i = 0; i < 600; i ++)
                    {
						// Past the end of a short file ReadLine returns null, which is not turned
						// into "0". Convert.ToInt32 and Convert.ToDecimal give 0 for null.
						ConfigStr[i] = StreamR.ReadLine();
						// Blank lines become "0" so that Convert.ToInt32 and Convert.ToDecimal do
						// not throw on an empty string.
						if (ConfigStr[i] == "")
							ConfigStr[i] = "0";
					}
				}
			}

			k = 0;
			RFNBox.Text = ConfigStr[k];
			k++;
			SFNBox.Text = ConfigStr[k];

			k++;
			// Event lines are stored as " End;" so the multi-line text fits on one config line. A
			// typed " End;" comes back as a line break.
			EventtextBox.Text = ConfigStr[k].Replace (" End;", "\r\n");

			k++;
			// A stored value outside 0..4095 makes the Value setter throw.
			Stim1NumericUpDown.Value = Convert.ToDecimal (ConfigStr[k]);
			k++;
			Stim2NumericUpDown.Value = Convert.ToDecimal(ConfigStr[k]);
			k++;

			// All four blocks are always read, whatever the display count, so the stimulus bar
			// states always start at the same line.
			for (i = 0 ; i < 4 ; i ++)
            {
				
				for (l = 0; l < Scope[0].ParamNumbers1 ; l++)
				{
					// ScopeLoad keeps states for displays not currently shown, so switching from 2
					// displays to 1 and back restores the second display's bars.
					ScopeLoad [i].StateNumber[l] = Convert.ToInt32 (ConfigStr[k]);
					if (i < calbeRel.Program.DataAq.ScopeNumbers)
						Scope[i].SettingBarParameters[l].StateNumber = Convert.ToInt32(ConfigStr[k]);
					k++;
				}
			}

			// Later reloads stop before the stimulus bar block, so a combo change leaves the
			// stimulus bar as the user set it.
			if (FirstLoad == 0)
				for (l = 0; l < Scope[4].ParamNumbers1; l++)
				{
					Scope[4].SettingBarParameters[l].StateNumber = Convert.ToInt32(ConfigStr[k]);
					k++;
				}
		}
		/// <summary>
		/// Writes the same line order that LoadSetting reads. Each block is taken from a live
		/// display when that slot is shown and from ScopeLoad otherwise.
		/// </summary>
		private void SaveSetting()
		{
			string UserPath = Basic.working_path; 
			UserPath += "\\eTraceExperiment.cfg";
			int k, l, i;

			k = 0;
			ConfigStr[k] = RFNBox.Text;
			k++;
			ConfigStr[k] = SFNBox.Text;
			k++;
			// Joins the multi-line event text into one line. LoadSetting reverses this.
			ConfigStr[k] = EventtextBox.Text.Replace ("\r\n", " End;");
			k++;
			ConfigStr[k] = Convert.ToString (Stim1NumericUpDown.Value);
			k++;
			ConfigStr[k] = Convert.ToString (Stim2NumericUpDown.Value);
			k++;
			for (i = 0 ; i < 4 ; i ++)
            {
				if (i < calbeRel.Program.DataAq.ScopeNumbers)
				{
					for (l = 0 ; l < Scope[i].ParamNumbers1 ; l++)
                    {
						ConfigStr[k] = Convert.ToString (Scope[i].SettingBarParameters[l].StateNumber);
						k ++;
					}
				}
                else
                {
					// Hidden displays are written from ScopeLoad using Scope[0]'s count, so every
					// block must have the same length or later lines shift.
					for (l = 0; l < Scope[0].ParamNumbers1; l++)
					{
						ConfigStr[k] = Convert.ToString(ScopeLoad[i].StateNumber[l]);
						k++;
					}
				}
			}
			for (l = 0; l < Scope[4].ParamNumbers1 ; l++)
			{
				ConfigStr[k] = Convert.ToString(Scope[4].SettingBarParameters[l].StateNumber);
				k++;
			}
			// CreateText replaces any existing file.
			using (StreamWriter StreamW = File.CreateText(UserPath))
			{
				// Only the first 300 lines are written, while LoadSetting reads 600. Lines past
				// the end come back null, and Convert turns null into 0.
				for (i = 0 ; i < 300 ; i ++)
					StreamW.WriteLine (ConfigStr[i]);
			}

		}

        private void NewExperiment_FormClosed(object sender, FormClosedEventArgs e)
        {
            
        }

        /// <summary>
        /// Fires on every edit, including the text set by LoadSetting, so Protocol[0].RecordingFile
        /// always matches the box.
        /// </summary>
        private void RFNBox_TextChanged(object sender, EventArgs e)
        {
			calbeRel.Program.DataAq.Protocol[0].RecordingFile = RFNBox.Text;
		}

        private void SFNBox_TextChanged(object sender, EventArgs e)
        {
			calbeRel.Program.DataAq.Protocol[0].StimulationFile = SFNBox.Text;

		}

        /// <summary>
        /// Only F1..F5 act. Key n stores the nth non-blank event line, the elapsed whole second and
        /// status 1 in DataAq's event slot n-1. A second press of the same key overwrites that
        /// slot.
        /// </summary>
        private void NewExperiment_KeyDown(object sender, KeyEventArgs e)
        {
            Keys EventKeyCode = e.KeyCode;
            // Keys names such as "F1" are compared as text below.
            string EventKeyStr = Convert.ToString(EventKeyCode) ;
           
            // Integer division, for example 250000 and 25000 give 10.
            int EventOfSecond = (int)calbeRel.Program.DataAq.TimeElapsed / calbeRel.Program.DataAq.SampleRate;
			// The five appended "e" lines guarantee at least five entries for F1..F5. Blank lines
			// are dropped, so "a\r\n\r\nb" gives F1 "a", F2 "b" and F3 "e".
			string TempEventKey = EventtextBox.Text+"e\r\ne\r\ne\r\ne\r\ne\r\n";
			char[] Delimiters = { '\r', '\n' };
			string[] TempStr = TempEventKey.Split(Delimiters, StringSplitOptions.RemoveEmptyEntries);

			//Text Events

			if (EventKeyStr == "F1")
            {
				calbeRel.Program.DataAq.EventComment[0] = TempStr[0];
				calbeRel.Program.DataAq.EventValue[0] = EventOfSecond;
				calbeRel.Program.DataAq.EventStatus[0] = 1;
			}
            else if (EventKeyStr == "F2")
            {
				calbeRel.Program.DataAq.EventComment[1] = TempStr[1];
				calbeRel.Program.DataAq.EventValue[1] = EventOfSecond;
				calbeRel.Program.DataAq.EventStatus[1] = 1;
            }
            else if (EventKeyStr == "F3")
            {
				calbeRel.Program.DataAq.EventComment[2] = TempStr[2];
                calbeRel.Program.DataAq.EventValue[2] = EventOfSecond;
				calbeRel.Program.DataAq.EventStatus[2] = 1;

			}
            else if (EventKeyStr == "F4")
            {
				calbeRel.Program.DataAq.EventComment[3] = TempStr[3];
                calbeRel.Program.DataAq.EventValue[3] = EventOfSecond;
				calbeRel.Program.DataAq.EventStatus[3] = 1;
			}
			else if (EventKeyStr == "F5")
			{
				calbeRel.Program.DataAq.EventComment[4] = TempStr[4];
				calbeRel.Program.DataAq.EventValue[4] = EventOfSecond;
				calbeRel.Program.DataAq.EventStatus[4] = 1; 
			}
        }

        private void Combo_ScopeNumbers_SelectedIndexChanged ( object sender, EventArgs e)
        {			
			// Saving first captures the current bar states before the displays are removed. It is
			// skipped while Load is still running.
			if (FirstLoad != 0)
				SaveSetting ();
			// The display count only changes while SBscope is not running. Settings are still
			// saved and reloaded.
			if ( SBscope.RunningStatus == 0 )
            {
				// Removed with the old count, before ScopeNumbers changes, so every display that
				// was shown is taken down.
				for (int j = 0; j < calbeRel.Program.DataAq.ScopeNumbers; j++)
					Scope[j].Remove(j);
				// Any text other than the listed entries falls back to 2 displays.
				calbeRel.Program.DataAq.ScopeNumbers = 2;
				if (Combo_ScopeNumbers.Text == "1 Scope")
					calbeRel.Program.DataAq.ScopeNumbers = 1;
				if (Combo_ScopeNumbers.Text == "2 Scopes")
					calbeRel.Program.DataAq.ScopeNumbers = 2;
				if (Combo_ScopeNumbers.Text == "3 Scopes")
					calbeRel.Program.DataAq.ScopeNumbers = 3;
				if (Combo_ScopeNumbers.Text == "4 Scopes")
					calbeRel.Program.DataAq.ScopeNumbers = 4;
				// Builds the new displays in slots 0..3. Slot 4, the stimulus bar, is not touched.
				Load_Scopes(calbeRel.Program.DataAq.ScopeNumbers);
			}
			System.Threading.Thread.Sleep(10);
			// Puts the states just saved back into the shown displays, and refreshes ScopeLoad
			// from the file.
			if (FirstLoad != 0)
				LoadSetting();
		}

        /// <summary>
        /// Writing settings on close depends on DataAq and the displays that Load created.
        /// </summary>
        private void TraceNewExperiment_FormClosing(object sender, FormClosingEventArgs e)
        {
			Basic.EndAll = 3;
			// Saved on every close, so the next session starts with these files, currents and bar
			// states.
			SaveSetting();
		}

        private void EventtextBox_TextChanged(object sender, EventArgs e)
        {

        }
		
        private void Stim1NumericUpDown_ValueChanged(object sender, EventArgs e)
        {

        }


		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button MakePatternButton;
		private System.Windows.Forms.Button SFNBrowsebutton;
		private System.Windows.Forms.GroupBox groupBox1;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's component container, which owns the main menu, only on an
			// explicit dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eTraceExperimentForm));
			this.label39 = new System.Windows.Forms.Label();
			this.RFNBox = new System.Windows.Forms.TextBox();
			this.SFNBox = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
			this.Stim1NumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.Stim2NumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.StimBarPictureBox = new System.Windows.Forms.PictureBox();
			this.RFNBrowsebutton = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.MakePatternButton = new System.Windows.Forms.Button();
			this.SFNBrowsebutton = new System.Windows.Forms.Button();
			this.Combo_ScopeNumbers = new System.Windows.Forms.ComboBox();
			this.pictureBoxElapsedTime = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.Message1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.EventtextBox = new System.Windows.Forms.TextBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.Stim1NumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Stim2NumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StimBarPictureBox)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxElapsedTime)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(13, 11);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(112, 16);
			this.label39.TabIndex = 164;
			this.label39.Text = "Recording file name";
			// 
			// RFNBox
			// 
			this.RFNBox.Location = new System.Drawing.Point(15, 28);
			this.RFNBox.Name = "RFNBox";
			this.RFNBox.Size = new System.Drawing.Size(374, 20);
			this.RFNBox.TabIndex = 163;
			this.RFNBox.Text = "0";
			this.RFNBox.TextChanged += new System.EventHandler(this.RFNBox_TextChanged);
			// 
			// SFNBox
			// 
			this.SFNBox.Location = new System.Drawing.Point(14, 63);
			this.SFNBox.Name = "SFNBox";
			this.SFNBox.Size = new System.Drawing.Size(276, 20);
			this.SFNBox.TabIndex = 141;
			this.SFNBox.Text = "0";
			this.SFNBox.TextChanged += new System.EventHandler(this.SFNBox_TextChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(14, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(231, 16);
			this.label6.TabIndex = 142;
			this.label6.Text = "Experiment protocol  file name";
			// 
			// Stim1NumericUpDown
			// 
			this.Stim1NumericUpDown.Location = new System.Drawing.Point(343, 466);
			this.Stim1NumericUpDown.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
			this.Stim1NumericUpDown.Name = "Stim1NumericUpDown";
			this.Stim1NumericUpDown.Size = new System.Drawing.Size(57, 20);
			this.Stim1NumericUpDown.TabIndex = 189;
			this.Stim1NumericUpDown.ValueChanged += new System.EventHandler(this.Stim1NumericUpDown_ValueChanged);
			// 
			// Stim2NumericUpDown
			// 
			this.Stim2NumericUpDown.Location = new System.Drawing.Point(780, 466);
			this.Stim2NumericUpDown.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
			this.Stim2NumericUpDown.Name = "Stim2NumericUpDown";
			this.Stim2NumericUpDown.Size = new System.Drawing.Size(57, 20);
			this.Stim2NumericUpDown.TabIndex = 190;
			// 
			// StimBarPictureBox
			// 
			this.StimBarPictureBox.BackColor = System.Drawing.Color.Black;
			this.StimBarPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.StimBarPictureBox.Location = new System.Drawing.Point(1, 466);
			this.StimBarPictureBox.Name = "StimBarPictureBox";
			this.StimBarPictureBox.Size = new System.Drawing.Size(1263, 20);
			this.StimBarPictureBox.TabIndex = 191;
			this.StimBarPictureBox.TabStop = false;
			// 
			// RFNBrowsebutton
			// 
			this.RFNBrowsebutton.Image = ((System.Drawing.Image)(resources.GetObject("RFNBrowsebutton.Image")));
			this.RFNBrowsebutton.Location = new System.Drawing.Point(395, 26);
			this.RFNBrowsebutton.Name = "RFNBrowsebutton";
			this.RFNBrowsebutton.Size = new System.Drawing.Size(35, 20);
			this.RFNBrowsebutton.TabIndex = 143;
			this.RFNBrowsebutton.Click += new System.EventHandler(this.RFNBrowsebutton_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.MakePatternButton);
			this.groupBox2.Controls.Add(this.SFNBrowsebutton);
			this.groupBox2.Controls.Add(this.SFNBox);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label39);
			this.groupBox2.Controls.Add(this.RFNBox);
			this.groupBox2.Controls.Add(this.RFNBrowsebutton);
			this.groupBox2.Location = new System.Drawing.Point(8, 41);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(443, 90);
			this.groupBox2.TabIndex = 195;
			this.groupBox2.TabStop = false;
			// 
			// MakePatternButton
			// 
			this.MakePatternButton.Location = new System.Drawing.Point(296, 61);
			this.MakePatternButton.Name = "MakePatternButton";
			this.MakePatternButton.Size = new System.Drawing.Size(92, 22);
			this.MakePatternButton.TabIndex = 145;
			this.MakePatternButton.Text = "Design Protocol";
			this.MakePatternButton.Click += new System.EventHandler(this.MakePatternButton_Click);
			// 
			// SFNBrowsebutton
			// 
			this.SFNBrowsebutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.SFNBrowsebutton.Image = ((System.Drawing.Image)(resources.GetObject("SFNBrowsebutton.Image")));
			this.SFNBrowsebutton.Location = new System.Drawing.Point(395, 63);
			this.SFNBrowsebutton.Name = "SFNBrowsebutton";
			this.SFNBrowsebutton.Size = new System.Drawing.Size(35, 20);
			this.SFNBrowsebutton.TabIndex = 144;
			this.SFNBrowsebutton.Click += new System.EventHandler(this.SFNBrowsebutton_Click);
			// 
			// Combo_ScopeNumbers
			// 
			this.Combo_ScopeNumbers.FormattingEnabled = true;
			this.Combo_ScopeNumbers.Items.AddRange(new object[] {
            "1 Scope",
            "2 Scopes"});
			this.Combo_ScopeNumbers.Location = new System.Drawing.Point(130, 22);
			this.Combo_ScopeNumbers.Name = "Combo_ScopeNumbers";
			this.Combo_ScopeNumbers.Size = new System.Drawing.Size(93, 21);
			this.Combo_ScopeNumbers.TabIndex = 123;
			this.Combo_ScopeNumbers.Text = "1 Scope";
			this.Combo_ScopeNumbers.SelectedIndexChanged += new System.EventHandler(this.Combo_ScopeNumbers_SelectedIndexChanged);
			// 
			// pictureBoxElapsedTime
			// 
			this.pictureBoxElapsedTime.BackColor = System.Drawing.SystemColors.Control;
			this.pictureBoxElapsedTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxElapsedTime.Enabled = false;
			this.pictureBoxElapsedTime.Location = new System.Drawing.Point(5, 491);
			this.pictureBoxElapsedTime.Name = "pictureBoxElapsedTime";
			this.pictureBoxElapsedTime.Size = new System.Drawing.Size(1259, 20);
			this.pictureBoxElapsedTime.TabIndex = 198;
			this.pictureBoxElapsedTime.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(449, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(196, 14);
			this.label1.TabIndex = 184;
			this.label1.Text = "Events(Press F1..F5 to save an event)";
			// 
			// Message1
			// 
			this.Message1.Location = new System.Drawing.Point(642, 10);
			this.Message1.Multiline = true;
			this.Message1.Name = "Message1";
			this.Message1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Message1.Size = new System.Drawing.Size(257, 121);
			this.Message1.TabIndex = 75;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 26);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(116, 13);
			this.label2.TabIndex = 199;
			this.label2.Text = "Active Scope Numbers";
			// 
			// EventtextBox
			// 
			this.EventtextBox.Location = new System.Drawing.Point(457, 26);
			this.EventtextBox.Multiline = true;
			this.EventtextBox.Name = "EventtextBox";
			this.EventtextBox.Size = new System.Drawing.Size(172, 104);
			this.EventtextBox.TabIndex = 200;
			this.EventtextBox.TextChanged += new System.EventHandler(this.EventtextBox_TextChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.Combo_ScopeNumbers);
			this.groupBox1.Controls.Add(this.Message1);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.EventtextBox);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(191, 514);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(935, 135);
			this.groupBox1.TabIndex = 201;
			this.groupBox1.TabStop = false;
			// 
			// eTraceExperimentForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1493, 671);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.pictureBoxElapsedTime);
			this.Controls.Add(this.Stim2NumericUpDown);
			this.Controls.Add(this.Stim1NumericUpDown);
			this.Controls.Add(this.StimBarPictureBox);
			this.ForeColor = System.Drawing.Color.Black;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(4, 22);
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "eTraceExperimentForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "";
			this.Text = "eTrace Experiment";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TraceNewExperiment_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NewExperiment_FormClosed);
			this.Load += new System.EventHandler(this.NewExpriment_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NewExperiment_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.Stim1NumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Stim2NumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StimBarPictureBox)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxElapsedTime)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
