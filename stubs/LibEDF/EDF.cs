// Stand-in for the LibEDF writer: EDFFile.Save writes a real EDF file (European Data Format):
// a 256-byte ASCII header, 256 ASCII bytes per signal, then the data records of 16-bit
// little-endian samples.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace LibEDF { }

namespace LibEDF_DotNet
{
    public class EDFField<T>
    {
        public T Value;
    }

    public class EDFHeader
    {
        public EDFField<string> Version = new EDFField<string> { Value = "0" };
        public EDFField<string> PatientID = new EDFField<string> { Value = "" };
        public EDFField<string> RecordID = new EDFField<string> { Value = "" };
        public EDFField<string> StartDate = new EDFField<string> { Value = "" };
        public EDFField<string> StartTime = new EDFField<string> { Value = "" };
        public EDFField<string> Reserved = new EDFField<string> { Value = "" };
        public EDFField<int> NumberOfDataRecords = new EDFField<int>();
        public EDFField<double> DurationOfDataRecord = new EDFField<double>();
        public EDFField<short> NumberOfSignals = new EDFField<short>();
        public EDFField<string[]> SignalsReserved = new EDFField<string[]>();
    }

    public class EDFSignal
    {
        public EDFField<string> Label = new EDFField<string> { Value = "" };
        public EDFField<string> TransducerType = new EDFField<string> { Value = "" };
        public EDFField<string> PhysicalDimension = new EDFField<string> { Value = "" };
        public EDFField<double> PhysicalMinimum = new EDFField<double>();
        public EDFField<double> PhysicalMaximum = new EDFField<double>();
        public EDFField<int> DigitalMinimum = new EDFField<int>();
        public EDFField<int> DigitalMaximum = new EDFField<int>();
        public EDFField<string> Prefiltering = new EDFField<string> { Value = "" };
        /// <summary>Samples in each data record.</summary>
        public EDFField<int> NumberOfSamples = new EDFField<int>();
        public EDFField<string> Reserved = new EDFField<string> { Value = "" };
        /// <summary>All samples, record after record.</summary>
        public short[] Samples = new short[0];
    }

    public class EDFFile
    {
        public EDFHeader Header = new EDFHeader();
        public EDFSignal[] Signals = new EDFSignal[0];

        public void Save(string path)
        {
            int ns = Signals.Length;
            var h = new StringBuilder();
            h.Append(Field(Header.Version.Value, 8));
            h.Append(Field(Header.PatientID.Value, 80));
            h.Append(Field(Header.RecordID.Value, 80));
            h.Append(Field(Header.StartDate.Value, 8));
            h.Append(Field(Header.StartTime.Value, 8));
            h.Append(Field((256 + 256 * ns).ToString(CultureInfo.InvariantCulture), 8));
            h.Append(Field(Header.Reserved.Value, 44));
            h.Append(Field(Header.NumberOfDataRecords.Value.ToString(CultureInfo.InvariantCulture), 8));
            h.Append(Field(Number(Header.DurationOfDataRecord.Value), 8));
            h.Append(Field(ns.ToString(CultureInfo.InvariantCulture), 4));
            foreach (var s in Signals) h.Append(Field(s.Label.Value, 16));
            foreach (var s in Signals) h.Append(Field(s.TransducerType.Value, 80));
            foreach (var s in Signals) h.Append(Field(s.PhysicalDimension.Value, 8));
            foreach (var s in Signals) h.Append(Field(Number(s.PhysicalMinimum.Value), 8));
            foreach (var s in Signals) h.Append(Field(Number(s.PhysicalMaximum.Value), 8));
            foreach (var s in Signals) h.Append(Field(s.DigitalMinimum.Value.ToString(CultureInfo.InvariantCulture), 8));
            foreach (var s in Signals) h.Append(Field(s.DigitalMaximum.Value.ToString(CultureInfo.InvariantCulture), 8));
            foreach (var s in Signals) h.Append(Field(s.Prefiltering.Value, 80));
            foreach (var s in Signals) h.Append(Field(s.NumberOfSamples.Value.ToString(CultureInfo.InvariantCulture), 8));
            for (int i = 0; i < ns; i++)
            {
                string[] r = Header.SignalsReserved.Value;
                h.Append(Field(r != null && i < r.Length ? r[i] : Signals[i].Reserved.Value, 32));
            }

            using (var w = new BinaryWriter(System.IO.File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes(h.ToString()));
                // Each record holds NumberOfSamples samples of each signal in turn; missing samples are 0.
                for (int rec = 0; rec < Header.NumberOfDataRecords.Value; rec++)
                    foreach (var s in Signals)
                        for (int k = 0, n = s.NumberOfSamples.Value; k < n; k++)
                        {
                            int idx = rec * n + k;
                            short v = s.Samples != null && idx < s.Samples.Length ? s.Samples[idx] : (short)0;
                            w.Write((byte)(v & 0xFF));
                            w.Write((byte)((v >> 8) & 0xFF));
                        }
            }
        }

        private static string Number(double v)
        {
            // Fewer decimals until the number fits the 8 characters of its field.
            string s = "";
            for (int d = 6; d >= 0; d--)
                if ((s = v.ToString("0." + new string('#', d), CultureInfo.InvariantCulture)).Length <= 8) break;
            return s;
        }

        // Fixed-width ASCII field, left-aligned and padded with spaces (cut if too long).
        private static string Field(string value, int width)
        {
            var b = new StringBuilder(width);
            foreach (char c in value ?? "") b.Append(c >= 32 && c < 127 ? c : '?');
            string s = b.ToString();
            return s.Length >= width ? s.Substring(0, width) : s.PadRight(width);
        }
    }
}
