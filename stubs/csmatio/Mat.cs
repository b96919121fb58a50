// Stand-in for the csmatio writer: MatFileWriter writes a real MATLAB level 5 MAT-file
// (128-byte header, then one miMATRIX element per array; with compress, each is wrapped in a
// zlib-compressed miCOMPRESSED element).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace csmatio.types
{
    public abstract class MLArray
    {
        public const int mxDOUBLE_CLASS = 6;
        protected MLArray(string name, int m, int n) { Name = name; M = m; N = n; }
        public string Name { get; }
        public int M { get; }
        public int N { get; }
        public abstract int Type { get; }
        /// <summary>The real part, column after column.</summary>
        internal abstract void WriteReal(BinaryWriter w);
        internal abstract int RealBytes { get; }
    }

    /// <summary>
    /// This MLDouble keeps and writes only a real part. The csmatio MLDouble can also hold an
    /// imaginary part and mark the array as complex, and this stub has no place for either.
    /// </summary>
    public class MLDouble : MLArray
    {
        private readonly double[] real; // column-major

        /// <summary>An m-by-n matrix from rows vals[row][col]; the values are copied.</summary>
        public MLDouble(string name, double[][] vals)
            : base(name, vals.Length, vals.Length == 0 || vals[0] == null ? 0 : vals[0].Length)
        {
            real = new double[M * N];
            for (int r = 0; r < M; r++)
                for (int c = 0; c < N; c++)
                    real[c * M + r] = vals[r] != null && c < vals[r].Length ? vals[r][c] : 0;
        }

        public override int Type { get { return mxDOUBLE_CLASS; } }
        internal override int RealBytes { get { return real.Length * 8; } }
        internal override void WriteReal(BinaryWriter w) { foreach (double d in real) w.Write(d); }
    }
}

namespace csmatio.io
{
    using csmatio.types;

    public class MatFileWriter
    {
        private const int miINT8 = 1, miINT32 = 5, miUINT32 = 6, miDOUBLE = 9, miMATRIX = 14, miCOMPRESSED = 15;

        public MatFileWriter(string fileName, List<MLArray> data, bool compress)
        {
            using (var w = new BinaryWriter(System.IO.File.Create(fileName)))
            {
                string text = "MATLAB 5.0 MAT-file, Platform: " + Environment.OSVersion.Platform + ", Created on: " + DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy");
                byte[] head = Encoding.ASCII.GetBytes(text.PadRight(116).Substring(0, 116));
                w.Write(head);
                w.Write(new byte[8]);          // no subsystem data
                w.Write((short)0x0100);        // version
                w.Write(Encoding.ASCII.GetBytes("IM")); // endian indicator as read on this (little-endian) side
                foreach (MLArray a in data)
                {
                    byte[] element = Matrix(a);
                    if (!compress) { w.Write(element); continue; }
                    byte[] z = Zlib(element);
                    w.Write(miCOMPRESSED);
                    w.Write(z.Length);
                    w.Write(z);
                }
            }
        }

        private static byte[] Matrix(MLArray a)
        {
            byte[] name = Encoding.ASCII.GetBytes(a.Name ?? "");
            var body = new MemoryStream();
            var b = new BinaryWriter(body);
            // The flags word carries the class alone, so no complex, global or logical flag is
            // ever set here. csmatio derives these flags from the array's attributes.
            b.Write(miUINT32); b.Write(8); b.Write(a.Type); b.Write(0);   // array flags (class, no flags), nzmax
            b.Write(miINT32); b.Write(8); b.Write(a.M); b.Write(a.N);    // dimensions
            b.Write(miINT8); b.Write(name.Length); b.Write(name); Pad(b, name.Length);
            b.Write(miDOUBLE); b.Write(a.RealBytes); a.WriteReal(b);
            b.Flush();
            var all = new MemoryStream();
            var w = new BinaryWriter(all);
            w.Write(miMATRIX); w.Write((int)body.Length); w.Write(body.ToArray());
            w.Flush();
            return all.ToArray();
        }

        private static void Pad(BinaryWriter b, int length)
        {
            if (length % 8 != 0) b.Write(new byte[8 - length % 8]);
        }

        // zlib stream (RFC 1950): 2-byte header, deflate data, Adler-32 of the input (big-endian).
        private static byte[] Zlib(byte[] data)
        {
            var o = new MemoryStream();
            o.WriteByte(0x78); o.WriteByte(0x9C);
            using (var d = new DeflateStream(o, CompressionMode.Compress, true)) d.Write(data, 0, data.Length);
            uint s1 = 1, s2 = 0;
            foreach (byte x in data) { s1 = (s1 + x) % 65521; s2 = (s2 + s1) % 65521; }
            uint adler = (s2 << 16) | s1;
            o.WriteByte((byte)(adler >> 24)); o.WriteByte((byte)(adler >> 16)); o.WriteByte((byte)(adler >> 8)); o.WriteByte((byte)adler);
            return o.ToArray();
        }
    }
}
