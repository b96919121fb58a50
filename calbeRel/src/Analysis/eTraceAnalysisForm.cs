/*
 * Loads a binary trace recording, lets the user view and analyse it, and collects measured results
 * in a table. The Load handler reads the saved settings and asks for a file. file_open checks the
 * header tag and version and hands off to one of several format readers. Each reader fills the
 * shared eTraceScope object (FileParam, Setting, An, DataBuffer, DataBuf), which holds every
 * sample and every setting the rest of the form uses. After loading, event handlers change trial
 * ranges, channels, modes and marker positions by setting flags on Scope1 (SettingChanged,
 * DataChangeReq, RefreshRequst) and then calling RefreshScope. Setting bar states, the comment and
 * marker positions are kept in eTraceAnalysis.cfg and written back when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace Analysis
{
	/// <summary>
	/// A single window that owns the scope object, the file readers, trial enabling and disabling,
	/// and the results grid. Almost every handler reads or writes Scope1, so none of them may run
	/// before OpenStream_Load has created it.
	/// </summary>
	public class eTraceAnalysisForm : Form
	{
		#region Windows Designer
		
		// grafical objects and controls

		private IContainer components;

		/// <summary>
		/// Created in the Load handler as a 200 by 20 bitmap, with g9 as a Graphics object that
		/// draws onto it.
		/// </summary>
		public Bitmap b9;

		public Graphics g9;

		/// <summary>
		/// Built in OpenStream_Load rather than in the constructor. Every reader and handler goes
		/// through it, and it holds the loaded samples, the file parameters, the display settings
		/// and the analysis state.
		/// </summary>
		private eTraceScope Scope1;
		
		/// <summary>
		/// Its FileName is read by file_open, and its SafeFileName becomes the window title and the
		/// row labels.
		/// </summary>
		public OpenFileDialog openFileDialog1;

		public Label offsetlabel;

		public SaveFileDialog saveFileDialog1;

		public Label label7;

		public Button SaveResultbutton;
		
		public GroupBox AnGroup;

		public Label label2;

		public Button NextStepTrial;

		public Label label6;

		public TextBox AnalysisTextBox;

		public GroupBox TrimmingGroup;

		public ListBox EnabledTrialsBox;

		public ListBox DisabledTrialsBox;

		public Button EnableTrialButton;

		public Button DisableTrialButton;

		public Label label9;

		public Label label8;

		public ListBox listBoxSettingMode;

		public ListBox LinesListBox;

		public TextBox StartTextBox;

		public DataGridView dataGridView1;

		public ListBox WorkingModeListBox;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem CopytoolStripMenuItem;

		private ToolStripMenuItem removeToolStripMenuItem;

		public TextBox TrialFromTextBox;

		public TextBox TrialToTextBox;

		private ToolStripMenuItem removeToolStripMenuItem1;

		public MainMenu mainMenu;

		public MenuItem menuItem7;

		public MenuItem menuItem8;

		public MenuItem menuItem9;

		public MenuItem menuItem10;

		public MenuItem menuItem11;

		public TextBox InputTextBox;

		public Label label4;

		public TextBox CommentTextBox;

		public Label label1;

		public Label label5;

		private GroupBox groupBox1;

		private MenuItem menuItem1;

		#endregion Windows Designer

		/// <summary>
		/// Only builds the controls. The scope object, the parameters and the configuration are set
		/// up later, in the Load handler.
		/// </summary>
		public eTraceAnalysisForm()
		{
			
			this.InitializeComponent();
			
		}

		/// <summary>
		/// A small marker record kept by the form. The readers and the config code work on
		/// Scope1.An.SamplePoint instead.
		/// </summary>
		private struct SamplePoints
		{
			public int n;
			public int Time;
			public double Volt;
			public string Name;
		}

		private SamplePoints[] SamplePoint = new SamplePoints[10];

		// Global parameters
		
		public eBridge.Basic.InputParam[] Param1 = new eBridge.Basic.InputParam[100];

		/// <summary>
		/// Records which reader handled the file: -1 means the tag or version was not recognised,
		/// -2 means the data offset lies past the end of the file, 1 is WSI3, 2 to 4 are SBC 1.1 to
		/// 1.3, and 3001 to 3006 are SBC 3.1 to 3.6. The trial enable buttons use it to find where
		/// to write, and Open_SBC3000_2 uses it to find where the data starts.
		/// </summary>
		public int FileVersion;

		/// <summary>
		/// Read only at indices 11, 12, 13, 17 and 18 in the Load handler. Convert.ToInt32 with a
		/// base turns a null entry into 0.
		/// </summary>
		private string[] ConfigStr = new string[20];

		public int DisplayTimeDivision = 0;

		public string Scope_volt_division = "1v";

		public string Scope_time_division = "10ms";

		/// <summary>
		/// Taken from ConfigStr[17] when the form loads.
		/// </summary>
		private string SaveREsultFileName;

		private string str_record_file_name;
		private string str_stimulation_file_name;
		private string str_comment;
		private string str_date;

		/// <summary>
		/// Full path of the chosen file. Every reader opens the file again through this path, so
		/// file_open must set it before it dispatches.
		/// </summary>
		private string OpenedFileNameAndPath = "";
		/// <summary>
		/// The chosen file name without its last extension. It is used in the title bar, in result
		/// row labels and in the text export.
		/// </summary>
		private string OpenedFileName = "";


		
		/// <summary>
		/// StepNext is set to 1 each time the "&gt;&gt;" trial step button is pressed.
		/// </summary>
		public int StepNext = 0, StepLast = 0;
		/// <summary>
		/// Stimulation currents read from the SBC headers: slot 0 from 1.1 files, both slots from
		/// 1.2 and 1.3 files. They are copied into An.StimCurrent1 and An.StimCurrent2.
		/// </summary>
		private int[] StimCurrent = new int[2];
		/// <summary>
		/// Set to 1 at the end of every successful read.
		/// </summary>
		private byte NewFile = 0;

		/// <summary>
		/// Scope_parameters_P1, P2, P3 and P5 are filled from ConfigStr in the Load handler.
		/// </summary>
		private int Scope_parameters_P1 = 0;

		private int Scope_parameters_P2 = 0;

		private int Scope_parameters_P3 = 0;

		private int Scope_parameters_P5 = 0;

		// Trimming
		
		private int TC = 0;
		private int TC1 = 0;
		private int TA = 0;
		private int TE = 0;
		private int TC2 = 0;

		/// <summary>
		/// Integer copy of each channel's Setting.Gain, which the readers also push into An.Gain.
		/// Open_SBC3000_2 resizes it to the channel count.
		/// </summary>
		private int[] gain = new int[4];

		/// <summary>
		/// Rebuilds the summed trace when SettingChanged is 1. It first takes the trial range from
		/// the two text boxes. Then, for each trial in that range whose enable byte has the bit for
		/// the current channel, it adds that channel's samples, multiplied by Setting.Invert, into
		/// DataBuf and counts the trial. A SettingChanged of 2 only clears the flag, so the sum is
		/// left as it is.
		/// </summary>
		public void Setting()
		{
			if (Scope1.SettingChanged == 1)
			{
				Scope1.DataChangeReq = 1;
				// Both ends of the range are stored zero-based, which is why labels elsewhere add
				// 1 when they show them.
				AnalysisBasic.TrimTextBoxToInt(TrialFromTextBox, Scope1.FileParam.TrialNumbers, 1, ref Scope1.FileParam.TrialFrom, -1);
				AnalysisBasic.TrimTextBoxToInt(TrialToTextBox, Scope1.FileParam.TrialNumbers, 1, ref Scope1.FileParam.TrialTo, -1);
				Scope1.An.EnabledTrialNumbers = 0;
				for (int j = Scope1.FileParam.TrialFrom; j <= Scope1.FileParam.TrialTo; j++)
				{
					// The enable byte holds one bit per channel. For channel 1 the mask is 2, so
					// 255 passes and 253 (channel 1 disabled) fails.
					if ((Scope1.FileParam.TrialEnable[j] & (int)Math.Pow(2.0, Scope1.An.ChannelNumber)) == (int)Math.Pow(2.0, Scope1.An.ChannelNumber))
					{
						// recording_time is in milliseconds and sample_rate is samples per
						// millisecond. For example, 2000 ms at 20 per ms gives 40000 samples per
						// trial.
						for (int i = 0; i < Scope1.FileParam.recording_time*Scope1.FileParam.sample_rate; i++)
						{
							Scope1.DataBuf[i] += Scope1.Setting.Invert * Scope1.DataBuffer[j].buf[Scope1.An.ChannelNumber][i];
						}
						Scope1.An.EnabledTrialNumbers++;
					}
				}
				// Clearing the flag stops the next call from adding the same trials again.
				Scope1.SettingChanged = 0;
			}
			if (Scope1.SettingChanged == 2)
			{
				Scope1.SettingChanged = 0;
			}
		}

		/// <summary>
		/// Reads the 4-character tag, and for "SBC " the two version numbers, then closes the
		/// stream and calls the matching reader. That reader opens the file again by
		/// OpenedFileNameAndPath. Any exception thrown on the way, including one from a reader that
		/// has no handler of its own, ends in the catch below, which reports the file as invalid
		/// and closes the form.
		/// </summary>
		private void file_open()
		{
			try
			{
				// Must be set before any reader is called, because each reader opens the file
				// through this field and not through the dialog.
				OpenedFileNameAndPath = openFileDialog1.FileName;
				FileStream fileStream = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
				BinaryReader binaryReader = new BinaryReader(fileStream);
				string text = "";
				// The tag is assembled from single characters, so the first four bytes must be
				// plain ASCII for the comparisons below to match.
				text += binaryReader.ReadChar();
				text += binaryReader.ReadChar();
				text += binaryReader.ReadChar();
				text += binaryReader.ReadChar();
				// Stays at -1 unless some branch below recognises the format, and that is how the
				// check after the SBC branch spots an unknown version.
				FileVersion = -1;
				if (text != "SBC " && text != "WSI3")
				{
					fileStream.Close();
					MessageBox.Show("File Invalid");
					Close();
				}
				if (text == "WSI3")
				{
					fileStream.Close();
					WSIfile_open();
					FileVersion = 1;
				}
				// An SBC header carries a major and a minor version as two int32 values right
				// after the tag.
				if (text == "SBC ")
				{
					int majorVersion = binaryReader.ReadInt32();
					int minorVersion = binaryReader.ReadInt32();
					fileStream.Close();
					if (majorVersion == 1 && minorVersion == 1)
					{
						FileVersion = 2;
						SBC_Ver2file_open();
					}
					if (majorVersion == 1 && minorVersion == 2)
					{
						FileVersion = 3;
						SBC_Ver3file_open();
					}
					if (majorVersion == 1 && minorVersion == 3)
					{
						FileVersion = 4;
						SBC_Ver4file_open();
					}
					// All six 3.x minor versions share one reader. That reader tells them apart by
					// FileVersion, which is why the version is set before the call.
					if (majorVersion == 3 && minorVersion == 1)
					{
						FileVersion = 3001;
						Open_SBC3000_2();
					}
					if (majorVersion == 3 && minorVersion == 2)
					{
						FileVersion = 3002;
						Open_SBC3000_2();
					}
					if (majorVersion == 3 && minorVersion == 3)
					{
						FileVersion = 3003;
						Open_SBC3000_2();
				      }
					if (majorVersion == 3 && minorVersion == 4)
					{
						FileVersion = 3004;
						Open_SBC3000_2();
				      }
					if (majorVersion == 3 && minorVersion == 5)
					{
						FileVersion = 3005;
						Open_SBC3000_2();
				      }
                    if(majorVersion==3 && minorVersion==6)
                    {
                      FileVersion=3006;
                     Open_SBC3000_2();
                    }
					// Marker positions are kept in tenths of a millisecond, so the upper limit is
					// 10 times the recording time. For example, 2000 ms gives 20000.
					Param1[0].Value = 0.0;
					Param1[0].Maximum = 10 * Scope1.Setting.RecordingTime;
					Param1[0].Minimum = 0.0;
					Scope1.Setting.Maximum = 10 * Scope1.Setting.RecordingTime;
					// Clamps the first 1000 saved marker positions to the new limit. With a limit
					// of 20000, a position of 25000 loaded from the config becomes 20000. Only SBC
					// files go through this step.
					for (int i = 0; i < 1000; i++)
					{
						if (Scope1.An.SamplePoint[i].n > Param1[0].Maximum)
						{
							Scope1.An.SamplePoint[i].n = (int)Param1[0].Maximum;
						}
					}
				}
				if (FileVersion == -1)
				{
					MessageBox.Show("File Invalid!", "OpeneTrace");
					Close();
				}
				// Joins every dot-separated part except the last, so "rat.a.sbc" becomes "rat.a".
				// A name with no dot gives an empty string.
				OpenedFileName = "";
				string[] nameParts = openFileDialog1.SafeFileName.Split('.');
				for (int i = 0; i < nameParts.Length - 1; i++)
				{
					OpenedFileName += nameParts[i];
					if (i < nameParts.Length - 2)
						OpenedFileName += ".";
				}
			}
			catch
			{
				MessageBox.Show("File Invalid!", "OpeneTrace");
				Close();
			}
		}

		/// <summary>
		/// Reads the WSI3 layout. Trial period, recording time, time window and trial count are
		/// int32 values at byte 97, followed by sample rate and channel count as single bytes. The
		/// hardware is fixed at 12 bits, range 10 and gain 1. Each trial record starts at byte 250
		/// and holds one enable byte, then 16-bit samples (two per step for two channels) with an
		/// event byte after every whole millisecond. Channel 0 of enabled trials is summed into
		/// DataBuf as the records are read.
		/// </summary>
		private void WSIfile_open()
		{
			int headerSize = 0;
			long dataLength = 0L;
			double hardwareGain = 1.0;
			double gainValue = 1.0;
			try
			{
				FileStream fileStream = new FileStream(OpenedFileNameAndPath, FileMode.Open, FileAccess.Read);
				BinaryReader binaryReader = new BinaryReader(fileStream);
				string text = "";
				text += binaryReader.ReadChar();
				text += binaryReader.ReadChar();
				text += binaryReader.ReadChar();
				text += binaryReader.ReadChar();
				dataLength = fileStream.Length;
				// The header fields this reader uses start at byte 97, and the tag just read is
				// not checked again.
				fileStream.Position = 97L;
				Scope1.FileParam.trial_period = binaryReader.ReadInt32();
				Scope1.FileParam.recording_time = binaryReader.ReadInt32();
				Scope1.FileParam.time_from = binaryReader.ReadInt32();
				Scope1.FileParam.time_to = binaryReader.ReadInt32();
				Scope1.FileParam.TrialNumbers = binaryReader.ReadInt32();
				Scope1.FileParam.sample_rate = binaryReader.ReadByte();
				Scope1.FileParam.channel_numbers = binaryReader.ReadByte();
				Scope1.Setting.HardwareResulotion[0] = 12.0;
				Scope1.Setting.HardwareRange[0] = 10.0;
				Scope1.Setting.HardwareResulotion[1] = 12.0;
				Scope1.Setting.HardwareRange[1] = 10.0;
				hardwareGain = 1.0;
				gainValue = 1.0;
				// Trial records begin right after a fixed 250-byte header.
				headerSize = 250;
				Scope1.Setting.Gain[0] = gainValue;
				Scope1.Setting.HardwareGain[0] = hardwareGain;
				Scope1.Setting.Gain[1] = gainValue;
				Scope1.Setting.HardwareGain[1] = hardwareGain;
				Scope1.Setting.RecordingTime = Scope1.FileParam.recording_time;
				Scope1.Setting.SavingSampleRate = Scope1.FileParam.sample_rate;
				Scope1.An.TrialPeriod = Scope1.FileParam.trial_period;
				Scope1.An.RecordingTime = Scope1.FileParam.recording_time;
				Scope1.An.SampleRate = Scope1.FileParam.sample_rate;
				Scope1.An.TrialNumbers = Scope1.FileParam.TrialNumbers;
				Scope1.An.StimCurrent1 = StimCurrent[0];
				Scope1.An.channel_numbers = Scope1.FileParam.channel_numbers;
				// Always sets four vertical scales, from hardware gain times 2^bits divided by
				// ScopeGrid times range. With gain 1, 12 bits and range 10 that is 4096 /
				// (ScopeGrid * 10).
				for (int n = 0; n < 4; n++)
				{
					Scope1.Setting.GraphicVerticalScale0[n] = Scope1.Setting.HardwareGain[n] * Math.Pow(2.0, Scope1.Setting.HardwareResulotion[n]) / (Scope1.Setting.ScopeGrid * Scope1.Setting.HardwareRange[n]);
				}
				gain[0] = (int)gainValue;
				for (int n = 0; n < Scope1.An.channel_numbers; n++)
					Scope1.An.Gain[n] = (int)gainValue;
				dataLength -= headerSize;
				// Estimates one trial's size as 2 bytes per sample plus one event byte per
				// millisecond plus the enable byte. For example, 100 ms at 10 per ms gives 2000 +
				// 100 + 1 = 2101 bytes, so 10000 data bytes hold 4 whole trials and the trial
				// count is cut to 4.
				if (Scope1.FileParam.TrialNumbers * (Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate * 2 + Scope1.FileParam.recording_time + 1) > dataLength)
				{
					Scope1.FileParam.TrialNumbers = (int)(dataLength / (Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate * 2 + Scope1.FileParam.recording_time + 1));
					Scope1.An.TrialNumbers = Scope1.FileParam.TrialNumbers;
				}
				int sample2 = 0;
				int sample1 = 0;
				// Shrinking to one element before growing throws away the previous file's
				// contents, so the grown arrays start at zero except element 0, which the loop
				// below clears.
				Array.Resize(ref Scope1.FileParam.TrialEnable, 1);
				Array.Resize(ref Scope1.DataBuf, 1);
				Array.Resize(ref Scope1.FileParam.event_buf, 1);
				// Every array gets one spare slot beyond the trial or sample count.
				Array.Resize(ref Scope1.FileParam.TrialEnable, Scope1.FileParam.TrialNumbers + 1);
				Array.Resize(ref Scope1.DataBuf, Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate + 1);
				Array.Resize(ref Scope1.FileParam.event_buf, Scope1.FileParam.recording_time + 1);
				Array.Resize(ref Scope1.DataBuffer, Scope1.FileParam.TrialNumbers + 1);
				for (int n = 0; n < Scope1.FileParam.TrialNumbers + 1; n++)
				{
					// Two channel slots are always made, but the second slot is only sized when
					// the file has two channels.
					Array.Resize(ref Scope1.DataBuffer[n].buf, 2);
				}
				for (int n = 0; n < Scope1.FileParam.TrialNumbers + 1; n++)
				{
					Array.Resize(ref Scope1.DataBuffer[n].buf[0], Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate + 1);
					if (Scope1.FileParam.channel_numbers == 2)
						Array.Resize(ref Scope1.DataBuffer[n].buf[1], Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate + 1);
				}
				// Clears the running sum and the per-millisecond event counts. event_buf is
				// indexed by n / sample_rate, so it needs recording_time entries.
				for (int n = 0; n < Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate; n++)
				{
					Scope1.DataBuf[n] = 0;
					Scope1.FileParam.event_buf[n / Scope1.FileParam.sample_rate] = 0;
				}
				Scope1.An.EnabledTrialNumbers = 0;
				fileStream.Position = headerSize;
				for (int kuj = 0; kuj < Scope1.FileParam.TrialNumbers; kuj++)
				{
					Scope1.FileParam.TrialEnable[kuj] = binaryReader.ReadByte();
					// A stored 1 becomes 255, which sets every channel bit, so the trial counts as
					// enabled for any channel in Setting().
					if (Scope1.FileParam.TrialEnable[kuj] == 1)
						Scope1.FileParam.TrialEnable[kuj] = 255;
					if ((Scope1.FileParam.TrialEnable[kuj] & 1) == 1)
					{
						Scope1.An.EnabledTrialNumbers++;
					}
					for (int n = 0; n < Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate; n++)
					{
						sample1 = binaryReader.ReadInt16();
						if (Scope1.FileParam.channel_numbers == 2)
							sample2 = binaryReader.ReadInt16();
						// The event byte sits in the record only at the first sample of each
						// millisecond, so the read must follow the sample reads in this order.
						if (n % Scope1.FileParam.sample_rate == 0)
							Scope1.FileParam.event_buf[n / Scope1.FileParam.sample_rate] += binaryReader.ReadByte();
						if (Scope1.FileParam.channel_numbers != 0)
						{
							Scope1.DataBuffer[kuj].buf[0][n] = sample1;
							// The first sample of each trial is forced to zero.
							if (n == 0)
								Scope1.DataBuffer[kuj].buf[0][n] = 0;
							if ((Scope1.FileParam.TrialEnable[kuj] & 1) == 1)
								Scope1.DataBuf[n] = Scope1.DataBuf[n] + Scope1.DataBuffer[kuj].buf[0][n];
						}
						if (Scope1.FileParam.channel_numbers == 2)
						{
							Scope1.DataBuffer[kuj].buf[1][n] = sample2;
							if (n == 0)
								Scope1.DataBuffer[kuj].buf[1][n] = 0;
						}
					}
				}
				// Passes the channel 0 sum of all enabled trials, its length and the enabled trial
				// count to the scope.
				Scope1.AdjustData(ref Scope1.DataBuf, (Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate), Scope1.An.EnabledTrialNumbers);
				// FirstTime is set to 2 by every reader once its buffers are filled.
				Scope1.FirstTime = 2;
				fileStream.Close();
				NewFile = 1;
			}
			catch
			{
				MessageBox.Show("File Invalid");
				Close();
			}
		}

		/// <summary>
		/// Reads SBC 1.1. After the tag and version comes the data offset (ku5), then trial count,
		/// trial period, recording time, channel count, sample rate, resolution, half-range
		/// (doubled here), a gain double, a skipped int and the stimulation current. One enable
		/// byte per trial follows the header, and the samples start at ku5 as int32 values
		/// interleaved by channel. Channel 0 of trials whose bit 0 is set is summed into DataBuf.
		/// </summary>
		private void SBC_Ver2file_open()
		{
			int ku5 = 0;
			long fileLength = 0L;

			try
			{
				FileStream fileStream = new FileStream(OpenedFileNameAndPath, FileMode.Open, FileAccess.Read);
				BinaryReader binaryReader = new BinaryReader(fileStream);
				string text = "";
				text += binaryReader.ReadChar();
				text += binaryReader.ReadChar();
				text += binaryReader.ReadChar();
				text += binaryReader.ReadChar();
				fileLength = fileStream.Length;
				binaryReader.ReadInt32();
				binaryReader.ReadInt32();
				ku5 = binaryReader.ReadInt32();
				// A data offset larger than the whole file marks the file as damaged. FileVersion
				// becomes -2 and nothing is loaded, but the form stays open.
				if (fileLength < ku5)
				{
					FileVersion = -2;
					MessageBox.Show("The file has been corrputed or has not been recorded correctly");
				}
				else
				{
					Scope1.FileParam.TrialNumbers = binaryReader.ReadInt32();
					Scope1.FileParam.trial_period = binaryReader.ReadInt32();
					Scope1.FileParam.recording_time = binaryReader.ReadInt32();
					Scope1.FileParam.channel_numbers = binaryReader.ReadInt32();
					Scope1.FileParam.sample_rate = binaryReader.ReadInt32();
					Scope1.Setting.HardwareResulotion[0] = binaryReader.ReadInt32();
					Scope1.Setting.HardwareRange[0] = binaryReader.ReadInt32() * 2;
					// The stored gain is read to move past it and is then replaced by a fixed 63.
					double hardwareGain = binaryReader.ReadDouble();
					double gainValue = 1.0;
					binaryReader.ReadInt32();
					hardwareGain = 63.0;
					StimCurrent[0] = binaryReader.ReadInt32();
					Scope1.Setting.Gain[0] = gainValue;
					Scope1.Setting.HardwareGain[0] = hardwareGain;
					// The recording window cannot be longer than the trial period, so it is cut
					// down to it.
					if (Scope1.FileParam.recording_time > Scope1.FileParam.trial_period)
						Scope1.FileParam.recording_time = Scope1.FileParam.trial_period;
					Scope1.Setting.RecordingTime = Scope1.FileParam.recording_time;
					Scope1.Setting.SavingSampleRate = Scope1.FileParam.sample_rate;
					Scope1.An.TrialPeriod = Scope1.FileParam.trial_period;
					Scope1.An.RecordingTime = Scope1.FileParam.recording_time;
					Scope1.An.SampleRate = Scope1.FileParam.sample_rate;
					Scope1.An.TrialNumbers = Scope1.FileParam.TrialNumbers;
					Scope1.An.StimCurrent1 = StimCurrent[0];
					Scope1.An.channel_numbers = Scope1.FileParam.channel_numbers;
					for (int n = 0; n < 4; n++)
					{
						Scope1.Setting.GraphicVerticalScale0[n] = Scope1.Setting.HardwareGain[n] * Math.Pow(2.0, Scope1.Setting.HardwareResulotion[n]) / (Scope1.Setting.ScopeGrid * Scope1.Setting.HardwareRange[n]);
					}
					gain[0] = (int)gainValue;
					for (int n = 0; n < Scope1.An.channel_numbers; n++) Scope1.An.Gain[n] = (int)gainValue;
					fileLength -= ku5;
					// Counts 4 bytes per sample for channel 0 only. For example, 500 ms at 20 per
					// ms is 40000 bytes per trial, so 130000 data bytes keep 3 trials.
					if (Scope1.FileParam.TrialNumbers * Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate * 4 > fileLength)
					{
						Scope1.FileParam.TrialNumbers = (int)(fileLength / (Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate * 4));
						Scope1.An.TrialNumbers = Scope1.FileParam.TrialNumbers;
					}
					int sample2 = 0;
					int sample1 = 0;
					Array.Resize(ref Scope1.FileParam.TrialEnable, 1);
					Array.Resize(ref Scope1.DataBuf, 1);
					Array.Resize(ref Scope1.FileParam.event_buf, 1);
					Array.Resize(ref Scope1.FileParam.TrialEnable, Scope1.FileParam.TrialNumbers + 1);
					Array.Resize(ref Scope1.DataBuf, (Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate) + 1);
					Array.Resize(ref Scope1.FileParam.event_buf, Scope1.FileParam.recording_time + 1);
					Array.Resize(ref Scope1.DataBuffer, Scope1.FileParam.TrialNumbers + 1);
					for (int ku6 = 0; ku6 < Scope1.FileParam.TrialNumbers + 1; ku6++)
					{
						Array.Resize(ref Scope1.DataBuffer[ku6].buf, 2);
					}
					for (int ku6 = 0; ku6 < Scope1.FileParam.TrialNumbers + 1; ku6++)
					{
						Array.Resize(ref Scope1.DataBuffer[ku6].buf[0], (Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate) + 1);
						if (Scope1.FileParam.channel_numbers == 2)
							Array.Resize(ref Scope1.DataBuffer[ku6].buf[1], Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate + 1);
					}
					for (int ku6 = 0; ku6 < Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate; ku6++)
					{
						Scope1.DataBuf[ku6] = 0;
						Scope1.FileParam.event_buf[ku6 / Scope1.FileParam.sample_rate] = 0;
					}
					Scope1.An.EnabledTrialNumbers = 0;
					// The enable bytes are read from where the header fields end. Only after them
					// does the reader jump to the data offset.
					for (int ku6 = 0; ku6 < Scope1.FileParam.TrialNumbers; ku6++)
					{
						Scope1.FileParam.TrialEnable[ku6] = binaryReader.ReadByte();
						if (Scope1.FileParam.TrialEnable[ku6] == 1)
							Scope1.FileParam.TrialEnable[ku6] = 255;
					}
					fileStream.Position = ku5;
					for (int ku6 = 0; ku6 < Scope1.FileParam.TrialNumbers; ku6++)
					{
						// Here any nonzero enable byte counts as enabled, while the summing below
						// tests only bit 0.
						if (Scope1.FileParam.TrialEnable[ku6] != 0) Scope1.An.EnabledTrialNumbers += 1;
						for (int x = 0; x < Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate; x++)
						{
							sample1 = binaryReader.ReadInt32();
							if (Scope1.FileParam.channel_numbers == 2)
								sample2 = binaryReader.ReadInt32();
							if (Scope1.FileParam.channel_numbers != 0)
							{
								Scope1.DataBuffer[ku6].buf[0][x] = sample1;
								if (x == 0)
									Scope1.DataBuffer[ku6].buf[0][x] = 0;
								if ((Scope1.FileParam.TrialEnable[ku6] & 1) == 1)
									Scope1.DataBuf[x] = Scope1.DataBuf[x] + Scope1.DataBuffer[ku6].buf[0][x];
							}
							if (Scope1.FileParam.channel_numbers == 2)
							{
								Scope1.DataBuffer[ku6].buf[1][x] = sample2;
								if (x == 0)
									Scope1.DataBuffer[ku6].buf[1][x] = 0;
							}
						}
					}
					Scope1.FirstTime = 2;
					fileStream.Close();
					NewFile = 1;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
				Close();
			}
		}

		/// <summary>
		/// Reads the first SBC 3.x layout as a single trial. The raw rate at byte 12 is scaled by
		/// 10/1000. Resolution, range and gain follow, then 64 channel enable bytes, and int32
		/// samples interleaved by channel begin at byte 200. Each frame is written to ten
		/// consecutive slots. Channel 0 of trial 0 is then high-pass filtered at 1 and low-pass
		/// filtered at 3000, with cut-offs given as fractions of the sample frequency.
		/// </summary>
		public void Open_SBC3000_1()
		{
			string path = OpenedFileNameAndPath;
			if (File.Exists(path))
			{
				FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
				BinaryReader binaryReader = new BinaryReader(fileStream);
				fileStream.Position = 12L;
				Scope1.FileParam.sample_rate = 10 * binaryReader.ReadInt32() / 1000;
				Scope1.Setting.HardwareResulotion[0] = binaryReader.ReadInt32();
				Scope1.Setting.HardwareRange[0] = binaryReader.ReadDouble();
				Scope1.Setting.HardwareGain[0] = binaryReader.ReadDouble();
				Scope1.Setting.Gain[0] = 1.0;
				int[] channelMap = new int[100];
				int channelCount = 0;
				// Gives each enabled channel the next compact index, so enable bytes 1,0,1 map to
				// 0,-1,1 and channelCount is 2.
				for (int j = 0; j < 64; j++)
				{
					channelMap[j] = -1;
					int enabled = binaryReader.ReadByte();
					if (enabled == 1)
					{
						channelMap[j] = channelCount;
						channelCount++;
					}
				}
				binaryReader.ReadInt64();
				fileStream.Position = 200L;
				int byteCount = (int)(fileStream.Length - 200L);
				int sampleCount = byteCount / 4;
				fileStream.Position = 200L;
				byte[] rawData = new byte[byteCount];
				// Samples are 4 bytes each. For example, 80000 data bytes with 2 channels give
				// 20000 samples and 10000 frames.
				int frameCount = sampleCount / channelCount;
				Scope1.FileParam.TrialNumbers = 1;
				Scope1.FileParam.recording_time = frameCount;
				Scope1.FileParam.channel_numbers = channelCount;
				Scope1.Setting.RecordingTime = Scope1.FileParam.recording_time;
				Scope1.Setting.SavingSampleRate = Scope1.FileParam.sample_rate;
				Scope1.FileParam.trial_period = Scope1.Setting.RecordingTime;
				Scope1.An.TrialPeriod = Scope1.FileParam.recording_time;
				Scope1.An.RecordingTime = Scope1.FileParam.recording_time;
				Scope1.An.SampleRate = Scope1.FileParam.sample_rate;
				Scope1.An.TrialNumbers = Scope1.FileParam.TrialNumbers;
				Scope1.An.StimCurrent1 = 0;
				Scope1.An.StimCurrent2 = 0;
				fileStream.Read(rawData, 0, byteCount);
				for (int k = 0; k < Scope1.An.channel_numbers; k++)
				{
					Scope1.Setting.GraphicVerticalScale0[k] = Scope1.Setting.HardwareGain[k] * Math.Pow(2.0, Scope1.Setting.HardwareResulotion[k]) / (Scope1.Setting.ScopeGrid * Scope1.Setting.HardwareRange[k]);
					Scope1.Setting.VerticalScale0[k] = Scope1.Setting.HardwareGain[k] * Math.Pow(2.0, Scope1.Setting.HardwareResulotion[k]) / Scope1.Setting.HardwareRange[k];
					gain[k] = (int)Scope1.Setting.Gain[k];
					Scope1.An.Gain[k] = gain[k];
				}
				double sampleValue = 0.0;
				Array.Resize(ref Scope1.FileParam.TrialEnable, 1);
				Array.Resize(ref Scope1.DataBuf, 1);
				Array.Resize(ref Scope1.FileParam.event_buf, 1);
				Array.Resize(ref Scope1.FileParam.TrialEnable, Scope1.FileParam.TrialNumbers + 1);
				Array.Resize(ref Scope1.DataBuf, Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate + 1);
				Array.Resize(ref Scope1.FileParam.event_buf, Scope1.FileParam.recording_time + 1);
				Array.Resize(ref Scope1.DataBuffer, Scope1.FileParam.TrialNumbers + 1);
				for (int k = 0; k < Scope1.FileParam.TrialNumbers + 1; k++)
				{
					Array.Resize(ref Scope1.DataBuffer[k].buf, Scope1.An.channel_numbers);
				}
				for (int k = 0; k < Scope1.FileParam.TrialNumbers + 1; k++)
				{
					for (int l = 0; l < Scope1.An.channel_numbers; l++)
					{
						Array.Resize(ref Scope1.DataBuffer[k].buf[l], Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate + 1);
					}
				}
				Scope1.FileParam.TrialEnable[0] = 255;
				Scope1.An.EnabledTrialNumbers = 1;
				// trialIndex is always 0 here, because k never reaches frameCount.
				for (int k = 0; k < frameCount; k++)
				{
					int trialIndex = k / frameCount;
					for (int l = 0; l < channelCount; l++)
					{
						sampleValue = BitConverter.ToInt32(rawData, k * channelCount * 4 + l * 4);
						// Repeats each frame in ten slots, so frame k fills slots k*10 to k*10+9.
						for (int m = 0; m < 10; m++)
							Scope1.DataBuffer[trialIndex].buf[l][k * 10 + m] = (int)sampleValue;
					}
				}
				Scope1.FirstTime = 2;
				fileStream.Close();
				double sampleFrequency = Scope1.An.SampleRate * 1000;
				int startIndex = 0;
				int endIndex = Scope1.DataBuffer[0].buf[0].Length;
				double cutoff = 1.0;
				SB_Filter.Filter filter = new SB_Filter.Filter(cutoff / sampleFrequency, 2, "Highpass", 0.0);
				SB_Filter.Filter filter2 = new SB_Filter.Filter(3000.0 / sampleFrequency, 2, "Lowpass", 0.0);
				// The high-pass window is 20 periods of the cut-off, counted in samples. At 1 Hz
				// and 20000 Hz that is 400000.
				int width = (int)(20.0 / cutoff * sampleFrequency);
				filter.Fast2PHPF(ref Scope1.DataBuffer[0].buf[0], startIndex, endIndex, width);
				filter2.Fast2PLPF(ref Scope1.DataBuffer[0].buf[0], startIndex, endIndex);
				NewFile = 1;
			}
		}

		/// <summary>
		/// Reads SBC 3.1 to 3.6 as a single trial. The header gives the sample frequency in Hz, one
		/// resolution, range and gain shared by every channel, and 130 channel enable bytes. The
		/// data start depends on FileVersion, and from there int32 samples are interleaved by
		/// channel. After filling trial 0, every channel is high-pass filtered at 1 and low-pass
		/// filtered at 300. There is no catch here, so file_open handles any failure.
		/// </summary>
		public void Open_SBC3000_2()
		{
			string path = OpenedFileNameAndPath;
			int sampleFrequency = 1000;
			
			if (File.Exists(path))
			{
				FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
				BinaryReader binaryReader = new BinaryReader(fileStream);
				fileStream.Position = 12L;
				sampleFrequency = binaryReader.ReadInt32();
				// Integer division gives samples per millisecond, so 20000 Hz becomes 20 and 22050
				// Hz becomes 22.
				Scope1.FileParam.sample_rate = sampleFrequency / 1000;
				Scope1.Setting.HardwareResulotion[0] = binaryReader.ReadInt32();
				Scope1.Setting.HardwareRange[0] = binaryReader.ReadDouble();
				Scope1.Setting.HardwareGain[0] = binaryReader.ReadDouble();
				Scope1.Setting.Gain[0] = 1.0;
				int[] channelMap = new int[130];
				if (FileVersion >= 3005) Array.Resize(ref channelMap, 130);
				int channelCount = 0;
				// For every version the table holds 130 entries, so 130 enable bytes are read.
				// Enabled channels get compact indices in file order.
				for (int j = 0; j < channelMap.Length; j++)
				{
					channelMap[j] = -1;
					int enabled = binaryReader.ReadByte();
					if (enabled == 1)
					{
						channelMap[j] = channelCount;
						channelCount++;
					}
				}
				binaryReader.ReadInt64();
				int extraHeader1 = 0;
				int extraHeader2 = 0;
				if (FileVersion == 3005)
				{
					extraHeader1 = extraHeader2 = 400;

				}
				if (FileVersion == 3006)
				{
					extraHeader1 = 400;
					extraHeader2 = 1200;
				}
				// Where the data starts, by version: 3.1 at 200, 3.2 at 350, 3.3 and 3.4 at 850,
				// 3.5 at 850 + 400 = 1250, and 3.6 at 850 + 1200 = 2050.
				fileStream.Position = (200 + extraHeader1);
				if (FileVersion == 3002)
				{
					fileStream.Position = 350L;
				}
				else if (FileVersion >= 3003)
				{
					fileStream.Position = (850 + extraHeader2);
				}
				int byteCount = (int)(fileStream.Length - fileStream.Position);
				int sampleCount = byteCount / 4; // 4 is the number of bytes / sample
				byte[] rawData = new byte[byteCount];
				// If no channel is enabled, channelCount is 0 and this division throws, so
				// file_open reports the file as invalid and closes the form.
				int frameCount = sampleCount / channelCount;
				Scope1.FileParam.TrialNumbers = 1;
				// Converts frames to whole milliseconds. For example, 100010 frames at 20000 Hz
				// give 5000 ms (5000.5 cut down), and at 20 samples per ms only 100000 frames are
				// loaded.
				Scope1.FileParam.recording_time = (int)(frameCount * 1000.0 / sampleFrequency);
				Scope1.FileParam.channel_numbers = channelCount;
				Scope1.Setting.RecordingTime = Scope1.FileParam.recording_time;
				Scope1.Setting.SavingSampleRate = Scope1.FileParam.sample_rate;
				Scope1.FileParam.trial_period = Scope1.Setting.RecordingTime;
				Scope1.An.TrialPeriod = Scope1.FileParam.recording_time;
				Scope1.An.RecordingTime = Scope1.FileParam.recording_time;
				Scope1.An.channel_numbers = Scope1.FileParam.channel_numbers;
				Scope1.An.SampleRate = Scope1.FileParam.sample_rate; 
				Scope1.An.TrialNumbers = Scope1.FileParam.TrialNumbers;
				Scope1.An.StimCurrent1 = 0;
				Scope1.An.StimCurrent2 = 0;
				binaryReader.Read(rawData, 0, byteCount);
				// The scale and gain arrays are cut to the channel count, so later code may index
				// them only up to channel_numbers - 1.
				Array.Resize(ref Scope1.Setting.GraphicVerticalScale0, Scope1.An.channel_numbers);
				Array.Resize(ref Scope1.Setting.VerticalScale0, Scope1.An.channel_numbers);
				Array.Resize(ref gain, Scope1.An.channel_numbers);
				Array.Resize(ref Scope1.An.Gain, Scope1.An.channel_numbers);
				Array.Resize(ref Scope1.Setting.HardwareResulotion, channelCount);
				Array.Resize(ref Scope1.Setting.HardwareRange, channelCount);
				Array.Resize(ref Scope1.Setting.HardwareGain, channelCount);
				Array.Resize(ref Scope1.Setting.Gain, channelCount);
				// Every channel copies the resolution, range and gain read for channel 0, because
				// the header stores them once.
				for (int ku5 = 0; ku5 < Scope1.An.channel_numbers; ku5++)
				{
					Scope1.Setting.HardwareResulotion[ku5] = Scope1.Setting.HardwareResulotion[0];
					Scope1.Setting.HardwareRange[ku5] = Scope1.Setting.HardwareRange[0];
					Scope1.Setting.HardwareGain[ku5] = Scope1.Setting.HardwareGain[0];
					Scope1.Setting.Gain[ku5] = 1.0;
				}
				for (int ku5 = 0; ku5 < Scope1.An.channel_numbers; ku5++)
				{
					// 1 << bits is 2^bits. For example, 24 bits give 16777216, divided by
					// ScopeGrid times the range.
					Scope1.Setting.GraphicVerticalScale0[ku5] = Scope1.Setting.HardwareGain[ku5] * (double)(1 << Convert.ToInt32(Scope1.Setting.HardwareResulotion[ku5])) / (Scope1.Setting.ScopeGrid * Scope1.Setting.HardwareRange[ku5]);
					Scope1.Setting.VerticalScale0[ku5] = Scope1.Setting.HardwareGain[ku5] * (double)(1 << Convert.ToInt32(Scope1.Setting.HardwareResulotion[ku5])) / Scope1.Setting.HardwareRange[ku5];
					gain[ku5] = (int)Scope1.Setting.Gain[ku5];
					Scope1.An.Gain[ku5] = gain[ku5];
				}
				// Same shrink-then-grow step as the other readers, so the previous file's data
				// does not carry over.
				Array.Resize(ref Scope1.FileParam.TrialEnable, 1);
				Array.Resize(ref Scope1.DataBuf, 1);
				Array.Resize(ref Scope1.FileParam.event_buf, 1);
				Array.Resize(ref Scope1.FileParam.TrialEnable, Scope1.FileParam.TrialNumbers + 1);
				Array.Resize(ref Scope1.DataBuf, Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate + 1);
				Array.Resize(ref Scope1.FileParam.event_buf, Scope1.FileParam.recording_time + 1);
				Array.Resize(ref Scope1.DataBuffer, Scope1.FileParam.TrialNumbers + 1);
				for (int k = 0; k < Scope1.FileParam.TrialNumbers + 1; k++)
				{
					Array.Resize(ref Scope1.DataBuffer[k].buf, Scope1.An.channel_numbers);
				}
				for (int k = 0; k < Scope1.FileParam.TrialNumbers + 1; k++)
				{
					for (int l = 0; l < Scope1.An.channel_numbers; l++)
					{
						Array.Resize(ref Scope1.DataBuffer[k].buf[l], Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate + 1);
					}
				}
				Scope1.FileParam.TrialEnable[0] = 255;
				Scope1.An.EnabledTrialNumbers = 1;
				double sampleValue = 0.0;
				for (int k = 0; k < Scope1.FileParam.recording_time*Scope1.FileParam.sample_rate; k++)
				{
					// Always 0, because k stays below the total sample count.
					int trialIndex = k / (Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate);
					for (int l = 0; l < channelCount; l++)
					{
						// A sample whose 4 bytes would lie past the end of the read data makes
						// BitConverter throw, and that slot is left at its earlier value.
						try
						{
							sampleValue = BitConverter.ToInt32(rawData, k * channelCount * 4 + l * 4);
							Scope1.DataBuffer[trialIndex].buf[l][k] = (int)sampleValue;
						}
						catch
						{

						}
					}
				}
				Scope1.FirstTime = 2;
				fileStream.Close();
				double sampleFrequencyHz = Scope1.An.SampleRate * 1000;
				// Each enabled channel of trial 0 is filtered in place over its whole length, with
				// the same 20-period window rule as above.
				for (int m = 0; m < channelCount; m++)
				{
					int startIndex = 0;
					int endIndex = Scope1.DataBuffer[0].buf[m].Length;

					double cutoff = 1.0;
					SB_Filter.Filter filter = new SB_Filter.Filter(cutoff / sampleFrequencyHz, 2, "Highpass", 0.0);
					SB_Filter.Filter filter2 = new SB_Filter.Filter(300.0 / sampleFrequencyHz, 2, "Lowpass", 0.0);
				
					int width = (int)(20.0 / cutoff * sampleFrequencyHz);
					filter.Fast2PHPF(ref Scope1.DataBuffer[0].buf[m], startIndex, endIndex, width);
					filter2.Fast2PLPF(ref Scope1.DataBuffer[0].buf[m], startIndex, endIndex);
				}


				NewFile = 1;
			}
		}

        /// <summary>
        /// Reads SBC 1.2. After the data offset come trial count, trial period, recording time, two
        /// stimulation currents, channel count and sample rate. Then each channel has a block of
        /// resolution, half-range (doubled), a gain double and a skipped int. Enable bytes sit at
        /// byte 200, and int32 samples interleaved by channel start at the data offset. DataBuf is
        /// only cleared here, and the trial sum is left to Setting().
        /// </summary>
        private void SBC_Ver3file_open()
		{
			int dataOffset = 0;
			long fileLength = 0L;
			
			try
			{
				FileStream fileStream = new FileStream(OpenedFileNameAndPath, FileMode.Open, FileAccess.Read);
				BinaryReader binaryReader = new BinaryReader(fileStream);
				string text = "";
				text += binaryReader.ReadChar();
				text += binaryReader.ReadChar();
				text += binaryReader.ReadChar();
				text += binaryReader.ReadChar();
				fileLength = fileStream.Length;
				binaryReader.ReadInt32();
				binaryReader.ReadInt32();
				dataOffset = binaryReader.ReadInt32();
				if (fileLength < dataOffset)
				{
					FileVersion = -2;
					MessageBox.Show("The file has been corrputed or has not been recorded correctly");
				}
				else
				{
					Scope1.FileParam.TrialNumbers = binaryReader.ReadInt32();
					Scope1.FileParam.trial_period = binaryReader.ReadInt32();
					Scope1.FileParam.recording_time = binaryReader.ReadInt32();
					StimCurrent[0] = binaryReader.ReadInt32();
					StimCurrent[1] = binaryReader.ReadInt32();
					Scope1.FileParam.channel_numbers = binaryReader.ReadInt32();
					Scope1.FileParam.sample_rate = binaryReader.ReadInt32();
					for (int n = 0; n < Scope1.FileParam.channel_numbers; n++)
					{
						Scope1.Setting.HardwareResulotion[n] = binaryReader.ReadInt32();
						Scope1.Setting.HardwareRange[n] = binaryReader.ReadInt32() * 2;
						Scope1.Setting.HardwareGain[0] = binaryReader.ReadDouble();
						Scope1.Setting.Gain[n] = 1.0;
						binaryReader.ReadInt32();
					}
					if (Scope1.FileParam.recording_time > Scope1.FileParam.trial_period)
						Scope1.FileParam.recording_time = Scope1.FileParam.trial_period;
					Scope1.Setting.RecordingTime = Scope1.FileParam.recording_time;
					Scope1.Setting.SavingSampleRate = Scope1.FileParam.sample_rate;
					Scope1.An.TrialPeriod = Scope1.FileParam.trial_period;
					Scope1.An.RecordingTime = Scope1.FileParam.recording_time;
					Scope1.An.SampleRate = Scope1.FileParam.sample_rate;
					Scope1.An.TrialNumbers = Scope1.FileParam.TrialNumbers;
					Scope1.An.StimCurrent1 = StimCurrent[0];
					Scope1.An.StimCurrent2 = StimCurrent[1];
					Scope1.An.channel_numbers = Scope1.FileParam.channel_numbers;
					for (int n = 0; n < Scope1.An.channel_numbers; n++)
					{
						Scope1.Setting.GraphicVerticalScale0[n] = Scope1.Setting.HardwareGain[n] * (double)(1 << Convert.ToInt32(Scope1.Setting.HardwareResulotion[n])) / (Scope1.Setting.ScopeGrid * Scope1.Setting.HardwareRange[n]);
						Scope1.Setting.VerticalScale0[n] = Scope1.Setting.HardwareGain[n] * (double)(1 << Convert.ToInt32(Scope1.Setting.HardwareResulotion[n])) / Scope1.Setting.HardwareRange[n];
						gain[n] = (int)Scope1.Setting.Gain[n];
						Scope1.An.Gain[n] = gain[n];
					}
					fileLength -= dataOffset;
					// A trial takes recording time × channels × rate × 4 bytes. For example, 500
					// ms, 2 channels and 20 per ms give 80000 bytes, so 250000 data bytes keep 3
					// trials.
					if (Scope1.FileParam.TrialNumbers * Scope1.FileParam.recording_time * Scope1.FileParam.channel_numbers * Scope1.FileParam.sample_rate * 4 > fileLength)
					{
						Scope1.FileParam.TrialNumbers = (int)(fileLength / (Scope1.FileParam.recording_time * Scope1.FileParam.channel_numbers * Scope1.FileParam.sample_rate * 4));
						Scope1.An.TrialNumbers = Scope1.FileParam.TrialNumbers;
					}
					int[] samples = new int[5];
					// The per-step buffer holds 4 values, so a file with more than 4 channels
					// throws here, and the catch shows the error and closes the form.
					Array.Resize(ref samples, 4);
					for (int n = 0; n < Scope1.An.channel_numbers; n++)
					{
						samples[n] = 0;
					}
					Array.Resize(ref Scope1.FileParam.TrialEnable, 1);
					Array.Resize(ref Scope1.DataBuf, 1);
					Array.Resize(ref Scope1.FileParam.event_buf, 1);
					Array.Resize(ref Scope1.FileParam.TrialEnable, Scope1.FileParam.TrialNumbers + 1);
					Array.Resize(ref Scope1.DataBuf, (Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate) + 1);
					Array.Resize(ref Scope1.FileParam.event_buf, Scope1.FileParam.recording_time + 1);
					Array.Resize(ref Scope1.DataBuffer, Scope1.FileParam.TrialNumbers + 1);
					for (int n = 0; n < Scope1.FileParam.TrialNumbers + 1; n++)
					{
						Array.Resize(ref Scope1.DataBuffer[n].buf, Scope1.An.channel_numbers);
					}
					for (int n = 0; n < Scope1.FileParam.TrialNumbers + 1; n++)
					{
						for (int i = 0; i < Scope1.An.channel_numbers; i++)
						{
							Array.Resize(ref Scope1.DataBuffer[n].buf[i], Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate + 1);
						}
					}
					for (int n = 0; n < Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate; n++)
					{
						Scope1.DataBuf[n] = 0;
						Scope1.FileParam.event_buf[n / Scope1.FileParam.sample_rate] = 0;
					}
					Scope1.An.EnabledTrialNumbers = 0;
					// Enable bytes are read from a fixed byte 200, not from where the header ends.
					fileStream.Position = 200L;
					for (int n = 0; n < Scope1.FileParam.TrialNumbers; n++)
					{
						Scope1.FileParam.TrialEnable[n] = binaryReader.ReadByte();
						if (Scope1.FileParam.TrialEnable[n] == 1) Scope1.FileParam.TrialEnable[n] = 255;
					}
					fileStream.Position = dataOffset;
					for (int n = 0; n < Scope1.FileParam.TrialNumbers; n++)
					{
						if (Scope1.FileParam.TrialEnable[n] != 0) Scope1.An.EnabledTrialNumbers++;
						for (int i = 0; i < Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate; i++)
						{
							for (int n2 = 0; n2 < Scope1.An.channel_numbers; n2++)
							{
								samples[n2] = binaryReader.ReadInt32();
							}
							if (Scope1.FileParam.channel_numbers != 0)
							{
								for (int n2 = 0; n2 < Scope1.An.channel_numbers; n2++)
								{
									Scope1.DataBuffer[n].buf[n2][i] = samples[n2];
								}
							}
						}
					}
					Scope1.FirstTime = 2;
					fileStream.Close();
					NewFile = 1;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
				Close();
			}
		}

		/// <summary>
		/// Reads SBC 1.3. It matches the 1.2 reader except that the stored range is used as it is,
		/// and a file too short for even one whole trial is still loaded by sharing the data it has
		/// evenly across the trial count from the header.
		/// </summary>
		private void SBC_Ver4file_open()
		{
			int dataOffset = 0;
			long fileLength = 0L;

			try
			{
				FileStream fileStream = new FileStream(OpenedFileNameAndPath, FileMode.Open, FileAccess.Read);
				BinaryReader binaryReader = new BinaryReader(fileStream);
				string text = "";
				text += binaryReader.ReadChar();
				text += binaryReader.ReadChar();
				text += binaryReader.ReadChar();
				text += binaryReader.ReadChar();
				fileLength = fileStream.Length;
				binaryReader.ReadInt32();
				binaryReader.ReadInt32();
				dataOffset = binaryReader.ReadInt32();
				if (fileLength < dataOffset)
				{
					FileVersion = -2;
					MessageBox.Show("The file has been corrputed or has not been recorded correctly");
				}
				else
				{
					Scope1.FileParam.TrialNumbers = binaryReader.ReadInt32();
					Scope1.FileParam.trial_period = binaryReader.ReadInt32();
					Scope1.FileParam.recording_time = binaryReader.ReadInt32();
					StimCurrent[0] = binaryReader.ReadInt32();
					StimCurrent[1] = binaryReader.ReadInt32();
					Scope1.FileParam.channel_numbers = binaryReader.ReadInt32();
					Scope1.FileParam.sample_rate = binaryReader.ReadInt32();
					for (int n = 0; n < Scope1.FileParam.channel_numbers; n++)
					{
						Scope1.Setting.HardwareResulotion[n] = binaryReader.ReadInt32();
						Scope1.Setting.HardwareRange[n] = binaryReader.ReadInt32();
						double kur1 = binaryReader.ReadDouble();
						Scope1.Setting.HardwareGain[0] = kur1;
						Scope1.Setting.Gain[n] = 1.0;
						binaryReader.ReadInt32();
					}
					if (Scope1.FileParam.recording_time > Scope1.FileParam.trial_period)
						Scope1.FileParam.recording_time = Scope1.FileParam.trial_period;
					Scope1.Setting.RecordingTime = Scope1.FileParam.recording_time;
					Scope1.Setting.SavingSampleRate = Scope1.FileParam.sample_rate;
					Scope1.An.TrialPeriod = Scope1.FileParam.trial_period;
					Scope1.An.RecordingTime = Scope1.FileParam.recording_time;
					Scope1.An.SampleRate = Scope1.FileParam.sample_rate;
					Scope1.An.TrialNumbers = Scope1.FileParam.TrialNumbers;
					Scope1.An.StimCurrent1 = StimCurrent[0];
					Scope1.An.StimCurrent2 = StimCurrent[1];
					Scope1.An.channel_numbers = Scope1.FileParam.channel_numbers;
					for (int n = 0; n < Scope1.An.channel_numbers; n++)
					{
						Scope1.Setting.GraphicVerticalScale0[n] = Scope1.Setting.HardwareGain[n] * (double)(1 << Convert.ToInt32(Scope1.Setting.HardwareResulotion[n])) / (Scope1.Setting.ScopeGrid * Scope1.Setting.HardwareRange[n]);
						Scope1.Setting.VerticalScale0[n] = Scope1.Setting.HardwareGain[n] * (double)(1 << Convert.ToInt32(Scope1.Setting.HardwareResulotion[n])) / Scope1.Setting.HardwareRange[n];
						gain[n] = (int)Scope1.Setting.Gain[n];
						Scope1.An.Gain[n] = gain[n];
					}
					fileLength -= dataOffset;
					// -1 means the data held every trial in the header. 0 means not even one whole
					// trial fitted, and that case picks the reading loop further down.
					int kul1 = -1;
					if (Scope1.FileParam.TrialNumbers * Scope1.FileParam.recording_time * Scope1.FileParam.channel_numbers * Scope1.FileParam.sample_rate * 4 > fileLength)
					{
						kul1 = (int)(fileLength / (Scope1.FileParam.recording_time * Scope1.FileParam.channel_numbers * Scope1.FileParam.sample_rate * 4));
						// The header's trial count is kept when no whole trial fits, so the loop
						// below can still fill every trial partly.
						if (kul1 != 0)
						{
							Scope1.FileParam.TrialNumbers = kul1;
							Scope1.An.TrialNumbers = Scope1.FileParam.TrialNumbers;
						}
					}
					int[] samples = new int[5];
					Array.Resize(ref samples, 4);
					for (int n = 0; n < Scope1.An.channel_numbers; n++)
					{
						samples[n] = 0;
					}
					Array.Resize(ref Scope1.FileParam.TrialEnable, 1);
					Array.Resize(ref Scope1.DataBuf, 1);
					Array.Resize(ref Scope1.FileParam.event_buf, 1);
					Array.Resize(ref Scope1.FileParam.TrialEnable, Scope1.FileParam.TrialNumbers + 1);
					Array.Resize(ref Scope1.DataBuf, (Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate) + 1);
					Array.Resize(ref Scope1.FileParam.event_buf, Scope1.FileParam.recording_time + 1);
					Array.Resize(ref Scope1.DataBuffer, Scope1.FileParam.TrialNumbers + 1);
					for (int n = 0; n < Scope1.FileParam.TrialNumbers + 1; n++)
					{
						Array.Resize(ref Scope1.DataBuffer[n].buf, Scope1.An.channel_numbers);
					}
					for (int n = 0; n < Scope1.FileParam.TrialNumbers + 1; n++)
					{
						for (int i = 0; i < Scope1.An.channel_numbers; i++)
						{
							Array.Resize(ref Scope1.DataBuffer[n].buf[i], Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate + 1);
						}
					}
					for (int n = 0; n < Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate; n++)
					{
						Scope1.DataBuf[n] = 0;
						Scope1.FileParam.event_buf[n / Scope1.FileParam.sample_rate] = 0;
					}
					Scope1.An.EnabledTrialNumbers = 0;
					fileStream.Position = 200L;
					for (int n = 0; n < Scope1.FileParam.TrialNumbers; n++)
					{
						Scope1.FileParam.TrialEnable[n] = binaryReader.ReadByte();
						if (Scope1.FileParam.TrialEnable[n] == 1) Scope1.FileParam.TrialEnable[n] = 255;
					}
					fileStream.Position = dataOffset;

					if (kul1 != 0)
					{
						for (int n = 0; n < Scope1.FileParam.TrialNumbers; n++)
						{
							if (Scope1.FileParam.TrialEnable[n] != 0) Scope1.An.EnabledTrialNumbers += 1;
							for (int i = 0; i < Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate; i++)
							{
								for (int n2 = 0; n2 < Scope1.An.channel_numbers; n2++)
								{
									samples[n2] = binaryReader.ReadInt32();
								}
								if (Scope1.FileParam.channel_numbers != 0)
								{
									for (int n2 = 0; n2 < Scope1.An.channel_numbers; n2++)
									{
										Scope1.DataBuffer[n].buf[n2][i] = samples[n2];
									}
								}
							}
						}
					}
					else
					{
						for (int n = 0; n < Scope1.FileParam.TrialNumbers; n++)
						{
							if (Scope1.FileParam.TrialEnable[n] != 0) Scope1.An.EnabledTrialNumbers += 1;
							// Divides the data among the trials. For example, 24000 bytes, 2
							// channels and 3 trials give 24000 / (2×3×4) = 1000 frames per trial,
							// so the rest of each trial stays zero.
							for (int i = 0; i < ((int)(fileLength / (Scope1.FileParam.channel_numbers * Scope1.FileParam.TrialNumbers * 4))); i++)
							{
								for (int n2 = 0; n2 < Scope1.An.channel_numbers; n2++)
								{
									samples[n2] = binaryReader.ReadInt32();
								}
								if (Scope1.FileParam.channel_numbers != 0)
								{
									for (int n2 = 0; n2 < Scope1.An.channel_numbers; n2++)
									{
										Scope1.DataBuffer[n].buf[n2][i] = samples[n2];
									}
								}
							}

						}
					}
					Scope1.FirstTime = 2;
					fileStream.Close();
					NewFile = 1;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
				Close();
			}
		}

		
		
		/// <summary>
		/// Fills the screen width, creates the parameter slots and the scope, loads the saved
		/// configuration and the setting bars, then asks for a file. After a successful open it
		/// builds the channel bar, trims and draws the trace, loads the analysis template names and
		/// sets up the results table.
		/// </summary>
		private void OpenStream_Load(object sender, EventArgs e)
		{
			int horizSize = Screen.PrimaryScreen.Bounds.Width;
			Width = horizSize;
			Location = new Point(0, 0);
			// The grid takes the width left to the right of the analysis text box.
			dataGridView1.Width = horizSize - AnalysisTextBox.Location.X - AnalysisTextBox.Width;
			
			// Creates all 100 parameter slots before file_open, because that method writes
			// Param1[0].
			for (int i = 0; i < 100; i++)
			{
				Param1[i] = new eBridge.Basic.InputParam();
			}
			b9 = new Bitmap(200, 20);
			g9 = Graphics.FromImage(b9);
			Scope1 = new eTraceScope(this, 4, 390, horizSize);
			// Must come after Scope1 is created, because the config values go into its setting bar
			// states.
			LoadConfig();
			Scope1.Setting.ShowMode = 0.0;
			Scope1.Setting.SignalColor = Color.FromArgb(0, 255, 0);
			Scope1.LoadSettingBar("Channel:1,0");
			// Each bar is a name followed by label,value pairs, and each value is in base units.
			// For example, "5mv" maps to 0.005 and "1min" to 60.
			Scope1.LoadSettingBar("Vertical Scale:2uv,0.000002,5uv,0.000005,10uv,0.000010,20uv,0.00002,50uv,0.00005,100uv,0.0001,200uv,0.0002,500uv,0.0005,1mv,0.001,2mv,0.002,5mv,0.005,10mv,0.010,20mv,0.020,50mv,0.050,100mv,0.100,200mv,0.200,500mv,0.500,1v,1,2v,2,5v,5,10v,10");
			Scope1.LoadSettingBar("Horizental Scale:0.5ms,0.0005,1ms,0.001,2ms,0.002,5ms,0.005,10ms,0.010,20ms,0.020,50ms,0.050,100ms,0.100,200ms,0.200,500ms,0.500,1S,1,2S,2,5S,5,10S,10,1min,60,10min,600");
			// Off maps to 1 and On to -1, matching the multiplier that Setting() applies to every
			// sample.
			Scope1.LoadSettingBar("Invert:Off,1,On,-1");
			Scope1.SettingBarParameters[0].StateNumber = 0;
			Scope1.An.Setting.LineColor[0] = Color.Red;
			Scope1.An.Setting.LineColor[1] = Color.Yellow;
			Scope1.An.Setting.LineColor[2] = Color.White;
			Scope1.An.Setting.LineColor[3] = Color.Blue;
			Scope1.An.Setting.LineColor[4] = Color.Orange;
			Scope1.An.Setting.LineColor[5] = Color.Orchid;
			Scope1.An.Setting.LineColor[6] = Color.LightBlue;
			Scope1.An.Setting.LineColor[7] = Color.Pink;
			Scope1.An.Setting.LineColor[8] = Color.YellowGreen;
			Scope1.An.Setting.LineColor[9] = Color.BlueViolet;
			Scope1.An.Setting.LineColor[10] = Color.Tomato;
			Scope1.An.Setting.LineColor[11] = Color.Violet;
			Scope1.An.Setting.LineColor[12] = Color.SkyBlue;
			Scope1.An.Setting.LineColor[13] = Color.DarkOliveGreen;
			Scope_parameters_P1 = Convert.ToInt32(ConfigStr[11], 10);
			Scope_parameters_P2 = Convert.ToInt32(ConfigStr[12], 10);
			Scope_parameters_P3 = Convert.ToInt32(ConfigStr[13], 10);
			SaveREsultFileName = ConfigStr[17];
			Scope_parameters_P5 = Convert.ToInt32(ConfigStr[18], 10);
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				Cursor = Cursors.WaitCursor;
				file_open();
				// A file that did not open has closed the form: nothing is loaded, and the closed
				// form lets go of its menu, which Mono would set on the gone window after Load.
				if (IsDisposed)
				{
					Menu = null;
					return;
				}
				Scope1.SettingChanged = 1;
				Scope1.DataChangeReq = 1;
				Scope1.RunTrimming = 0;
				string text = "Channel:";
				// Lists every channel as a one-based label and a zero-based value. With two
				// channels the bar reads "Channel:1,0,2,1".
				for (int i = 0; i < Scope1.FileParam.channel_numbers; i++)
				{
					text = text + Convert.ToString(i + 1) + "," + Convert.ToString(i);
					if (i < Scope1.FileParam.channel_numbers - 1) text += ",";
					// Count-to-display factor per channel, 1e6 × range / (gain × 2^bits). For
					// example, range 10, gain 1 and 12 bits give 1e7 / 4096 ≈ 2441.4.
					Scope1.An.VScale[i] = (1e6 * Scope1.Setting.HardwareRange[i]) / (Scope1.Setting.HardwareGain[i] * Math.Pow(2.0, Scope1.Setting.HardwareResulotion[i]));
				}
				Scope1.ChangeSettingBar(0, text);
				Scope1.SettingBarParameters[0].StateNumber = 0;
				Scope1.Trimming();
				listBoxSettingMode.SelectedIndex = 0;
				// Called directly so the mode is set up even when setting the index to 0 raised no
				// change event.
				listBoxSettingMode_SelectedIndexChanged(null, null);
				Scope1.FirstRefresh = 1;
				Scope1.RefreshRequst = 1;
				Scope1.RefreshScope();
				Cursor = Cursors.Default;
				Text = "eTrace Analysis           " + OpenedFileName;
				text = "";
				// The template names come back as one comma-separated string. Empty entries are
				// dropped and the rest replace the built-in mode list.
				Scope1.An.TemplateNameInit(ref text);
				string[] templateNames = text.Split(',');
				listBoxSettingMode.Items.Clear();
				for (int i = 0; i < templateNames.Length; i++)
				{
					if (templateNames[i] != "")
						listBoxSettingMode.Items.Add(templateNames[i]);
				}
				// Setting the index on the refilled list runs the mode handler again, this time
				// with the template name.
				listBoxSettingMode.SelectedIndex = 0;
				InitTable();
			}
			else
			{
				// No file chosen: the form lets go of its menu, as above, and closes.
				Menu = null;
				Close();
			}
		}

		private void offset_numericUpDown_ValueChanged(object sender, EventArgs e)
		{

		}

		private void TrialDisablecheckBox_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void menuItem5_Click(object sender, EventArgs e)
		{
		}

		

		/// <summary>
		/// Makes one column for each result whose SaveMode is 1, named from its SaveHeader. Because
		/// the loop runs from 0 to ResultNumber, it looks at ResultNumber + 1 entries. The grid is
		/// then cut to the number of columns actually named.
		/// </summary>
		private void InitTable()
		{
			int i = 0;
			int columnIndex = 0;
			dataGridView1.ColumnCount = Scope1.An.Setting.ResultNumber;
			for (i = 0; i <= Scope1.An.Setting.ResultNumber; i++)
			{
				if (Scope1.An.ShowResult[i].SaveMode == 1)
				{
					dataGridView1.Columns[columnIndex].Name = Scope1.An.ShowResult[i].SaveHeader;
					columnIndex++;
				}
			}
			dataGridView1.ColumnCount = columnIndex;
			dataGridView1.ColumnHeadersVisible = true;
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			dataGridViewCellStyle.BackColor = Color.Beige;
			dataGridViewCellStyle.Font = new Font("Verdana", 10f, FontStyle.Bold);
			dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			foreach (DataGridViewColumn column in dataGridView1.Columns)
			{
				// Sorting is turned off so the rows keep the order they were added in, which is
				// the order their "R" labels follow.
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				// Rows are labelled R1, R2, and so on by position.
				row.HeaderCell.Value = "R" + Convert.ToString(row.Index + 1);
			}
			dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			dataGridView1.AutoResizeColumns();
		}

		/// <summary>
		/// Adds one table row holding the current DataText of every saved result. The first cell is
		/// then replaced by a label made from the file, the trial range, the channel and the
		/// comment, so trials 0 to 2 on channel 0 of "rat1" with comment "ctl" give
		/// "rat1-Tr.1-3-Ch.1-ctl".
		/// </summary>
		private void SaveResultbutton_Click(object sender, EventArgs e)
		{
			int i = 0;
			// Sized to ResultNumber, while the loop may look at up to ResultNumber + 1 results.
			string[] rowValues = new string[Scope1.An.Setting.ResultNumber];
			
			for (int jy=0; jy <= Scope1.An.Setting.ResultNumber; jy++)
			{
				if (Scope1.An.ShowResult[jy].SaveMode == 1)
				{
					rowValues[i] = Scope1.An.ShowResult[jy].DataText;
					dataGridView1.Columns[i].Name = Scope1.An.ShowResult[jy].SaveHeader;
					i++;
				}
			}
			rowValues[0] = OpenedFileName + "-Tr." + Convert.ToString(Scope1.FileParam.TrialFrom + 1);
			if (Scope1.FileParam.TrialTo != Scope1.FileParam.TrialFrom) rowValues[0] += "-" + Convert.ToString(Scope1.FileParam.TrialTo + 1);
			rowValues[0] += "-Ch." + Convert.ToString(Scope1.An.ChannelNumber + 1) + "-" + CommentTextBox.Text;
			dataGridView1.Rows.Add(rowValues);
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				row.HeaderCell.Value = "R" + Convert.ToString(row.Index + 1);
			}
			dataGridView1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			dataGridView1.AutoResizeColumns();
		}

		/// <summary>
		/// Writes the config layout: an int32 marker of 1, one int32 state per setting bar, the
		/// comment as a length-prefixed string, and 2000 int32 marker positions. Writing 1 here
		/// means the next start will load these values.
		/// </summary>
		public void SaveConfig()
		{
			FileStream fileStream;
			BinaryWriter binaryWriter;
			int i;

			string text = eBridge.Basic.working_path;
			text += "\\eTraceAnalysis.cfg";

			fileStream = new FileStream(text, FileMode.OpenOrCreate, FileAccess.Write);
			binaryWriter = new BinaryWriter(fileStream);
			int turn = 1;
            binaryWriter.Write(turn);
			for (i = 0; i < Scope1.ParamNumbers1; i++) binaryWriter.Write(Scope1.SettingBarParameters[i].StateNumber);
			binaryWriter.Write(CommentTextBox.Text);
			for (i = 0; i < 2000; i++)
			{
				binaryWriter.Write(Scope1.An.SamplePoint[i].n);
			}
			fileStream.Close();
		}

		/// <summary>
		/// Reads the layout that SaveConfig writes, then reopens the file and overwrites the
		/// leading marker with 0. If the program ends without FormClosed running SaveConfig, the
		/// next LoadConfig sees a marker other than 1 and goes back to defaults.
		/// </summary>
		public void OpenConfig()
		{
			int i;
			string settingFile = eBridge.Basic.working_path;
			settingFile += "\\eTraceAnalysis.cfg";

			FileStream fileStream = new FileStream(settingFile, FileMode.OpenOrCreate, FileAccess.Read);
			BinaryReader binaryReader = new BinaryReader(fileStream);
			int turn = binaryReader.ReadInt32();
			for (i = 0; i < Scope1.ParamNumbers1; i++) Scope1.SettingBarParameters[i].StateNumber = binaryReader.ReadInt32();
			CommentTextBox.Text = binaryReader.ReadString();

			for (i = 0; i < 2000; i++)
			{
				Scope1.An.SamplePoint[i].n = binaryReader.ReadInt32();
			}
			
			fileStream.Close();

			FileStream fileStream2 = new FileStream(settingFile, FileMode.OpenOrCreate, FileAccess.Write);
			BinaryWriter binaryWriter = new BinaryWriter(fileStream2);
			binaryWriter.Write(0);
			
			fileStream2.Close();
		}

		/// <summary>
		/// A missing file or a marker other than 1 leads to defaults. A marker of 1 loads the saved
		/// values.
		/// </summary>
		public void LoadConfig()
		{
			string text = eBridge.Basic.working_path;
			text += "\\eTraceAnalysis.cfg";

			if (!File.Exists(text))
			{
				
				DefultConfig();
			}
			else
			{
				
				FileStream fileStream = new FileStream(text, FileMode.OpenOrCreate, FileAccess.Read);
				BinaryReader binaryReader = new BinaryReader(fileStream);
				int turn = binaryReader.ReadInt32();
				fileStream.Close();
				if (turn != 1) DefultConfig();  
				if (turn == 1) OpenConfig();
			}
		}

		/// <summary>
		/// Writes a config of all zeros with an empty comment, and also sets every setting bar
		/// state to 0 in memory. It then loads that file back through OpenConfig, which clears the
		/// marker again.
		/// </summary>
		public void DefultConfig()
		{
			FileStream fileStream;
			BinaryWriter binaryWriter;
			int i;
			string text = eBridge.Basic.working_path;
			text += "\\eTraceAnalysis.cfg";
			fileStream = new FileStream(text, FileMode.OpenOrCreate, FileAccess.Write);
			binaryWriter = new BinaryWriter(fileStream);
			int turn = 1;
			binaryWriter.Write(turn);
			for (i = 0; i < Scope1.ParamNumbers1; i++)
			{
				Scope1.SettingBarParameters[i].StateNumber = 0;
				binaryWriter.Write(Scope1.SettingBarParameters[i].StateNumber);
			}
			binaryWriter.Write("");

			for (i = 0; i < 2000; i++) binaryWriter.Write(0);
			fileStream.Close();
			OpenConfig();
		}

		/// <summary>
		/// Saving on close is the only place the marker is set back to 1.
		/// </summary>
		private void OpenStream_FormClosed(object sender, FormClosedEventArgs e)
		{
			SaveConfig();
		}

		private void HideCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			Setting();
		}

		private void Combo_SettingMode_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		
		/// <summary>
		/// Handles only the "Channel" bar. It turns the bar's current state into a channel value,
		/// and if that differs from the analysed channel it switches channel, rebuilds the trace
		/// through Setting() and redraws.
		/// </summary>
		private void InitSetting(string Str, int ParamNumber)
		{
			int ParamNumber2 = ParamNumber;
			
			
			if (Str == "Channel")//channel
			{
				Scope1.Setting.ChannelNumber = (int)Scope1.SettingBarParameters[ParamNumber2].value[Scope1.SettingBarParameters[ParamNumber2].StateNumber];
				if (Scope1.An.ChannelNumber != Scope1.Setting.ChannelNumber)
				{
					Scope1.An.ChannelNumber = Scope1.Setting.ChannelNumber;
					Scope1.SettingChanged = 1;
					Setting();
					Scope1.RefreshScope();
				}
			}
		}

		/// <summary>
		/// Moves the trial window forward by its own width. For example, from 0 and to 4 with 10
		/// trials become 4 and 8. A single-trial window has a width of 0 and does not move. Both
		/// ends are capped at TrialNumbers.
		/// </summary>
		private void NextStepTrial_Click(object sender, EventArgs e)
		{
			StepNext = 1;
			int trialFrom;
			int trialTo;
			int step = 0;
			trialFrom = Scope1.FileParam.TrialFrom;
			trialTo = Scope1.FileParam.TrialTo;
			step = trialTo - trialFrom;
			if (trialTo < Scope1.FileParam.TrialNumbers)
			{
				Scope1.FileParam.TrialFrom += step;
				Scope1.FileParam.TrialTo += step;
				if (Scope1.FileParam.TrialFrom > Scope1.FileParam.TrialNumbers) Scope1.FileParam.TrialFrom = Scope1.FileParam.TrialNumbers;
				if (Scope1.FileParam.TrialTo > Scope1.FileParam.TrialNumbers) Scope1.FileParam.TrialTo = Scope1.FileParam.TrialNumbers;
                // Setting the Text raises the boxes' TextChanged handlers, which read the values
                // back into TrialFrom and TrialTo and refresh the scope.
                TrialToTextBox.Text = Convert.ToString(Scope1.FileParam.TrialTo + 2);
				TrialFromTextBox.Text = Convert.ToString(Scope1.FileParam.TrialFrom + 2);
				TrialToTextBox.Refresh();
				TrialFromTextBox.Refresh();
				Scope1.SettingChanged = 1;
				Scope1.RefreshRequst = 1;
				Scope1.RefreshScope();
			}
		}

		private void menuImportTemp_Click(object sender, EventArgs e)
		{
		}

		private void groupBox3_Enter(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Clears the current channel's bit in the selected trial's enable byte. For example, 255
		/// with channel 1 gives 253. It then writes the byte at TrialFrom back into the file for
		/// formats 1 to 4, and runs Trimming with RunTrimming set so that the list handlers ignore
		/// the rebuild.
		/// </summary>
		private void DisableTrialButton_Click(object sender, EventArgs e)
		{
		
				// List items are one-based trial numbers, so 1 is subtracted.
				int kuj1 = Convert.ToInt32(EnabledTrialsBox.SelectedItem.ToString()) - 1;
				int kuj2 = EnabledTrialsBox.SelectedIndex;
				Scope1.FileParam.TrialEnable[kuj1] = (byte)(Scope1.FileParam.TrialEnable[kuj1] & (255 - (int)Math.Pow(2.0, Scope1.An.ChannelNumber)));
				
				FileStream fileStream = new FileStream(OpenedFileNameAndPath, FileMode.Open, FileAccess.Write);
				BinaryWriter binaryWriter = new BinaryWriter(fileStream);
				// Where the byte is written depends on the format. For WSI3 (version 1), the
				// offset adds TrialFrom records of recording_time × (20 × channels + 1) bytes
				// each, plus TrialFrom. SBC 3.x files are not written to.
				if (FileVersion == 4) fileStream.Position = 200 + Scope1.FileParam.TrialFrom;
				if (FileVersion == 3) fileStream.Position = 200 + Scope1.FileParam.TrialFrom;
				if (FileVersion == 2) fileStream.Position = 100 + Scope1.FileParam.TrialFrom;
				if (FileVersion == 1) fileStream.Position = 250 + Scope1.FileParam.TrialFrom*Scope1.FileParam.recording_time*(20*Scope1.FileParam.channel_numbers+1)+Scope1.FileParam.TrialFrom;
				if (FileVersion >= 1 && FileVersion <= 4)
					binaryWriter.Write(Scope1.FileParam.TrialEnable[Scope1.FileParam.TrialFrom]);
				fileStream.Close();
				// While the flag is set, the selection handlers skip their updates as Trimming
				// rebuilds the lists.
				Scope1.RunTrimming = 1;
				Scope1.Trimming();
				Scope1.RunTrimming = 0;
				// Selects the same position again if the shortened list still has it.
				if (kuj2 < EnabledTrialsBox.Items.Count) EnabledTrialsBox.SelectedIndex = kuj2;
				fileStream.Close();
			
		}

		/// <summary>
		/// Sets the current channel's bit in the selected disabled trial. It writes the byte back
		/// and retrims in the same way as the disable button.
		/// </summary>
		private void EnableTrialButton_Click(object sender, EventArgs e)
		{
		
				int selectedIndex = DisabledTrialsBox.SelectedIndex;
				int kuj1 = Convert.ToInt32(DisabledTrialsBox.SelectedItem.ToString()) - 1;
				Scope1.FileParam.TrialEnable[kuj1] = (byte)(Scope1.FileParam.TrialEnable[kuj1] | (int)Math.Pow(2.0, Scope1.An.ChannelNumber));
				FileStream fileStream = new FileStream(OpenedFileNameAndPath, FileMode.Open, FileAccess.Write);
				BinaryWriter binaryWriter = new BinaryWriter(fileStream);
				if (FileVersion == 4) fileStream.Position = 200 + Scope1.FileParam.TrialFrom;
				if (FileVersion == 3) fileStream.Position = 200 + Scope1.FileParam.TrialFrom;
				if (FileVersion == 2) fileStream.Position = 100 + Scope1.FileParam.TrialFrom;
				if (FileVersion == 1) fileStream.Position = 250 + Scope1.FileParam.TrialFrom*Scope1.FileParam.recording_time*(20*Scope1.FileParam.channel_numbers+1)+Scope1.FileParam.TrialFrom;
				if (FileVersion >= 1 && FileVersion <= 4)
					binaryWriter.Write(Scope1.FileParam.TrialEnable[Scope1.FileParam.TrialFrom]);
				fileStream.Close();
				Scope1.RunTrimming = 1;
				Scope1.Trimming();
				Scope1.RunTrimming = 0;
				if (selectedIndex < DisabledTrialsBox.Items.Count) DisabledTrialsBox.SelectedIndex = selectedIndex;
				fileStream.Close();
			
		}

        /// <summary>
        /// Skipped while a trim is running. Otherwise it shows the chosen enabled trial in green,
        /// makes it the whole trial range, and allows only disabling.
        /// </summary>
        private void EnabledTrialsBox_SelectedIndexChanged(object sender, EventArgs e)
        {
			Scope1.ClickTrialList = 1;
            if (Scope1.RunTrimming == 0)
			{
                Scope1.Setting.SignalColor = Color.FromArgb(0, 255, 0);
				TrialFromTextBox.Text = EnabledTrialsBox.Text;
				TrialToTextBox.Text = EnabledTrialsBox.Text;
				EnableTrialButton.Enabled = false;
				DisableTrialButton.Enabled = true;
            }
		}

		/// <summary>
		/// Same as for enabled trials, but the trace is shown in grey and only enabling is allowed.
		/// </summary>
		private void DisabledTrialsBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			Scope1.ClickTrialList = 1;
			if (Scope1.RunTrimming == 0)
			{
				Scope1.Setting.SignalColor = Color.FromArgb(192,192,192);
				TrialFromTextBox.Text = DisabledTrialsBox.Text;
				TrialToTextBox.Text = DisabledTrialsBox.Text;
				EnableTrialButton.Enabled = true;
				DisableTrialButton.Enabled = false;
			}
		}

        private void EnabledTrialsBox_Leave(object sender, EventArgs e)
        {
            
        }

        private void DisabledTrialsBox_Leave(object sender, EventArgs e)
        {

        }

        private void AnalysisTextBox_TextChanged(object sender, EventArgs e)
        {
			
        }

        
		/// <summary>
		/// Asks the analysis object to set up the chosen mode, which returns its line names as a
		/// comma-separated string. The lines list starts with "Locked" and then shows the non-empty
		/// names. The table is rebuilt because the result columns depend on the mode.
		/// </summary>
		private void listBoxSettingMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			
			string stringAll;
			
			InputTextBox.Visible = false;
			stringAll = Scope1.An.AnalyzeModeInitalaizer(listBoxSettingMode.SelectedIndex, listBoxSettingMode.Text);
			string[] names = stringAll.Split(',');
			LinesListBox.Items.Clear();
			LinesListBox.Items.Add("Locked");
			for (int i = 0; i < names.Length; i++)
			{
				if (names[i] != "")
					LinesListBox.Items.Add(names[i]);
			}
			// Selecting "Locked" raises the lines handler, which hides the input box.
			LinesListBox.SelectedIndex = 0;
			Scope1.RefreshRequst = 1;
			Scope1.RefreshScope();
			InitTable();
		}

		/// <summary>
		/// Makes the chosen line active and shows its position in the input box. A negative index
		/// from MemoryPosition skips the display. For a time marker (Orientaion 0), a stored 125
		/// shows as 12.5 ms. Otherwise the stored count is multiplied by VScale[0] and rounded.
		/// </summary>
		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			Scope1.An.Setting.ActiveLine = Scope1.An.MemoryPosition(LinesListBox.Text);
			if (LinesListBox.Text != "Locked") InputTextBox.Visible = true; else InputTextBox.Visible = false;
			if (!(Scope1.An.Setting.ActiveLine < 0))
			{
				// Setting this text raises InputTextBox_TextChanged. The value reads back to the
				// same stored position, so nothing is redrawn.
				if (Scope1.An.SamplePoint[Scope1.An.Setting.ActiveLine].Orientaion == 0)
					InputTextBox.Text = Convert.ToString((double) Scope1.An.SamplePoint[Scope1.An.Setting.ActiveLine].n / 10.0);
				else
					InputTextBox.Text = Convert.ToString(Math.Round((double)Scope1.An.SamplePoint[Scope1.An.Setting.ActiveLine].n * Scope1.An.VScale[0], 0));
			}
		}

		private void AnGroup_Enter(object sender, EventArgs e)
		{

		}
		
		/// <summary>
		/// Takes the start time in milliseconds, checked against Param1[0]'s range, and stores it
		/// in tenths. For example, "12.5" becomes 125. An empty result from TrimTextToNumber means
		/// the text was rejected. SettingChanged 2 makes Setting() clear the flag without summing
		/// the trials again.
		/// </summary>
		private void StartTextBox_TextChanged(object sender, EventArgs e)
		{
			int kuj1 = 0;
			String stringToCheck = AnalysisBasic.TrimTextToNumber(StartTextBox, Param1[kuj1].Maximum, Param1[kuj1].Minimum, ref Param1[kuj1].Value);
			if (stringToCheck != "")
			{
				double ku_zTemp = 10.0 * Convert.ToDouble(stringToCheck);

				Scope1.FileParam.time_from = (int)ku_zTemp;
				
				Scope1.Setting.HorizentalOffset = 0;
				Scope1.SettingChanged = 2;
				Scope1.DataChangeReq = 1;
				Scope1.RefreshRequst = 1;
				Setting();
				Scope1.RefreshScope();
			}
		}

		/// <summary>
		/// The list order sets ShowMode: 0 Normal, 1 Hide Lines, 2 White and 3 Trimming. Trimming
		/// mode hides the grid and disables both trial buttons. Only when entering it from another
		/// mode does it clear the trial lists before Trimming rebuilds them.
		/// </summary>
		private void DisplayModeListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Holds the previous ShowMode, so the lists are cleared only once when Trimming is
			// entered.
			double SettingSignalColor = Scope1.Setting.ShowMode;
			Scope1.Setting.ShowMode = WorkingModeListBox.SelectedIndex;
			Scope1.Setting.SignalColor = Color.FromArgb(0, 255, 0); // default color

            if (Scope1.Setting.ShowMode != 3)
            {
                dataGridView1.Visible = true;
            }
            if (Scope1.Setting.ShowMode == 3)
			{
					dataGridView1.Visible = false;
					
					EnableTrialButton.Enabled = false;
					DisableTrialButton.Enabled = false;
					if (SettingSignalColor != 3)
					{
						Scope1.RunTrimming = 1;
						EnabledTrialsBox.Items.Clear();
						DisabledTrialsBox.Items.Clear();
					}
					Scope1.ClickTrialList = 0;
					Scope1.Trimming();
			}
				// Every mode change ends by asking for a full rebuild and redraw, and releases the
				// trimming guard.
				Scope1.SettingChanged = 1;
				Scope1.DataChangeReq = 1;
				Scope1.RunTrimming = 0;
				Scope1.RefreshRequst = 1;
				Scope1.RefreshScope();
		}
		
		
		private void CopyMenu_Opening(object sender, CancelEventArgs e)
		{
			
		}

		/// <summary>
		/// Attaches the copy/remove menu again whenever a click happens with cells selected.
		/// </summary>
		private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (dataGridView1.SelectedCells.Count > 0)
				dataGridView1.ContextMenuStrip = contextMenuStrip1;
		}

		private void CopyToClipboard()
		{
			// GetClipboardContent returns null when nothing is selected, and then the clipboard is
			// left as it is.
			DataObject dataObj = dataGridView1.GetClipboardContent();
			if (dataObj != null) Clipboard.SetDataObject(dataObj);
		}

		private void CopytoolStripMenuItem_Click(object sender, EventArgs e)
		{
			dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			CopyToClipboard();
		}

		private void CopyHeaderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
			CopyToClipboard();
		}

		/// <summary>
		/// Updates only the upper trial bound. Unlike the From box, it leaves SettingChanged as it
		/// is.
		/// </summary>
		private void TrialToTextBox_TextChanged(object sender, EventArgs e)
		{
			AnalysisBasic.TrimTextBoxToInt(TrialToTextBox, Scope1.FileParam.TrialNumbers, 1, ref Scope1.FileParam.TrialTo, -1);
			Scope1.DataChangeReq = 1;
			Scope1.RefreshRequst = 1;
			Scope1.RefreshScope();
		}

		private void removeToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			if (dataGridView1.SelectedRows.Count > 0)
			{
				foreach (DataGridViewRow r in dataGridView1.SelectedRows)
				{
					// Skips the grid's last row, which is the new-row placeholder while users may
					// add rows and cannot be removed.
					if (r.Index + 1 < dataGridView1.RowCount)
					{
						dataGridView1.Rows.RemoveAt(r.Index);
					}
				}
			}
			// Renumbers the labels so they stay continuous after removal.
			foreach (DataGridViewRow row in dataGridView1.Rows)
			{
				row.HeaderCell.Value = "R" + Convert.ToString(row.Index + 1);
			}
		}

		private void TrialFromTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			
		}

		/// <summary>
		/// Updates the lower trial bound and marks the settings changed, so that Setting() sums the
		/// trials again.
		/// </summary>
		private void TrialFromTextBox_TextChanged(object sender, EventArgs e)
		{
			AnalysisBasic.TrimTextBoxToInt(TrialFromTextBox, Scope1.FileParam.TrialNumbers, 1, ref Scope1.FileParam.TrialFrom, -1);
			Scope1.SettingChanged = 1;
			Scope1.DataChangeReq = 1;
			Scope1.RefreshRequst = 1;
			Scope1.RefreshScope();
		}

		/// <summary>
		/// Appends one tab-separated line to the chosen file. The line holds the same label as a
		/// table row, then every DataBuf sample multiplied by VScale[0]. Each save adds a line and
		/// leaves earlier ones in place.
		/// </summary>
		private void SaveTextItem_Click(object sender, EventArgs e)
		{
			saveFileDialog1.Filter = "Text files (*.txt)|*.txt";
			saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(OpenedFileNameAndPath) + ".txt";
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				int i;
				StreamWriter streamWriter = File.AppendText(saveFileDialog1.FileName);
				try
				{
					string Name = OpenedFileName + "-Tr." + Convert.ToString(Scope1.FileParam.TrialFrom + 1);
					if (Scope1.FileParam.TrialTo != Scope1.FileParam.TrialFrom) Name += "-" + Convert.ToString(Scope1.FileParam.TrialTo + 1);
					Name += "-Ch." + Convert.ToString(Scope1.An.ChannelNumber + 1) + "-" + CommentTextBox.Text;
					streamWriter.Write(Name + "\t");
					string ks = "";
					
					for (i = 0; i < Scope1.FileParam.recording_time * Scope1.FileParam.sample_rate; i++)
					{
						// "#.#" gives an empty string for values that round to zero, so "0" is
						// written in their place. For example, 7324.2 is written as "7324.2".
						ks = String.Format("{0:#.#}", (double)Scope1.DataBuf[i] * Scope1.An.VScale[0]);
						if (ks == "") ks = "0";
						streamWriter.Write(ks + "\t");
					}
					streamWriter.WriteLine();
				}
				finally
				{
					if (streamWriter != null)
						streamWriter.Dispose();
				}
			}
		}

		/// <summary>
		/// The File &gt; Open path. It matches the post-open steps of the Load handler, but fills
		/// VScale only for channels 0 to 2 and skips the template list. Cancelling the dialog
		/// closes the whole form.
		/// </summary>
		private void OpenEPSPmenu(Object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				Cursor = Cursors.WaitCursor;
				file_open();
				Scope1.SettingChanged = 1;
				Scope1.DataChangeReq = 1;
				Scope1.RunTrimming = 0;
				string text = "Channel:";
				for (int j = 0; j < Scope1.FileParam.channel_numbers; j++)
				{
					text = text + Convert.ToString(j + 1) + "," + Convert.ToString(j);
					if (j < Scope1.FileParam.channel_numbers - 1) text += ",";
				}
				Scope1.An.VScale[0] = (1E6 * Scope1.Setting.HardwareRange[0]) / (Scope1.Setting.HardwareGain[0] * Math.Pow(2.0, Scope1.Setting.HardwareResulotion[0])); 
				Scope1.An.VScale[1] = (1E6 * Scope1.Setting.HardwareRange[1]) / (Scope1.Setting.HardwareGain[1] * Math.Pow(2.0, Scope1.Setting.HardwareResulotion[1]));
				Scope1.An.VScale[2] = (1E6 * Scope1.Setting.HardwareRange[2]) / (Scope1.Setting.HardwareGain[2] * Math.Pow(2.0, Scope1.Setting.HardwareResulotion[2]));
				Scope1.Trimming();
				listBoxSettingMode.SelectedIndex = 0;
				listBoxSettingMode_SelectedIndexChanged(null, null);
				Scope1.FirstRefresh = 1;
				Scope1.RefreshRequst = 1;
				Scope1.RefreshScope();
				Cursor = Cursors.Default;
				Text = "eTrace Analysis           " + OpenedFileName;
				InitTable();
			}
			else Close();
		}

		private void SavePictureMenu_Click(object sender, EventArgs e)
		{
			// The default name keeps the original extension, so "rat1.sbc" is offered as
			// "rat1.sbc.Bmp".
			saveFileDialog1.FileName = Path.GetFileName(OpenedFileNameAndPath) + ".Bmp";
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				Scope1.SaveImage(saveFileDialog1.FileName);
			}
		}

		/// <summary>
		/// Writes the typed value back to the active marker. A time marker takes milliseconds from
		/// 0 to RecordingTime and stores them in tenths, so 12.5 becomes 125. Other markers take an
		/// amplitude and divide it by VScale[0]; 5000 / 2441.4 is cut to 2. The scope is redrawn
		/// only when the stored value actually changes.
		/// </summary>
		private void InputTextBox_TextChanged(object sender, EventArgs e)
		{
			double ku_z = 0;
			
			if (Scope1.An.SamplePoint[Scope1.An.Setting.ActiveLine].Orientaion == 0)
			{
				if (AnalysisBasic.TrimTextBoxToDouble(InputTextBox, Scope1.An.RecordingTime, 0, ref ku_z))
				{
					int ku_n1 = (int)(ku_z * 10);
					if(!(Scope1.An.Setting.ActiveLine<0)) if (ku_n1 != Scope1.An.SamplePoint[Scope1.An.Setting.ActiveLine].n)
					{
						Scope1.An.SamplePoint[Scope1.An.Setting.ActiveLine].n = ku_n1;
						Scope1.SettingChanged = 1;
						Scope1.RefreshRequst = 1;
						Scope1.RefreshScope();
					}
				}
			}
			else
			{
				if (AnalysisBasic.TrimTextBoxToDouble(InputTextBox, 4.294967295E+09, -4.294967295E+09, ref ku_z))
				{
					int ku_n1 = (int)(ku_z / Scope1.An.VScale[0]);
					if (!(Scope1.An.Setting.ActiveLine < 0)) if (ku_n1 != Scope1.An.SamplePoint[Scope1.An.Setting.ActiveLine].n)
					{
						Scope1.An.SamplePoint[Scope1.An.Setting.ActiveLine].n = ku_n1;
						Scope1.SettingChanged = 1;
						Scope1.RefreshRequst = 1;
						Scope1.RefreshScope();
					}
				}
			}
		}

        private void CommentTextBox_TextChanged(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

		/// <summary>
		/// Disposes the designer container, which owns the context menu and the main menu, before
		/// the base Form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control, places it, and wires its events to the handlers above. The order
		/// of WorkingModeListBox items defines the ShowMode values, and the eight built-in analysis
		/// mode names are replaced after a file loads. The File menu's Open, Save As Text and Save
		/// As Picture items go to OpenEPSPmenu, SaveTextItem_Click and SavePictureMenu_Click.
		/// </summary>
		public void InitializeComponent()
		{

			components = new Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(eTraceAnalysisForm));
			openFileDialog1 = new OpenFileDialog();
			saveFileDialog1 = new SaveFileDialog();
			NextStepTrial = new Button();
			label7 = new Label();
			SaveResultbutton = new Button();
			AnGroup = new GroupBox();
			LinesListBox = new ListBox();
			label4 = new Label();
			InputTextBox = new TextBox();
			listBoxSettingMode = new ListBox();
			label2 = new Label();
			label6 = new Label();
			AnalysisTextBox = new TextBox();
			TrimmingGroup = new GroupBox();
			EnableTrialButton = new Button();
			DisableTrialButton = new Button();
			DisabledTrialsBox = new ListBox();
			EnabledTrialsBox = new ListBox();
			label9 = new Label();
			label8 = new Label();
			dataGridView1 = new DataGridView();
			contextMenuStrip1 = new ContextMenuStrip(components);
			CopytoolStripMenuItem = new ToolStripMenuItem();
			removeToolStripMenuItem = new ToolStripMenuItem();
			removeToolStripMenuItem1 = new ToolStripMenuItem();
			StartTextBox = new TextBox();
			WorkingModeListBox = new ListBox();
			TrialFromTextBox = new TextBox();
			TrialToTextBox = new TextBox();
			mainMenu = new MainMenu(components);
			menuItem7 = new MenuItem();
			menuItem8 = new MenuItem();
			menuItem9 = new MenuItem();
			menuItem10 = new MenuItem();
			menuItem11 = new MenuItem();
			menuItem1 = new MenuItem();
			CommentTextBox = new TextBox();
			label1 = new Label();
			label5 = new Label();
			groupBox1 = new GroupBox();

			AnGroup.SuspendLayout();
			TrimmingGroup.SuspendLayout();
			((ISupportInitialize)dataGridView1).BeginInit();
			contextMenuStrip1.SuspendLayout();
			groupBox1.SuspendLayout();
			SuspendLayout();

			//
			// NextStepTrial
			//
			NextStepTrial.Location = new Point(534, 471);
			NextStepTrial.Name = "NextStepTrial";
			NextStepTrial.Size = new Size(48, 22);
			NextStepTrial.TabIndex = 182;
			NextStepTrial.Text = ">>";
			NextStepTrial.UseVisualStyleBackColor = true;
			NextStepTrial.Click += new EventHandler(NextStepTrial_Click);
			//
			// label7
			//
			label7.BackColor = Color.White;
			label7.Location = new Point(451, 489);
			label7.Name = "label7";
			label7.Size = new Size(22, 16);
			label7.TabIndex = 106;
			label7.Text = "To";
			label7.Click += new EventHandler(label7_Click);
			//
			// SaveResultbutton
			//
			SaveResultbutton.Location = new Point(500, 510);
			SaveResultbutton.Name = "SaveResultbutton";
			SaveResultbutton.Size = new Size(82, 24);
			SaveResultbutton.TabIndex = 5;
			SaveResultbutton.Text = "Add to Table";
			SaveResultbutton.UseVisualStyleBackColor = true;
			SaveResultbutton.Click += new EventHandler(SaveResultbutton_Click);
			//
			// AnGroup
			//
			AnGroup.Controls.Add((Control)LinesListBox);
			AnGroup.Controls.Add((Control)label4);
			AnGroup.Controls.Add((Control)InputTextBox);
			AnGroup.Controls.Add((Control)listBoxSettingMode);
			AnGroup.Location = new Point(4, 419);
			AnGroup.Name = "AnGroup";
			AnGroup.Size = new Size(166, 172);
			AnGroup.TabIndex = 120;
			AnGroup.TabStop = false;
			AnGroup.Text = "Analyze Mode";
			AnGroup.Enter += new EventHandler(AnGroup_Enter);
			//
			// LinesListBox
			//
			LinesListBox.FormattingEnabled = true;
			LinesListBox.Location = new Point(106, 32);
			LinesListBox.Name = "LinesListBox";
			LinesListBox.Size = new Size(53, 95);
			LinesListBox.TabIndex = 190;
			LinesListBox.SelectedIndexChanged += new EventHandler(listBox1_SelectedIndexChanged);
            //label4
            label4.AutoSize = true;
            label4.Location = new Point(105, 16);
            label4.Name = "label4";
            label4.Size = new Size(36, 13);
            label4.TabIndex = 196;
            label4.Text = "Points";
            //
            // InputTextBox
            //
            InputTextBox.Location = new Point(106, 133);
            InputTextBox.Name = "InputTextBox";
            InputTextBox.Size = new Size(53, 20);
            InputTextBox.TabIndex = 196;
            InputTextBox.Text = "1";
            InputTextBox.TextChanged += new EventHandler(InputTextBox_TextChanged);
            //
            // listBoxSettingMode
            //

            listBoxSettingMode.FormattingEnabled = true;
			listBoxSettingMode.Items.AddRange(new object[] {
			"EPSP Mode",
			"VP+EPSP Mode",
			"PS Mode",
			"Spike Count",
            "Frequency",
			"UserDefined1",
			"UserDefined2",
			"UserDefined3"});
			listBoxSettingMode.Location = new Point(6, 19);
			listBoxSettingMode.Name = "listBoxSettingMode";
            listBoxSettingMode.Size = new Size(96, 134);
			listBoxSettingMode.TabIndex = 126;

			listBoxSettingMode.SelectedIndexChanged += new EventHandler(listBoxSettingMode_SelectedIndexChanged);

            //
            // label2
            //
            label2.AutoSize = true;
            label2.BackColor = Color.Black;
            label2.ForeColor = Color.White;
            label2.Location = new Point(988, 392);
            label2.Name = "label2";
            label2.Size = new Size(20, 13);
            label2.TabIndex = 177;
            label2.Text = "ms";
            //
            // label6
            //
            label6.BackColor = Color.Black;
            label6.ForeColor = Color.White;
            label6.Location = new Point(858, 394);
            label6.Name = "label6";
            label6.Size = new Size(59, 13);
            label6.TabIndex = 178;
            label6.Text = "Start Point";

			//
			// AnalysisTextBox
			//
			AnalysisTextBox.BackColor = Color.White;
			AnalysisTextBox.BorderStyle = BorderStyle.FixedSingle;
			AnalysisTextBox.Font = new Font("Verdana", 8f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			AnalysisTextBox.ForeColor = Color.Black;
			AnalysisTextBox.Location = new Point(176, 416);
			AnalysisTextBox.Multiline = true;
			AnalysisTextBox.Name = "AnalysisTextBox";
			AnalysisTextBox.ReadOnly = true;
            AnalysisTextBox.ScrollBars = ScrollBars.Vertical;
            AnalysisTextBox.ShortcutsEnabled = false;
			AnalysisTextBox.Size = new Size(441, 260);
			AnalysisTextBox.TabIndex = 188;
			AnalysisTextBox.TextChanged += new EventHandler(AnalysisTextBox_TextChanged);
			//
			// TrimmingGroup;
			//
			TrimmingGroup.Controls.Add((Control)EnableTrialButton);
			TrimmingGroup.Controls.Add((Control)DisableTrialButton);
			TrimmingGroup.Controls.Add((Control)DisabledTrialsBox);
			TrimmingGroup.Controls.Add((Control)EnabledTrialsBox);
			TrimmingGroup.Controls.Add((Control)label9);
			TrimmingGroup.Controls.Add((Control)label8);
			TrimmingGroup.Location = new Point(663, 460);
			TrimmingGroup.Name = "TrimmingGroup";
			TrimmingGroup.Size = new Size(226, 197);
			TrimmingGroup.TabIndex = 189;
			TrimmingGroup.TabStop = false;
			//
			// EnableTrialButton
			//
			EnableTrialButton.Enabled = false;
			EnableTrialButton.Location = new Point(87, 109);
			EnableTrialButton.Name = "EnableTrialButton";
			EnableTrialButton.Size = new Size(40, 25);
			EnableTrialButton.TabIndex = 185;
			EnableTrialButton.Text = "<<";
			EnableTrialButton.UseVisualStyleBackColor = true;
			EnableTrialButton.Click += new EventHandler(EnableTrialButton_Click);
			//
			// DisableTrialButton
			//
			DisableTrialButton.Enabled = false;
			DisableTrialButton.Location = new Point(87, 81);
			DisableTrialButton.Name = "DisableTrialButton";
			DisableTrialButton.Size = new Size(40, 25);
			DisableTrialButton.TabIndex = 184;
			DisableTrialButton.Text = ">>";
			DisableTrialButton.UseVisualStyleBackColor = true;
			DisableTrialButton.Click += new EventHandler(DisableTrialButton_Click);
			//
			// DisabledTrialsBox
			//
			DisabledTrialsBox.FormattingEnabled = true;
			DisabledTrialsBox.Location = new Point(139, 29);
			DisabledTrialsBox.Name = "DisabledTrialsBox";
			DisabledTrialsBox.Size = new Size(60, 160);
			DisabledTrialsBox.TabIndex = 1;
			DisabledTrialsBox.SelectedIndexChanged += new EventHandler(DisabledTrialsBox_SelectedIndexChanged);
			DisabledTrialsBox.Leave += new EventHandler(DisabledTrialsBox_Leave);
			//
			// EnabledTrialsBox
			//
			EnabledTrialsBox.FormattingEnabled = true;
			EnabledTrialsBox.Location = new Point(16, 29);
			EnabledTrialsBox.Name = "EnabledTrialsBox";
			EnabledTrialsBox.Size = new Size(60, 160);
			EnabledTrialsBox.TabIndex = 0;
			EnabledTrialsBox.SelectedIndexChanged += new EventHandler(EnabledTrialsBox_SelectedIndexChanged);
            EnabledTrialsBox.Leave += new EventHandler(EnabledTrialsBox_Leave);
            //
            // label9
            //
            label9.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
			label9.ForeColor = Color.Black;
			label9.Location = new Point(136, 11);
			label9.Name = "label9";
			label9.Size = new Size(85, 15);
			label9.TabIndex = 191;
			label9.Text = "Disabled Trials";
			//
			// label8
			//
			label8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
			label8.ForeColor = Color.Black;
			label8.Location = new Point(14, 11);
			label8.Name = "label8";
			label8.Size = new Size(93, 15);
			label8.TabIndex = 190;
			label8.Text = "Enabled Trials";
			//
			// dataGridView1
			//
			dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridView1.ContextMenuStrip = contextMenuStrip1;
			dataGridView1.Location = new Point(619, 416);
			dataGridView1.Name = "dataGridView1";
            dataGridView1.RowHeadersWidth = 55;
			dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridView1.Size = new Size(383, 260);
			dataGridView1.TabIndex = 192;
			dataGridView1.CellContentClick += new DataGridViewCellEventHandler(dataGridView1_CellContentClick);
            //
            // contextMenuStrip1
            //
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { CopytoolStripMenuItem,
                                                                   removeToolStripMenuItem,
                                                                   removeToolStripMenuItem1 });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(173, 70);
            //
            // CopytoolStripMenuItem
            //
            CopytoolStripMenuItem.Name = "CopytoolStripMenuItem";
            CopytoolStripMenuItem.Size = new Size(172, 22);
            CopytoolStripMenuItem.Text = "Copy Data";
            CopytoolStripMenuItem.Click += new EventHandler(CopytoolStripMenuItem_Click);
            //
            // removeToolStripMenuItem
            //
            removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            removeToolStripMenuItem.Size = new Size(172, 22);
            removeToolStripMenuItem.Text = "Copy Data/Header";
            removeToolStripMenuItem.Click += new EventHandler(CopyHeaderToolStripMenuItem_Click);
            //
            // removeToolStripMenuItem1
            //
            removeToolStripMenuItem1.Name = "removeToolStripMenuItem1";
            removeToolStripMenuItem1.Size = new Size(172, 22);
            removeToolStripMenuItem1.Text = "Remove";
            removeToolStripMenuItem1.Click += new EventHandler(removeToolStripMenuItem1_Click);
            //
            // StartTextBox
            //
            StartTextBox.Location = new Point(913, 390);
            StartTextBox.Name = "StartTextBox";
            StartTextBox.Size = new Size(71, 20);
            StartTextBox.TabIndex = 191;
            StartTextBox.Text = "0";
            StartTextBox.TextChanged += new EventHandler(StartTextBox_TextChanged);
            //
            // WorkingModeListBox
            //
            WorkingModeListBox.FormattingEnabled = true;
            WorkingModeListBox.Items.AddRange(new object[] { "Normal",
                                                           "Hide Lines",
                            "White",
                                                           "Trimming" });
            WorkingModeListBox.Location = new Point(6, 17);
            WorkingModeListBox.Name = "WorkingModeListBox";
            WorkingModeListBox.Size = new Size(96, 56);
            WorkingModeListBox.TabIndex = 192;
			WorkingModeListBox.SelectedIndexChanged += new EventHandler(DisplayModeListBox_SelectedIndexChanged);
            //
            // TrialFromTextBox
            //
            TrialFromTextBox.Location = new Point(477, 461);
            TrialFromTextBox.Name = "TrialFromTextBox";
            TrialFromTextBox.Size = new Size(48, 20);
            TrialFromTextBox.TabIndex = 194;
            TrialFromTextBox.Text = "1";
            TrialFromTextBox.TextChanged += new EventHandler(TrialFromTextBox_TextChanged);
            TrialFromTextBox.KeyPress += new KeyPressEventHandler(TrialFromTextBox_KeyPress);
            //
            // TrialToTextBox
            //
            TrialToTextBox.Location = new Point(477, 484);
            TrialToTextBox.Name = "TrialToTextBox";
            TrialToTextBox.Size = new Size(48, 20);
            TrialToTextBox.TabIndex = 195;
            TrialToTextBox.Text = "1";
            TrialToTextBox.TextChanged += new EventHandler(TrialToTextBox_TextChanged);
            //
            // mainMenu
            //
            mainMenu.MenuItems.AddRange(new MenuItem[] {
			menuItem7,
			menuItem1});
			//
			// menuItem7
			//
			menuItem7.Index = 0;
			menuItem7.MenuItems.AddRange(new MenuItem[] {
						menuItem8,
						menuItem9,
						menuItem10,
			menuItem11});
			menuItem7.Text = "File";
			menuItem8.Index = 0;
			menuItem8.Text = "Open File";
			menuItem8.Click += new System.EventHandler(OpenEPSPmenu);
			menuItem9.Index = 1;
			menuItem9.Text = "-";
			//
			// menuItem10
			//
			menuItem10.Index = 2;
			menuItem10.Text = "Save As Text";
			menuItem10.Click += new System.EventHandler(SaveTextItem_Click);
			menuItem11.Index = 3;
			menuItem11.Text = "Save As Picture";
			menuItem11.Click += new System.EventHandler(SavePictureMenu_Click);
			//
			// About
			//
			menuItem1.Index = 1;
			menuItem1.Text = "About";
			//
			// CommentTextBox
			//
			CommentTextBox.Location = new Point(454, 425);
			CommentTextBox.Name = "CommentTextBox";
			CommentTextBox.Size = new Size(128, 20);
			CommentTextBox.TabIndex = 196;
			CommentTextBox.TextChanged += new EventHandler(CommentTextBox_TextChanged);
			//
			// label1
			//
			label1.BackColor = Color.White;
			label1.Location = new Point(419, 465);
			label1.Name = "label1";
			label1.Size = new Size(77, 16);
			label1.TabIndex = 102;
			label1.Text = "Trial From";
			label1.Click += new EventHandler(label1_Click);
			//
			// label5;
			//
			label5.BackColor = Color.White;
			label5.Location = new Point(402, 428);
			label5.Name = "label5";
			label5.Size = new Size(77, 16);
			label5.TabIndex = 197;
			label5.Text = "Comment";
			//
			// groupBox1
			//
			groupBox1.Controls.Add((Control)WorkingModeListBox);
			groupBox1.Location = new Point(4, 595);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(166, 81);
			groupBox1.TabIndex = 198;
			groupBox1.TabStop = false;
			groupBox1.Text = "Display Mode";
			//
			// eTraceAnalysisForm
			//
			AutoScaleBaseSize = new Size(5, 13);
			ClientSize = new Size(1012, 682);
			Controls.Add((System.Windows.Forms.Control)groupBox1);
			Controls.Add((System.Windows.Forms.Control)CommentTextBox);
			Controls.Add((System.Windows.Forms.Control)label5);
			Controls.Add((System.Windows.Forms.Control)dataGridView1);
			Controls.Add((System.Windows.Forms.Control)TrialToTextBox);
			Controls.Add((System.Windows.Forms.Control)TrialFromTextBox);
			Controls.Add((System.Windows.Forms.Control)label7);
			Controls.Add((System.Windows.Forms.Control)label1);
			Controls.Add((System.Windows.Forms.Control)StartTextBox);
			Controls.Add((System.Windows.Forms.Control)label6);
			Controls.Add((System.Windows.Forms.Control)AnGroup);
			Controls.Add((System.Windows.Forms.Control)NextStepTrial);
			Controls.Add((System.Windows.Forms.Control)label2);
			Controls.Add((System.Windows.Forms.Control)SaveResultbutton);
			Controls.Add((System.Windows.Forms.Control)TrimmingGroup);
			Controls.Add((System.Windows.Forms.Control)AnalysisTextBox);
			Icon = ((Icon)(resources.GetObject("$this.Icon")));

			MaximizeBox = false;
			Menu = mainMenu;
			Name = "eTraceAnalysisForm";
			StartPosition = FormStartPosition.CenterScreen;
			Tag = "";
			Text = "eTrace";
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(OpenStream_FormClosed);
			Load += new System.EventHandler(OpenStream_Load);
			AnGroup.ResumeLayout(false);
			AnGroup.PerformLayout();
			TrimmingGroup.ResumeLayout(false);
			((ISupportInitialize)dataGridView1).EndInit();
			contextMenuStrip1.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
