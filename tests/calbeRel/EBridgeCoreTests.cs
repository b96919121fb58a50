/*
 * Builds small "SBC " recordings in fresh temporary folders, laid out for versions 3.1, 3.2 and
 * 3.7, then runs eBridge's FileDecoder and File conversions on them and checks the samples, text,
 * EDF and filtered SBD outputs. The decoding tests hand-build device frames, write them into an
 * SBDAQ's DAQFIFO and start DataDecodingFunction on a thread. They poll DecodeFIFO.WritePointer,
 * then set DaqIsClosed on both the SBDAQ and the FIFO so the loop can end. The filter tests feed
 * SB_Filter.Filter one sine sample at a time and measure the settled peak.
 * Basic.SimulationFile_PatientName is a static that the decoder sets.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using eBridge;
using Xunit;

namespace Tests
{
    // The eBridge layer: recordings read back, converted to txt/EDF, device frames decoded, filters.
    public class EBridgeCoreTests
    {
        /// <summary>
        /// Every header carries this rate, and Sine uses it, so Sine(10, n, 1000) repeats every 100
        /// samples.
        /// </summary>
        const int Rate = 1000;

        /// <summary>
        /// Each test gets its own GUID-named folder, so output files such as path + "txt.txt" never
        /// clash between tests or runs.
        /// </summary>
        static string NewDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "ebcore" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>
        /// n is a sample index, so Sine(50, 5, 1000) = 1000 * sin(π/2) = 1000.
        /// </summary>
        static double Sine(double hz, int n, double amp) => amp * Math.Sin(2 * Math.PI * hz * n / Rate);

        /// <summary>
        /// Each name takes exactly 7 bytes. Write(char) writes one byte for an ASCII char, and
        /// Write("") writes only a zero length prefix, so "Fp1" becomes F, p, 1 and four zero
        /// bytes.
        /// </summary>
        static void Names(BinaryWriter w, params string[] names)
        {
            foreach (var s in names)
                for (int j = 0; j < 7; j++) { if (j < s.Length) w.Write(s[j]); else w.Write(""); }
        }

        /// <summary>
        /// The two channels are interleaved per sample as Int32 values, channel 0 first. The cast
        /// truncates toward zero.
        /// </summary>
        static void Samples(BinaryWriter w, int count, Func<int, int, double> value)
        {
            for (int n = 0; n < count; n++) { w.Write((int)value(0, n)); w.Write((int)value(1, n)); }
        }

        // "SBC " 3.2, laid out as the eBridge Playbox save thread writes it (channels 1 and 2 on).
        static void Write3002(string path, int count, Func<int, int, double> value)
        {
            using (var f = new FileStream(path, FileMode.Create))
            using (var w = new BinaryWriter(f))
            {
                // The version pair 3, 2 is what FileDecoder reports back as Version 3002.
                w.Write("SBC ".ToCharArray()); w.Write(3); w.Write(2);
                w.Write(Rate); w.Write(24); w.Write(5.0); w.Write(1.0);
                // There is one flag byte per channel, and only the first two are set, to match the
                // two channels that Samples interleaves.
                for (int i = 0; i < 64; i++) w.Write((byte)(i < 2 ? 1 : 0));
                w.Write(0L);
                // The fixed offsets put names at 200, patient name at 300, ID at 330 and samples
                // at 350. The decoder joins the name and ID into "Ali Test-7".
                f.Position = 200; Names(w, "Fp1", "Fp2");
                f.Position = 300; w.Write("Ali Test");
                f.Position = 330; w.Write("7");
                f.Position = 350; Samples(w, count, value);
            }
        }

        // "SBC " 3.7, laid out as the desktop Playbox save thread writes it (two EEG channels, patient JSON).
        static void Write3007(string path, int count, Func<int, int, double> value)
        {
            using (var f = new FileStream(path, FileMode.Create))
            using (var w = new BinaryWriter(f))
            {
                // The 3.7 layout puts names at 600 after an Int32, patient JSON at 1600 and
                // samples at 5050.
                w.Write("SBC ".ToCharArray()); w.Write(3); w.Write(7);
                w.Write(Rate); w.Write(24); w.Write(5.0); w.Write(1.0);
                w.Write(40.0); w.Write(100.0); w.Write(1.0); w.Write(40.0); w.Write(1);
                for (int i = 0; i < 130; i++) w.Write((byte)(i < 2 ? 1 : 0));
                w.Write(1); w.Write(1); w.Write(4400); w.Write(25.0); w.Write(10000.0); w.Write(0L);
                f.Position = 600; w.Write(1); Names(w, "Fp1-A1", "Fp2-A2");
                f.Position = 1600; w.Write("{\"Name\":\"Ali Test-7\",\"Report\":\"r1\"}");
                f.Position = 5050; Samples(w, count, value);
            }
        }

        [Fact]
        public void FileDecoderReadsAPlayboxRecording()
        {
            string path = Path.Combine(NewDir(), "000001");
            Write3002(path, 3 * Rate, (ch, n) => ch == 0 ? Sine(10, n, 1000) : 500);
            var decoder = new FileDecoder();
            int[] data = null, channels = null; bool[] labels = null;

            // data comes back channel-major, with channel 0 in 0..2999 and channel 1 in
            // 3000..5999. The ranges skip the first second so that filter settling is not
            // measured.
            Assert.Equal(0, decoder.Open(path, ref data, ref labels, 1.0, 100.0, new calbeRel.SBPanel(), ref channels));
            Assert.Equal(3002, decoder.Version);
            Assert.Equal(Rate, decoder.SampleRate);
            Assert.Equal("Fp1,Fp2", decoder.TrialNumbersStr);
            Assert.Equal("Ali Test-7", Basic.SimulationFile_PatientName);
            Assert.Equal(6000, data.Length);
            // channel 0 is samples 0..2999, channel 1 follows; 10 Hz passes, the offset of channel 1 is removed
            Assert.InRange(data.Skip(1000).Take(1000).Max(), 900, 1050);
            // Skip(5000) is the last second of channel 1. Its constant 500 must fall below 50
            // there, so the offset is removed.
            Assert.InRange(data.Skip(5000).Take(1000).Max(Math.Abs), 0, 50);
        }

        [Fact]
        public void FileOpenConvertsARecordingToTxtAndEdf()
        {
            // in a folder whose name holds a dot, as mktemp -d makes; the EDF lands beside the recording
            string path = Path.Combine(Directory.CreateDirectory(Path.Combine(NewDir(), "v1.2")).FullName, "000002");
            Write3007(path, 3 * Rate, (ch, n) => Sine(10, n, 1000) + (ch == 0 ? Sine(50, n, 500) : 0));

            Assert.Equal("Converted", eBridge.File.Open(path, "txt", "On", 1, ""));
            string[] txt = System.IO.File.ReadAllLines(path + "txt.txt");
            Assert.Equal("FP1-A1-LE\tFP2-A2-LE", txt[0]);
            // The file has one header line plus one line per sample: 3000 + 1.
            Assert.Equal(3 * Rate + 1, txt.Length);
            string prop = System.IO.File.ReadAllText(path + "Property.txt");
            Assert.Contains("Patient Name:Ali Test", prop);
            Assert.Contains("Patient ID:7", prop);
            Assert.Contains("DataLength:3000", prop);

            Assert.Equal("Converted", eBridge.File.Open(path, "EDF", "On", 1, ""));
            byte[] edf = System.IO.File.ReadAllBytes(path + ".edf");
            string Field(int at, int len) => Encoding.ASCII.GetString(edf, at, len).Trim();
            // Standard EDF fixed header fields at their byte offsets: version, patient (here the
            // ID), header bytes, record count, record duration in seconds, and signal count.
            Assert.Equal("0", Field(0, 8));
            Assert.Equal("7", Field(8, 80));
            // The header is 256 bytes plus 256 per signal: 256 + 2 * 256 = 768.
            Assert.Equal("768", Field(184, 8));
            Assert.Equal("1", Field(236, 8));
            Assert.Equal("3", Field(244, 8));
            Assert.Equal("2", Field(252, 4));
            // Per-signal fields are grouped by kind. Labels start at 256 with 16 bytes each, and
            // transducers follow at 256 + 2 * 16.
            Assert.Equal("FP1-A1", Field(256, 16));
            Assert.Equal("FP2-A2", Field(272, 16));
            Assert.Equal("EEG", Field(256 + 2 * 16, 80));
            // Samples-per-record comes after 216 bytes of earlier per-signal fields (16 + 80 + 8 *
            // 6 + 80) for each of the two signals.
            Assert.Equal("3000", Field(256 + 2 * 216, 8));
            Assert.Equal(768 + 2 * 2 * 3000, edf.Length);
            // The single 3-second record stores each signal's 3000 Int16 samples one after
            // another.
            short Sample(int ch, int n) => BitConverter.ToInt16(edf, 768 + 2 * (ch * 3000 + n));
            // the 50 Hz part of channel 1 is notched out: both channels keep only the 10 Hz sine
            for (int ch = 0; ch < 2; ch++)
                Assert.InRange(Enumerable.Range(2000, 1000).Max(n => Sample(ch, n)), 900, 1100);
        }

        [Fact]
        public void FileOpenConvertsARecordingShorterThanTwoSeconds()
        {
            string path = Path.Combine(NewDir(), "000003");
            // Rate / 2 is 500 samples, under two seconds. The conversion must still succeed and
            // write 500 + 1 lines.
            Write3007(path, Rate / 2, (ch, n) => Sine(10, n, 1000));

            Assert.Equal("Converted", eBridge.File.Open(path, "txt", "Off", 1, ""));
            Assert.Equal(Rate / 2 + 1, System.IO.File.ReadAllLines(path + "txt.txt").Length);
        }

        [Fact]
        public void FileOpenCutsAnEventSegmentFromItsTime()
        {
            string path = Path.Combine(NewDir(), "000004");
            // Each sample equals its index, so an output line shows which sample it came from.
            Write3007(path, 3 * Rate, (ch, n) => n);
            System.IO.File.WriteAllText(path + ".Event", "Rest=1000\n");

            Assert.Equal("Converted", eBridge.File.Open(path, "RawData", "Off", 1, ""));
            string[] rest = System.IO.File.ReadAllLines(path + "RawDataRest.txt");
            // At 1000 samples a second, "Rest=1000" starts the segment at sample 1000. It runs to
            // the end, so the file holds 2000 samples plus a header.
            Assert.Equal(2 * Rate + 1, rest.Length);
            Assert.Equal("1000\t1000\t", rest[1]);
        }

        // "SBC " 3.1 with the first `channels` channels on; samples from byte 200, interleaved.
        static void Write3001(string path, int channels, int count, Func<int, int, double> value)
        {
            using (var f = new FileStream(path, FileMode.Create))
            using (var w = new BinaryWriter(f))
            {
                w.Write("SBC ".ToCharArray()); w.Write(3); w.Write(1);
                w.Write(Rate); w.Write(24); w.Write(5.0); w.Write(1.0);
                // There are 32 flag bytes here, and the first `channels` of them are set.
                for (int i = 0; i < 32; i++) w.Write((byte)(i < channels ? 1 : 0));
                w.Write(0L);
                f.Position = 200;
                for (int n = 0; n < count; n++)
                    for (int ch = 0; ch < channels; ch++) w.Write((int)value(ch, n));
            }
        }

        [Fact]
        public void FilteredSbdExportOfOneThreeAndAShortRecording()
        {
            string dir = NewDir();
            // The cases are one channel and three channels over 3 s, plus two channels over 0.5 s.
            foreach (var (channels, count) in new[] { (1, 3 * Rate), (3, 3 * Rate), (2, Rate / 2) })
            {
                string path = Path.Combine(dir, "sbd" + channels);
                // a 10 Hz sine on an offset of 500
                Write3001(path, channels, count, (ch, n) => 500 + Sine(10, n, 1000));

                Assert.Equal("Converted", eBridge.File.Open_SBC3001_SBD(path));
                byte[] sbd = System.IO.File.ReadAllBytes(path + "Filtered.sbd");
                // The 200-byte header is kept and every sample stays an Int32. With 3 channels
                // that is 200 + 4 * 3 * 3000 = 36200 bytes.
                Assert.Equal(200 + 4 * channels * count, sbd.Length);
                // The flag bytes start at 36, after "SBC " and four Int32 and two double header
                // fields (4 + 16 + 16).
                Assert.Equal(channels, Enumerable.Range(36, 32).Count(i => sbd[i] == 1));
                // Short recordings are checked only for size and flags. Their last-second window
                // would lie past their end.
                if (count < 2 * Rate) continue;
                // every channel is filtered: the offset is gone and the 10 Hz sine passes
                for (int ch = 0; ch < channels; ch++)
                    Assert.InRange(Enumerable.Range(2 * Rate, Rate).Max(n => Math.Abs(BitConverter.ToInt32(sbd, 200 + 4 * (n * channels + ch)))), 900, 1100);
            }
        }

        [Fact]
        public void DataDecodingTurnsDeviceFramesIntoChannelSamples()
        {
            // DecodeProperty picks the decoder from DataPackFormat. With AvailableChannels=2 it
            // reports 4 channels, which here are the two signal channels followed by the two
            // leading bytes of each sample.
            var daq = new SBDAQ { PropertyStr = "DataPackFormat=SBd2019A;AvailableChannels=2;SampleRate=1000", DaqStatus = 0 };
            daq.DecodeProperty();
            Assert.IsType<DataDecoding_SBd2019A>(daq.DataDecoding1);
            Assert.Equal(4, daq.DAQProperties1.NumberOfChannels);
            daq.DAQFIFO1 = new FiFo.DAQFIFO(8192);

            // sync word, header (packet 0, battery 80), 16 samples of AUX, check and the two channels, trailer
            var frame = new System.Collections.Generic.List<byte> { 0x9B, 85, 189, 103, 0, 0, 0, 80 };
            for (int s = 0; s < 16; s++)
            {
                // Each sample opens with bytes 3 and 0x20. These land negated in channels 2 and 3.
                frame.Add(3); frame.Add(0x20);
                // The first sample carries 24-bit little-endian values: E8 03 00 = 1000 and 56 34
                // 12 = 0x123456. Later samples carry 16-bit steps that are subtracted, so channel
                // 0 goes 1000 - (-5) = 1005 and is stored as -1005.
                if (s == 0) frame.AddRange(new byte[] { 0xE8, 0x03, 0x00, 0x56, 0x34, 0x12 });
                else { frame.AddRange(BitConverter.GetBytes((short)-5)); frame.AddRange(BitConverter.GetBytes((short)7)); }
            }
            frame.AddRange(new byte[7]);
            // The reader is a background thread and Join is bounded, so a stuck decoding loop
            // cannot hold the test process.
            var reader = new Thread(daq.DataDecodingFunction) { IsBackground = true };
            reader.Start();
            daq.DAQFIFO1.WriteFIFO(frame.ToArray(), frame.Count);
            for (int t = 0; t < 500 && daq.DecodeFIFO.WritePointer < 16; t++) Thread.Sleep(10);
            // Setting both closed flags lets DataDecodingFunction leave its loop once the frame is
            // consumed.
            daq.DaqIsClosed = 1; daq.DAQFIFO1.DaqIsClosed = 1;
            reader.Join(2000);

            Assert.Equal(16, daq.DecodeFIFO.WritePointer);
            // samples are stored negated: channel 1 climbs by 5 from 1000, channel 2 falls by 7 from 0x123456
            for (int k = 0; k < 16; k++)
            {
                Assert.Equal(-(1000 + 5 * k), daq.DecodeFIFO.DataChannel[0, k]);
                Assert.Equal(-(0x123456 - 7 * k), daq.DecodeFIFO.DataChannel[1, k]);
                Assert.Equal(-3, daq.DecodeFIFO.DataChannel[2, k]);
                Assert.Equal(-0x20, daq.DecodeFIFO.DataChannel[3, k]);
            }
        }

        [Fact]
        public void DataDecodingFillsPacketsLostAcrossTheCounterWrap()
        {
            var daq = new SBDAQ { PropertyStr = "DataPackFormat=SBd2019A;AvailableChannels=2;SampleRate=1000", DaqStatus = 0 };
            daq.DecodeProperty();
            daq.DAQFIFO1 = new FiFo.DAQFIFO(8192);
            // The counter is preset to 65535, so the frame's counter of 1 leaves a gap across the
            // wrap.
            daq.DataDecoding1.PacketCounter = 65535;
            // packets 65535 and 0 are lost: the next frame carries counter 1
            var frame = new System.Collections.Generic.List<byte> { 0x9B, 85, 189, 103, 0, 1, 0, 80 };
            for (int s = 0; s < 16; s++)
            {
                frame.Add(3); frame.Add(0x20);
                // The values are all zero, because only the number of samples written is checked.
                frame.AddRange(new byte[s == 0 ? 6 : 4]);
            }
            frame.AddRange(new byte[7]);
            var reader = new Thread(daq.DataDecodingFunction) { IsBackground = true };
            reader.Start();
            daq.DAQFIFO1.WriteFIFO(frame.ToArray(), frame.Count);
            for (int t = 0; t < 200 && daq.DecodeFIFO.WritePointer < 48; t++) Thread.Sleep(10);
            daq.DaqIsClosed = 1; daq.DAQFIFO1.DaqIsClosed = 1;
            reader.Join(2000);

            // two lost packets of 16 samples each, then the 16 received ones
            Assert.Equal(48, daq.DecodeFIFO.WritePointer);
        }

        [Fact]
        public void NotchAndBandFiltersOnKnownSines()
        {
            // peak of the output over the last second of a 2 s sine
            double Peak(SB_Filter.Filter f, double hz, bool notch) =>
                Enumerable.Range(0, 2 * Rate).Select(n => notch ? f.NotchFiltering(Sine(hz, n, 1000)) : f.OnLineFilter(Sine(hz, n, 1000))).ToArray()
                          .Skip(Rate).Max(Math.Abs);

            // Cutoffs are given as a fraction of the rate, for example 50.0 / Rate = 0.05. Each
            // filter is checked on one frequency it passes and one it blocks.
            Assert.InRange(Peak(new SB_Filter.Filter(50.0 / Rate, 2, "NotchFilter", 0), 50, true), 0, 20);
            Assert.InRange(Peak(new SB_Filter.Filter(50.0 / Rate, 2, "NotchFilter", 0), 10, true), 950, 1050);
            Assert.InRange(Peak(new SB_Filter.Filter(40.0 / Rate, 2, "Lowpass", 0), 10, false), 950, 1050);
            Assert.InRange(Peak(new SB_Filter.Filter(40.0 / Rate, 2, "Lowpass", 0), 200, false), 0, 60);
            Assert.InRange(Peak(new SB_Filter.Filter(1.0 / Rate, 2, "Highpass", 0), 10, false), 950, 1050);
            // Left unfiltered, the 0.1 Hz sine would reach 1000 * sin(0.4π) ≈ 951 by 2 s. The
            // highpass must keep it under 20.
            Assert.InRange(Peak(new SB_Filter.Filter(1.0 / Rate, 2, "Highpass", 0), 0.1, false), 0, 20);
        }
    }
}
