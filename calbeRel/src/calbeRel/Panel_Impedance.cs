/*
 * Estimates a resistance and a capacitance from one acquisition channel and draws them on a panel.
 * A background loop reads decoded samples and keeps a sliding single-bin DFT of the signal at 10
 * Hz and 25 Hz. It turns the two magnitudes into scaled amplitudes. Every 20000 read positions it
 * compares each amplitude with a fixed reference of 5, solves for an RC term, R and C, and redraws
 * the panel over its background image. ClearFFTBuffer is called before the loop begins.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace calbeRel
{
	public class Panel_Impedance : SBPanel
	{
		/// <summary>
		/// Stores the owner form and the settings JSON and reads the panel type from its "Type"
		/// value. It then builds the settings table, blanks the panel and draws it.
		/// </summary>
		public Panel_Impedance(Form form, Form form2, JObject JData)
		{
			SignalType = "Others";
			IsChannelBased = true;
			form1 = form;
			PanelData = JData;
			ObjectType = ((object)PanelData.GetValue("Type")).ToString();
			Init(PanelData);
			AddVariable();
			Clear();
			Refresh();
			Window[0] = new SBPanel.SpikeWindow();
		}

		public override void Refresh()
		{
			if (Visible)
			{
				// Writes the panel name in a 16-pixel strip at the top, then shows the bitmap in
				// the picture box.
				Graph.DrawString(Name, new Font("Times New Roman", 10f), new SolidBrush(Color.White),
					new Rectangle(new Point(2, 3), new Size(Width, 16)), LeftFormat);
				ShowImage(PicBox, BMP);
			}
		}

		public override void ThreadFunction()
		{
			double resistanceSquared = 0.0;
			double capacitance = 0.0;
			double rcTerm = 0.0;
			double[] ratioSquared = new double[2];
			double[] frequencies = new double[2] { 10.0, 25.0 };
			double[] reference = new double[2] { 5.0, 5.0 };
			double[] amplitude = new double[2];
			ClearFFTBuffer();
			int downSample = 1;
			// Picks an integer step so DFT updates run near 1 kHz. The rate is truncated before
			// integer division, so 2500 Hz gives 2, and 1000 Hz or less gives 1.
			if (eBridge.eBridgeDAQ.eBridgeProperties.sampleRate > 1000.0)
			{
				downSample = (int)eBridge.eBridgeDAQ.eBridgeProperties.sampleRate / 1000;
			}
			while (eBridge.eBridgeDAQ.DaqIsClosed == 0)
			{
				eBridge.eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber, 10, 1);
				if (eBridge.eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber] % downSample == 0)
				{
					SimpleFFTVoltIm(eBridge.eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber], SignalChannel, frequencies,
						FFTtime, downSample);
					// The bins are indexed by whole hertz, because SimpleFFTVoltIm uses the bin
					// number as the frequency.
					amplitude[0] = 1000.0 * FFTout[(int)frequencies[0]] *
						eBridge.eBridgeDAQ.eBridgeProperties.voltageScale;
					amplitude[1] = 1000.0 * FFTout[(int)frequencies[1]] *
						eBridge.eBridgeDAQ.eBridgeProperties.voltageScale;
				}

				if (eBridge.eBridgeDAQ.DecodeFIFO.ReadPointer[PanelNumber] % 20000 == 0)
				{
					Clear(true);
					// Each amplitude becomes its difference from the reference, so the ratio below
					// works out to (reference − amplitude) / amplitude. For example, an amplitude
					// of 1 gives 4 / 1 = 4 and a squared ratio of 16.
					amplitude[1] = reference[1] - amplitude[1];
					amplitude[0] = reference[0] - amplitude[0];
					double ratioLow = amplitude[0] / (reference[0] - amplitude[0]);
					double ratioHigh = amplitude[1] / (reference[1] - amplitude[1]);
					ratioSquared[0] = Math.Pow(ratioLow, 2.0);
					ratioSquared[1] = Math.Pow(ratioHigh, 2.0);
					// The constant is 4π², so rcTerm = (r25² − r10²) / (4π²(10²·r10² − 25²·r25²)).
					// C is derived only when this is positive.
					double denominator = 39.47841760435743 * (frequencies[0] * frequencies[0] * ratioSquared[0] - frequencies[1] * frequencies[1] * ratioSquared[1]);
					rcTerm = (ratioSquared[1] - ratioSquared[0]) / denominator;
					if (rcTerm > 0.0)
					{
						// R² = r25²(1 + 4π²·25²·rcTerm) and C = 1000·sqrt(rcTerm / R²).
						resistanceSquared = ratioSquared[1] * (1.0 + rcTerm * 3.141592653589793 * 3.141592653589793 * 4.0 * frequencies[1] * frequencies[1]);
						capacitance = 1000.0 * Math.Sqrt(rcTerm / resistanceSquared);
						Graph.DrawString("C=" + string.Format("{0:##.#}", capacitance) + "nf",
							new Font("Microsoft Sans Serif", 14f), new SolidBrush(Color.White),
							0.3f * PicBox.Width, 0.6f * PicBox.Height);
					}
					else
					{
						// Without a positive RC term, C is shown as zero and R² is the mean of the
						// two squared ratios.
						resistanceSquared = (ratioSquared[1] + ratioSquared[0]) / 2.0;
						Graph.DrawString("C= 0nf", new Font("Microsoft Sans Serif", 14f), new SolidBrush(Color.White),
							0.3f * PicBox.Width, 0.6f * PicBox.Height);
					}

					Graph.DrawString("R=" + string.Format("{0:#.##}", Math.Sqrt(resistanceSquared)) + "MΩ",
						new Font("Microsoft Sans Serif", 14f), new SolidBrush(Color.White), 0.3f * PicBox.Width,
						0.4f * PicBox.Height);
					Refresh();
				}
			}
		}

		public void SimpleFFTVoltIm(int n, int ChannelNumber, double[] freq, double DelayTime, int DownSample)
		{
			// Converts the window length from seconds to whole raw samples, so 1 s at 2000 Hz
			// gives 2000.
			DelayTime = (int)(DelayTime * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate);
			// A start counter of -1 leaves the sums and outputs untouched.
			if (FFTStartTimer != -1)
			{
				// omega·phase reduces to 2π·bin·n / sampleRate, so each bin number acts as a
				// frequency in hertz at raw sample index n.
				double omega = 6.283185307179586 * (double)DownSample /
					eBridge.eBridgeDAQ.eBridgeProperties.sampleRate;
				// The sample leaving the window, wrapped back into the circular FIFO.
				int delayedIndex = n - (int)DelayTime;
				if (delayedIndex < 0)
					delayedIndex += eBridge.eBridgeDAQ.DecodeFIFO.FIFOSize;
				double phase = 0.0;
				double delayedPhase = 0.0;
				for (int i = 0; i < freq.Length; i++)
				{
					int bin = (int)freq[i];
					phase = (double)bin * (double)n / DownSample;
					delayedPhase = (double)bin * (double)delayedIndex / DownSample;
					double realNow = Math.Cos(omega * phase) * eBridge.eBridgeDAQ.DecodeFIFO.DataChannel[ChannelNumber, n];
					double imagNow = Math.Sin(omega * phase) * eBridge.eBridgeDAQ.DecodeFIFO.DataChannel[ChannelNumber, n];
					double realDelayed = Math.Cos(omega * delayedPhase) * eBridge.eBridgeDAQ.DecodeFIFO.DataChannel[ChannelNumber, delayedIndex];
					double imagDelayed = Math.Sin(omega * delayedPhase) * eBridge.eBridgeDAQ.DecodeFIFO.DataChannel[ChannelNumber, delayedIndex];
					// Once the counter equals the number of updates per window, each call adds the
					// newest term and removes the one leaving the window. Before that, the sums
					// only fill up.
					if (FFTStartTimer == DelayTime / DownSample)
					{
						SumReal[bin] = SumReal[bin] + realNow - realDelayed;
						SumImg[bin] = SumImg[bin] + imagNow - imagDelayed;
						double magnitude = Math.Pow(Math.Pow(SumReal[bin], 2.0) + Math.Pow(SumImg[bin], 2.0), 0.5);
						// Dividing by DelayTime/DownSample averages over the window's updates, and
						// the factor 2 gives a one-sided amplitude. The zero bin is not doubled.
						// For example, 2000 samples with DownSample 2 scales by 1/500.
						FFTout[bin] = magnitude * 2.0 * (double)DownSample / (double)DelayTime;
						if (bin == 0)
							FFTout[bin] /= 2.0;
					}
					else
					{
						SumReal[bin] += realNow;
						SumImg[bin] += imagNow;
					}
				}

				// The counter stops at the update count, which keeps the sliding branch active.
				if (FFTStartTimer != -1 && FFTStartTimer != DelayTime / DownSample)
					FFTStartTimer++;
			}
		}

		public override void Clear0()
		{
			// Redraws the stored background over the graph, erasing earlier text. A drawing error
			// is shown in a message box instead of being thrown.
			if (Anim[0] != null)
			{
				try
				{
					Graph.DrawImage(Anim[0], 0, 0);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
			}
		}

		public override void Clear(bool ThreadSender)
		{
			Clear0();
			IsRefreshNeeded = false;
		}

		public override void Clear()
		{
			// Leaves the panel as drawn while BioFeedback play is running.
			if (!BioFeedback.RunningPlay)
				Clear(true);
		}

		public override void AddVariable()
		{
			// The DataStream setting offers the channel list only when editing is enabled.
			if (eBridge.Basic.EditEnable)
			{
				SettingTable1.AddVariable("DataStream", "", DataStream, SBPanel.ChannelsString, false, false);
			}
			else
			{
				SettingTable1.AddVariable("DataStream", "", DataStream, "", false, false);
			}

			SettingTable1.AddVariable("Signal", "", SignalType, eBridge.Basic.SignalTypeNames, false, false);
			SettingTable1.AddVariable("Band", "", MultiSelectBand, BandNames + ",Custom", false, true);
			SettingTable1.AddVariable("Threshold", "", LevelPercent,
				"Manual,25%,30%,35%,40%,45%,50%,55%,60%,65%,70%,75%,80%,90%,95%,Custom", false, false);
			SettingTable1.AddVariable("Threshold Time", "S", Convert.ToString(ThresholdTime),
				"50m,100m,200m,500m,1,2,3,4,5,10,15,Custom", true, false);
			SettingTable1.AddVariable("Invert", "", Inverted, "No,Yes", false, false);
			SettingTable1.AddVariable("V/D", "V", DisplayProperties1.VerticalScale.ToString(),
				"1µ,2µ,5µ,10µ,20µ,50µ,100µ,200µ,500µ,1m,2m,5m,10m,20m,50m,100m,200m,500m,1,Custom", true, false);
			// FFTtime is the window length in seconds that ThreadFunction passes to the sliding
			// DFT.
			SettingTable1.AddVariable("Window Time", "S", Convert.ToString(FFTtime), "1,2,4,8,10,16,32,Custom", true,
				false);
			SettingTable1.SetGroup("");
			AddVariable0();
		}
	}
}
