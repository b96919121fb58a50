/*
 * Keeps a 32-bit pixel buffer in memory, draws lines and pixels into it directly, and copies it
 * into a new Bitmap on request. The field named Height is the horizontal extent (the row length in
 * pixels), and Width is the number of rows. The constructor sizes the buffer from them, and every
 * drawing method indexes into it with that same layout.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;

namespace Experiment
{
    class MyGraphics
    {
        public struct Screen
        {
            public byte Red;
            public byte Green;
            public byte Blue;
        };

        public Screen[,] Screen1 = new Screen[984, 211];
        public int Height;
        public int Width;
        /// <summary>
        /// Pixels are stored row by row with 4 bytes each, in B, G, R, alpha order, so pixel (x, y)
        /// starts at byte 4 × (x + y × Height).
        /// </summary>
        public byte[] Screen3;
        public int bytes;

        public MyGraphics(int height, int width)
        {
            Height = height;
            Width = width;
            bytes = Height * Width * 4;
            Screen3 = new byte[bytes];


        }
        /// <summary>
        /// Builds a new Bitmap with Height columns and Width rows on each call and copies the whole
        /// buffer in. The buffer's row length of Height × 4 bytes matches the 32 bpp stride. The
        /// caller owns the returned bitmap.
        /// </summary>
        public Bitmap Image()
        {
            Bitmap b = new Bitmap(Height, Width, PixelFormat.Format32bppRgb);

            // Lock the unmanaged memory to prevent pointers from becoming invalid

            BitmapData bitmapData = b.LockBits(new Rectangle(0, 0, Height, Width), ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);

            // Copy the array to the unmanaged memory
            Marshal.Copy(Screen3, 0, bitmapData.Scan0, bytes);
            // Unlock the unmanaged memory
            b.UnlockBits(bitmapData);


            return b;
        }

        /// <summary>
        /// Example: with Height 984, pixel (2, 1) starts at 2 × 4 + 1 × 984 × 4 = 3944. Alpha is
        /// always set to 0xff.
        /// </summary>
        public void SetPixel(Color color, int x, int y)
        {
            int XA;
            XA = x * 4 + y * Height * 4;
            Screen3[XA] = color.B;
            Screen3[XA + 1] = color.G;
            Screen3[XA + 2] = color.R;
            Screen3[XA + 3] = 0xff;
        }
        /// <summary>
        /// Coordinates past the far edge are clamped to the last row or column, while a negative y
        /// aborts the whole line. Vertical and horizontal lines are filled directly; any other line
        /// is sampled with rounding.
        /// </summary>
        public void DrawLine(Pen pen, int x1, int y1, int x2, int y2)
        {
            if (y1 >= Width) y1 = Width - 1;
            if (y2 >= Width) y2 = Width - 1;
            if (x1 >= Height) x1 = Height - 1;
            if (x2 >= Height) x2 = Height - 1;
            int i, j;
            int d0, d1;

            d0 = x2 - x1;
            d1 = y2 - y1;
            int ya, yb;
            ya = y1; yb = y2;
            if (y2 < y1)
            {
                ya = y2;
                yb = y1;
            }
            if (y1 < 0 || y2 < 0) { return; }

            // A zero-length line goes through both this branch and the next, setting its single
            // pixel twice.
            if (d0 == 0) //竖
            {
                for (j = ya; j <= yb; j++)
                    SetPixel(pen.Color, x1, j);
            }
            if (d1 == 0)
            {
                for (i = x1; i <= x2; i++)
                    SetPixel(pen.Color, i, y1);
            }
            if (d1 != 0 && d0 != 0)
            {
                double k;
                // Example from (0,0) to (4,2): k is 0.5, so j = Round(0, 0.5, 1, 1.5, 2) gives 0,
                // 0, 1, 2, 2. Math.Round rounds halves to even.
                k = (double)d1 / (double)d0;

                // Shallow slopes step one pixel per x and steep ones one pixel per y, so the line
                // has no gaps. The x loop runs from the smaller x to the larger.
                if (Math.Abs(d0) >= Math.Abs(d1))
                    for (i = Math.Min(x1, x2); i <= Math.Max(x1, x2); i++)
                    {
                        j = (int)Math.Round(k * (i - x1) + y1);
                        SetPixel(pen.Color, i, j);
                    }

                else
                    for (j = ya; j <= yb; j++)
                    {
                        // Example from (0,0) to (1,4): k is 4, so i = Round(j / 4) gives 0, 0, 0,
                        // 1, 1 for j = 0 to 4.
                        i = (int)Math.Round((j - y1) / k + x1);
                        SetPixel(pen.Color, i, j);
                    }
            }
        }
        /// <summary>
        /// Uses the same geometry as DrawLine but only sets the green byte. The other channels keep
        /// their values, so drawing green over a red pixel gives yellow.
        /// </summary>
        public void DrawGreenLine(int x1, int y1, int x2, int y2)
        {

            if (y1 >= Width) y1 = Width - 1;
            if (y2 >= Width) y2 = Width - 1;
            if (x1 >= Height) x1 = Height - 1;
            if (x2 >= Height) x2 = Height - 1;
            int i, j;
            int d0, d1;
            d0 = x2 - x1;
            d1 = y2 - y1;
            int ya, yb;
            ya = y1; yb = y2;
            if (y2 < y1)
            {
                ya = y2;
                yb = y1;
            }
            if (y1 < 0 || y2 < 0) { return; }

            if (d0 == 0)
            {
                for (j = ya; j <= yb; j++)
                    SetGreenPixel(x1, j);
            }
            if (d1 == 0)
            {
                for (i = x1; i <= x2; i++)
                    SetGreenPixel(i, y1);
            }
            if (d1 != 0 && d0 != 0)
            {
                double k;
                k = (double)d1 / (double)d0;

                if (Math.Abs(d0) >= Math.Abs(d1))
                    for (i = Math.Min(x1, x2); i <= Math.Max(x1, x2); i++)
                    {
                        j = (int)Math.Round(k * (i - x1) + y1);
                        SetGreenPixel(i, j);
                    }

                else
                    for (j = ya; j <= yb; j++)
                    {
                        i = (int)Math.Round((j - y1) / k + x1);
                        SetGreenPixel(i, j);
                    }
            }
        }
        /// <summary>
        /// Mirrors DrawGreenLine, but saturates only the red byte of each pixel.
        /// </summary>
        public void DrawRedLine(int x1, int y1, int x2, int y2)
        {
            if (y1 >= Width) y1 = Width - 1;
            if (y2 >= Width) y2 = Width - 1;
            if (x1 >= Height) x1 = Height - 1;
            if (x2 >= Height) x2 = Height - 1;
            int i, j;
            int d0, d1;
            d0 = x2 - x1;
            d1 = y2 - y1;
            int ya, yb;
            ya = y1; yb = y2;
            if (y2 < y1)
            {
                ya = y2;
                yb = y1;
            }
            if (y1 < 0 || y2 < 0) { return; }

            if (d0 == 0) //竖
            {
                for (j = ya; j <= yb; j++)
                    SetRedPixel(x1, j);
            }
            if (d1 == 0)
            {
                for (i = x1; i <= x2; i++)
                    SetRedPixel(i, y1);
            }
            if (d1 != 0 && d0 != 0)
            {
                double k;
                k = (double)d1 / (double)d0;

                if (Math.Abs(d0) >= Math.Abs(d1))
                    for (i = Math.Min(x1, x2); i <= Math.Max(x1, x2); i++)
                    {
                        j = (int)Math.Round(k * (i - x1) + y1);
                        SetRedPixel(i, j);
                    }

                else
                    for (j = ya; j <= yb; j++)
                    {
                        i = (int)Math.Round((j - y1) / k + x1);
                        SetRedPixel(i, j);
                    }
            }
        }
        /// <summary>
        /// Sets only byte 1, the green channel, to 0xff.
        /// </summary>
        public void SetGreenPixel(int x, int y)
        {
            int XA;
            XA = x * 4 + y * Height * 4;
            Screen3[XA + 1] = 0xff;
        }
        /// <summary>
        /// Sets only byte 2, the red channel, to 0xff.
        /// </summary>
        public void SetRedPixel(int x, int y)
        {
            int XA;
            XA = x * 4 + y * Height * 4;
            Screen3[XA + 2] = 0xff;

        }
        /// <summary>
        /// Fills all Width × Height pixels in buffer order; XA simply advances 4 bytes per pixel,
        /// so the loop bounds only fix the total count.
        /// </summary>
        public void Clear(Color color)
        {
            int i; int j;
            int XA = 0;
            for (i = 0; i < Width; i++)
            {
                for (j = 0; j < Height; j++)
                {
                    Screen3[XA] = color.B;
                    Screen3[XA + 1] = color.G;
                    Screen3[XA + 2] = color.R;
                    Screen3[XA + 3] = 0xff;  XA += 4;
                }
            }

        }
    }

}
