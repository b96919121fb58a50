/*
 * Shows a tool palette: a vertical list of toolbar labels drawn on a bitmap, one 20-pixel row
 * each, with the selected row filled blue. The constructor sizes the panel, places it inside the
 * main form's picture box, hooks up the mouse handlers and draws it once. A left click in edit
 * mode selects the row under the cursor, redraws it, and makes this panel the selected panel.
 * Drawing happens only in edit mode while nothing is playing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace calbeRel
{
    public class Panel_Tool : SBPanel
    {
        public Panel_Tool(Form form, Form form2, string CopyStr)
        {
            // Only the first comma-separated field is read, as the upper-cased object type.
            string[] Words = CopyStr.Split(',');
            form1 = form;

            ObjectType = Words[0].ToUpper();
            ThreadStatus = false;

            Width = 60;
            // There is one 20-pixel row per item plus a 5-pixel margin, so 4 items give a height
            // of 85.
            Height = 20 * ToolBarItems.Length + 5;
            Xposition = 5;
            Yposition = 70;

            PageNumber = -1;

            BMP = new Bitmap(Width, Height);
            Graph = Graphics.FromImage(BMP);

            PicBox = new PictureBox();
            PicBox.BackColor = Color.Black;
            PicBox.Location = new Point(Xposition, Yposition);
            PicBox.Size = new Size(Width, Height);
            Program.valdeLioForm1.PicBox.Controls.Add(PicBox);
            PicBox.MouseDown += new MouseEventHandler(Object_MouseDown);
            PicBox.MouseMove += new MouseEventHandler(Object_MouseMove);

            BackgroundColoring();

            if (BioFeedback.EditMode) PicBox.Visible = true;
            else PicBox.Visible = false;

            Clear();
            Refresh();
        }

        /// <summary>
        /// Nothing is written, so PanelData is left as it was.
        /// </summary>
        public override void SaveSetting(ref Newtonsoft.Json.Linq.JObject PanelData, int index)
        {
        }

        public override void Clear()
        {
            if (!BioFeedback.RunningPlay)
            {
                if (BioFeedback.EditMode)
                {
                    Clear0();
                    for (int k = 0; k < ToolBarItems.Length; k++)
                    {
                        // The highlight is painted before the label so the text stays on top of
                        // the blue.
                        if (SelectedTool == k) Graph.FillRectangle(Brushes.Blue, 0, k * 20, Width, 20);
                        Graph.DrawString(ToolBarItems[k], new Font("Microsoft Sans Serif", 10), new SolidBrush(Color.White), (float)2, (float)(k * 20 + 2));
                    }
                }

            }
        }

        public override void Object_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (BioFeedback.EditMode)
                {
                    X1 = e.X;
                    Y1 = e.Y;
                    BioFeedback.AllowChange = true;
                    // Integer division maps the click to a row, so y=45 gives row 2. A click in
                    // the bottom margin gives ToolBarItems.Length, which matches no row, so no row
                    // is highlighted.
                    SelectedTool = e.Y / 20;

                    Clear();
                    Refresh();
                    BioFeedback.SelectedPanel = this;
                }
            }
        }
    }
}
