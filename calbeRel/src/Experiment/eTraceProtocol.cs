/*
 * Edits, previews, saves and loads a stimulation protocol made of four pulse patterns and four
 * mixer groups that route those patterns to outputs. The numeric pattern controls feed the shared
 * Stim array through Onchange, and DoUpdate pushes Stim back into the controls.
 * ActiveChannelChanged tells Onchange to ignore the ValueChanged events that those pushes raise.
 * Saving flattens Stim, the mixer checkboxes packed into bit masks, and the recording values into
 * a binary file with an "SBC " header. Opening checks that header and then replays the same layout
 * back into Stim and the controls in the same order.
 */
namespace Experiment
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

    public class eTraceProtocol : Form
    {
		/// <summary>
		/// Four pattern slots, indexed by ActiveChannel 0..3; Stim1to4 selects which one the T1..N2
		/// controls edit.
		/// </summary>
		public StimPattern [] Stim = new StimPattern[4];
		/// <summary>
		/// One pulse pattern: delay T1, pulse width T2, cycle T3 and train count N1 drive the
		/// preview, T4 and N2 are trial period and count, and key marks the pattern as synced to
		/// the recording parameters.
		/// </summary>
		public struct StimPattern
		{
			public uint T1,T2,T3,T4,N1,N2;
			public bool key;
		}
		/// <summary>
		/// Static, so shared by every instance of the form; save and load stage the five
		/// recording/current values here in file order.
		/// </summary>
		public static uint [] Stimulator = new uint [5];
		public static uint output_mode = 0;
		/// <summary>
		/// Static working copies read by the StimDraw methods; StimDraw refreshes only T1, T2, T3
		/// and N1 of the Ch1 set from the active pattern.
		/// </summary>
		public static uint Ch1_T1,Ch1_T2,Ch1_T3,Ch1_T4,Ch1_N1,Ch1_N2;
		public static uint Ch2_T1,Ch2_T2,Ch2_T3,Ch2_T4,Ch2_N1,Ch2_N2;
		public static uint Ch3_T1,Ch3_T2,Ch3_T3,Ch3_T4,Ch3_T5,Ch3_N1,Ch3_N2;
		public static uint Ch4_T1,Ch4_T2,Ch4_T3,Ch4_T4,Ch4_T5,Ch4_N1,Ch4_N2;
		/// <summary>
		/// Horizontal magnification used by StimDraw (set to 2 there) and StimDraw2; it starts at
		/// 1.
		/// </summary>
		public static uint ZoomScale = 1;
		public int ActiveChannel=0;
		/// <summary>
		/// Guard flag: when nonzero, the next Onchange call skips copying the controls into Stim,
		/// then clears the flag.
		/// </summary>
		public int ActiveChannelChanged=0;
		public int SelectChannel=0;
		/// <summary>
		/// Mixer checkbox states; SimpleSave and SBC_Ver1file_open read them as 7 entries per group
		/// plus indices 35 and 36, while SimpleSave1 uses 21 entries per group plus 84 and 85, so
		/// the two layouts overwrite each other's entries.
		/// </summary>
		public static bool [] mix = new bool [300];
		/// <summary>
		/// Same 21-per-group layout as SimpleSave1's use of mix, read only by AdvancedSave.
		/// </summary>
		public static bool [] Advancedmix  = new bool [300];
		public static uint [] AdvancedCurrentValue = new uint[2];
		public static uint []  AdvancedRiseTimeValue = new uint[2];
		/// <summary>
		/// Rise times mirrored from UpDownRiseTime1/2 by their ValueChanged handlers and written as
		/// the last two words of the simple file.
		/// </summary>
		public uint RiseTime1,RiseTime2;
		private MenuItem SaveMenu;
		private MenuItem OpenMenu;
		private MainMenu mainMenu1;
		private MenuItem menuItem1;
		private OpenFileDialog openFileDialog1;
		private SaveFileDialog saveFileDialog1;
		private PictureBox pictureBox1;
		private Label label6;
		private Label label4;
		private Label label2;
		private Label label1;
		private ComboBox Stim1to4;
		private Label label19;
		private NumericUpDown TrialPeriodNumericUpDown;
		private NumericUpDown TrialNumbersNumericUpDown;
		private Label label16;
		private Label label5;
		private NumericUpDown NumericUpDown_T1;
		private Label label3;
		private Label label21;
		private NumericUpDown RecordingTimeNumericUpDown;
		private Label label31;
		private Label label17;
		private Label label22;
		private GroupBox groupBoxd3;
		private CheckBox ddi32;
		private CheckBox ddi31;
		private CheckBox ds34;
		private CheckBox ds33;
		private CheckBox ds32;
		private CheckBox ds31;
		private Label label27;
		private CheckBox selectd3;
		private PictureBox pictureLockT4;
		private PictureBox pictureLockN2;
		private CheckBox t4N2_lock;
		private NumericUpDown NumericUpDown_N2;
		private NumericUpDown NumericUpDown_T4;
		private NumericUpDown NumericUpDown_T3;
		private NumericUpDown NumericUpDown_N1;
		private NumericUpDown NumericUpDown_T2;
		private GroupBox groupBoxd4;
		private CheckBox ddi42;
		private CheckBox ddi41;
		private CheckBox ds44;
		private CheckBox ds43;
		private CheckBox ds42;
		private CheckBox ds41;
		private Label label7;
		private CheckBox selectd4;
		private GroupBox groupBoxi1;
		private Label label10;
		private NumericUpDown Current1;
		private CheckBox idi12;
		private CheckBox idi11;
		private CheckBox is14;
		private CheckBox is13;
		private CheckBox is12;
		private CheckBox is11;
		private CheckBox selecti1;
		private GroupBox groupBoxi2;
		private CheckBox idi22;
		private NumericUpDown Current2;
		private CheckBox idi21;
		private CheckBox is24;
		private CheckBox is23;
		private CheckBox is22;
		private CheckBox is21;
		private CheckBox selecti2;
		private Label label9;
		/// <summary>
		/// Path chosen in OpenMenu_Click, reopened by SBC_Ver1file_open.
		/// </summary>
		private string Protocolfilename = "";
		private MenuItem menuItem4;
		private Label label18;
		private Label label30;
		private Label label32;
		private Label label28;
		private Label label29;
		private Label label25;
		private Label label26;
		private Label label23;
		private Label label24;
		private GroupBox groupBox4;
		private GroupBox groupBox3;
		private CheckBox FixedCurrent1;
		private CheckBox FixedCurrent2;
		private Label label11;
		private Label label39;
		private GroupBox groupBox2;
		private GroupBox SaveModegroup;
		private RadioButton Saveradio2;
		private RadioButton Saveradio1;
		private Label label12;
		private Label label36;
		private NumericUpDown UpDownRiseTime1;
		private Label label37;
		private Label label40;
		private Label label33;
		private NumericUpDown UpDownRiseTime2;
		private Label label34;
		private Label label35;
		private Label label14;
		private RadioButton Mixer1radio2;
		private RadioButton Mixer1radio1;
		private GroupBox groupBox8;
		private RadioButton Mixer2radio2;
		private RadioButton Mixer2radio1;
		private GroupBox groupBox5;
		private PictureBox pictureBox2;
		private GroupBox groupBox6;
		private RadioButton radioButton1;
		private GroupBox groupBox1;
		private RadioButton radioButton2;
        private System.ComponentModel.IContainer components = null;

		public eTraceProtocol()
		{
            InitializeComponent();
		}

		/// <summary>
		/// Draws the Ch1 fields as they currently stand, without reloading them from Stim, into a
		/// 900x60 bitmap. The scale is 1 + (T1+N1*T3)/900, so the whole train fits in 900 pixels;
		/// for T1=1000, T3=500, N1=4 the scale is 4, giving 250 px for the delay and 125 px per
		/// cycle.
		/// </summary>
		public void StimDraw0()
		{
			Bitmap StimBitmap = new Bitmap(900, 60);
			Graphics StimGraphics1 = Graphics.FromImage(StimBitmap);
			uint ScaleMax0=(Ch1_T1+Ch1_N1*Ch1_T3);
			// This local hides the static ZoomScale, so the static value plays no part here.
			uint ZoomScale=(uint)1+ScaleMax0/900;
			uint Ch1_T1_width=Ch1_T1/ZoomScale;
			uint Ch1_T2_width=Ch1_T2/ZoomScale;
			uint Ch1_T3_width=Ch1_T3/ZoomScale;
			uint Ch1_N1_width=Ch1_N1/ZoomScale;
				
			StimGraphics1.DrawLine(new Pen(Color.Red, 1f), (float)(0), (float)55, (float)(Ch1_T1/ZoomScale), (float)55);
			// Each cycle draws a rising edge, the pulse top at y=5 for T2, a falling edge, and the
			// low line at y=55 up to the start of the next cycle.
			for(uint i = 0;i < Ch1_N1;i++)
			{
				StimGraphics1.DrawLine(new Pen(Color.Red, 1f), (float)(Ch1_T1_width+i*Ch1_T3_width), (float)5, (float)(Ch1_T1_width+i*Ch1_T3_width), (float)55);
				StimGraphics1.DrawLine(new Pen(Color.Red, 1f), (float)(Ch1_T1_width+i*Ch1_T3_width), (float)5, (float)(Ch1_T1_width+Ch1_T2_width+i*Ch1_T3_width), (float)5);
				StimGraphics1.DrawLine(new Pen(Color.Red, 1f), (float)(Ch1_T1_width+Ch1_T2_width+i*Ch1_T3_width), (float)5, (float)(Ch1_T1_width+Ch1_T2_width+i*Ch1_T3_width), (float)55);
				StimGraphics1.DrawLine(new Pen(Color.Red, 1f), (float)(Ch1_T1_width+Ch1_T2_width+i*Ch1_T3_width), (float)55, (float)(Ch1_T1_width+Ch1_T3_width+i*Ch1_T3_width), (float)55);
			}
			pictureBox1.Image = StimBitmap;

		}

		/// <summary>
		/// Renders the active pattern's pulse train into pictureBox1, a yellow delay line followed
		/// by N1 red pulses with green gaps, refreshing the static Ch1 fields first.
		/// </summary>
		public void StimDraw()
		{
			Bitmap StimBitmap = new Bitmap(1000, 50);
			Graphics StimGraphics1 = Graphics.FromImage(StimBitmap);

			Bitmap StimBitmap1 = new Bitmap(1000, 50);
			Graphics StimGraphics2 = Graphics.FromImage(StimBitmap1);

			// Only T1, T2, T3 and N1 are refreshed; Ch1_T4 keeps whatever value it last held.
			Ch1_T1=Stim[ActiveChannel].T1;
			Ch1_T2=Stim[ActiveChannel].T2;
			Ch1_T3=Stim[ActiveChannel].T3;
			Ch1_N1=Stim[ActiveChannel].N1;
			ZoomScale=2;
			uint ScaleMax0=(Ch1_T1+Ch1_N1*Ch1_T3);
			// Scale is always at least 1, so the divisions below cannot be by zero; with T1=100,
			// T3=50, N1=4 the span is 300, Scale=4, and at ZoomScale 2 the delay is 50 px and each
			// cycle 25 px. The sums are uint, so a very large T1+N1*T3 wraps silently rather than
			// failing.
			uint Scale=(uint)1+ScaleMax0/100;
			uint Ch1_T1_width=Ch1_T1*ZoomScale/Scale;
			uint Ch1_T2_width=Ch1_T2*ZoomScale/Scale;
			uint Ch1_T3_width=Ch1_T3*ZoomScale/Scale;
			uint Ch1_T4_width=Ch1_T4*ZoomScale/Scale;

			StimGraphics1.DrawLine(new Pen(Color.Yellow), (float)(0), (float)30, (float)(Ch1_T1_width), (float)30);
			uint i;
			uint N1 = 0;
			// The local N1 stays 0, so the T4 term adds nothing to any x coordinate; pulses past
			// the 1000 px bitmap width are clipped.
			for(i = 0;i < Ch1_N1;i++)
			{
				StimGraphics1.DrawLine(new Pen(Color.Red), (float)(Ch1_T4_width*N1+Ch1_T1_width+i*Ch1_T3_width), (float)5, (float)(Ch1_T4_width*N1+Ch1_T1_width+i*Ch1_T3_width), (float)30);
				StimGraphics1.DrawLine(new Pen(Color.Red), (float)(Ch1_T4_width*N1+Ch1_T1_width+i*Ch1_T3_width), (float)5, (float)(Ch1_T4_width*N1+Ch1_T1_width+Ch1_T2_width+i*Ch1_T3_width), (float)5);
				StimGraphics1.DrawLine(new Pen(Color.Red), (float)(Ch1_T4_width*N1+Ch1_T1_width+Ch1_T2_width+i*Ch1_T3_width), (float)5, (float)(Ch1_T4_width*N1+Ch1_T1_width+Ch1_T2_width+i*Ch1_T3_width), (float)30);
				StimGraphics1.DrawLine(new Pen(Color.Green), (float)(Ch1_T4_width*N1+Ch1_T1_width+Ch1_T2_width+i*Ch1_T3_width), (float)30, (float)(Ch1_T4_width*N1+Ch1_T1_width+Ch1_T3_width+i*Ch1_T3_width), (float)30);
			}

			pictureBox1.Image = StimBitmap;

		}

		/// <summary>
		/// Draws the Ch3 and Ch4 static patterns on one shared horizontal scale so their timings
		/// line up.
		/// </summary>
		public void StimDraw2()
		{
			Bitmap StimBitmap = new Bitmap(1000, 40);
			Graphics StimGraphics1 = Graphics.FromImage(StimBitmap);

			Bitmap StimBitmap1 = new Bitmap(1000, 40);
			Graphics StimGraphics2 = Graphics.FromImage(StimBitmap1);

			uint ScaleMax0=(Ch3_T1+Ch3_N1*Ch3_T3);
			uint ScaleMax1=(Ch4_T1+Ch4_N1*Ch4_T3);
			uint Scale=(uint)1+ScaleMax0/1000;
			uint Scale1=(uint)1+ScaleMax1/1000;

			// && binds tighter than ||, so Ch4's scale is used when it is larger and Ch4 has
			// pulses, or whenever Ch3 has none.
			if(Scale1>Scale && Ch4_N1!=0 || Ch3_N1==0)
				Scale=Scale1;

			uint Ch3_T1_width=Ch3_T1*ZoomScale/Scale;
			uint Ch3_T2_width=Ch3_T2*ZoomScale/Scale;
			uint Ch3_T3_width=Ch3_T3*ZoomScale/Scale;
			uint Ch3_T4_width=Ch3_T4*ZoomScale/Scale;

			StimGraphics1.DrawLine(new Pen(Color.Yellow), (float)(0), (float)30, (float)(Ch3_T1_width), (float)30);
			uint i;
			uint N1 = 0;
			for(i = 0;i < Ch3_N1;i++)
			{
				StimGraphics1.DrawLine(new Pen(Color.Red), (float)(Ch3_T4_width*N1+Ch3_T1_width+i*Ch3_T3_width), (float)5, (float)(Ch3_T4_width*N1+Ch3_T1_width+i*Ch3_T3_width), (float)30);
				StimGraphics1.DrawLine(new Pen(Color.Red), (float)(Ch3_T4_width*N1+Ch3_T1_width+i*Ch3_T3_width), (float)5, (float)(Ch3_T4_width*N1+Ch3_T1_width+Ch3_T2_width+i*Ch3_T3_width), (float)5);
				StimGraphics1.DrawLine(new Pen(Color.Red), (float)(Ch3_T4_width*N1+Ch3_T1_width+Ch3_T2_width+i*Ch3_T3_width), (float)5, (float)(Ch3_T4_width*N1+Ch3_T1_width+Ch3_T2_width+i*Ch3_T3_width), (float)30);
				StimGraphics1.DrawLine(new Pen(Color.Green), (float)(Ch3_T4_width*N1+Ch3_T1_width+Ch3_T2_width+i*Ch3_T3_width), (float)30, (float)(Ch3_T4_width*N1+Ch3_T1_width+Ch3_T3_width+i*Ch3_T3_width), (float)30);
			}

			uint Ch4_T1_width=Ch4_T1*ZoomScale/Scale;
			uint Ch4_T2_width=Ch4_T2*ZoomScale/Scale;
			uint Ch4_T3_width=Ch4_T3*ZoomScale/Scale;
			uint Ch4_T4_width=Ch4_T4*ZoomScale/Scale;
			StimGraphics2.DrawLine(new Pen(Color.Yellow), (float)(0), (float)30, (float)(Ch4_T1_width), (float)30);

		}
		/// <summary>
		/// Parses a "name=value" text line and returns the part after the first '=' as a base-10
		/// int; a line without '=' throws IndexOutOfRangeException, a non-numeric value throws
		/// FormatException, and a null line at end of stream throws NullReferenceException.
		/// </summary>
		private int ReadPattern(StreamReader streamReader)
		{
			string streamString = streamReader.ReadLine();
			string [] data = streamString.Split('=');
			return Convert.ToInt32(data[1],10);
		}

		private void RecordingTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// The order matters: Onchange commits the edited pattern, N2T4lock then overwrites T4/N2
		/// of every synced pattern, and DoUpdate shows the result.
		/// </summary>
		private void TrialPeriodNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			Onchange();
			N2T4lock();
			DoUpdate();
		}

		/// <summary>
		/// Each control assignment can raise that control's ValueChanged, whose handler calls
		/// Onchange, and Onchange reads all six controls. Setting the flag before each assignment
		/// stops a half-updated set of controls (new T1, old T2..N2) from being written back into
		/// the pattern being shown. The flag is cleared only by the next Onchange, so if a value
		/// does not change it stays set until then.
		/// </summary>
		private void DoUpdate()
		{
			ActiveChannelChanged=1;
			UpDownRiseTime1.Value=RiseTime1;
			ActiveChannelChanged=1;
			UpDownRiseTime2.Value=RiseTime2;

			ActiveChannelChanged=1;
			NumericUpDown_T1.Value=Stim[ActiveChannel].T1;
			ActiveChannelChanged=1;
			NumericUpDown_T2.Value=Stim[ActiveChannel].T2;
			ActiveChannelChanged=1;
			NumericUpDown_T3.Value=Stim[ActiveChannel].T3;
			ActiveChannelChanged=1;
			NumericUpDown_N1.Value=Stim[ActiveChannel].N1;
			ActiveChannelChanged=1;
			NumericUpDown_T4.Value=Stim[ActiveChannel].T4;
			ActiveChannelChanged=1;
			NumericUpDown_N2.Value=Stim[ActiveChannel].N2;
			ActiveChannelChanged=1;
			t4N2_lock.Checked=Stim[ActiveChannel].key;
		}

		/// <summary>
		/// Text that matches none of the four names leaves ActiveChannel as it was; the controls
		/// are then reloaded and the preview redrawn.
		/// </summary>
		private void Stim1to4_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(Stim1to4.Text=="Pattern1") ActiveChannel=0;
			if(Stim1to4.Text=="Pattern2") ActiveChannel=1;
			if(Stim1to4.Text=="Pattern3") ActiveChannel=2;
			if(Stim1to4.Text=="Pattern4") ActiveChannel=3;

			DoUpdate();
			StimDraw();
		}

		/// <summary>
		/// While the active pattern is synced, its T4/N2 inputs are disabled and the lock images
		/// shown, since their values come from the recording parameters.
		/// </summary>
		private void N2T4lock()
		{
			int i=0;
			if(Stim[ActiveChannel].key==true)
			{
				NumericUpDown_T4.Enabled=false;
				NumericUpDown_N2.Enabled=false;
				pictureLockT4.Visible=true;
				pictureLockN2.Visible=true;
				Stim[ActiveChannel].T4=(uint)TrialPeriodNumericUpDown.Value*1000;
				Stim[ActiveChannel].N2=(uint)TrialNumbersNumericUpDown.Value;
			}
			else
			{
				NumericUpDown_T4.Enabled=true;
				NumericUpDown_N2.Enabled=true;
				pictureLockT4.Visible=false;
				pictureLockN2.Visible=false;
			}

			// This applies to every synced pattern, not just the active one: T4 becomes trial
			// period x 1000 (250 gives 250000) and N2 becomes the trial count.
			for(i=0;i<4;i++)
			{
				if(Stim[i].key==true)
				{
					Stim[i].T4=(uint)TrialPeriodNumericUpDown.Value*1000;
					Stim[i].N2=(uint)TrialNumbersNumericUpDown.Value;
				}
			}
		}

		/// <summary>
		/// Enables or disables each mixer group's checkboxes from its select checkbox; it changes
		/// only Enabled and never Checked.
		/// </summary>
		private void select()
		{
			if(selectd3.Checked==false)
			{
				ds31.Enabled=false;
				ds32.Enabled=false;
				ds33.Enabled=false;
				ds34.Enabled=false;
				ddi31.Enabled=false;
				ddi32.Enabled=false;
				
				
			}
			else
			{
				ds31.Enabled=true;
				ds32.Enabled=true;
				ds33.Enabled=true;
				ds34.Enabled=true;
				ddi31.Enabled=true;
				ddi32.Enabled=true;
				
				
			}
			if(selectd4.Checked==false)
			{
				ds41.Enabled=false;
				ds42.Enabled=false;
				ds43.Enabled=false;
				ds44.Enabled=false;
				ddi41.Enabled=false;
				ddi42.Enabled=false;
				
				
				
			}
			else
			{
				ds41.Enabled=true;
				ds42.Enabled=true;
				ds43.Enabled=true;
				ds44.Enabled=true;
				ddi41.Enabled=true;
				ddi42.Enabled=true;
				
				
				
			}

			
			if(selecti1.Checked==false)
			{
				is11.Enabled=false;
				is12.Enabled=false;
				is13.Enabled=false;
				is14.Enabled=false;
				idi11.Enabled=false;
				idi12.Enabled=false;
				FixedCurrent1.Enabled=false;
				Current1.Enabled=false;
			}
			else
			{
				is11.Enabled=true;
				is12.Enabled=true;
				is13.Enabled=true;
				is14.Enabled=true;
				idi11.Enabled=true;
				idi12.Enabled=true;
				FixedCurrent1.Enabled=true;
				// The current input stays disabled unless both the group and its FixedCurrent box
				// are on.
				if(FixedCurrent1.Checked==true)
					Current1.Enabled=true;
				else
					Current1.Enabled=false;
			}

			if(selecti2.Checked==false)
			{
				is21.Enabled=false;
				is22.Enabled=false;
				is23.Enabled=false;
				is24.Enabled=false;
				idi21.Enabled=false;
				idi22.Enabled=false;
				FixedCurrent2.Enabled=false;
				Current2.Enabled=false;
			}
			else
			{
				is21.Enabled=true;
				is22.Enabled=true;
				is23.Enabled=true;
				is24.Enabled=true;
				idi21.Enabled=true;
				idi22.Enabled=true;
				FixedCurrent2.Enabled=true;
				if(FixedCurrent2.Checked==true)
					Current2.Enabled=true;
				else
					Current2.Enabled=false;
			}
			
			
		}

	    /// <summary>
	    /// Copies all six pattern controls into the active Stim slot unless the guard flag is set;
	    /// either way the flag ends cleared, so it suppresses exactly one call.
	    /// </summary>
	    private void Onchange()
		{
			if(ActiveChannelChanged==0)
			{
				Stim[ActiveChannel].T1= (uint)NumericUpDown_T1.Value;
				Stim[ActiveChannel].T2= (uint)NumericUpDown_T2.Value;
				Stim[ActiveChannel].T3= (uint)NumericUpDown_T3.Value;
				Stim[ActiveChannel].T4= (uint)NumericUpDown_T4.Value;
				Stim[ActiveChannel].N1= (uint)NumericUpDown_N1.Value;
				Stim[ActiveChannel].N2= (uint)NumericUpDown_N2.Value;

			}
			ActiveChannelChanged=0;
		}
		/// <summary>
		/// Also wired to Leave, so leaving the field commits and redraws even without a value
		/// change.
		/// </summary>
		private void NumericUpDown_T1_ValueChanged(object sender, System.EventArgs e)
		{
			Onchange();
			StimDraw();
		}

		private void NumericUpDown_T2_ValueChanged(object sender, System.EventArgs e)
		{
			Onchange();
			StimDraw();
		}

		private void NumericUpDown_T3_ValueChanged(object sender, System.EventArgs e)
		{
			Onchange();
			StimDraw();
		}

		/// <summary>
		/// T4 and N2 do not affect the preview, so these handlers commit without redrawing.
		/// </summary>
		private void NumericUpDown_T4_ValueChanged_1(object sender, System.EventArgs e)
		{
			Onchange();
		}

		private void NumericUpDown_N1_ValueChanged(object sender, System.EventArgs e)
		{
			Onchange();
			StimDraw();
		}

		private void NumericUpDown_N2_ValueChanged_1(object sender, System.EventArgs e)
		{
			Onchange();
		}

		/// <summary>
		/// The key is stored before N2T4lock runs, because N2T4lock decides locking from the stored
		/// key and not from the checkbox.
		/// </summary>
		private void t4TrialPeriod_lock_CheckedChanged(object sender, System.EventArgs e)
		{
			Stim[ActiveChannel].key=t4N2_lock.Checked;
		
			Onchange();
			N2T4lock();
			DoUpdate();
		}

		private void TrialNumbersNumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{

			Onchange();
			N2T4lock();
			DoUpdate();
		}
		
		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void selectd3_CheckedChanged(object sender, System.EventArgs e)
		{
			select();
		}

		private void selectd4_CheckedChanged(object sender, System.EventArgs e)
		{
		
			
			select();
		}

		private void groupBoxi1_Enter(object sender, System.EventArgs e)
		{
		
		}


		/// <summary>
		/// UpdateAndMixerObject1 runs after select(), so for group 1 the mixer-mode enabling
		/// overrides select's.
		/// </summary>
		private void selecti1_CheckedChanged(object sender, System.EventArgs e)
		{
			select();
			if(selecti1.Checked==true)
			{
				UpdateAndMixerObject1();
				
			}
		}

		/// <summary>
		/// OR mode enables every input of group 1 and clears patterns 1 and 2. Any other mode
		/// forces patterns 1 and 2 on and disables the rest, and is11/is12's handlers keep them
		/// checked.
		/// </summary>
		private void UpdateAndMixerObject1()
		{
			if(Mixer1radio1.Checked==true)
			{
				is11.Enabled=true;
				is12.Enabled=true;
				is11.Checked=false;
				is12.Checked=false;
				is13.Enabled=true;
				is14.Enabled=true;
				idi11.Enabled=true;
				idi12.Enabled=true;
			}
			else
			{
				is11.Enabled=true;
				is12.Enabled=true;
				is11.Checked=true;
				is12.Checked=true;
				is13.Enabled=false;
				is14.Enabled=false;
				idi11.Enabled=false;
				idi12.Enabled=false;
			}
		}

		/// <summary>
		/// Same rule as UpdateAndMixerObject1, applied to the Digital Out3 group and Mixer2.
		/// </summary>
		private void UpdateAndMixerObject2()
		{
		
			if(Mixer2radio1.Checked==true)
			{
				ds31.Enabled=true;
				ds32.Enabled=true;
				ds31.Checked=false;
				ds32.Checked=false;
				ds33.Enabled=true;
				ds34.Enabled=true;
				ddi31.Enabled=true;
				ddi32.Enabled=true;
			}
			else
			{
				ds31.Enabled=true;
				ds32.Enabled=true;
				ds31.Checked=true;
				ds32.Checked=true;
				ds33.Enabled=false;
				ds34.Enabled=false;
				ddi31.Enabled=false;
				ddi32.Enabled=false;
			}
		}
		private void selecti2_CheckedChanged(object sender, System.EventArgs e)
		{
			select();
		}

		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			Pattern_Load(sender,e);
		}

		private void groupBox4_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void groupBox3_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void pictureLockN2_Click(object sender, System.EventArgs e)
		{
		
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
		
		}

		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(FixedCurrent1.Checked==true)
				Current1.Enabled=true;
			else
				Current1.Enabled=false;
		}

		private void label10_Click(object sender, System.EventArgs e)
		{
		
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(FixedCurrent2.Checked==true)
				Current2.Enabled=true;
			else
				Current2.Enabled=false;
		}

		private void groupBox2_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void ds41_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Commits the visible controls before the dialog so that the last edit is included in the
		/// saved pattern.
		/// </summary>
		private void SaveMenu_Click(object sender, System.EventArgs e)
		{
			Onchange();
			StimDraw();
			if(saveFileDialog1.ShowDialog()==DialogResult.OK)
			{
				SimpleSave();
				

			}
		}


		/// <summary>
		/// Writes the same header, pattern block and recording block as SimpleSave, but takes
		/// masks, fixed-current flags, currents and rise times from the Advanced* statics and
		/// writes a zero word where SimpleSave writes the mixer mode.
		/// </summary>
		private void AdvancedSave()
		{
			// OpenOrCreate writes from the start of an existing file without truncating it, so
			// bytes beyond the new end keep their old contents.
			FileStream fileStream = new FileStream(saveFileDialog1.FileName,FileMode.OpenOrCreate,FileAccess.Write);
			BinaryWriter binaryWrite = new BinaryWriter(fileStream);
			int i,j,Check3,Check2;
			uint data=0;
			uint data04=0;

			this.Text=saveFileDialog1.FileName;
			// BinaryWriter writes each char in its encoding (UTF-8 by default, one byte for
			// these), followed by two int32 values, 5 and 3, which OpenMenu_Click checks.
			binaryWrite.Write('S');
			binaryWrite.Write('B');
			binaryWrite.Write('C');
			binaryWrite.Write(' ');
			binaryWrite.Write((int)5);
			binaryWrite.Write((int)3);

			 for(i=0;i<4;i++)
			{
				binaryWrite.Write(Stim[i].T1);
				binaryWrite.Write(Stim[i].T2);
				binaryWrite.Write(Stim[i].T3);
				binaryWrite.Write(Stim[i].T4);
				binaryWrite.Write(Stim[i].N1);
				binaryWrite.Write(Stim[i].N2);
			}

			data=0;
			int s=0;
			// Each group packs 21 flags into bits 0..20 of one word, taken from entries
			// i*21+0..20; for group 1 an entry at 21+14 sets bit 14 (16384). Math.Pow is exact for
			// powers up to 2^20.
			for(i=0;i<4;i++)
			{
				data=0;
				for(Check2=0;Check2<2;Check2++)
				{
					for(Check3=0;Check3<6;Check3++)
					{
						if(Advancedmix[i*21+Check2*6+Check3]==true)
							data+=(uint)Math.Pow(2,Check2*6+Check3);
					}
				}
				for(Check3=0;Check3<8;Check3++)
				{
					if(Advancedmix[i*21+12+Check3]==true)
						data+=(uint)Math.Pow(2,12+Check3);	
				}
				if(Advancedmix[i*21+20]==true)
					data+=(uint)Math.Pow(2,20);
				binaryWrite.Write(data);
			}


			data04=0;
			binaryWrite.Write(data04);
			s=0;

			if(Advancedmix[84]) s=1;
			binaryWrite.Write((uint)s);
			s=0;
			if(Advancedmix[85]) s=1;
			binaryWrite.Write((uint)s);

			Stimulator[0]=(uint)RecordingTimeNumericUpDown.Value;
			Stimulator[1]=(uint)TrialPeriodNumericUpDown.Value;
			Stimulator[2]=(uint)TrialNumbersNumericUpDown.Value;
			Stimulator[3]=(uint)AdvancedCurrentValue[0];
			Stimulator[4]=(uint)AdvancedCurrentValue[1];
			for(i=0;i<5;i++)
				binaryWrite.Write(Stimulator[i]);


			for(i=0;i<4;i++)
			{
				if(Stim[i].key==true)
					binaryWrite.Write((uint)1);
				else
					binaryWrite.Write((uint)0);
			}
			binaryWrite.Write(AdvancedRiseTimeValue[0]);
			binaryWrite.Write(AdvancedRiseTimeValue[1]);

			binaryWrite.Close();
		}

		/// <summary>
		/// Writes the protocol file: header, 4x6 pattern words, 4 mixer masks, the mixer mode, 2
		/// fixed-current flags, 5 recording/current values, 4 sync keys, 2 rise times, then 5 more
		/// words. SBC_Ver1file_open reads back every field except those last five.
		/// </summary>
		private void SimpleSave()
		{
			

			// Layout is 7 entries per group (four patterns, two digital inputs, select) in the
			// order i1, i2, d3, d4, which the mask loop below and SBC_Ver1file_open both depend
			// on.
			mix[0]=is11.Checked;
			mix[1]=is12.Checked;
			mix[2]=is13.Checked;
			mix[3]=is14.Checked;
			mix[4]=idi11.Checked;
			mix[5]=idi12.Checked;
			mix[6]=selecti1.Checked;

			mix[7]=is21.Checked;
			mix[8]=is22.Checked;
			mix[9]=is23.Checked;
			mix[10]=is24.Checked;
			mix[11]=idi21.Checked;
			mix[12]=idi22.Checked;
			mix[13]=selecti2.Checked;

			mix[14]=ds31.Checked;
			mix[15]=ds32.Checked;
			mix[16]=ds33.Checked;
			mix[17]=ds34.Checked;
			mix[18]=ddi31.Checked;
			mix[19]=ddi32.Checked;
			mix[20]=selectd3.Checked;

			mix[21]=ds41.Checked;
			mix[22]=ds42.Checked;
			mix[23]=ds43.Checked;
			mix[24]=ds44.Checked;
			mix[25]=ddi41.Checked;
			mix[26]=ddi42.Checked;
			mix[27]=selectd4.Checked;
			mix[35]=FixedCurrent1.Checked;
			mix[36]=FixedCurrent2.Checked;

			
			FileStream fileStream = new FileStream(saveFileDialog1.FileName,FileMode.OpenOrCreate,FileAccess.Write);
			BinaryWriter binaryWrite = new BinaryWriter(fileStream);
			int i,j,Check,Check1;
			this.Text=saveFileDialog1.FileName;

			binaryWrite.Write('S');
			binaryWrite.Write('B');
			binaryWrite.Write('C');
			binaryWrite.Write(' ');
			binaryWrite.Write((int)5);
			binaryWrite.Write((int)3);

			 for(i=0;i<4;i++)
			{
				binaryWrite.Write(Stim[i].T1);
				binaryWrite.Write(Stim[i].T2);
				binaryWrite.Write(Stim[i].T3);
				binaryWrite.Write(Stim[i].T4);
				binaryWrite.Write(Stim[i].N1);
				binaryWrite.Write(Stim[i].N2);
			}

			 int data=0;
			int s=0;
			// Bit n of group i's word is mix[i*7+n]; for example is11, is13 and selecti1 checked
			// give 1+4+64 = 69.
			for(i=0;i<4;i++)
			{
				data=0;
				for(Check=0;Check<7;Check++)
				{
					if(mix[i*7+Check]==true)
						data+=(int)Math.Pow(2,Check);
				}

				binaryWrite.Write((uint)data);
			}


			data=0;
			int input1mode=1;
			int input2mode=1;
			int inputmode=0;
			if(Mixer1radio1.Checked==true)
				input1mode=1;
			else input1mode=0;
			inputmode=input1mode;
			if(Mixer2radio1.Checked==true)
				input2mode=1;
			else
				input2mode=0;

			// Bit 0 is Mixer1's OR state and bit 1 Mixer2's, so both OR gives 3 and both AND gives
			// 0; the loader maps 0..3 back to the radios.
			inputmode=input1mode+2*input2mode;
			binaryWrite.Write((uint)inputmode);

			s=0;
			if(mix[35]) s=1;
			binaryWrite.Write((uint)s);
			s=0;
			if(mix[36]) s=1;
			binaryWrite.Write((uint)s);

			// Values are truncated from decimal to uint; the current controls are limited to
			// 0..4095 in the designer.
			Stimulator[0]=(uint)RecordingTimeNumericUpDown.Value;
			Stimulator[1]=(uint)TrialPeriodNumericUpDown.Value;
			Stimulator[2]=(uint)TrialNumbersNumericUpDown.Value;
			Stimulator[3]=(uint)Current1.Value;
			Stimulator[4]=(uint)Current2.Value;
			for(i=0;i<5;i++)
				binaryWrite.Write(Stimulator[i]);


			for(i=0;i<4;i++)
			{
				if(Stim[i].key==true)
					binaryWrite.Write((uint)1);
				else
					binaryWrite.Write((uint)0);
			}
			// Refreshed from the controls here, so the saved rise times match the controls even if
			// the ValueChanged handlers did not run.
			RiseTime1=(uint)UpDownRiseTime1.Value;
			RiseTime2=(uint)UpDownRiseTime2.Value;
			binaryWrite.Write(RiseTime1);
			binaryWrite.Write(RiseTime2);


			// Each word adds 2^bit for two adjacent entries mix[37+i] and mix[38+i], so two false
			// entries give 1+1=2, one true gives 3, and two true give 4; neighbouring words share
			// one entry.
			for(i=0;i<5;i++)
			{
				int bit=0;
				data=0;
				for(Check1=0;Check1<2;Check1++)
				{
					if(mix[37+i+Check1]==true)
						bit=1;
					else 
						bit=0;
					data+=(int)Math.Pow(2,bit);
				}

				binaryWrite.Write((uint)data);
			}

			binaryWrite.Close();
		}

		/// <summary>
		/// Writes a 21-entries-per-group layout: select at i*21+20, patterns at +14..+17, digital
		/// inputs at +18..+19, with +12 and +13 cleared. The fixed-current flags go at 84 and 85,
		/// and no mixer-mode word is written.
		/// </summary>
		private void SimpleSave1()
		{
			mix[20]=selecti1.Checked;
			mix[41]=selecti2.Checked;
			mix[62]=selectd3.Checked;
			mix[83]=selectd4.Checked;
			
			mix[0+0*21+12]=false;
			mix[0+0*21+13]=false;
			mix[0+0*21+14]=is11.Checked;
			mix[0+0*21+15]=is12.Checked;
			mix[0+0*21+15]=is13.Checked;
			mix[0+0*21+17]=is14.Checked;
			mix[0+0*21+18]=idi11.Checked;
			mix[0+0*21+19]=idi12.Checked;

			mix[0+1*21+12]=false;
			mix[0+1*21+13]=false;
			mix[0+1*21+14]=is21.Checked;
			mix[0+1*21+15]=is22.Checked;
			mix[0+1*21+16]=is23.Checked;
			mix[0+1*21+17]=is24.Checked;
			mix[0+1*21+18]=idi21.Checked;
			mix[0+1*21+19]=idi22.Checked;

			mix[0+2*21+12]=false;
			mix[0+2*21+13]=false;
			mix[0+2*21+14]=ds31.Checked;
			mix[0+2*21+15]=ds32.Checked;
			mix[0+2*21+16]=ds33.Checked;
			mix[0+2*21+17]=ds34.Checked;
			mix[0+2*21+18]=ddi31.Checked;
			mix[0+2*21+19]=ddi32.Checked;

			mix[0+3*21+12]=false;
			mix[0+3*21+13]=false;
			mix[0+3*21+14]=ds41.Checked;
			mix[0+3*21+15]=ds42.Checked;
			mix[0+3*21+16]=ds43.Checked;
			mix[0+3*21+17]=ds44.Checked;
			mix[0+3*21+18]=ddi41.Checked;
			mix[0+3*21+19]=ddi42.Checked;

			mix[84]=FixedCurrent1.Checked;
			mix[85]=FixedCurrent2.Checked;
			
			FileStream fileStream = new FileStream(saveFileDialog1.FileName,FileMode.OpenOrCreate,FileAccess.Write);
			BinaryWriter binaryWrite = new BinaryWriter(fileStream);
			int i,j,Check1,Check0;

			this.Text=saveFileDialog1.FileName;
			binaryWrite.Write('S');
			binaryWrite.Write('B');
			binaryWrite.Write('C');
			binaryWrite.Write(' ');
			binaryWrite.Write((int)5);
			binaryWrite.Write((int)3);

			 for(i=0;i<4;i++)
			{
				binaryWrite.Write(Stim[i].T1);
				binaryWrite.Write(Stim[i].T2);
				binaryWrite.Write(Stim[i].T3);
				binaryWrite.Write(Stim[i].T4);
				binaryWrite.Write(Stim[i].N1);
				binaryWrite.Write(Stim[i].N2);
			}

			 uint data=0;
			int s=0;
			// Same 21-bit packing as AdvancedSave, here reading mix.
			for(i=0;i<4;i++)
			{
				data=0;
				for(Check1=0;Check1<2;Check1++)
				{
					for(Check0=0;Check0<6;Check0++)
					{
						if(mix[i*21+Check1*6+Check0]==true)
							data+=(uint)Math.Pow(2,Check1*6+Check0);
					}
				}
				for(Check0=0;Check0<8;Check0++)
				{
					if(mix[i*21+12+Check0]==true)
						data+=(uint)Math.Pow(2,12+Check0);	
				}
				if(mix[i*21+20]==true)
					data+=(uint)Math.Pow(2,20);
				binaryWrite.Write(data);
			}


			data=0;
			s=0;

			if(mix[84]) s=1;
			binaryWrite.Write((uint)s);
			s=0;
			if(mix[85]) s=1;
			binaryWrite.Write((uint)s);

			Stimulator[0]=(uint)RecordingTimeNumericUpDown.Value;
			Stimulator[1]=(uint)TrialPeriodNumericUpDown.Value;
			Stimulator[2]=(uint)TrialNumbersNumericUpDown.Value;
			Stimulator[3]=(uint)Current1.Value;
			Stimulator[4]=(uint)Current2.Value;
			for(i=0;i<5;i++)
				binaryWrite.Write(Stimulator[i]);


			for(i=0;i<4;i++)
			{
				if(Stim[i].key==true)
					binaryWrite.Write((uint)1);
				else
					binaryWrite.Write((uint)0);
			}
			binaryWrite.Write(RiseTime1);
			binaryWrite.Write(RiseTime2);

			binaryWrite.Close();
		}

		/// <summary>
		/// Resets the form to an empty protocol; select() runs first on the current checkbox
		/// states, and clearSimpleMode then unchecks everything.
		/// </summary>
		private void Pattern_Load(object sender, System.EventArgs e)
		{
			this.Text="New Protocol";

			select();
			clearSimpleMode();
			
			pictureLockT4.Visible=false;
			pictureLockN2.Visible=false;
			// Flags the reload so Onchange does not read the controls back over the freshly zeroed
			// pattern 0.
			ActiveChannelChanged=1;
			DoUpdate();

			int i,j;

		}

		/// <summary>
		/// Each assignment fires the matching CheckedChanged/ValueChanged handlers; Stim is zeroed
		/// before the pattern and recording controls are, so the handlers that run Onchange and
		/// N2T4lock see all-zero patterns with no sync.
		/// </summary>
		private void clearSimpleMode()
		{
			ds31.Checked=false;
			ds32.Checked=false;
			ds33.Checked=false;
			ds34.Checked=false;
			ddi31.Checked=false;
			ddi32.Checked=false;
			ds41.Checked=false;
			ds42.Checked=false;
			ds43.Checked=false;
			ds44.Checked=false;
			ddi41.Checked=false;
			ddi42.Checked=false;
			is11.Checked=false;
			is12.Checked=false;
			is13.Checked=false;
			is14.Checked=false;
			idi11.Checked=false;
			idi12.Checked=false;
			is21.Checked=false;
			is22.Checked=false;
			is23.Checked=false;
			is24.Checked=false;
			idi21.Checked=false;
			idi22.Checked=false;
			selectd3.Checked=false;
			selectd4.Checked=false;
			selecti1.Checked=false;
			selecti2.Checked=false;

			Current1.Value= 0;
			Current2.Value= 0;
			for(int i=0;i<4;i++)
			{
				Stim[i].T1=0;
				Stim[i].T2=0;
				Stim[i].T3=0;
				Stim[i].T4=0;
				Stim[i].N1=0;
				Stim[i].N2=0;
				Stim[i].key=false;
			}
			Stim1to4.Text="Pattern1";
			NumericUpDown_T1.Value=0;
			NumericUpDown_T2.Value=0;
			NumericUpDown_T3.Value=0;
			NumericUpDown_N1.Value=0;
			NumericUpDown_T4.Value=0;
			NumericUpDown_N2.Value=0;
			
			UpDownRiseTime1.Value=0;
			UpDownRiseTime2.Value=0;
			
			RecordingTimeNumericUpDown.Value=0;
			TrialPeriodNumericUpDown.Value=0;
			TrialNumbersNumericUpDown.Value=0;

		}

		/// <summary>
		/// Validates the header through this stream, then lets SBC_Ver1file_open parse the file
		/// from its own stream. This outer stream stays open meanwhile, and both open for reading,
		/// which this FileStream constructor allows through its default FileShare.Read.
		/// </summary>
		private void OpenMenu_Click(object sender, System.EventArgs e)
		{
			string temp;
			FileStream fileStream;
			 BinaryReader binaryReader;

			int check;
			int datac=0;
			if(openFileDialog1.ShowDialog()==DialogResult.OK)
			{
				try
				{
					Protocolfilename=openFileDialog1.FileName;
					 fileStream = new FileStream(openFileDialog1.FileName ,FileMode.Open,FileAccess.Read);
					 binaryReader= new BinaryReader(fileStream);
					temp="";
					temp+=binaryReader.ReadChar();
					temp+=binaryReader.ReadChar();
					temp+=binaryReader.ReadChar();
					temp+=binaryReader.ReadChar();
					check=-1;


					// A wrong header closes the stream here; check stays -1, so the form reports
					// an invalid file and closes.
					if(temp!="SBC "){fileStream.Close();}

					if(temp=="SBC ")
					{
						int vernum=binaryReader.ReadInt32();
						int YYY_=binaryReader.ReadInt32();
						// Only header values 5 and 3 are accepted; anything else counts as
						// invalid.
						if(vernum==5&&YYY_==3)
						{
							check=1;
							SBC_Ver1file_open();
						}
						
					}

					fileStream.Close();
					
					if(check==-1)
					{
						MessageBox.Show("Protocol File is Invalid!", "OpenProtocol");
						this.Close();
					}

				}
				catch
				{
					// Catches any exception from reading or from SBC_Ver1file_open, including a
					// short file or a stored value outside a control's range, and closes the form.
					MessageBox.Show("File Invalid!", "OpenProtocol");
					this.Close();
				}


			}
		}

		/// <summary>
		/// Parses the file in the same field order as SimpleSave, filling Stim, mix, Stimulator and
		/// the rise times and pushing them into the controls. It finishes by making pattern 0
		/// active and redrawing.
		/// </summary>
		private void SBC_Ver1file_open()
		{
			this.Text=Protocolfilename;
			int i,j,Check,Check0;
			// Starts again at offset 0 and skips the four header chars and two ints already
			// checked by the caller.
			FileStream fileStream = new FileStream(Protocolfilename ,FileMode.Open,FileAccess.Read);
			BinaryReader binaryReader= new BinaryReader(fileStream);

			
			binaryReader.ReadChar();
			binaryReader.ReadChar();
			binaryReader.ReadChar();
			binaryReader.ReadChar();
			int vernum=binaryReader.ReadInt32();
			int YYY_=binaryReader.ReadInt32();


			for(i=0;i<4;i++)
			{
				Stim[i].T1=binaryReader.ReadUInt32();
				Stim[i].T2=binaryReader.ReadUInt32();
				Stim[i].T3=binaryReader.ReadUInt32();
				Stim[i].T4=binaryReader.ReadUInt32();
				Stim[i].N1=binaryReader.ReadUInt32();
				Stim[i].N2=binaryReader.ReadUInt32();

				// Only pattern 0 is shown; each assignment is guarded so its ValueChanged does not
				// copy partial control values back into Stim.
				if(i==0)
				{
					ActiveChannelChanged=1;
					NumericUpDown_T1.Value=Stim[i].T1;
					ActiveChannelChanged=1;
					NumericUpDown_T2.Value=Stim[i].T2;
					ActiveChannelChanged=1;
					NumericUpDown_T3.Value=Stim[i].T3;
					ActiveChannelChanged=1;
					NumericUpDown_N1.Value=Stim[i].N1;
					ActiveChannelChanged=1;
					NumericUpDown_T4.Value=Stim[i].T4;
					ActiveChannelChanged=1;
					NumericUpDown_N2.Value=Stim[i].N2;
					ActiveChannelChanged=1;
					// The rise-time fields still hold their pre-load values here; the file's
					// values are pushed to these controls near the end.
					UpDownRiseTime1.Value=RiseTime1;
					ActiveChannelChanged=1;
					UpDownRiseTime2.Value=RiseTime2;

					ActiveChannelChanged=0;
				}
			}

			uint data=0;
			uint data1=1;
			// Bit j of word i sets mix[i*7+j]; 69 sets entries 0, 2 and 6 and clears the rest.
			for(i=0;i<4;i++)
			{
				data=binaryReader.ReadUInt32();
				for(j=0;j<7;j++)
				{
					data1=(uint)Math.Pow(2,j);
					if((data&data1)==data1)
						mix[i*7+j]=true;
					else
						mix[i*7+j]=false;
				}
			}

			// A file with 1 as its second header value has no mixer-mode word, and both mixers
			// default to OR.
			if(YYY_==1&&vernum==5)
			{
				Mixer1radio1.Checked=true;
				Mixer1radio2.Checked=false;
				Mixer2radio1.Checked=true;
				Mixer2radio2.Checked=false;
			}
			else
			{
				// Mode value 0 makes both mixers AND, 1 makes only Mixer1 OR, 2 only Mixer2 OR,
				// and 3 both OR; any other value leaves the radios unchanged.
				uint Byte111= binaryReader.ReadUInt32();
				if(Byte111==0)
				{
					Mixer1radio1.Checked=false;
					Mixer1radio2.Checked=true;
					
					Mixer2radio1.Checked=false;
					Mixer2radio2.Checked=true;
				}
				else if(Byte111==1)
				{
					Mixer1radio1.Checked=true;
					Mixer1radio2.Checked=false;
					
					Mixer2radio1.Checked=false;
					Mixer2radio2.Checked=true;
				}
				else if(Byte111==2)
				{
					Mixer1radio1.Checked=false;
					Mixer1radio2.Checked=true;
					
					Mixer2radio1.Checked=true;
					Mixer2radio2.Checked=false;
				}
				else if(Byte111==3)
				{
					Mixer1radio1.Checked=true;
					Mixer1radio2.Checked=false;
					
					Mixer2radio1.Checked=true;
					Mixer2radio2.Checked=false;
				}
			}


			data=binaryReader.ReadUInt32();
			if(data==1) mix[35]=true; else mix[35]=false;

			data=binaryReader.ReadUInt32();
			if(data==1) mix[36]=true; else mix[36]=false;

			// The mixer radios are set before the checkboxes, so the checkbox handlers run under
			// the loaded mode: under AND, is11/is12 and ds31/ds32 re-check themselves, and select
			// handlers re-run select().
			is11.Checked=mix[0];
			is12.Checked=mix[1];
			is13.Checked=mix[2];
			is14.Checked=mix[3];
			idi11.Checked=mix[4];
			idi12.Checked=mix[5];
			selecti1.Checked=mix[6];

			is21.Checked=mix[7];
			is22.Checked=mix[8];
			is23.Checked=mix[9];
			is24.Checked=mix[10];
			idi21.Checked=mix[11];
			idi22.Checked=mix[12];
			selecti2.Checked=mix[13];

			ds31.Checked=mix[14];
			ds32.Checked=mix[15];
			ds33.Checked=mix[16];
			ds34.Checked=mix[17];
			ddi31.Checked=mix[18];
			ddi32.Checked=mix[19];
			selectd3.Checked=mix[20];

			ds41.Checked=mix[21];
			ds42.Checked=mix[22];
			ds43.Checked=mix[23];
			ds44.Checked=mix[24];
			ddi41.Checked=mix[25];
			ddi42.Checked=mix[26];
			selectd4.Checked=mix[27];

			FixedCurrent1.Checked=mix[35];
			FixedCurrent2.Checked=mix[36];
			

			// Setting a NumericUpDown beyond its Maximum throws ArgumentOutOfRangeException, which
			// reaches the caller's catch. Trial period and count changes also run Onchange,
			// N2T4lock and DoUpdate before the sync keys have been read.
			for(i=0;i<5;i++)
			{
				Stimulator[i]=binaryReader.ReadUInt32();
			}
			RecordingTimeNumericUpDown.Value=Stimulator[0];
			TrialPeriodNumericUpDown.Value=Stimulator[1];
			TrialNumbersNumericUpDown.Value=Stimulator[2];
			Current1.Value=Stimulator[3];
			Current2.Value=Stimulator[4];


			// The checkbox follows the key of whatever ActiveChannel is at this point, not
			// necessarily pattern 0.
			for(i=0;i<4;i++)
			{
				data=(uint)binaryReader.ReadUInt32();
				if(data==1)
					Stim[i].key=true;
				else
					Stim[i].key=false;
				t4N2_lock.Checked=Stim[ActiveChannel].key;
			}
			RiseTime1=binaryReader.ReadUInt32();
			RiseTime2=binaryReader.ReadUInt32();

			// Guards each push so Onchange does not overwrite the loaded pattern, then clears the
			// flag for normal editing.
			ActiveChannelChanged=1;
			UpDownRiseTime1.Value=RiseTime1;
			ActiveChannelChanged=1;
			UpDownRiseTime2.Value=RiseTime2;
			ActiveChannelChanged=0;

			// ActiveChannel is reset only after all fields are loaded, and StimDraw then previews
			// pattern 0.
			ActiveChannel=0;
			binaryReader.Close();
			StimDraw();
		}


		/// <summary>
		/// Applies the initial enable state of the mixer groups and the T4/N2 lock for pattern 0
		/// when the form loads.
		/// </summary>
		private void Protocol_Load(object sender, System.EventArgs e)
		{
			ActiveChannel=0;

			select();
			N2T4lock();
		}

		private void selectd5_CheckedChanged(object sender, System.EventArgs e)
		{
			select();
		}

		private void numericUpDownRiseTime_ValueChanged(object sender, System.EventArgs e)
		{
			Onchange();
			StimDraw();
		}

		/// <summary>
		/// Keeps RiseTime1 in step with its control; the simple save path writes it from here.
		/// </summary>
		private void UpDownRiseTime1_ValueChanged(object sender, System.EventArgs e)
		{
			RiseTime1=(uint)UpDownRiseTime1.Value;
		}

		private void UpDownRiseTime2_ValueChanged(object sender, System.EventArgs e)
		{
			RiseTime2=(uint)UpDownRiseTime2.Value;
		}

		private void Saveradio2_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void Saveradio1_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void Tiger1checkedList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void groupBox1_Enter_1(object sender, System.EventArgs e)
		{
		
		}

		private void Mixer1radio1_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateAndMixerObject1();
		}

		private void Mixer1radio2_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateAndMixerObject1();
		}

		private void Mixer2radio1_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateAndMixerObject2();
		}

		private void Mixer2radio2_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateAndMixerObject2();
		}

		/// <summary>
		/// In AND mode pattern 1 cannot be unchecked: clearing it re-checks it at once, and the
		/// second CheckedChanged finds it checked and stops.
		/// </summary>
		private void is11_CheckedChanged(object sender, System.EventArgs e)
		{
			if(Mixer1radio2.Checked==true && is11.Checked==false)
				is11.Checked=true;
		}

		private void is12_CheckedChanged(object sender, System.EventArgs e)
		{
			if(Mixer1radio2.Checked==true && is12.Checked==false)
				is12.Checked=true;
		}

		/// <summary>
		/// Same rule as is11 for the Digital Out3 group under Mixer2 in AND mode.
		/// </summary>
		private void ds31_CheckedChanged(object sender, System.EventArgs e)
		{
			if(Mixer2radio2.Checked==true && ds31.Checked==false)
				ds31.Checked=true;
		}

		private void ds32_CheckedChanged(object sender, System.EventArgs e)
		{
			if(Mixer2radio2.Checked==true && ds32.Checked==false)
				ds32.Checked=true;
		}

			#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			if(components != null)
			{
				components.Dispose();
			}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out every control and wires the handlers above. The pattern inputs get
		/// both ValueChanged and Leave, OR is preselected on both mixers, Current1 and the
		/// rise-time inputs start disabled, and Load is wired to Protocol_Load.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(Protocol));
			this.mainMenu1 = new MainMenu(this.components);
			this.menuItem1 = new MenuItem();
			this.OpenMenu = new MenuItem();
			this.SaveMenu = new MenuItem();
			this.menuItem4 = new MenuItem();
			this.openFileDialog1 = new OpenFileDialog();
			this.saveFileDialog1 = new SaveFileDialog();
			this.label6 = new Label();
			this.label4 = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.Stim1to4 = new ComboBox();
			this.label19 = new Label();
			this.TrialPeriodNumericUpDown = new NumericUpDown();
			this.TrialNumbersNumericUpDown = new NumericUpDown();
			this.label16 = new Label();
			this.label5 = new Label();
			this.NumericUpDown_T1 = new NumericUpDown();
			this.label3 = new Label();
			this.label21 = new Label();
			this.RecordingTimeNumericUpDown = new NumericUpDown();
			this.label31 = new Label();
			this.label17 = new Label();
			this.label22 = new Label();
			this.groupBoxd3 = new GroupBox();
			this.groupBox8 = new GroupBox();
			this.Mixer2radio2 = new RadioButton();
			this.Mixer2radio1 = new RadioButton();
			this.label14 = new Label();
			this.label36 = new Label();
			this.UpDownRiseTime1 = new NumericUpDown();
			this.label37 = new Label();
			this.label40 = new Label();
			this.ddi32 = new CheckBox();
			this.ddi31 = new CheckBox();
			this.ds34 = new CheckBox();
			this.ds33 = new CheckBox();
			this.ds32 = new CheckBox();
			this.ds31 = new CheckBox();
			this.label27 = new Label();
			this.selectd3 = new CheckBox();
			this.t4N2_lock = new CheckBox();
			this.NumericUpDown_N2 = new NumericUpDown();
			this.NumericUpDown_T4 = new NumericUpDown();
			this.NumericUpDown_T3 = new NumericUpDown();
			this.NumericUpDown_N1 = new NumericUpDown();
			this.NumericUpDown_T2 = new NumericUpDown();
			this.groupBoxd4 = new GroupBox();
			this.label12 = new Label();
			this.label33 = new Label();
			this.UpDownRiseTime2 = new NumericUpDown();
			this.label34 = new Label();
			this.label35 = new Label();
			this.ddi42 = new CheckBox();
			this.ddi41 = new CheckBox();
			this.ds44 = new CheckBox();
			this.ds43 = new CheckBox();
			this.ds42 = new CheckBox();
			this.ds41 = new CheckBox();
			this.label7 = new Label();
			this.selectd4 = new CheckBox();
			this.groupBoxi1 = new GroupBox();
			this.groupBox5 = new GroupBox();
			this.Mixer1radio2 = new RadioButton();
			this.Mixer1radio1 = new RadioButton();
			this.FixedCurrent1 = new CheckBox();
			this.Current1 = new NumericUpDown();
			this.label10 = new Label();
			this.idi12 = new CheckBox();
			this.idi11 = new CheckBox();
			this.is14 = new CheckBox();
			this.is13 = new CheckBox();
			this.is12 = new CheckBox();
			this.is11 = new CheckBox();
			this.selecti1 = new CheckBox();
			this.label18 = new Label();
			this.pictureBox1 = new PictureBox();
			this.groupBox4 = new GroupBox();
			this.pictureBox2 = new PictureBox();
			this.label39 = new Label();
			this.pictureLockT4 = new PictureBox();
			this.pictureLockN2 = new PictureBox();
			this.groupBox3 = new GroupBox();
			this.label30 = new Label();
			this.label32 = new Label();
			this.label28 = new Label();
			this.label29 = new Label();
			this.label25 = new Label();
			this.label26 = new Label();
			this.label23 = new Label();
			this.label24 = new Label();
			this.groupBoxi2 = new GroupBox();
			this.FixedCurrent2 = new CheckBox();
			this.Current2 = new NumericUpDown();
			this.label11 = new Label();
			this.idi22 = new CheckBox();
			this.idi21 = new CheckBox();
			this.is24 = new CheckBox();
			this.is23 = new CheckBox();
			this.is22 = new CheckBox();
			this.is21 = new CheckBox();
			this.selecti2 = new CheckBox();
			this.label9 = new Label();
			this.groupBox2 = new GroupBox();
			this.SaveModegroup = new GroupBox();
			this.Saveradio2 = new RadioButton();
			this.Saveradio1 = new RadioButton();
			this.groupBox1 = new GroupBox();
			this.radioButton2 = new RadioButton();
			this.groupBox6 = new GroupBox();
			this.radioButton1 = new RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.TrialPeriodNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TrialNumbersNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_T1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RecordingTimeNumericUpDown)).BeginInit();
			this.groupBoxd3.SuspendLayout();
			this.groupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.UpDownRiseTime1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_N2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_T4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_T3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_N1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_T2)).BeginInit();
			this.groupBoxd4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.UpDownRiseTime2)).BeginInit();
			this.groupBoxi1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Current1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLockT4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLockN2)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBoxi2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Current2)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.SaveModegroup.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new MenuItem[] {
            this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new MenuItem[] {
            this.OpenMenu,
            this.SaveMenu,
            this.menuItem4});
			this.menuItem1.Text = "File";
			// 
			// OpenMenu
			// 
			this.OpenMenu.Index = 0;
			this.OpenMenu.Text = "Open";
			this.OpenMenu.Click += new System.EventHandler(OpenMenu_Click);
			// 
			// SaveMenu
			// 
			this.SaveMenu.Index = 1;
			this.SaveMenu.Text = "Save";
			this.SaveMenu.Click += new System.EventHandler(SaveMenu_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 2;
			this.menuItem4.Text = "New Protocol";
			this.menuItem4.Click += new System.EventHandler(menuItem4_Click);
			// 
			// label6
			// 
			this.label6.Location = new Point(537, 25);
			this.label6.Name = "label6";
			this.label6.Size = new Size(104, 16);
			this.label6.TabIndex = 26;
			this.label6.Text = "N1 (Train)";
			// 
			// label4
			// 
			this.label4.Location = new Point(393, 25);
			this.label4.Name = "label4";
			this.label4.Size = new Size(88, 16);
			this.label4.TabIndex = 25;
			this.label4.Text = "T3 (Pulse Cycle)";
			// 
			// label2
			// 
			this.label2.Location = new Point(249, 25);
			this.label2.Name = "label2";
			this.label2.Size = new Size(112, 16);
			this.label2.TabIndex = 24;
			this.label2.Text = "T2 (Pulse Duration)";
			// 
			// label1
			// 
			this.label1.Location = new Point(106, 25);
			this.label1.Name = "label1";
			this.label1.Size = new Size(72, 16);
			this.label1.TabIndex = 23;
			this.label1.Text = "T1 (Delay)";
			// 
			// Stim1to4
			// 
			this.Stim1to4.FormattingEnabled = true;
			this.Stim1to4.Items.AddRange(new object[] {
            "Pattern1",
            "Pattern2",
            "Pattern3",
            "Pattern4"});
			this.Stim1to4.Location = new Point(6, 43);
			this.Stim1to4.Name = "Stim1to4";
			this.Stim1to4.Size = new Size(80, 21);
			this.Stim1to4.TabIndex = 66;
			this.Stim1to4.Text = "Pattern1";
			this.Stim1to4.SelectedIndexChanged += new System.EventHandler(this.Stim1to4_SelectedIndexChanged);
			// 
			// label19
			// 
			this.label19.Location = new Point(3, 25);
			this.label19.Name = "label19";
			this.label19.Size = new Size(83, 16);
			this.label19.TabIndex = 67;
			this.label19.Text = "Pattern (1 .. 4)";
			// 
			// TrialPeriodNumericUpDown
			// 
			this.TrialPeriodNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.TrialPeriodNumericUpDown.Location = new Point(147, 42);
			this.TrialPeriodNumericUpDown.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
			this.TrialPeriodNumericUpDown.Name = "TrialPeriodNumericUpDown";
			this.TrialPeriodNumericUpDown.Size = new Size(110, 20);
			this.TrialPeriodNumericUpDown.TabIndex = 75;
			this.TrialPeriodNumericUpDown.ValueChanged += new System.EventHandler(this.TrialPeriodNumericUpDown_ValueChanged);
			// 
			// TrialNumbersNumericUpDown
			// 
			this.TrialNumbersNumericUpDown.Location = new Point(305, 42);
			this.TrialNumbersNumericUpDown.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
			this.TrialNumbersNumericUpDown.Name = "TrialNumbersNumericUpDown";
			this.TrialNumbersNumericUpDown.Size = new Size(110, 20);
			this.TrialNumbersNumericUpDown.TabIndex = 76;
			this.TrialNumbersNumericUpDown.ValueChanged += new System.EventHandler(this.TrialNumbersNumericUpDown_ValueChanged);
			// 
			// label16
			// 
			this.label16.Location = new Point(259, 45);
			this.label16.Name = "label16";
			this.label16.Size = new Size(24, 16);
			this.label16.TabIndex = 22;
			this.label16.Text = "ms";
			// 
			// label5
			// 
			this.label5.Location = new Point(305, 26);
			this.label5.Name = "label5";
			this.label5.Size = new Size(104, 16);
			this.label5.TabIndex = 47;
			this.label5.Text = "Trial Numbers";
			// 
			// NumericUpDown_T1
			// 
			this.NumericUpDown_T1.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.NumericUpDown_T1.Location = new Point(106, 43);
			this.NumericUpDown_T1.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
			this.NumericUpDown_T1.Name = "NumericUpDown_T1";
			this.NumericUpDown_T1.Size = new Size(110, 20);
			this.NumericUpDown_T1.TabIndex = 68;
			this.NumericUpDown_T1.ValueChanged += new System.EventHandler(this.NumericUpDown_T1_ValueChanged);
			this.NumericUpDown_T1.Leave += new System.EventHandler(this.NumericUpDown_T1_ValueChanged);
			// 
			// label3
			// 
			this.label3.Location = new Point(147, 26);
			this.label3.Name = "label3";
			this.label3.Size = new Size(120, 16);
			this.label3.TabIndex = 46;
			this.label3.Text = "Trial Period";
			// 
			// label21
			// 
			this.label21.Location = new Point(9, 23);
			this.label21.Name = "label21";
			this.label21.Size = new Size(87, 16);
			this.label21.TabIndex = 45;
			this.label21.Text = "Recording Time";
			// 
			// RecordingTimeNumericUpDown
			// 
			this.RecordingTimeNumericUpDown.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.RecordingTimeNumericUpDown.Location = new Point(8, 42);
			this.RecordingTimeNumericUpDown.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
			this.RecordingTimeNumericUpDown.Name = "RecordingTimeNumericUpDown";
			this.RecordingTimeNumericUpDown.Size = new Size(110, 20);
			this.RecordingTimeNumericUpDown.TabIndex = 74;
			this.RecordingTimeNumericUpDown.ValueChanged += new System.EventHandler(this.RecordingTimeNumericUpDown_ValueChanged);
			// 
			// label31
			// 
			this.label31.Location = new Point(673, 29);
			this.label31.Name = "label31";
			this.label31.Size = new Size(120, 16);
			this.label31.TabIndex = 107;
			this.label31.Text = "T4 (Trial Period)";
			// 
			// label17
			// 
			this.label17.Location = new Point(836, 27);
			this.label17.Name = "label17";
			this.label17.Size = new Size(104, 16);
			this.label17.TabIndex = 108;
			this.label17.Text = "N2 (Trial Numbers)";
			// 
			// label22
			// 
			this.label22.Location = new Point(117, 46);
			this.label22.Name = "label22";
			this.label22.Size = new Size(28, 16);
			this.label22.TabIndex = 77;
			this.label22.Text = "ms";
			// 
			// groupBoxd3
			// 
			this.groupBoxd3.Controls.Add(this.groupBox8);
			this.groupBoxd3.Controls.Add(this.label14);
			this.groupBoxd3.Controls.Add(this.label36);
			this.groupBoxd3.Controls.Add(this.UpDownRiseTime1);
			this.groupBoxd3.Controls.Add(this.label37);
			this.groupBoxd3.Controls.Add(this.label40);
			this.groupBoxd3.Controls.Add(this.ddi32);
			this.groupBoxd3.Controls.Add(this.ddi31);
			this.groupBoxd3.Controls.Add(this.ds34);
			this.groupBoxd3.Controls.Add(this.ds33);
			this.groupBoxd3.Controls.Add(this.ds32);
			this.groupBoxd3.Controls.Add(this.ds31);
			this.groupBoxd3.Controls.Add(this.label27);
			this.groupBoxd3.Controls.Add(this.selectd3);
			this.groupBoxd3.Location = new Point(575, 15);
			this.groupBoxd3.Name = "groupBoxd3";
			this.groupBoxd3.Size = new Size(190, 283);
			this.groupBoxd3.TabIndex = 134;
			this.groupBoxd3.TabStop = false;
			this.groupBoxd3.Text = "Digital Out3 or Mechanical1";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.Mixer2radio2);
			this.groupBox8.Controls.Add(this.Mixer2radio1);
			this.groupBox8.Location = new Point(24, 22);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new Size(145, 40);
			this.groupBox8.TabIndex = 213;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "MixerMode";
			// 
			// Mixer2radio2
			// 
			this.Mixer2radio2.AutoSize = true;
			this.Mixer2radio2.Location = new Point(93, 18);
			this.Mixer2radio2.Name = "Mixer2radio2";
			this.Mixer2radio2.Size = new Size(48, 17);
			this.Mixer2radio2.TabIndex = 197;
			this.Mixer2radio2.Text = "AND";
			this.Mixer2radio2.UseVisualStyleBackColor = true;
			this.Mixer2radio2.CheckedChanged += new System.EventHandler(this.Mixer2radio2_CheckedChanged);
			// 
			// Mixer2radio1
			// 
			this.Mixer2radio1.AutoSize = true;
			this.Mixer2radio1.Checked = true;
			this.Mixer2radio1.Location = new Point(41, 18);
			this.Mixer2radio1.Name = "Mixer2radio1";
			this.Mixer2radio1.Size = new Size(41, 17);
			this.Mixer2radio1.TabIndex = 196;
			this.Mixer2radio1.TabStop = true;
			this.Mixer2radio1.Text = "OR";
			this.Mixer2radio1.UseVisualStyleBackColor = true;
			this.Mixer2radio1.CheckedChanged += new System.EventHandler(this.Mixer2radio1_CheckedChanged);
			// 
			// label14
			// 
			this.label14.Font = new Font("Symbol", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
			this.label14.Location = new Point(157, 246);
			this.label14.Name = "label14";
			this.label14.Size = new Size(10, 15);
			this.label14.TabIndex = 212;
			this.label14.Text = "m";
			this.label14.Visible = false;
			// 
			// label36
			// 
			this.label36.Location = new Point(165, 246);
			this.label36.Name = "label36";
			this.label36.Size = new Size(8, 18);
			this.label36.TabIndex = 211;
			this.label36.Text = "s";
			this.label36.Visible = false;
			// 
			// UpDownRiseTime1
			// 
			this.UpDownRiseTime1.Enabled = false;
			this.UpDownRiseTime1.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.UpDownRiseTime1.Location = new Point(22, 252);
			this.UpDownRiseTime1.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
			this.UpDownRiseTime1.Name = "UpDownRiseTime1";
			this.UpDownRiseTime1.Size = new Size(110, 20);
			this.UpDownRiseTime1.TabIndex = 209;
			this.UpDownRiseTime1.Visible = false;
			this.UpDownRiseTime1.ValueChanged += new System.EventHandler(this.UpDownRiseTime1_ValueChanged);
			// 
			// label37
			// 
			this.label37.Location = new Point(21, 238);
			this.label37.Name = "label37";
			this.label37.Size = new Size(138, 16);
			this.label37.TabIndex = 208;
			this.label37.Text = "Mechanical Rise Time1";
			this.label37.Visible = false;
			// 
			// label40
			// 
			this.label40.Location = new Point(124, 247);
			this.label40.Name = "label40";
			this.label40.Size = new Size(38, 18);
			this.label40.TabIndex = 210;
			this.label40.Text = "X 100";
			this.label40.Visible = false;
			// 
			// ddi32
			// 
			this.ddi32.AutoSize = true;
			this.ddi32.CheckAlign = ContentAlignment.MiddleRight;
			this.ddi32.Location = new Point(42, 201);
			this.ddi32.Name = "ddi32";
			this.ddi32.Size = new Size(91, 17);
			this.ddi32.TabIndex = 168;
			this.ddi32.Text = "Digital Input 2";
			this.ddi32.UseVisualStyleBackColor = true;
			// 
			// ddi31
			// 
			this.ddi31.AutoSize = true;
			this.ddi31.CheckAlign = ContentAlignment.MiddleRight;
			this.ddi31.Location = new Point(42, 176);
			this.ddi31.Name = "ddi31";
			this.ddi31.Size = new Size(91, 17);
			this.ddi31.TabIndex = 167;
			this.ddi31.Text = "Digital Input 1";
			this.ddi31.UseVisualStyleBackColor = true;
			// 
			// ds34
			// 
			this.ds34.AutoSize = true;
			this.ds34.CheckAlign = ContentAlignment.MiddleRight;
			this.ds34.Location = new Point(67, 151);
			this.ds34.Name = "ds34";
			this.ds34.Size = new Size(66, 17);
			this.ds34.TabIndex = 166;
			this.ds34.Text = "Pattern4";
			this.ds34.UseVisualStyleBackColor = true;
			// 
			// ds33
			// 
			this.ds33.AutoSize = true;
			this.ds33.CheckAlign = ContentAlignment.MiddleRight;
			this.ds33.Location = new Point(67, 126);
			this.ds33.Name = "ds33";
			this.ds33.Size = new Size(66, 17);
			this.ds33.TabIndex = 165;
			this.ds33.Text = "Pattern3";
			this.ds33.UseVisualStyleBackColor = true;
			// 
			// ds32
			// 
			this.ds32.AutoSize = true;
			this.ds32.CheckAlign = ContentAlignment.MiddleRight;
			this.ds32.Location = new Point(67, 101);
			this.ds32.Name = "ds32";
			this.ds32.Size = new Size(66, 17);
			this.ds32.TabIndex = 164;
			this.ds32.Text = "Pattern2";
			this.ds32.UseVisualStyleBackColor = true;
			this.ds32.CheckedChanged += new System.EventHandler(this.ds32_CheckedChanged);
			// 
			// ds31
			// 
			this.ds31.AutoSize = true;
			this.ds31.CheckAlign = ContentAlignment.MiddleRight;
			this.ds31.Location = new Point(67, 76);
			this.ds31.Name = "ds31";
			this.ds31.Size = new Size(66, 17);
			this.ds31.TabIndex = 163;
			this.ds31.Text = "Pattern1";
			this.ds31.UseVisualStyleBackColor = true;
			this.ds31.CheckedChanged += new System.EventHandler(this.ds31_CheckedChanged);
			// 
			// label27
			// 
			this.label27.Location = new Point(27, 19);
			this.label27.Name = "label27";
			this.label27.Size = new Size(31, 16);
			this.label27.TabIndex = 128;
			// 
			// selectd3
			// 
			this.selectd3.AutoSize = true;
			this.selectd3.CheckAlign = ContentAlignment.MiddleRight;
			this.selectd3.Location = new Point(146, 0);
			this.selectd3.Name = "selectd3";
			this.selectd3.Size = new Size(15, 14);
			this.selectd3.TabIndex = 145;
			this.selectd3.UseVisualStyleBackColor = true;
			this.selectd3.CheckedChanged += new System.EventHandler(this.selectd3_CheckedChanged);
			// 
			// t4N2_lock
			// 
			this.t4N2_lock.AutoSize = true;
			this.t4N2_lock.CheckAlign = ContentAlignment.MiddleRight;
			this.t4N2_lock.Location = new Point(365, -1);
			this.t4N2_lock.Name = "t4N2_lock";
			this.t4N2_lock.Size = new Size(50, 17);
			this.t4N2_lock.TabIndex = 77;
			this.t4N2_lock.Text = "Sync";
			this.t4N2_lock.UseVisualStyleBackColor = true;
			this.t4N2_lock.CheckedChanged += new System.EventHandler(this.t4TrialPeriod_lock_CheckedChanged);
			// 
			// NumericUpDown_N2
			// 
			this.NumericUpDown_N2.Location = new Point(839, 43);
			this.NumericUpDown_N2.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
			this.NumericUpDown_N2.Name = "NumericUpDown_N2";
			this.NumericUpDown_N2.Size = new Size(110, 20);
			this.NumericUpDown_N2.TabIndex = 73;
			this.NumericUpDown_N2.ValueChanged += new System.EventHandler(this.NumericUpDown_N2_ValueChanged_1);
			this.NumericUpDown_N2.Leave += new System.EventHandler(this.NumericUpDown_N2_ValueChanged_1);
			// 
			// NumericUpDown_T4
			// 
			this.NumericUpDown_T4.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.NumericUpDown_T4.Location = new Point(676, 43);
			this.NumericUpDown_T4.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
			this.NumericUpDown_T4.Name = "NumericUpDown_T4";
			this.NumericUpDown_T4.Size = new Size(110, 20);
			this.NumericUpDown_T4.TabIndex = 72;
			this.NumericUpDown_T4.ValueChanged += new System.EventHandler(this.NumericUpDown_T4_ValueChanged_1);
			this.NumericUpDown_T4.Leave += new System.EventHandler(this.NumericUpDown_T4_ValueChanged_1);
			// 
			// NumericUpDown_T3
			// 
			this.NumericUpDown_T3.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.NumericUpDown_T3.Location = new Point(393, 43);
			this.NumericUpDown_T3.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
			this.NumericUpDown_T3.Name = "NumericUpDown_T3";
			this.NumericUpDown_T3.Size = new Size(110, 20);
			this.NumericUpDown_T3.TabIndex = 70;
			this.NumericUpDown_T3.ValueChanged += new System.EventHandler(this.NumericUpDown_T3_ValueChanged);
			this.NumericUpDown_T3.Leave += new System.EventHandler(this.NumericUpDown_T3_ValueChanged);
			// 
			// NumericUpDown_N1
			// 
			this.NumericUpDown_N1.Location = new Point(537, 43);
			this.NumericUpDown_N1.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
			this.NumericUpDown_N1.Name = "NumericUpDown_N1";
			this.NumericUpDown_N1.Size = new Size(110, 20);
			this.NumericUpDown_N1.TabIndex = 71;
			this.NumericUpDown_N1.ValueChanged += new System.EventHandler(this.NumericUpDown_N1_ValueChanged);
			this.NumericUpDown_N1.Leave += new System.EventHandler(this.NumericUpDown_N1_ValueChanged);
			// 
			// NumericUpDown_T2
			// 
			this.NumericUpDown_T2.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.NumericUpDown_T2.Location = new Point(248, 43);
			this.NumericUpDown_T2.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
			this.NumericUpDown_T2.Name = "NumericUpDown_T2";
			this.NumericUpDown_T2.Size = new Size(110, 20);
			this.NumericUpDown_T2.TabIndex = 69;
			this.NumericUpDown_T2.ValueChanged += new System.EventHandler(this.NumericUpDown_T2_ValueChanged);
			this.NumericUpDown_T2.Leave += new System.EventHandler(this.NumericUpDown_T2_ValueChanged);
			// 
			// groupBoxd4
			// 
			this.groupBoxd4.Controls.Add(this.groupBox6);
			this.groupBoxd4.Controls.Add(this.label12);
			this.groupBoxd4.Controls.Add(this.label33);
			this.groupBoxd4.Controls.Add(this.UpDownRiseTime2);
			this.groupBoxd4.Controls.Add(this.label34);
			this.groupBoxd4.Controls.Add(this.label35);
			this.groupBoxd4.Controls.Add(this.ddi42);
			this.groupBoxd4.Controls.Add(this.ddi41);
			this.groupBoxd4.Controls.Add(this.ds44);
			this.groupBoxd4.Controls.Add(this.ds43);
			this.groupBoxd4.Controls.Add(this.ds42);
			this.groupBoxd4.Controls.Add(this.ds41);
			this.groupBoxd4.Controls.Add(this.label7);
			this.groupBoxd4.Controls.Add(this.selectd4);
			this.groupBoxd4.Location = new Point(770, 14);
			this.groupBoxd4.Name = "groupBoxd4";
			this.groupBoxd4.Size = new Size(190, 283);
			this.groupBoxd4.TabIndex = 146;
			this.groupBoxd4.TabStop = false;
			this.groupBoxd4.Text = "Digital Out4 or Mechanical2";
			// 
			// label12
			// 
			this.label12.Font = new Font("Symbol", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
			this.label12.Location = new Point(156, 240);
			this.label12.Name = "label12";
			this.label12.Size = new Size(10, 15);
			this.label12.TabIndex = 206;
			this.label12.Text = "m";
			this.label12.Visible = false;
			// 
			// label33
			// 
			this.label33.Location = new Point(169, 249);
			this.label33.Name = "label33";
			this.label33.Size = new Size(8, 18);
			this.label33.TabIndex = 211;
			this.label33.Text = "s";
			this.label33.Visible = false;
			// 
			// UpDownRiseTime2
			// 
			this.UpDownRiseTime2.Enabled = false;
			this.UpDownRiseTime2.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.UpDownRiseTime2.Location = new Point(29, 254);
			this.UpDownRiseTime2.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
			this.UpDownRiseTime2.Name = "UpDownRiseTime2";
			this.UpDownRiseTime2.Size = new Size(110, 20);
			this.UpDownRiseTime2.TabIndex = 209;
			this.UpDownRiseTime2.Visible = false;
			this.UpDownRiseTime2.ValueChanged += new System.EventHandler(this.UpDownRiseTime2_ValueChanged);
			// 
			// label34
			// 
			this.label34.Location = new Point(26, 240);
			this.label34.Name = "label34";
			this.label34.Size = new Size(121, 16);
			this.label34.TabIndex = 208;
			this.label34.Text = "Mechanical Rise Time2";
			this.label34.Visible = false;
			// 
			// label35
			// 
			this.label35.Location = new Point(128, 250);
			this.label35.Name = "label35";
			this.label35.Size = new Size(38, 18);
			this.label35.TabIndex = 210;
			this.label35.Text = "X 100";
			this.label35.Visible = false;
			// 
			// ddi42
			// 
			this.ddi42.AutoSize = true;
			this.ddi42.CheckAlign = ContentAlignment.MiddleRight;
			this.ddi42.Location = new Point(42, 201);
			this.ddi42.Name = "ddi42";
			this.ddi42.Size = new Size(91, 17);
			this.ddi42.TabIndex = 174;
			this.ddi42.Text = "Digital Input 2";
			this.ddi42.UseVisualStyleBackColor = true;
			// 
			// ddi41
			// 
			this.ddi41.AutoSize = true;
			this.ddi41.CheckAlign = ContentAlignment.MiddleRight;
			this.ddi41.Location = new Point(42, 176);
			this.ddi41.Name = "ddi41";
			this.ddi41.Size = new Size(91, 17);
			this.ddi41.TabIndex = 173;
			this.ddi41.Text = "Digital Input 1";
			this.ddi41.UseVisualStyleBackColor = true;
			// 
			// ds44
			// 
			this.ds44.AutoSize = true;
			this.ds44.CheckAlign = ContentAlignment.MiddleRight;
			this.ds44.Location = new Point(67, 151);
			this.ds44.Name = "ds44";
			this.ds44.Size = new Size(66, 17);
			this.ds44.TabIndex = 172;
			this.ds44.Text = "Pattern4";
			this.ds44.UseVisualStyleBackColor = true;
			// 
			// ds43
			// 
			this.ds43.AutoSize = true;
			this.ds43.CheckAlign = ContentAlignment.MiddleRight;
			this.ds43.Location = new Point(67, 126);
			this.ds43.Name = "ds43";
			this.ds43.Size = new Size(66, 17);
			this.ds43.TabIndex = 171;
			this.ds43.Text = "Pattern3";
			this.ds43.UseVisualStyleBackColor = true;
			// 
			// ds42
			// 
			this.ds42.AutoSize = true;
			this.ds42.CheckAlign = ContentAlignment.MiddleRight;
			this.ds42.Location = new Point(67, 101);
			this.ds42.Name = "ds42";
			this.ds42.Size = new Size(66, 17);
			this.ds42.TabIndex = 170;
			this.ds42.Text = "Pattern2";
			this.ds42.UseVisualStyleBackColor = true;
			// 
			// ds41
			// 
			this.ds41.AutoSize = true;
			this.ds41.CheckAlign = ContentAlignment.MiddleRight;
			this.ds41.Location = new Point(67, 76);
			this.ds41.Name = "ds41";
			this.ds41.Size = new Size(66, 17);
			this.ds41.TabIndex = 169;
			this.ds41.Text = "Pattern1";
			this.ds41.UseVisualStyleBackColor = true;
			this.ds41.CheckedChanged += new System.EventHandler(this.ds41_CheckedChanged);
			// 
			// label7
			// 
			this.label7.Location = new Point(27, 19);
			this.label7.Name = "label7";
			this.label7.Size = new Size(31, 16);
			this.label7.TabIndex = 128;
			// 
			// selectd4
			// 
			this.selectd4.AutoSize = true;
			this.selectd4.CheckAlign = ContentAlignment.MiddleRight;
			this.selectd4.Location = new Point(141, 0);
			this.selectd4.Name = "selectd4";
			this.selectd4.Size = new Size(15, 14);
			this.selectd4.TabIndex = 145;
			this.selectd4.UseVisualStyleBackColor = true;
			this.selectd4.CheckedChanged += new System.EventHandler(this.selectd4_CheckedChanged);
			// 
			// groupBoxi1
			// 
			this.groupBoxi1.Controls.Add(this.FixedCurrent1);
			this.groupBoxi1.Controls.Add(this.groupBox5);
			this.groupBoxi1.Controls.Add(this.Current1);
			this.groupBoxi1.Controls.Add(this.label10);
			this.groupBoxi1.Controls.Add(this.idi12);
			this.groupBoxi1.Controls.Add(this.idi11);
			this.groupBoxi1.Controls.Add(this.is14);
			this.groupBoxi1.Controls.Add(this.is13);
			this.groupBoxi1.Controls.Add(this.is12);
			this.groupBoxi1.Controls.Add(this.is11);
			this.groupBoxi1.Controls.Add(this.selecti1);
			this.groupBoxi1.Location = new Point(159, 16);
			this.groupBoxi1.Name = "groupBoxi1";
			this.groupBoxi1.Size = new Size(190, 282);
			this.groupBoxi1.TabIndex = 147;
			this.groupBoxi1.TabStop = false;
			this.groupBoxi1.Text = "Internal Stimulator1";
			this.groupBoxi1.Enter += new System.EventHandler(this.groupBoxi1_Enter);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.Mixer1radio2);
			this.groupBox5.Controls.Add(this.Mixer1radio1);
			this.groupBox5.Location = new Point(24, 22);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new Size(145, 40);
			this.groupBox5.TabIndex = 198;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "MixerMode";
			// 
			// Mixer1radio2
			// 
			this.Mixer1radio2.AutoSize = true;
			this.Mixer1radio2.Location = new Point(84, 18);
			this.Mixer1radio2.Name = "Mixer1radio2";
			this.Mixer1radio2.Size = new Size(48, 17);
			this.Mixer1radio2.TabIndex = 197;
			this.Mixer1radio2.Text = "AND";
			this.Mixer1radio2.UseVisualStyleBackColor = true;
			this.Mixer1radio2.CheckedChanged += new System.EventHandler(this.Mixer1radio2_CheckedChanged);
			// 
			// Mixer1radio1
			// 
			this.Mixer1radio1.AutoSize = true;
			this.Mixer1radio1.Checked = true;
			this.Mixer1radio1.Location = new Point(37, 18);
			this.Mixer1radio1.Name = "Mixer1radio1";
			this.Mixer1radio1.Size = new Size(41, 17);
			this.Mixer1radio1.TabIndex = 196;
			this.Mixer1radio1.TabStop = true;
			this.Mixer1radio1.Text = "OR";
			this.Mixer1radio1.UseVisualStyleBackColor = true;
			this.Mixer1radio1.CheckedChanged += new System.EventHandler(this.Mixer1radio1_CheckedChanged);
			// 
			// FixedCurrent1
			// 
			this.FixedCurrent1.AutoSize = true;
			this.FixedCurrent1.CheckAlign = ContentAlignment.MiddleRight;
			this.FixedCurrent1.Location = new Point(98, 252);
			this.FixedCurrent1.Name = "FixedCurrent1";
			this.FixedCurrent1.Size = new Size(15, 14);
			this.FixedCurrent1.TabIndex = 195;
			this.FixedCurrent1.UseVisualStyleBackColor = true;
			this.FixedCurrent1.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// Current1
			// 
			this.Current1.Enabled = false;
			this.Current1.Location = new Point(118, 248);
			this.Current1.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
			this.Current1.Name = "Current1";
			this.Current1.Size = new Size(57, 20);
			this.Current1.TabIndex = 156;
			// 
			// label10
			// 
			this.label10.Location = new Point(6, 250);
			this.label10.Name = "label10";
			this.label10.Size = new Size(97, 20);
			this.label10.TabIndex = 191;
			this.label10.Text = "Fixed Current(uA)";
			this.label10.Click += new System.EventHandler(this.label10_Click);
			// 
			// idi12
			// 
			this.idi12.AutoSize = true;
			this.idi12.CheckAlign = ContentAlignment.MiddleRight;
			this.idi12.Location = new Point(42, 201);
			this.idi12.Name = "idi12";
			this.idi12.Size = new Size(91, 17);
			this.idi12.TabIndex = 155;
			this.idi12.Text = "Digital Input 2";
			this.idi12.UseVisualStyleBackColor = true;
			// 
			// idi11
			// 
			this.idi11.AutoSize = true;
			this.idi11.CheckAlign = ContentAlignment.MiddleRight;
			this.idi11.Location = new Point(42, 176);
			this.idi11.Name = "idi11";
			this.idi11.Size = new Size(91, 17);
			this.idi11.TabIndex = 154;
			this.idi11.Text = "Digital Input 1";
			this.idi11.UseVisualStyleBackColor = true;
			// 
			// is14
			// 
			this.is14.AutoSize = true;
			this.is14.CheckAlign = ContentAlignment.MiddleRight;
			this.is14.Location = new Point(67, 151);
			this.is14.Name = "is14";
			this.is14.Size = new Size(66, 17);
			this.is14.TabIndex = 153;
			this.is14.Text = "Pattern4";
			this.is14.UseVisualStyleBackColor = true;
			// 
			// is13
			// 
			this.is13.AutoSize = true;
			this.is13.CheckAlign = ContentAlignment.MiddleRight;
			this.is13.Location = new Point(67, 126);
			this.is13.Name = "is13";
			this.is13.Size = new Size(66, 17);
			this.is13.TabIndex = 152;
			this.is13.Text = "Pattern3";
			this.is13.UseVisualStyleBackColor = true;
			// 
			// is12
			// 
			this.is12.AutoSize = true;
			this.is12.CheckAlign = ContentAlignment.MiddleRight;
			this.is12.Location = new Point(67, 101);
			this.is12.Name = "is12";
			this.is12.Size = new Size(66, 17);
			this.is12.TabIndex = 151;
			this.is12.Text = "Pattern2";
			this.is12.UseVisualStyleBackColor = true;
			this.is12.CheckedChanged += new System.EventHandler(this.is12_CheckedChanged);
			// 
			// is11
			// 
			this.is11.AutoSize = true;
			this.is11.CheckAlign = ContentAlignment.MiddleRight;
			this.is11.Location = new Point(67, 76);
			this.is11.Name = "is11";
			this.is11.Size = new Size(66, 17);
			this.is11.TabIndex = 150;
			this.is11.Text = "Pattern1";
			this.is11.UseVisualStyleBackColor = true;
			this.is11.CheckedChanged += new System.EventHandler(this.is11_CheckedChanged);
			// 
			// selecti1
			// 
			this.selecti1.AutoSize = true;
			this.selecti1.CheckAlign = ContentAlignment.MiddleRight;
			this.selecti1.Location = new Point(107, 0);
			this.selecti1.Name = "selecti1";
			this.selecti1.Size = new Size(15, 14);
			this.selecti1.TabIndex = 145;
			this.selecti1.UseVisualStyleBackColor = true;
			this.selecti1.CheckedChanged += new System.EventHandler(this.selecti1_CheckedChanged);
			// 
			// label18
			// 
			this.label18.Location = new Point(3, 240);
			this.label18.Name = "label18";
			this.label18.Size = new Size(87, 16);
			this.label18.TabIndex = 143;
			this.label18.Text = "Preview";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = SystemColors.Control;
			this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
			this.pictureBox1.Location = new Point(4, 255);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(974, 40);
			this.pictureBox1.TabIndex = 47;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.pictureBox2);
			this.groupBox4.Controls.Add(this.pictureBox1);
			this.groupBox4.Controls.Add(this.label39);
			this.groupBox4.Controls.Add(this.label18);
			this.groupBox4.Controls.Add(this.pictureLockT4);
			this.groupBox4.Controls.Add(this.pictureLockN2);
			this.groupBox4.Controls.Add(this.groupBox3);
			this.groupBox4.Controls.Add(this.NumericUpDown_T4);
			this.groupBox4.Controls.Add(this.label31);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.label30);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.label32);
			this.groupBox4.Controls.Add(this.label2);
			this.groupBox4.Controls.Add(this.label28);
			this.groupBox4.Controls.Add(this.label1);
			this.groupBox4.Controls.Add(this.label29);
			this.groupBox4.Controls.Add(this.Stim1to4);
			this.groupBox4.Controls.Add(this.NumericUpDown_T2);
			this.groupBox4.Controls.Add(this.label19);
			this.groupBox4.Controls.Add(this.label25);
			this.groupBox4.Controls.Add(this.NumericUpDown_T1);
			this.groupBox4.Controls.Add(this.label26);
			this.groupBox4.Controls.Add(this.label17);
			this.groupBox4.Controls.Add(this.label23);
			this.groupBox4.Controls.Add(this.NumericUpDown_N2);
			this.groupBox4.Controls.Add(this.label24);
			this.groupBox4.Controls.Add(this.NumericUpDown_T3);
			this.groupBox4.Controls.Add(this.NumericUpDown_N1);
			this.groupBox4.Location = new Point(5, 1);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(984, 300);
			this.groupBox4.TabIndex = 155;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Stimulation Parameters";
			this.groupBox4.Enter += new System.EventHandler(this.groupBox4_Enter);
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = SystemColors.Control;
			this.pictureBox2.BorderStyle = BorderStyle.Fixed3D;
			this.pictureBox2.Location = new Point(232, 147);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(534, 107);
			this.pictureBox2.TabIndex = 206;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Visible = false;
			// 
			// label39
			// 
			this.label39.Location = new Point(848, 149);
			this.label39.Name = "label39";
			this.label39.Size = new Size(83, 16);
			this.label39.TabIndex = 205;
			this.label39.Text = "Mixer ";
			// 
			// pictureLockT4
			// 
			this.pictureLockT4.InitialImage = ((Image)(resources.GetObject("pictureLockT4.InitialImage")));
			this.pictureLockT4.Location = new Point(805, 58);
			this.pictureLockT4.Name = "pictureLockT4";
			this.pictureLockT4.Size = new Size(25, 47);
			this.pictureLockT4.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureLockT4.TabIndex = 139;
			this.pictureLockT4.TabStop = false;
			// 
			// pictureLockN2
			// 
			this.pictureLockN2.ErrorImage = null;
			this.pictureLockN2.InitialImage = ((Image)(resources.GetObject("pictureLockN2.InitialImage")));
			this.pictureLockN2.Location = new Point(955, 57);
			this.pictureLockN2.Name = "pictureLockN2";
			this.pictureLockN2.Size = new Size(25, 47);
			this.pictureLockN2.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureLockN2.TabIndex = 140;
			this.pictureLockN2.TabStop = false;
			this.pictureLockN2.Click += new System.EventHandler(this.pictureLockN2_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.RecordingTimeNumericUpDown);
			this.groupBox3.Controls.Add(this.TrialNumbersNumericUpDown);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label21);
			this.groupBox3.Controls.Add(this.label22);
			this.groupBox3.Controls.Add(this.t4N2_lock);
			this.groupBox3.Controls.Add(this.TrialPeriodNumericUpDown);
			this.groupBox3.Location = new Point(536, 70);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(425, 71);
			this.groupBox3.TabIndex = 154;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Recording Parameters";
			this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
			// 
			// label30
			// 
			this.label30.Font = new Font("Symbol", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
			this.label30.Location = new Point(786, 43);
			this.label30.Name = "label30";
			this.label30.Size = new Size(10, 15);
			this.label30.TabIndex = 152;
			this.label30.Text = "m";
			// 
			// label32
			// 
			this.label32.Location = new Point(794, 43);
			this.label32.Name = "label32";
			this.label32.Size = new Size(8, 18);
			this.label32.TabIndex = 153;
			this.label32.Text = "s";
			// 
			// label28
			// 
			this.label28.Font = new Font("Symbol", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
			this.label28.Location = new Point(216, 46);
			this.label28.Name = "label28";
			this.label28.Size = new Size(10, 15);
			this.label28.TabIndex = 150;
			this.label28.Text = "m";
			// 
			// label29
			// 
			this.label29.Location = new Point(224, 46);
			this.label29.Name = "label29";
			this.label29.Size = new Size(8, 18);
			this.label29.TabIndex = 151;
			this.label29.Text = "s";
			// 
			// label25
			// 
			this.label25.Font = new Font("Symbol", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
			this.label25.Location = new Point(358, 43);
			this.label25.Name = "label25";
			this.label25.Size = new Size(10, 15);
			this.label25.TabIndex = 148;
			this.label25.Text = "m";
			// 
			// label26
			// 
			this.label26.Location = new Point(366, 44);
			this.label26.Name = "label26";
			this.label26.Size = new Size(8, 18);
			this.label26.TabIndex = 149;
			this.label26.Text = "s";
			// 
			// label23
			// 
			this.label23.Font = new Font("Symbol", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
			this.label23.Location = new Point(503, 43);
			this.label23.Name = "label23";
			this.label23.Size = new Size(10, 15);
			this.label23.TabIndex = 146;
			this.label23.Text = "m";
			// 
			// label24
			// 
			this.label24.Location = new Point(511, 44);
			this.label24.Name = "label24";
			this.label24.Size = new Size(8, 18);
			this.label24.TabIndex = 147;
			this.label24.Text = "s";
			// 
			// groupBoxi2
			// 
			this.groupBoxi2.Controls.Add(this.FixedCurrent2);
			this.groupBoxi2.Controls.Add(this.groupBox1);
			this.groupBoxi2.Controls.Add(this.Current2);
			this.groupBoxi2.Controls.Add(this.label11);
			this.groupBoxi2.Controls.Add(this.idi22);
			this.groupBoxi2.Controls.Add(this.idi21);
			this.groupBoxi2.Controls.Add(this.is24);
			this.groupBoxi2.Controls.Add(this.is23);
			this.groupBoxi2.Controls.Add(this.is22);
			this.groupBoxi2.Controls.Add(this.is21);
			this.groupBoxi2.Controls.Add(this.selecti2);
			this.groupBoxi2.Controls.Add(this.label9);
			this.groupBoxi2.Location = new Point(357, 15);
			this.groupBoxi2.Name = "groupBoxi2";
			this.groupBoxi2.Size = new Size(190, 282);
			this.groupBoxi2.TabIndex = 151;
			this.groupBoxi2.TabStop = false;
			this.groupBoxi2.Text = "Internal Stimulator2";
			// 
			// FixedCurrent2
			// 
			this.FixedCurrent2.AutoSize = true;
			this.FixedCurrent2.CheckAlign = ContentAlignment.MiddleRight;
			this.FixedCurrent2.Location = new Point(99, 252);
			this.FixedCurrent2.Name = "FixedCurrent2";
			this.FixedCurrent2.Size = new Size(15, 14);
			this.FixedCurrent2.TabIndex = 194;
			this.FixedCurrent2.UseVisualStyleBackColor = true;
			this.FixedCurrent2.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// Current2
			// 
			this.Current2.Location = new Point(118, 248);
			this.Current2.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
			this.Current2.Name = "Current2";
			this.Current2.Size = new Size(57, 20);
			this.Current2.TabIndex = 163;
			// 
			// label11
			// 
			this.label11.Location = new Point(6, 250);
			this.label11.Name = "label11";
			this.label11.Size = new Size(97, 20);
			this.label11.TabIndex = 195;
			this.label11.Text = "Fixed Current(uA)";
			// 
			// idi22
			// 
			this.idi22.AutoSize = true;
			this.idi22.CheckAlign = ContentAlignment.MiddleRight;
			this.idi22.Location = new Point(42, 201);
			this.idi22.Name = "idi22";
			this.idi22.Size = new Size(91, 17);
			this.idi22.TabIndex = 162;
			this.idi22.Text = "Digital Input 2";
			this.idi22.UseVisualStyleBackColor = true;
			// 
			// idi21
			// 
			this.idi21.AutoSize = true;
			this.idi21.CheckAlign = ContentAlignment.MiddleRight;
			this.idi21.Location = new Point(42, 176);
			this.idi21.Name = "idi21";
			this.idi21.Size = new Size(91, 17);
			this.idi21.TabIndex = 161;
			this.idi21.Text = "Digital Input 1";
			this.idi21.UseVisualStyleBackColor = true;
			// 
			// is24
			// 
			this.is24.AutoSize = true;
			this.is24.CheckAlign = ContentAlignment.MiddleRight;
			this.is24.Location = new Point(67, 151);
			this.is24.Name = "is24";
			this.is24.Size = new Size(66, 17);
			this.is24.TabIndex = 160;
			this.is24.Text = "Pattern4";
			this.is24.UseVisualStyleBackColor = true;
			// 
			// is23
			// 
			this.is23.AutoSize = true;
			this.is23.CheckAlign = ContentAlignment.MiddleRight;
			this.is23.Location = new Point(67, 126);
			this.is23.Name = "is23";
			this.is23.Size = new Size(66, 17);
			this.is23.TabIndex = 159;
			this.is23.Text = "Pattern3";
			this.is23.UseVisualStyleBackColor = true;
			// 
			// is22
			// 
			this.is22.AutoSize = true;
			this.is22.CheckAlign = ContentAlignment.MiddleRight;
			this.is22.Location = new Point(67, 101);
			this.is22.Name = "is22";
			this.is22.Size = new Size(66, 17);
			this.is22.TabIndex = 158;
			this.is22.Text = "Pattern2";
			this.is22.UseVisualStyleBackColor = true;
			// 
			// is21
			// 
			this.is21.AutoSize = true;
			this.is21.CheckAlign = ContentAlignment.MiddleRight;
			this.is21.Location = new Point(67, 76);
			this.is21.Name = "is21";
			this.is21.Size = new Size(66, 17);
			this.is21.TabIndex = 157;
			this.is21.Text = "Pattern1";
			this.is21.UseVisualStyleBackColor = true;
			// 
			// selecti2
			// 
			this.selecti2.AutoSize = true;
			this.selecti2.CheckAlign = ContentAlignment.MiddleRight;
			this.selecti2.Location = new Point(111, 0);
			this.selecti2.Name = "selecti2";
			this.selecti2.Size = new Size(15, 14);
			this.selecti2.TabIndex = 145;
			this.selecti2.UseVisualStyleBackColor = true;
			this.selecti2.CheckedChanged += new System.EventHandler(this.selecti2_CheckedChanged);
			// 
			// label9
			// 
			this.label9.Location = new Point(27, 19);
			this.label9.Name = "label9";
			this.label9.Size = new Size(31, 16);
			this.label9.TabIndex = 128;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.groupBoxd4);
			this.groupBox2.Controls.Add(this.groupBoxd3);
			this.groupBox2.Controls.Add(this.groupBoxi1);
			this.groupBox2.Controls.Add(this.groupBoxi2);
			this.groupBox2.Controls.Add(this.SaveModegroup);
			this.groupBox2.Location = new Point(6, 307);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(984, 308);
			this.groupBox2.TabIndex = 154;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Mixers";
			this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
			// 
			// SaveModegroup
			// 
			this.SaveModegroup.Controls.Add(this.Saveradio2);
			this.SaveModegroup.Controls.Add(this.Saveradio1);
			this.SaveModegroup.Location = new Point(10, 19);
			this.SaveModegroup.Name = "SaveModegroup";
			this.SaveModegroup.Size = new Size(127, 103);
			this.SaveModegroup.TabIndex = 160;
			this.SaveModegroup.TabStop = false;
			this.SaveModegroup.Text = "SaveMode";
			this.SaveModegroup.Visible = false;
			// 
			// Saveradio2
			// 
			this.Saveradio2.AutoSize = true;
			this.Saveradio2.Location = new Point(14, 62);
			this.Saveradio2.Name = "Saveradio2";
			this.Saveradio2.Size = new Size(104, 17);
			this.Saveradio2.TabIndex = 159;
			this.Saveradio2.Text = "Advanced Mode";
			this.Saveradio2.UseVisualStyleBackColor = true;
			this.Saveradio2.CheckedChanged += new System.EventHandler(this.Saveradio2_CheckedChanged);
			// 
			// Saveradio1
			// 
			this.Saveradio1.AutoSize = true;
			this.Saveradio1.Checked = true;
			this.Saveradio1.Location = new Point(14, 30);
			this.Saveradio1.Name = "Saveradio1";
			this.Saveradio1.Size = new Size(86, 17);
			this.Saveradio1.TabIndex = 158;
			this.Saveradio1.TabStop = true;
			this.Saveradio1.Text = "Simple Mode";
			this.Saveradio1.UseVisualStyleBackColor = true;
			this.Saveradio1.CheckedChanged += new System.EventHandler(this.Saveradio1_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Location = new Point(24, 22);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(145, 40);
			this.groupBox1.TabIndex = 199;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "MixerMode";
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Checked = true;
			this.radioButton2.Location = new Point(69, 17);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new Size(41, 17);
			this.radioButton2.TabIndex = 196;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "OR";
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.radioButton1);
			this.groupBox6.Location = new Point(24, 22);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new Size(145, 40);
			this.groupBox6.TabIndex = 212;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "MixerMode";
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new Point(69, 17);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new Size(41, 17);
			this.radioButton1.TabIndex = 196;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "OR";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// Protocol
			// 
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(1028, 662);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox2);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "Protocol";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Protocol";
			this.Load += new System.EventHandler(this.Protocol_Load);
			((System.ComponentModel.ISupportInitialize)(this.TrialPeriodNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrialNumbersNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_T1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RecordingTimeNumericUpDown)).EndInit();
			this.groupBoxd3.ResumeLayout(false);
			this.groupBoxd3.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.UpDownRiseTime1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_N2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_T4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_T3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_N1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_T2)).EndInit();
			this.groupBoxd4.ResumeLayout(false);
			this.groupBoxd4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.UpDownRiseTime2)).EndInit();
			this.groupBoxi1.ResumeLayout(false);
			this.groupBoxi1.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Current1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLockT4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLockN2)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBoxi2.ResumeLayout(false);
			this.groupBoxi2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Current2)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.SaveModegroup.ResumeLayout(false);
			this.SaveModegroup.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
