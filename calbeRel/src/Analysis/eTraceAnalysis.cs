/*
 * Measures features of a sampled voltage trace and formats them as a text report. A caller first
 * picks an analysis with AnalyzeModeInitalaizer. That call points PA to PM at a block of 100
 * SamplePoint slots and marks which points the user places; for names that are not built in, it
 * loads point definitions from eTraceTemplate.txt. DoAnalysis then writes a recording header, runs
 * the matching DoAnalysis_ routine or replays the template's command lines through TemplateLoad,
 * and joins every ShowResult entry into one string. Each measurement helper reads sample indices
 * from the n fields and writes indices and scaled values back into SamplePoint, so later steps
 * build on earlier ones. The field i is a loop counter shared by most methods, and the crossing
 * searches read its value after their loops end.
 */
using eBridge;
using System;
using System.Drawing;
using System.IO;
using File = System.IO.File;

namespace Analysis
{
	/// <summary>
	/// Holds the trace settings, the point table and the result list for one analysis. Every method
	/// reads and writes these shared fields, so calls on one instance run one after another, each
	/// seeing what the previous one left behind.
	/// </summary>
	public class eTraceAnalysis
	{
		/// <summary>
		/// One named point of the analysis. n is a sample index (ten per millisecond in the
		/// reports) and Value is a scaled voltage or computed measure. Type records how the point
		/// was made: 1 for points the user places, 0 for computed or fixed points, 2 for template
		/// VALUE slots, and 3 after AnalyzeModeInitalaizer resets the table.
		/// </summary>
		public class SamplePoints
		{
			/// <summary>
			/// Sample index into the data buffer. In the spike count mode the C and D entries hold
			/// voltage levels in raw units instead, because DoAnalysis_SpikeCount compares them
			/// against sample values.
			/// </summary>
			public int n;
			public int Time;
			public double Value;
			public string Name;
			public Color color;
			public int Null;
			/// <summary>
			/// Set to 1 when a crossing search fails and the point falls back to a window edge. It
			/// is passed to SetResult, which then prints the value with a leading question mark.
			/// </summary>
			public int Error;
			public int Type;
			/// <summary>
			/// Set to 1 only for the spike count level points C and D.
			/// </summary>
			public int Orientaion;
			public string Text;
		}
		/// <summary>
		/// mode selects the 100-slot block of SamplePoint in use, and Name picks the analysis
		/// DoAnalysis runs. ResultNumber is the index of the last ShowResult entry written, which
		/// is rn - 1 after each run.
		/// </summary>
		public class Settings
		{
			public int mode;
			public string Name;
			public Color[] LineColor = new Color[100];
			public int ActiveLine = 0;
			public int ResultNumber;
			public int VerticalOffset;
		}
		public struct SaveResults
		{
			public double Data;
			public string Text;
			public int Show;
			public int Save;
			public string SaveText;
		}
		/// <summary>
		/// One report entry built by SetResult. DoAnalysis concatenates ShowHeader and DataText,
		/// while SaveHeader and SaveMode name the value; SaveMode 1 also pads the text to seven
		/// characters.
		/// </summary>
		public struct ShowResults
		{
			public string DataText;
			public string ShowHeader;
			public int ShowMode;
			public int SaveMode;
			public string SaveHeader;
		}

		/// <summary>
		/// Next free slot for TemplateInit. It starts at the block start, Setting.mode * 100, so
		/// template points fill the block from its first slot.
		/// </summary>
		private int MemoryAllocationNumber = 0;
		public int ChannelNumber = 0;

		/// <summary>
		/// Per-channel gain shown in the header, indexed by ChannelNumber, so ChannelNumber must be
		/// 0 to 3.
		/// </summary>
		public int[] Gain = new int[4];
		/// <summary>
		/// Count of ShowResult entries written. SetResult writes at this index and increments it,
		/// and DoAnalysis resets it to 0.
		/// </summary>
		public int rn = 0;
		/// <summary>
		/// Twenty blocks of 100 slots, one block per mode; the constructor fills every slot.
		/// </summary>
		public SamplePoints[] SamplePoint = new SamplePoints[2000];
		/// <summary>
		/// Slot indices of the named points A to M. These defaults are block 0, and
		/// AnalyzeModeInitalaizer moves them to mode * 100 + 0 through mode * 100 + 12.
		/// </summary>
		public int PA = 0, PB = 1, PC = 2, PD = 3, PE = 4, PF = 5, PG = 6, PH = 7, PI = 8, PJ = 9, PK = 10, PL = 11, PM = 12;
		/// <summary>
		/// Only VScale[0] is read. It turns raw samples into the reported voltages, and Energy
		/// squares it.
		/// </summary>
		public double[] VScale = new double[4];
		/// <summary>
		/// G's value from DoAnalysis_PS divided back into raw sample units.
		/// </summary>
		public double PGV = 0;
		private int old_version_file = 0;

		private int SettingChanged = 0;
		private int Scope_parameters_step_d = 1;
		private int ta1 = 0, ta2 = 0;
		/// <summary>
		/// i is the loop counter shared by the measurement methods. Several of them read it after a
		/// loop to learn where a search stopped, so any call made inside such a loop would move it.
		/// </summary>
		private int a1, a2, a3, a4, i, j;
		public eTraceScope SBOffscope;
		public int TrialNumbers = 1;
		public int TrialPeriod = 0;
		public int RecordingTime = 0;
		public int SampleRate = 1;
		public int StimCurrent1 = 0;
		public int StimCurrent2 = 0;
		public int channel_numbers = 1;
		/// <summary>
		/// Overwritten with A's index by the EPSP, VP+EPSP and PS routines, so the baseline is the
		/// mean of samples 0 to A - 1.
		/// </summary>
		public int BaseLineSamplePoint = 100;
		public int EnabledTrialNumbers = 0;
		/// <summary>
		/// Report entries, filled in order by SetResult; one run must stay under 2000 entries.
		/// </summary>
		public ShowResults[] ShowResult = new ShowResults[2000];
		/// <summary>
		/// Entries 4, 7 and 8 are cleared by the VP+EPSP routine, and entries 5, 11 and 12 by the
		/// PS routine.
		/// </summary>
		public int[] analysisNullPoint = new int[20];
		public Settings Setting = new Settings();


		/// <summary>
		/// Creates every SamplePoint slot up front, so later code can write fields of any slot
		/// without a null check.
		/// </summary>
		public eTraceAnalysis()
		{
			for (int i = 0; i < 2000; i++)
			{
				SamplePoint[i] = new SamplePoints();
			}
		}
		/// <summary>
		/// Sums the squares of buf[t1] through buf[t2] inclusive. Only when t1 &lt; t2 is the sum
		/// scaled by VScale[0] squared, divided by 1,000,000 and rounded to two decimals. With t1
		/// == t2 the single raw square is returned, and with t1 &gt; t2 the result is 0. Example:
		/// samples 100 and 200 with VScale[0] 0.5 give 50000 * 0.25 / 1000000 = 0.0125, rounded to
		/// 0.01.
		/// </summary>
		private double Energy(int[] buf, int t1, int t2)
		{
			double U = 0;
				for (i = t1; i <= t2; i++)
				{
					U += Math.Pow(buf[i], 2);
				}
			if (t1 < t2)
			{
				U = (U * VScale[0] * VScale[0]) / (1000 * 1000);
				U = Math.Round(U, 2);
			}
			return U;
		}
		private void TenNinetySlope(int[] buf, string[] Command)
		{
			double Us10 = 0;
			double Us90 = 0;
			double Us0 = 0;
			double Us100 = 0;
			double Vsub = 0;
			int Found = 0;
			int ts1 = SamplePoint[MemoryPosition(Command[1])].n;
			int ts2 = SamplePoint[MemoryPosition(Command[2])].n;
			int ts3 = SamplePoint[MemoryPosition(Command[3])].n;
			if (Command.Length > 2)
			{
				if (ts3 > ts2)
				{
					if (buf[ts3] < buf[ts2])
					{
						Us100 = (buf[ts3] - buf[ts2]) * 0.9f + buf[ts2];
						Us0 = (buf[ts3] - buf[ts2]) * 0.1f + buf[ts2];
						for (i = ts2; Found == 0 && i <= ts3; i++)
						{
							if (i == 0) i = 1;
							if (buf[i] >= Us100 && buf[i + 1] < Us100) Found = 1;
						} if (Found == 1) Us90 = i;
						Found = 0;
						for (i = ts2; Found == 0 && i <= ts3; i++)
						{
							if (i == 0) i = 1;
							if (buf[i] >= Us0 && buf[i + 1] < Us0) Found = 1;
						} if (Found == 1) Us10 = i;
					}
					else
					{
						Us100 = (buf[ts3] - buf[ts2]) * 0.9f + buf[ts2];
						Us0 = (buf[ts3] - buf[ts2]) * 0.1f + buf[ts2];
						for (i = ts2; Found == 0 && i <= ts3; i++)
						{
							if (i == 0) i = 1;
							if (buf[i] <= Us100 && buf[i + 1] > Us100) Found = 1;
						} if (Found == 1) Us90 = i;
						Found = 0;
						for (i = ts2; Found == 0 && i <= ts3; i++)
						{
							if (i == 0) i = 1;
							if (buf[i] <= Us0 && buf[i + 1] > Us0) Found = 1;
						} if (Found == 1) Us10 = i;
					}
					Vsub = 10 * (Us100 - Us0) / (Us90 - Us10);
					Vsub = Vsub * 1000 * VScale[0];
					Vsub = (int)(Vsub * 100f) / 100f;
				}
				SamplePoint[ts1].Value = Vsub;
			}
		}
		/// <summary>
		/// Slope between the 10% and 90% levels of the change from buf[t1] to buf[t2], in the same
		/// units as Slope. Each level's index is its first crossing when scanning forward from t1.
		/// Which crossing direction counts depends on whether the trace rises or falls overall
		/// between the endpoints. Returns 0 when t2 &lt;= t1.
		/// </summary>
		private double TenNinetySlope(int[] buf, int t1, int t2)
		{
			double Us10 = 0;
			double Us90 = 0;
			double Us0 = 0;
			double Us100 = 0;
			double Vsub = 0;
			int Found = 0;
			if (t2 > t1)
			{
				// Falling trace: look for samples going from at or above a level to below it.
				if (buf[t2] < buf[t1])
				{
					// Us100 holds the 90% level and Us0 the 10% level. The int difference times a
					// float constant makes these single-precision values; buf[t1] 0 and buf[t2]
					// 100 give 90 and 10.
					Us100 = (buf[t2] - buf[t1]) * 0.9f + buf[t1];
					Us0 = (buf[t2] - buf[t1]) * 0.1f + buf[t1];
					// When the crossing at sample c is found, the loop's i++ still runs once, so i
					// ends at c + 1. Both indices carry the same +1, so their difference is
					// unaffected. If a level is never crossed, its index stays 0.
					for (i = t1; Found == 0 && i <= t2; i++)
					{
						if (i == 0) i = 1;
						if (buf[i] >= Us100 && buf[i + 1] < Us100) Found = 1;
					} if (Found == 1) Us90 = i;
					Found = 0;
					for (i = t1; Found == 0 && i <= t2; i++)
					{
						if (i == 0) i = 1;
						if (buf[i] >= Us0 && buf[i + 1] < Us0) Found = 1;
					} if (Found == 1) Us10 = i;
				}
				else
				{
					// Rising trace: look for samples going from at or below a level to above it.
					Us100 = (buf[t2] - buf[t1]) * 0.9f + buf[t1];
					Us0 = (buf[t2] - buf[t1]) * 0.1f + buf[t1];
					for (i = t1; Found == 0 && i <= t2; i++)
					{
						if (i == 0) i = 1;
						if (buf[i] <= Us100 && buf[i + 1] > Us100) Found = 1;
					} if (Found == 1) Us90 = i;
					Found = 0;
					for (i = t1; Found == 0 && i <= t2; i++)
					{
						if (i == 0) i = 1;
						if (buf[i] <= Us0 && buf[i + 1] > Us0) Found = 1;
					} if (Found == 1) Us10 = i;
				}
				// At ten samples per millisecond, 10 * level change / sample distance is a rate
				// per millisecond, and * 1000 makes it per second. Example: levels 90 and 10
				// crossed at indices 21 and 13 give 10 * 80 / 8 = 100, then 100000 * VScale[0].
				Vsub = 10 * (Us100 - Us0) / (Us90 - Us10);
				Vsub = Vsub * 1000 * VScale[0];
				// Truncates toward zero to two decimals: 12.349 becomes 12.34 and -12.349 becomes
				// -12.34.
				Vsub = (int)(Vsub * 100f) / 100f;
			}
			return Vsub;
		}
		private double TenNinetySlopePS(int[] buf, int t1, int t2)
		{
			double Us10 = 0;
			double Us90 = 0;
			double Us0 = 0;
			double Us100 = 0;
			double Vsub = 0;
			int Found = 0;
			if (t2 > t1)
			{
				Us100 = (buf[t2] - buf[t1]) * 0.9f + buf[t1];
				Us0 = (buf[t2] - buf[t1]) * 0.1f + buf[t1];
				for (i = t1; Found == 0 && i <= t2; i++)
				{
					if (i == 0) i = 1;
					if (buf[i] <= Us100 && buf[i + 1] > Us100) Found = 1;
				} if (Found == 1) Us90 = i;
				Found = 0;
				for (i = t1; Found == 0 && i <= t2; i++)
				{
					if (i == 0) i = 1;
					if (buf[i] <= Us0 && buf[i + 1] > Us0) Found = 1;
				} if (Found == 1) Us10 = i;
			}
			Vsub = 10 * (Us100 - Us0) / (Us90 - Us10);
			Vsub = Vsub * 1000 * VScale[0];
			Vsub = (int)(Vsub * 100f) / 100f;
			return Vsub;
		}
		public void Stat(int[] buf, string[] Command)
		{
			int NOfPoints, tsearch, tsearchend;
			int pp = MemoryPosition(Command[4]);
			if (pp > -1)
			{
			}
		}
		/// <summary>
		/// Finds where the trace leaves a noise band and stores that index in the point named by
		/// Command[1]. The band is the mean ± 2 standard deviations of samples 0 to tMPP - 1, where
		/// tMPP is the index of the point named in Command[4]. The scan runs from the Command[2]
		/// point toward the Command[3] point, forward or backward, for the crossing type named in
		/// Command[5]. All the names must exist in the current block.
		/// </summary>
		public void Search(int[] buf, string[] Command)
		{
			if (Command.Length > 4)
			{
				double threshold1, threshold2;
				int SP = MemoryPosition(Command[1]);
				int tsearch = SamplePoint[MemoryPosition(Command[2])].n;
				int tsearchend = SamplePoint[MemoryPosition(Command[3])].n;
				double Us10 = 0;
				double Us90 = 0;
				double Us0 = 0;
				double Us100 = 0;
				int tMPP = SamplePoint[MemoryPosition(Command[4])].n;
				double MPP = 0;
				double MPPAdd = 0;
				double MPPAddS = 0;
				double MPPSqr = 0;
				double MPPVariance = 0;
				double MPPStndDeviation = 0;
				double MPPStndEror = 0;
				double MPPStndEroror = 0;
				double MPPunf = 0;
				// A running sum and sum of squares give the mean and sample variance in one pass.
				// Example: samples 10, 12, 8, 10 give sum 40 and squares 408. The variance is (408
				// - 1600/4) / 3 = 2.67 and the standard deviation 1.63, so the band is 6.73 to
				// 13.27.
				for (i = 0; i < tMPP; i++)
				{
					MPP = buf[i];
					MPPAdd += MPP;
					MPPSqr += MPP * MPP;
				}
				MPPunf = MPPAdd;
				// With tMPP 0 the mean and deviation stay 0, and with tMPP 1 the deviation stays
				// 0. In both cases the band collapses to a single level.
				if (tMPP > 0) MPPunf /= tMPP;
				if (tMPP > 1)
				{
					MPPVariance = (MPPSqr - (MPPAdd * MPPAdd / tMPP)) / (tMPP - 1);
					MPPStndDeviation = Math.Pow(MPPVariance, 0.5);
					MPPStndEror = MPPStndDeviation / Math.Pow(tMPP, 0.5);
				};
				threshold1 = MPPunf - 2 * MPPStndDeviation;
				threshold2 = MPPunf + 2 * MPPStndDeviation;
				string Direction = Command[5];
				int SearchDone = 0;
				if (tsearchend > tsearch)
				{
					// UP looks for a rise through the lower edge, DOWN for a fall through the
					// upper edge, and UPDOWN for either. The comparison is case-sensitive, and
					// TemplateLoad passes the direction upper-cased.
					if (Direction == "UP")
					{
						for (i = tsearch; i <= tsearchend && SearchDone == 0; i++)
						{
							if (buf[i] <= threshold1 && buf[i + 1] > threshold1) SearchDone = 1;
						}
					}
					if (Direction == "DOWN")
					{
						for (i = tsearch; i <= tsearchend && SearchDone == 0; i++)
						{
							if (buf[i] >= threshold2 && buf[i + 1] < threshold2) SearchDone = 1;
						}
					}
					if (Direction == "UPDOWN")
					{
						for (i = tsearch; i <= tsearchend && SearchDone == 0; i++)
						{
							if (buf[i] <= threshold1 && buf[i + 1] > threshold1) SearchDone = 1;
							if (buf[i] >= threshold2 && buf[i + 1] < threshold2) SearchDone = 1;
						}
					}
				}
				else
				{
					if (Direction == "UP")
					{
						for (i = tsearch; i >= tsearchend && SearchDone == 0; i--)
						{
							if (buf[i] >= threshold1 && buf[i + 1] < threshold1) SearchDone = 1;
						}
					}
					if (Direction == "DOWN")
					{
						for (i = tsearch; i >= tsearchend && SearchDone == 0; i--)
						{
							if (buf[i] <= threshold2 && buf[i + 1] > threshold2) SearchDone = 1;
						}
					}
					if (Direction == "UPDOWN")
					{
						for (i = tsearch; i >= tsearchend && SearchDone == 0; i--)
						{
							if (buf[i] >= threshold1 && buf[i + 1] < threshold1) SearchDone = 1;
							if (buf[i] <= threshold2 && buf[i + 1] > threshold2) SearchDone = 1;
						}
					}
				}
				// After a forward hit, i is one past the crossing sample; after a backward hit it
				// is one before it, because the loop step runs once more. With no hit, i ends one
				// beyond tsearchend.
				SamplePoint[SP].n = i;
			}
		}
		/// <summary>
		/// Like Search, but the levels come from the two endpoint samples rather than from baseline
		/// statistics. Vsearch lies 95% and Vsearch2 5% of the way from buf[tsearch] to
		/// buf[tsearchend]; 0 at the start and 100 at the end give 95 and 5. The found index,
		/// offset by the loop step as in Search, goes to the point named by Command[1].
		/// </summary>
		public void Search2(int[] buf, string[] Command)
		{
			if (Command.Length > 4)
			{
				double threshold1, threshold2;
				int SP = MemoryPosition(Command[1]);
				int tsearch = SamplePoint[MemoryPosition(Command[2])].n;
				int tsearchend = SamplePoint[MemoryPosition(Command[3])].n;
				double VP = buf[tsearch];
				double VPM = buf[tsearchend];
				double Vsearch = VPM - ((VPM - VP) * 0.05);
				double Vsearch2 = VPM - ((VPM - VP) * 0.95);
				string Direction = Command[5];
				int SearchDone = 0;
				if (tsearchend > tsearch)
				{
					Vsearch = VPM - ((VPM - VP) * 0.05);
					if (Direction == "UP")
					{
						for (i = tsearch; i <= tsearchend && SearchDone == 0; i++)
						{
							if (buf[i] <= Vsearch && buf[i + 1] > Vsearch) SearchDone = 1;
						}
					}
					if (Direction == "DOWN")
					{
						for (i = tsearch; i <= tsearchend && SearchDone == 0; i++)
						{
							if (buf[i] >= Vsearch2 && buf[i + 1] < Vsearch2) SearchDone = 1;
						}
					}
					if (Direction == "UPDOWN")
					{
						for (i = tsearch; i <= tsearchend && SearchDone == 0; i++)
						{
							if (buf[i] <= Vsearch && buf[i + 1] > Vsearch) SearchDone = 1;
							if (buf[i] >= Vsearch2 && buf[i + 1] < Vsearch2) SearchDone = 1;
						}
					}
				}
				else
				{
					// This is the same 95% level, written from the start value: a start of 100 and
					// an end of 0 give 100 - 95 = 5.
					Vsearch = VP - ((VP - VPM) * 0.95);
					if (Direction == "UP")
					{
						for (i = tsearch; i >= tsearchend && SearchDone == 0; i--)
						{
							if (buf[i] >= Vsearch && buf[i + 1] < Vsearch) SearchDone = 1;
						}
					}
					if (Direction == "DOWN")
					{
						for (i = tsearch; i >= tsearchend && SearchDone == 0; i--)
						{
							if (buf[i] >= Vsearch2 && buf[i + 1] < Vsearch2) SearchDone = 1;
						}
					}
					if (Direction == "UPDOWN")
					{
						for (i = tsearch; i >= tsearchend && SearchDone == 0; i--)
						{
							if (buf[i] <= Vsearch && buf[i + 1] > Vsearch) SearchDone = 1;
							if (buf[i] >= Vsearch2 && buf[i + 1] < Vsearch2) SearchDone = 1;
						}
					}
				}
				SamplePoint[SP].n = i;
			}
		}
		public void Freq1(int[] DataBuf, string[] Command)
		{
			if (Command.Length > 6)
			{
				int SP = MemoryPosition(Command[1]);
				int tsearch = SamplePoint[MemoryPosition(Command[2])].n;
				int tsearchend = SamplePoint[MemoryPosition(Command[3])].n;
				double f1 = System.Convert.ToDouble(Command[4]);
				double f2 = System.Convert.ToDouble(Command[5]);
				double fs = System.Convert.ToDouble(Command[6]);
				int nn = 1048576;
				double wt1 = Math.PI / 5000;
				calbeRel.FFT fft = new calbeRel.FFT();
				double[] FFTData = new double[2 * nn + 1];
				Array.Copy(DataBuf, tsearch, FFTData, 0, nn);
				int isign = 1;
				fft.four1(FFTData, nn, isign);
			}
		}
		/// <summary>
		/// Sums single-frequency amplitudes from f1 to f2 in steps of fs (Command fields 4 to 6)
		/// over the span between the Command[2] and Command[3] points. The sum times VScale[0]
		/// times 1000 is stored in the Command[1] point when that name exists. fs must be positive
		/// for the loop to end; f1 1, f2 3 and fs 1 sum the 1, 2 and 3 Hz amplitudes.
		/// </summary>
		public void Freq(int[] DataBuf, string[] Command)
		{
			if (Command.Length > 6)
			{
				double Us1, Us2, Usum;
				int SP = MemoryPosition(Command[1]);
				int tsearch = SamplePoint[MemoryPosition(Command[2])].n;
				int tsearchend = SamplePoint[MemoryPosition(Command[3])].n;
				double f1 = System.Convert.ToDouble(Command[4]);
				double f2 = System.Convert.ToDouble(Command[5]);
				double fs = System.Convert.ToDouble(Command[6]);

				double Us2A = 0;
				double Us2B = 0;
				double Us3 = 0;
				double Us4 = 0;
				double SigLen = tsearchend - tsearch;

				// f * PI / 5000 * j equals 2π·f·j/10000, so at ten samples per millisecond f is in
				// hertz.
				double wt1 = Math.PI / 5000;

				int k, j;
				double arg = 0;
				double f = f1; k = 0;
				Usum = 0;
				for (k = 0; f <= f2; k++)
				{
					Us2A = 0;
					Us2B = 0;
					double wt11 = f * wt1;
					// Only every 20th sample enters the cosine and sine sums.
					for (j = tsearch; j < tsearchend; j += 20)
					{
						arg = wt11 * j;
						Us2A = Us2A + Math.Cos(arg) * DataBuf[j];
						Us2B = Us2B + Math.Sin(arg) * DataBuf[j];
					}
					Us3 = Math.Pow(Us2A, 2) + Math.Pow(Us2B, 2);
					Us3 = Math.Pow(Us3, 0.5);
					// About SigLen/20 samples are summed, and a sinusoid of amplitude a gives a
					// magnitude near a times that count over 2. Multiplying by 2 * 20 / SigLen
					// therefore recovers a.
					Us3 = Us3 * 2 * 20 / SigLen;
					Usum += Us3;
					f += fs;
				}
				Usum *= VScale[0];
				if (SP != -1) SamplePoint[SP].Value = Usum * 1000;
			}
		}

		/// <summary>
		/// Time difference in samples and scaled voltage difference between two indices.
		/// TemplateLoad's SUB command writes them into the target point's n and Value.
		/// </summary>
		public void Sub(int[] buf, int t1, int t2, ref int Tsub, ref double Vsub)
		{
			Tsub = t2 - t1;
			Vsub = (buf[t2] - buf[t1]) * VScale[0];
		}
		/// <summary>
		/// Index and scaled value of the largest sample in t1..t2 inclusive. The &gt;= test lets
		/// later equal samples win, so ties return the last one; samples 3, 7, 7, 2 starting at
		/// index 10 give TMax 12. With t2 &lt; t1 the result is t1.
		/// </summary>
		public void Max(int[] buf, int t1, int t2, ref int TMax, ref double VMax)
		{
			int tu = t1;
			double VTemp = -16777215f;

			for (i = t1; i <= t2; i++)
			{
				if (buf[i] >= VTemp)
				{
					tu = i;
					VTemp = buf[i];
				}
			}
			VMax = buf[tu] * VScale[0];
			TMax = tu;
		}
		/// <summary>
		/// Index and scaled value of the smallest sample in t1..t2 inclusive. The &lt;= test makes
		/// ties return the last equal sample. With t2 &lt; t1 the result is t1.
		/// </summary>
		public void Min(int[] buf, int t1, int t2, ref int TMin, ref double VMin)
		{
			int tu = t1;
			double VTemp = 16777215f;
			for (i = t1; i <= t2; i++)
			{
				if (buf[i] <= VTemp)
				{
					tu = i;
					VTemp = buf[i];
				}

			}
			TMin = tu;
			VMin = buf[tu] * VScale[0];
		}
		/// <summary>
		/// Straight-line slope between two samples, in VScale[0] units per second. At ten samples
		/// per millisecond, 10 * change / samples is per millisecond and * 1000 per second; the
		/// result is truncated to two decimals. Example: 50 to 150 over 20 samples with VScale[0]
		/// 0.1 gives 50, then 5000. Returns 0 when t2 &lt;= t1.
		/// </summary>
		private double Slope(int[] buf, int t1, int t2)
		{
			double Us = 0;
			if (t2 > t1)
			{
				Us = 10d * (buf[t2] - buf[t1]) / (t2 - t1);
				Us = Us * 1000 * VScale[0];
				Us = (int)(Us * 100f) / 100f;
			}
			return Us;
		}
		/// <summary>
		/// Sums |buf[i]| over t1..t2 inclusive in an int, then scales by VScale[0] and truncates to
		/// an int. Example: -3, 4, 5 with VScale[0] 2.5 give 12, then 30. The sign is discarded, so
		/// positive and negative lobes add up.
		/// </summary>
		private double AreaUnderCurve(int[] buf, int t1, int t2)
		{
			int Us = 0;
			for (i = t1; i <= t2; i++)
			{
				Us += Math.Abs(buf[i]);
			}
			Us = (int)(Us * VScale[0]);
			return Us;
		}
		private double AreaUnderCurvePS(int[] buf, int baseline, int t1, int t2)
		{
			int Us = 0;
			for (i = t1; i <= t2; i++)
			{
				Us += Math.Abs(buf[i] - baseline);
			}
			Us = (int)(Us * VScale[0]);
			Us = (int)(Us * 100f / 100f);
			return Us;
		}
		/// <summary>
		/// Builds the whole report. It resets rn, writes the recording header entries, runs the
		/// analysis picked by Setting.Name and then joins every entry. Names other than the five
		/// built-in ones run the template of that name through TemplateLoad.
		/// </summary>
		public string DoAnalysis(int HorizentalOffset, int[] DataBuf)
		{
			string Ss = "";

			rn = 0;
			// Header entries use ShowMode 1 and SaveMode 0, so they are printed but not padded.
			SetResult(" Trial period(ms): ", 1, "", 0, TrialPeriod, 0);
			SetResult("\r\n Recording Time(ms): ", 1, "", 0, RecordingTime, 0);
			SetResult("\r\n Trial Numbers: ", 1, "", 0, TrialNumbers, 0);
			SetResult("  Enabled:", 1, "", 0, EnabledTrialNumbers, 0);
			SetResult("\r\n Sample Rate(KS/S): ", 1, "", 0, SampleRate, 0);
			SetResult("\r\n Channel Numbers: ", 1, "", 0, channel_numbers, 0);
			SetResult("\r\n Stim1.Current: ", 1, "", 0, StimCurrent1, 0);
			SetResult("\r\n Stim2.Current: ", 1, "", 0, StimCurrent2, 0);
			SetResult("\r\n Channel: ", 1, "", 0, ChannelNumber + 1, 0);
			// Gain is indexed by the zero-based ChannelNumber, while the header above shows the
			// channel one-based.
			SetResult("     Gain: ", 1, "", 0, Gain[ChannelNumber], 0);
			SetResult("\r\n  ", 0, "", 0, 0, 0);
			// ShowMode 0 gives empty text, so only SetResult's trailing space, padded to seven
			// characters by SaveMode 1, reaches the report.
			SetResult("", 0, "Comment", 1, 0, 0);

			// The names are compared exactly; AnalyzeModeInitalaizer stores the name it was given.
			if (Setting.Name == "SB-EPSP") DoAnalysis_EPSP(DataBuf);
			else if (Setting.Name == "SB-VP+EPSP") DoAnalysis_VPEPSP(DataBuf);
			else if (Setting.Name == "SB-PS") DoAnalysis_PS(DataBuf);
			else if (Setting.Name == "SB-SPIKECOUNT") DoAnalysis_SpikeCount(DataBuf);
			else if (Setting.Name == "SB-FREQUENCY") DoAnalysis_FFT(DataBuf);
			else
			{
				SetResult("\r\n" + Setting.Name + " Analysis \r\n", 0, "", 0, 0, 0);
				TemplateLoad(DataBuf, Setting.mode, Setting.Name);
			}

			// ResultNumber is the last written index, so the join below covers entries 0 to rn -
			// 1.
			Setting.ResultNumber = rn - 1;
			Ss = "";
			for (int i = 0; i <= Setting.ResultNumber; i++)
			{
				Ss += ShowResult[i].ShowHeader;

				string DataText = ShowResult[i].DataText;
				int d = DataText.Length;
				// SaveMode 1 pads the value text to seven characters so the columns line up. "12.3
				// " (five characters, including SetResult's trailing space) gets two more spaces,
				// and longer text is left as is.
				if (ShowResult[i].SaveMode == 1)
				{
					for (int k = 0; k < 7 - d; k++) DataText += " ";
				}
				Ss += DataText;
			}

			return Ss;
		}

		/// <summary>
		/// Measures the A..B window: C gets the minimum and D the maximum in it. Times, voltages,
		/// slopes, 10-90 slopes and area are then reported. Times are sample indices divided by 10,
		/// which is milliseconds at ten samples per millisecond.
		/// </summary>
		public void DoAnalysis_Simple(int[] DataBuf)
		{
			SamplePoint[PA].Value = DataBuf[SamplePoint[PA].n] * VScale[0];
			SamplePoint[PB].Value = DataBuf[SamplePoint[PB].n] * VScale[0];

			Min(DataBuf, SamplePoint[PA].n, SamplePoint[PB].n, ref SamplePoint[PC].n, ref SamplePoint[PC].Value);
			Max(DataBuf, SamplePoint[PA].n, SamplePoint[PB].n, ref SamplePoint[PD].n, ref SamplePoint[PD].Value);

			SamplePoint[PC].Type = 0;
			SamplePoint[PC].Text = "Min";

			SamplePoint[PD].Type = 0;
			SamplePoint[PD].Text = "Max";

			SetResult("  \r\nStandard Analysis:    ", 0, "", 0, 0, 0);
			SetResult("  \r\n   1- Time(ms):              ", 0, "", 0, 0, 0);
			SetResult("A: ", 1, "TA", 1, (double)SamplePoint[PA].n / 10, 0);
			SetResult("B: ", 1, "TB", 1, (double)SamplePoint[PB].n / 10, 0);
			SetResult("Min: ", 1, "TMin", 1, (double)SamplePoint[PC].n / 10, SamplePoint[PC].Error);
			SetResult("Max: ", 1, "TMax", 1, (double)SamplePoint[PD].n / 10, 0);
			SetResult("  \r\n   2- Volt(µV):               ", 0, "", 0, 0, 0);
			SetResult("A: ", 1, "VA", 1, (double)SamplePoint[PA].Value, 0);
			SetResult("B: ", 1, "VB", 1, (double)SamplePoint[PB].Value, 0);
			SetResult("Min: ", 1, "VMin", 1, (double)SamplePoint[PC].Value, 0);
			SetResult("Max: ", 1, "VMax", 1, (double)SamplePoint[PD].Value, 0);
			SetResult("  \r\n   3- Slope(µV/S):                    ", 0, "", 0, 0, 0);
			SetResult("AB: ", 1, "AB Slope", 1, Slope(DataBuf, SamplePoint[PA].n, SamplePoint[PB].n), 0);
			SetResult("AC: ", 1, "AC Slope", 1, Slope(DataBuf, SamplePoint[PA].n, SamplePoint[PC].n), 0);
			SetResult("AD: ", 1, "AD Slope", 1, Slope(DataBuf, SamplePoint[PA].n, SamplePoint[PD].n), 0);
			SetResult("CB: ", 1, "CB Slope", 1, Slope(DataBuf, SamplePoint[PC].n, SamplePoint[PB].n), 0);
			// BD uses D as the start and B as the end, so it is 0 when D is not before B.
			SetResult("BD ", 1, "BD Slope", 1, Slope(DataBuf, SamplePoint[PD].n, SamplePoint[PB].n), 0);
			SetResult("  \r\n   4- Slope10_90(µV/S):          ", 0, "", 0, 0, 0);
			SetResult("AB: ", 1, "AB Slope 1090", 1, TenNinetySlope(DataBuf, SamplePoint[PA].n, SamplePoint[PB].n), 0);
			SetResult("AC: ", 1, "AC Slope 1090", 1, TenNinetySlope(DataBuf, SamplePoint[PA].n, SamplePoint[PC].n), 0);
			SetResult("AD: ", 1, "AD Slope 1090", 1, TenNinetySlope(DataBuf, SamplePoint[PA].n, SamplePoint[PD].n), 0);
			SetResult("CB: ", 1, "CB Slope 1090", 1, TenNinetySlope(DataBuf, SamplePoint[PC].n, SamplePoint[PB].n), 0);
			SetResult("BD ", 1, "BD Slope 1090", 1, TenNinetySlope(DataBuf, SamplePoint[PD].n, SamplePoint[PB].n), 0);
			SetResult("  \r\n   5- AreaUnderCurve (µV.ms): ", 0, "", 0, 0, 0);
			SetResult("AB: ", 1, "AB Area", 1, AreaUnderCurve(DataBuf, SamplePoint[PA].n, SamplePoint[PB].n), 0);
		}

		/// <summary>
		/// Locates EPSP landmarks from the user's A, B and G. The baseline is the mean of samples
		/// before A, and D is the minimum between B and G. C, E and F are successive baseline
		/// crossings: C between B and D, E after D, and F after E, each landing on the sample after
		/// its crossing. A failed search puts the point at B or G and sets its Error flag, which
		/// SetResult shows as a "?" prefix.
		/// </summary>
		public void DoAnalysis_EPSP(int[] DataBuf)
		{
			SamplePoint[PA].Value = DataBuf[SamplePoint[PA].n] * VScale[0];
			SamplePoint[PB].Value = DataBuf[SamplePoint[PB].n] * VScale[0];
			SamplePoint[PG].Value = DataBuf[SamplePoint[PG].n] * VScale[0];
			int Found = 0;
			int BasePoint;
			double BaseLine;
			BaseLine = 0;
			BaseLineSamplePoint = SamplePoint[PA].n;
			for (i = 0; i < BaseLineSamplePoint; i++)
			{
				BaseLine += DataBuf[i];
			}
			// With A at index 0 no samples precede it, so buf[0] is used as the baseline.
			if (BaseLineSamplePoint != 0) BaseLine /= BaseLineSamplePoint; else BaseLine = DataBuf[0];
			Min(DataBuf, SamplePoint[PB].n, SamplePoint[PG].n, ref SamplePoint[PD].n, ref SamplePoint[PD].Value);
			SamplePoint[PD].Value = DataBuf[SamplePoint[PD].n] * VScale[0];
			SamplePoint[PD].Type = 0;
			Found = 0;
			// Each test catches a crossing in either direction. Because i++ runs once more after a
			// hit, C lands on the first sample past the baseline crossing.
			for (i = SamplePoint[PB].n; i < SamplePoint[PD].n && Found == 0; i++)
			{
				if (DataBuf[i] <= BaseLine && DataBuf[i + 1] > BaseLine) Found = 1;
				if (DataBuf[i] >= BaseLine && DataBuf[i + 1] < BaseLine) Found = 1;
			}
			if (Found == 1)
			{
				SamplePoint[PC].n = i;
				SamplePoint[PC].Error = 0;
			}
			else
			{
				SamplePoint[PC].n = SamplePoint[PB].n;
				SamplePoint[PC].Error = 1;
			}
			SamplePoint[PC].Value = DataBuf[SamplePoint[PC].n] * VScale[0];
			SamplePoint[PC].Null = 0;
			Found = 0;
			for (i = SamplePoint[PD].n; i < SamplePoint[PG].n && Found == 0; i++)
			{
				if (DataBuf[i] <= BaseLine && DataBuf[i + 1] > BaseLine) Found = 1;
				if (DataBuf[i] >= BaseLine && DataBuf[i + 1] < BaseLine) Found = 1;
			}
			if (Found == 1)
			{
				SamplePoint[PE].n = i;
				SamplePoint[PE].Error = 0;
			}
			else
			{
				SamplePoint[PE].n = SamplePoint[PG].n;
				SamplePoint[PE].Error = 1;
			}
			SamplePoint[PE].Value = DataBuf[SamplePoint[PE].n] * VScale[0];
			SamplePoint[PE].Null = 0;
			Found = 0;
			// Starting at E's index, which is already past E's crossing, makes this loop find the
			// next crossing rather than E's again.
			for (i = SamplePoint[PE].n; i < SamplePoint[PG].n && Found == 0; i++)
			{
				if (DataBuf[i] <= BaseLine && DataBuf[i + 1] > BaseLine) Found = 1;
				if (DataBuf[i] >= BaseLine && DataBuf[i + 1] < BaseLine) Found = 1;
			}
			if (Found == 1)
			{
				SamplePoint[PF].n = i;
				SamplePoint[PF].Error = 0;
			}
			else
			{
				SamplePoint[PF].n = SamplePoint[PG].n;
				SamplePoint[PF].Error = 1;
			}
			SamplePoint[PF].Value = DataBuf[SamplePoint[PF].n] * VScale[0];
			SamplePoint[PF].Null = 0;
			SamplePoint[PC].Type = 0;
			SamplePoint[PD].Type = 0;
			SamplePoint[PE].Type = 0;
			SamplePoint[PF].Type = 0;
			SamplePoint[PC].Text = "C";
			SamplePoint[PD].Text = "D";
			SamplePoint[PE].Text = "E";
			SamplePoint[PF].Text = "F";
			// Analysis  done!//
			SetResult("\r\nEPSP Analysis: \r\n   1- Time(ms):", 0, "", 0, 0, 0);
			SetResult("A: ", 1, "Time A(ms)", 1, (double)SamplePoint[PA].n / 10, 0);
			SetResult("B: ", 1, "Time B(ms)", 1, (double)SamplePoint[PB].n / 10, 0);
			SetResult("C: ", 1, "Time C(ms)", 1, (double)SamplePoint[PC].n / 10, SamplePoint[PC].Error);
			SetResult("D: ", 1, "Time D(ms)", 1, (double)SamplePoint[PD].n / 10, 0);
			SetResult("\r\n                         E: ", 1, "Time E(ms)", 1, (double)SamplePoint[PE].n / 10, SamplePoint[PE].Error);
			SetResult("F: ", 1, "Time F(ms)", 1, (double)SamplePoint[PF].n / 10, SamplePoint[PF].Error);
			SetResult("G: ", 1, "Time G(ms)", 1, (double)SamplePoint[PG].n / 10, 0);
			SetResult("\r\n   2- Volt(µV): ", 0, "", 0, 0, 0);
			SetResult("A: ", 1, "Amp A(µV)", 1, (double)SamplePoint[PA].Value, 0);
			SetResult("C: ", 1, "Amp C(µV)", 1, (double)SamplePoint[PC].Value, 0);
			SetResult("D: ", 1, "Amp D(µV)", 1, (double)SamplePoint[PD].Value, 0);
			SetResult("\r\n                         E: ", 1, "Amp E(µV)", 1, (double)SamplePoint[PE].Value, 0);
			SetResult("F: ", 1, "Amp F(µV)", 1, (double)SamplePoint[PF].Value, 0);
			SetResult("G: ", 1, "Amp G(µV)", 1, (double)SamplePoint[PG].Value, 0);
			SetResult("\r\n   3- Latency(ms):", 0, "", 0, 0, 0);
			// Latency in milliseconds: the index difference divided by 10.
			SetResult("Latency (TC-TA): ", 1, "Latency(TC-TA)(ms)", 1, (double)(SamplePoint[PC].n - SamplePoint[PA].n) / 10, 0);
			SetResult("\r\n   4- Amplitude (µV):", 0, "", 0, 0, 0);
			SetResult("Field EPSP (VD-VC): ", 1, "Field EPSP (VD-VC)", 1, (double)(SamplePoint[PD].Value - SamplePoint[PC].Value), 0);
			SetResult("\r\n   5- Slope(µV/S):", 0, "", 0, 0, 0);
			SetResult("CD: ", 1, "CD Slope", 1, Slope(DataBuf, SamplePoint[PC].n, SamplePoint[PD].n), 0);
			SetResult("DE: ", 1, "DE Slope", 1, Slope(DataBuf, SamplePoint[PD].n, SamplePoint[PE].n), 0);
			SetResult("\r\n   6- Slope10_90(µV/S):", 0, "", 0, 0, 0);
			SetResult("CD: ", 1, "10%-90% CD Slope", 1, TenNinetySlope(DataBuf, SamplePoint[PC].n, SamplePoint[PD].n), 0);
			SetResult("DE: ", 1, "10%-90% DE Slope", 1, TenNinetySlope(DataBuf, SamplePoint[PD].n, SamplePoint[PE].n), 0);
			SetResult("\r\n   7- AreaUnderCurve(µV.ms):", 0, "", 0, 0, 0);
			SetResult("CE: ", 1, "CE Area(µV.ms)", 1, AreaUnderCurve(DataBuf, SamplePoint[PC].n, SamplePoint[PE].n), 0);
			SetResult("EF: ", 1, "EF Area(µV.ms)", 1, AreaUnderCurve(DataBuf, SamplePoint[PE].n, SamplePoint[PF].n), 0);
		}
		public void DoAnalysis_VPEPSP(int[] DataBuf)
		{
			SamplePoint[PA].Value = DataBuf[SamplePoint[PA].n] * VScale[0];
			SamplePoint[PB].Value = DataBuf[SamplePoint[PB].n] * VScale[0];
			SamplePoint[PE].Value = DataBuf[SamplePoint[PE].n] * VScale[0];
			SamplePoint[PI].Value = DataBuf[SamplePoint[PI].n] * VScale[0];
			int Found;
			int BasePoint;
			double BaseLine;
			BaseLine = 0;
			BaseLineSamplePoint = SamplePoint[PA].n;
			for (i = 0; i < BaseLineSamplePoint; i++)
			{
				BaseLine += DataBuf[i];
			}
			if (BaseLineSamplePoint != 0) BaseLine /= BaseLineSamplePoint; else BaseLine = DataBuf[0];
			Found = 0;
			// Unlike the EPSP routine, this scan includes E itself, so a crossing between E and E
			// + 1 still counts.
			for (i = SamplePoint[PB].n; i <= SamplePoint[PE].n && Found == 0; i++)
			{
				if (DataBuf[i] <= BaseLine && DataBuf[i + 1] > BaseLine) Found = 1;
				if (DataBuf[i] >= BaseLine && DataBuf[i + 1] < BaseLine) Found = 1;
			}
			if (Found == 1)
			{
				SamplePoint[PC].n = i;
				SamplePoint[PC].Error = 0;
			}
			else
			{
				SamplePoint[PC].n = SamplePoint[PB].n;
				SamplePoint[PC].Error = 1;
			}
			SamplePoint[PC].Value = DataBuf[SamplePoint[PC].n] * VScale[0];
			SamplePoint[PC].Null = 0;
			analysisNullPoint[4] = 0;
			Min(DataBuf, SamplePoint[PC].n, SamplePoint[PE].n, ref SamplePoint[PD].n, ref SamplePoint[PD].Value);
			Min(DataBuf, SamplePoint[PE].n, SamplePoint[PI].n, ref SamplePoint[PF].n, ref SamplePoint[PF].Value);
			SamplePoint[PD].Value = DataBuf[SamplePoint[PD].n] * VScale[0];
			SamplePoint[PF].Value = DataBuf[SamplePoint[PF].n] * VScale[0];
			Found = 0;
			for (i = SamplePoint[PF].n; i < SamplePoint[PI].n && Found == 0; i++)
			{
				if (DataBuf[i] <= BaseLine && DataBuf[i + 1] > BaseLine) Found = 1;
				if (DataBuf[i] >= BaseLine && DataBuf[i + 1] < BaseLine) Found = 1;
			}
			if (Found == 1)
			{
				SamplePoint[PG].n = i;
				SamplePoint[PG].Error = 0;
			}
			else
			{
				SamplePoint[PG].n = SamplePoint[PI].n;
				SamplePoint[PG].Error = 1;
			}
			// G is taken relative to baseline, unlike C, E and F, which are the raw sample
			// values.
			SamplePoint[PG].Value = (DataBuf[SamplePoint[PG].n] - BaseLine) * VScale[0];
			SamplePoint[PG].Null = 0;
			analysisNullPoint[7] = 0;
			Found = 0;
			for (i = SamplePoint[PG].n; i < SamplePoint[PI].n && Found == 0; i++)
			{
				if (DataBuf[i] <= BaseLine && DataBuf[i + 1] > BaseLine) Found = 1;
				if (DataBuf[i] >= BaseLine && DataBuf[i + 1] < BaseLine) Found = 1;
			}
			if (Found == 1)
			{
				SamplePoint[PH].n = i;
				SamplePoint[PH].Error = 0;
			}
			else
			{
				SamplePoint[PH].n = SamplePoint[PI].n;
				SamplePoint[PH].Error = 1;
			}
			SamplePoint[PH].Value = DataBuf[SamplePoint[PH].n] * VScale[0];
			SamplePoint[PH].Null = 0;
			analysisNullPoint[8] = 0;
			SamplePoint[PC].Type = 0;
			SamplePoint[PD].Type = 0;
			SamplePoint[PF].Type = 0;
			SamplePoint[PG].Type = 0;
			SamplePoint[PH].Type = 0;
			SamplePoint[PC].Text = "C";
			SamplePoint[PD].Text = "D";
			SamplePoint[PF].Text = "F";
			SamplePoint[PG].Text = "G";
			SamplePoint[PH].Text = "H";
			// Analysis  done!//
			SetResult("\r\nVP+EPSP Analysis: \r\n   1- Time(ms):", 0, "", 0, 0, 0);
			SetResult("A: ", 1, "Time A(ms)", 1, (double)SamplePoint[PA].n / 10, 0);
			SetResult("B: ", 1, "Time B(ms)", 1, (double)SamplePoint[PB].n / 10, 0);
			SetResult("C: ", 1, "Time C(ms)", 1, (double)SamplePoint[PC].n / 10, SamplePoint[PC].Error);
			SetResult("D: ", 1, "Time D(ms)", 1, (double)SamplePoint[PD].n / 10, 0);
			SetResult("E: ", 1, "Time E(ms)", 1, (double)SamplePoint[PE].n / 10, 0);
			SetResult("\r\n                         F: ", 1, "Time F(ms)", 1, (double)SamplePoint[PF].n / 10, 0);
			SetResult("G: ", 1, "Time G(ms)", 1, (double)SamplePoint[PG].n / 10, SamplePoint[PG].Error);
			SetResult("H: ", 1, "Time H(ms)", 1, (double)SamplePoint[PH].n / 10, SamplePoint[PH].Error);
			SetResult("I: ", 1, "Time I(ms)", 1, (double)SamplePoint[PI].n / 10, 0);
			SetResult("\r\n   2- Volt(µV): ", 0, "", 0, 0, 0);
			SetResult("A: ", 1, "Amp A(µV)", 1, (double)SamplePoint[PA].Value, 0);
			SetResult("B: ", 1, "Amp B(µV)", 1, (double)SamplePoint[PB].Value, 0);
			SetResult("C: ", 1, "Amp C(µV)", 1, (double)SamplePoint[PC].Value, 0);
			SetResult("\r\n                         D: ", 1, "Amp D(µV)", 1, (double)SamplePoint[PD].Value, 0);
			SetResult("E: ", 1, "Amp E(µV)", 1, (double)SamplePoint[PE].Value, 0);
			SetResult("F: ", 1, "Amp F(µV)", 1, (double)SamplePoint[PF].Value, 0);
			SetResult("\r\n                         G: ", 1, "Amp G(µV)", 1, (double)SamplePoint[PG].Value, 0);
			SetResult("H: ", 1, "Amp H(µV)", 1, (double)SamplePoint[PH].Value, 0);
			SetResult("I: ", 1, "Amp I(µV)", 1, (double)SamplePoint[PI].Value, 0);
			SetResult("\r\n   3- Latency(ms):", 0, "", 0, 0, 0);
			SetResult("Field EPSP (TC-TA): ", 1, "Latency(TC-TA)(ms):             ", 1, (double)(SamplePoint[PC].n - SamplePoint[PA].n) / 10, 0);
			SetResult("\r\n                              Volley Potential (TD-TA) ", 1, "Latency (TD-TA)", 1, (double)(SamplePoint[PD].n - SamplePoint[PA].n) / 10, 0);
			SetResult("\r\n                              Peak Field EPSP (TF-TA) ", 1, "Peak Field EPSP (TF-TA)", 1, (double)(SamplePoint[PF].n - SamplePoint[PA].n) / 10, 0);
			SetResult("\r\n   4- Amplitude (µV):", 0, "", 0, 0, 0);
			SetResult("Volley Potential (VD-VC): ", 1, "Volley Potential (VD-VC)", 1, (double)(SamplePoint[PD].Value - SamplePoint[PC].Value), 0);
			SetResult("\r\n                                   Field EPSP (VF-VC): ", 1, "Field EPSP (VF-VC)", 1, (double)(SamplePoint[PF].Value - SamplePoint[PC].Value), 0);
			SetResult("\r\n                                   Field EPSP (VF-VG): ", 1, "Field EPSP (VF-VG)", 1, (double)(SamplePoint[PF].Value - SamplePoint[PG].Value), 0);
			SetResult("\r\n   5- Slope(µV/S):", 0, "", 0, 0, 0);
			SetResult("CD: ", 1, "CD Slope", 1, Slope(DataBuf, SamplePoint[PC].n, SamplePoint[PD].n), 0);
			SetResult("CF: ", 1, "CF Slope", 1, Slope(DataBuf, SamplePoint[PC].n, SamplePoint[PF].n), 0);
			SetResult("EF: ", 1, "EF Slope", 1, Slope(DataBuf, SamplePoint[PE].n, SamplePoint[PF].n), 0);
			SetResult("FG: ", 1, "FG Slope", 1, Slope(DataBuf, SamplePoint[PF].n, SamplePoint[PG].n), 0);
			SetResult("\r\n   6- Slope10_90(µV/S):", 0, "", 0, 0, 0);
			SetResult("CD: ", 1, "CD 10%-90% Slope", 1, TenNinetySlope(DataBuf, SamplePoint[PC].n, SamplePoint[PD].n), 0);
			SetResult("CF: ", 1, "CF 10%-90% Slope", 1, TenNinetySlope(DataBuf, SamplePoint[PC].n, SamplePoint[PF].n), 0);
			SetResult("EF: ", 1, "EF 10%-90% Slope", 1, TenNinetySlope(DataBuf, SamplePoint[PE].n, SamplePoint[PF].n), 0);
			SetResult("FG: ", 1, "FG 10%-90% Slope", 1, TenNinetySlope(DataBuf, SamplePoint[PF].n, SamplePoint[PG].n), 0);
			SetResult("\r\n   7- Area(µV.ms):", 0, "", 0, 0, 0);
			SetResult("CE: ", 1, "CE Area(µV.ms)", 1, AreaUnderCurve(DataBuf, SamplePoint[PC].n, SamplePoint[PE].n), 0);
			SetResult("CG: ", 1, "CG Area(µV.ms)", 1, AreaUnderCurve(DataBuf, SamplePoint[PC].n, SamplePoint[PG].n), 0);
			SetResult("EG: ", 1, "EG Area(µV.ms)", 1, AreaUnderCurve(DataBuf, SamplePoint[PE].n, SamplePoint[PG].n), 0);
			SetResult("\r\n                               GH: ", 1, "GH Area(µV.ms)", 1, AreaUnderCurve(DataBuf, SamplePoint[PG].n, SamplePoint[PH].n), 0);
		}
		public void DoAnalysis_PS(int[] DataBuf)
		{
			SamplePoint[PA].Value = DataBuf[SamplePoint[PA].n] * VScale[0];
			SamplePoint[PB].Value = DataBuf[SamplePoint[PB].n] * VScale[0];
			SamplePoint[PE].Value = DataBuf[SamplePoint[PE].n] * VScale[0];
			SamplePoint[PH].Value = DataBuf[SamplePoint[PH].n] * VScale[0];
			SamplePoint[PM].Value = DataBuf[SamplePoint[PM].n] * VScale[0];
			int Found;
			int BasePoint;
			// BaseLine is an int here, so the mean is truncated toward zero: a sum of 105 over 10
			// samples gives 10.
			int BaseLine;

			BaseLine = 0;
			BaseLineSamplePoint = SamplePoint[PA].n;
			for (i = 0; i < BaseLineSamplePoint; i++)
			{
				BaseLine += DataBuf[i];
			}
			if (BaseLineSamplePoint != 0) BaseLine /= BaseLineSamplePoint; else BaseLine = DataBuf[0];
			Found = 0;
			for (i = SamplePoint[PB].n; i <= SamplePoint[PE].n && Found == 0; i++)
			{
				if (DataBuf[i] <= BaseLine && DataBuf[i + 1] > BaseLine) Found = 1;
				if (DataBuf[i] >= BaseLine && DataBuf[i + 1] < BaseLine) Found = 1;
			}
			if (Found == 1)
			{
				SamplePoint[PC].n = i;
				SamplePoint[PC].Error = 0;
			}
			else
			{
				SamplePoint[PC].n = SamplePoint[PB].n;
				SamplePoint[PC].Error = 1;
			}
			SamplePoint[PC].Value = DataBuf[SamplePoint[PC].n] * VScale[0];
			SamplePoint[PC].Null = 0;
			analysisNullPoint[5] = 0;
			Max(DataBuf, SamplePoint[PB].n, SamplePoint[PE].n, ref SamplePoint[PD].n, ref SamplePoint[PD].Value);
			Min(DataBuf, SamplePoint[PE].n, SamplePoint[PH].n, ref SamplePoint[PF].n, ref SamplePoint[PF].Value);
			Max(DataBuf, SamplePoint[PH].n, SamplePoint[PM].n, ref SamplePoint[PJ].n, ref SamplePoint[PJ].Value);
			SamplePoint[PD].Value = DataBuf[SamplePoint[PD].n] * VScale[0];
			SamplePoint[PF].Value = DataBuf[SamplePoint[PF].n] * VScale[0];
			SamplePoint[PJ].Value = DataBuf[SamplePoint[PJ].n] * VScale[0];
			Found = 0;
			for (i = SamplePoint[PJ].n; i <= SamplePoint[PM].n && Found == 0; i++)
			{
				if (DataBuf[i] <= BaseLine && DataBuf[i + 1] > BaseLine) Found = 1;
				if (DataBuf[i] >= BaseLine && DataBuf[i + 1] < BaseLine) Found = 1;
			}
			if (Found == 1)
			{
				SamplePoint[PK].n = i;
			}
			else
			{
				SamplePoint[PK].n = SamplePoint[PM].n;
				SamplePoint[PK].Error = 1;
			}
			SamplePoint[PK].Value = DataBuf[SamplePoint[PK].n] * VScale[0];
			SamplePoint[PK].Null = 0;
			analysisNullPoint[11] = 0;
			Found = 0;
			// L's search stops five samples before M.
			for (i = SamplePoint[PK].n; i <= SamplePoint[PM].n - 5 && Found == 0; i++)
			{
				if (DataBuf[i] <= BaseLine && DataBuf[i + 1] > BaseLine) Found = 1;
				if (DataBuf[i] >= BaseLine && DataBuf[i + 1] < BaseLine) Found = 1;
			}
			if (Found == 1)
			{
				SamplePoint[PL].n = i;
				SamplePoint[PL].Error = 0;
			}
			else
			{
				SamplePoint[PL].n = SamplePoint[PM].n;
				SamplePoint[PL].Error = 1;
			}
			SamplePoint[PL].Value = DataBuf[SamplePoint[PL].n] * VScale[0];
			SamplePoint[PL].Null = 0;
			analysisNullPoint[12] = 0;
			Found = 0;
			double OValue;
			OValue = DataBuf[SamplePoint[PJ].n];
			OValue = OValue * 9 / 10;
			for (i = SamplePoint[PH].n; i < SamplePoint[PJ].n && Found == 0; i++)
			{
				if (DataBuf[i] <= OValue && DataBuf[i + 1] > OValue) Found = 1;
			}
			SamplePoint[PI].n = i;
			SamplePoint[PI].Value = DataBuf[SamplePoint[PI].n] * VScale[0];
			SamplePoint[PG].n = SamplePoint[PF].n;
			double  PGSlope = 0;
			if (SamplePoint[PI].Value != SamplePoint[PD].Value)
			{
				PGSlope = (double)((DataBuf[SamplePoint[PI].n] - DataBuf[SamplePoint[PD].n]) / (double)(SamplePoint[PI].n - SamplePoint[PD].n));
				SamplePoint[PG].Value = (PGSlope * (SamplePoint[PF].n - SamplePoint[PD].n) + DataBuf[SamplePoint[PD].n]) * VScale[0];
			}
			// PGV holds G back in raw sample units.
			PGV = SamplePoint[PG].Value / VScale[0];
			int Volatge;
			int AUC;
			Volatge = 0;
			AUC = 0;
			// For each index from D up to I - 1, AUC adds the line value truncated to an int minus
			// the sample. It is in raw units without VScale and is reported as the DI area.
			for (i = SamplePoint[PD].n; i < SamplePoint[PI].n; i++)
			{
				Volatge = (int)(PGSlope * (i - SamplePoint[PD].n) + DataBuf[SamplePoint[PD].n]);
				AUC += Volatge - DataBuf[i];
			}
			SamplePoint[PC].Type = 0;
			SamplePoint[PD].Type = 0;
			SamplePoint[PF].Type = 0;
			// G is the only point this routine gives Type 2.
			SamplePoint[PG].Type = 2;
			SamplePoint[PI].Type = 0;
			SamplePoint[PJ].Type = 0;
			SamplePoint[PK].Type = 0;
			SamplePoint[PL].Type = 0;
			SamplePoint[PC].Text = "C";
			SamplePoint[PD].Text = "D";
			SamplePoint[PF].Text = "F";
			SamplePoint[PG].Text = "G";
			SamplePoint[PI].Text = "I";
			SamplePoint[PJ].Text = "J";
			SamplePoint[PK].Text = "k";
			SamplePoint[PL].Text = "L";
			// Analysis  done!//
			SetResult("\r\nPS Analysis: \r\n   1- Time(ms): ", 0, "", 0, 0, 0);
			SetResult("A: ", 1, "Time A(ms)", 1, (double)SamplePoint[PA].n / 10, 0);
			SetResult("B: ", 1, "Time B(ms)", 1, (double)SamplePoint[PB].n / 10, 0);
			SetResult("C: ", 1, "Time C(ms)", 1, (double)SamplePoint[PC].n / 10, SamplePoint[PC].Error);
			SetResult("D: ", 1, "Time D(ms)", 1, (double)SamplePoint[PD].n / 10, 0);
			SetResult("\r\n                          E: ", 1, "Time E(ms)", 1, (double)SamplePoint[PE].n / 10, SamplePoint[PE].Error);
			SetResult("F: ", 1, "Time F(ms)", 1, (double)SamplePoint[PF].n / 10, SamplePoint[PF].Error);
			SetResult("G: ", 1, "Time G(ms)", 1, (double)SamplePoint[PG].n / 10, 0);
			SetResult("H: ", 1, "Time H(ms)", 1, (double)SamplePoint[PH].n / 10, 0);
			SetResult("I: ", 1, "Time I(ms)", 1, (double)SamplePoint[PI].n / 10, 0);
			SetResult("\r\n                          J: ", 1, "Time J(ms)", 1, (double)SamplePoint[PJ].n / 10, 0);
			SetResult("K: ", 1, "Time K(ms)", 1, (double)SamplePoint[PK].n / 10, SamplePoint[PK].Error);
			SetResult("L: ", 1, "Time L(ms)", 1, (double)SamplePoint[PL].n / 10, SamplePoint[PL].Error);
			SetResult("M: ", 1, "Time M(ms)", 1, (double)SamplePoint[PM].n / 10, SamplePoint[PM].Error);
			SetResult("\r\n   2- Volt(µV):  ", 0, "", 0, 0, 0);
			SetResult("A: ", 1, "Amp A(µV)", 1, (double)SamplePoint[PA].Value, 0);
			SetResult("B: ", 1, "Amp B(µV)", 1, (double)SamplePoint[PB].Value, 0);
			SetResult("C: ", 1, "Amp C(µV)", 1, (double)SamplePoint[PC].Value, 0);
			SetResult("D: ", 1, "Amp D(µV)", 1, (double)SamplePoint[PD].Value, 0);
			SetResult("\r\n                          E: ", 1, "Amp E(µV)", 1, (double)SamplePoint[PE].Value, 0);
			SetResult("F: ", 1, "Amp F(µV)", 1, (double)SamplePoint[PF].Value, 0);
			SetResult("G: ", 1, "Amp G(µV)", 1, (double)SamplePoint[PG].Value, 0);
			SetResult("H: ", 1, "Amp H(µV)", 1, (double)SamplePoint[PH].Value, 0);
			SetResult("\r\n                          I: ", 1, "Amp I(µV)", 1, (double)SamplePoint[PI].Value, 0);
			SetResult("J: ", 1, "Amp j(µV)", 1, (double)SamplePoint[PJ].Value, 0);
			SetResult("K: ", 1, "Amp k(µV)", 1, (double)SamplePoint[PK].Value, 0);
			SetResult("L: ", 1, "Amp L(µV)", 1, (double)SamplePoint[PL].Value, 0);
			SetResult("M: ", 1, "Amp M(µV)", 1, (double)SamplePoint[PM].Value, 0);
			SetResult("\r\n   3- Latency(ms):", 0, "", 0, 0, 0);
			SetResult("PS (TF-TA): ", 1, "PS (TF-TA)", 1, (double)(SamplePoint[PF].n - SamplePoint[PA].n) / 10, 0);
			SetResult("Field EPSP (TJ-TA): ", 1, "Field EPSP (TJ-TA))", 1, (double)(SamplePoint[PJ].n - SamplePoint[PA].n) / 10, 0);
			SetResult("\r\n   4- Ampiltude(µV):", 0, "", 0, 0, 0);
			SetResult("PS (VG-VF): ", 1, "PS (VG-VF)", 1, (double)(SamplePoint[PG].Value - SamplePoint[PF].Value), 0);
			SetResult("\r\n   5- Slope(µV/S):", 0, "", 0, 0, 0);
			SetResult("CD: ", 1, "CD Slope", 1, Slope(DataBuf, SamplePoint[PC].n, SamplePoint[PD].n), 0);
			SetResult("DF: ", 1, "DF Slope", 1, Slope(DataBuf, SamplePoint[PD].n, SamplePoint[PF].n), 0);
			SetResult("FI: ", 1, "FI Slope", 1, Slope(DataBuf, SamplePoint[PF].n, SamplePoint[PI].n), 0);
			SetResult("FJ: ", 1, "FJ Slope", 1, Slope(DataBuf, SamplePoint[PF].n, SamplePoint[PJ].n), 0);
			SetResult("\r\n   6- Slope10_90(µV/S):", 0, "", 0, 0, 0);
			SetResult("CD: ", 1, "CD 10%-90% Slope", 1, TenNinetySlope(DataBuf, SamplePoint[PC].n, SamplePoint[PD].n), 0);
			SetResult("DF: ", 1, "DF 10%-90% Slope", 1, TenNinetySlope(DataBuf, SamplePoint[PD].n, SamplePoint[PF].n), 0);
			SetResult("FI: ", 1, "FI 10%-90% Slope", 1, TenNinetySlope(DataBuf, SamplePoint[PF].n, SamplePoint[PI].n), 0);
			SetResult("FJ: ", 1, "FJ 10%-90% Slope", 1, TenNinetySlope(DataBuf, SamplePoint[PF].n, SamplePoint[PJ].n), 0);
			SetResult("\r\n   7- Area(µV.ms):", 0, "", 0, 0, 0);
			SetResult("DI: ", 1, "DI Area(µV.ms)", 1, (double)AUC, 0);
			SetResult("CK: ", 1, "CK Area(µV.ms)", 1, AreaUnderCurve(DataBuf, SamplePoint[PC].n, SamplePoint[PK].n), 0);
			SetResult("KL: ", 1, "KL Area(µV.ms)", 1, AreaUnderCurve(DataBuf, SamplePoint[PK].n, SamplePoint[PL].n), 0);
		}
		/// <summary>
		/// Appends one report entry at rn. ShowMode chooses the value text: 1 gives the value with
		/// at most one decimal, 2 gives "?", 3 gives "!", 4 (also forced by Error 1) gives "?" plus
		/// the value, and 0 gives nothing. A space is always appended. Example: 12.34 in mode 1
		/// gives "12.3 ", while 0 and 0.04 format as empty under "#.#" and become "0 ".
		/// </summary>
		public void SetResult(string ShowHeader, int ShowMode, string SaveHeader, int SaveMode, double Data, int Error)
		{
			if (Error == 1) ShowMode = 4;
			ShowResult[rn].ShowMode = ShowMode;
			string DataText = "";
			if (ShowResult[rn].ShowMode == 1)
			{
				DataText = String.Format("{0:#.#}", Data);
				if (DataText == "") DataText = "0";
			}
			if (ShowResult[rn].ShowMode == 2) DataText = "?";
			if (ShowResult[rn].ShowMode == 3) DataText = "!";
			if (ShowResult[rn].ShowMode == 4) DataText = "? " + String.Format("{0:#.#}", Data);
			DataText += " ";
			ShowResult[rn].ShowHeader = ShowHeader;
			ShowResult[rn].ShowMode = ShowMode;
			ShowResult[rn].SaveHeader = SaveHeader;
			ShowResult[rn].SaveMode = SaveMode;
			ShowResult[rn].DataText = DataText;
			rn++;
		}

		/// <summary>
		/// Counts excursions between A and B that rise through the C level and fall back through it
		/// without reaching the D level. Here the n fields of C and D are used as levels in raw
		/// sample units. Each counted excursion adds its highest sample to spikeAveAmp, which
		/// becomes a scaled average. Example: with C at 100 and D at 500, a pulse to 300 counts
		/// with 300, while a pulse to 600 crosses D and is skipped. Energy over A..B is also
		/// reported.
		/// </summary>
		public void DoAnalysis_SpikeCount(int[] DataBuf)
		{
			// A local i is declared here, so this routine's loop leaves the shared field
			// untouched.
			int i;
			int ta1 = SamplePoint[PA].n;
			int ta2 = SamplePoint[PB].n;
			SamplePoint[PA].Value = DataBuf[SamplePoint[PA].n] * VScale[0];
			SamplePoint[PB].Value = DataBuf[SamplePoint[PB].n] * VScale[0];
			int vpSlopeStartPoint = SamplePoint[PC].n;
			int vpSlopeEndPoint = SamplePoint[PD].n;
			int SpikeCount = 0;
			int peakCount = 0;
			double peakAmp = 0;
			double spikeAveAmp = 0;
			int Up = 0;
			long lastMax = -16777215;
			int[] peak_location = new int[10000];
			int[] vp_location = new int[10000];
			int vpFound = 0;
			//Effective area finding in-between A & B.
			spikeAveAmp = 0;
			peakCount = 0;
			lastMax = -16777215;

			// When the C level is above D, nothing is counted.
			if (vpSlopeStartPoint <= vpSlopeEndPoint)
			{
				for (i = ta1; i <= ta2; i++)
				{
					// A rise through C opens a candidate and resets lastMax to the C level.
					if (DataBuf[i] < vpSlopeStartPoint && (DataBuf[i + 1] >= vpSlopeStartPoint))
					{
						vpFound = 1;
						Up = 0;
						lastMax = vpSlopeStartPoint;
					}


					// A rise through D marks the candidate as too tall; Up stays 1 until the next
					// rise through C.
					if (DataBuf[i] < vpSlopeEndPoint && (DataBuf[i + 1] >= vpSlopeEndPoint)) Up = 1;




					if (DataBuf[i] > lastMax)
					{

						lastMax = DataBuf[i];
					}
					// A fall through C closes the candidate, which counts only if it opened with a
					// rise through C and never rose through D. lastMax is then reset so the next
					// candidate starts fresh.
					if (((DataBuf[i] >= vpSlopeStartPoint) && (DataBuf[i + 1] < vpSlopeStartPoint)))
					{
						if ((Up == 0) && (vpFound == 1))
						{
							spikeAveAmp += (float)lastMax;
							peakCount++;
						}
						lastMax = -16777215;
						vpFound = 0;

					}
				}
			}

			// The average is over counted peaks only; with none, spikeAveAmp stays 0.
			if (peakCount > 0)
				spikeAveAmp = VScale[0] * spikeAveAmp / peakCount;

			string strFirstPart;
			string StrSecondPart;
			SetResult("\r\nSpikeCount Analysis:                    \r\n ", 0, "", 0, 0, 0);

			SetResult("\r\n1- Time(ms):", 0, "", 0, 0, 0);
			SetResult("Time A: ", 1, "Time A(ms)", 1, ta1, 0);
			SetResult("Time B: ", 1, "Time B(ms)", 1, ta2, 0);

			SetResult("\r\n  ", 0, "", 0, 0, 0);
			SetResult("\r\n2- SpikeCount: ", 1, "SpikeCount", 1, peakCount, 0);
			SetResult("\r\n     ", 0, "", 4, 0, 0);
			SetResult("\r\n3- Ave. Spike Amplitude(µV): ", 1, "SpikeAve Amplitude(µV)", 1, spikeAveAmp, 0);
			SetResult("\r\n  ", 0, "", 0, 0, 0);
			SetResult("\r\n4- Energy(V.V): ", 1, "Energy(V.V)", 1, Energy(DataBuf, ta1, ta2), 0);
		}

		/// <summary>
		/// Prepares a mode. Mode picks the block of 100 slots (Mode 2 puts PA at 200 and PM at
		/// 212), and every slot's Type is reset to 3. The points the user must place get Type 1 and
		/// their letter names. Built-in names return those points as text such as "A,B,G"; any
		/// other name reads its points from the template file through TemplateInit. Mode must be 0
		/// to 19 to keep the block inside the 2000 slots.
		/// </summary>
		public string AnalyzeModeInitalaizer(int Mode, string ModeName)
		{
			string Templates = "";
			Setting.mode = Mode;

			// Resetting all blocks, not just this one, means TemplateInit's scan for Type 1 sees
			// only points marked after this call.
			for (int i = 0; i < 2000; i++)
			{
				SamplePoint[i].Type = 3;
			}

			PA = Setting.mode * 100 + 0;
			PB = Setting.mode * 100 + 1;
			PC = Setting.mode * 100 + 2;
			PD = Setting.mode * 100 + 3;
			PE = Setting.mode * 100 + 4;
			PF = Setting.mode * 100 + 5;
			PG = Setting.mode * 100 + 6;
			PH = Setting.mode * 100 + 7;
			PI = Setting.mode * 100 + 8;
			PJ = Setting.mode * 100 + 9;
			PK = Setting.mode * 100 + 10;
			PL = Setting.mode * 100 + 11;
			PM = Setting.mode * 100 + 12;

			Setting.Name = ModeName;

			if (ModeName == "SB-EPSP")
			{
				SamplePoint[PA].Type = 1;
				SamplePoint[PB].Type = 1;
				SamplePoint[PG].Type = 1;
				SamplePoint[PA].Text = "A";
				SamplePoint[PB].Text = "B";
				SamplePoint[PG].Text = "G";
				SamplePoint[PA].Name = "A";
				SamplePoint[PB].Name = "B";
				SamplePoint[PG].Name = "G";
				Templates = "A,B,G";
			}
			else if (ModeName == "SB-VP+EPSP")
			{
				SamplePoint[PA].Type = 1;
				SamplePoint[PB].Type = 1;
				SamplePoint[PE].Type = 1;
				SamplePoint[PI].Type = 1;
				SamplePoint[PA].Text = "A";
				SamplePoint[PB].Text = "B";
				SamplePoint[PE].Text = "E";
				SamplePoint[PI].Text = "I";
				SamplePoint[PA].Name = "A";
				SamplePoint[PB].Name = "B";
				SamplePoint[PE].Name = "E";
				SamplePoint[PI].Name = "I";
				Templates = "A,B,E,I";
			}
			else if (ModeName == "SB-PS")
			{
				SamplePoint[PA].Type = 1;
				SamplePoint[PB].Type = 1;
				SamplePoint[PE].Type = 1;
				SamplePoint[PH].Type = 1;
				SamplePoint[PM].Type = 1;
				SamplePoint[PA].Text = "A";
				SamplePoint[PB].Text = "B";
				SamplePoint[PE].Text = "E";
				SamplePoint[PH].Text = "H";
				SamplePoint[PM].Text = "M";
				SamplePoint[PA].Name = "A";
				SamplePoint[PB].Name = "B";
				SamplePoint[PE].Name = "E";
				SamplePoint[PH].Name = "H";
				SamplePoint[PM].Name = "M";
				Templates = "A,B,E,H,M";
			}
			else if (ModeName == "SB-SPIKECOUNT")
			{

				// C and D act as levels in this mode and are flagged with Orientaion 1.
				SamplePoint[PC].Orientaion = 1;
				SamplePoint[PD].Orientaion = 1;
				SamplePoint[PA].Type = 1;
				SamplePoint[PB].Type = 1;
				SamplePoint[PC].Type = 1;
				SamplePoint[PD].Type = 1;
				SamplePoint[PA].Text = "A";
				SamplePoint[PB].Text = "B";
				SamplePoint[PC].Text = "C";
				SamplePoint[PD].Text = "D";
				SamplePoint[PA].Name = "A";
				SamplePoint[PB].Name = "B";
				SamplePoint[PC].Name = "C";
				SamplePoint[PD].Name = "D";
				Templates = "A,B,C,D";
			}
			else if (ModeName == "SB-FREQUENCY")
			{
				SamplePoint[PA].Type = 1;
				SamplePoint[PB].Type = 1;
				SamplePoint[PA].Text = "A";
				SamplePoint[PB].Text = "B";
				SamplePoint[PA].Name = "A";
				SamplePoint[PB].Name = "B";
				Templates = "A,B";
			}
			else
			{
				Setting.Name = ModeName;
				Templates = TemplateInit(Setting.mode, ModeName);
			}
			return Templates;
		}
		/// <summary>
		/// Estimates the amplitude at each whole frequency from 0 to 100 over the A..B window and
		/// reports the 101 values. Each estimate correlates every 20th sample with a cosine and a
		/// sine. k * PI * j / 5000 equals 2π·k·j/10000, so k is in hertz at ten samples per
		/// millisecond. Magnitudes are scaled by 2 * 20 / SigLen as in Freq, rounded to whole raw
		/// units and then multiplied by VScale[0].
		/// </summary>
		public void DoAnalysis_FFT(int[] DataBuf)
		{
			int a;
			int fr = 2000;
			int startpoint;
			int endpoint;
			double[] us2a2 = new double[110];
			double[] us2b2 = new double[110];
			double[] us42 = new double[110];
			double[] ss2 = new double[110];
			double[,] fre = new double[10000, 100];
			double[,] fre1 = new double[10000, 100];
			double[,] fre2 = new double[10000, 100];
			double[,] fre3 = new double[10000, 100];

			int ta1 = SamplePoint[PA].n;
			int ta2 = SamplePoint[PB].n;

			double SigLen = ta2 - ta1;
			double wt1 = Math.PI / 5000;
			int j, k;
			double arg = 0;
			k = 0;
			for (k = 0; k <= 100; k++) { us2a2[k] = 0; ss2[k] = 0; us2b2[k] = 0; us42[k] = 0; }
			int hm = 0;
			double TempSingleValue = 0;
			double RadToAng = 114.59155902616465;
			double ang2plt = 0;
			int neg1pos0 = 0, indexp = 0;
			for (k = 0; k <= 100; k++) //100Hz is the highest that we can get
			{
				us2a2[k] = 0;
				us2b2[k] = 0;
				for (j = ta1; j < ta2; j += 20)
				{
					ang2plt = k * Math.PI * j / 5000;
					us2a2[k] = us2a2[k] + Math.Cos(ang2plt) * DataBuf[j];
					us2b2[k] = us2b2[k] + Math.Sin(ang2plt) * DataBuf[j];
				}
				ss2[k] = (double)us2a2[k] * (double)us2a2[k] + (double)us2b2[k] * (double)us2b2[k];
				ss2[k] = Math.Pow(ss2[k], 0.5);
				ss2[k] = ss2[k] * 2 * 20 / (SigLen);
				// Rounding happens before scaling, so amplitudes below half a raw unit report 0.
				us2a2[k] = System.Math.Round(us2a2[k], 0);
				us2b2[k] = System.Math.Round(us2b2[k], 0);
				ss2[k] = System.Math.Round(ss2[k], 0);
				ss2[k] = System.Math.Round(ss2[k], 2) * VScale[0];

				if (us2a2[k] == 0) us42[k] = 90;
				else
				{
					us42[k] = Math.Atan(us2b2[k] / us2a2[k]);
					us42[k] = System.Math.Round(us42[k] * RadToAng, 1);
				}
			}

			SetResult("  \r\n Frequency Analysis:    ", 0, "", 0, 0, 0);
			SetResult("  \r\n   1- Time(ms):", 0, "", 0, 0, 0);
			SetResult("  A: ", 1, "Time A(ms)", 1, (double)SamplePoint[PA].n / 10, 0);
			SetResult("     B: ", 1, "Time B(ms)", 1, (double)SamplePoint[PB].n / 10, 0);
			SetResult("  \r\n   2- Power(µV):", 0, "", 0, 0, 0);
			for (int hz = 0; hz <= 100; hz++)
			{
				// A line break every fourth frequency and an extra space below 10 Hz line up the
				// columns.
				if (hz % 4 == 0) SetResult("  \r\n  ", 0, "", 0, 0, 0);
				if (hz < 10) SetResult(" ", 0, "", 0, 0, 0);
				SetResult("    " + Convert.ToString(hz) + "Hz: ", 1, Convert.ToString(hz) + "Hz: ", 1, ss2[hz], 0);
			}
		}

		/// <summary>
		/// Returns the slot index of the first point in the current mode's block whose Name equals
		/// Var, comparing case-sensitively, or -1 if there is none. Template lines are upper-cased
		/// before lookup, and TemplateInit stores names from those upper-cased lines, so the two
		/// match.
		/// </summary>
		public int MemoryPosition(string Var)
		{
			int Var_Found = 0;
			int j = 0;
			int pp = -1;
			for (j = 0; Var_Found == 0 && j < 100; j++)
			{
				if (Var == SamplePoint[Setting.mode * 100 + j].Name)
				{
					Var_Found = 1;
					pp = Setting.mode * 100 + j;
				}
			}
			return pp;
		}
		/// <summary>
		/// Appends names to Templates, each followed by a comma. The name on every SBTEMPLATE line
		/// is added at once, and the name of each TEMPLATE block is added when its END OF TEMPLATE
		/// line is reached. Lines are upper-cased first, so "Template,Foo" through "End of
		/// template" adds "FOO,". Nothing happens when the file is absent, and existing text in
		/// Templates is kept.
		/// </summary>
		public void TemplateNameInit(ref string Templates)
		{
			string record;
			string FileName = Basic.working_path;
			FileName += "\\eTraceTemplate.txt";
			string Tnam = "";
			string Tnam2 = "";
			if (File.Exists(FileName))
			{
				int mm;
				double UsValue;
				StreamReader file1 = File.OpenText(FileName);
				try
				{
					while (!file1.EndOfStream)
					{
						record = file1.ReadLine();
						record = record.Trim();
						string[] str1 = record.Split(',');
						record = record.ToUpper();
						string[] str = record.Split(',');
						if (str[0] == "SBTEMPLATE")
						{
							// An SBTEMPLATE line without a name repeats the previous name.
							if (str.Length > 1) Tnam = str[1];
							Templates = Templates + Tnam + ",";
						}
						if (str[0] == "TEMPLATE")
						{
							if (str.Length > 1) Tnam2 = str[1];
						}
						if (str[0] == "END OF TEMPLATE")
						{
							Templates = Templates + Tnam2 + ",";
							Tnam2 = "";
						}
					}
				}
				finally
				{
					// Disposing in finally closes the file even when reading a line throws.
					if (file1 != null) ((IDisposable)file1).Dispose();
				}
			}
		}
		/// <summary>
		/// Reads the TEMPLATE block whose upper-cased name equals ModeName, so ModeName must be
		/// upper case to match. It fills the mode's slots in file order from the block's first slot
		/// and returns the names of the block's Type 1 points, each followed by a comma. Example:
		/// "POINT,A,5,VAR" then "POINT,B,12.5" give slot mode*100 a placed point A and the next
		/// slot a fixed point B at index 125, and the result is "A,".
		/// </summary>
		public string TemplateInit(int Mode, string ModeName)
		{
			MemoryAllocationNumber = Setting.mode * 100;
			int i = 0;
			string record;
			string FileName = Basic.working_path;
			FileName += "\\eTraceTemplate.txt";
			string Templates = "";
			int j;
			int Templates_Found = 0;
			int SBTemplate_Found = 0;
			if (File.Exists(FileName))
			{
				int mm;
				double UsValue;
				StreamReader file1 = File.OpenText(FileName);
				try
				{
					while (!file1.EndOfStream)
					{
						record = file1.ReadLine();
						record = record.Trim();
						// str1 keeps the original case for text that is shown, such as the display
						// name.
						string[] str1 = record.Split(',');
						record = record.ToUpper();
						string[] str = record.Split(',');
						if (str[0] == "TEMPLATE")
						{
							if (str.Length > 1) if (ModeName == str[1]) SBTemplate_Found = 1;
						}
						if (str[0] == "END OF TEMPLATE")
						{
							SBTemplate_Found = 0;
						}
						if (SBTemplate_Found == 1)
						{
							if ((!((str.Length == 0))))
							{
								int k;
								int kk;
								int kkk;
								// A line named TEMPLATE followed by Mode + 1, such as TEMPLATE3
								// for Mode 2, sets the display name from its second field in
								// original case.
								if ((!((str.Length == 1))) && ((str[0] == "TEMPLATE" + Convert.ToString(Mode + 1))))
								{
									if (str[1] != "")
									{
										Setting.Name = str1[1];
									}
								}
								if (str.Length > 2 && str[0] == "POINT")
								{
									if ((str[1] != ""))
									{
										k = MemoryAllocationNumber;
										SamplePoint[k].Name = str[1];
										// A POINT line without a fourth field is taken as a
										// fixed point.
										if (str.Length > 3 && (str[3] == "VAR"))
										{
											SamplePoint[k].Type = 1;
											// A placed point keeps the index the user gave it,
											// limited to the recording length of 10 *
											// RecordingTime samples.
											if (SamplePoint[k].n > 10 * RecordingTime) SamplePoint[k].n = 10 * RecordingTime;

										}
										else
										{
											SamplePoint[k].Type = 0;
											// The third field is a time in milliseconds, parsed
											// with the current culture and turned into a sample
											// index at ten per millisecond.
											SamplePoint[k].n = (int)(10 * Convert.ToDouble(str[2]));
											if (SamplePoint[k].n > 10 * RecordingTime) SamplePoint[k].n = 10 * RecordingTime;
										}
										SamplePoint[k].Text = str[1];
										MemoryAllocationNumber++;
										i++;
									}
								}
								// VALUE lines reserve a Type 2 slot; RESULT lines print such a
								// slot's stored Value rather than a sample.
								if ((!(str.Length == 1)) && (str[0] == "VALUE"))
								{
									if ((str[1] != ""))
									{
										k = MemoryAllocationNumber;
										SamplePoint[k].n = (int)(10 * Convert.ToDouble(str[2]));
										SamplePoint[k].Name = str[1];
										SamplePoint[k].Type = 2;
										MemoryAllocationNumber++;
									}
								}
							}
						}
					}
				}
				finally
				{
					if (file1 != null) ((IDisposable)file1).Dispose();
				}
			}
			for (int k = 0; k < 100; k++)
			{
				if (SamplePoint[Setting.mode * 100 + k].Type == 1)
				{
					Templates += SamplePoint[Setting.mode * 100 + k].Name;
					Templates += ",";
				}
			}
			return Templates;

		}
		/// <summary>
		/// Replays the TEMPLATE block named ModeName against DataBuf one line at a time, so a line
		/// can use only values that earlier lines computed. Operation lines take a target name and
		/// then two range names: "MAX,P,A,B" stores the index and scaled value of the maximum
		/// between A and B in P. Operation lines whose three names are not all found are skipped.
		/// RESULT lines append report entries.
		/// </summary>
		public void TemplateLoad(int[] DataBuf, int Mode, string ModeName)
		{
			int j = 0;
			string record;
			string FileName = Basic.working_path;
			FileName += "\\eTraceTemplate.txt";
			int m;
			int SBTemplate_Found = 0;
			int h;
			if (File.Exists(FileName))
			{
				int mm;
				double UsValue;
				StreamReader file1 = File.OpenText(FileName);
				try
				{
					while (!file1.EndOfStream)
					{
						record = file1.ReadLine();
						record = record.Trim();
						string[] str1 = record.Split(',');
						record = record.ToUpper();
						string[] str = record.Split(',');
						if (str[0] == "TEMPLATE")
						{
							if (str.Length > 1) if (ModeName == str[1]) SBTemplate_Found = 1;
						}
						if (str[0] == "END OF TEMPLATE")
						{
							SBTemplate_Found = 0;
						}
						if (SBTemplate_Found == 1)
						{
							if ((!((str.Length == 0))))
							{
								if (str[0] == "FREQ") Freq(DataBuf, str);
								if (str[0] == "SEARCH") Search(DataBuf, str);
								// SEARCH also passes this test, but no operation below matches it,
								// so for a SEARCH line only the target's Text is set here.
								if (str.Length > 3 && (str[0] == "MAX" || str[0] == "MIN" || str[0] == "SLOPE" || str[0] == "AUC" || str[0] == "SLOPE1090" || str[0] == "ENERGY" || str[0] == "SUB" || str[0] == "STAT" || str[0] == "SEARCH"))
								{
									h = 0;
									mm = 0;
									int sl1 = 0;
									int sl2 = 0;
									h = MemoryPosition(str[1]);
									mm = MemoryPosition(str[2]);
									sl1 = MemoryPosition(str[3]);
									if (h > -1 && mm > -1 && sl1 > -1)
									{
										if (str[0] == "MAX") Max(DataBuf, SamplePoint[mm].n, SamplePoint[sl1].n, ref SamplePoint[h].n, ref SamplePoint[h].Value);
										if (str[0] == "MIN") Min(DataBuf, SamplePoint[mm].n, SamplePoint[sl1].n, ref SamplePoint[h].n, ref SamplePoint[h].Value);
										if (str[0] == "SLOPE") SamplePoint[h].Value = Slope(DataBuf, SamplePoint[mm].n, SamplePoint[sl1].n);
										if (str[0] == "AUC") SamplePoint[h].Value = AreaUnderCurve(DataBuf, SamplePoint[mm].n, SamplePoint[sl1].n);
										if (str[0] == "SLOPE1090") SamplePoint[h].Value = TenNinetySlope(DataBuf, SamplePoint[mm].n, SamplePoint[sl1].n);
										if (str[0] == "ENERGY") SamplePoint[h].Value = Energy(DataBuf, SamplePoint[mm].n, SamplePoint[sl1].n);
										if (str[0] == "SUB") Sub(DataBuf, SamplePoint[mm].n, SamplePoint[sl1].n, ref SamplePoint[h].n, ref SamplePoint[h].Value);
										if (str[0] == "STAT")
										{
											if (str.Length > 5) sl2 = MemoryPosition(str[4]);
											if (sl2 > -1)
											{
											}
										}
										// The target's label becomes its upper-cased name.
										SamplePoint[h].Text = str[1];
									}
								}
								// A RESULT line holds a title, then TIME or VALUE, then names. The
								// title keeps its case from str1, and one entry is written per
								// found name. With two or more names, each entry gets the name as
								// a label and a save header prefixed with T or V; with one name
								// the label is empty and the name alone is the save header.
								if (str.Length > 3 && (str[0] == "RESULT"))
								{
									int SP;
									int h1;
									int Sp1;
									int Sp2;
									int Sp3;
									SetResult("  " + str1[1], 0, "", 0, 0, 0);
									for (j = 0; j < str.Length - 3; j++)
									{
										SP = MemoryPosition(str[j + 3]);
										if (SP > -1)
										{
											string NameStr = "";
											if (str.Length > 4) NameStr = "  " + SamplePoint[SP].Name;
											if (str[2] == "TIME")
											{
												if (str.Length > 4) SetResult(NameStr + ": ", 1, "T" + SamplePoint[SP].Name, 1, (double)SamplePoint[SP].n / 10, 0);
												else SetResult(NameStr + ": ", 1, SamplePoint[SP].Name, 1, (double)SamplePoint[SP].n / 10, 0);
											}
											if (str[2] == "VALUE")
											{
												// Type 2 slots report their stored Value, while
												// placed and fixed points report the scaled sample
												// at their index.
												if (SamplePoint[SP].Type == 2) SetResult(NameStr + ": ", 1, SamplePoint[SP].Name, 1, (double)SamplePoint[SP].Value, 0);
												if (SamplePoint[SP].Type < 2)
												{
													if (str.Length > 4) SetResult(NameStr + ": ", 1, "V" + SamplePoint[SP].Name, 1, (double)DataBuf[SamplePoint[SP].n] * VScale[0], 0);
													else SetResult(NameStr + ": ", 1, SamplePoint[SP].Name, 1, (double)DataBuf[SamplePoint[SP].n] * VScale[0], 0);
												}
											}
										}
									}
									SetResult("\r\n", 0, "", 0, 0, 0);
								}
							}
						}
					}
				}
				finally
				{
					if (file1 != null) ((IDisposable)file1).Dispose();
				}
			}
			// ResultNumber is set here and set again by DoAnalysis after this returns.
			Setting.ResultNumber = rn - 1;
		}
	}
}
