/*
 * Shows either drawn text or a read-only grid of values laid out by channel, frequency band and
 * event, depending on PanelMode. The constructor reads the JSON settings, registers the editable
 * settings and then calls Clear, which builds the view for the current mode. In the grid modes, a
 * small icon in the grid's corner starts a report: a PDF template is copied next to the simulation
 * file, values are drawn onto its pages and the result is opened. The "Table" report evaluates
 * text expressions through QExpression, whose Qvalue function reads cells back out of the same
 * grid. So the row layout built in Clear and the row arithmetic in GetValue must stay in step.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Data;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf;
using System.Threading;
using System.Linq;



namespace calbeRel
{
    /// <summary>
    /// A panel with one text mode and four grid modes. Each grid mode has its own event list,
    /// channel list and band list, and its own PDF template.
    /// </summary>
    public class Panel_Text : SBPanel
    {
        /// <summary>
        /// PrintPDF reuses slot 0 for every report line, replacing the previous expression each
        /// time.
        /// </summary>
        public QExpression[] Qexpression1 = new QExpression[100]; // index is inside of Text panel
        /// <summary>
        /// Off Windows PDFsharp has no system fonts: every face is drawn with DejaVu Sans (bold and
        /// italic simulated).
        /// </summary>
        class PdfFontResolver : PdfSharp.Fonts.IFontResolver
        {
            /// <summary>
            /// Maps every requested family to the single "DejaVuSans" face and passes the bold and
            /// italic flags through unchanged.
            /// </summary>
            public PdfSharp.Fonts.FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            { return new PdfSharp.Fonts.FontResolverInfo("DejaVuSans", bold, italic); }
            /// <summary>
            /// Ignores faceName and reads the same TrueType file from disk on every call. If that
            /// file is missing, File.ReadAllBytes throws and the PDF text cannot be drawn.
            /// </summary>
            public byte[] GetFont(string faceName)
            { return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"); }
        }
        /// <summary>
        /// Runs once, before the first Panel_Text is created. It installs the resolver only on
        /// Unix, and only if no resolver has been set yet, so it never replaces one set elsewhere.
        /// </summary>
        static Panel_Text()
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix && PdfSharp.Fonts.GlobalFontSettings.FontResolver == null)
                PdfSharp.Fonts.GlobalFontSettings.FontResolver = new PdfFontResolver();
        }
        /// <summary>
        /// The order matters here. "Text" is set as the default before Init so that a "PanelMode"
        /// entry in the JSON can replace it, and the grid is created before AddVariable and Clear
        /// because the grid modes of Clear use it at once. The JSON must contain a "Type" entry,
        /// otherwise ToString is called on null.
        /// </summary>
        public Panel_Text(Form form, Form form2, JObject JData)
        {
            PanelMode = "Text";
            form1 = form;
            PanelData = JData;
            ObjectType = PanelData.GetValue("Type").ToString();
            Init(PanelData);
            ThreadStatus = false;
            dataGridView1 = new DataGridView();
            AddVariable();
            Clear();
            Refresh();
        }
        public override void Init(JObject JData)
        {
            // Reads the mode first, then leaves all remaining settings to Init0.
            DecodeComand(JData, "PanelMode", ref PanelMode);
            // Initialize variables
            Init0(JData);
        }
        /// <summary>
        /// Rebuilds the view for the current mode. A mode string that matches none of the five
        /// branches leaves the panel untouched.
        /// </summary>
        public override void Clear()
        {
            if (PanelMode == "Text")
            {
                // DrawResult paints the result grid first. Outside playback the block below wipes
                // it again and shows the Content text instead, so the result grid stays visible
                // only while BioFeedback.RunningPlay is true.
                DrawResult();
                 if (!BioFeedback.RunningPlay)
                {
                    ColorRGB = Color.Black;
                    Graph.Clear(Color.White);
                    AddText(0, 0, this.Width, this.Height, Content); 
                }
            }
            else if (PanelMode == "Table")
            {
                // "Table" mode: one column per QEvent entry and one block of rows per QChannel
                // entry. PrintPDF and QExpression.GetValue read from this layout.
                dataGridView1.Visible = true;
                dataGridView1.Columns.Clear();
                dataGridView1.ReadOnly = true;
                dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(Object_MouseDown);
                dataGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(Object_MouseMove);
                dataGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(Object_MouseUp);
                dataGridView1.MouseLeave += new System.EventHandler(Object_MouseLeave);

                // The panel width is forced to 730 so that the 60-pixel band column and the
                // 100-pixel event columns fit. The grid then takes the panel's full size.
                this.Width = 730;
                dataGridView1.Size = new System.Drawing.Size(this.Width, this.Height);
                PicBox.Controls.Add(dataGridView1);
                // An 18x18 icon at the grid's top-left corner. Pressing it calls
                // ButtonPicBox_MouseDown, which writes the PDF report for the current mode.
                System.Windows.Forms.PictureBox picturebox_Q = new PictureBox();
                picturebox_Q.Size = new System.Drawing.Size(18, 18);
                picturebox_Q.Location = new System.Drawing.Point(5, 5);
                picturebox_Q.MouseDown += new System.Windows.Forms.MouseEventHandler(ButtonPicBox_MouseDown);
                Bitmap bpm = new Bitmap(18, 18);
                Graphics g = Graphics.FromImage(bpm);
                g.DrawImage(Properties.Resources.ClinicalQ, 0, 0, 18, 18);
                picturebox_Q.Image = bpm;
                dataGridView1.Controls.Add(picturebox_Q);

                // Column 0 holds the band label, so event k of QEvent lands in column k + 1.
                // GetValue relies on this offset.
                dataGridView1.ColumnCount = QEvent.Length + 1;
                string[] BandArray = "3-7,8-12,13-15,16-25".Split(',');

                dataGridView1.Columns[0].Name = "Band";
                dataGridView1.Columns[0].Width = 60;
                dataGridView1.Columns[0].HeaderCell.Value = "";
                dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

                for (int n = 1; n <= QEvent.Length; n++)
                {
                    dataGridView1.Columns[n].Name = QEvent[n - 1];
                    dataGridView1.Columns[n].Width = 100;
                    dataGridView1.Columns[n].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // count is the absolute row index across all channel blocks. Rows are added one at
                // a time, so count always names the row that was just added.
                int count = 0;
                for (int i = 0; i < QChannel.Length; i++)
                {
                    // A channel named "Fz" gets nine bands and every other channel gets four. For
                    // example, QChannel = {Cz, Fz, O1} gives rows 0–3 for Cz, rows 4–12 for Fz and
                    // rows 13–16 for O1, 17 rows in all.
                    if (QChannel[i] == "Fz")
                    {
                        BandArray = "1-3,3-7,8-9,11-12,8-12,13-15,16-25,20-32,28-40".Split(',');
                    }
                    else
                    {
                        BandArray = "3-7,8-12,13-15,16-25".Split(',');
                    }
                    for (int j = 0; j < BandArray.Length; j++)
                    {
                        dataGridView1.Rows.Add();
                        DataGridViewRow dataGridViewRow = dataGridView1.Rows[count];

                        // Shades every row of even-indexed channels, so neighbouring channel
                        // blocks alternate in colour.
                        if (i % 2 == 0)
                        {
                            dataGridViewRow.DefaultCellStyle.BackColor = Color.LightBlue;
                            dataGridView1.EnableHeadersVisualStyles = false;
                            dataGridView1.Rows[count].HeaderCell.Style.BackColor =Color.Azure;
                        }
                        // The channel name appears only in the row header of the first band of its
                        // block.
                        if (j == 0)
                        {
                            dataGridView1.Rows[count].HeaderCell.Value = QChannel[i];
                        }
                        dataGridViewRow.Cells["Band"].Value = BandArray[j];
                        for (int n = 1; n <= QEvent.Length; n++)
                        {
                            dataGridViewRow.Cells[n].Value = "0";
                        }
                        count++;
                    }
                }
                dataGridView1.RowHeadersWidth = 50;
            }

            else if (PanelMode == "Table_AT")
            {
                dataGridView1.Visible = true;
                dataGridView1.Columns.Clear();
                dataGridView1.ReadOnly = true;
                dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(Object_MouseDown);
                dataGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(Object_MouseMove);
                dataGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(Object_MouseUp);
                dataGridView1.MouseLeave += new System.EventHandler(Object_MouseLeave);

                this.Width = 730;
                dataGridView1.Size = new System.Drawing.Size(this.Width, this.Height);
                PicBox.Controls.Add(dataGridView1);
                System.Windows.Forms.PictureBox picturebox_Q = new PictureBox();
                picturebox_Q.Size = new System.Drawing.Size(18, 18);
                picturebox_Q.Location = new System.Drawing.Point(5, 5);
                picturebox_Q.MouseDown += new System.Windows.Forms.MouseEventHandler(ButtonPicBox_MouseDown);
                Bitmap bpm = new Bitmap(18, 18);
                Graphics g = Graphics.FromImage(bpm);
                g.DrawImage(Properties.Resources.ClinicalQ, 0, 0, 18, 18);
                picturebox_Q.Image = bpm;
                dataGridView1.Controls.Add(picturebox_Q);

                // "Table_AT" mode builds the same kind of grid from the AT_ lists, with three
                // bands for every channel. PrintPDF_AT reads rows 0–2 and event columns 1–4, which
                // are the first channel's three bands.
                dataGridView1.ColumnCount = AT_Event.Length + 1;
                // No channel gets extra bands in this mode, so every channel block is exactly
                // three rows.
                string[] BandArray = "4-8,13-21,22-35".Split(',');

                dataGridView1.Columns[0].Name = "Band";
                dataGridView1.Columns[0].Width = 60;
                dataGridView1.Columns[0].HeaderCell.Value = "";
                dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

                for (int n = 1; n <= AT_Event.Length; n++)
                {
                    dataGridView1.Columns[n].Name = AT_Event[n - 1];
                    dataGridView1.Columns[n].Width = 100;
                    dataGridView1.Columns[n].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                int count = 0;
                for (int i = 0; i < AT_Channel.Length; i++)
                {
                    for (int j = 0; j < BandArray.Length; j++)
                    {
                        dataGridView1.Rows.Add();
                        DataGridViewRow dataGridViewRow = dataGridView1.Rows[count];

                        if (i % 2 == 0)
                        {
                            dataGridViewRow.DefaultCellStyle.BackColor = Color.LightBlue;
                            dataGridView1.EnableHeadersVisualStyles = false;
                            dataGridView1.Rows[count].HeaderCell.Style.BackColor = Color.Azure;
                        }
                        if (j == 0)
                        {
                            dataGridView1.Rows[count].HeaderCell.Value = AT_Channel[i];
                        }
                        dataGridViewRow.Cells["Band"].Value = BandArray[j];
                        for (int n = 1; n <= AT_Event.Length; n++)
                        {
                            dataGridViewRow.Cells[n].Value = "0";
                        }
                        count++;
                    }
                }
                dataGridView1.RowHeadersWidth = 50;
            }
            else if (PanelMode == "Table_Eva")
            {
                dataGridView1.Visible = true;
                dataGridView1.Columns.Clear();
                dataGridView1.ReadOnly = true;
                dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(Object_MouseDown);
                dataGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(Object_MouseMove);
                dataGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(Object_MouseUp);
                dataGridView1.MouseLeave += new System.EventHandler(Object_MouseLeave);

                this.Width = 730;
                dataGridView1.Size = new System.Drawing.Size(this.Width, this.Height);
                PicBox.Controls.Add(dataGridView1);
                System.Windows.Forms.PictureBox picturebox_Q = new PictureBox();
                picturebox_Q.Size = new System.Drawing.Size(18, 18);
                picturebox_Q.Location = new System.Drawing.Point(5, 5);
                picturebox_Q.MouseDown += new System.Windows.Forms.MouseEventHandler(ButtonPicBox_MouseDown);
                Bitmap bpm = new Bitmap(18, 18);
                Graphics g = Graphics.FromImage(bpm);
                g.DrawImage(Properties.Resources.ClinicalQ, 0, 0, 18, 18);
                picturebox_Q.Image = bpm;
                dataGridView1.Controls.Add(picturebox_Q);

                // "Table_Eva" mode uses three bands per channel. PrintPDF_Eva reads rows 0–11 of
                // column 1, which are the first four channel blocks for the first event.
                dataGridView1.ColumnCount = Eva_Event.Length + 1;
                string[] BandArray = "4-8,8-12,13-21".Split(',');

                dataGridView1.Columns[0].Name = "Band";
                dataGridView1.Columns[0].Width = 60;
                dataGridView1.Columns[0].HeaderCell.Value = "";
                dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

                for (int n = 1; n <= Eva_Event.Length; n++)
                {
                    dataGridView1.Columns[n].Name = Eva_Event[n - 1];
                    dataGridView1.Columns[n].Width = 100;
                    dataGridView1.Columns[n].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                int count = 0;
                for (int i = 0; i < Eva_Channel.Length; i++)
                {
                    for (int j = 0; j < BandArray.Length; j++)
                    {
                        dataGridView1.Rows.Add();
                        DataGridViewRow dataGridViewRow = dataGridView1.Rows[count];

                        if (i % 2 == 0)
                        {
                            dataGridViewRow.DefaultCellStyle.BackColor = Color.LightBlue;
                            dataGridView1.EnableHeadersVisualStyles = false;
                            dataGridView1.Rows[count].HeaderCell.Style.BackColor = Color.Azure;
                        }
                        if (j == 0)
                        {
                            dataGridView1.Rows[count].HeaderCell.Value = Eva_Channel[i];
                        }
                        dataGridViewRow.Cells["Band"].Value = BandArray[j];
                        for (int n = 1; n <= Eva_Event.Length; n++)
                        {
                            dataGridViewRow.Cells[n].Value = "0";
                        }
                        count++;
                    }
                }
                dataGridView1.RowHeadersWidth = 50;
            }
            else if (PanelMode == "Table_AlphaPick")
            {
                dataGridView1.Visible = true;
                dataGridView1.Columns.Clear();
                dataGridView1.ReadOnly = true;
                dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(Object_MouseDown);
                dataGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(Object_MouseMove);
                dataGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(Object_MouseUp);
                dataGridView1.MouseLeave += new System.EventHandler(Object_MouseLeave);

                this.Width = 730;
                dataGridView1.Size = new System.Drawing.Size(this.Width, this.Height);
                PicBox.Controls.Add(dataGridView1);
                System.Windows.Forms.PictureBox picturebox_Q = new PictureBox();
                picturebox_Q.Size = new System.Drawing.Size(18, 18);
                picturebox_Q.Location = new System.Drawing.Point(5, 5);
                picturebox_Q.MouseDown += new System.Windows.Forms.MouseEventHandler(ButtonPicBox_MouseDown);
                Bitmap bpm = new Bitmap(18, 18);
                Graphics g = Graphics.FromImage(bpm);
                g.DrawImage(Properties.Resources.ClinicalQ, 0, 0, 18, 18);
                picturebox_Q.Image = bpm;
                dataGridView1.Controls.Add(picturebox_Q);

                // "Table_AlphaPick" mode uses 17 band rows per channel. The report handler has no
                // branch for this mode, so the corner icon does nothing here.
                dataGridView1.ColumnCount = AlphaPick_Event.Length + 1;
                string[] BandArray = "6-7,6-6.5,6.6-7,7-7.5,7.5-8,8-8.5,8.5-9,9-9.5,9.5-10,10-10.5,10.5-11,11-11.5,11.5-12,12-12.5,12.5-13,13-13.5,13.5-14".Split(',');

                dataGridView1.Columns[0].Name = "Band";
                dataGridView1.Columns[0].Width = 60;
                dataGridView1.Columns[0].HeaderCell.Value = "";
                dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

                for (int n = 1; n <= AlphaPick_Event.Length; n++)
                {
                    dataGridView1.Columns[n].Name = AlphaPick_Event[n - 1];
                    dataGridView1.Columns[n].Width = 100;
                    dataGridView1.Columns[n].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                int count = 0;
                for (int i = 0; i < AlphaPick_Channel.Length; i++)
                {
                    for (int j = 0; j < BandArray.Length; j++)
                    {
                        dataGridView1.Rows.Add();
                        DataGridViewRow dataGridViewRow = dataGridView1.Rows[count];

                        if (i % 2 == 0)
                        {
                            dataGridViewRow.DefaultCellStyle.BackColor = Color.LightBlue;
                            dataGridView1.EnableHeadersVisualStyles = false;
                            dataGridView1.Rows[count].HeaderCell.Style.BackColor = Color.Azure;
                        }
                        if (j == 0)
                        {
                            dataGridView1.Rows[count].HeaderCell.Value = AlphaPick_Channel[i];
                        }
                        dataGridViewRow.Cells["Band"].Value = BandArray[j];
                        for (int n = 1; n <= AlphaPick_Event.Length; n++)
                        {
                            dataGridViewRow.Cells[n].Value = "0";
                        }
                        count++;
                    }
                }
                dataGridView1.RowHeadersWidth = 50;
            }
        }
        /// <summary>
        /// Registers Content and a PanelMode choice among the five mode names that Clear
        /// understands, then lets AddVariable0 add the shared settings.
        /// </summary>
        public override void AddVariable()
        {
            SettingTable1.SetGroup("");
            SettingTable1.AddVariable("Name=Content;Text=" + Content + ";Default=Custom;");
            SettingTable1.AddVariable("PanelMode", "", PanelMode, "Text,Table,Table_AT,Table_Eva,Table_AlphaPick", false, false);
            AddVariable0();
        }

        /// <summary>
        /// Acts only when SettingTable1.ChangeSetting is 1. It then walks every allocated variable
        /// and applies those flagged as changed. Names are compared in upper case, so the match
        /// ignores case. SettingTableProcess0 runs on every call, whether or not anything changed
        /// here.
        /// </summary>
        public override void SettingTableProcess()
        {
            int i;
            string VariableName="";

            if (SettingTable1.ChangeSetting == 1)
            {
                for (i = 0; i < SettingTable1.MemoryAllocationNumber; i++)
                {
                    if (SettingTable1.VariablePoint[i].Changed == true)
                    {
                        VariableName = SettingTable1.VariablePoint[i].Name.ToUpper();
                        if(VariableName == "FONT")
                        {
                            TextFont = SettingTable1.VariablePoint[i].ValueString;
                            // The font size comes from the numeric Value and is stored as a
                            // string; the face name comes from ValueString.
                            TextFontSize = Convert.ToString(SettingTable1.VariablePoint[i].Value);
                            IsRefreshNeeded = true;
                        }
                        if (VariableName == "PANELMODE")
                        {
                            PanelMode = SettingTable1.VariablePoint[i].ValueString;
                            // Changing the mode repaints the background at once, and that also
                            // hides the grid. The next refresh then rebuilds the view for the new
                            // mode.
                            BackgroundColoring();
                            IsRefreshNeeded = true;
                        }
                        if (VariableName == "ALIGNMENT")
                        {
                            TextAlignment = SettingTable1.VariablePoint[i].ValueString;
                            IsRefreshNeeded = true;
                        }
                        if (VariableName == "CONTENT")
                        {
                            Content = SettingTable1.VariablePoint[i].ValueString;
                            IsRefreshNeeded = true;
                        }
                        if (VariableName == "COLOR")
                        {
                            ColorStr = SettingTable1.VariablePoint[i].ValueString;
                            ColorRGB = ColorStrToRGB(ColorStr);
                            IsRefreshNeeded = true;
                        }
                    }
                }
            }
        SettingTableProcess0();
        }
        /// <summary>
        /// Builds the background image column by column. Every pixel in column x takes the colour
        /// HorizontalLineStyle[x], which gives vertical stripes, so that array must hold at least
        /// Width entries. The grid is hidden here, so only the next Clear can show it again.
        /// </summary>
        public override void BackgroundColoring()
        {
            int x1, y1;
            Backgroudncoloring0();
            dataGridView1.Visible = false;
            Bitmap bitmap = new Bitmap(Width, Height);
            for (x1 = 0; x1 < Width; x1++)
            {
                for (y1 = 0; y1 < Height; y1++)
                {
                    bitmap.SetPixel(x1, y1, HorizontalLineStyle[x1]);
                }
            }
            // Saving leaves the stream positioned at its end. The reset to 0 lets Image.FromStream
            // read the bitmap from its start.
            Stream s = new MemoryStream();
            bitmap.Save(s, ImageFormat.Bmp);
            s.Position = 0;
            Anim[0] = Image.FromStream(s);
        }
        /// <summary>
        /// Draws one cell of text in Times New Roman 11, anchored top-left in the rectangle. NoClip
        /// lets long text run past the cell instead of being cut off.
        /// </summary>
        void AddText1(int x,int y, int Width, int Height, string Text, System.Drawing.Graphics Graph, Color color)
        {
            System.Drawing.Font font = new Font("Times New Roman", 11F, FontStyle.Regular);
            System.Drawing.StringFormat strFormat = new StringFormat(StringFormatFlags.NoClip);
            strFormat.LineAlignment = StringAlignment.Near;
            strFormat.Alignment = StringAlignment.Near;
            Rectangle rect = new Rectangle(new System.Drawing.Point(x, y), new System.Drawing.Size(Width, Height));
            Graph.DrawString(Text, font, new System.Drawing.SolidBrush(color), rect, strFormat);
           
        }
        /// <summary>
        /// Chooses the report by mode. The "Text" and "Table_AlphaPick" modes produce nothing. Any
        /// exception from the report code, such as a missing file or a malformed report line, is
        /// shown in full in a message box instead of ending the handler.
        /// </summary>
        private void ButtonPicBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (PanelMode == "Table") PrintPDF();
                else if (PanelMode == "Table_AT") PrintPDF_AT();
                else if (PanelMode == "Table_Eva") PrintPDF_Eva();
            }
            catch(Exception e1)
            {
                MessageBox.Show(Convert.ToString(e1));
            }
        }
        void DrawResult()
        {
            Graph.Clear(Color.White);
            int i, x, n, Count =0;
            string s;
            x = 0;
            for (n = 0; n < 20; n++)
                Graph.DrawLine(new Pen(Color.Black), 0, n * 20, Width, n * 20);
            for (n = 0; n < 10; n++)
                Graph.DrawLine(new Pen(Color.Black), n * 100, 0, n * 100, Height);

            for (i = 0; i < ResultNumber; i++)
            {
                if (ResultText[i] != null)
                {
                    s = ResultText[i];
                    // An entry containing "\r\n" moves itself to the start of the next row. For
                    // example, {"A", "B\r\n", "C"} draws A at (0,0), B at (0,20) and C at
                    // (100,20). An entry that is empty once the newline is removed only moves to
                    // the next row.
                    if (s.Contains("\r\n"))
                    {
                        Count++;
                        s = s.Replace("\r\n", "");
                        x = 0;
                    }
                    if (s != "")
                    {
                        AddText1(x * 100, Count * 20, 100, 20, s, Graph, Color.Black); x++;
                    }
                }
            }
        }
        /// <summary>
        /// Builds a new landscape A4 document from scratch, draws a header bar and a labelled
        /// result table, then saves the file to a fixed path and opens it. The table has 18 rows of
        /// 20 points each, starting 60 points down.
        /// </summary>
        void PrintPDF1()
        {
            int LineWidth = 20;
            int Height = 18;
            int X1 = LineWidth * 3;

            // There are 17 labels, one for each of table rows 2–18, because row 1 is the column
            // header.
            string[] Comments = { "EO Alpha", "EC Alpha", "% Change EO to EC Alpha > 30% ", "% differences EO Alpha from initial EO after EC", "Theta Amplitude EO"
                ,"Beta Amplitude EO", "EO Theta / Beta ","Theta Amplitude UT", "Beta Amplitude UT", "UT Theta / Beta"
                , "% Change T/B EO to T/B EO UT","% UT Beta Increase ", "Total Amplitude", "% Change in Theta with OMNI", "Theta / SMR EC", "Peack Alpha Frequency (EO)"
            ,"Peack Alpha Frequency (EC)"};
            
            string PdfName = @"C:\Users\jdoe\Desktop\firstpage.pdf";
            PdfDocument Doc = new PdfDocument();
            PdfPage page = Doc.AddPage();
            Doc.Info.Title = "ClinicalQ";
            // Swapping the A4 width and height turns the page to landscape.
            XSize size1 = PdfSharp.PageSizeConverter.ToSize(PdfSharp.PageSize.A4);
            page.Width = size1.Height;
            page.Height = size1.Width;

            page.TrimMargins.Top = 50;
            page.TrimMargins.Right = 50;
            page.TrimMargins.Bottom = 50;
            page.TrimMargins.Left = 50; 

            XGraphics xgrph = XGraphics.FromPdfPage(page);
            XFont TitleFont = new XFont("Verdana", 10, XFontStyleEx.Bold);
            XFont ResultFont = new XFont("Verdana", 10, XFontStyleEx.Regular);
            XPen xbrush = new XPen(XColors.DarkGray);
            XPen xbrush1 = new XPen(XColor.FromArgb(255, 214, 106));
            XPen xbrush2 = new XPen(XColor.FromArgb(253, 194, 0));
            XPen xbrush3 = new XPen(XColor.FromArgb(205, 239, 215));
            XPen xbrush4 = xbrush3;
            
            // Fills the header band by drawing 20 one-point lines, one for each point of its
            // height.
            for (int line = 0; line < LineWidth; line++)
            {
                xgrph.DrawLine(xbrush4, 0, line, 700, line);
            }
            xgrph.DrawRectangle(xbrush, 0, 0, 700, LineWidth);
            // The dividers at 250, 350, 450 and 550 split the header into the Name, Age, Gender,
            // Date and Dr fields labelled below.
            xgrph.DrawLine(xbrush, 250, 0, 250, LineWidth);
            xgrph.DrawLine(xbrush, 350, 0, 350, LineWidth);
            xgrph.DrawLine(xbrush, 450, 0, 450, LineWidth);
            xgrph.DrawLine(xbrush, 550, 0, 550, LineWidth);

            xgrph.DrawString("Name", TitleFont, XBrushes.Black, 10, LineWidth / 2, XStringFormats.CenterLeft);
            xgrph.DrawString("Age", TitleFont, XBrushes.Black, 260, LineWidth / 2, XStringFormats.CenterLeft);
            xgrph.DrawString("Gender", TitleFont, XBrushes.Black, 360, LineWidth / 2, XStringFormats.CenterLeft);
            xgrph.DrawString("Date", TitleFont, XBrushes.Black, 460, LineWidth / 2, XStringFormats.CenterLeft);
            xgrph.DrawString("Dr", TitleFont, XBrushes.Black, 560, LineWidth / 2, XStringFormats.CenterLeft);
            // Needs at least two grid rows and one event column, otherwise the row or cell index
            // throws.
            string psn = dataGridView1.Rows[1].Cells[1].Value .ToString();


            // Row 1 is shaded in the darker colour and the other odd rows in the lighter one. Each
            // row from 2 on prints label rows − 2, centred at x = 140.
            for (int rows = 1; rows <= Height; rows++)
            {
                xgrph.DrawLine(xbrush, 0,X1 +LineWidth*rows, 630, X1 + LineWidth * rows);
                if (rows % 2 != 0) 
                {
                    if(rows == 1) { xbrush4 = xbrush2; }
                    else { xbrush4 = xbrush1; }
                    for (int line = 0; line < LineWidth; line++)
                    {
                        xgrph.DrawLine(xbrush4, 0, X1 + LineWidth*(rows-1) + line, 630, X1 +LineWidth * (rows-1) + line);
                    }
                }
                if (rows != 1)
                {
                    xgrph.DrawString(Comments[rows - 2], ResultFont, XBrushes.Black, 140, X1 + ((rows - 1) * LineWidth) + 3, XStringFormats.TopCenter);
                }
            }

             // The outline and the lines at x = 280 and x = 330 form three columns: the label,
             // "Value" and "Clinical Implication".
             xgrph.DrawRectangle(xbrush, 0, X1, 630, Height* LineWidth);
             xgrph.DrawLine(xbrush, 280, X1, 280, X1 + Height * LineWidth);
             xgrph.DrawLine(xbrush, 330, X1, 330, X1 + Height * LineWidth);

             xgrph.DrawString("CZ", TitleFont, XBrushes.Black, 140, X1 + LineWidth/2, XStringFormats.Center);
             xgrph.DrawString("Value", TitleFont, XBrushes.Black, 305, X1 + LineWidth / 2, XStringFormats.Center);
             xgrph.DrawString("Clinical Implication", TitleFont, XBrushes.Black, 480, X1 + LineWidth / 2, XStringFormats.Center);
            Doc.Save(PdfName);
            System.Diagnostics.Process.Start(PdfName);
        }
        /// <summary>
        /// Fills the ClinicalQ template. Each report line is split on '~' into an expression, a key
        /// and a number. The key picks an x from Text_X and the number picks a y from Text_Y. The
        /// evaluated value is drawn there with two decimals.
        /// </summary>
        void PrintPDF()
        {

            int[] Text_Y = new int[] { 283, 327, 387, 441, 483, 518, 200, 297, 333, 379, 408,110,140,170,210,248,277,303,343,390,423,113,173,239,288 };
            int[] Text_X = new int[] {  312,335,358,695};
            int ni;
            int RowIndex = 0;

            // The output name is the simulation file name with "_ClinicalQ.pdf" added. Any earlier
            // copy is deleted first, because File.Copy without overwrite throws if the target
            // exists.
            String PdfName = Path.Combine(BioFeedback.SimulationFileName + @"_ClinicalQ.pdf");
            if (File.Exists(PdfName))
            {
                File.Delete(PdfName);
                Thread.Sleep(100);
            }
            if(File.Exists(BioFeedback.ProtocolPath + @"\ClinicalQ.pdf"))
            {
                File.Copy(BioFeedback.ProtocolPath + @"\ClinicalQ.pdf", PdfName);
                Thread.Sleep(100);
                // Opened for modification, so the values are drawn onto the template's existing
                // pages.
                PdfDocument Doc = PdfReader.Open(PdfName, PdfDocumentOpenMode.Modify);
                PdfPage page;
                XGraphics xgrph;
                XFont Font;
                XFont ResultFont = new XFont("Verdana", 7.5, XFontStyleEx.Regular);
                XFont ResultFont1 = new XFont("Verdana", 5, XFontStyleEx.Regular);
                string[] ReportFunction1 = new string[1];
                string[] ReportPara = new string[3]; 
                // Reads every line of the function file into ReportFunction1. If the file is
                // missing or empty, the array keeps its single null entry, nothing is drawn, and
                // the plain template is still saved and opened.
                string filename1 = eBridge.Basic.working_path + @"\ClinicalQfunctions.txt";
                int st1,st2;
                if (File.Exists(filename1))
                {
                    using (StreamReader sr = File.OpenText(filename1))
                    {
                        if (sr.BaseStream.Length > 0)
                        {
                            int k= 0;
                            while (!sr.EndOfStream)
                            {
                                Array.Resize(ref ReportFunction1, k + 1);
                                ReportFunction1[k] = sr.ReadLine();
                                k = k + 1;
                            }
                        }
                    }
                }
                st1 = 0;
                st2 = 0;
                for (int i1 = 0; i1 < Doc.Pages.Count; i1++)
                {
                    page = Doc.Pages[i1];
                    xgrph = XGraphics.FromPdfPage(page);
                    st1 = st2;
                    st2 = st2 + 1;
                    for (int st3 = st1; st3 <= st2; st3++)
                    {
                        if (st3 < ReportFunction1.Length && ReportFunction1[st3] != null)
                        {

                            if (!(ReportFunction1[st3].Contains("Channel")))
                            {
                                string UserChoice2;
                                UserChoice2 = ReportFunction1[st3];
                                ReportPara = UserChoice2.Split('~');
                                double val = 0;
                                // Turns the key into an index into Text_X. A key equal to
                                // QEvent[k] gives k, "F3" gives 0, "F4" gives 1 and "Result" gives
                                // 3. Any other key keeps the index from the previous line. The
                                // index must end up between 0 and 3.
                                for (int i2 = 0; i2 < SBPanel.QEvent.Length; i2++)
                                {
                                    if (ReportPara[1] == SBPanel.QEvent[i2]) { RowIndex = i2; }
                                    else if (ReportPara[1] == "F3") { RowIndex = 0; }
                                    else if (ReportPara[1] == "F4") { RowIndex = 1; }
                                    else if (ReportPara[1] == "Result") { RowIndex = 3; }
                                }
                                // The third field must be a whole number from 0 to 24, one of the
                                // Text_Y positions. A line with fewer than three '~' fields
                                // throws, and the click handler reports it.
                                ni = System.Convert.ToInt32(ReportPara[2]);

                                Qexpression1[0] = new QExpression(ReportPara[0]);
                                try
                                {
                                    // An expression that fails to evaluate or convert is drawn as
                                    // 0.00.
                                    val = System.Convert.ToDouble(Qexpression1[0].Evaluate());
                                }
                                catch
                                {
                                    val = 0;
                                }
                                // Values of 10 or more switch to the 5-point font so the wider
                                // number fits the template's space.
                                if (val >= 10) Font = ResultFont1; else Font = ResultFont;

                                xgrph.DrawString(val.ToString("0.00"), Font, XBrushes.Black, Text_X[RowIndex], Text_Y[ni], XStringFormats.Center);

                                st2 = st2 + 1;
                            }
                        }
                    }
                }
                // Saves over the copied file and opens it with the system's handler for PDF files.
                Doc.Save(PdfName);
                System.Diagnostics.Process.Start(PdfName);
            }
            else
            {
                MessageBox.Show("File does not exist");
            }
        }

        /// <summary>
        /// Fills the attention template on every page. Rows 0–2 of the grid, read for events 1–4,
        /// are drawn at Text_X[j] and Text_Y[event]. The fourth column holds the ratio of row 0 to
        /// row 1 for each event, and the average of those four ratios is drawn at the right of the
        /// page.
        /// </summary>
        void PrintPDF_AT()
        {
            int[] Text_Y = new int[] { 255, 280, 310,340 };
            int[] Text_X = new int[] { 275, 335,405,455}; 
            String PdfName = Path.Combine(BioFeedback.SimulationFileName + @"_Attention_Index_Calculation.pdf");
            double Sum;
            if (File.Exists(PdfName)) 
            { 
                File.Delete(PdfName);
                Thread.Sleep(100);
            }
            if (File.Exists(BioFeedback.ProtocolPath + @"\Attention_Index_Calculation.pdf"))
            {
                File.Copy(BioFeedback.ProtocolPath + @"\Attention_Index_Calculation.pdf", PdfName);
                Thread.Sleep(100);
                PdfDocument Doc = PdfReader.Open(PdfName, PdfDocumentOpenMode.Modify); ;
                
                for (int i = 0; i < Doc.Pages.Count; i++)
                {
                    PdfPage page = Doc.Pages[i];
                    XGraphics xgrph = XGraphics.FromPdfPage(page);

                    XFont Font;
                    XFont TitleFont = new XFont("Verdana", 10, XFontStyleEx.Bold);
                    XFont ResultFont1 = new XFont("Verdana", 7.5, XFontStyleEx.Regular);
                    Sum = 0;
                    for (int j = 0; j < 4; j++)
                    {
                        for (int i1 = 0; i1 < 4; i1++)
                        {
                            double val = 0;
                            if(j == 3)
                            {
                                // When row 1 holds 0, this double division gives infinity or NaN
                                // instead of throwing. A NaN average fails both comparisons below
                                // and is drawn in green.
                                val = System.Convert.ToDouble(dataGridView1.Rows[0].Cells[i1 + 1].Value) / System.Convert.ToDouble(dataGridView1.Rows[1].Cells[i1 + 1].Value);
                                Sum = Sum + val;
                            }
                            else val = System.Convert.ToDouble(dataGridView1.Rows[j].Cells[i1 + 1].Value);

                            Font = ResultFont1;
                            xgrph.DrawString(val.ToString("0.00"), Font, XBrushes.Black, Text_X[j], Text_Y[i1], XStringFormats.Center);
                        }
                    }
                    Font = TitleFont;
                    // The average ratio picks its colour: red above 2.50, yellow strictly between
                    // 2 and 2.50, and green otherwise, including exactly 2 and exactly 2.50. For
                    // example, ratios 2.4, 2.6, 2.8 and 3.0 average 2.70 and are drawn in red.
                    Sum = Sum / 4;
                    if (Sum > 2.50) xgrph.DrawString(Sum.ToString("0.00"), Font, XBrushes.Red, 540, 330, XStringFormats.Center);
                    else if (Sum > 2 && Sum < 2.50) xgrph.DrawString(Sum.ToString("0.00"), Font, XBrushes.Yellow, 540, 330, XStringFormats.Center);
                    else xgrph.DrawString(Sum.ToString("0.00"), Font, XBrushes.Green, 540, 330, XStringFormats.Center);
                }
                Doc.Save(PdfName);
                System.Diagnostics.Process.Start(PdfName);
            }
            else
            {
                MessageBox.Show("File does not exist");
            }
        }
        /// <summary>
        /// Fills the four-channel evaluation template on every page from column 1 of grid rows
        /// 0–11. Rows 0–5 go down the column at x = 365, and rows 6–11 go down the column at x =
        /// 500 at the same six heights.
        /// </summary>
        void PrintPDF_Eva()
        {
            int[] Text_X = new int[] { 365, 500};
            int[] Text_Y = new int[] { 225, 255,285,415,445,475};
            String PdfName = Path.Combine(BioFeedback.SimulationFileName + @"_Evaluation-4chl.pdf");
            if (File.Exists(PdfName))
            {
                File.Delete(PdfName);
                Thread.Sleep(100);
            }
            if (File.Exists(BioFeedback.ProtocolPath + @"\Evaluation-4chl.pdf"))
            {
                File.Copy(BioFeedback.ProtocolPath + @"\Evaluation-4chl.pdf", PdfName);
                Thread.Sleep(100);
                PdfDocument Doc = PdfReader.Open(PdfName, PdfDocumentOpenMode.Modify); ;

                for (int i1 = 0; i1 < Doc.Pages.Count; i1++)
                {
                    PdfPage page = Doc.Pages[i1];
                    XGraphics xgrph = XGraphics.FromPdfPage(page);

                    XFont Font;
                    XFont ResultFont1 = new XFont("Verdana", 7.5, XFontStyleEx.Regular);
                    int cn = 0;
                    for (int j = 0; j < 12; j++)
                    {
                        double val = 0;
                        // Needs at least 12 grid rows, which in "Table_Eva" mode means at least
                        // four channels.
                        val = System.Convert.ToDouble(dataGridView1.Rows[j].Cells[1].Value);
                        Font = ResultFont1;
                        if (j < 6) xgrph.DrawString(val.ToString("0.00"), Font, XBrushes.Black, Text_X[0], Text_Y[j], XStringFormats.Center);
                        else
                        {
                            xgrph.DrawString(val.ToString("0.00"), Font, XBrushes.Black, Text_X[1], Text_Y[cn], XStringFormats.Center);
                            cn = cn + 1;
                        }
                    }
                }
                Doc.Save(PdfName);
                System.Diagnostics.Process.Start(PdfName);
            }
            else
            {
                MessageBox.Show("File does not exist");
            }
        }
        // this class defined to calculate functions of report 
        public class QExpression : Evaluant.Calculator.Expression
        {
            /// <summary>
            /// Hooks only the "Qvalue" function. Calls with any other name are left to the base
            /// evaluator.
            /// </summary>
            public QExpression(string expression) : base(expression)
            {
                EvaluateFunction +=
                    (string name, Evaluant.Calculator.FunctionArgs args) =>
                    {
                        if (name == "Qvalue")
                        {
                            // Qvalue(band, channel, event) with exactly three arguments looks up a
                            // grid cell. Any other argument count yields 0. If the lookup throws,
                            // the error is swallowed and args.Result is left unset.
                            if (args.Parameters.Length == 3)
                            {
                                try {
                                    args.Result = GetValue(System.Convert.ToString(args.Parameters[0]),
                                    System.Convert.ToString(args.Parameters[1]), System.Convert.ToString(args.Parameters[2]));
                                }
                                catch { }
                            }
                            else args.Result = 0;
                        }
                    };

            }
            /// <summary>
            /// Finds a cell using the "Table" grid layout from Clear: the column comes from the
            /// event and the row from the channel block plus the band's position. An unknown event
            /// leaves column 0, the band label column. An unknown channel leaves row 0. An unknown
            /// band leaves the first row of its channel's block.
            /// </summary>
            public double GetValue(string Band, string ChName, string Event)
            {
                int RowIndex = 0, ColIndex = 0;
                // This default band list is replaced whenever a channel matches, so it only
                // matters when none does.
                string[] BandArray = "3-7,8-12,13-15,16-25".Split(',');
                double val = 0;
                for (int i = 0; i < SBPanel.QEvent.Length; i++)
                {
                    // Adds 1 because column 0 holds the band label.
                    if (Event == SBPanel.QEvent[i]) { ColIndex = i + 1; }
                }

                for (int i = 0; i < SBPanel.QChannel.Length; i++)
                {
                    if (ChName == SBPanel.QChannel[i])
                    {
                        // The row is the channel index times 4, plus 5 for each earlier Fz
                        // channel, plus the band's position. For example, channel index 2 with
                        // band "13-15" and no earlier Fz gives row 8 + 2 = 10.
                        RowIndex = i * 4 + SBPanel.QChannel.Take(i).Count(c => c == "Fz") * 5;
                        // The band list must match the one Clear used for this channel, nine bands
                        // for "Fz" and four for the rest, or the offset would land on the wrong
                        // row.
                        if (ChName == "Fz")
                        {
                            BandArray = "1-3,3-7,8-9,11-12,8-12,13-15,16-25,20-32,28-40".Split(',');
                        }
                        else
                        {
                            BandArray = "3-7,8-12,13-15,16-25".Split(',');
                        }
                        for (int j = 0; j < BandArray.Length; j++)
                        {
                            if (Band == BandArray[j]) { RowIndex = RowIndex + j; }
                        }
                    }
                }

                val = System.Convert.ToDouble(dataGridView1.Rows[RowIndex].Cells[ColIndex].Value);
                return val;
            }
        }
    }
}
