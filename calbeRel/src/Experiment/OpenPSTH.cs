/*
 * Loads one spike-train file through PSTHControl1 and keeps every analysis setting in
 * PSTHControl1.FileBuffer. Most input handlers take the same path: update_inputs copies and clamps
 * the control values into FileBuffer, then analysis rebuilds the histogram bitmap and runs the
 * statistics for the page chosen on PSTHtabControl. update_inputs writes corrected values back
 * into NumericUpDown boxes whose ValueChanged is wired to UpdateInputs, so one edit can start
 * several nested analyses. Results are appended to a tab-separated log by a save method chosen
 * from the selected tabControl1 page. Before writing, that method checks the log's first-line
 * header against the current mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;


namespace Experiment {
	/// <summary>
	/// This form opens one spike-train file, keeps its analysis state in PSTHControl1.FileBuffer,
	/// and recomputes the histogram and statistics whenever an input changes.
	/// </summary>
	public class OpenPSTH : System.Windows.Forms.Form {
		/// <summary>
		/// Every handler passes this instance's FileBuffer by ref, so it carries the loaded file
		/// and all current settings between calls.
		/// </summary>
		public PSTHControl PSTHControl1 = new PSTHControl();
		
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ToolStripMenuItem saveAaPictureToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAsTextToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.CheckBox checkBox_simple;
		private System.Windows.Forms.TextBox textBox_scale;
		private System.Windows.Forms.ComboBox SpikeChannelCombo;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox ResultFileNametextBox;
		private System.Windows.Forms.Button Browsebutton;
		private System.Windows.Forms.Button SaveResultbutton;
		private System.Windows.Forms.TextBox CommenttextBox;
		private System.Windows.Forms.NumericUpDown BinFromNumericUpDown;
		private System.Windows.Forms.NumericUpDown BinToNumericUpDown;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown Time0NumericUpDown;
		private System.Windows.Forms.NumericUpDown Time1NumericUpDown;
		private System.Windows.Forms.NumericUpDown Time2NumericUpDown;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.GroupBox GroupStim;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.NumericUpDown TrialFromNumericUpDown;
		private System.Windows.Forms.NumericUpDown TrialToNumericUpDown;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.GroupBox groupStandard;
		private System.Windows.Forms.NumericUpDown SpanNumericUpDown;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.RadioButton radioButtonMean2;
		private System.Windows.Forms.RadioButton radioButtonMean1;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.NumericUpDown SpinalStimulationStartPointnumericUpDown;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.ContextMenuStrip RightClickmnu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem SavePictureMenu;
		private System.Windows.Forms.ToolStripMenuItem CopyPictureMenu;
		private System.Windows.Forms.ToolStripMenuItem ZoomMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.TabControl PSTHtabControl;
		private System.Windows.Forms.TabPage StandardMode;
		private System.Windows.Forms.TabPage MultiEventMode;
		private System.Windows.Forms.TabPage SpinalMode;
		private System.Windows.Forms.NumericUpDown BinSizeUpDown;
        public int StepNext = 0;
		/// <summary>
		/// 要求されているデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// This is 1 after a file is opened from the menu and is cleared once a row is saved.
		/// SaveFrequency reads it to decide whether to write a leading blank line.
		/// </summary>
		private byte NewFile = 0;
		private int ReadyAnalys = 1;		
				
		/// <summary>
		/// These bitmaps match the 960 by 405 picture box.
		/// </summary>
		Bitmap bPSTH = new Bitmap( 960, 405);	
		Bitmap bFreq = new Bitmap( 960, 405);	
		/// <summary>
		/// ISIRefresh draws into bISI when the ISI page is selected, and the ISI picture box then
		/// shows it.
		/// </summary>
		Bitmap bISI = new Bitmap( 960, 405);	
		Bitmap bSpectro = new Bitmap( 960, 405);	
		/// <summary>
		/// This stays empty until a file opens. It supplies the default names of the picture and
		/// text files and is written as the first column of every result row.
		/// </summary>
		string opened_filename = "";
		private System.Windows.Forms.TabPage PSTH;
		private System.Windows.Forms.HScrollBar hScrollBar1;
		private System.Windows.Forms.PictureBox PSTHpictureBox;
		private System.Windows.Forms.TabControl tabControl1;
		/// <summary>
		/// Both controls are built here. InitializeComponent only adds the picture box to this page
		/// and the page to tabControl1, where it becomes page index 1.
		/// </summary>
		private System.Windows.Forms.TabPage ISI = new System.Windows.Forms.TabPage("ISI Analysis");
		private System.Windows.Forms.PictureBox ISIpictureBox = new System.Windows.Forms.PictureBox();

		public string PicObj;
		/// <summary>
		/// This is set to Result.txt on load, then overwritten by the name box, by Browse and by
		/// each save. All three save methods read this path.
		/// </summary>
		string SaveResultFileName;

		/// <summary>
		/// The Load event, not the constructor, asks for the first file, so the form exists before
		/// any file is read.
		/// </summary>
		public OpenPSTH() {
			InitializeComponent();
		}

		/// <summary>
		/// These two resets happen before the dialog, so a cancelled dialog still leaves channel
		/// mask 1 and simple mode off in the buffer, while the combo and checkbox keep showing
		/// their old state.
		/// </summary>
		private void openToolStripMenuItem_Click(object sender, System.EventArgs e) {
			PSTHControl1.FileBuffer.CurrentChannelNumber = 1;
			PSTHControl1.FileBuffer.SimplePSTH = 0;

			if (openFileDialog1.ShowDialog()==DialogResult.OK) {
				// A result of -1 closes the whole form, not just the dialog.
				if (PSTHControl1.OpenPSTHfile(openFileDialog1.FileName,ref PSTHControl1.FileBuffer) == -1) {
					MessageBox.Show("PSTH File Inavlid");					
					Close();
				}
				else {
					opened_filename = openFileDialog1.FileName;
					this.Text = "PSTH Analysis " + opened_filename;
										
					// This uses the bin size still held in the buffer. update_inputs recomputes it
					// once the new inputs are read.
					hScrollBar1.Maximum = PSTHControl1.FileBuffer.RecoringTime / PSTHControl1.FileBuffer.BinSize;
					PSTHControl1.FileBuffer.BinFrom = 0;

					// To is set before From, so From never sits above To. Each assignment that
					// changes a value raises UpdateInputs, which runs another analysis.
					TrialToNumericUpDown.Value = PSTHControl1.FileBuffer.TrialNumbers;
					TrialFromNumericUpDown.Value = 1;
					// BinTo starts at RecoringTime / 1000, so a RecoringTime of 60000 opens with
					// bins 0 to 60.
					BinToNumericUpDown.Value = PSTHControl1.FileBuffer.RecoringTime / 1000 ;
				
					PSTHControl1.OKSave = 1;
                    this.update_inputs();
			        this.analysis();
					// NewFile is set after the first analysis, so the next SaveFrequency begins
					// its row on a fresh line.
					NewFile = 1;
				}
			}
		}

		/// <summary>
		/// The view is re-analysed when the scroll thumb is released, as well as on every Scroll
		/// event.
		/// </summary>
		private void hScrollBar1_MouseCaptureChanged(object sender, System.EventArgs e) {
			BinFromNumericUpDown.Value = hScrollBar1.Value;
			this.update_inputs();
			this.analysis();
		}		

		/// <summary>
		/// Builds the histogram from FileBuffer, then runs the mode's statistics and writes
		/// PSTHResult into textBox1. It reads the three Time boxes directly but takes bins, trials
		/// and channel from FileBuffer, so update_inputs must run first for those changes to count.
		/// </summary>
		private void analysis() {
            // This stays 0 unless the multi-event check below marks the histogram step to be
            // skipped.
            int okAnalysis = 0;
            int std0 = (int)Time0NumericUpDown.Value;
            int std1 = (int)Time1NumericUpDown.Value;
            int std2 = (int)Time2NumericUpDown.Value;
            int std3 = PSTHControl1.FileBuffer.RecoringTime/1000;
            int std4 = (std3-std0)/std2;
            // In multi-event mode, the histogram is not rebuilt when std4 is negative, which
            // happens when the analysis start point lies past the recording length in thousands.
            // For example, with a RecoringTime of 60000 the recording length is 60, so a start of
            // 20 with an interval of 30 gives (60-20)/30 = 1. The statistics below still run
            // either way. Time2NumericUpDown has a minimum of 1.
            if (PSTHControl1.PSTHMode == 1 && (std2 == 0 || std4 < 0)) okAnalysis = 1;
			if (okAnalysis == 0) {
				// psth fills FileBuffer.PSTH, and DrawPSTH renders it into bPSTH. The same bitmap
				// object is handed to the picture box each time.
				PSTHControl1.psth(ref PSTHControl1.FileBuffer);
				PSTHControl1.DrawPSTH(ref bPSTH,ref PSTHControl1.FileBuffer); 
				PSTHpictureBox.Image = bPSTH;
				// Saving is enabled only when the histogram was rebuilt, so a skipped multi-event
				// run leaves a disabled button disabled.
				PSTHControl1.OKSave = 1;
				SaveResultbutton.Enabled = true;
			}

			// The PSTHMode values match the PSTHtabControl page index: 0 is standard, 1 is
			// multi-event and 2 is spinal.
			if (PSTHControl1.PSTHMode == 0) PSTHControl1.StandardAnalysis(ref PSTHControl1.FileBuffer); 
			else if (PSTHControl1.PSTHMode == 1) PSTHControl1.MultiEventAnalysis(ref PSTHControl1.FileBuffer, std0, std1, std2);
            else if (PSTHControl1.PSTHMode == 2) PSTHControl1.SpinalAnalysis(ref PSTHControl1.FileBuffer, (int)SpinalStimulationStartPointnumericUpDown.Value);
			string temp = "";
			string all = "";
			// Show codes work as follows. Any value of 0 or more starts the entry with its Text. A
			// value of 1 appends Data rounded to 3 places, 2 appends "?" and 3 appends "!". A
			// negative Show does not reset temp, so the previous temp is appended again.
			for(int i=0;i<PSTHControl1.PSTHResultNumbers;i++){
				if (PSTHControl1.PSTHResult[i].Show >= 0) temp = PSTHControl1.PSTHResult[i].Text;
				// For example, an entry with Show 1, Text "Mean: " and Data 12.3456 adds "Mean:
				// 12.346".
				if (PSTHControl1.PSTHResult[i].Show == 1) temp += Convert.ToString(Math.Round( PSTHControl1.PSTHResult[i].Data,3));
				if (PSTHControl1.PSTHResult[i].Show == 2) temp += "?";
				if (PSTHControl1.PSTHResult[i].Show == 3) temp += "!";
				all += temp;
			}
			// The whole text is replaced, so results from a previous mode do not linger.
			this.textBox1.Text = all;
		}

		/// <summary>
		/// Copies every input control into FileBuffer in this order: trials, span, bin size, bin
		/// range and channel. BinSize is settled before the later steps divide by it. Corrected
		/// values are written back to their controls.
		/// </summary>
		private void update_inputs() {					
			// Update Trial num
			if (TrialFromNumericUpDown.Value > PSTHControl1.FileBuffer.TrialNumbers) TrialFromNumericUpDown.Value = PSTHControl1.FileBuffer.TrialNumbers;
			if (TrialFromNumericUpDown.Value > TrialToNumericUpDown.Value) TrialFromNumericUpDown.Value = TrialToNumericUpDown.Value;
			// The trial boxes are 1-based, but the buffer is 0-based. Trials 1 to 10 on screen
			// become TrialFrom 0 and TrialTo 9.
			PSTHControl1.FileBuffer.TrialFrom = (int)(TrialFromNumericUpDown.Value - 1);   
			PSTHControl1.FileBuffer.TrialTo = (int)(TrialToNumericUpDown.Value - 1);
									
			// Update Span;			
			if (SpanNumericUpDown.Value > PSTHControl1.FileBuffer.RecoringTime) SpanNumericUpDown.Value = 0;
			PSTHControl1.FileBuffer.SpanActivity = (int)SpanNumericUpDown.Value;

			// Update BinSize		
			int buf = (int)BinSizeUpDown.Value ;
			// A bin size of 0 would divide by zero in RecoringTime / BinSize below, so it is
			// raised to 1.
			if (buf == 0) buf = 1;
			// A bin size at or above the recording length is capped to RecoringTime, which leaves
			// exactly one bin.
			if (buf >= PSTHControl1.FileBuffer.RecoringTime) {
				// This writes the box's own value back, so no ValueChanged follows, and only
				// FileBuffer receives the capped size.
				BinSizeUpDown.Value = buf;
				buf = PSTHControl1.FileBuffer.RecoringTime;
			}

			// When RecoringTime is 0, the cap above makes buf 0, and this whole block is skipped.
			// BinSize, the bin range and the channel then stay as they were.
			if (buf > 0) {
				PSTHControl1.FileBuffer.BinSize = buf;
				// The scroll range is the bin count. For example, a RecoringTime of 60000 with a
				// BinSize of 100 gives 600.
				hScrollBar1.Maximum = PSTHControl1.FileBuffer.RecoringTime / PSTHControl1.FileBuffer.BinSize;
				// BinScale keeps its previous value when textBox_scale does not hold a whole
				// number, such as "2.5" or an empty string.
				int binScale;
				if (int.TryParse(textBox_scale.Text, out binScale)) PSTHControl1.FileBuffer.BinScale = binScale;
				// Both ends are read from the boxes before clamping, and corrections below are
				// pushed back into the boxes.
				PSTHControl1.FileBuffer.BinFrom = (int)BinFromNumericUpDown.Value;
				PSTHControl1.FileBuffer.BinTo = (int)BinToNumericUpDown.Value;
				// BinTo is kept within the bin count. Writing it back to BinToNumericUpDown raises
				// ValueChanged, which runs UpdateInputs again.
				if (PSTHControl1.FileBuffer.BinTo > PSTHControl1.FileBuffer.RecoringTime / PSTHControl1.FileBuffer.BinSize) {
					if (PSTHControl1.FileBuffer.BinSize > PSTHControl1.FileBuffer.RecoringTime) {
						PSTHControl1.FileBuffer.BinSize = PSTHControl1.FileBuffer.RecoringTime;
					}		

					// For example, a RecoringTime of 60000 with a BinSize of 1000 allows 60 bins,
					// so a BinTo of 100 becomes 60.
					PSTHControl1.FileBuffer.BinTo = PSTHControl1.FileBuffer.RecoringTime / PSTHControl1.FileBuffer.BinSize ;
					BinToNumericUpDown.Value = PSTHControl1.FileBuffer.BinTo ;
				}
				// ScrollBar.Value throws if it is set outside Minimum..Maximum, so an out-of-range
				// BinFrom moves the bar to its start.
				if (BinFromNumericUpDown.Value < hScrollBar1.Minimum || BinFromNumericUpDown.Value > hScrollBar1.Maximum) hScrollBar1.Value = hScrollBar1.Minimum;
				else hScrollBar1.Value = (int)BinFromNumericUpDown.Value;

				// A start bin past the last bin is reset to 0 instead of being clamped.
				if (PSTHControl1.FileBuffer.BinFrom > PSTHControl1.FileBuffer.RecoringTime / PSTHControl1.FileBuffer.BinSize) {
					if (PSTHControl1.FileBuffer.BinSize > PSTHControl1.FileBuffer.RecoringTime) {
						PSTHControl1.FileBuffer.BinSize = PSTHControl1.FileBuffer.RecoringTime;
					}		
					PSTHControl1.FileBuffer.BinFrom = 0;
					// Writing 0 back raises UpdateInputs, so a nested update and analysis run
					// before this call returns.
					BinFromNumericUpDown.Value = PSTHControl1.FileBuffer.BinFrom;
				}
				// This keeps BinFrom no greater than BinTo, so the range is never inverted.
				if (PSTHControl1.FileBuffer.BinFrom>PSTHControl1.FileBuffer.BinTo) {
					PSTHControl1.FileBuffer.BinTo = PSTHControl1.FileBuffer.BinFrom;
					BinToNumericUpDown.Value = PSTHControl1.FileBuffer.BinFrom;
				}
				// SpikeChannel				
				int ch;
				// If the combo text is not a whole number, CurrentChannelNumber keeps its previous
				// mask.
				bool chValid = int.TryParse(SpikeChannelCombo.Text, out ch);
				// The combo holds channels 1 to 8, and the buffer takes a one-bit mask rather than
				// the channel number: channel 1 gives 1, channel 3 gives 4, and channel 8 gives
				// 128.
				if (chValid) PSTHControl1.FileBuffer.CurrentChannelNumber = (int)Math.Pow(2,ch-1);
			}
		}

		private void saveAaPictureToolStripMenuItem_Click(object sender, System.EventArgs e) {
            saveFileDialog1.Filter = "Bitmap files (*.PNG)|*.PNG";
            // The default name keeps the source file's extension and adds ".PNG".
            saveFileDialog1.FileName = System.IO.Path.GetFileName(opened_filename) + ".PNG";
			if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
				// The picture box holds bPSTH, so this saves the last drawn histogram even while
				// the ISI page is showing.
				PSTHpictureBox.Image.Save(saveFileDialog1.FileName);
			}
		}

		/// <summary>
		/// Each PSTH value is written on its own line, with no line break after the last value.
		/// </summary>
		private void saveAsTextToolStripMenuItem_Click(object sender, System.EventArgs e) {
			int i;			
			// The length is taken from the histogram left by the last psth call.
			int PSTHLen = PSTHControl1.FileBuffer.PSTH.Length;
			saveFileDialog1.Filter = "Text files (*.txt)|*.txt";
			saveFileDialog1.FileName = System.IO.Path.GetFileNameWithoutExtension(opened_filename) + ".txt";
			if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
				// CreateText replaces any existing file. saveFileDialog1 has OverwritePrompt
				// turned off, so no confirmation is shown.
				StreamWriter sw = File.CreateText(saveFileDialog1.FileName);
				try {
					for(i=0; i<PSTHLen;i++) {
						sw.Write(Convert.ToString(PSTHControl1.FileBuffer.PSTH[i]));
						if (i+1 != PSTHLen) sw.WriteLine("");
					}
				}
				finally {
					if (sw != null) ((IDisposable)sw).Dispose();
				}
			}
		}

		private void checkBox_simple_CheckedChanged(object sender, System.EventArgs e) {
			// The flag goes into FileBuffer, and the full update and analysis then rebuild the
			// histogram with it.
			if (checkBox_simple.Checked) PSTHControl1.FileBuffer.SimplePSTH = 1;
			else PSTHControl1.FileBuffer.SimplePSTH = 0;
            this.update_inputs();
            this.analysis();
		}

		private void textBox_scale_TextChanged(object sender, System.EventArgs e) {
			// Only digits and '.' are accepted, and an empty box or a lone "." is rejected.
			// Invalid text leaves the previous Scale and picture unchanged. This handler redraws
			// the histogram only; the statistics text is not recomputed.
			char[] shift_range = new char[100];			
			int i;
			int flag_error = 0;			
			shift_range = textBox_scale.Text.ToCharArray();			
			// For example, "2.5" passes, while "2,5" or "-1" fail on the ',' or '-'.
			for(i=0;i<shift_range.Length;i++){
				if (shift_range[i] != '0' && shift_range[i] != '1' && shift_range[i] != '2'
					&& shift_range[i] != '3' && shift_range[i] != '4' && shift_range[i] != '5'
					&& shift_range[i] != '6' && shift_range[i] != '7'
					&& shift_range[i] != '8' && shift_range[i] != '9' && shift_range[i] != '.') flag_error = 1;
			}
			if (textBox_scale.Text == "" || textBox_scale.Text == ".") flag_error = 1;				
			double scale;
			// TryParse also rejects text that passes the character check, such as "1.2.3".
			if (flag_error == 0 && double.TryParse(textBox_scale.Text, out scale)) {
				// The same text is parsed as a whole number for BinScale in update_inputs. "5"
				// sets both values, but "2.5" changes only Scale.
				PSTHControl1.FileBuffer.Scale = scale;
				PSTHControl1.psth(ref PSTHControl1.FileBuffer);
				PSTHControl1.DrawPSTH(ref bPSTH,ref PSTHControl1.FileBuffer); 
				PSTHpictureBox.Image = bPSTH;
			}
		}

		private void SaveResultbutton_Click(object sender, System.EventArgs e) {
			// The shown result page picks the writer. The PSTH page saves statistic rows, and the
			// ISI page saves the FileBuffer.ISI values.
			switch (tabControl1.SelectedIndex) {
				case 0:
					SavePSTH();
					break;
				case 1:
					SaveISI();
					break;
				case 2:					
					SaveFrequency();
					break;
			}

		}
		/// <summary>
		/// This appends one result row to a tab-separated log. A new file first gets a mode header
		/// line and a column-name line. An existing file must begin with the header for the current
		/// mode.
		/// </summary>
		private void SavePSTH () {
			// emergency codes: 0 writes the row, 1 refuses because of an empty name or a mode
			// conflict, and 2 refuses an existing file that starts with no PSTH header.
			int emergency = 0;
			byte TAB = 9;
			// Despite its name, this is a lone carriage return (13), used only to break the
			// message text.
			byte CRLF = 13;
			try {
				// With an empty box, SaveResultFileName keeps its last value (Result.txt after
				// load), so the existence check below still runs on that path.
				if (ResultFileNametextBox.Text!="") SaveResultFileName = ResultFileNametextBox.Text;
				if (ResultFileNametextBox.Text=="") {
					emergency = 1;
					MessageBox.Show("Please select result file name.");
				}
				string ForWrite = "";
				string ModeCheck0;
				string ModeCheck1;
				string ModeCheck2;
				string prevMode = "";
				
				ModeCheck0 = "Standard PSTH Analysis Mode, Don't Remove This line.";
				ModeCheck1 = "MultiEvent PSTH Analysis Mode, Don't Remove This line.";
				ModeCheck2 = "Spinal PSTH Analysis Mode, Don't Remove This line.";

				// Confirm Same Mode File
				if (File.Exists(SaveResultFileName)) {
					// This clears the flag set for an empty name box, so the check below decides
					// whether saving goes ahead.
					emergency=0;
					// The whole file is read only to find where each header string first appears.
					StreamReader sr = new StreamReader(SaveResultFileName);
                    string onefile = sr.ReadToEnd();                  
                    int check0 = onefile.IndexOf(ModeCheck0);
                    int check1 = onefile.IndexOf(ModeCheck1);
                    int check2 = onefile.IndexOf(ModeCheck2);
					sr.Close();

					// A mode header counts only when it sits at the very start of the file
					// (IndexOf == 0). A header that appears later in the file is ignored.
					if (check0==0 && PSTHControl1.PSTHMode!=0) {
						prevMode = "Standard ";
						emergency=1;
					}
					if (check1==0 && PSTHControl1.PSTHMode!=1) {
						prevMode = "MultiEvent ";
						emergency=1;
					}
					if (check2==0 && PSTHControl1.PSTHMode!=2) {
						prevMode = "Spinal ";
						emergency=1;
					}
					// Code 2 means the existing file does not begin with any of the three PSTH
					// headers, for example an ISI log.
					if (check0!=0 && check1!=0 && check2!=0) emergency=2;
					if (emergency == 1) {
						MessageBox.Show(" ''" + saveFileDialog1.FileName + "''" + (char)CRLF +" is exist as " + prevMode +"PSTH Analysis Mode., Please change result file names.");
						// Clearing the box also sets SaveResultFileName to "" through its
						// TextChanged handler. The next save then refuses until a new name is
						// given.
						ResultFileNametextBox.Text = "";
					}
                    if (emergency == 2) {
                        MessageBox.Show(" ''" + saveFileDialog1.FileName + "''" + (char)CRLF + " is exist as diffrent Mode., Please change result file names.");
                        ResultFileNametextBox.Text = "";
                    }
				}

				// The header for the current mode is written only when the file is new.
				if (PSTHControl1.PSTHMode == 0) ForWrite = ModeCheck0;
				if (PSTHControl1.PSTHMode == 1) ForWrite = ModeCheck1;
				if (PSTHControl1.PSTHMode == 2) ForWrite = ModeCheck2;

				if (emergency == 0) {
					// The column-name line is left open. The WriteLine that starts every data row
					// ends the previous line, so the file has no final line break.
					if (!File.Exists(SaveResultFileName)) {
						using (StreamWriter sw1 = File.AppendText(SaveResultFileName)){
							sw1.Write(ForWrite);
							sw1.Write((char)TAB);
							sw1.WriteLine();
							sw1.Write("File Name");
							sw1.Write((char)TAB);
							sw1.Write("Comment");
							sw1.Write((char)TAB);
							sw1.Write("Channel");
							sw1.Write((char)TAB);
							// The loop runs up to and including PSTHResultNumbers, so PSTHResult
							// must hold PSTHResultNumbers + 1 entries. The header and data loops
							// must use the same Save filter, or the columns will not line up.
							for(int cntNames = 0; cntNames<PSTHControl1.PSTHResultNumbers+1;cntNames++) {
								if (PSTHControl1.PSTHResult[cntNames].Save == 1) {
									sw1.Write(PSTHControl1.PSTHResult[cntNames].SaveText);
									sw1.Write((char)TAB);
								}
							}
						}
					}
					// AppendText creates the file if the header step did not, and always adds to
					// the end.
					using (StreamWriter sw = File.AppendText(SaveResultFileName)) {
						sw.WriteLine();
						// Clearing NewFile here stops SaveFrequency from adding another blank line
						// for this file.
						NewFile = 0;

						sw.Write(opened_filename);
						sw.Write((char)TAB);
						sw.Write(CommenttextBox.Text);
						sw.Write((char)TAB);
						// This writes the channel bit mask from update_inputs, not the combo
						// number. Channel 3 is logged as 4.
						sw.Write(PSTHControl1.FileBuffer.CurrentChannelNumber);
						sw.Write((char)TAB);
						// Show -1 entries add no text of their own in textBox1, but they are still
						// saved as numbers here.
						for(int cntResults = 0; cntResults<PSTHControl1.PSTHResultNumbers+1;cntResults++) {
							if (PSTHControl1.PSTHResult[cntResults].Save == 1) {
								if (PSTHControl1.PSTHResult[cntResults].Show == 3) {
									sw.Write("!");
									sw.Write((char)TAB);
								}
								else if (PSTHControl1.PSTHResult[cntResults].Show == 1 || PSTHControl1.PSTHResult[cntResults].Show == -1) {
									// This truncates toward zero to one decimal: 12.37 is written
									// as 12.3, and -1.25 is written as -1.2. Rows with Show 2
									// write nothing, so they take up no column.
									sw.Write(Convert.ToString((long)(PSTHControl1.PSTHResult[cntResults].Data * 10)/10d));
									sw.Write((char)TAB);
								}
								else if (PSTHControl1.PSTHResult[cntResults].Show == 5) {
									sw.Write("?");
									sw.Write((char)TAB);
								}
							}
						}
					}                  
					// Saving is allowed once per analysis. analysis() and changing the tab
					// re-enable the button.
					SaveResultbutton.Enabled = false;
				}
			} catch {
				// Any exception, such as an unreadable file or a bad path, ends here. The name box
				// is cleared, which also clears SaveResultFileName.
				MessageBox.Show("Saving File is Faield! ");
				ResultFileNametextBox.Text = "";
			}
		}

		/// <summary>
		/// ISI logs use their own header. Any existing file that does not start with it is refused,
		/// including PSTH logs.
		/// </summary>
		private void SaveISI() {
			// This follows the same flow as SavePSTH but with a single header string and a fixed
			// set of columns.
			int emergency = 0;
			byte TAB = 9;
            byte CRLF = 13;
			try {
				if (ResultFileNametextBox.Text!="") SaveResultFileName = ResultFileNametextBox.Text;
				if (ResultFileNametextBox.Text=="") {
					emergency = 1;
					MessageBox.Show("Please select result file name.");
				}
				string ForWrite = "";
				string ModeCheck;
				
				ModeCheck = "ISI Analysis Mode, Don't Remove This line.";

				if (File.Exists(SaveResultFileName)) {		
					emergency=0;
					StreamReader sr = new StreamReader(SaveResultFileName);
                    string onefile = sr.ReadToEnd();                  
                    int check = onefile.IndexOf(ModeCheck);
					sr.Close();

					// IndexOf returns -1 when the header is absent, so any other value refuses the
					// file, including an existing empty file.
					if (check!=0) {
						emergency=1;
					}
					if (emergency == 1) {
						MessageBox.Show(" ''" + saveFileDialog1.FileName + "''" + (char)CRLF +" is exist as diffrent Mode., Please change result file names.");
						ResultFileNametextBox.Text = "";
					}
				}
				if (emergency == 0) {
					if (!File.Exists(SaveResultFileName)) {
						using (StreamWriter sw1 = File.AppendText(SaveResultFileName)){
							sw1.Write(ModeCheck);
							sw1.Write((char)TAB);
							sw1.WriteLine();
							sw1.Write("File Name");
							sw1.Write((char)TAB);
							sw1.Write("Comment");
							sw1.Write((char)TAB);
							sw1.Write("Channel");
							sw1.Write((char)TAB);
							// There are 1001 columns, one for each millisecond from 0 ms to 1000
							// ms, so FileBuffer.ISI must hold at least 1001 values.
							for(int cntResults = 0; cntResults<1001; cntResults++) {
								sw1.Write(Convert.ToString(cntResults)+"ms");
								sw1.Write((char)TAB);
							}
						}
					}
					using (StreamWriter sw = File.AppendText(SaveResultFileName)) {
						sw.WriteLine();

						sw.Write(opened_filename);
						sw.Write((char)TAB);
						sw.Write(CommenttextBox.Text);
						sw.Write((char)TAB);
						// As in SavePSTH, the channel column holds the bit mask, so channel 3 is
						// logged as 4.
						sw.Write(PSTHControl1.FileBuffer.CurrentChannelNumber);
						sw.Write((char)TAB);
						for(int cntResults = 0; cntResults<1001;cntResults++) {
							sw.Write(Convert.ToString(PSTHControl1.FileBuffer.ISI[cntResults]));
							sw.Write((char)TAB);
						}
					}                  
					SaveResultbutton.Enabled = false;
				}
			} catch {
				MessageBox.Show("Saving File is Faield! ");
				ResultFileNametextBox.Text = "";
			}
		}
		/// <summary>
		/// This differs from SavePSTH in three ways: it writes no channel column, it ends each row
		/// with a line break, and it adds a leading blank line only when NewFile is 1. It also does
		/// not refuse files that lack a PSTH header.
		/// </summary>
		private void SaveFrequency() {
			int emergency = 0;
			byte TAB = 9;
			byte CRLF = 13;
			try {
				if (ResultFileNametextBox.Text!="") SaveResultFileName = ResultFileNametextBox.Text;
				if (ResultFileNametextBox.Text=="") {
					emergency = 1;
					MessageBox.Show("Please select result file name.");
				}
				string ForWrite = "";
				string ModeCheck0;
				string ModeCheck1;
				string ModeCheck2;
				string prevMode = "";
				
				ModeCheck0 = "Standard PSTH Analysis Mode, Don't Remove This line.";
				ModeCheck1 = "MultiEvent PSTH Analysis Mode, Don't Remove This line.";
				ModeCheck2 = "Spinal PSTH Analysis Mode, Don't Remove This line.";

				// Confirm Same Mode File
				if (File.Exists(SaveResultFileName)) {
					// As in SavePSTH, an existing file clears the empty-name flag, and the header
					// checks below decide what happens.
					emergency=0;
					StreamReader sr = new StreamReader(SaveResultFileName);
                    string onefile = sr.ReadToEnd();                  
                    int check0 = onefile.IndexOf(ModeCheck0);
                    int check1 = onefile.IndexOf(ModeCheck1);
                    int check2 = onefile.IndexOf(ModeCheck2);
					sr.Close();

					if (check0==0 && PSTHControl1.PSTHMode!=0) {
						prevMode = "Standard ";
						emergency=1;
					}
					if (check1==0 && PSTHControl1.PSTHMode!=1) {
						prevMode = "MultiEvent ";
						emergency=1;
					}
					if (check2==0 && PSTHControl1.PSTHMode!=2) {
						prevMode = "Spinal ";
						emergency=1;
					}
					if (emergency == 1) {
						MessageBox.Show(" ''" + saveFileDialog1.FileName + "''" + (char)CRLF +" is exist as " + prevMode +"PSTH Analysis Mode., Please change result file names.");
						ResultFileNametextBox.Text = "";
					}
				}

				if (PSTHControl1.PSTHMode == 0) ForWrite = ModeCheck0;
				if (PSTHControl1.PSTHMode == 1) ForWrite = ModeCheck1;
				if (PSTHControl1.PSTHMode == 2) ForWrite = ModeCheck2;

				if (emergency == 0) {
					// For a new file the header block ends with a line break, so the first row
					// starts on its own line.
					if (!File.Exists(SaveResultFileName)) {
						using (StreamWriter sw1 = File.AppendText(SaveResultFileName)){
							sw1.Write(ForWrite);
							sw1.Write((char)TAB);
							sw1.WriteLine();
							sw1.Write("File Name");
							sw1.Write((char)TAB);
							sw1.Write("Comment");
							sw1.Write((char)TAB);
							for(int cntNames = 0; cntNames<PSTHControl1.PSTHResultNumbers+1;cntNames++) {
								if (PSTHControl1.PSTHResult[cntNames].Save == 1) {
									sw1.Write(PSTHControl1.PSTHResult[cntNames].SaveText);
									sw1.Write((char)TAB);
								}
							}
							sw1.WriteLine();
						}
					}
					using (StreamWriter sw = File.AppendText(SaveResultFileName)) {
						// NewFile is 1 only after a menu Open. The file opened at Load leaves it
						// 0, so that file's first row gets no blank line.
						if (NewFile == 1) {
							sw.WriteLine();
							NewFile = 0;
						}

						sw.Write(opened_filename);
						sw.Write((char)TAB);
						sw.Write(CommenttextBox.Text);
						sw.Write((char)TAB);
						for(int cntResults = 0; cntResults<PSTHControl1.PSTHResultNumbers+1;cntResults++) {
							if (PSTHControl1.PSTHResult[cntResults].Save == 1) {
								if (PSTHControl1.PSTHResult[cntResults].Show == 3) {
									sw.Write("!");
									sw.Write((char)TAB);
								}
								else if (PSTHControl1.PSTHResult[cntResults].Show == 1) {
									sw.Write(Convert.ToString((long)(PSTHControl1.PSTHResult[cntResults].Data * 10)/10d));
									sw.Write((char)TAB);
								}
								else if (PSTHControl1.PSTHResult[cntResults].Show == 5) {
									sw.Write("?");
									sw.Write((char)TAB);
								}
							}
						}
						// Each row ends its own line, unlike SavePSTH, which ends the previous row
						// at the start of the next.
						sw.WriteLine();
					}                  
					SaveResultbutton.Enabled = false;
				}
			} catch {
				MessageBox.Show("Saving File is Faield! ");
				ResultFileNametextBox.Text = "";
			}
		}
		private void numericUpDown_binsize_ValueChanged(object sender, System.EventArgs e) {
            this.update_inputs();
			PSTHControl1.psth(ref PSTHControl1.FileBuffer);
            this.analysis();
		}

		/// <summary>
		/// Scroll fires for each step of a drag. Every step copies the thumb position into Bin From
		/// and runs the analysis again.
		/// </summary>
		private void hScrollBar1_Scroll(object sender, ScrollEventArgs e) {
			BinFromNumericUpDown.Value = hScrollBar1.Value;
			this.update_inputs();
			this.analysis();
		}
		/// <summary>
		/// Cancelling the first open dialog closes the form. On success, Scale is set to 5 and the
		/// channel list is filled with 1 to 8.
		/// </summary>
		private void OpenPSTH_Load(object sender, System.EventArgs e) {
			// The channel mask and simple mode are reset before the dialog, matching the menu Open
			// path.
			PSTHControl1.FileBuffer.CurrentChannelNumber = 1;
			PSTHControl1.FileBuffer.SimplePSTH = 0;

			// This default is used until the user types or browses a name.
			SaveResultFileName = "Result.txt";

			if (openFileDialog1.ShowDialog()==DialogResult.OK) {
				if (PSTHControl1.OpenPSTHfile(openFileDialog1.FileName,ref PSTHControl1.FileBuffer) == -1) {
					MessageBox.Show("File Inavlid!","OpenPSTH");					
					Close();
				}
				else {
					opened_filename = openFileDialog1.FileName;
					PSTHControl1.FileBuffer.Scale=5;
					this.Text = opened_filename;
					// The channel numbers listed here must match the 2^(ch-1) mask built in
					// update_inputs.
					for(int tmpconter = 1; tmpconter < 9; tmpconter++) {
						SpikeChannelCombo.Items.Add(tmpconter);
					}
					SpikeChannelCombo.Text="1";
					// BinSize here is whatever OpenPSTHfile left in the buffer. Later
					// update_inputs calls recompute the maximum from the bin size box.
					hScrollBar1.Maximum = PSTHControl1.FileBuffer.RecoringTime / PSTHControl1.FileBuffer.BinSize;
					PSTHControl1.FileBuffer.BinFrom = 0;
					// Each of these assignments that changes a value runs update_inputs and
					// analysis through UpdateInputs, so the form is analysed several times while
					// loading.
					BinToNumericUpDown.Value = PSTHControl1.FileBuffer.BinTo ;
					TrialFromNumericUpDown.Value = 1;
					TrialToNumericUpDown.Value = PSTHControl1.FileBuffer.TrialNumbers;

					// Setting the text raises textBox_scale_TextChanged, which sets Scale to 5
					// again and redraws the histogram.
					textBox_scale.Text = "5";
					PSTHControl1.OKSave = 1;

					// The stimulation duration and interval cannot exceed the recording time.
					this.Time1NumericUpDown.Maximum = PSTHControl1.FileBuffer.RecoringTime;
					this.Time2NumericUpDown.Maximum = PSTHControl1.FileBuffer.RecoringTime;
                    
					PSTHControl1.psth(ref PSTHControl1.FileBuffer);
					this.analysis();
				}
			}
			else {
				Close();
			}
		}

		/// <summary>
		/// This runs on every keystroke, so clearing the box sets SaveResultFileName to "".
		/// </summary>
		private void ResultFileNametextBox_TextChanged(object sender, System.EventArgs e) {
			SaveResultFileName = ResultFileNametextBox.Text;
		}

		/// <summary>
		/// analysis reads the three Time boxes itself, so these handlers skip update_inputs.
		/// </summary>
		private void Time0NumericUpDown_ValueChanged(object sender, System.EventArgs e) {
			this.analysis();
		}

		private void Time1NumericUpDown_ValueChanged(object sender, System.EventArgs e) {
		    // This caps the duration at RecoringTime. The new Value raises this handler again.
		    if(Time1NumericUpDown.Value>PSTHControl1.FileBuffer.RecoringTime) Time1NumericUpDown.Value = PSTHControl1.FileBuffer.RecoringTime;
			this.analysis();
		}

		private void Time2NumericUpDown_ValueChanged(object sender, System.EventArgs e) {
		    this.analysis();
		}

		private void CBPSTHMode_SelectedIndexChanged(object sender, System.EventArgs e) {
			this.AnalysisSettingMode();
		}
		/// <summary>
		/// Each Value assignment below raises its ValueChanged handler, so the analysis can run
		/// several times before the final call.
		/// </summary>
		private void AnalysisSettingMode() {
			// The wait cursor covers the cascade of analyses set off by the assignments below.
			this.Cursor = Cursors.WaitCursor;
			// Standard mode leaves the bin size and bin range as they are, and only widens the
			// trial range.
			if (PSTHtabControl.SelectedIndex == 0) {
				PSTHControl1.PSTHMode = 0;
				this.groupStandard.Enabled = true;
				this.GroupStim.Enabled = false;
				// The From box is kept. For example, From 3 with 10 trials gives TrialFrom 2 and
				// TrialTo 9.
				TrialToNumericUpDown.Value = PSTHControl1.FileBuffer.TrialNumbers;
				PSTHControl1.FileBuffer.TrialFrom = (int)(TrialFromNumericUpDown.Value - 1);   
				PSTHControl1.FileBuffer.TrialTo = (int)(TrialToNumericUpDown.Value - 1);
				textBox1.Visible = true;

			}
			if (PSTHtabControl.SelectedIndex == 1) {
				// The mode is set before the Value assignments, so the nested analyses they
				// trigger already use the multi-event rules.
				PSTHControl1.PSTHMode = 1;
			    // Multi-event mode starts with a bin size of 1000, a duration of 10 and an
			    // interval of 30. Bin From and Bin To may then range over the whole recording
			    // time.
			    this.BinSizeUpDown.Value=1000;
				this.Time1NumericUpDown.Value=10;
				this.Time2NumericUpDown.Value=30;

				// These maxima stay at RecoringTime after leaving this mode, because the other
				// modes do not reset them.
				this.BinToNumericUpDown.Maximum = PSTHControl1.FileBuffer.RecoringTime;
				this.BinFromNumericUpDown.Maximum = PSTHControl1.FileBuffer.RecoringTime;

				this.BinFromNumericUpDown.Value = 0;
				// For example, BinTo first gets RecoringTime, 60000, and update_inputs then cuts
				// it to the bin count, 60000 / 1000 = 60.
				this.BinToNumericUpDown.Value = PSTHControl1.FileBuffer.RecoringTime;		
				this.groupStandard.Enabled = false;
				this.GroupStim.Enabled = true;
				TrialToNumericUpDown.Value = PSTHControl1.FileBuffer.TrialNumbers;
				PSTHControl1.FileBuffer.TrialFrom = (int)(TrialFromNumericUpDown.Value - 1);   
				PSTHControl1.FileBuffer.TrialTo = (int)(TrialToNumericUpDown.Value - 1);
				this.groupStandard.Enabled = true;
			}
			if (PSTHtabControl.SelectedIndex == 2) {
				// Spinal mode uses 1-unit bins across the full recording and always uses every
				// trial.
				this.BinSizeUpDown.Value=1;
				PSTHControl1.PSTHMode = 2;
				this.BinFromNumericUpDown.Value = 0;
				// A bin size of 1 with a RecoringTime of 60000 gives 60000 bins, so BinTo keeps
				// the full RecoringTime.
				this.BinToNumericUpDown.Value = PSTHControl1.FileBuffer.RecoringTime;		
				this.groupStandard.Enabled = false;
				this.GroupStim.Enabled = false;
				TrialToNumericUpDown.Value = PSTHControl1.FileBuffer.TrialNumbers;
				TrialFromNumericUpDown.Value = 1;
				PSTHControl1.FileBuffer.TrialFrom = (int)(TrialFromNumericUpDown.Value - 1);   
				PSTHControl1.FileBuffer.TrialTo = (int)(TrialToNumericUpDown.Value - 1);
			}
			// The final pass runs with every setting in place, whatever the nested passes
			// computed.
			this.update_inputs();
			this.analysis();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// An existing file is accepted only if it does not start with another PSTH mode's header.
		/// Files without any header pass here.
		/// </summary>
		private void Browsebutton_Click(object sender, System.EventArgs e) {
			string AllText;
			string ModeCheck0;
			string ModeCheck1;
			string ModeCheck2;
			string prevMode = "";
			int emergency = 0;

			if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
				ModeCheck0 = "Standard PSTH Analysis Mode, Don't Remove This line.";
				ModeCheck1 = "MultiEvent PSTH Analysis Mode, Don't Remove This line.";
				ModeCheck2 = "Spinal PSTH Analysis Mode, Don't Remove This line.";

				if (File.Exists(saveFileDialog1.FileName)) {
					byte CRLF = 13;
					// Unlike the save methods, this rejects only conflicting PSTH headers. An ISI
					// log passes here, and SavePSTH then refuses it with code 2.
					StreamReader sr = new StreamReader(saveFileDialog1.FileName);
                    string onefile = sr.ReadToEnd();                  
                    int check0 = onefile.IndexOf(ModeCheck0);
                    int check1 = onefile.IndexOf(ModeCheck1);
                    int check2 = onefile.IndexOf(ModeCheck2);
					sr.Close();

					if (check0==0 && PSTHControl1.PSTHMode!=0) {
						prevMode = "Standard ";
						emergency=1;
					}
					if (check1==0 && PSTHControl1.PSTHMode!=1) {
						prevMode = "MultiEvent ";
						emergency=1;
					}
					if (check2==0 && PSTHControl1.PSTHMode!=2) {
						prevMode = "Spinal ";
						emergency=1;
					}
					if (emergency == 1) {
						MessageBox.Show(" ''" + saveFileDialog1.FileName + "''" + (char)CRLF +" is exist as " + prevMode +"PSTH Analysis Mode., Please select other result file name.");
						ResultFileNametextBox.Text = "";
					}
				}
				// A refused name leaves the box empty, and its TextChanged handler has already
				// cleared SaveResultFileName.
				if (emergency == 0) {
					ResultFileNametextBox.Text = saveFileDialog1.FileName;
					SaveResultFileName = ResultFileNametextBox.Text;
				}
			}
		}

		private void radioButtonMean1_CheckedChanged(object sender, System.EventArgs e) {
			// A Dirction of 0 matches "> Mean + 2SD" and 1 matches "< Mean - 2SD". Both radio
			// handlers run when the selection moves, because each button raises CheckedChanged.
			if (this.radioButtonMean1.Checked) PSTHControl1.FileBuffer.Dirction = 0;
			if (this.radioButtonMean2.Checked) PSTHControl1.FileBuffer.Dirction = 1;
			this.update_inputs();
			this.analysis();
		}

		private void radioButtonMean2_CheckedChanged(object sender, System.EventArgs e) {
			// This body matches the other radio handler, so whichever one fires last sets Dirction
			// from the buttons' final state.
			if (this.radioButtonMean1.Checked) PSTHControl1.FileBuffer.Dirction = 0;
			if (this.radioButtonMean2.Checked) PSTHControl1.FileBuffer.Dirction = 1;
			this.update_inputs();
			this.analysis();
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Changing pages re-enables saving, so the newly shown page can be saved once.
			SaveResultbutton.Enabled=true;
			// The ISI page: intervals over the whole recording (seconds), drawn for 0 to 1000 ms as SaveISI saves them.
			if (tabControl1.SelectedIndex == 1) {
				PSTHControl1.Timefrom = 0;
				// For example, a RecoringTime of 60000 gives a TimeTo of 60.
				PSTHControl1.TimeTo = PSTHControl1.FileBuffer.RecoringTime / 1000;
				PSTHControl1.ISITo = 1000;
				PSTHControl1.ISIRefresh(ref bISI, ref PSTHControl1.FileBuffer);
				ISIpictureBox.Image = bISI;
			}
		}

		private void PSTHChannelComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			this.update_inputs();
			this.analysis();
		}

		/// <summary>
		/// Unlike the File menu version, this sets no default file name and keeps whatever name the
		/// dialog held last.
		/// </summary>
		private void SavePictureMenu_Click(object sender, System.EventArgs e) {
			saveFileDialog1.Filter = "Bitmap files (*.PNG)|*.PNG";
			if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
				PSTHpictureBox.Image.Save(saveFileDialog1.FileName);
			}
		}
		
		private void SpinalnumericUpDown_ValueChanged(object sender, System.EventArgs e) {
			// A start point past the recording resets to 0, and the value is stored in
			// SpinalSpontanuse before the re-analysis.
			if(this.SpinalStimulationStartPointnumericUpDown.Value>PSTHControl1.FileBuffer.RecoringTime) this.SpinalStimulationStartPointnumericUpDown.Value=0;
			// analysis also passes the box value straight to SpinalAnalysis. Resetting the value
			// to 0 above raises this handler again before this line runs.
			PSTHControl1.SpinalSpontanuse = (int)this.SpinalStimulationStartPointnumericUpDown.Value;
			this.analysis();
		}

		/// <summary>
		/// Changing the mode page reconfigures the controls and runs the analysis again.
		/// </summary>
		private void PSTHtabControl_SelectedIndexChanged(object sender, System.EventArgs e) {
			AnalysisSettingMode();
		}

		private void groupBox3_Enter(object sender, System.EventArgs e)
		{
		
		}
	    /// <summary>
	    /// This is the shared ValueChanged handler for the bin, trial, span and bin-size boxes.
	    /// Assignments to those boxes inside update_inputs re-enter here, so one edit can nest
	    /// several analyses.
	    /// </summary>
	    private void UpdateInputs(object sender, System.EventArgs e) {
		    this.update_inputs();
		    this.analysis();
	    }
		// <summary> 
		// Reset up the resources used.
        // </summary>
        protected override void Dispose(bool disposing) 
		{
			// components holds RightClickmnu, which InitializeComponent created with this
			// container.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Support Klin method, this code not change with Code Editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenPSTH));
            this.RightClickmnu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SavePictureMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyPictureMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ZoomMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAaPictureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.checkBox_simple = new System.Windows.Forms.CheckBox();
            this.textBox_scale = new System.Windows.Forms.TextBox();
            this.SpikeChannelCombo = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ResultFileNametextBox = new System.Windows.Forms.TextBox();
            this.Browsebutton = new System.Windows.Forms.Button();
            this.SaveResultbutton = new System.Windows.Forms.Button();
            this.CommenttextBox = new System.Windows.Forms.TextBox();
            this.BinFromNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.BinToNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.Time0NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Time1NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Time2NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.GroupStim = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TrialFromNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.TrialToNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.groupStandard = new System.Windows.Forms.GroupBox();
            this.radioButtonMean2 = new System.Windows.Forms.RadioButton();
            this.radioButtonMean1 = new System.Windows.Forms.RadioButton();
            this.SpanNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.SpinalStimulationStartPointnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.PSTHtabControl = new System.Windows.Forms.TabControl();
            this.StandardMode = new System.Windows.Forms.TabPage();
            this.MultiEventMode = new System.Windows.Forms.TabPage();
            this.SpinalMode = new System.Windows.Forms.TabPage();
            this.BinSizeUpDown = new System.Windows.Forms.NumericUpDown();
            this.PSTH = new System.Windows.Forms.TabPage();
            this.PSTHpictureBox = new System.Windows.Forms.PictureBox();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.RightClickmnu.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinFromNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinToNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Time0NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Time1NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Time2NumericUpDown)).BeginInit();
            this.GroupStim.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrialFromNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrialToNumericUpDown)).BeginInit();
            this.groupStandard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpanNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpinalStimulationStartPointnumericUpDown)).BeginInit();
            this.PSTHtabControl.SuspendLayout();
            this.StandardMode.SuspendLayout();
            this.MultiEventMode.SuspendLayout();
            this.SpinalMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinSizeUpDown)).BeginInit();
            this.PSTH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PSTHpictureBox)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // RightClickmnu
            // 
            this.RightClickmnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.SavePictureMenu,
            this.CopyPictureMenu,
            this.ZoomMenu,
            this.toolStripSeparator2});
            this.RightClickmnu.Name = "SetBaseLineMenu";
            this.RightClickmnu.Size = new System.Drawing.Size(153, 82);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // SavePictureMenu
            // 
            this.SavePictureMenu.Name = "SavePictureMenu";
            this.SavePictureMenu.Size = new System.Drawing.Size(152, 22);
            this.SavePictureMenu.Text = "Save as Picture";
            this.SavePictureMenu.Click += new System.EventHandler(this.SavePictureMenu_Click);
            // 
            // CopyPictureMenu
            // 
            this.CopyPictureMenu.Name = "CopyPictureMenu";
            this.CopyPictureMenu.Size = new System.Drawing.Size(152, 22);
            this.CopyPictureMenu.Text = "Copy";
            // 
            // ZoomMenu
            // 
            this.ZoomMenu.Name = "ZoomMenu";
            this.ZoomMenu.Size = new System.Drawing.Size(152, 22);
            this.ZoomMenu.Text = "Zoom In";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(993, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveAaPictureToolStripMenuItem,
            this.saveAsTextToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveAaPictureToolStripMenuItem
            // 
            this.saveAaPictureToolStripMenuItem.Name = "saveAaPictureToolStripMenuItem";
            this.saveAaPictureToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.saveAaPictureToolStripMenuItem.Text = "Save As Picture";
            this.saveAaPictureToolStripMenuItem.Click += new System.EventHandler(this.saveAaPictureToolStripMenuItem_Click);
            // 
            // saveAsTextToolStripMenuItem
            // 
            this.saveAsTextToolStripMenuItem.Name = "saveAsTextToolStripMenuItem";
            this.saveAsTextToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.saveAsTextToolStripMenuItem.Text = "Save As Text";
            this.saveAsTextToolStripMenuItem.Click += new System.EventHandler(this.saveAsTextToolStripMenuItem_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(422, 517);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Scale";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(274, 85);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Bin To:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(273, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Bin From:";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.OverwritePrompt = false;
            // 
            // checkBox_simple
            // 
            this.checkBox_simple.AutoSize = true;
            this.checkBox_simple.Location = new System.Drawing.Point(463, 13);
            this.checkBox_simple.Name = "checkBox_simple";
            this.checkBox_simple.Size = new System.Drawing.Size(87, 17);
            this.checkBox_simple.TabIndex = 29;
            this.checkBox_simple.Text = "Show Simple";
            this.checkBox_simple.UseVisualStyleBackColor = true;
            this.checkBox_simple.CheckedChanged += new System.EventHandler(this.checkBox_simple_CheckedChanged);
            // 
            // textBox_scale
            // 
            this.textBox_scale.Location = new System.Drawing.Point(472, 514);
            this.textBox_scale.Name = "textBox_scale";
            this.textBox_scale.Size = new System.Drawing.Size(65, 20);
            this.textBox_scale.TabIndex = 32;
            this.textBox_scale.Text = "1";
            this.textBox_scale.TextChanged += new System.EventHandler(this.textBox_scale_TextChanged);
            // 
            // SpikeChannelCombo
            // 
            this.SpikeChannelCombo.FormattingEnabled = true;
            this.SpikeChannelCombo.Location = new System.Drawing.Point(504, 562);
            this.SpikeChannelCombo.Name = "SpikeChannelCombo";
            this.SpikeChannelCombo.Size = new System.Drawing.Size(50, 21);
            this.SpikeChannelCombo.TabIndex = 35;
            this.SpikeChannelCombo.Text = "1";
            this.SpikeChannelCombo.SelectedIndexChanged += new System.EventHandler(this.PSTHChannelComboBox_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(423, 565);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 13);
            this.label10.TabIndex = 36;
            this.label10.Text = "Spike Channel:";
            // 
            // ResultFileNametextBox
            // 
            this.ResultFileNametextBox.Location = new System.Drawing.Point(58, 13);
            this.ResultFileNametextBox.Name = "ResultFileNametextBox";
            this.ResultFileNametextBox.Size = new System.Drawing.Size(319, 20);
            this.ResultFileNametextBox.TabIndex = 38;
            this.ResultFileNametextBox.TextChanged += new System.EventHandler(this.ResultFileNametextBox_TextChanged);
            // 
            // Browsebutton
            // 
            this.Browsebutton.Location = new System.Drawing.Point(382, 12);
            this.Browsebutton.Name = "Browsebutton";
            this.Browsebutton.Size = new System.Drawing.Size(75, 23);
            this.Browsebutton.TabIndex = 39;
            this.Browsebutton.Text = "Browse";
            this.Browsebutton.UseVisualStyleBackColor = true;
            this.Browsebutton.Click += new System.EventHandler(this.Browsebutton_Click);
            // 
            // SaveResultbutton
            // 
            this.SaveResultbutton.Enabled = false;
            this.SaveResultbutton.Location = new System.Drawing.Point(382, 38);
            this.SaveResultbutton.Name = "SaveResultbutton";
            this.SaveResultbutton.Size = new System.Drawing.Size(75, 23);
            this.SaveResultbutton.TabIndex = 40;
            this.SaveResultbutton.Text = "Save Result";
            this.SaveResultbutton.UseVisualStyleBackColor = true;
            this.SaveResultbutton.Click += new System.EventHandler(this.SaveResultbutton_Click);
            // 
            // CommenttextBox
            // 
            this.CommenttextBox.Location = new System.Drawing.Point(58, 40);
            this.CommenttextBox.Name = "CommenttextBox";
            this.CommenttextBox.Size = new System.Drawing.Size(319, 20);
            this.CommenttextBox.TabIndex = 41;
            // 
            // BinFromNumericUpDown
            // 
            this.BinFromNumericUpDown.Location = new System.Drawing.Point(325, 59);
            this.BinFromNumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.BinFromNumericUpDown.Name = "BinFromNumericUpDown";
            this.BinFromNumericUpDown.Size = new System.Drawing.Size(65, 20);
            this.BinFromNumericUpDown.TabIndex = 43;
            this.BinFromNumericUpDown.ValueChanged += new System.EventHandler(this.UpdateInputs);
            // 
            // BinToNumericUpDown
            // 
            this.BinToNumericUpDown.Location = new System.Drawing.Point(325, 83);
            this.BinToNumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.BinToNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BinToNumericUpDown.Name = "BinToNumericUpDown";
            this.BinToNumericUpDown.Size = new System.Drawing.Size(65, 20);
            this.BinToNumericUpDown.TabIndex = 44;
            this.BinToNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BinToNumericUpDown.ValueChanged += new System.EventHandler(this.UpdateInputs);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 41);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(51, 13);
            this.label11.TabIndex = 45;
            this.label11.Text = "Comment";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 13);
            this.label12.TabIndex = 46;
            this.label12.Text = "Result file";
            // 
            // Time0NumericUpDown
            // 
            this.Time0NumericUpDown.Location = new System.Drawing.Point(107, 22);
            this.Time0NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.Time0NumericUpDown.Name = "Time0NumericUpDown";
            this.Time0NumericUpDown.Size = new System.Drawing.Size(65, 20);
            this.Time0NumericUpDown.TabIndex = 48;
            this.Time0NumericUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.Time0NumericUpDown.ValueChanged += new System.EventHandler(this.Time0NumericUpDown_ValueChanged);
            // 
            // Time1NumericUpDown
            // 
            this.Time1NumericUpDown.Location = new System.Drawing.Point(107, 46);
            this.Time1NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.Time1NumericUpDown.Name = "Time1NumericUpDown";
            this.Time1NumericUpDown.Size = new System.Drawing.Size(65, 20);
            this.Time1NumericUpDown.TabIndex = 49;
            this.Time1NumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.Time1NumericUpDown.ValueChanged += new System.EventHandler(this.Time1NumericUpDown_ValueChanged);
            // 
            // Time2NumericUpDown
            // 
            this.Time2NumericUpDown.Location = new System.Drawing.Point(107, 71);
            this.Time2NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.Time2NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Time2NumericUpDown.Name = "Time2NumericUpDown";
            this.Time2NumericUpDown.Size = new System.Drawing.Size(65, 20);
            this.Time2NumericUpDown.TabIndex = 50;
            this.Time2NumericUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.Time2NumericUpDown.ValueChanged += new System.EventHandler(this.Time2NumericUpDown_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 51;
            this.label1.Text = "Analysis Start Point";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 13);
            this.label3.TabIndex = 52;
            this.label3.Text = "Stimulation Duration";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 53;
            this.label4.Text = "Stimulation Interval";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(171, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 13);
            this.label5.TabIndex = 54;
            this.label5.Text = "Bin";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(171, 49);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 55;
            this.label13.Text = "Bin";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(172, 74);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(22, 13);
            this.label14.TabIndex = 56;
            this.label14.Text = "Bin";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(539, 538);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(20, 13);
            this.label22.TabIndex = 118;
            this.label22.Text = "ms";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(422, 539);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(45, 13);
            this.label17.TabIndex = 45;
            this.label17.Text = "Bin Size";
            // 
            // GroupStim
            // 
            this.GroupStim.Controls.Add(this.Time2NumericUpDown);
            this.GroupStim.Controls.Add(this.Time1NumericUpDown);
            this.GroupStim.Controls.Add(this.label1);
            this.GroupStim.Controls.Add(this.label3);
            this.GroupStim.Controls.Add(this.Time0NumericUpDown);
            this.GroupStim.Controls.Add(this.label4);
            this.GroupStim.Controls.Add(this.label5);
            this.GroupStim.Controls.Add(this.label14);
            this.GroupStim.Controls.Add(this.label13);
            this.GroupStim.Enabled = false;
            this.GroupStim.Location = new System.Drawing.Point(10, 2);
            this.GroupStim.Name = "GroupStim";
            this.GroupStim.Size = new System.Drawing.Size(257, 98);
            this.GroupStim.TabIndex = 58;
            this.GroupStim.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CommenttextBox);
            this.groupBox3.Controls.Add(this.checkBox_simple);
            this.groupBox3.Controls.Add(this.Browsebutton);
            this.groupBox3.Controls.Add(this.SaveResultbutton);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.ResultFileNametextBox);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Location = new System.Drawing.Point(6, 633);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(553, 64);
            this.groupBox3.TabIndex = 59;
            this.groupBox3.TabStop = false;
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // TrialFromNumericUpDown
            // 
            this.TrialFromNumericUpDown.Cursor = System.Windows.Forms.Cursors.Default;
            this.TrialFromNumericUpDown.Location = new System.Drawing.Point(327, 8);
            this.TrialFromNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.TrialFromNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TrialFromNumericUpDown.Name = "TrialFromNumericUpDown";
            this.TrialFromNumericUpDown.Size = new System.Drawing.Size(44, 20);
            this.TrialFromNumericUpDown.TabIndex = 108;
            this.TrialFromNumericUpDown.Tag = "";
            this.TrialFromNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TrialFromNumericUpDown.ValueChanged += new System.EventHandler(this.UpdateInputs);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(270, 11);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 18);
            this.label16.TabIndex = 107;
            this.label16.Text = "Trial From";
            // 
            // TrialToNumericUpDown
            // 
            this.TrialToNumericUpDown.Cursor = System.Windows.Forms.Cursors.Default;
            this.TrialToNumericUpDown.Location = new System.Drawing.Point(327, 35);
            this.TrialToNumericUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.TrialToNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TrialToNumericUpDown.Name = "TrialToNumericUpDown";
            this.TrialToNumericUpDown.Size = new System.Drawing.Size(44, 20);
            this.TrialToNumericUpDown.TabIndex = 109;
            this.TrialToNumericUpDown.Tag = "";
            this.TrialToNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TrialToNumericUpDown.ValueChanged += new System.EventHandler(this.UpdateInputs);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(273, 38);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(63, 16);
            this.label15.TabIndex = 110;
            this.label15.Text = "Trial To";
            // 
            // groupStandard
            // 
            this.groupStandard.Controls.Add(this.radioButtonMean2);
            this.groupStandard.Controls.Add(this.radioButtonMean1);
            this.groupStandard.Controls.Add(this.SpanNumericUpDown);
            this.groupStandard.Controls.Add(this.label19);
            this.groupStandard.Controls.Add(this.label20);
            this.groupStandard.Location = new System.Drawing.Point(11, 12);
            this.groupStandard.Name = "groupStandard";
            this.groupStandard.Size = new System.Drawing.Size(251, 81);
            this.groupStandard.TabIndex = 113;
            this.groupStandard.TabStop = false;
            this.groupStandard.Tag = "";
            this.groupStandard.Text = "Latency Analysis";
            // 
            // radioButtonMean2
            // 
            this.radioButtonMean2.AutoSize = true;
            this.radioButtonMean2.Location = new System.Drawing.Point(139, 50);
            this.radioButtonMean2.Name = "radioButtonMean2";
            this.radioButtonMean2.Size = new System.Drawing.Size(91, 17);
            this.radioButtonMean2.TabIndex = 48;
            this.radioButtonMean2.Text = "< Mean - 2SD";
            this.radioButtonMean2.UseVisualStyleBackColor = true;
            this.radioButtonMean2.CheckedChanged += new System.EventHandler(this.radioButtonMean2_CheckedChanged);
            // 
            // radioButtonMean1
            // 
            this.radioButtonMean1.AutoSize = true;
            this.radioButtonMean1.Checked = true;
            this.radioButtonMean1.Location = new System.Drawing.Point(139, 28);
            this.radioButtonMean1.Name = "radioButtonMean1";
            this.radioButtonMean1.Size = new System.Drawing.Size(94, 17);
            this.radioButtonMean1.TabIndex = 47;
            this.radioButtonMean1.TabStop = true;
            this.radioButtonMean1.Text = "> Mean + 2SD";
            this.radioButtonMean1.UseVisualStyleBackColor = true;
            this.radioButtonMean1.CheckedChanged += new System.EventHandler(this.radioButtonMean1_CheckedChanged);
            // 
            // SpanNumericUpDown
            // 
            this.SpanNumericUpDown.Location = new System.Drawing.Point(14, 46);
            this.SpanNumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.SpanNumericUpDown.Name = "SpanNumericUpDown";
            this.SpanNumericUpDown.Size = new System.Drawing.Size(78, 20);
            this.SpanNumericUpDown.TabIndex = 46;
            this.SpanNumericUpDown.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.SpanNumericUpDown.ValueChanged += new System.EventHandler(this.UpdateInputs);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(13, 28);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(107, 13);
            this.label19.TabIndex = 44;
            this.label19.Text = "Spontaneous Activity";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(98, 48);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(22, 13);
            this.label20.TabIndex = 45;
            this.label20.Text = "Bin";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(209, 31);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(20, 13);
            this.label21.TabIndex = 117;
            this.label21.Text = "ms";
            // 
            // SpinalStimulationStartPointnumericUpDown
            // 
            this.SpinalStimulationStartPointnumericUpDown.Location = new System.Drawing.Point(125, 29);
            this.SpinalStimulationStartPointnumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.SpinalStimulationStartPointnumericUpDown.Name = "SpinalStimulationStartPointnumericUpDown";
            this.SpinalStimulationStartPointnumericUpDown.Size = new System.Drawing.Size(80, 20);
            this.SpinalStimulationStartPointnumericUpDown.TabIndex = 115;
            this.SpinalStimulationStartPointnumericUpDown.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.SpinalStimulationStartPointnumericUpDown.ValueChanged += new System.EventHandler(this.SpinalnumericUpDown_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 31);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(110, 13);
            this.label18.TabIndex = 116;
            this.label18.Text = "Stimulation Start Point";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.ForeColor = System.Drawing.Color.Black;
            this.textBox1.Location = new System.Drawing.Point(565, 506);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.ShortcutsEnabled = false;
            this.textBox1.Size = new System.Drawing.Size(420, 198);
            this.textBox1.TabIndex = 62;
            // 
            // PSTHtabControl
            // 
            this.PSTHtabControl.Controls.Add(this.StandardMode);
            this.PSTHtabControl.Controls.Add(this.MultiEventMode);
            this.PSTHtabControl.Controls.Add(this.SpinalMode);
            this.PSTHtabControl.Location = new System.Drawing.Point(12, 499);
            this.PSTHtabControl.Name = "PSTHtabControl";
            this.PSTHtabControl.SelectedIndex = 0;
            this.PSTHtabControl.Size = new System.Drawing.Size(404, 144);
            this.PSTHtabControl.TabIndex = 4;
            this.PSTHtabControl.SelectedIndexChanged += new System.EventHandler(this.PSTHtabControl_SelectedIndexChanged);
            // 
            // StandardMode
            // 
            this.StandardMode.BackColor = System.Drawing.SystemColors.Control;
            this.StandardMode.Controls.Add(this.TrialFromNumericUpDown);
            this.StandardMode.Controls.Add(this.BinFromNumericUpDown);
            this.StandardMode.Controls.Add(this.label16);
            this.StandardMode.Controls.Add(this.TrialToNumericUpDown);
            this.StandardMode.Controls.Add(this.label15);
            this.StandardMode.Controls.Add(this.groupStandard);
            this.StandardMode.Controls.Add(this.BinToNumericUpDown);
            this.StandardMode.Controls.Add(this.label7);
            this.StandardMode.Controls.Add(this.label6);
            this.StandardMode.Location = new System.Drawing.Point(4, 22);
            this.StandardMode.Name = "StandardMode";
            this.StandardMode.Padding = new System.Windows.Forms.Padding(3);
            this.StandardMode.Size = new System.Drawing.Size(396, 118);
            this.StandardMode.TabIndex = 0;
            this.StandardMode.Text = "Standard Mode";
            // 
            // MultiEventMode
            // 
            this.MultiEventMode.BackColor = System.Drawing.SystemColors.Control;
            this.MultiEventMode.Controls.Add(this.GroupStim);
            this.MultiEventMode.Location = new System.Drawing.Point(4, 22);
            this.MultiEventMode.Name = "MultiEventMode";
            this.MultiEventMode.Padding = new System.Windows.Forms.Padding(3);
            this.MultiEventMode.Size = new System.Drawing.Size(396, 118);
            this.MultiEventMode.TabIndex = 1;
            this.MultiEventMode.Text = "Multi Event Mode";
            // 
            // SpinalMode
            // 
            this.SpinalMode.BackColor = System.Drawing.SystemColors.Control;
            this.SpinalMode.Controls.Add(this.label21);
            this.SpinalMode.Controls.Add(this.SpinalStimulationStartPointnumericUpDown);
            this.SpinalMode.Controls.Add(this.label18);
            this.SpinalMode.Location = new System.Drawing.Point(4, 22);
            this.SpinalMode.Name = "SpinalMode";
            this.SpinalMode.Size = new System.Drawing.Size(396, 118);
            this.SpinalMode.TabIndex = 2;
            this.SpinalMode.Text = "Spinal Mode";
            // 
            // BinSizeUpDown
            // 
            this.BinSizeUpDown.Location = new System.Drawing.Point(468, 538);
            this.BinSizeUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.BinSizeUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BinSizeUpDown.Name = "BinSizeUpDown";
            this.BinSizeUpDown.Size = new System.Drawing.Size(65, 20);
            this.BinSizeUpDown.TabIndex = 119;
            this.BinSizeUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BinSizeUpDown.ValueChanged += new System.EventHandler(this.UpdateInputs);
            // 
            // PSTH
            // 
            this.PSTH.BackColor = System.Drawing.SystemColors.Control;
            this.PSTH.Controls.Add(this.hScrollBar1);
            this.PSTH.Controls.Add(this.PSTHpictureBox);
            this.PSTH.Location = new System.Drawing.Point(4, 22);
            this.PSTH.Name = "PSTH";
            this.PSTH.Padding = new System.Windows.Forms.Padding(3);
            this.PSTH.Size = new System.Drawing.Size(969, 440);
            this.PSTH.TabIndex = 1;
            this.PSTH.Text = "PSTH Analysis";
            // 
            // PSTHpictureBox
            // 
            this.PSTHpictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PSTHpictureBox.ContextMenuStrip = this.RightClickmnu;
            this.PSTHpictureBox.Location = new System.Drawing.Point(3, 5);
            this.PSTHpictureBox.Name = "PSTHpictureBox";
            this.PSTHpictureBox.Size = new System.Drawing.Size(960, 405);
            this.PSTHpictureBox.TabIndex = 0;
            this.PSTHpictureBox.TabStop = false;
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Location = new System.Drawing.Point(3, 417);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(961, 20);
            this.hScrollBar1.TabIndex = 2;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            this.hScrollBar1.MouseCaptureChanged += new System.EventHandler(this.hScrollBar1_MouseCaptureChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.PSTH);
            this.tabControl1.Controls.Add(this.ISI);
            this.ISI.Controls.Add(this.ISIpictureBox);
            this.ISIpictureBox.SetBounds(3, 5, 960, 405);
            this.tabControl1.Location = new System.Drawing.Point(12, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(977, 466);
            this.tabControl1.TabIndex = 115;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // OpenPSTH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 707);
            this.Controls.Add(this.BinSizeUpDown);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.SpikeChannelCombo);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.textBox_scale);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.PSTHtabControl);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "OpenPSTH";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BrimeLix SingleUnit Analysis";
            this.Load += new System.EventHandler(this.OpenPSTH_Load);
            this.RightClickmnu.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinFromNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinToNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Time0NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Time1NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Time2NumericUpDown)).EndInit();
            this.GroupStim.ResumeLayout(false);
            this.GroupStim.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrialFromNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrialToNumericUpDown)).EndInit();
            this.groupStandard.ResumeLayout(false);
            this.groupStandard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpanNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpinalStimulationStartPointnumericUpDown)).EndInit();
            this.PSTHtabControl.ResumeLayout(false);
            this.StandardMode.ResumeLayout(false);
            this.StandardMode.PerformLayout();
            this.MultiEventMode.ResumeLayout(false);
            this.SpinalMode.ResumeLayout(false);
            this.SpinalMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinSizeUpDown)).EndInit();
            this.PSTH.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PSTHpictureBox)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
