// Stand-in for Accord.Video.FFMPEG: VideoFileWriter writes a real AVI file (RIFF, one MJPEG video stream, idx1 index).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Accord.Math;

namespace Accord.Video.FFMPEG
{
    public class VideoFileWriter
    {
        readonly object sync = new object();
        BinaryWriter w;
        long riffSize, framesAt, lengthAt, moviAt;
        readonly List<int[]> index = new List<int[]>();   // offset in movi, size

        /// <summary>Creates the file and writes the AVI headers for a width x height MJPEG stream at the given frame rate.</summary>
        public void Open(string fileName, int width, int height, Rational frameRate)
        {
            lock (sync)
            {
                Close();
                index.Clear();
                w = new BinaryWriter(File.Create(fileName));
                Fcc("RIFF"); riffSize = w.BaseStream.Position; w.Write(0); Fcc("AVI ");
                Fcc("LIST"); w.Write(4 + 8 + 56 + 8 + 4 + 8 + 56 + 8 + 40); Fcc("hdrl");
                Fcc("avih"); w.Write(56);
                w.Write((int)(1000000L * frameRate.Denominator / frameRate.Numerator)); // microseconds per frame
                w.Write(0); w.Write(0); w.Write(0x10);                                   // max bytes/s, padding, AVIF_HASINDEX
                framesAt = w.BaseStream.Position; w.Write(0);                              // total frames
                w.Write(0); w.Write(1); w.Write(0); w.Write(width); w.Write(height);
                w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                Fcc("LIST"); w.Write(4 + 8 + 56 + 8 + 40); Fcc("strl");
                Fcc("strh"); w.Write(56); Fcc("vids"); Fcc("MJPG");
                w.Write(0); w.Write((short)0); w.Write((short)0); w.Write(0);
                w.Write(frameRate.Denominator); w.Write(frameRate.Numerator); w.Write(0);   // scale, rate, start
                lengthAt = w.BaseStream.Position; w.Write(0);                             // length in frames
                w.Write(0); w.Write(-1); w.Write(0);
                w.Write((short)0); w.Write((short)0); w.Write((short)width); w.Write((short)height);
                Fcc("strf"); w.Write(40);                                                 // BITMAPINFOHEADER
                w.Write(40); w.Write(width); w.Write(height); w.Write((short)1); w.Write((short)24);
                Fcc("MJPG"); w.Write(width * height * 3); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                Fcc("LIST"); moviAt = w.BaseStream.Position; w.Write(0); Fcc("movi");
            }
        }

        /// <summary>Appends the bitmap as one JPEG-compressed frame.</summary>
        public void WriteVideoFrame(Bitmap frame)
        {
            lock (sync)
            {
                if (w == null) throw new IOException("A video file was not opened yet.");
                var ms = new MemoryStream();
                frame.Save(ms, ImageFormat.Jpeg);
                index.Add(new[] { (int)(w.BaseStream.Position - moviAt - 4), (int)ms.Length });
                Fcc("00dc"); w.Write((int)ms.Length); ms.WriteTo(w.BaseStream);
                if (ms.Length % 2 == 1) w.Write((byte)0);
            }
        }

        /// <summary>Writes the index, fills in the sizes and frame counts, and closes the file.</summary>
        public void Close()
        {
            lock (sync)
            {
                if (w == null) return;
                long end = w.BaseStream.Position;
                Fcc("idx1"); w.Write(index.Count * 16);
                foreach (int[] e in index) { Fcc("00dc"); w.Write(0x10); w.Write(e[0]); w.Write(e[1]); }
                long size = w.BaseStream.Position;
                Patch(riffSize, size - 8);
                Patch(moviAt, end - moviAt - 4);
                Patch(framesAt, index.Count);
                Patch(lengthAt, index.Count);
                w.Close();
                w = null;
            }
        }

        void Fcc(string code) { w.Write(Encoding.ASCII.GetBytes(code)); }
        void Patch(long at, long value) { w.Seek((int)at, SeekOrigin.Begin); w.Write((int)value); }
    }
}
