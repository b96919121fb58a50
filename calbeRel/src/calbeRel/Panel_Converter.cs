/*
 * Runs a panel that converts recorded files by passing a path and the panel's settings to
 * eBridge.File.Open, and shows the string it returns on the Convert button. The setting table
 * holds output type, AC filter, backup channels, QEEG scale and the file path, and
 * SettingTableProcess copies edited values back into the fields that Convert uses. Path edits,
 * whether typed, browsed or set from outside, are mirrored into the "File" setting and saved
 * through AutomaticSave. With the checkbox set, DirectoryConverter converts matching files in each
 * subdirectory instead of one file. A private reader can also parse a binary recording into
 * DataBuffer per trial and channel and write MAT matrices through csmatio.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using WMPLib;
using SD = System.Drawing;
using eBridge;
using Newtonsoft.Json.Linq;

namespace calbeRel {
	public class Panel_Converter:SBPanel {
		/// <summary>
		/// Header values of one binary recording; recording_time times sample_rate gives the
		/// samples per trial, and TrialEnable holds 255 for enabled trials and 0 otherwise.
		/// </summary>
		public struct FileParams {
			public int recording_time;
			public int time_from, time_to;
			public int TrialNumber, TrialFrom, TrialTo;
			public int TrialNumbers;
			public int trial_period;
			public int sample_rate;
			public int channel_numbers;
			public int gain;
			public byte[] TrialEnable;
			public Int16[][] buf;
			public byte[] event_buf;
		};
		/// <summary>
		/// One entry per trial, with buf indexed as [channel][sample].
		/// </summary>
		public struct _DataBuffer
		{
			public int[][] buf;
		}
		private Button Button1;
		private Label BoxLable;
		private Label BoxLable2;
		private CheckBox CheckBox1;
		private TextBox FileBox;
		private Button Browse;
		/// <summary>
		/// The reader resizes this to TrialNumbers+1 entries, but its read loop fills only the
		/// first TrialNumbers of them.
		/// </summary>
		public  _DataBuffer[] DataBuffer;
		public  string BackUpChannels="";
		public double Qeeg_Scale=0.8;

		private csmatio.io.MatFileWriter MatFileWriter1;
		/// <summary>
		/// MAT arrays collected for export; the code here only adds to this list, so arrays from an
		/// earlier export stay in it.
		/// </summary>
		private  List<csmatio.types.MLArray> StoredArray = new List<csmatio.types.MLArray>();

		/// <summary>
		/// Init runs before any control is built, so Height and FileName already come from the
		/// panel data when the controls are placed. Handlers are attached only after FileBox.Text
		/// is set, so that first assignment does not fire CFB_Change or AutomaticSave.
		/// </summary>
		public Panel_Converter(Form form, Form form2, JObject JData) {
			ThreadStatus = false;
			form1 = form;
			PanelData = JData;
			ObjectType = PanelData.GetValue("Type").ToString();
			Init (PanelData);

			Button1=new Button();
			Button1.Location=new Point(5,Height-25);
			Button1.Size=new System.Drawing.Size(100,22);
			Button1.UseVisualStyleBackColor=true;
			PicBox.Controls.Add(Button1);

			BoxLable=new Label();
			BoxLable.Location=new Point(5,5);
			BoxLable.Size=new System.Drawing.Size(115,22);
			BoxLable.BackColor=Color.FromArgb(200,200,200);
			BoxLable.ForeColor=Color.FromArgb(100,100,100);
			BoxLable.Text = "File Name";
			PicBox.Controls.Add(BoxLable);

			FileBox=new TextBox();
			FileBox.Location=new Point(120,5);
			FileBox.Size =new System.Drawing.Size(300,22);
			FileBox.Enabled=true;
			FileBox.Text = FileName;
			PicBox.Controls.Add(FileBox);

			Browse=new Button();
			Browse.Location=new Point(420,5);
			Browse.Size=new System.Drawing.Size(20,22);
			Browse.Image = Properties.Resources.Browse;
			PicBox.Controls.Add(Browse);

			BoxLable2=new Label();
			BoxLable2.Location=new Point(5,25);
			BoxLable2.Size=new System.Drawing.Size(115,22);
			BoxLable2.BackColor=Color.FromArgb(200,200,200);
			BoxLable2.ForeColor=Color.FromArgb(100,100,100);
			BoxLable2.Text = "Convert All File";
			PicBox.Controls.Add(BoxLable2);

			CheckBox1=new CheckBox();
			CheckBox1.Location=new Point(120,25);
			CheckBox1.Size=new System.Drawing.Size(22,22);
			CheckBox1.BackColor=Color.FromArgb(200,200,200);
			CheckBox1.ForeColor=Color.FromArgb(100,100,100);
			PicBox.Controls.Add(CheckBox1);

			Button1.Click += new EventHandler(Button1_Click);
			FileBox.TextChanged+=new EventHandler(CFB_Change);
			Browse.Click+=new EventHandler(CFBrowse_Click);

			Button1.Text = "Convert";
			Button1.Enabled=true;

			AddVariable();
			Clear();
			Refresh();
		}
		public override void Init(JObject JData) {
			DecodeComand(JData,"OutputFileType",ref OutputFileType);
			DecodeComand(JData,"Qeeg_Scale",ref Qeeg_Scale);
			DecodeComand(JData,"Backup",ref BackUpChannels);
			Init0(JData);
		}
		/// <summary>
		/// Skipped while playback runs; otherwise it repaints the grey background and moves Button1
		/// so it stays 25 px above the panel's bottom after a resize.
		/// </summary>
		public override void Clear() {
			if(!BioFeedback.RunningPlay) {
				Graph.Clear(Color.FromArgb(200,200,200));
				TextAlignment="LEFT";
				if(Button1!=null)Button1.Location=new Point(5,Height-25);
			}
		}
		/// <summary>
		/// The "File" variable sits in group "X" and holds the path; the other methods find it by
		/// name through MemoryPosition("File").
		/// </summary>
		public override void AddVariable() {
			SettingTable1.AddVariable("OutputFileType","",OutputFileType,"txt,EDF,Qeeg_File,Qeeg_LA,RawData,RatRRI", false,false);
			SettingTable1.AddVariable("AC Filter","",NotchFilterEnable,"On,Off",false,false);
			SettingTable1.AddVariable("Backup","",BackUpChannels,"Custom",false,false);
			SettingTable1.AddVariable("QEEG_Scale","",Convert.ToString(Qeeg_Scale),".9,.8,.7,.6,Custom",true,false);

			SettingTable1.SetGroup("X");
			SettingTable1.AddVariable("File","","","",false,false);
			SettingTable1.SetGroup("");


			AddVariable0();
		}
		/// <summary>
		/// Acts only when ChangeSetting is 1 and copies just the variables flagged Changed. Names
		/// are compared in upper case, and QEEG_SCALE takes the numeric Value rather than the
		/// string.
		/// </summary>
		public override void SettingTableProcess() {
			int i;
			string Name="";

			if(SettingTable1.ChangeSetting==1) {
				for(i=0;i<SettingTable1.MemoryAllocationNumber;i++) {
					if(SettingTable1.VariablePoint[i].Changed) {
						Name=SettingTable1.VariablePoint[i].Name.ToUpper();
						if(Name=="OutputFileType".ToUpper()) {
							OutputFileType=SettingTable1.VariablePoint[i].ValueString;
						} else if(Name=="AC FILTER") {
							NotchFilterEnable=SettingTable1.VariablePoint[i].ValueString;
						} else if(Name=="BACKUP") {
							BackUpChannels=SettingTable1.VariablePoint[i].ValueString;
						} else if(Name=="QEEG_SCALE") {
							Qeeg_Scale=SettingTable1.VariablePoint[i].Value;
						}
					}
				}
			}
			SettingTableProcess0();
		}
		/// <summary>
		/// PanelNumber is 1-based while SelectedObjectNumber is a 0-based index, hence the minus
		/// one.
		/// </summary>
		public override void Object_MouseDown(object sender,MouseEventArgs e) {
			if(e.Button==MouseButtons.Left) {
				if(BioFeedback.EditMode) {
					X1=e.X;Y1=e.Y;
					BioFeedback.AllowChange=true;
					BioFeedback.SelectedObjectNumber=PanelNumber-1;
				}
			}

			if(e.Button==MouseButtons.Right) {
				SettingTable1.ShowVariableWindow(MenuXposition,MenuYposition,this);
			}
		}


		/// <summary>
		/// Reads a binary recording into DataBuffer. The header holds a 4-char tag, two skipped
		/// ints, the data offset, the trial count, trial period, recording time, two skipped ints,
		/// the channel count and the sample rate. Then come gain, numerator, delta and index size
		/// for each channel. Any exception is swallowed, leaving no output.
		/// </summary>
		private void SBC_Ver3file_open(string FileName) {
			int[] EventByte=new int[1];
			Analysis.eTraceAnalysis eTraceAnalysis1=new Analysis.eTraceAnalysis();
			FileParams a;
			a=new FileParams();
			int[] NumberOfGain=new int[4];
			int[] Numerator=new int[4];
			double[] Delta=new double[4];
			int[] IndexSize=new int[4];
			double[] cnv=new double[4];
			Int64 FileLength=0;
			int[] AD=new int[4];
			int i=0;

			try {
				int j,k,l;
				FileStream fs=new FileStream(FileName,System.IO.FileMode.Open,System.IO.FileAccess.Read);
				BinaryReader br=new BinaryReader(fs);
				string str="";
				str=str+br.ReadChar();
				str=str+br.ReadChar();
				str=str+br.ReadChar();
				str=str+br.ReadChar();
				FileLength=fs.Length;
				br.ReadInt32();
				br.ReadInt32();
				i=br.ReadInt32();
				a.TrialNumbers=br.ReadInt32();
				a.trial_period=br.ReadInt32();
				a.recording_time=br.ReadInt32();
				br.ReadInt32();
				br.ReadInt32();
				a.channel_numbers=br.ReadInt32();
				a.sample_rate=br.ReadInt32();
				// A header is rejected when the channel count exceeds the 4 per-channel slots,
				// when a value is negative, or when the trial count or data offset is larger than
				// the file.
				if(a.channel_numbers<0||a.channel_numbers>NumberOfGain.Length||a.sample_rate<0||a.TrialNumbers<0||a.TrialNumbers>FileLength||a.recording_time<0||a.trial_period<0||i<0||i>FileLength) {
					fs.Close();
					return;
				}
				for(j=0;j<a.channel_numbers;j++) {
					NumberOfGain[j]=br.ReadInt32();
					Numerator[j]=br.ReadInt32()*2;
					Delta[j]=br.ReadDouble();
					IndexSize[j]=br.ReadInt32();
				}
				if(a.recording_time>a.trial_period) {
					a.recording_time=a.trial_period;
				}
				eTraceAnalysis1.SampleRate=a.sample_rate;
				eTraceAnalysis1.TrialNumbers=a.TrialNumbers;
				eTraceAnalysis1.channel_numbers=a.channel_numbers;
				for(j=0;j<eTraceAnalysis1.channel_numbers;j++) {
					// Per-channel scale factor; for example delta 0.5, gain 3 and a stored
					// numerator of 100, doubled to 200, give 0.5*8/200 = 0.02.
					cnv[j]=((double)Delta[j]*(Math.Pow(2.0,(double)NumberOfGain[j])))/(double)Numerator[j];
				}
				// FileLength now counts only the bytes from the data offset onward.
				FileLength-=i;
				long SamplesPerTrial=(long)a.recording_time*a.sample_rate;
				// Each sample stores one 4-byte int per channel; 2 units at 1000 Hz with 4
				// channels gives 2000*4*4 = 32000 bytes per trial.
				long BytesPerTrial=SamplesPerTrial*Math.Max(a.channel_numbers,1)*4;
				if(BytesPerTrial>FileLength) {
					fs.Close();
					return;
				}
				// A short file keeps only the trials that fit: 100000 data bytes at 32000 per
				// trial leaves 3 trials.
				if((long)a.TrialNumbers*BytesPerTrial>FileLength) {
					a.TrialNumbers=(int)(FileLength/BytesPerTrial);
					eTraceAnalysis1.TrialNumbers=a.TrialNumbers;
				}
				Array.Resize <int>(ref AD,4);
				for(j=0;j<eTraceAnalysis1.channel_numbers;j++) {
					AD[j]=0;
					AD[j]=0;
				}
				Array.Resize <byte>(ref a.TrialEnable,1);
				Array.Resize <int>(ref EventByte,1);
				Array.Resize <byte>(ref a.event_buf,1);
				Array.Resize <byte>(ref a.TrialEnable,a.TrialNumbers+1);
				Array.Resize <int>(ref EventByte,a.recording_time*a.sample_rate+1);
				Array.Resize <byte>(ref a.event_buf,a.recording_time+1);
				Array.Resize <_DataBuffer>(ref DataBuffer,a.TrialNumbers+1);

				for(j=0;j<a.TrialNumbers+1;j++) {
					Array.Resize <int[]>(ref DataBuffer[j].buf,eTraceAnalysis1.channel_numbers);
				}
				for(j=0;j<a.TrialNumbers+1;j++) {
					for(k=0;k<eTraceAnalysis1.channel_numbers;k++) {
						Array.Resize <int>(ref DataBuffer[j].buf[k],a.recording_time*a.sample_rate+1);
					}
				}
				for(j=0;j<a.recording_time*a.sample_rate;j++) {
					EventByte[j]=0;
					// Integer division gives one event slot per time unit: at 1000 Hz, samples 0
					// to 999 share slot 0.
					a.event_buf[j/a.sample_rate]=0;
				}
				eTraceAnalysis1.EnabledTrialNumbers=0;           //EnabledTrialNumbers
				// Enable flags sit at fixed offset 200, one byte per trial; a stored 1 becomes
				// 255, so any nonzero flag counts as enabled.
				fs.Position=200;
				for(j=0;j<a.TrialNumbers;j++) {
					a.TrialEnable[j]=br.ReadByte();
					if(a.TrialEnable[j]==1)a.TrialEnable[j]=255;
				}
				// Samples are interleaved: for each trial and each sample, one int32 per channel
				// in channel order.
				fs.Position=i;
				for(j=0;j<a.TrialNumbers;j++) {
					if(a.TrialEnable[j]!=0)eTraceAnalysis1.EnabledTrialNumbers++;
					for(k=0;k<a.recording_time*a.sample_rate;k++) {
						for(l=0;l<eTraceAnalysis1.channel_numbers;l++) {
							AD[l]=br.ReadInt32();
						}
						if(eTraceAnalysis1.channel_numbers!=0) {
							for(l=0;l<eTraceAnalysis1.channel_numbers;l++) {
								DataBuffer[j].buf[l][k]=AD[l];
							}
						}
					}
				}
				fs.Close ();




				//Export to MAT File
				if(OutputFileType=="mat") {
					Button1.Text="Converting";
					Button1.Enabled=false;

					int RowsPerChannel=a.recording_time*a.sample_rate;
					double[][] Buf = new double[a.TrialNumbers][];

					for(j=0; j<a.channel_numbers; j++) {
						for(k=0; k<a.TrialNumbers; k++) {                            //Row Size is TrialNumber
							Array.Resize <double>(ref Buf[k], RowsPerChannel);
							for(l=0; l<RowsPerChannel; l++) {                        //Column Size is Data Length
								Buf[k][l]=cnv[j] * 1e6 * DataBuffer[k].buf[j][l];
							}
 						}

						string name3 ="Ch" + Convert.ToString(j);
						StoredArray.Add(new csmatio.types.MLDouble(name3, Buf));
					}
					MatFileWriter1 = new csmatio.io.MatFileWriter(FileName + ".mat", StoredArray, true);

					Button1.Text="Convert";
					Button1.Enabled=true;
				}
			} catch {
			}
		}

		private void SBC_FileOpen(string FileName) {
		}
		/// <summary>
		/// The button is disabled while converting. In single-file mode it then shows whatever
		/// string eBridge.File.Open returns. In directory mode it is left with the last returned
		/// string, or "Convert" after an exception.
		/// </summary>
		private void Button1_Click(object sender, EventArgs e) {
			Button1.Text="Converting";
			Button1.Enabled=false;
			if(CheckBox1.Checked) {
				try {
					DirectoryConverter(FileBox.Text);
				} catch(Exception) {
					Button1.Text="Convert";
				}
			} else {
				Button1.Text=eBridge.File.Open(FileBox.Text,OutputFileType,NotchFilterEnable,Qeeg_Scale,BackUpChannels);
			}
			Button1.Enabled=true;
		}
		/// <summary>
		/// Searches only the immediate subdirectories, neither the top directory's own files nor
		/// deeper levels. A file qualifies when its name has no dot or when its second
		/// dot-separated part is exactly "sbd". So "rec.sbd" and "rec.sbd.bak" match, while
		/// "rec.a.sbd" and "rec.SBD" do not.
		/// </summary>
		private void DirectoryConverter(string DirectoryName) {
			int i,j;
			string[] DirectoryList;
			string[] FileList;
			string[] FileName2;

			Button1.Enabled=false;

			DirectoryList=System.IO.Directory.GetDirectories(DirectoryName);
			for(i=0;i<DirectoryList.Length;i++) {
				FileList=System.IO.Directory.GetFiles(DirectoryList[i]);
				for(j=0;j<FileList.Length;j++) {
					FileName2=Path.GetFileName(FileList[j]).Split('.');
					if(FileName2.Length==1) {
						Button1.Text=Convert.ToString(j)+" File is Converting";
						Button1.Text=eBridge.File.Open(FileList[j],OutputFileType,NotchFilterEnable,Qeeg_Scale,BackUpChannels);
						Button1.Enabled=true;
					} else if(FileName2.Length>1) if(FileName2[1]=="sbd") {
						Button1.Text=Convert.ToString(j)+" File is Converting";
						Button1.Text=eBridge.File.Open(FileList[j],OutputFileType,NotchFilterEnable,Qeeg_Scale,BackUpChannels);
						Button1.Enabled=true;
					}
				}
			}
		}
		/// <summary>
		/// In animal-research mode the dialog starts in the folder of the current path, the text up
		/// to its last backslash, so "C:\data\rec1" opens in "C:\data\". In the other mode a user
		/// form is opened instead and told this panel's number.
		/// </summary>
		private void CFBrowse_Click(object sender, EventArgs e) {
			if(Basic.IsAnimalResearch) {
				int i;
				string FilePath0=FileBox.Text;
				string[] FilePath1=FilePath0.Split('\\');
				string FilePath2="";

				for(i=0;i<FilePath1.Length-1;i++)FilePath2+=FilePath1[i]+"\\";
				OpenFileDialog openFileDialog1=new OpenFileDialog();
				if(System.IO.Directory.Exists(FilePath2))openFileDialog1.InitialDirectory=FilePath2;
				if(openFileDialog1.ShowDialog()==DialogResult.OK)FileBox.Text=openFileDialog1.FileName;
				FileName=FileBox.Text;
				SettingTable1.VariablePoint[SettingTable1.MemoryPosition("File")].ValueString=FileName;
				Program.valdeLioForm1.BioFeedBack1.AutomaticSave();
			} else {
				Program.valdeLioForm1.AddUserForm1=new calbeRel.valdeLio.Forms.AddUserForm();
				Program.valdeLioForm1.AddUserForm1.Show();
				Program.valdeLioForm1.AddUserForm1.ConverterPanelNumber=PanelNumber;
			}
		}
		/// <summary>
		/// Setting FileBox.Text also fires CFB_Change, which writes the same setting and saves once
		/// more.
		/// </summary>
		public override void SetFileName(string Name) {
			FileName=Name;
			FileBox.Text=FileName;
			SettingTable1.VariablePoint[SettingTable1.MemoryPosition("File")].ValueString=FileName;
			Program.valdeLioForm1.BioFeedBack1.AutomaticSave();
		}
		/// <summary>
		/// Runs on every keystroke, so each edit updates the "File" setting, when it exists, and
		/// triggers AutomaticSave.
		/// </summary>
		private void CFB_Change(object sender, EventArgs e) {
			FileName=FileBox.Text;
			int i=SettingTable1.MemoryPosition("File");
			if(i!=-1)SettingTable1.VariablePoint[i].ValueString=FileName;
			Program.valdeLioForm1.BioFeedBack1.AutomaticSave();
		}
	}
}
