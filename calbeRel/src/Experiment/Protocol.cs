/*
 * Holds four stimulus patterns and the routing of patterns and digital inputs to four outputs,
 * previews the active pattern, and saves or loads them as binary protocol files. The pattern
 * controls call Onchange to copy their values into Stim[ActiveChannel]. DoUpdate and the loaders
 * write Stim back into the controls after setting ActiveChannelChanged, so the handlers they
 * trigger skip that copy. N2T4lock lays the common trial period and count over every keyed
 * pattern. Saving picks SimpleSave or AdvancedSave from the save-mode radio, and opening checks
 * the header and hands the file to one of three loaders.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Experiment
{
	/// <summary>
	/// Edits four stimulus patterns and their routing to four outputs, previews the active pattern,
	/// and saves or loads them as binary "SBC " files. Pattern values live in Stim, and routing
	/// lives in mix (Simple tab) or Advancedmix (Advanced tab).
	/// </summary>
	public class Protocol : System.Windows.Forms.Form
	{
		/// <summary>
		/// These statics are shared by every Protocol instance. Slot [0] holds the recording time,
		/// [1] the trial period in ms, [2] the trial count, and [3] and [4] the currents of
		/// stimulators 1 and 2.
		/// </summary>
		public static uint[] Stimulator = new uint[5];
		public static uint output_mode = 0;
		/// <summary>
		/// Used as a multiplier by StimDraw and StimDraw2. StimDraw sets it to 2 on every call, so
		/// StimDraw2 uses 1 only if it runs before any StimDraw.
		/// </summary>
		public static uint ZoomScale = 1;
		/// <summary>
		/// Simple-mode routing flags. SimpleSave and SBC_Ver1file_open use 7-slot groups, while
		/// SimpleSave1 uses the 21-slot layout of Advancedmix.
		/// </summary>
		public static bool[] mix = new bool[300];
		/// <summary>
		/// Four 21-slot blocks, one per output (stimulator 1, stimulator 2, output 3, output 4),
		/// followed by 84 and 85 for the two fixed-current checks. The shown code uses only indices
		/// 0..85.
		/// </summary>
		public static bool[] Advancedmix = new bool[300];
		/// <summary>
		/// Kept equal to AdvancedCurrent1 and AdvancedCurrent2 by their ValueChanged handlers.
		/// AdvancedSave copies these values into Stimulator[3] and Stimulator[4].
		/// </summary>
		public static uint[] AdvancedCurrentValue = new uint[2];
		/// <summary>
		/// Kept equal to the Advanced-tab rise-time controls by their handlers. The values are
		/// written at the end of subversion 4 and read back by SBC_Ver2file_open, which also writes
		/// them into those controls.
		/// </summary>
		public static uint[] AdvancedRiseTimeValue = new uint[2];
		
		/// <summary>
		/// T1 is the delay, T2 the pulse width, T3 the pulse cycle, T4 the trial period (µs per the
		/// labels), N1 the pulses per train and N2 the trial count. When key is set, T4 and N2
		/// follow the common trial controls through N2T4lock.
		/// </summary>
		public struct StimPattern
		{
			public uint T1;
			public uint T2;
			public uint T3;
			public uint T4;
			public uint N1;
			public uint N2;
			public bool key;
		}
		

		/// <summary>
		/// Array of structs, so fields must be assigned through Stim[i].X. Changing a copied
		/// element leaves the array unchanged.
		/// </summary>
		public StimPattern[] Stim = new StimPattern[4];
		/// <summary>
		/// Index 0..3 into Stim. Stim1to4 leaves it unchanged for any text other than
		/// Pattern1..Pattern4.
		/// </summary>
		public Int32 ActiveChannel = 0;
		/// <summary>
		/// Onchange compares it only against 0. The code sets it to 1 before writing a control, and
		/// Onchange resets it to 0.
		/// </summary>
		public Int32 ActiveChannelChanged=0;
		public Int32 SelectChannel=0;	
		/// <summary>
		/// Set by OpenMenu_Click; each loader reopens the file by this name.
		/// </summary>
		private string Protocolfilename="";
		
		/// <summary>
		/// StimDraw refreshes T1, T2, T3 and N1 of this set from the active pattern, and StimDraw0
		/// reads them. Because they are static, the values are shared by every Protocol window.
		/// </summary>
		public static uint  Ch1_T1;
		public static uint  Ch1_T2;
		public static uint  Ch1_T3;
		public static uint  Ch1_T4;
		public static uint  Ch1_N1;
		public static uint  Ch1_N2;
		
		public static uint  Ch2_T1;
		public static uint  Ch2_T2;
		public static uint  Ch2_T3;
		public static uint  Ch2_T4;
		public static uint  Ch2_N1;
		public static uint  Ch2_N2;
		
		public static uint  Ch3_T1;
		public static uint  Ch3_T2;
		public static uint  Ch3_T3;
		public static uint  Ch3_T4;
		public static uint  Ch3_T5;
		public static uint  Ch3_N1;
		public static uint  Ch3_N2;
		
		public static uint  Ch4_T1;
		public static uint  Ch4_T2;
		public static uint  Ch4_T3;
		public static uint  Ch4_T4;
		public static uint  Ch4_T5;
		public static uint  Ch4_N1;
		public static uint  Ch4_N2;
		
		
		/// <summary>
		/// Mirrors of the two Simple-tab rise-time controls, kept in step by
		/// UpDownRiseTime1_ValueChanged and UpDownRiseTime2_ValueChanged. SimpleSave and
		/// SimpleSave1 write them, and the two simple loaders read them back.
		/// </summary>
		public uint RiseTime1;
		public uint RiseTime2;

		private System.Windows.Forms.MenuItem SaveMenu;
		private System.Windows.Forms.MenuItem OpenMenu;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox Stim1to4;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.NumericUpDown TrialPeriodNumericUpDown;
		private System.Windows.Forms.NumericUpDown TrialNumbersNumericUpDown;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown NumericUpDown_T1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.NumericUpDown RecordingTimeNumericUpDown;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.GroupBox groupBoxd3;
		private System.Windows.Forms.CheckBox ddi32;
		private System.Windows.Forms.CheckBox ddi31;
		private System.Windows.Forms.CheckBox ds34;
		private System.Windows.Forms.CheckBox ds33;
		private System.Windows.Forms.CheckBox ds32;
		private System.Windows.Forms.CheckBox ds31;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.CheckBox selectd3;
		private System.Windows.Forms.PictureBox pictureLockT4;
		private System.Windows.Forms.PictureBox pictureLockN2;
		private System.Windows.Forms.CheckBox t4N2_lock;
		private System.Windows.Forms.NumericUpDown NumericUpDown_N2;
		private System.Windows.Forms.NumericUpDown NumericUpDown_T4;
		private System.Windows.Forms.NumericUpDown NumericUpDown_T3;
		private System.Windows.Forms.NumericUpDown NumericUpDown_N1;
		private System.Windows.Forms.NumericUpDown NumericUpDown_T2;
		private System.Windows.Forms.GroupBox groupBoxd4;
		private System.Windows.Forms.CheckBox ddi42;
		private System.Windows.Forms.CheckBox ddi41;
		private System.Windows.Forms.CheckBox ds44;
		private System.Windows.Forms.CheckBox ds43;
		private System.Windows.Forms.CheckBox ds42;
		private System.Windows.Forms.CheckBox ds41;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox selectd4;
		private System.Windows.Forms.GroupBox groupBoxi1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.NumericUpDown Current1;
		private System.Windows.Forms.CheckBox idi12;
		private System.Windows.Forms.CheckBox idi11;
		private System.Windows.Forms.CheckBox is14;
		private System.Windows.Forms.CheckBox is13;
		private System.Windows.Forms.CheckBox is12;
		private System.Windows.Forms.CheckBox is11;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox selecti1;
		private System.Windows.Forms.GroupBox groupBoxi2;
		private System.Windows.Forms.CheckBox idi22;
		private System.Windows.Forms.NumericUpDown Current2;
		private System.Windows.Forms.CheckBox idi21;
		private System.Windows.Forms.CheckBox is24;
		private System.Windows.Forms.CheckBox is23;
		private System.Windows.Forms.CheckBox is22;
		private System.Windows.Forms.CheckBox is21;
		private System.Windows.Forms.CheckBox selecti2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox FixedCurrent1;
		private System.Windows.Forms.CheckBox FixedCurrent2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.CheckBox OP4checkBox;
		private System.Windows.Forms.CheckBox OP3checkBox;
		private System.Windows.Forms.CheckBox OP2checkBox;
		private System.Windows.Forms.CheckBox OP1checkBox;
		private System.Windows.Forms.CheckBox OT2checkBox;
		private System.Windows.Forms.CheckBox OT1checkBox;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.CheckedListBox Tiger2checkedList;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.CheckedListBox Tiger1checkedList;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.NumericUpDown AdvancedCurrent2;
		private System.Windows.Forms.CheckBox AdvancedFixedCurrent2;
		private System.Windows.Forms.NumericUpDown AdvancedCurrent1;
		private System.Windows.Forms.CheckBox AdvancedFixedCurrent1;
		private System.Windows.Forms.CheckBox ODI2checkBox;
		private System.Windows.Forms.CheckBox ODI1checkBox;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox SaveModegroup;
		private System.Windows.Forms.RadioButton Saveradio2;
		private System.Windows.Forms.RadioButton Saveradio1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.NumericUpDown UpDownRiseTime1;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.NumericUpDown UpDownRiseTime2;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.CheckedListBox MixercomboBox;
		private System.Windows.Forms.GroupBox groupBoxSelected;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.NumericUpDown AdvancedRiseTime1;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.GroupBox GroupMechanical1;
		private System.Windows.Forms.GroupBox GroupMechanical2;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.NumericUpDown AdvancedRiseTime2;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.GroupBox GroupCurrent1;
		private System.Windows.Forms.GroupBox GroupCurrent2;

		/// <summary>
		/// Container for the designer components; Dispose releases it when the form is disposed.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls. The enable states, lock pictures and mixer selection are set
		/// up later in Protocol_Load.
		/// </summary>
		public Protocol()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Draws the Ch1_ pattern into a 900×60 bitmap and shows it in pictureBox1, with the
		/// baseline at y 55 and pulse tops at y 5. Example: T1 = 0, T2 = 450, T3 = 900 and N1 = 1
		/// give z = 2, so the pulse is high from 0 to 225 px and the cycle ends at 450 px.
		/// </summary>
		public void StimDraw0()
		{
			Bitmap bmp = new Bitmap(900,60);
			Graphics g = Graphics.FromImage(bmp);

			// Same scaling as StimDraw, but across 900 px and with no zoom factor.
			uint z = (Ch1_T1+Ch1_N1*Ch1_T3)/900 +1;
			uint sT1 = Ch1_T1/z;
			uint sT2 = Ch1_T2/z;
			uint sT3 = Ch1_T3/z;
			uint sN1 = Ch1_N1/z;

			// The delay is drawn as a low line from 0 to T1/z, before the first pulse.
			g.DrawLine( new Pen(Color.Red),0,55,Ch1_T1/z,55);
			// Each pulse is four segments: a rising edge at the cycle start, a top lasting T2, a
			// falling edge, then a low line until the next cycle starts T3 after the previous one.
			for(uint i=0;i<Ch1_N1;i++)
			{
				g.DrawLine( new Pen(Color.Red),sT1 + i*sT3,5,sT1+i*sT3,55);
				g.DrawLine( new Pen(Color.Red),sT1 + i*sT3,5,sT1+sT2+i*sT3,5);
				g.DrawLine( new Pen(Color.Red),sT1 + sT2 + i*sT3 ,5,sT1+sT2 + i*sT3 ,55);
				g.DrawLine( new Pen(Color.Red),sT1+sT2 + i*sT3,55,sT1 +sT3+ i*sT3 ,55);
			}
			pictureBox1.Image = bmp;
		}

		/// <summary>
		/// Draws the active pattern into a 1000×50 bitmap and shows it in pictureBox1. The T1, T2,
		/// T3 and N1 handlers, the pattern selector, Save and all three loaders call it after Stim
		/// is updated.
		/// </summary>
		public void StimDraw()
		{
			Bitmap bmp = new Bitmap(1000,50);
			Graphics g = Graphics.FromImage(bmp);

			Bitmap bmp2 = new Bitmap(1000,50);
			Graphics g2 = Graphics.FromImage(bmp2);
				
			// Copies the active pattern into the shared Ch1_ statics. Ch1_T4 is not copied here,
			// so sN1 uses whatever value it last held.
			Ch1_T1 = Stim[ActiveChannel].T1;
			Ch1_T2 = Stim[ActiveChannel].T2;
			Ch1_T3 = Stim[ActiveChannel].T3;
			Ch1_N1 = Stim[ActiveChannel].N1;
			// Because ZoomScale is static, this assignment also sets the scale that StimDraw2 uses
			// on its next call.
			ZoomScale =2;

			// The scale divisor is the train length T1 + N1·T3 per 100 units, plus 1 so an
			// all-zero pattern still divides. With ZoomScale 2 the train spans about 200 px of the
			// 1000-px bitmap. Example: T1 = 1000, N1 = 10 and T3 = 5000 give z = 511, and the last
			// cycle ends at 51000·2/511 = 199 px. Integer division truncates, so a duration below
			// z/2 draws as 0 px.
			uint z = (Ch1_T1+Ch1_N1*Ch1_T3)/100+1;
			uint sT1 = Ch1_T1*ZoomScale/z;
			uint sT2 = Ch1_T2*ZoomScale/z;
			uint sT3 = Ch1_T3*ZoomScale/z;
			uint sN1 = Ch1_T4*ZoomScale/z;
			// j stays 0, so the sN1·j offset is always zero and only the first trial is drawn.
			uint i,j=0;
			
			// Yellow marks the delay on the baseline at y 30. In the loop, red draws the rising
			// edge, top and falling edge of each pulse, and green draws the low part up to the
			// next cycle.
			g.DrawLine( new Pen(Color.Yellow),0,30,sT1,30);

			for(i=0;i<Ch1_N1;i++)
			{
				g.DrawLine( new Pen(Color.Red),sN1*j+sT1 + i*sT3,5,sN1*j+sT1+i*sT3,30);
				g.DrawLine( new Pen(Color.Red),sN1*j+sT1 + i*sT3,5,sN1*j+sT1+sT2+i*sT3,5);
				g.DrawLine( new Pen(Color.Red),sN1*j+sT1 + sT2 + i*sT3 ,5,sN1*j+sT1+sT2 + i*sT3 ,30);
				g.DrawLine( new Pen(Color.Green),sN1*j+sT1+sT2 + i*sT3,30,sN1*j+sT1 +sT3+ i*sT3 ,30);
			}
			pictureBox1.Image = bmp;
		}

		/// <summary>
		/// Scales patterns 3 and 4 from the Ch3_ and Ch4_ statics onto one time axis, with a
		/// divisor per 1000 units rather than per 100. It then draws pattern 3's train into bmp and
		/// pattern 4's delay into bmp2.
		/// </summary>
		public void StimDraw2()
		{
			Bitmap bmp = new Bitmap(1000,40);
			Graphics g = Graphics.FromImage(bmp);

			Bitmap bmp2 = new Bitmap(1000,40);
			Graphics g2 = Graphics.FromImage(bmp2);
				
			// Example: T1 = 500, N1 = 3 and T3 = 1000 give z = 3500/1000 + 1 = 4.
			uint z = (Ch3_T1+Ch3_N1*Ch3_T3)/1000+1;

			uint tz = (Ch4_T1+Ch4_N1*Ch4_T3)/1000+1;

			// && binds tighter than ||. Pattern 4's scale wins when it is coarser and pattern 4
			// has pulses, or when pattern 3 has none, so both trains share one time axis.
			if(tz>z&&Ch4_N1!=0||Ch3_N1==0)	z = tz;

			// Example of the choice above: z = 3 and tz = 5, with pattern 4 having pulses, gives z
			// = 5. If pattern 3 has no pulses, tz is used even when it is smaller.
			uint sT1 = Ch3_T1*ZoomScale/z;
			uint sT2 = Ch3_T2*ZoomScale/z;
			uint sT3 = Ch3_T3*ZoomScale/z;
			uint sN1 = Ch3_T4*ZoomScale/z;
			uint i,j=0;
			
			g.DrawLine( new Pen(Color.Yellow),0,30,sT1,30);

			for(i=0;i<Ch3_N1;i++)
			{
				g.DrawLine( new Pen(Color.Red),sN1*j+sT1 + i*sT3,5,sN1*j+sT1+i*sT3,30);
				g.DrawLine( new Pen(Color.Red),sN1*j+sT1 + i*sT3,5,sN1*j+sT1+sT2+i*sT3,5);
				g.DrawLine( new Pen(Color.Red),sN1*j+sT1 + sT2 + i*sT3 ,5,sN1*j+sT1+sT2 + i*sT3 ,30);
				g.DrawLine( new Pen(Color.Green),sN1*j+sT1+sT2 + i*sT3,30,sN1*j+sT1 +sT3+ i*sT3 ,30);
			}

			uint sT1_b = Ch4_T1*ZoomScale/z;
			uint sT2_b = Ch4_T2*ZoomScale/z;
			uint sT3_b = Ch4_T3*ZoomScale/z;
			uint sN1_b = Ch4_T4*ZoomScale/z;

			g2.DrawLine( new Pen(Color.Yellow),0,30,sT1_b,30);
		}

		/// <summary>
		/// Parses one "name=value" line and returns the decimal integer between the first '=' and
		/// any second '='. A missing '=' throws IndexOutOfRangeException and a non-numeric value
		/// throws FormatException. At end of stream ReadLine returns null, so Split throws
		/// NullReferenceException.
		/// </summary>
		private int ReadPattern(StreamReader streamReader) 
		{
			string read = streamReader.ReadLine();
			string[] split = read.Split('=');
			return Convert.ToInt32(split[1], 10);
		}

		private void RecordingTimeNumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Order matters. Onchange first stores or discards pending pattern edits, N2T4lock then
		/// overwrites T4 and N2 of keyed patterns with the new trial period, and DoUpdate shows the
		/// result in the pattern controls.
		/// </summary>
		private void TrialPeriodNumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			Onchange();
			N2T4lock();
			DoUpdate();
		}

		/// <summary>
		/// Pushes Stim[ActiveChannel] and both rise times into the controls. The flag is set again
		/// before every write because each ValueChanged handler that runs consumes it through
		/// Onchange.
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
			// When the lock box changes state, its handler runs Onchange, N2T4lock and DoUpdate
			// again for the same pattern. In that nested DoUpdate the box already matches the key,
			// so the recursion stops after one level.
			t4N2_lock.Checked = Stim[ActiveChannel].key;
		}

		/// <summary>
		/// ActiveChannel changes before DoUpdate so the controls show the newly chosen pattern.
		/// Edits to the previous pattern were already stored by each control's own handler.
		/// </summary>
		private void Stim1to4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(Stim1to4.Text=="Pattern1")ActiveChannel=0;
			if(Stim1to4.Text=="Pattern2")ActiveChannel=1;
			if(Stim1to4.Text=="Pattern3")ActiveChannel=2;
			if(Stim1to4.Text=="Pattern4")ActiveChannel=3;
			DoUpdate();
			StimDraw();
		}



		/// <summary>
		/// When the active pattern's key is set, locks the T4 and N2 controls and shows the lock
		/// pictures. It then copies the common trial values into every keyed pattern.
		/// </summary>
		private void N2T4lock()
		{
			int i;
			if(Stim[ActiveChannel].key)
				{
				// While disabled, T4 and N2 can change only through the trial controls or through
				// code.
				NumericUpDown_T4.Enabled = false;
				NumericUpDown_N2.Enabled = false;
				pictureLockT4.Visible = true;
				pictureLockN2.Visible = true;
				// The trial-period control is in ms and T4 is in µs (the Symbol-font "m" beside T4
				// renders as µ), hence the factor: 250 ms gives T4 = 250000. The cast applies to
				// the decimal before the multiply, so the product is computed in uint.
				Stim[ActiveChannel].T4 = (uint)TrialPeriodNumericUpDown.Value*1000;
				// The count needs no scaling, because Trial Numbers and N2 are both plain counts.
				Stim[ActiveChannel].N2 = (uint)TrialNumbersNumericUpDown.Value;
				}
			else
			{
				NumericUpDown_T4.Enabled = true;
				NumericUpDown_N2.Enabled = true;
				pictureLockT4.Visible = false;
				pictureLockN2.Visible = false;
			}

			// Every pattern whose key is set gets the common trial values, not only the active
			// one, so one trial-period change reaches all locked patterns.
			for(i=0;i<4;i++)
			{
				if(Stim[i].key)
				{
					Stim[i].T4 = (uint)TrialPeriodNumericUpDown.Value*1000;
					Stim[i].N2 = (uint)TrialNumbersNumericUpDown.Value;
				}
			}
		}

		/// <summary>
		/// Enables each group's routing checks only while its select box is checked. A current box
		/// is enabled only when both its group and its fixed-current box are checked.
		/// </summary>
		private void select()
		{
			if( !selectd3.Checked)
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
			if( !selectd4.Checked)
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


			// Current1 is disabled here as well, because its own enable rule depends on
			// FixedCurrent1, which is disabled along with the group.
			if(!selecti1.Checked)
			{
				is11.Enabled=false;
				is12.Enabled=false;
				is13.Enabled=false;
				is14.Enabled=false;
				idi11.Enabled=false;
				idi12.Enabled=false;
				FixedCurrent1.Enabled = false;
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
				FixedCurrent1.Enabled = true;
				
				// This is the same rule as FixedCurrent1's CheckedChanged handler. It is applied
				// again here because re-enabling the group does not raise that event.
				if(FixedCurrent1.Checked)
					Current1.Enabled = true;
				else 
					Current1.Enabled = false;
			}

			if(!selecti2.Checked)
			{
				is21.Enabled=false;
				is22.Enabled=false;
				is23.Enabled=false;
				is24.Enabled=false;
				idi21.Enabled=false;
				idi22.Enabled=false;
				FixedCurrent2.Enabled = false;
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
				FixedCurrent2.Enabled = true;

				if(FixedCurrent2.Checked)
					Current2.Enabled = true;
				else 
					Current2.Enabled = false;


			}
		}

		/// <summary>
		/// Copies the six pattern controls into Stim[ActiveChannel] unless ActiveChannelChanged is
		/// set. Code that writes a control sets the flag to 1 first, so the ValueChanged handler it
		/// triggers skips the copy, and every call clears the flag again. Writing an unchanged
		/// value raises no ValueChanged, so the flag then stays 1 and the next Onchange call skips
		/// its copy.
		/// </summary>
		private void Onchange()
		{
			if(ActiveChannelChanged == 0)
			{
				Stim[ActiveChannel].T1 = (uint)NumericUpDown_T1.Value;
				Stim[ActiveChannel].T2 = (uint)NumericUpDown_T2.Value;
				Stim[ActiveChannel].T3 = (uint)NumericUpDown_T3.Value;
				Stim[ActiveChannel].T4 = (uint)NumericUpDown_T4.Value;
				Stim[ActiveChannel].N1 = (uint)NumericUpDown_N1.Value;
				Stim[ActiveChannel].N2 = (uint)NumericUpDown_N2.Value;
			}
			ActiveChannelChanged = 0;

		}

		/// <summary>
		/// Also wired to the control's Leave event, so leaving the box reruns the copy and redraw
		/// even when the value did not change. T2, T3, T4, N1 and N2 are wired the same way.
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
		/// No redraw here: the preview does not depend on T4 or N2, so this handler and the N2 one
		/// only store the values.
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
		/// The key is stored before N2T4lock so the lock takes effect at once, and DoUpdate then
		/// shows the overwritten T4 and N2.
		/// </summary>
		private void t4TrialPeriod_lock_CheckedChanged(object sender, System.EventArgs e)
		{
			Stim[ActiveChannel].key=t4N2_lock.Checked;
			Onchange();
			N2T4lock();
			DoUpdate();
		}

		/// <summary>
		/// Same sequence as the trial-period handler: store pending edits, apply the new count as
		/// N2 to keyed patterns, then refresh the controls.
		/// </summary>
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

		private void selecti1_CheckedChanged(object sender, System.EventArgs e)
		{
			select();
		}

		private void selecti2_CheckedChanged(object sender, System.EventArgs e)
		{
			select();
		}

		/// <summary>
		/// The designer labels this item New Protocol; Pattern_Load resets every simple-mode
		/// control and pattern.
		/// </summary>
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

		/// <summary>
		/// The designer wires this to FixedCurrent1.CheckedChanged; Current1 is enabled only while
		/// that box is checked.
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(FixedCurrent1.Checked)
				Current1.Enabled = true;
			else
				Current1.Enabled = false;

		}

		private void label10_Click(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Wired to FixedCurrent2.CheckedChanged; it applies the same rule to Current2.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(FixedCurrent2.Checked)
				Current2.Enabled = true;
			else
				Current2.Enabled = false;

		}

		private void groupBox2_Enter(object sender, System.EventArgs e)
		{

		}

		private void ds41_CheckedChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Onchange runs first so the controls' current values reach Stim[ActiveChannel] before the
		/// file is written. It skips that copy if a guarded write left the flag set.
		/// </summary>
		private void SaveMenu_Click(object sender, System.EventArgs e)
		{
			Onchange();
			StimDraw();
			// Cancelling the dialog writes nothing, but the Stim update and preview above have
			// already taken effect.
			if(saveFileDialog1.ShowDialog()==DialogResult.OK)
			{
				// The two radios share one group and Saveradio1 starts checked, so exactly one
				// save runs. Simple mode writes subversion 1 and Advanced mode writes subversion
				// 4.
				if(Saveradio1.Checked)SimpleSave();
				if(Saveradio2.Checked)AdvancedSave();

			}
		}


		/// <summary>
		/// Writes subversion 4. The layout is "SBC " (four one-byte chars under BinaryWriter's
		/// default UTF-8), int 5, int 4, then 4×6 uint32 pattern fields in T1, T2, T3, T4, N1, N2
		/// order. After those come four mixer words, two fixed-current words, five Stimulator
		/// values, four key words and two rise times. SBC_Ver2file_open reads them back in exactly
		/// this order.
		/// </summary>
		private void AdvancedSave()
		{
			

			FileStream file = new FileStream(saveFileDialog1.FileName,
				                                  FileMode.OpenOrCreate, 
				                                  FileAccess.Write); 
			BinaryWriter bw = new BinaryWriter(file); 
			this.Text=saveFileDialog1.FileName;
			bw.Write((char)'S');
			bw.Write((char)'B');
			bw.Write((char)'C');
			bw.Write((char)' ');
			bw.Write((int)5);
			// Version 5, subversion 4. OpenMenu_Click accepts version 5 with subversions 1, 3 and
			// 4.
			bw.Write((int)4);

			int j,i;

			for (i=0; i<4; i++)
			{
				bw.Write((uint)Stim[i].T1);
				bw.Write((uint)Stim[i].T2);
				bw.Write((uint)Stim[i].T3);
				bw.Write((uint)Stim[i].T4);
				bw.Write((uint)Stim[i].N1);
				bw.Write((uint)Stim[i].N2);
			}

			int num=0;
			uint wvalue=0;
			
			// One word per output c (0 stimulator 1, 1 stimulator 2, 2 and 3 the
			// digital/mechanical outputs). Bits 0–5 are the trigger 1 sources
			// (Advancedmix[c*21+0..5]) and bits 6–11 the trigger 2 sources. Bits 12–19 are the OR
			// entries OT1, OT2, OP1–OP4, ODI1 and ODI2, and bit 20 is the output's enable check.
			// Example: output 1 with Pattern 2 in trigger 1 and OT1 set has bits 1 and 12, so the
			// word is 4098.
			for (int c=0; c<4; c++)
			{
				wvalue=0;

				for(j=0;j<2; j++)
				{
					for (i = 0; i < 6; i++)
					{
						// Math.Pow gives an exact double for powers of two up to 2^20, and each
						// bit is added at most once, so the sum equals a bitwise OR.
						if(Advancedmix[c*21+j*6 + i])wvalue+=(uint)Math.Pow(2,(j*6 + i));
					}
				}
				for (i = 0; i < 8; i++)
				{
					if(Advancedmix[c*21+12 + i])wvalue+=(uint)Math.Pow(2,(12 + i));
				}
				if(Advancedmix[c*21+20])wvalue+=(uint)Math.Pow(2,(20));

				bw.Write( (uint)(wvalue));
				
			}
			num=0;
			// Index 84 (and 85 below) follows the four 21-slot blocks (4·21 = 84). Each holds the
			// fixed-current check of one stimulator and is written as a 0/1 word.
			if(Advancedmix[84])num=1;
			bw.Write((uint)num);
			
			num=0;
			if(Advancedmix[85])num=1;
			bw.Write((uint)num);
			

			// Save the stimulator common parameters
			Stimulator[0] = (uint)RecordingTimeNumericUpDown.Value;
			// The trial period is stored in ms as shown, not as the ×1000 T4 value.
			Stimulator[1] = (uint)TrialPeriodNumericUpDown.Value;
			Stimulator[2] = (uint)TrialNumbersNumericUpDown.Value;
			// Advanced mode stores the Advanced-tab currents here, while simple mode stores
			// Current1 and Current2 in the same two slots.
			Stimulator[3] = (uint)AdvancedCurrentValue[0];
			Stimulator[4] = (uint)AdvancedCurrentValue[1];

			for (i=0; i<5; i++)
				bw.Write((uint)Stimulator[i]);
			// Keys are written as exact 0/1 words, and every loader treats only 1 as set.
			for (i=0; i<4; i++)
			{
				if(Stim[i].key)
					bw.Write((uint)1);
				else
					bw.Write((uint)0);
			}

			// These are the Advanced-tab rise times; the simple saves write RiseTime1 and
			// RiseTime2 in the same position.
			bw.Write((uint)AdvancedRiseTimeValue[0]);
			bw.Write((uint)AdvancedRiseTimeValue[1]);

			bw.Close(); 
		}


		/// <summary>
		/// Writes subversion 1. Here mix uses a 7-slot stride per group c (0 stimulator 1, 1
		/// stimulator 2, 2 output 3, 3 output 4). Slots 0–3 are patterns, 4–5 digital inputs and 6
		/// the group's select check, while 35 and 36 hold the fixed-current checks.
		/// </summary>
		private void SimpleSave()
		{
			mix[0] = is11.Checked;
			mix[1] = is12.Checked;
			mix[2] = is13.Checked;
			mix[3] = is14.Checked;
			mix[4] = idi11.Checked;
			mix[5] = idi12.Checked;
			mix[6] = selecti1.Checked;
			
			mix[7] = is21.Checked;
			mix[8] = is22.Checked;
			mix[9] = is23.Checked;
			mix[10] = is24.Checked;
			mix[11] = idi21.Checked;
			mix[12] = idi22.Checked;
			mix[13] = selecti2.Checked;
			

			mix[14] = ds31.Checked;
			mix[15] = ds32.Checked;
			mix[16] = ds33.Checked;
			mix[17] = ds34.Checked;
			mix[18] = ddi31.Checked;
			mix[19] = ddi32.Checked;
			mix[20] = selectd3.Checked;
			
			mix[21] = ds41.Checked;
			mix[22] = ds42.Checked;
			mix[23] = ds43.Checked;
			mix[24] = ds44.Checked;
			mix[25] = ddi41.Checked;
			mix[26] = ddi42.Checked;
			mix[27] = selectd4.Checked;

			// Slots 35 and 36 lie just past the five 7-slot groups (5·7 = 35).
			mix[35] = FixedCurrent1.Checked;
			mix[36] = FixedCurrent2.Checked;


			// Save the pattern parameters 
			FileStream file = new FileStream(saveFileDialog1.FileName,
				FileMode.OpenOrCreate, 
				FileAccess.Write); 
			BinaryWriter bw = new BinaryWriter(file); 
			this.Text=saveFileDialog1.FileName;
			bw.Write((char)'S');
			bw.Write((char)'B');
			bw.Write((char)'C');
			bw.Write((char)' ');
			bw.Write((int)5);
			bw.Write((int)1);
			
			int c,j,i;

			for (i=0; i<4; i++)
			{
				bw.Write((uint)Stim[i].T1);
				bw.Write((uint)Stim[i].T2);
				bw.Write((uint)Stim[i].T3);
				bw.Write((uint)Stim[i].T4);
				bw.Write((uint)Stim[i].N1);
				bw.Write((uint)Stim[i].N2);
			}

			int k=0;
			
			// Writes five words, one per 7-slot group. Example: stimulator 1 with Pattern 1 and
			// its select check sets bits 0 and 6, so the word is 65. The fifth word packs
			// mix[28..34], which this method does not assign.
			for (c=0; c<5; c++)
			{
				k=0;
				for(j=0;j<7; j++)
				{
					if(mix[c*7+j])k+=(int)Math.Pow(2,j);

				}
				bw.Write((uint)k);
			}
			
			k=0;
			if(mix[35])k=1;
			bw.Write((uint)k);
			
			k=0;
			if(mix[36])k=1;
			bw.Write((uint)k);
	
			// Save the stimulator common parameters
			Stimulator[0] = (uint)RecordingTimeNumericUpDown.Value;
			Stimulator[1] = (uint)TrialPeriodNumericUpDown.Value;
			Stimulator[2] = (uint)TrialNumbersNumericUpDown.Value;
			Stimulator[3] = (uint)Current1.Value;
			Stimulator[4] = (uint)Current2.Value;

			for (i=0; i<5; i++)
				bw.Write((uint)Stimulator[i]);
			for (i=0; i<4; i++)
			{
				if(Stim[i].key)
					bw.Write((uint)1);
				else
					bw.Write((uint)0);
			}


			// Refreshed from the controls before writing, although the rise-time handlers normally
			// keep them equal already.
			RiseTime1 = (uint)UpDownRiseTime1.Value;
			RiseTime2 = (uint)UpDownRiseTime2.Value;
			bw.Write((uint)RiseTime1);
			bw.Write((uint)RiseTime2);

			// Five more words follow the rise times. For word c, each j in 0..1 adds 2 to the
			// power 0 or 1 depending on mix[37+c+j], so each word is 2 to 4: both slots clear give
			// 1+1 = 2, and both set give 2+2 = 4. Consecutive words share a slot, since word 0
			// reads 37 and 38 and word 1 reads 38 and 39.
			for (c=0; c<5; c++)
			{
				k=0;
				for(j=0;j<2; j++)
				{
					int tmp=0;

					if(mix[37+c+j])tmp=1;else tmp = 0;
					k+=(int)Math.Pow(2,tmp);

				}
				bw.Write((uint)k);
			}
			
			bw.Close(); 
		}

		
		/// <summary>
		/// Writes subversion 3 from the Simple-tab checks using the 21-slot layout. The OR slots 12
		/// and 13 are cleared, slots 14–19 take the pattern and digital-input checks, and slot 20
		/// takes the group's select check. Slots 0–11 are not assigned here, so bits 0–11 of each
		/// word carry whatever mix already held.
		/// </summary>
		private void SimpleSave1()
		{
			// Slot 20 of each 21-slot block is the select check: 20, 41, 62 and 83 for blocks 0 to
			// 3.
			mix[20] = selecti1.Checked;
			mix[41] = selecti2.Checked;
			mix[62] = selectd3.Checked;
			mix[83] = selectd4.Checked;
			FileStream file;
			BinaryWriter bw;
		
			int k=0;
			int c,j,i;


			k=0;

				// Block k starts at k·21, so for example slot 14 of block 1 is mix[35].
				mix[k*21+12]=false;
				mix[k*21+13]=false;
				mix[k*21+14] = is11.Checked;
				mix[k*21+15] = is12.Checked;
				mix[k*21+16] = is13.Checked;
				mix[k*21+17] = is14.Checked;
				mix[k*21+18] = idi11.Checked;
				mix[k*21+19] = idi12.Checked;

				k=1;
				mix[k*21+12]=false;
				mix[k*21+13]=false;
				mix[k*21+14] = is21.Checked;
				mix[k*21+15] = is22.Checked;
				mix[k*21+16] = is23.Checked;
				mix[k*21+17] = is24.Checked;
				mix[k*21+18] = idi21.Checked;
				mix[k*21+19] = idi22.Checked;

				k=2;
				mix[k*21+12]=false;
				mix[k*21+13]=false;
				mix[k*21+14] = ds31.Checked;
				mix[k*21+15] = ds32.Checked;
				mix[k*21+16] = ds33.Checked;
				mix[k*21+17] = ds34.Checked;
				mix[k*21+18] = ddi31.Checked;
				mix[k*21+19] = ddi32.Checked;

				k=3;
				mix[k*21+12]=false;
				mix[k*21+13]=false;
				mix[k*21+14] = ds41.Checked;
				mix[k*21+15] = ds42.Checked;
				mix[k*21+16] = ds43.Checked;
				mix[k*21+17] = ds44.Checked;
				mix[k*21+18] = ddi41.Checked;
				mix[k*21+19] = ddi42.Checked;


			// These checks and the mixer words below use AdvancedSave's encoding. Subversion 3
			// therefore differs from subversion 4 only in its source arrays, currents and rise
			// times.
			mix[84] = FixedCurrent1.Checked;
			mix[85] = FixedCurrent2.Checked;
		

			// Save the pattern parameters 
			file = new FileStream(saveFileDialog1.FileName,
				FileMode.OpenOrCreate, 
				FileAccess.Write); 
			bw = new BinaryWriter(file); 
			this.Text=saveFileDialog1.FileName;
			bw.Write((char)'S');
			bw.Write((char)'B');
			bw.Write((char)'C');
			bw.Write((char)' ');
			bw.Write((int)5);
			bw.Write((int)3);
			
			for (i=0; i<4; i++)
			{
				bw.Write((uint)Stim[i].T1);
				bw.Write((uint)Stim[i].T2);
				bw.Write((uint)Stim[i].T3);
				bw.Write((uint)Stim[i].T4);
				bw.Write((uint)Stim[i].N1);
				bw.Write((uint)Stim[i].N2);
			}

			
			uint wvalue=0;
			
			// Same packing as AdvancedSave, applied to mix. Bits 12 and 13 are always 0 here,
			// because those slots were cleared above.
			for (c=0; c<4; c++)
			{
				wvalue=0;

				for(j=0;j<2; j++)
				{
					for (i = 0; i < 6; i++)
					{
						if(mix[c*21+j*6 + i])wvalue+=(uint)Math.Pow(2,(j*6 + i));
					}
				}
				for (i = 0; i < 8; i++)
				{
					if(mix[c*21+12 + i])wvalue+=(uint)Math.Pow(2,(12 + i));
				}
				if(mix[c*21+20])wvalue+=(uint)Math.Pow(2,(20));

				bw.Write((uint)(wvalue));
				
			}
			
			wvalue=0;
			if(mix[84])wvalue=1;
			bw.Write((uint)wvalue);
			
			wvalue=0;
			if(mix[85])wvalue=1;
			bw.Write((uint)wvalue);
			
	
			// Save the stimulator common parameters
			Stimulator[0] = (uint)RecordingTimeNumericUpDown.Value;
			Stimulator[1] = (uint)TrialPeriodNumericUpDown.Value;
			Stimulator[2] = (uint)TrialNumbersNumericUpDown.Value;
			Stimulator[3] = (uint)Current1.Value;
			Stimulator[4] = (uint)Current2.Value;

			for (i=0; i<5; i++)
				bw.Write((uint)Stimulator[i]);
			for (i=0; i<4; i++)
			{
				if(Stim[i].key)
					bw.Write((uint)1);
				else
					bw.Write((uint)0);
			}

			// Written as they stand; unlike SimpleSave, this method does not refresh them from the
			// controls first.
			bw.Write((uint)RiseTime1);
			bw.Write((uint)RiseTime2);

			bw.Close(); 
		}

		/// <summary>
		/// Resets the form to an empty protocol in Simple mode. This is the New Protocol menu
		/// action; the form's Load event runs Protocol_Load instead.
		/// </summary>
		private void Pattern_Load(object sender, System.EventArgs e)
		{
			this.Text="New Protocol";
			// Selecting Simple mode here makes the next Save write subversion 1.
			Saveradio1.Checked=true;
			select();
			
			clearSimpleMode();

			pictureLockT4.Visible=false;
			pictureLockN2.Visible=false;

			ActiveChannelChanged=1;
			DoUpdate();

		}

		/// <summary>
		/// Stim is zeroed before the controls. Each control write runs Onchange, which copies all
		/// six controls into Stim[ActiveChannel], so that pattern reads all-zero only after the
		/// last of the six writes.
		/// </summary>
		private void clearSimpleMode()
		{

			// Unchecking a select box runs select through its handler, so that group's routing
			// checks are disabled again.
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
			Current1.Value=0;
			Current2.Value=0;

			
// clear pattern parameters
			for (int i = 0; i < 4; i++)
			{
				Stim[i].T1 = 0;
				Stim[i].T2 = 0;
				Stim[i].T3 = 0;
				Stim[i].T4 = 0;
				Stim[i].N1 = 0;
				Stim[i].N2 = 0;
				Stim[i].key = false;
			}
			Stim1to4.Text="Pattern1";
			NumericUpDown_T1.Value = 0;
			NumericUpDown_T2.Value = 0;
			NumericUpDown_T3.Value = 0;
			NumericUpDown_N1.Value = 0;
			NumericUpDown_T4.Value = 0;
			NumericUpDown_N2.Value = 0;
			
			// clear pattern parameters
			UpDownRiseTime1.Value=0;
			UpDownRiseTime2.Value=0;
			
			// clear stimulator parameters
			RecordingTimeNumericUpDown.Value=0;
			TrialPeriodNumericUpDown.Value=0;
			TrialNumbersNumericUpDown.Value=0;

		}
		
		/// <summary>
		/// Reads only the 12-byte header to choose a loader, and each loader reopens the file and
		/// reads from the start. Subversion 1 goes to SBC_Ver1file_open, 3 to SBC_Ver1file_open1
		/// and 4 to SBC_Ver2file_open. An unknown header or any exception inside a loader shows a
		/// message and closes the whole form. Such exceptions include a short file or a stored
		/// value above a control's Maximum, such as a current over 4095.
		/// </summary>
		private void OpenMenu_Click(object sender, System.EventArgs e)
		{
			if(openFileDialog1.ShowDialog()==DialogResult.OK)
			{
				try
				{
					Protocolfilename=openFileDialog1.FileName;
					// Reset before loading, because the trial-control and lock handlers that fire
					// during loading act on Stim[ActiveChannel].
					ActiveChannel=0;
					Saveradio1.Checked=true;

					// Opened read-only with the default FileShare.Read, which lets the loader open
					// the same file again for reading while this stream is still open.
					FileStream file = new FileStream(openFileDialog1.FileName,
											FileMode.Open, 
											FileAccess.Read);
					BinaryReader bf = new BinaryReader(file); 
				
					string filetype="";
					// Each ReadChar decodes one UTF-8 character. A file shorter than four bytes
					// throws here and ends in the catch below.
					filetype+=bf.ReadChar().ToString();
					filetype+=bf.ReadChar().ToString();
					filetype+=bf.ReadChar().ToString();
					filetype+=bf.ReadChar().ToString();
					int fileok=-1;
					// The block after this one runs either way. With a wrong signature fileok
					// stays -1, so the invalid-file message follows.
					if(filetype!="SBC ")
					{
						// With a bad signature the stream closes early, and the second Close below
						// runs again on the same, already closed stream.
						file.Close();
					}
					{
						if(filetype=="SBC ")
						{
							// Any version pair other than 5/1, 5/3 or 5/4 leaves fileok at -1.
							int Filever = bf.ReadInt32();
							int Fileversub=bf.ReadInt32();
						
							if((Filever==5)&&(Fileversub==1))
							{
								fileok=1;
								SBC_Ver1file_open();

							}
							if((Filever==5)&&(Fileversub==3))
							{
								fileok=1;
								SBC_Ver1file_open1();

							}
							if((Filever==5)&&(Fileversub==4))
							{
								fileok=2;
								SBC_Ver2file_open();
							}
						}
						// This header stream is closed only after the loader has finished with its
						// own stream.
						file.Close();
						if(fileok==-1)
						{
							MessageBox.Show("Protocol File is Invalid!","OpenProtocol");
							// Close shuts the whole Protocol form, not just the file.
							Close();
							return;
						}
					}
				} catch
				{
					MessageBox.Show("File Invalid!","OpenProtocol");
					Close();
					return;
				}
			}
		}

		/// <summary>
		/// Loads subversion 4 into Stim, Advancedmix and the Advanced tab, then selects Advanced
		/// save mode and output 0.
		/// </summary>
		private void SBC_Ver2file_open()
		{
			this.Text=Protocolfilename;
			FileStream file = new FileStream(Protocolfilename,
				FileMode.Open, 
				FileAccess.Read);
			BinaryReader bf = new BinaryReader(file); 

			// Skips the header that OpenMenu_Click already checked (four chars, two ints).
			bf.ReadChar();
			bf.ReadChar();
			bf.ReadChar();
			bf.ReadChar();
			bf.ReadInt32();
			bf.ReadInt32();

			int c,j,i;

			for (i=0; i<4; i++)
			{
				Stim[i].T1 = bf.ReadUInt32();
				Stim[i].T2 = bf.ReadUInt32();
				Stim[i].T3 = bf.ReadUInt32();
				Stim[i].T4 = bf.ReadUInt32();
				Stim[i].N1 = bf.ReadUInt32();
				Stim[i].N2 = bf.ReadUInt32();

				// Only pattern 1 is shown in the controls. The flag precedes each write so
				// Onchange does not copy the half-loaded controls back into Stim.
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
					// The rise-time controls get RiseTime1 and RiseTime2 as they were before this
					// load. Subversion 4 carries only the Advanced-tab rise times, which are read
					// at the end.
					UpDownRiseTime1.Value=RiseTime1;
					UpDownRiseTime2.Value=RiseTime2;
					ActiveChannelChanged=0;		
				}
			}


			int n=0;
			uint sbcBuf = 0, k = 1,data;

			n=0;
			for (i=0; i<4; i++)
			{
				// This is the inverse of AdvancedSave's packing. Example: the word 4098 sets slots
				// i*21+1 and i*21+12 and clears the rest of the block.
				sbcBuf=bf.ReadUInt32();
				for(j=0;j<2; j++)
				{
					for (c = 0; c < 6; c++)
					{
						k=(uint)Math.Pow(2,(j*6 + c));
						if((sbcBuf & k)==k)Advancedmix[i*21+j*6 + c] = true;
						else Advancedmix[i*21+j*6 + c] = false;
						n++;
					}
				}
				for (c = 0; c < 8; c++)
				{
					k=(uint)Math.Pow(2,(12 + c));
					if((sbcBuf & k)==k)Advancedmix[i*21+12 + c] = true;
					else Advancedmix[i*21+12 + c] = false;
				}
				k=(uint)Math.Pow(2,(20));
				if((sbcBuf & k)==k)Advancedmix[i*21+20] = true;
				else Advancedmix[i*21+20]= false;
			}

			sbcBuf=bf.ReadUInt32();
			// Only an exact 1 counts as checked; any other value clears the slot.
			if(sbcBuf==1)Advancedmix[84] = true;
			else Advancedmix[84] = false;
			sbcBuf=bf.ReadUInt32();
			if(sbcBuf==1)Advancedmix[85] = true;
			else Advancedmix[85] = false;

			// The five common values go into the shared static array, so every Protocol window
			// sees the last file loaded.
			for (i=0; i<5; i++)
			{
				Stimulator[i] = bf.ReadUInt32();
			}
			// Each write raises the control's ValueChanged when the value differs. The
			// trial-period and trial-count handlers run Onchange, N2T4lock and DoUpdate against
			// Stim[ActiveChannel], and N2T4lock rewrites T4 and N2 of every keyed pattern. The
			// keys at this point are still the ones from before the load, because the file's keys
			// are read below.
			RecordingTimeNumericUpDown.Value = Stimulator[0];
			TrialPeriodNumericUpDown.Value = Stimulator[1];
			TrialNumbersNumericUpDown.Value = Stimulator[2];
			// When these values change, the controls' handlers copy them into AdvancedCurrentValue
			// for the next Advanced save.
			AdvancedCurrent1.Value = Stimulator[3];
			AdvancedCurrent2.Value = Stimulator[4];

			for (i=0; i<4; i++)
			{
				data=bf.ReadUInt32();
				if(data==1)
					Stim[i].key = true;
				else
					Stim[i].key = false;
				// Setting Checked raises t4TrialPeriod_lock_CheckedChanged when the state differs.
				// That handler stores the state into Stim[ActiveChannel].key and reruns Onchange,
				// N2T4lock and DoUpdate.
				t4N2_lock.Checked = Stim[ActiveChannel].key;
			}

			AdvancedRiseTimeValue[0] =bf.ReadUInt32();
			AdvancedRiseTimeValue[1] =bf.ReadUInt32();
			// When these values change, the rise-time handlers store the same values back into
			// AdvancedRiseTimeValue.
			AdvancedRiseTime1.Value=AdvancedRiseTimeValue[0];
			AdvancedRiseTime2.Value=AdvancedRiseTimeValue[1];
			ActiveChannelChanged=1;
			ActiveChannelChanged=0;
			// RiseTime1 and RiseTime2 were not read from this file, so the Simple-tab rise times
			// keep their previous values.
			UpDownRiseTime1.Value=RiseTime1;
			UpDownRiseTime2.Value=RiseTime2;

			// Already 0 from OpenMenu_Click; it is set again so that StimDraw below previews
			// pattern 1.
			ActiveChannel=0;

			file.Close();

			StimDraw();
			// SaveModegroup is disabled in the designer, so the save mode changes only in code.
			// After loading an advanced file, the next Save writes subversion 4.
			Saveradio2.Checked=true;
			// tabControl1_TabIndexChanged is wired to TabIndexChanged, which reports changes of
			// the TabIndex property, so switching the selected page here does not run it.
			tabControl1.SelectedIndex=1;
			// Setting index 0 raises SelectedIndexChanged only if the index changes. The explicit
			// Updateview below covers the case where output 0 was already selected.
			MixercomboBox.SelectedIndex=0;
			Updateview();
		}




		/// <summary>
		/// Reads the subversion 3 layout that SimpleSave1 writes, with the mixer words going into
		/// mix.
		/// </summary>
		private void SBC_Ver1file_open1()
		{
			this.Text=Protocolfilename;
			FileStream file = new FileStream(Protocolfilename,
				FileMode.Open, 
				FileAccess.Read);
			BinaryReader bf = new BinaryReader(file); 

			bf.ReadChar();
			bf.ReadChar();
			bf.ReadChar();
			bf.ReadChar();
			bf.ReadInt32();
			bf.ReadInt32();

			int c,j,i;

			for (i=0; i<4; i++)
			{
				Stim[i].T1 = bf.ReadUInt32();
				Stim[i].T2 = bf.ReadUInt32();
				Stim[i].T3 = bf.ReadUInt32();
				Stim[i].T4 = bf.ReadUInt32();
				Stim[i].N1 = bf.ReadUInt32();
				Stim[i].N2 = bf.ReadUInt32();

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
					// Only the first rise-time control is refreshed here, with the value from
					// before the load; both controls are set again from the file further down.
					UpDownRiseTime1.Value=RiseTime1;
					ActiveChannelChanged=0;		
				}
			}


			int n=0;
			uint sbcBuf = 0, k = 1,data;

			n=0;
			for (i=0; i<4; i++)
			{
				sbcBuf=bf.ReadUInt32();
				for(j=0;j<2; j++)
				{
					for (c = 0; c < 6; c++)
					{
						k=(uint)Math.Pow(2,(j*6 + c));
						// Same unpacking as the subversion 4 loader, but into mix instead of
						// Advancedmix.
						if((sbcBuf & k)==k)mix[i*21+j*6 + c] = true;
						else mix[i*21+j*6 + c] = false;
						n++;
					}
				}
				for (c = 0; c < 8; c++)
				{
					k=(uint)Math.Pow(2,(12 + c));
					if((sbcBuf & k)==k)mix[i*21+12 + c] = true;
					else mix[i*21+12 + c] = false;
				}
				k=(uint)Math.Pow(2,(20));
				if((sbcBuf & k)==k)mix[i*21+20] = true;
				else mix[i*21+20]= false;
			}

			sbcBuf=bf.ReadUInt32();
			if(sbcBuf==1)mix[84] = true;
			else mix[84] = false;
			sbcBuf=bf.ReadUInt32();
			if(sbcBuf==1)mix[85] = true;
			else mix[85] = false;

			for (i=0; i<5; i++)
			{
				Stimulator[i] = bf.ReadUInt32();
			}
			RecordingTimeNumericUpDown.Value = Stimulator[0];
			// As in the other loaders, these writes trigger the trial handlers before the file's
			// keys are read.
			TrialPeriodNumericUpDown.Value = Stimulator[1];
			TrialNumbersNumericUpDown.Value = Stimulator[2];
			Current1.Value = Stimulator[3];
			Current2.Value = Stimulator[4];

			for (i=0; i<4; i++)
			{
				data=bf.ReadUInt32();
				if(data==1)
					Stim[i].key = true;
				else
					Stim[i].key = false;
				t4N2_lock.Checked = Stim[ActiveChannel].key;
			}

			RiseTime1 =bf.ReadUInt32();
			RiseTime2 =bf.ReadUInt32();
			ActiveChannelChanged=1;
			UpDownRiseTime1.Value=RiseTime1;
			UpDownRiseTime2.Value=RiseTime2;
			ActiveChannelChanged=0;
			ActiveChannel=0;

			file.Close();


			// Only slots 14 to 20 of each block reach the Simple-tab checks. The select-check
			// writes raise their handlers, which reapply the enable rules through select.
			is11.Checked = mix[14];
			is12.Checked = mix[15];
			is13.Checked = mix[16];
			is14.Checked = mix[17];
			idi11.Checked = mix[18];
			idi12.Checked = mix[19]; 
			selecti1.Checked = mix[20]; 

			i=1;
			is21.Checked = mix[i*21+14];
			is22.Checked = mix[i*21+15];
			is23.Checked = mix[i*21+16];
			is24.Checked = mix[i*21+17];
			idi21.Checked = mix[i*21+18];
			idi22.Checked = mix[i*21+19]; 
			selecti2.Checked = mix[i*21+20]; 
			
			i=2;
			ds31.Checked = mix[i*21+14];
			ds32.Checked = mix[i*21+15];
			ds33.Checked = mix[i*21+16];
			ds34.Checked = mix[i*21+17];
			ddi31.Checked = mix[i*21+18];
			ddi32.Checked = mix[i*21+19]; 
			selectd3.Checked = mix[i*21+20]; 

			i=3;
			ds41.Checked = mix[i*21+14];
			ds42.Checked = mix[i*21+15];
			ds43.Checked = mix[i*21+16];
			ds44.Checked = mix[i*21+17];
			ddi41.Checked = mix[i*21+18];
			ddi42.Checked = mix[i*21+19]; 
			selectd4.Checked = mix[i*21+20]; 
	
			// These writes run the FixedCurrent handlers, which set whether Current1 and Current2
			// can be edited.
			FixedCurrent1.Checked = mix[84];
			FixedCurrent2.Checked = mix[85];

	
			// Shows the Simple tab; the save mode was already set to Simple in OpenMenu_Click.
			tabControl1.SelectedIndex=0;
			StimDraw();
		}

		/// <summary>
		/// Reads the subversion 1 layout that SimpleSave writes: five 7-bit mixer words into mix,
		/// then the checks, common parameters, keys and rise times. The words SimpleSave writes
		/// after the rise times are not read.
		/// </summary>
		private void SBC_Ver1file_open()
		{
			this.Text=Protocolfilename;
			FileStream file = new FileStream(Protocolfilename,
				FileMode.Open, 
				FileAccess.Read);
			BinaryReader bf = new BinaryReader(file); 

			bf.ReadChar();
			bf.ReadChar();
			bf.ReadChar();
			bf.ReadChar();
			bf.ReadInt32();
			bf.ReadInt32();

			int c,j,i;

			for (i=0; i<4; i++)
			{
				Stim[i].T1 = bf.ReadUInt32();
				Stim[i].T2 = bf.ReadUInt32();
				Stim[i].T3 = bf.ReadUInt32();
				Stim[i].T4 = bf.ReadUInt32();
				Stim[i].N1 = bf.ReadUInt32();
				Stim[i].N2 = bf.ReadUInt32();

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
					UpDownRiseTime1.Value=RiseTime1;
					ActiveChannelChanged=1;		
					UpDownRiseTime2.Value=RiseTime2;
					ActiveChannelChanged=0;		
				}
			}


			uint sbcBuf = 0, k = 1,data;

			// Word i unpacks into mix[i*7 .. i*7+6]. Bit j counts as set when sbcBuf & 2^j equals
			// 2^j.
			for (i=0; i<5; i++)
			{
				sbcBuf=bf.ReadUInt32();
				for(j=0;j<7; j++)
				{
					k=(uint)Math.Pow(2,j);
					if((sbcBuf & k)==k)mix[i*7 + j] = true;
					else mix[i*7 + j] = false;
				}
			}
			sbcBuf=bf.ReadUInt32();
			if(sbcBuf==1)mix[35] = true;
			else mix[35] = false;
			sbcBuf=bf.ReadUInt32();
			if(sbcBuf==1)mix[36] = true;
			else mix[36] = false;

			// The checks are restored before the common values are read, and each select-check
			// write reapplies the enable rules.
			is11.Checked = mix[0];
			is12.Checked = mix[1];
			is13.Checked = mix[2];
			is14.Checked = mix[3];
			idi11.Checked = mix[4];
			idi12.Checked = mix[5]; 
			selecti1.Checked = mix[6]; 

			is21.Checked = mix[7];
			is22.Checked = mix[8];
			is23.Checked = mix[9];
			is24.Checked = mix[10];
			idi21.Checked = mix[11];
			idi22.Checked = mix[12]; 
			selecti2.Checked = mix[13]; 
			
			ds31.Checked = mix[14];
			ds32.Checked = mix[15];
			ds33.Checked = mix[16];
			ds34.Checked = mix[17];
			ddi31.Checked = mix[18];
			ddi32.Checked = mix[19]; 
			selectd3.Checked = mix[20]; 

			ds41.Checked = mix[21];
			ds42.Checked = mix[22];
			ds43.Checked = mix[23];
			ds44.Checked = mix[24];
			ddi41.Checked = mix[25];
			ddi42.Checked = mix[26]; 
			selectd4.Checked = mix[27]; 
	
			FixedCurrent1.Checked = mix[35];
			FixedCurrent2.Checked = mix[36];

			for (i=0; i<5; i++)
			{
				Stimulator[i] = bf.ReadUInt32();
			}
			RecordingTimeNumericUpDown.Value = Stimulator[0];
			TrialPeriodNumericUpDown.Value = Stimulator[1];
			TrialNumbersNumericUpDown.Value = Stimulator[2];
			Current1.Value = Stimulator[3];
			Current2.Value = Stimulator[4];

			for (i=0; i<4; i++)
			{
				data=bf.ReadUInt32();
				if(data==1)
					Stim[i].key = true;
				else
					Stim[i].key = false;
				t4N2_lock.Checked = Stim[ActiveChannel].key;
			}
			RiseTime1 =bf.ReadUInt32();
			RiseTime2 =bf.ReadUInt32();
			ActiveChannelChanged=1;
			UpDownRiseTime1.Value=RiseTime1;
			ActiveChannelChanged=1;
			UpDownRiseTime2.Value=RiseTime2;
			ActiveChannelChanged=0;
			ActiveChannel=0;

			file.Close();

			StimDraw();
		}


		/// <summary>
		/// Shows the 21-slot Advancedmix block of the selected output. Slots 0–5 go to the trigger
		/// 1 list, 6–11 to the trigger 2 list and 12–19 to the OR checks. Each OR-check write
		/// raises its CheckedChanged handler, which stores the same value back into the same slot.
		/// </summary>
		private void Updateview()
		{
			int c,j,i;
			int a=MixercomboBox.SelectedIndex;
			// With no selection (-1) the view falls back to output 0, keeping the block index
			// within 0..83.
			if(a ==-1)
			{
				a=0;
				// Setting the index raises SelectedIndexChanged, whose handler calls Updateview
				// again for output 0 before this call continues.
				MixercomboBox.SelectedIndex=0;
			}
			for(j=0;j<2;j++)
			{
				for (i = 0; i < 6; i++)
				{
					int k= a*21+j*6 + i;
					// SetItemChecked raises ItemCheck when the state changes, and the Tiger
					// handlers write the same value back into the slot it came from.
					if(j==0)Tiger1checkedList.SetItemChecked(i,Advancedmix[k]);
					if(j==1)Tiger2checkedList.SetItemChecked(i,Advancedmix[k]);
				}
			}
			OT1checkBox.Checked=Advancedmix[a*21+12];
			OT2checkBox.Checked=Advancedmix[a*21+13];
			OP1checkBox.Checked=Advancedmix[a*21+14];
			OP2checkBox.Checked=Advancedmix[a*21+15];
			OP3checkBox.Checked=Advancedmix[a*21+16];
			OP4checkBox.Checked=Advancedmix[a*21+17];
			ODI1checkBox.Checked=Advancedmix[a*21+18];
			ODI2checkBox.Checked=Advancedmix[a*21+19];
		}

		/// <summary>
		/// Aligns the enable states and lock pictures with the initial all-unchecked controls, and
		/// selects output 0 on the Advanced tab.
		/// </summary>
		private void Protocol_Load(object sender, System.EventArgs e)
		{
			ActiveChannel=0;
			// select also disables Current2 here, since the designer leaves it enabled while
			// selecti2 starts unchecked.
			select();
			N2T4lock();
			// Raises MixercomboBox_SelectedIndexChanged when the index changes, which fills the
			// Advanced tab for output 0 and shows the stimulator 1 current group.
			MixercomboBox.SelectedIndex=0;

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

		private void Tiger1checkedList_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck fires before the item changes, so the new state comes from e.NewValue.
			// With no output selected, Sel is -21 plus the item index, at most -16, and nothing is
			// stored.
			int Sel = MixercomboBox.SelectedIndex*21+e.Index;
			if(Sel<0)return;
			if (e.NewValue == System.Windows.Forms.CheckState.Checked)
			{
				Advancedmix[Sel] = true;
			}
			else
			{
				Advancedmix[Sel] = false;
			}
		}

		private void Tiger2checkedList_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// The +6 puts trigger 2 entries in slots 6–11 of the output's block.
			int Sel = MixercomboBox.SelectedIndex*21+e.Index+6;
			// With no output selected, Sel is at most -21 + 5 + 6 = -10, so the check is ignored.
			if(Sel<0)return;
			if (e.NewValue == System.Windows.Forms.CheckState.Checked)
			{
				Advancedmix[Sel] = true;
			}
			else
			{
				Advancedmix[Sel] = false;
			}
		}

		private void ClearObeject()
		{
			// Besides clearing the view, the unchecks below run the ItemCheck and CheckedChanged
			// handlers. These write false into the selected output's Advancedmix slots, so every
			// slot that was shown as checked is cleared as well.
			groupBoxSelected.Text="Designing mixer protocol for: "+MixercomboBox.Text;
			FixedCurrent1.Enabled = false;
			FixedCurrent2.Enabled = false;


			int c,j,i;
			for(j=0;j<2;j++)
			{
				for (i = 0; i < 6; i++)
				{
					if(j==0)Tiger1checkedList.SetItemChecked(i,false);
					if(j==1)Tiger2checkedList.SetItemChecked(i,false);
				}
			}
			Tiger1checkedList.SelectedIndex=-1;
			Tiger2checkedList.SelectedIndex=-1;
			OT1checkBox.Checked=false;
			OT2checkBox.Checked=false;
			OP1checkBox.Checked=false;
			OP2checkBox.Checked=false;
			OP3checkBox.Checked=false;
			OP4checkBox.Checked=false;
			ODI1checkBox.Checked=false;
			ODI2checkBox.Checked=false;
			AdvancedFixedCurrent1.Enabled = false;
			AdvancedFixedCurrent2.Enabled = false;
			AdvancedCurrent1.Enabled=false;
			AdvancedCurrent2.Enabled=false;
			GroupCurrent1.Visible=false;
			GroupCurrent2.Visible=false;
			GroupMechanical1.Visible=false;
			GroupMechanical2.Visible=false;

			if(MixercomboBox.SelectedIndex==0)
			{
				GroupCurrent1.Location = new System.Drawing.Point(20, 170);
				GroupCurrent1.Visible=true;
				AdvancedFixedCurrent1.Enabled = true;
			}
			if(MixercomboBox.SelectedIndex==1)
			{
				GroupCurrent2.Location = new System.Drawing.Point(20, 170);
				GroupCurrent2.Visible=true;
				AdvancedFixedCurrent2.Enabled = true;
		
			}

			if(MixercomboBox.SelectedIndex==2)
			{
				GroupMechanical1.Location = new System.Drawing.Point(20, 170);
				GroupMechanical1.Visible=true;
			}
			if(MixercomboBox.SelectedIndex==3)
			{
				GroupMechanical2.Location = new System.Drawing.Point(20, 170);
				GroupMechanical2.Visible=true;
			}
		
		}
		/// <summary>
		/// Clears the Advanced view of the selected output and all simple-mode controls and
		/// patterns, then selects output 0 when the Advanced page is current.
		/// </summary>
		private void tabControl1_TabIndexChanged(object sender, System.EventArgs e)
		{
			ClearObeject();
			clearSimpleMode();
			if(tabControl1.SelectedIndex==1)MixercomboBox.SelectedIndex=0;
		}

		private void AdvancedFixedCurrent1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(AdvancedFixedCurrent1.Checked)
				AdvancedCurrent1.Enabled = true;
			else
				AdvancedCurrent1.Enabled = false;

			// Slot 84 (85 for stimulator 2) lies after the four 21-slot blocks and is saved as a
			// word of its own.
			int Sel = 84;

			Advancedmix[Sel] = AdvancedFixedCurrent1.Checked;

		}

		private void AdvancedFixedCurrent2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(AdvancedFixedCurrent2.Checked)
				AdvancedCurrent2.Enabled = true;
			else
				AdvancedCurrent2.Enabled = false;


			int Sel = 85;

			Advancedmix[Sel] = AdvancedFixedCurrent2.Checked;
		}

		private void OT1checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// OR slot 12 of the selected output's block. OT2 through ODI2 use 13 to 19 in checkbox
			// order, matching bits 12–19 of the saved word.
			int Sel = MixercomboBox.SelectedIndex*21+12;
			Advancedmix[Sel] = OT1checkBox.Checked;
		}

		private void OT2checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			int Sel = MixercomboBox.SelectedIndex*21+13;
			Advancedmix[Sel] = OT2checkBox.Checked;
		}

		private void OP1checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			int Sel = MixercomboBox.SelectedIndex*21+14;
			Advancedmix[Sel] = OP1checkBox.Checked;
		}

		private void OP2checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			int Sel = MixercomboBox.SelectedIndex*21+15;
			Advancedmix[Sel] = OP2checkBox.Checked;
		}

		private void OP3checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			int Sel = MixercomboBox.SelectedIndex*21+16;
			Advancedmix[Sel] = OP3checkBox.Checked;
		}

		private void OP4checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			int Sel = MixercomboBox.SelectedIndex*21+17;
			Advancedmix[Sel] = OP4checkBox.Checked;
		}

		private void ODI1checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			int Sel = MixercomboBox.SelectedIndex*21+18;
			Advancedmix[Sel] = ODI1checkBox.Checked;
		}

		private void ODI2checkBox_CheckedChanged(object sender, System.EventArgs e)
		{
			int Sel = MixercomboBox.SelectedIndex*21+19;
			Advancedmix[Sel] = ODI2checkBox.Checked;
		}

		/// <summary>
		/// Mirrors the control into RiseTime1 without calling Onchange, so it neither stores
		/// pattern values nor consumes ActiveChannelChanged.
		/// </summary>
		private void UpDownRiseTime1_ValueChanged(object sender, System.EventArgs e)
		{
			RiseTime1 = (uint)UpDownRiseTime1.Value;
		}

		private void UpDownRiseTime2_ValueChanged(object sender, System.EventArgs e)
		{
			RiseTime2 = (uint)UpDownRiseTime2.Value;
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

		private void MixercomboBox_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
			ClearObeject();
			Updateview();
			if(MixercomboBox.SelectedIndex==0)
				FixedCurrent1.Enabled = true;
			else
				FixedCurrent1.Enabled = false;
			if(MixercomboBox.SelectedIndex==1)
				FixedCurrent2.Enabled = true;
			else
				FixedCurrent2.Enabled = false;
		}

		private void groupBox1_Enter_1(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Each output shows only its own group: 0 the stimulator 1 current, 1 the stimulator 2
		/// current, and 2 and 3 the two mechanical rise times. The current boxes stay disabled
		/// until their fixed-current check is toggled.
		/// </summary>
		private void MixercomboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Updateview();
			Tiger1checkedList.SelectedIndex=-1;
			Tiger2checkedList.SelectedIndex=-1;
			AdvancedFixedCurrent1.Enabled = false;
			AdvancedFixedCurrent2.Enabled = false;
			AdvancedCurrent1.Enabled=false;
			AdvancedCurrent2.Enabled=false;
			GroupCurrent1.Visible=false;
			GroupCurrent2.Visible=false;
			GroupMechanical1.Visible=false;
			GroupMechanical2.Visible=false;
		

			if(MixercomboBox.SelectedIndex==0)
			{
				GroupCurrent1.Location = new System.Drawing.Point(20, 170);
				GroupCurrent1.Visible=true;
				AdvancedFixedCurrent1.Enabled = true;
			}
			if(MixercomboBox.SelectedIndex==1)
			{
				GroupCurrent2.Location = new System.Drawing.Point(20, 170);
				GroupCurrent2.Visible=true;
				AdvancedFixedCurrent2.Enabled = true;
		
			}

			if(MixercomboBox.SelectedIndex==2)
			{
				GroupMechanical1.Location = new System.Drawing.Point(20, 170);
				GroupMechanical1.Visible=true;
			}
			if(MixercomboBox.SelectedIndex==3)
			{
				GroupMechanical2.Location = new System.Drawing.Point(20, 170);
				GroupMechanical2.Visible=true;
			}
		}

		/// <summary>
		/// The slot comes from the selected output, not from e.Index. Example: with output 2
		/// selected, Sel = 62; with nothing selected, Sel is -1 and the check is not stored.
		/// </summary>
		private void MixercomboBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// Slot 20 is the output's enable flag and becomes bit 20 of its saved word.
			int Sel = MixercomboBox.SelectedIndex * 21+20;
			if(Sel<0)return;
			if (e.NewValue == System.Windows.Forms.CheckState.Checked)
			{
				Advancedmix[Sel] = true;
			}
			else
			{
				Advancedmix[Sel] = false;
			}
		}

		/// <summary>
		/// Mirrors the current into AdvancedCurrentValue[0], which AdvancedSave writes as
		/// Stimulator[3].
		/// </summary>
		private void AdvancedCurrent1_ValueChanged(object sender, System.EventArgs e)
		{
			AdvancedCurrentValue[0] = (uint)AdvancedCurrent1.Value;
		}

		private void AdvancedCurrent2_ValueChanged(object sender, System.EventArgs e)
		{
			AdvancedCurrentValue[1] = (uint)AdvancedCurrent2.Value;
		}

		private void AdvancedRiseTime2_ValueChanged(object sender, System.EventArgs e)
		{
			AdvancedRiseTimeValue[1]=(uint)AdvancedRiseTime2.Value;
		}

		private void AdvancedRiseTime1_ValueChanged(object sender, System.EventArgs e)
		{
			AdvancedRiseTimeValue[0]=(uint)AdvancedRiseTime1.Value;
		}

		/// <summary>
		/// Standard Form cleanup; components holds the main menu created in InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer-built layout and event wiring. The code above relies on several of its
		/// settings: the pattern controls' handlers are attached to both ValueChanged and Leave,
		/// Current1, Current2 and the Advanced currents have a Maximum of 4095, SaveModegroup is
		/// disabled, and Saveradio1 starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Protocol));
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.OpenMenu = new System.Windows.Forms.MenuItem();
			this.SaveMenu = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.Stim1to4 = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.TrialPeriodNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.TrialNumbersNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label16 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.NumericUpDown_T1 = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.RecordingTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label31 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.groupBoxd3 = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.UpDownRiseTime1 = new System.Windows.Forms.NumericUpDown();
			this.label37 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.ddi32 = new System.Windows.Forms.CheckBox();
			this.ddi31 = new System.Windows.Forms.CheckBox();
			this.ds34 = new System.Windows.Forms.CheckBox();
			this.ds33 = new System.Windows.Forms.CheckBox();
			this.ds32 = new System.Windows.Forms.CheckBox();
			this.ds31 = new System.Windows.Forms.CheckBox();
			this.label27 = new System.Windows.Forms.Label();
			this.selectd3 = new System.Windows.Forms.CheckBox();
			this.t4N2_lock = new System.Windows.Forms.CheckBox();
			this.NumericUpDown_N2 = new System.Windows.Forms.NumericUpDown();
			this.NumericUpDown_T4 = new System.Windows.Forms.NumericUpDown();
			this.NumericUpDown_T3 = new System.Windows.Forms.NumericUpDown();
			this.NumericUpDown_N1 = new System.Windows.Forms.NumericUpDown();
			this.NumericUpDown_T2 = new System.Windows.Forms.NumericUpDown();
			this.groupBoxd4 = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.UpDownRiseTime2 = new System.Windows.Forms.NumericUpDown();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.ddi42 = new System.Windows.Forms.CheckBox();
			this.ddi41 = new System.Windows.Forms.CheckBox();
			this.ds44 = new System.Windows.Forms.CheckBox();
			this.ds43 = new System.Windows.Forms.CheckBox();
			this.ds42 = new System.Windows.Forms.CheckBox();
			this.ds41 = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.selectd4 = new System.Windows.Forms.CheckBox();
			this.groupBoxi1 = new System.Windows.Forms.GroupBox();
			this.FixedCurrent1 = new System.Windows.Forms.CheckBox();
			this.Current1 = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.idi12 = new System.Windows.Forms.CheckBox();
			this.idi11 = new System.Windows.Forms.CheckBox();
			this.is14 = new System.Windows.Forms.CheckBox();
			this.is13 = new System.Windows.Forms.CheckBox();
			this.is12 = new System.Windows.Forms.CheckBox();
			this.is11 = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.selecti1 = new System.Windows.Forms.CheckBox();
			this.label18 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label39 = new System.Windows.Forms.Label();
			this.pictureLockT4 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureLockN2 = new System.Windows.Forms.PictureBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label30 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.groupBoxi2 = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.FixedCurrent2 = new System.Windows.Forms.CheckBox();
			this.Current2 = new System.Windows.Forms.NumericUpDown();
			this.idi22 = new System.Windows.Forms.CheckBox();
			this.idi21 = new System.Windows.Forms.CheckBox();
			this.is24 = new System.Windows.Forms.CheckBox();
			this.is23 = new System.Windows.Forms.CheckBox();
			this.is22 = new System.Windows.Forms.CheckBox();
			this.is21 = new System.Windows.Forms.CheckBox();
			this.selecti2 = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBoxSelected = new System.Windows.Forms.GroupBox();
			this.GroupMechanical2 = new System.Windows.Forms.GroupBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.AdvancedRiseTime2 = new System.Windows.Forms.NumericUpDown();
			this.label50 = new System.Windows.Forms.Label();
			this.GroupMechanical1 = new System.Windows.Forms.GroupBox();
			this.label45 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.AdvancedRiseTime1 = new System.Windows.Forms.NumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.GroupCurrent1 = new System.Windows.Forms.GroupBox();
			this.AdvancedCurrent1 = new System.Windows.Forms.NumericUpDown();
			this.AdvancedFixedCurrent1 = new System.Windows.Forms.CheckBox();
			this.GroupCurrent2 = new System.Windows.Forms.GroupBox();
			this.AdvancedCurrent2 = new System.Windows.Forms.NumericUpDown();
			this.AdvancedFixedCurrent2 = new System.Windows.Forms.CheckBox();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.Tiger2checkedList = new System.Windows.Forms.CheckedListBox();
			this.label46 = new System.Windows.Forms.Label();
			this.Tiger1checkedList = new System.Windows.Forms.CheckedListBox();
			this.label47 = new System.Windows.Forms.Label();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.OT2checkBox = new System.Windows.Forms.CheckBox();
			this.OT1checkBox = new System.Windows.Forms.CheckBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.ODI2checkBox = new System.Windows.Forms.CheckBox();
			this.ODI1checkBox = new System.Windows.Forms.CheckBox();
			this.OP4checkBox = new System.Windows.Forms.CheckBox();
			this.OP3checkBox = new System.Windows.Forms.CheckBox();
			this.OP2checkBox = new System.Windows.Forms.CheckBox();
			this.OP1checkBox = new System.Windows.Forms.CheckBox();
			this.label38 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.MixercomboBox = new System.Windows.Forms.CheckedListBox();
			this.label13 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.SaveModegroup = new System.Windows.Forms.GroupBox();
			this.Saveradio2 = new System.Windows.Forms.RadioButton();
			this.Saveradio1 = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.TrialPeriodNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TrialNumbersNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_T1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RecordingTimeNumericUpDown)).BeginInit();
			this.groupBoxd3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.UpDownRiseTime1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_N2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_T4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_T3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_N1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_T2)).BeginInit();
			this.groupBoxd4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.UpDownRiseTime2)).BeginInit();
			this.groupBoxi1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Current1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureLockT4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLockN2)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBoxi2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Current2)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBoxSelected.SuspendLayout();
			this.GroupMechanical2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AdvancedRiseTime2)).BeginInit();
			this.GroupMechanical1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AdvancedRiseTime1)).BeginInit();
			this.GroupCurrent1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AdvancedCurrent1)).BeginInit();
			this.GroupCurrent2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AdvancedCurrent2)).BeginInit();
			this.groupBox15.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SaveModegroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.OpenMenu,
			this.SaveMenu,
			this.menuItem4});
			this.menuItem1.Text = "File";
			// 
			// OpenMenu
			// 
			this.OpenMenu.Index = 0;
			this.OpenMenu.Text = "Open";
			this.OpenMenu.Click += new System.EventHandler(this.OpenMenu_Click);
			// 
			// SaveMenu
			// 
			this.SaveMenu.Index = 1;
			this.SaveMenu.Text = "Save";
			this.SaveMenu.Click += new System.EventHandler(this.SaveMenu_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 2;
			this.menuItem4.Text = "New Protocol";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(537, 25);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(104, 16);
			this.label6.TabIndex = 26;
			this.label6.Text = "N1 (Train)";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(393, 25);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 16);
			this.label4.TabIndex = 25;
			this.label4.Text = "T3 (Pulse Cycle)";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(249, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 16);
			this.label2.TabIndex = 24;
			this.label2.Text = "T2 (Pulse Duration)";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(106, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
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
			this.Stim1to4.Location = new System.Drawing.Point(6, 43);
			this.Stim1to4.Name = "Stim1to4";
			this.Stim1to4.Size = new System.Drawing.Size(80, 21);
			this.Stim1to4.TabIndex = 66;
			this.Stim1to4.Text = "Pattern1";
			this.Stim1to4.SelectedIndexChanged += new System.EventHandler(this.Stim1to4_SelectedIndexChanged);
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(3, 25);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(83, 16);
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
			this.TrialPeriodNumericUpDown.Location = new System.Drawing.Point(147, 42);
			this.TrialPeriodNumericUpDown.Maximum = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.TrialPeriodNumericUpDown.Name = "TrialPeriodNumericUpDown";
			this.TrialPeriodNumericUpDown.Size = new System.Drawing.Size(110, 20);
			this.TrialPeriodNumericUpDown.TabIndex = 75;
			this.TrialPeriodNumericUpDown.ValueChanged += new System.EventHandler(this.TrialPeriodNumericUpDown_ValueChanged);
			// 
			// TrialNumbersNumericUpDown
			// 
			this.TrialNumbersNumericUpDown.Location = new System.Drawing.Point(305, 42);
			this.TrialNumbersNumericUpDown.Maximum = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.TrialNumbersNumericUpDown.Name = "TrialNumbersNumericUpDown";
			this.TrialNumbersNumericUpDown.Size = new System.Drawing.Size(110, 20);
			this.TrialNumbersNumericUpDown.TabIndex = 76;
			this.TrialNumbersNumericUpDown.ValueChanged += new System.EventHandler(this.TrialNumbersNumericUpDown_ValueChanged);
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(259, 45);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(24, 16);
			this.label16.TabIndex = 22;
			this.label16.Text = "ms";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(305, 26);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(104, 16);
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
			this.NumericUpDown_T1.Location = new System.Drawing.Point(106, 43);
			this.NumericUpDown_T1.Maximum = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.NumericUpDown_T1.Name = "NumericUpDown_T1";
			this.NumericUpDown_T1.Size = new System.Drawing.Size(110, 20);
			this.NumericUpDown_T1.TabIndex = 68;
			this.NumericUpDown_T1.ValueChanged += new System.EventHandler(this.NumericUpDown_T1_ValueChanged);
			this.NumericUpDown_T1.Leave += new System.EventHandler(this.NumericUpDown_T1_ValueChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(147, 26);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(120, 16);
			this.label3.TabIndex = 46;
			this.label3.Text = "Trial Period";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(9, 23);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(87, 16);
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
			this.RecordingTimeNumericUpDown.Location = new System.Drawing.Point(8, 42);
			this.RecordingTimeNumericUpDown.Maximum = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.RecordingTimeNumericUpDown.Name = "RecordingTimeNumericUpDown";
			this.RecordingTimeNumericUpDown.Size = new System.Drawing.Size(110, 20);
			this.RecordingTimeNumericUpDown.TabIndex = 74;
			this.RecordingTimeNumericUpDown.ValueChanged += new System.EventHandler(this.RecordingTimeNumericUpDown_ValueChanged);
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(673, 29);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(120, 16);
			this.label31.TabIndex = 107;
			this.label31.Text = "T4 (Trial Period)";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(836, 27);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(104, 16);
			this.label17.TabIndex = 108;
			this.label17.Text = "N2 (Trial Numbers)";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(117, 46);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(28, 16);
			this.label22.TabIndex = 77;
			this.label22.Text = "ms";
			// 
			// groupBoxd3
			// 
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
			this.groupBoxd3.Location = new System.Drawing.Point(360, 6);
			this.groupBoxd3.Name = "groupBoxd3";
			this.groupBoxd3.Size = new System.Drawing.Size(169, 233);
			this.groupBoxd3.TabIndex = 134;
			this.groupBoxd3.TabStop = false;
			this.groupBoxd3.Text = "Digital Out3 or Mechanical1";
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.label14.Location = new System.Drawing.Point(144, 203);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(10, 15);
			this.label14.TabIndex = 212;
			this.label14.Text = "m";
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(151, 203);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(8, 18);
			this.label36.TabIndex = 211;
			this.label36.Text = "s";
			// 
			// UpDownRiseTime1
			// 
			this.UpDownRiseTime1.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.UpDownRiseTime1.Location = new System.Drawing.Point(0, 201);
			this.UpDownRiseTime1.Maximum = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.UpDownRiseTime1.Name = "UpDownRiseTime1";
			this.UpDownRiseTime1.Size = new System.Drawing.Size(110, 20);
			this.UpDownRiseTime1.TabIndex = 209;
			this.UpDownRiseTime1.ValueChanged += new System.EventHandler(this.UpDownRiseTime1_ValueChanged);
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(-1, 187);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(138, 16);
			this.label37.TabIndex = 208;
			this.label37.Text = "Mechanical Rise Time1";
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(110, 204);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(38, 18);
			this.label40.TabIndex = 210;
			this.label40.Text = "X 100";
			// 
			// ddi32
			// 
			this.ddi32.AutoSize = true;
			this.ddi32.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ddi32.Location = new System.Drawing.Point(18, 155);
			this.ddi32.Name = "ddi32";
			this.ddi32.Size = new System.Drawing.Size(91, 17);
			this.ddi32.TabIndex = 168;
			this.ddi32.Text = "Digital Input 2";
			this.ddi32.UseVisualStyleBackColor = true;
			// 
			// ddi31
			// 
			this.ddi31.AutoSize = true;
			this.ddi31.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ddi31.Location = new System.Drawing.Point(18, 130);
			this.ddi31.Name = "ddi31";
			this.ddi31.Size = new System.Drawing.Size(91, 17);
			this.ddi31.TabIndex = 167;
			this.ddi31.Text = "Digital Input 1";
			this.ddi31.UseVisualStyleBackColor = true;
			// 
			// ds34
			// 
			this.ds34.AutoSize = true;
			this.ds34.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ds34.Location = new System.Drawing.Point(43, 105);
			this.ds34.Name = "ds34";
			this.ds34.Size = new System.Drawing.Size(66, 17);
			this.ds34.TabIndex = 166;
			this.ds34.Text = "Pattern4";
			this.ds34.UseVisualStyleBackColor = true;
			// 
			// ds33
			// 
			this.ds33.AutoSize = true;
			this.ds33.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ds33.Location = new System.Drawing.Point(43, 80);
			this.ds33.Name = "ds33";
			this.ds33.Size = new System.Drawing.Size(66, 17);
			this.ds33.TabIndex = 165;
			this.ds33.Text = "Pattern3";
			this.ds33.UseVisualStyleBackColor = true;
			// 
			// ds32
			// 
			this.ds32.AutoSize = true;
			this.ds32.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ds32.Location = new System.Drawing.Point(43, 55);
			this.ds32.Name = "ds32";
			this.ds32.Size = new System.Drawing.Size(66, 17);
			this.ds32.TabIndex = 164;
			this.ds32.Text = "Pattern2";
			this.ds32.UseVisualStyleBackColor = true;
			// 
			// ds31
			// 
			this.ds31.AutoSize = true;
			this.ds31.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ds31.Location = new System.Drawing.Point(43, 30);
			this.ds31.Name = "ds31";
			this.ds31.Size = new System.Drawing.Size(66, 17);
			this.ds31.TabIndex = 163;
			this.ds31.Text = "Pattern1";
			this.ds31.UseVisualStyleBackColor = true;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(27, 19);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(31, 16);
			this.label27.TabIndex = 128;
			// 
			// selectd3
			// 
			this.selectd3.AutoSize = true;
			this.selectd3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.selectd3.Location = new System.Drawing.Point(146, 0);
			this.selectd3.Name = "selectd3";
			this.selectd3.Size = new System.Drawing.Size(15, 14);
			this.selectd3.TabIndex = 145;
			this.selectd3.UseVisualStyleBackColor = true;
			this.selectd3.CheckedChanged += new System.EventHandler(this.selectd3_CheckedChanged);
			// 
			// t4N2_lock
			// 
			this.t4N2_lock.AutoSize = true;
			this.t4N2_lock.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.t4N2_lock.Location = new System.Drawing.Point(365, -1);
			this.t4N2_lock.Name = "t4N2_lock";
			this.t4N2_lock.Size = new System.Drawing.Size(50, 17);
			this.t4N2_lock.TabIndex = 77;
			this.t4N2_lock.Text = "Sync";
			this.t4N2_lock.UseVisualStyleBackColor = true;
			this.t4N2_lock.CheckedChanged += new System.EventHandler(this.t4TrialPeriod_lock_CheckedChanged);
			// 
			// NumericUpDown_N2
			// 
			this.NumericUpDown_N2.Location = new System.Drawing.Point(839, 43);
			this.NumericUpDown_N2.Maximum = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.NumericUpDown_N2.Name = "NumericUpDown_N2";
			this.NumericUpDown_N2.Size = new System.Drawing.Size(110, 20);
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
			this.NumericUpDown_T4.Location = new System.Drawing.Point(676, 43);
			this.NumericUpDown_T4.Maximum = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.NumericUpDown_T4.Name = "NumericUpDown_T4";
			this.NumericUpDown_T4.Size = new System.Drawing.Size(110, 20);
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
			this.NumericUpDown_T3.Location = new System.Drawing.Point(393, 43);
			this.NumericUpDown_T3.Maximum = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.NumericUpDown_T3.Name = "NumericUpDown_T3";
			this.NumericUpDown_T3.Size = new System.Drawing.Size(110, 20);
			this.NumericUpDown_T3.TabIndex = 70;
			this.NumericUpDown_T3.ValueChanged += new System.EventHandler(this.NumericUpDown_T3_ValueChanged);
			this.NumericUpDown_T3.Leave += new System.EventHandler(this.NumericUpDown_T3_ValueChanged);
			// 
			// NumericUpDown_N1
			// 
			this.NumericUpDown_N1.Location = new System.Drawing.Point(537, 43);
			this.NumericUpDown_N1.Maximum = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.NumericUpDown_N1.Name = "NumericUpDown_N1";
			this.NumericUpDown_N1.Size = new System.Drawing.Size(110, 20);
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
			this.NumericUpDown_T2.Location = new System.Drawing.Point(248, 43);
			this.NumericUpDown_T2.Maximum = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.NumericUpDown_T2.Name = "NumericUpDown_T2";
			this.NumericUpDown_T2.Size = new System.Drawing.Size(110, 20);
			this.NumericUpDown_T2.TabIndex = 69;
			this.NumericUpDown_T2.ValueChanged += new System.EventHandler(this.NumericUpDown_T2_ValueChanged);
			this.NumericUpDown_T2.Leave += new System.EventHandler(this.NumericUpDown_T2_ValueChanged);
			// 
			// groupBoxd4
			// 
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
			this.groupBoxd4.Location = new System.Drawing.Point(536, 6);
			this.groupBoxd4.Name = "groupBoxd4";
			this.groupBoxd4.Size = new System.Drawing.Size(169, 233);
			this.groupBoxd4.TabIndex = 146;
			this.groupBoxd4.TabStop = false;
			this.groupBoxd4.Text = "Digital Out4 or Mechanical2";
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.label12.Location = new System.Drawing.Point(151, 203);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(10, 15);
			this.label12.TabIndex = 206;
			this.label12.Text = "m";
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(158, 203);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(8, 18);
			this.label33.TabIndex = 211;
			this.label33.Text = "s";
			// 
			// UpDownRiseTime2
			// 
			this.UpDownRiseTime2.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.UpDownRiseTime2.Location = new System.Drawing.Point(8, 201);
			this.UpDownRiseTime2.Maximum = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.UpDownRiseTime2.Name = "UpDownRiseTime2";
			this.UpDownRiseTime2.Size = new System.Drawing.Size(110, 20);
			this.UpDownRiseTime2.TabIndex = 209;
			this.UpDownRiseTime2.ValueChanged += new System.EventHandler(this.UpDownRiseTime2_ValueChanged);
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(5, 187);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(121, 16);
			this.label34.TabIndex = 208;
			this.label34.Text = "Mechanical Rise Time2";
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(117, 204);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(38, 18);
			this.label35.TabIndex = 210;
			this.label35.Text = "X 100";
			// 
			// ddi42
			// 
			this.ddi42.AutoSize = true;
			this.ddi42.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ddi42.Location = new System.Drawing.Point(6, 155);
			this.ddi42.Name = "ddi42";
			this.ddi42.Size = new System.Drawing.Size(91, 17);
			this.ddi42.TabIndex = 174;
			this.ddi42.Text = "Digital Input 2";
			this.ddi42.UseVisualStyleBackColor = true;
			// 
			// ddi41
			// 
			this.ddi41.AutoSize = true;
			this.ddi41.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ddi41.Location = new System.Drawing.Point(6, 130);
			this.ddi41.Name = "ddi41";
			this.ddi41.Size = new System.Drawing.Size(91, 17);
			this.ddi41.TabIndex = 173;
			this.ddi41.Text = "Digital Input 1";
			this.ddi41.UseVisualStyleBackColor = true;
			// 
			// ds44
			// 
			this.ds44.AutoSize = true;
			this.ds44.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ds44.Location = new System.Drawing.Point(31, 105);
			this.ds44.Name = "ds44";
			this.ds44.Size = new System.Drawing.Size(66, 17);
			this.ds44.TabIndex = 172;
			this.ds44.Text = "Pattern4";
			this.ds44.UseVisualStyleBackColor = true;
			// 
			// ds43
			// 
			this.ds43.AutoSize = true;
			this.ds43.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ds43.Location = new System.Drawing.Point(31, 80);
			this.ds43.Name = "ds43";
			this.ds43.Size = new System.Drawing.Size(66, 17);
			this.ds43.TabIndex = 171;
			this.ds43.Text = "Pattern3";
			this.ds43.UseVisualStyleBackColor = true;
			// 
			// ds42
			// 
			this.ds42.AutoSize = true;
			this.ds42.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ds42.Location = new System.Drawing.Point(31, 55);
			this.ds42.Name = "ds42";
			this.ds42.Size = new System.Drawing.Size(66, 17);
			this.ds42.TabIndex = 170;
			this.ds42.Text = "Pattern2";
			this.ds42.UseVisualStyleBackColor = true;
			// 
			// ds41
			// 
			this.ds41.AutoSize = true;
			this.ds41.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ds41.Location = new System.Drawing.Point(31, 30);
			this.ds41.Name = "ds41";
			this.ds41.Size = new System.Drawing.Size(66, 17);
			this.ds41.TabIndex = 169;
			this.ds41.Text = "Pattern1";
			this.ds41.UseVisualStyleBackColor = true;
			this.ds41.CheckedChanged += new System.EventHandler(this.ds41_CheckedChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(27, 19);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(31, 16);
			this.label7.TabIndex = 128;
			// 
			// selectd4
			// 
			this.selectd4.AutoSize = true;
			this.selectd4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.selectd4.Location = new System.Drawing.Point(141, 0);
			this.selectd4.Name = "selectd4";
			this.selectd4.Size = new System.Drawing.Size(15, 14);
			this.selectd4.TabIndex = 145;
			this.selectd4.UseVisualStyleBackColor = true;
			this.selectd4.CheckedChanged += new System.EventHandler(this.selectd4_CheckedChanged);
			// 
			// groupBoxi1
			// 
			this.groupBoxi1.Controls.Add(this.FixedCurrent1);
			this.groupBoxi1.Controls.Add(this.Current1);
			this.groupBoxi1.Controls.Add(this.label10);
			this.groupBoxi1.Controls.Add(this.idi12);
			this.groupBoxi1.Controls.Add(this.idi11);
			this.groupBoxi1.Controls.Add(this.is14);
			this.groupBoxi1.Controls.Add(this.is13);
			this.groupBoxi1.Controls.Add(this.is12);
			this.groupBoxi1.Controls.Add(this.is11);
			this.groupBoxi1.Controls.Add(this.label8);
			this.groupBoxi1.Controls.Add(this.selecti1);
			this.groupBoxi1.Location = new System.Drawing.Point(6, 6);
			this.groupBoxi1.Name = "groupBoxi1";
			this.groupBoxi1.Size = new System.Drawing.Size(158, 233);
			this.groupBoxi1.TabIndex = 147;
			this.groupBoxi1.TabStop = false;
			this.groupBoxi1.Text = "Internal Stimulator1";
			this.groupBoxi1.Enter += new System.EventHandler(this.groupBoxi1_Enter);
			// 
			// FixedCurrent1
			// 
			this.FixedCurrent1.AutoSize = true;
			this.FixedCurrent1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.FixedCurrent1.Location = new System.Drawing.Point(107, 182);
			this.FixedCurrent1.Name = "FixedCurrent1";
			this.FixedCurrent1.Size = new System.Drawing.Size(15, 14);
			this.FixedCurrent1.TabIndex = 195;
			this.FixedCurrent1.UseVisualStyleBackColor = true;
			this.FixedCurrent1.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// Current1
			// 
			this.Current1.Enabled = false;
			this.Current1.Location = new System.Drawing.Point(25, 201);
			this.Current1.Maximum = new decimal(new int[] {
			4095,
			0,
			0,
			0});
			this.Current1.Name = "Current1";
			this.Current1.Size = new System.Drawing.Size(57, 20);
			this.Current1.TabIndex = 156;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(6, 182);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(97, 20);
			this.label10.TabIndex = 191;
			this.label10.Text = "Fixed Current(uA)";
			this.label10.Click += new System.EventHandler(this.label10_Click);
			// 
			// idi12
			// 
			this.idi12.AutoSize = true;
			this.idi12.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.idi12.Location = new System.Drawing.Point(31, 155);
			this.idi12.Name = "idi12";
			this.idi12.Size = new System.Drawing.Size(91, 17);
			this.idi12.TabIndex = 155;
			this.idi12.Text = "Digital Input 2";
			this.idi12.UseVisualStyleBackColor = true;
			// 
			// idi11
			// 
			this.idi11.AutoSize = true;
			this.idi11.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.idi11.Location = new System.Drawing.Point(31, 130);
			this.idi11.Name = "idi11";
			this.idi11.Size = new System.Drawing.Size(91, 17);
			this.idi11.TabIndex = 154;
			this.idi11.Text = "Digital Input 1";
			this.idi11.UseVisualStyleBackColor = true;
			// 
			// is14
			// 
			this.is14.AutoSize = true;
			this.is14.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.is14.Location = new System.Drawing.Point(56, 105);
			this.is14.Name = "is14";
			this.is14.Size = new System.Drawing.Size(66, 17);
			this.is14.TabIndex = 153;
			this.is14.Text = "Pattern4";
			this.is14.UseVisualStyleBackColor = true;
			// 
			// is13
			// 
			this.is13.AutoSize = true;
			this.is13.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.is13.Location = new System.Drawing.Point(56, 80);
			this.is13.Name = "is13";
			this.is13.Size = new System.Drawing.Size(66, 17);
			this.is13.TabIndex = 152;
			this.is13.Text = "Pattern3";
			this.is13.UseVisualStyleBackColor = true;
			// 
			// is12
			// 
			this.is12.AutoSize = true;
			this.is12.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.is12.Location = new System.Drawing.Point(56, 55);
			this.is12.Name = "is12";
			this.is12.Size = new System.Drawing.Size(66, 17);
			this.is12.TabIndex = 151;
			this.is12.Text = "Pattern2";
			this.is12.UseVisualStyleBackColor = true;
			// 
			// is11
			// 
			this.is11.AutoSize = true;
			this.is11.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.is11.Location = new System.Drawing.Point(56, 30);
			this.is11.Name = "is11";
			this.is11.Size = new System.Drawing.Size(66, 17);
			this.is11.TabIndex = 150;
			this.is11.Text = "Pattern1";
			this.is11.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(27, 19);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(31, 16);
			this.label8.TabIndex = 128;
			// 
			// selecti1
			// 
			this.selecti1.AutoSize = true;
			this.selecti1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.selecti1.Location = new System.Drawing.Point(107, 0);
			this.selecti1.Name = "selecti1";
			this.selecti1.Size = new System.Drawing.Size(15, 14);
			this.selecti1.TabIndex = 145;
			this.selecti1.UseVisualStyleBackColor = true;
			this.selecti1.CheckedChanged += new System.EventHandler(this.selecti1_CheckedChanged);
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(3, 240);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(87, 16);
			this.label18.TabIndex = 143;
			this.label18.Text = "Preview";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(4, 255);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(974, 40);
			this.pictureBox1.TabIndex = 47;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.pictureBox1);
			this.groupBox4.Controls.Add(this.label39);
			this.groupBox4.Controls.Add(this.label18);
			this.groupBox4.Controls.Add(this.pictureLockT4);
			this.groupBox4.Controls.Add(this.pictureBox2);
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
			this.groupBox4.Location = new System.Drawing.Point(5, 1);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(984, 300);
			this.groupBox4.TabIndex = 155;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Stimulation Parameters";
			this.groupBox4.Enter += new System.EventHandler(this.groupBox4_Enter);
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(848, 149);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(83, 16);
			this.label39.TabIndex = 205;
			this.label39.Text = "Mixer ";
			// 
			// pictureLockT4
			// 
			this.pictureLockT4.Location = new System.Drawing.Point(805, 58);
			this.pictureLockT4.Name = "pictureLockT4";
			this.pictureLockT4.Size = new System.Drawing.Size(25, 47);
			this.pictureLockT4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureLockT4.TabIndex = 139;
			this.pictureLockT4.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.SystemColors.Control;
			this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox2.Location = new System.Drawing.Point(259, 145);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(534, 107);
			this.pictureBox2.TabIndex = 156;
			this.pictureBox2.TabStop = false;
			// 
			// pictureLockN2
			// 
			this.pictureLockN2.ErrorImage = null;
			this.pictureLockN2.Location = new System.Drawing.Point(955, 57);
			this.pictureLockN2.Name = "pictureLockN2";
			this.pictureLockN2.Size = new System.Drawing.Size(25, 47);
			this.pictureLockN2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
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
			this.groupBox3.Location = new System.Drawing.Point(536, 70);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(425, 71);
			this.groupBox3.TabIndex = 154;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Recording Parameters";
			this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
			// 
			// label30
			// 
			this.label30.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.label30.Location = new System.Drawing.Point(786, 43);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(10, 15);
			this.label30.TabIndex = 152;
			this.label30.Text = "m";
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(794, 43);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(8, 18);
			this.label32.TabIndex = 153;
			this.label32.Text = "s";
			// 
			// label28
			// 
			this.label28.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.label28.Location = new System.Drawing.Point(216, 46);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(10, 15);
			this.label28.TabIndex = 150;
			this.label28.Text = "m";
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(224, 46);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(8, 18);
			this.label29.TabIndex = 151;
			this.label29.Text = "s";
			// 
			// label25
			// 
			this.label25.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.label25.Location = new System.Drawing.Point(358, 43);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(10, 15);
			this.label25.TabIndex = 148;
			this.label25.Text = "m";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(366, 44);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(8, 18);
			this.label26.TabIndex = 149;
			this.label26.Text = "s";
			// 
			// label23
			// 
			this.label23.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.label23.Location = new System.Drawing.Point(503, 43);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(10, 15);
			this.label23.TabIndex = 146;
			this.label23.Text = "m";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(511, 44);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(8, 18);
			this.label24.TabIndex = 147;
			this.label24.Text = "s";
			// 
			// groupBoxi2
			// 
			this.groupBoxi2.Controls.Add(this.label11);
			this.groupBoxi2.Controls.Add(this.FixedCurrent2);
			this.groupBoxi2.Controls.Add(this.Current2);
			this.groupBoxi2.Controls.Add(this.idi22);
			this.groupBoxi2.Controls.Add(this.idi21);
			this.groupBoxi2.Controls.Add(this.is24);
			this.groupBoxi2.Controls.Add(this.is23);
			this.groupBoxi2.Controls.Add(this.is22);
			this.groupBoxi2.Controls.Add(this.is21);
			this.groupBoxi2.Controls.Add(this.selecti2);
			this.groupBoxi2.Controls.Add(this.label9);
			this.groupBoxi2.Location = new System.Drawing.Point(169, 6);
			this.groupBoxi2.Name = "groupBoxi2";
			this.groupBoxi2.Size = new System.Drawing.Size(158, 233);
			this.groupBoxi2.TabIndex = 151;
			this.groupBoxi2.TabStop = false;
			this.groupBoxi2.Text = "Internal Stimulator2";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(10, 179);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(97, 20);
			this.label11.TabIndex = 195;
			this.label11.Text = "Fixed Current(uA)";
			// 
			// FixedCurrent2
			// 
			this.FixedCurrent2.AutoSize = true;
			this.FixedCurrent2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.FixedCurrent2.Location = new System.Drawing.Point(111, 181);
			this.FixedCurrent2.Name = "FixedCurrent2";
			this.FixedCurrent2.Size = new System.Drawing.Size(15, 14);
			this.FixedCurrent2.TabIndex = 194;
			this.FixedCurrent2.UseVisualStyleBackColor = true;
			this.FixedCurrent2.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// Current2
			// 
			this.Current2.Location = new System.Drawing.Point(39, 202);
			this.Current2.Maximum = new decimal(new int[] {
			4095,
			0,
			0,
			0});
			this.Current2.Name = "Current2";
			this.Current2.Size = new System.Drawing.Size(57, 20);
			this.Current2.TabIndex = 163;
			// 
			// idi22
			// 
			this.idi22.AutoSize = true;
			this.idi22.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.idi22.Location = new System.Drawing.Point(35, 155);
			this.idi22.Name = "idi22";
			this.idi22.Size = new System.Drawing.Size(91, 17);
			this.idi22.TabIndex = 162;
			this.idi22.Text = "Digital Input 2";
			this.idi22.UseVisualStyleBackColor = true;
			// 
			// idi21
			// 
			this.idi21.AutoSize = true;
			this.idi21.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.idi21.Location = new System.Drawing.Point(35, 130);
			this.idi21.Name = "idi21";
			this.idi21.Size = new System.Drawing.Size(91, 17);
			this.idi21.TabIndex = 161;
			this.idi21.Text = "Digital Input 1";
			this.idi21.UseVisualStyleBackColor = true;
			// 
			// is24
			// 
			this.is24.AutoSize = true;
			this.is24.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.is24.Location = new System.Drawing.Point(60, 105);
			this.is24.Name = "is24";
			this.is24.Size = new System.Drawing.Size(66, 17);
			this.is24.TabIndex = 160;
			this.is24.Text = "Pattern4";
			this.is24.UseVisualStyleBackColor = true;
			// 
			// is23
			// 
			this.is23.AutoSize = true;
			this.is23.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.is23.Location = new System.Drawing.Point(60, 80);
			this.is23.Name = "is23";
			this.is23.Size = new System.Drawing.Size(66, 17);
			this.is23.TabIndex = 159;
			this.is23.Text = "Pattern3";
			this.is23.UseVisualStyleBackColor = true;
			// 
			// is22
			// 
			this.is22.AutoSize = true;
			this.is22.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.is22.Location = new System.Drawing.Point(60, 55);
			this.is22.Name = "is22";
			this.is22.Size = new System.Drawing.Size(66, 17);
			this.is22.TabIndex = 158;
			this.is22.Text = "Pattern2";
			this.is22.UseVisualStyleBackColor = true;
			// 
			// is21
			// 
			this.is21.AutoSize = true;
			this.is21.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.is21.Location = new System.Drawing.Point(60, 30);
			this.is21.Name = "is21";
			this.is21.Size = new System.Drawing.Size(66, 17);
			this.is21.TabIndex = 157;
			this.is21.Text = "Pattern1";
			this.is21.UseVisualStyleBackColor = true;
			// 
			// selecti2
			// 
			this.selecti2.AutoSize = true;
			this.selecti2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.selecti2.Location = new System.Drawing.Point(111, 0);
			this.selecti2.Name = "selecti2";
			this.selecti2.Size = new System.Drawing.Size(15, 14);
			this.selecti2.TabIndex = 145;
			this.selecti2.UseVisualStyleBackColor = true;
			this.selecti2.CheckedChanged += new System.EventHandler(this.selecti2_CheckedChanged);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(27, 19);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(31, 16);
			this.label9.TabIndex = 128;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(143, 17);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(731, 287);
			this.tabControl1.TabIndex = 157;
			this.tabControl1.TabIndexChanged += new System.EventHandler(this.tabControl1_TabIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.groupBoxi1);
			this.tabPage1.Controls.Add(this.groupBoxd3);
			this.tabPage1.Controls.Add(this.groupBoxd4);
			this.tabPage1.Controls.Add(this.groupBoxi2);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(723, 261);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Simple Mixer";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.groupBoxSelected);
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(723, 261);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Advanced Mixer";
			// 
			// groupBoxSelected
			// 
			this.groupBoxSelected.Controls.Add(this.GroupMechanical2);
			this.groupBoxSelected.Controls.Add(this.GroupMechanical1);
			this.groupBoxSelected.Controls.Add(this.GroupCurrent1);
			this.groupBoxSelected.Controls.Add(this.GroupCurrent2);
			this.groupBoxSelected.Controls.Add(this.groupBox15);
			this.groupBoxSelected.Controls.Add(this.groupBox10);
			this.groupBoxSelected.Location = new System.Drawing.Point(190, 12);
			this.groupBoxSelected.Name = "groupBoxSelected";
			this.groupBoxSelected.Size = new System.Drawing.Size(491, 243);
			this.groupBoxSelected.TabIndex = 214;
			this.groupBoxSelected.TabStop = false;
			this.groupBoxSelected.Text = "Internal Stimulator 1";
			// 
			// GroupMechanical2
			// 
			this.GroupMechanical2.Controls.Add(this.label20);
			this.GroupMechanical2.Controls.Add(this.label49);
			this.GroupMechanical2.Controls.Add(this.AdvancedRiseTime2);
			this.GroupMechanical2.Controls.Add(this.label50);
			this.GroupMechanical2.Location = new System.Drawing.Point(6, 156);
			this.GroupMechanical2.Name = "GroupMechanical2";
			this.GroupMechanical2.Size = new System.Drawing.Size(265, 50);
			this.GroupMechanical2.TabIndex = 162;
			this.GroupMechanical2.TabStop = false;
			this.GroupMechanical2.Text = "Mechanical Rise Time2";
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.label20.Location = new System.Drawing.Point(239, 21);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(10, 15);
			this.label20.TabIndex = 220;
			this.label20.Text = "m";
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point(207, 22);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(38, 18);
			this.label49.TabIndex = 214;
			this.label49.Text = "X100";
			// 
			// AdvancedRiseTime2
			// 
			this.AdvancedRiseTime2.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.AdvancedRiseTime2.Location = new System.Drawing.Point(97, 19);
			this.AdvancedRiseTime2.Maximum = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.AdvancedRiseTime2.Name = "AdvancedRiseTime2";
			this.AdvancedRiseTime2.Size = new System.Drawing.Size(110, 20);
			this.AdvancedRiseTime2.TabIndex = 213;
			this.AdvancedRiseTime2.ValueChanged += new System.EventHandler(this.AdvancedRiseTime2_ValueChanged);
			// 
			// label50
			// 
			this.label50.Location = new System.Drawing.Point(248, 21);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(8, 18);
			this.label50.TabIndex = 215;
			this.label50.Text = "s";
			// 
			// GroupMechanical1
			// 
			this.GroupMechanical1.Controls.Add(this.label45);
			this.GroupMechanical1.Controls.Add(this.label41);
			this.GroupMechanical1.Controls.Add(this.AdvancedRiseTime1);
			this.GroupMechanical1.Controls.Add(this.label15);
			this.GroupMechanical1.Location = new System.Drawing.Point(20, 171);
			this.GroupMechanical1.Name = "GroupMechanical1";
			this.GroupMechanical1.Size = new System.Drawing.Size(265, 50);
			this.GroupMechanical1.TabIndex = 161;
			this.GroupMechanical1.TabStop = false;
			this.GroupMechanical1.Text = "Mechanical Rise Time1";
			// 
			// label45
			// 
			this.label45.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.label45.Location = new System.Drawing.Point(239, 21);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(10, 15);
			this.label45.TabIndex = 220;
			this.label45.Text = "m";
			// 
			// label41
			// 
			this.label41.Location = new System.Drawing.Point(207, 22);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(38, 18);
			this.label41.TabIndex = 214;
			this.label41.Text = "X100";
			// 
			// AdvancedRiseTime1
			// 
			this.AdvancedRiseTime1.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.AdvancedRiseTime1.Location = new System.Drawing.Point(97, 19);
			this.AdvancedRiseTime1.Maximum = new decimal(new int[] {
			-727379968,
			232,
			0,
			0});
			this.AdvancedRiseTime1.Name = "AdvancedRiseTime1";
			this.AdvancedRiseTime1.Size = new System.Drawing.Size(110, 20);
			this.AdvancedRiseTime1.TabIndex = 213;
			this.AdvancedRiseTime1.ValueChanged += new System.EventHandler(this.AdvancedRiseTime1_ValueChanged);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(248, 21);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(8, 18);
			this.label15.TabIndex = 215;
			this.label15.Text = "s";
			// 
			// GroupCurrent1
			// 
			this.GroupCurrent1.Controls.Add(this.AdvancedCurrent1);
			this.GroupCurrent1.Controls.Add(this.AdvancedFixedCurrent1);
			this.GroupCurrent1.Location = new System.Drawing.Point(6, 206);
			this.GroupCurrent1.Name = "GroupCurrent1";
			this.GroupCurrent1.Size = new System.Drawing.Size(285, 45);
			this.GroupCurrent1.TabIndex = 163;
			this.GroupCurrent1.TabStop = false;
			// 
			// AdvancedCurrent1
			// 
			this.AdvancedCurrent1.Enabled = false;
			this.AdvancedCurrent1.Location = new System.Drawing.Point(215, 18);
			this.AdvancedCurrent1.Maximum = new decimal(new int[] {
			4095,
			0,
			0,
			0});
			this.AdvancedCurrent1.Name = "AdvancedCurrent1";
			this.AdvancedCurrent1.Size = new System.Drawing.Size(57, 20);
			this.AdvancedCurrent1.TabIndex = 207;
			this.AdvancedCurrent1.ValueChanged += new System.EventHandler(this.AdvancedCurrent1_ValueChanged);
			// 
			// AdvancedFixedCurrent1
			// 
			this.AdvancedFixedCurrent1.AutoSize = true;
			this.AdvancedFixedCurrent1.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.AdvancedFixedCurrent1.Location = new System.Drawing.Point(7, 19);
			this.AdvancedFixedCurrent1.Name = "AdvancedFixedCurrent1";
			this.AdvancedFixedCurrent1.Size = new System.Drawing.Size(203, 17);
			this.AdvancedFixedCurrent1.TabIndex = 211;
			this.AdvancedFixedCurrent1.Text = "Internal Stimulator1 Fixed Current(uA) ";
			this.AdvancedFixedCurrent1.UseVisualStyleBackColor = true;
			this.AdvancedFixedCurrent1.CheckedChanged += new System.EventHandler(this.AdvancedFixedCurrent1_CheckedChanged);
			// 
			// GroupCurrent2
			// 
			this.GroupCurrent2.Controls.Add(this.AdvancedCurrent2);
			this.GroupCurrent2.Controls.Add(this.AdvancedFixedCurrent2);
			this.GroupCurrent2.Location = new System.Drawing.Point(6, 105);
			this.GroupCurrent2.Name = "GroupCurrent2";
			this.GroupCurrent2.Size = new System.Drawing.Size(285, 45);
			this.GroupCurrent2.TabIndex = 164;
			this.GroupCurrent2.TabStop = false;
			// 
			// AdvancedCurrent2
			// 
			this.AdvancedCurrent2.Enabled = false;
			this.AdvancedCurrent2.Location = new System.Drawing.Point(215, 18);
			this.AdvancedCurrent2.Maximum = new decimal(new int[] {
			4095,
			0,
			0,
			0});
			this.AdvancedCurrent2.Name = "AdvancedCurrent2";
			this.AdvancedCurrent2.Size = new System.Drawing.Size(57, 20);
			this.AdvancedCurrent2.TabIndex = 212;
			this.AdvancedCurrent2.ValueChanged += new System.EventHandler(this.AdvancedCurrent2_ValueChanged);
			// 
			// AdvancedFixedCurrent2
			// 
			this.AdvancedFixedCurrent2.AutoSize = true;
			this.AdvancedFixedCurrent2.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.AdvancedFixedCurrent2.Location = new System.Drawing.Point(7, 19);
			this.AdvancedFixedCurrent2.Name = "AdvancedFixedCurrent2";
			this.AdvancedFixedCurrent2.Size = new System.Drawing.Size(203, 17);
			this.AdvancedFixedCurrent2.TabIndex = 213;
			this.AdvancedFixedCurrent2.Text = "Internal Stimulator2 Fixed Current(uA) ";
			this.AdvancedFixedCurrent2.UseVisualStyleBackColor = true;
			this.AdvancedFixedCurrent2.CheckedChanged += new System.EventHandler(this.AdvancedFixedCurrent2_CheckedChanged);
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.Tiger2checkedList);
			this.groupBox15.Controls.Add(this.label46);
			this.groupBox15.Controls.Add(this.Tiger1checkedList);
			this.groupBox15.Controls.Add(this.label47);
			this.groupBox15.Location = new System.Drawing.Point(21, 19);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(265, 147);
			this.groupBox15.TabIndex = 202;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "And Mixer";
			// 
			// Tiger2checkedList
			// 
			this.Tiger2checkedList.FormattingEnabled = true;
			this.Tiger2checkedList.Items.AddRange(new object[] {
			"Pattern 1",
			"Pattern 2",
			"Pattern 3",
			"Pattern 4",
			"Digital Input 1",
			"Digital Input 2"});
			this.Tiger2checkedList.Location = new System.Drawing.Point(140, 40);
			this.Tiger2checkedList.Name = "Tiger2checkedList";
			this.Tiger2checkedList.Size = new System.Drawing.Size(97, 94);
			this.Tiger2checkedList.TabIndex = 149;
			this.Tiger2checkedList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.Tiger2checkedList_ItemCheck);
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point(137, 23);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(97, 20);
			this.label46.TabIndex = 197;
			this.label46.Text = "Output Triger 2";
			// 
			// Tiger1checkedList
			// 
			this.Tiger1checkedList.FormattingEnabled = true;
			this.Tiger1checkedList.Items.AddRange(new object[] {
			"Pattern 1",
			"Pattern 2",
			"Pattern 3",
			"Pattern 4",
			"Digital Input 1",
			"Digital Input 2"});
			this.Tiger1checkedList.Location = new System.Drawing.Point(12, 40);
			this.Tiger1checkedList.Name = "Tiger1checkedList";
			this.Tiger1checkedList.Size = new System.Drawing.Size(97, 94);
			this.Tiger1checkedList.TabIndex = 148;
			this.Tiger1checkedList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.Tiger1checkedList_ItemCheck);
			this.Tiger1checkedList.SelectedIndexChanged += new System.EventHandler(this.Tiger1checkedList_SelectedIndexChanged);
			// 
			// label47
			// 
			this.label47.Location = new System.Drawing.Point(12, 23);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(97, 20);
			this.label47.TabIndex = 196;
			this.label47.Text = "Output Triger 1";
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.groupBox6);
			this.groupBox10.Controls.Add(this.groupBox7);
			this.groupBox10.Controls.Add(this.label38);
			this.groupBox10.Location = new System.Drawing.Point(316, 19);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(174, 223);
			this.groupBox10.TabIndex = 203;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Final Output : Add(OR) Mixer";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.OT2checkBox);
			this.groupBox6.Controls.Add(this.OT1checkBox);
			this.groupBox6.Location = new System.Drawing.Point(23, 20);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(126, 56);
			this.groupBox6.TabIndex = 158;
			this.groupBox6.TabStop = false;
			// 
			// OT2checkBox
			// 
			this.OT2checkBox.AutoSize = true;
			this.OT2checkBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.OT2checkBox.Location = new System.Drawing.Point(19, 34);
			this.OT2checkBox.Name = "OT2checkBox";
			this.OT2checkBox.Size = new System.Drawing.Size(97, 17);
			this.OT2checkBox.TabIndex = 151;
			this.OT2checkBox.Text = "Output Triger 2";
			this.OT2checkBox.UseVisualStyleBackColor = true;
			this.OT2checkBox.CheckedChanged += new System.EventHandler(this.OT2checkBox_CheckedChanged);
			// 
			// OT1checkBox
			// 
			this.OT1checkBox.AutoSize = true;
			this.OT1checkBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.OT1checkBox.Location = new System.Drawing.Point(19, 11);
			this.OT1checkBox.Name = "OT1checkBox";
			this.OT1checkBox.Size = new System.Drawing.Size(97, 17);
			this.OT1checkBox.TabIndex = 150;
			this.OT1checkBox.Text = "Output Triger 1";
			this.OT1checkBox.UseVisualStyleBackColor = true;
			this.OT1checkBox.CheckedChanged += new System.EventHandler(this.OT1checkBox_CheckedChanged);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.ODI2checkBox);
			this.groupBox7.Controls.Add(this.ODI1checkBox);
			this.groupBox7.Controls.Add(this.OP4checkBox);
			this.groupBox7.Controls.Add(this.OP3checkBox);
			this.groupBox7.Controls.Add(this.OP2checkBox);
			this.groupBox7.Controls.Add(this.OP1checkBox);
			this.groupBox7.Location = new System.Drawing.Point(23, 76);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(126, 139);
			this.groupBox7.TabIndex = 159;
			this.groupBox7.TabStop = false;
			// 
			// ODI2checkBox
			// 
			this.ODI2checkBox.AutoSize = true;
			this.ODI2checkBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ODI2checkBox.Location = new System.Drawing.Point(15, 114);
			this.ODI2checkBox.Name = "ODI2checkBox";
			this.ODI2checkBox.Size = new System.Drawing.Size(91, 17);
			this.ODI2checkBox.TabIndex = 157;
			this.ODI2checkBox.Text = "Digital Input 2";
			this.ODI2checkBox.UseVisualStyleBackColor = true;
			this.ODI2checkBox.CheckedChanged += new System.EventHandler(this.ODI2checkBox_CheckedChanged);
			// 
			// ODI1checkBox
			// 
			this.ODI1checkBox.AutoSize = true;
			this.ODI1checkBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ODI1checkBox.Location = new System.Drawing.Point(15, 93);
			this.ODI1checkBox.Name = "ODI1checkBox";
			this.ODI1checkBox.Size = new System.Drawing.Size(91, 17);
			this.ODI1checkBox.TabIndex = 156;
			this.ODI1checkBox.Text = "Digital Input 1";
			this.ODI1checkBox.UseVisualStyleBackColor = true;
			this.ODI1checkBox.CheckedChanged += new System.EventHandler(this.ODI1checkBox_CheckedChanged);
			// 
			// OP4checkBox
			// 
			this.OP4checkBox.AutoSize = true;
			this.OP4checkBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.OP4checkBox.Location = new System.Drawing.Point(37, 72);
			this.OP4checkBox.Name = "OP4checkBox";
			this.OP4checkBox.Size = new System.Drawing.Size(69, 17);
			this.OP4checkBox.TabIndex = 155;
			this.OP4checkBox.Text = "Pattern 4";
			this.OP4checkBox.UseVisualStyleBackColor = true;
			this.OP4checkBox.CheckedChanged += new System.EventHandler(this.OP4checkBox_CheckedChanged);
			// 
			// OP3checkBox
			// 
			this.OP3checkBox.AutoSize = true;
			this.OP3checkBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.OP3checkBox.Location = new System.Drawing.Point(37, 52);
			this.OP3checkBox.Name = "OP3checkBox";
			this.OP3checkBox.Size = new System.Drawing.Size(69, 17);
			this.OP3checkBox.TabIndex = 154;
			this.OP3checkBox.Text = "Pattern 3";
			this.OP3checkBox.UseVisualStyleBackColor = true;
			this.OP3checkBox.CheckedChanged += new System.EventHandler(this.OP3checkBox_CheckedChanged);
			// 
			// OP2checkBox
			// 
			this.OP2checkBox.AutoSize = true;
			this.OP2checkBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.OP2checkBox.Location = new System.Drawing.Point(37, 32);
			this.OP2checkBox.Name = "OP2checkBox";
			this.OP2checkBox.Size = new System.Drawing.Size(69, 17);
			this.OP2checkBox.TabIndex = 153;
			this.OP2checkBox.Text = "Pattern 2";
			this.OP2checkBox.UseVisualStyleBackColor = true;
			this.OP2checkBox.CheckedChanged += new System.EventHandler(this.OP2checkBox_CheckedChanged);
			// 
			// OP1checkBox
			// 
			this.OP1checkBox.AutoSize = true;
			this.OP1checkBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.OP1checkBox.Location = new System.Drawing.Point(37, 13);
			this.OP1checkBox.Name = "OP1checkBox";
			this.OP1checkBox.Size = new System.Drawing.Size(69, 17);
			this.OP1checkBox.TabIndex = 152;
			this.OP1checkBox.Text = "Pattern 1";
			this.OP1checkBox.UseVisualStyleBackColor = true;
			this.OP1checkBox.CheckedChanged += new System.EventHandler(this.OP1checkBox_CheckedChanged);
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(27, 19);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(31, 16);
			this.label38.TabIndex = 128;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.MixercomboBox);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Location = new System.Drawing.Point(11, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(173, 243);
			this.groupBox1.TabIndex = 206;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Mixer Selection";
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter_1);
			// 
			// MixercomboBox
			// 
			this.MixercomboBox.FormattingEnabled = true;
			this.MixercomboBox.Items.AddRange(new object[] {
			"Internal Stimulator 1",
			"Internal Stimulator 2",
			"Ourput Digital 3",
			"Ourput Digital 4"});
			this.MixercomboBox.Location = new System.Drawing.Point(30, 29);
			this.MixercomboBox.Name = "MixercomboBox";
			this.MixercomboBox.Size = new System.Drawing.Size(122, 124);
			this.MixercomboBox.TabIndex = 210;
			this.MixercomboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.MixercomboBox_ItemCheck);
			this.MixercomboBox.SelectedIndexChanged += new System.EventHandler(this.MixercomboBox_SelectedIndexChanged);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(27, 19);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(31, 16);
			this.label13.TabIndex = 128;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.tabControl1);
			this.groupBox2.Controls.Add(this.SaveModegroup);
			this.groupBox2.Location = new System.Drawing.Point(6, 307);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(984, 308);
			this.groupBox2.TabIndex = 154;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Mixers";
			this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
			// 
			// SaveModegroup
			// 
			this.SaveModegroup.Controls.Add(this.Saveradio2);
			this.SaveModegroup.Controls.Add(this.Saveradio1);
			this.SaveModegroup.Enabled = false;
			this.SaveModegroup.Location = new System.Drawing.Point(10, 35);
			this.SaveModegroup.Name = "SaveModegroup";
			this.SaveModegroup.Size = new System.Drawing.Size(127, 103);
			this.SaveModegroup.TabIndex = 160;
			this.SaveModegroup.TabStop = false;
			this.SaveModegroup.Text = "SaveMode";
			// 
			// Saveradio2
			// 
			this.Saveradio2.AutoSize = true;
			this.Saveradio2.Location = new System.Drawing.Point(14, 62);
			this.Saveradio2.Name = "Saveradio2";
			this.Saveradio2.Size = new System.Drawing.Size(104, 17);
			this.Saveradio2.TabIndex = 159;
			this.Saveradio2.Text = "Advanced Mode";
			this.Saveradio2.UseVisualStyleBackColor = true;
			this.Saveradio2.CheckedChanged += new System.EventHandler(this.Saveradio2_CheckedChanged);
			// 
			// Saveradio1
			// 
			this.Saveradio1.AutoSize = true;
			this.Saveradio1.Checked = true;
			this.Saveradio1.Location = new System.Drawing.Point(14, 30);
			this.Saveradio1.Name = "Saveradio1";
			this.Saveradio1.Size = new System.Drawing.Size(86, 17);
			this.Saveradio1.TabIndex = 158;
			this.Saveradio1.TabStop = true;
			this.Saveradio1.Text = "Simple Mode";
			this.Saveradio1.UseVisualStyleBackColor = true;
			this.Saveradio1.CheckedChanged += new System.EventHandler(this.Saveradio1_CheckedChanged);
			// 
			// Protocol
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1028, 662);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "Protocol";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Protocol";
			this.Load += new System.EventHandler(this.Protocol_Load);
			((System.ComponentModel.ISupportInitialize)(this.TrialPeriodNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TrialNumbersNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_T1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RecordingTimeNumericUpDown)).EndInit();
			this.groupBoxd3.ResumeLayout(false);
			this.groupBoxd3.PerformLayout();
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
			((System.ComponentModel.ISupportInitialize)(this.Current1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureLockT4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLockN2)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBoxi2.ResumeLayout(false);
			this.groupBoxi2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Current2)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBoxSelected.ResumeLayout(false);
			this.GroupMechanical2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.AdvancedRiseTime2)).EndInit();
			this.GroupMechanical1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.AdvancedRiseTime1)).EndInit();
			this.GroupCurrent1.ResumeLayout(false);
			this.GroupCurrent1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.AdvancedCurrent1)).EndInit();
			this.GroupCurrent2.ResumeLayout(false);
			this.GroupCurrent2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.AdvancedCurrent2)).EndInit();
			this.groupBox15.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.SaveModegroup.ResumeLayout(false);
			this.SaveModegroup.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


	}
}
