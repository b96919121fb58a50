/*
 * Keeps an off-screen 32-bit pixel buffer in Screen3, draws into it with the pixel, line and clear
 * methods, and turns it into a GDI+ Bitmap through Image. In every offset, x*4 + y*Height*4,
 * Height is the row length, so x runs from 0 to Height-1 and y from 0 to Width-1, and Image builds
 * a bitmap Height pixels wide. DrawScope clears the buffer, draws a grid and dashed level lines
 * scaled from Setting and calbeRel.Program.DataAq, and runs only while the static RunningStatus
 * and ClearScope allow it. Setting.ScopeGrid must be set to a positive value before DrawScope
 * runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

using eBridge;


namespace Experiment
{
    public class SBScreen
    {
        /// <summary>
        /// Scope parameters held by reference in Setting; in this class DrawScope reads ScopeGrid
        /// as the grid pitch in pixels, together with Gain, VerticalScale and VerticalOffset to
        /// place the level lines.
        /// </summary>
        public class Scope_Setting
        {
            public double Gain = 1;
            public double ShowMode;
            public int SaveChannel;
            public int ShowStep;
            public System.Drawing.Color SignalColor;
            public int VerticalOffset;
            public double VerticalScale;
            public uint OutputRelay1;
            public uint OutputRelay2;
            public uint PolarityRelay1;
            public uint PolarityRelay2;

            public double HorizentalScale;
            public double HorizentalScale0;

            public int LastSignal1;
            public int LastSignal2;
            public int LastXA;

            public int ShowPointer;
            public int ScopeGrid;
            public int ScopeSampleRate;

            public int RecordingTime = 0;
            public string RecordingFileName = null;
            public int DataAqSampleRate = 0;

            public FileStream RecordingFileStream;
            public BinaryWriter RecordingBinaryWriter;

            public int SaveMode;

            public int FileStatus;

            public int ChannelNumber;
            public int ScopeDownSample;

            public int CurrentTime;
            public int NotchFilterEnable;
            public int PSTHDownSample;

            public int HeightScope;
            public int WidthScope;

            public double HScale;
            public double VScale;
        }


        public struct Analysis_Setting
        {
            public int[] Line;
            public int ActiveLine;
            public int[] Backup;
            public int BackupPointer;
            public int[] Max;
            public int[] MaxTime;
            public int[] Min;
            public int[] MinTime;
            public int[] Slope;
        }

        /// <summary>
        /// One colour read back by GetPixel; the buffer's fourth byte per pixel has no field here.
        /// </summary>
        public struct Pixel
        {
            public byte Red;
            public byte Green;
            public byte Blue;

        }


        public int StartFilter = 0;
        private int DaqChannelNumber = 0;

        public int SendAudioCommand = 1;
        public System.Drawing.Color[] DefaultColor = new System.Drawing.Color[50];
        /// <summary>
        /// DrawScope uses entries 0 to 3 as the four level-line colours, so they must be filled in
        /// before it runs.
        /// </summary>
        public System.Drawing.Color[] LevelColor = new System.Drawing.Color[5];

        public static int Stim1OutputSettingReq = 0;
        public static int Stim2OutputSettingReq = 0;

        public static double OutputRelay1 = 0;
        public static double OutputRelay2 = 0;

        /// <summary>
        /// These statics are shared by every SBScreen. DrawScope redraws when RunningStatus is 0,
        /// or once when ClearScope is 0, after which it resets ClearScope to -1.
        /// </summary>
        public static int Run = 0;
        public static int RunningStatus = 0;
        public static int ClearScope = -1;


        public Scope_Setting Setting = new Scope_Setting();
        public Analysis_Setting Analysis = new Analysis_Setting();


        public int WindowsEvent = 0;
        public int MouseX;
        public int MouseY;
        public int MouseButton = 0;
        public int PB1MouseButton = 0;
        public int MouseDelta = 0;
        public int LastXA = 0;


        private SBScreen.Pixel[][] Pixels;

        public int olda1;
        public int olda2;
        public int olda3;
        public int olda4;


        public int ScopeType = 0;


        /// <summary>
        /// Despite the names, Height is the number of pixels per buffer row and Width the number of
        /// rows.
        /// </summary>
        public int Height;
        public int Width;
        public int ActiveWindow;

        /// <summary>
        /// Holds four bytes per pixel in the order B, G, R, then 255; bytes holds its length for
        /// Image.
        /// </summary>
        public byte[] Screen3;
        public int bytes;

        /// <summary>
        /// Allocates 4 bytes per pixel, e.g. 800 x 600 gives 1,920,000 bytes. The bytes field,
        /// which Image copies, is set to the buffer size here.
        /// </summary>
        public SBScreen(int Width, int Height)
        {
            this.Width = Width;
            this.Height = Height;
            int Bytes = Height * Width * 4;
            this.Screen3 = new Byte[Bytes];
            this.bytes = Bytes;
        }

        public void DrawScope()
        {
            // Setting ClearScope back to -1 consumes a single clear request, so later calls redraw
            // only while RunningStatus stays 0.
            if ((RunningStatus == 0) || (ClearScope == 0))
            {
                ClearScope = -1;

                int x;

                // With Height 800, Width 600 and ScopeGrid 50, heightX is 17 and widthY is 13. The
                // extra line reaches the far edge, and any coordinate past the buffer is clamped
                // by DrawLine.
                int heightX = 1 + Height / Setting.ScopeGrid;
                int widthY = 1 + Width / Setting.ScopeGrid;

                this.Clear(System.Drawing.Color.Black);


                // x is the coordinate along a row, so the first loop draws the lines of constant x
                // and the second the lines of constant y, both in dark grey.
                for (x = 0; x < heightX; x++)
                    DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(60, 60, 60)), x * Setting.ScopeGrid, 0, x * Setting.ScopeGrid, widthY * Setting.ScopeGrid);


                for (x = 0; x < widthY; x++)
                    DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(60, 60, 60)), 0, x * Setting.ScopeGrid, heightX * Setting.ScopeGrid, x * Setting.ScopeGrid);

                int ramp1 = 0;

                // Each level is converted to a row below VerticalOffset. For example, level 100,
                // Gain 1, ScopeGrid 50, VerticalScale 1 and VerticalScale0[0] of 100 give 50
                // pixels, so an offset of 300 yields row 250. ramp1 fixes the divisor to
                // VerticalScale0[0].
                int level1 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[0].Level1 * (((Setting.Gain) * Setting.ScopeGrid) / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[ramp1])));
                int level2 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[0].Level2 * (((Setting.Gain) * Setting.ScopeGrid) / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[ramp1])));
                int xlevel1 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[1].Level1 * (((Setting.Gain) * Setting.ScopeGrid) / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[ramp1])));
                int xlevel2 = Setting.VerticalOffset - (int)(calbeRel.Program.DataAq.Window[1].Level2 * (((Setting.Gain) * Setting.ScopeGrid) / (Setting.VerticalScale * calbeRel.Program.DataAq.VerticalScale0[ramp1])));
                if (ScopeType == 0)
                {
                    // The 85 steps of 12 pixels span x from 0 to 1019. Each step draws four
                    // 3-pixel dashes offset by 3, so the four levels interleave in their own
                    // colours instead of hiding one another.
                    for (x = 0; x < 85; x++)
                    {
                        DrawLine(new System.Drawing.Pen(LevelColor[0]), x * 12, level1, x * 12 + 2, level1);
                        // In RZ2_TTL mode only the first level is drawn.
                        if (Basic.calbeRelMode != Basic.calbeRelModes.RZ2_TTL)
                        {
                            DrawLine(new System.Drawing.Pen(LevelColor[1]), x * 12 + 3, level2, x * 12 + 5, level2);
                            DrawLine(new System.Drawing.Pen(LevelColor[2]), x * 12 + 6, xlevel1, x * 12 + 8, xlevel1);
                            DrawLine(new System.Drawing.Pen(LevelColor[3]), x * 12 + 9, xlevel2, x * 12 + 11, xlevel2);
                        }
                    }
                }


            }


        }

        public System.Drawing.Bitmap Image()
        {
            // The bitmap is Height pixels wide and Width high to match the buffer's row length.
            // Format32bppRgb has a stride of exactly width*4, so the rows line up without padding.
            System.Drawing.Bitmap bm = new System.Drawing.Bitmap(Height, Width, System.Drawing.Imaging.PixelFormat.Format32bppRgb);

            BitmapData bd = bm.LockBits(new System.Drawing.Rectangle(0, 0, Height, Width), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            IntPtr intPointer = bd.Scan0;

            // Copies the whole buffer in one call; a new Bitmap is returned on each call to Image.
            System.Runtime.InteropServices.Marshal.Copy(this.Screen3, 0, bd.Scan0, bytes);

            bm.UnlockBits(bd);

            return bm;
        }

        public void SetPixel(System.Drawing.Color color, int x, int y)
        {
            // For x=2, y=1 and Height 800, C is 8 + 3200 = 3208. Callers keep x below Height and y
            // below Width, which DrawLine ensures by clamping first.
            int C = x * 4 + y * Height * 4;

            this.Screen3[C] = color.B;
            this.Screen3[C + 1] = color.G;
            this.Screen3[C + 2] = color.R;
            this.Screen3[C + 3] = 255;
        }

        /// <summary>
        /// Reads the same offset as SetPixel and returns blue, green and red, ignoring the fourth
        /// byte.
        /// </summary>
        public SBScreen.Pixel GetPixel(int x, int y)
        {
            SBScreen.Pixel pixel;
            int C = x * 4 + y * Height * 4;

            pixel.Blue = this.Screen3[C];
            pixel.Green = this.Screen3[C + 1];
            pixel.Red = this.Screen3[C + 2];
            return (pixel);
        }


        private void SetLine(int x, SBScreen.Pixel[] pixels)
        {
            int y1 = 0;
            this.SetPixel(System.Drawing.Color.FromArgb(pixels[y1].Red, pixels[y1].Green, pixels[y1].Blue), x, y1);
        }

        public void DrawLine(System.Drawing.Pen pen, int x1, int y1, int x2, int y2)
        {
            // Endpoints are clamped, not clipped, so a line that runs off the buffer is bent onto
            // its last row or column instead of being cut short.
            if (y1 >= this.Width)
                y1 = this.Width - 1;
            if (y2 >= this.Width)
                y2 = this.Width - 1;

            if (x1 >= this.Height)
                x1 = this.Height - 1;
            if (x2 >= this.Height)
                x2 = this.Height - 1;

            if (y1 < 0)
                y1 = 0;
            if (y2 < 0)
                y2 = 0;

            if (x1 < 0)
                x1 = 0;
            if (x2 < 0)
                x2 = 0;

            int deltaX = x2 - x1;
            int deltaY = y2 - y1;
            int X;
            int Y;
            int YMIN = y1;
            int YMAX = y2;

            if (y2 < y1)                //Surf the lines from y2 to y1 matter
            {
                YMIN = y2;
                YMAX = y1;
            }

            if ((y1 >= 0) && (y2 >= 0))
            {
                //Vertical Line
                if (deltaX == 0)
                {
                    for (Y = YMIN; Y <= YMAX; Y++)
                        this.SetPixel(pen.Color, x1, Y);
                }

                //Horizontal Line
                if (deltaY == 0)
                {
                    // This loop and the one for x = x1 to x2 below only run when x1 <= x2. A
                    // single point (both deltas 0) is written twice, with the same result.
                    for (X = x1; X <= x2; X++)
                        this.SetPixel(pen.Color, X, y1);
                }
                //Generic Line
                if ((deltaY != 0) && (deltaX != 0))
                {
                    // Lines with x2 < x1 fail the deltaX >= |deltaY| test and go to the per-row
                    // branch, which sets one pixel per row.
                    double m = ((double)deltaY / (double)(deltaX));
                    if (deltaX >= Math.Abs(deltaY))
                    {
                        // For (0,0) to (10,4), m is 0.4, and at X=3 the row is Math.Round(1.2) =
                        // 1. Each column gets exactly one pixel.
                        for (X = x1; X <= x2; X++)
                        {
                            Y = (int)Math.Round(m * (X - x1) + y1);
                            this.SetPixel(pen.Color, X, Y);
                        }
                    }
                    else
                    {
                        // For (0,0) to (2,8), m is 4, and at Y=5 the column is Math.Round(1.25) =
                        // 1. Stepping over rows keeps steep lines unbroken.
                        for (Y = YMIN; Y <= YMAX; Y++)
                        {
                            X = (int)Math.Round((Y - y1) / m + x1);
                            this.SetPixel(pen.Color, X, Y);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Steps through a line like DrawLine, but only raises the green byte. Colours therefore
        /// add to what is already drawn: the grey grid (60,60,60) becomes (60,255,60) under the
        /// line.
        /// </summary>
        public void DrawGreenLine(int x1, int y1, int x2, int y2)
        {
            if (y1 >= this.Width)
                y1 = this.Width - 1;
            if (y2 >= this.Width)
                y2 = this.Width - 1;

            if (x1 >= this.Height)
                x1 = this.Height - 1;
            if (x2 >= this.Height)
                x2 = this.Height - 1;

            if (y1 < 0)
                y1 = 0;
            if (y2 < 0)
                y2 = 0;

            if (x1 < 0)
                x1 = 0;
            if (x2 < 0)
                x2 = 0;

            int deltaX = x2 - x1;
            int deltaY = y2 - y1;
            int X;
            int Y;
            int YMIN = y1;
            int YMAX = y2;

            if (y2 < y1)                //Surf the lines from y2 to y1 matter
            {
                YMIN = y2;
                YMAX = y1;
            }

            if ((y1 >= 0) && (y2 >= 0))
            {
                //Vertical Line
                if (deltaX == 0)
                {
                    for (Y = YMIN; Y <= YMAX; Y++)
                        this.SetGreenPixel(x1, Y);
                }

                //Horizontal Line
                if (deltaY == 0)
                {
                    for (X = x1; X <= x2; X++)
                        this.SetGreenPixel(X, y1);
                }
                //Generic Line
                if ((deltaY != 0) && (deltaX != 0))
                {
                    double m = ((double)deltaY / (double)(deltaX));
                    if (deltaX >= Math.Abs(deltaY))
                    {
                        for (X = x1; X <= x2; X++)
                        {
                            Y = (int)Math.Round(m * (X - x1) + y1);
                            this.SetGreenPixel(X, Y);
                        }
                    }
                    else
                    {
                        for (Y = YMIN; Y <= YMAX; Y++)
                        {
                            X = (int)Math.Round((Y - y1) / m + x1);
                            this.SetGreenPixel(X, Y);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Same stepping as DrawGreenLine, raising only the red byte; red drawn over green gives
        /// yellow.
        /// </summary>
        public void DrawRedLine(int x1, int y1, int x2, int y2)
        {
            if (y1 >= this.Width)
                y1 = this.Width - 1;
            if (y2 >= this.Width)
                y2 = this.Width - 1;

            if (x1 >= this.Height)
                x1 = this.Height - 1;
            if (x2 >= this.Height)
                x2 = this.Height - 1;

            if (y1 < 0)
                y1 = 0;
            if (y2 < 0)
                y2 = 0;

            if (x1 < 0)
                x1 = 0;
            if (x2 < 0)
                x2 = 0;

            int deltaX = x2 - x1;
            int deltaY = y2 - y1;
            int X;
            int Y;
            int YMIN = y1;
            int YMAX = y2;

            if (y2 < y1)                //Surf the lines from y2 to y1 matter
            {
                YMIN = y2;
                YMAX = y1;
            }

            if ((y1 >= 0) && (y2 >= 0))
            {
                //Vertical Line
                if (deltaX == 0)
                {
                    for (Y = YMIN; Y <= YMAX; Y++)
                        this.SetRedPixel(x1, Y);
                }

                //Horizontal Line
                if (deltaY == 0)
                {
                    for (X = x1; X <= x2; X++)
                        this.SetRedPixel(X, y1);
                }
                //Generic Line
                if ((deltaY != 0) && (deltaX != 0))
                {
                    double m = ((double)deltaY / (double)(deltaX));
                    if (deltaX >= Math.Abs(deltaY))
                    {
                        for (X = x1; X <= x2; X++)
                        {
                            Y = (int)Math.Round(m * (X - x1) + y1);
                            SetRedPixel(X, Y);
                        }
                    }
                    else
                    {
                        for (Y = YMIN; Y <= YMAX; Y++)
                        {
                            X = (int)Math.Round((Y - y1) / m + x1);
                            SetRedPixel(X, Y);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// The other two colour bytes are left as they are. For example, black becomes (0,255,0)
        /// and an earlier red pixel becomes (255,255,0).
        /// </summary>
        public void SetGreenPixel(int x, int y)
        {
            int C = x * 4 + y * Height * 4;
            this.Screen3[C + 1] = 255;
        }

        public void SetRedPixel(int x, int y)
        {
            int C = x * 4 + y * Height * 4;
            this.Screen3[C + 2] = 255;
        }


        /// <summary>
        /// Fills the buffer byte by byte in storage order. The loop bounds only set the count,
        /// Width*Height pixels, which is the whole Screen3 array.
        /// </summary>
        public void Clear(System.Drawing.Color color)
        {
            int y;

            int x = 0;
            int C = 0;

            for (x = 0; x < this.Width; x++)
            {

                for (y = 0; y < this.Height; y++)
                {
                    this.Screen3[C] = color.B;
                    this.Screen3[C + 1] = color.G;
                    this.Screen3[C + 2] = color.R;
                    this.Screen3[C + 3] = 255;
                    C = C + 4;
                }
            }
        }
    }
}
