/*
 * Shows a movable panel on a Windows Forms form: a PictureBox whose bitmap has a gray 20-pixel
 * title strip above a white body, with a blue gradient image kept aside as a background. The
 * constructor builds the gradient and the drawing surface first, then paints the bitmap and shows
 * it. A left press in the title strip starts a drag. Mouse moves then shift the box by the
 * cursor's offset from the grab point, and releasing the button or leaving the box ends the drag.
 * A nested class draws colored, aligned text on its own bitmap.
 */
using System;
using System.Drawing;
using System.Threading;
using System.ServiceProcess;
using System.IO;
using System.IO.Ports;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Compression;
using System.Drawing.Imaging;
using System.Web;

namespace calbeRel
{
public class SBSetting
   {
     public static int SelectedTool = 0;
     /// <summary>
     /// Gradient colors, one for each row and one for each column, sized Height and Width and
     /// rebuilt whenever Backgroudncoloring0 runs.
     /// </summary>
     public Color[] VerticalLineStyle;
     public Color[] HorizontalLineStyle;
     private static Object LockKey = new Object();
     public double HPFCutoff = 1;
     public double VerticalScale = 1;
     public int[][] Inputs = new int[4][];

     //public variables

     public System.Windows.Forms.PictureBox PicBox;
     /// <summary>
     /// Graph draws into BMP, and Backgroudncoloring0 replaces both, so a Graphics held from before
     /// that call keeps drawing on the old bitmap.
     /// </summary>
     public Bitmap BMP;
     public Graphics Graph;
     public Form form1;
     /// <summary>
     /// Slot 0 holds the gradient background made by BackgroundColoring, and Clear paints it back
     /// onto BMP.
     /// </summary>
     public Image[] Anim=new Image[4];

     /// <summary>
     /// These set the size of the box and of every bitmap and gradient array built from it, so they
     /// must be set before BackgroundColoring runs.
     /// </summary>
     public int Width = 500;
     public int Height = 300;
     public string ObjectType = "";
     public string Name="";
     public string Content="";
     /// <summary>
     /// Top-left corner of the box on the form, which Move keeps at zero or above.
     /// </summary>
     public int Xposition = 0;
     public int Yposition = 0;
     public bool IsRefreshNeeded = false;
     public int UniqID=0;
     /// <summary>
     /// Point inside the box where the left button went down, used as the reference for measuring
     /// drag movement.
     /// </summary>
     public int X1;
     public int Y1;
     public string CopyString = "";

     /// <summary>
     /// Holds 1 while a title-strip drag is active and 0 otherwise.
     /// </summary>
     private int StartMoving=0;
     
     private class SellectionBox
      {

        public Bitmap BMP;
        public Graphics Graph;
        private int Width;
        private int Height;
        public string TextFont="Times New Roman";
        public string TextFontSize="12";
        public string TextColor="255-255-255";
        public string TextAlignment = "LEFT";

        /// <summary>
        /// A new Bitmap starts fully transparent, so the top 20 rows stay clear above the white
        /// body.
        /// </summary>
        private SellectionBox(int width, int height)
            {
                Width = width;
                Height = height;
                BMP = new Bitmap(Width, Height);
                Graph = Graphics.FromImage(BMP);
                Graph.DrawRectangle(new System.Drawing.Pen(Color.White), 0, 20, Width, Height);
                Graph.FillRectangle(new SolidBrush(Color.White), 0, 20, Width, Height);
                
            }

        public void AddText(int x, int y, int Width, int Height, string Text)
            {
                Font f = new Font(TextFont, (float)Convert.ToDouble(TextFontSize));
                // format3 is copied from TCformat before TCformat's alignments are set, so it
                // inherits only the NoClip flag, and the text is drawn with format3.
                StringFormat TCformat = new StringFormat(StringFormatFlags.NoClip);
                 StringFormat format3 = new StringFormat(TCformat);
                Rectangle rect = new Rectangle(new Point(x, y), new Size(Width, Height));

                TCformat.LineAlignment = StringAlignment.Near;
                TCformat.Alignment = StringAlignment.Center;
                if (TextAlignment.ToUpper() == "RIGHT")
                    {
                        format3.LineAlignment = StringAlignment.Near;
                        format3.Alignment = StringAlignment.Far;
                    }
                // Any value other than RIGHT, LEFT or CENTER leaves format3 at its default
                // near/near alignment.
                if (TextAlignment.ToUpper() == "LEFT")
                    {
                        format3.LineAlignment = StringAlignment.Near;
                        format3.Alignment = StringAlignment.Near;
                    }
                if (TextAlignment.ToUpper() == "CENTER")
                    {
                        format3.LineAlignment = StringAlignment.Center;
                        format3.Alignment = StringAlignment.Center;
                    }

                // TextColor is read as red-green-blue separated by hyphens, and missing or
                // non-numeric parts become 0, so "255-128" gives (255,128,0); each part must be
                // 0–255 or Color.FromArgb throws.
                string[] Splitted = TextColor.Split(new char[] { '-' });
                int[] color = new int[3];
                for (int i = 0; i < Splitted.Length && i < 3; i++)
                    {
                        int k;
                        bool B;
                        B = Int32.TryParse(Splitted[i], out k);
                        if (B == true)
                                color[i] = k;
                        else
                                color[i] = 0;
                    }

                Graph.DrawString(Text, f, new SolidBrush(Color.FromArgb(color[0],color[1],color[2])), rect, format3);
            }
    }
    
     public SBSetting(Form form)
      {
          // The box joins the form's controls at once, with the default 500x300 size at (0,0).
          form1 = form;
          PicBox = new System.Windows.Forms.PictureBox();
          form1.Controls.Add(PicBox);
          PicBox.BackColor = System.Drawing.Color.Black;
          PicBox.Location = new System.Drawing.Point(Xposition, Yposition);
          PicBox.Size = new System.Drawing.Size(Width, Height);
          PicBox.MouseDown += new System.Windows.Forms.MouseEventHandler(Object_MouseDown);
          PicBox.MouseMove += new System.Windows.Forms.MouseEventHandler(Object_MouseMove);
          PicBox.MouseUp += new System.Windows.Forms.MouseEventHandler(Object_MouseUp);
          PicBox.MouseLeave += new System.EventHandler(Object_MouseLeave);
          PicBox.BringToFront();
          // BackgroundColoring creates BMP and Graph, so it must run before the title strip and
          // body are drawn.
          BackgroundColoring();
          Graph.DrawRectangle(new System.Drawing.Pen(Color.Gray), 0, 0, Width, 20);
          Graph.FillRectangle(new SolidBrush(Color.Gray), 0, 0, Width, 20);
          Graph.DrawRectangle(new System.Drawing.Pen(Color.White), 0, 20, Width, Height);
          Graph.FillRectangle(new SolidBrush(Color.White), 0, 20, Width, Height);
          PicBox.Image = BMP;
          Refresh();
      }

     public virtual void Object_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Left)
        {
            int section = 10;
            int a = e.X;
            int b = e.Y;
            X1 = e.X;
            Y1 = e.Y;

            // Every left press records the grab point, but only a press strictly inside the title
            // strip (0 < x < Width, 0 < y < 20) starts a drag.
            if (a > 0 && a < Width)
            if (b > 0 && b < 20)
                StartMoving = 1;
        }
        if (e.Button == System.Windows.Forms.MouseButtons.Right)
        {
            
           
        }
    }

     public virtual void Refresh()
       {
          if (PicBox != null)
              {
                  // Errors during repainting are swallowed, so a failed refresh never reaches the
                  // caller.
                  try
                  {
                      PicBox.Image = BMP;
                      PicBox.Refresh();
                  }
                  catch { }
              }
       }

     public virtual void BackgroundColoring()
        {
            Backgroudncoloring0();
            
            int c;
            int c2;

            // Every pixel in column c gets HorizontalLineStyle[c], giving a left-to-right gradient
            // that is dark at both edges and brightest in the middle.
            Bitmap OriginalBMPH = new Bitmap(Width, Height);
            for (c = 0; c < Width; c++)
                for (c2 = 0; c2 < Height; c2++)
                    OriginalBMPH.SetPixel(c, c2, HorizontalLineStyle[c]);

            // The image passes through a BMP-encoded stream, so Anim[0] is a separate Image from
            // OriginalBMPH.
            MemoryStream BMPms = new MemoryStream();
            OriginalBMPH.Save(BMPms, ImageFormat.Bmp);
            Anim[0] = Image.FromStream(BMPms);
       }

     public void Backgroudncoloring0()
        {
            VerticalLineStyle = new Color[Height];
            HorizontalLineStyle = new Color[Width];
            int i,d;

            // Dividing 409.6 by Height keeps the peak below 256: for Height 300, B ≈ 1.365 and i
            // runs to 149, so Clr peaks at 203 and green (Clr/8) at 25.
            double B = 409.6 / Height;
            int a = 0;
            for (i = 0; i < (Height / 2); i++)
                {
                    int Clr = a + (int)(B * i);
                    VerticalLineStyle[i] = Color.FromArgb(0, Clr / 8, Clr);
                    // Writing the same color at the mirrored index makes both ends dark and the
                    // middle bright.
                    VerticalLineStyle[(Height) - (i) - 1] = Color.FromArgb(0, Clr / 8, Clr);
                }
            // For an odd Height the loop leaves the middle entry unset (Height 301 fills 0–149 and
            // 151–300), so entry 149 is copied into 150; for even sizes this rewrites the same
            // color.
            VerticalLineStyle[Height / 2] = VerticalLineStyle[(Height / 2) - 1];

            B = 409.6 / Width;
            for (i = 0; i < (Width / 2); i++)
                {
                    int Clr = a + (int)(B * i);
                    HorizontalLineStyle[i] = Color.FromArgb(0, Clr / 8, Clr);
                    HorizontalLineStyle[(Width) - (i) - 1] = Color.FromArgb(0, Clr / 8, Clr);
                }
            HorizontalLineStyle[Width / 2] = HorizontalLineStyle[(Width / 2) - 1];

            // A fresh blank bitmap and Graphics replace the old ones here, discarding anything
            // drawn before.
            BMP = new Bitmap(Width, Height);
            Graph = Graphics.FromImage(BMP);
        }

     public virtual void Remove()
       {
           if (PicBox != null)
               form1.Controls.Remove(PicBox);
       }

     public virtual void Visiblity(bool State)
        {
            if (PicBox != null)
                PicBox.Visible = State ;
        }
#region Event Handlers
     public virtual void Object_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // An X at or beyond form1.Width becomes form1.Width - 10, and negative values become
            // 0.
            Xposition = (Xposition > 0) ? Xposition : 0;
            Xposition = (Xposition < form1.Width) ? Xposition : form1.Width - 10;

            Yposition = (Yposition > 0) ? Yposition : 0;

            Width = (Width > 0) ? Width : 0;

            Height = (Height > 0) ? Height : 0;


            // Releasing a button resets the BioFeedback flags.
            BioFeedback.AllowChange = false;
            BioFeedback.Location = "";
            form1.Cursor = System.Windows.Forms.Cursors.Default;
            int x = e.X;
            int y = e.Y;
            // Releasing the button ends any drag.
            StartMoving = 0;
        }
     
     private void Clear()
        {
            if (Anim[0] != null)
                {
                    try
                       {
                           Graph.DrawImage(Anim[0], 0, 0);
                       }
                    catch
                       {
                           // If the first draw throws, the code waits one millisecond and tries
                           // once more, and a second failure propagates.
                           Thread.Sleep(1);
                           Graph.DrawImage(Anim[0], 0, 0);
                       }
                }
        }
     
     private void Move(int X, int Y)
        {
            Xposition = (X > 0) ? X : 0;
            // Past the form's right edge, X is pulled to form1.Width - 10, so on an 800-wide form
            // X 900 becomes 790; Y is treated the same way against form1.Height.
            Xposition = (Xposition < form1.Width) ? Xposition : form1.Width - 10;

            Yposition = (Y > 0) ? Y : 0;
            Yposition = (Yposition < form1.Height) ? Yposition : form1.Height - 10;

            PicBox.Location = new System.Drawing.Point(Xposition, Yposition);
        }

     private void Resize(int W, int H)
        {
            Width = (W > 0) ? W : 0;

            Height = (H > 0) ? H : 0;

            // Only the PictureBox changes size, while BMP and the gradient arrays keep the size
            // they were built with.
            PicBox.Size = new System.Drawing.Size(Width, Height);
        }

     private void Object_MouseLeave(object sender, EventArgs e)
        {
            form1.Cursor = System.Windows.Forms.Cursors.Default;
            // Leaving the box cancels a drag, so moves outside it cannot continue one.
            StartMoving = 0;
        }

     private void Object_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int a = e.X;
            int b = e.Y;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (StartMoving == 1)
                {
                    // e.X is relative to the box, which moves with each step, so a - X1 is the
                    // cursor's shift from the grab point; grabbing at X1 50 with the cursor now at
                    // 60 moves the box 10 pixels right.
                    Xposition = Xposition + a - X1;
                    Yposition = Yposition + b - Y1;
                    Move(Xposition, Yposition);
                }

            }

        }
#endregion Event Handlers

    }

}
