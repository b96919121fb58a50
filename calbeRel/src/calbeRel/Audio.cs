/*
 * Feeds mono 32-bit float samples to NAudio by asking the Sorting1 decode FIFO for this panel's
 * next read position once per output sample. With AudioMode 0 it plays the raw data channel scaled
 * down by 1000. With any other mode it outputs a 50-sample block at a fixed 0.12 level each time
 * the current event word contains all the bits of AudioMode. Start builds a WaveOutEvent over this
 * provider and plays it, and Stop disposes it so the next Start builds a new one. Sorting1 and
 * PannelNumber must be set before Start, because Read uses both on every sample.
 */
using System;
using System.Drawing.Drawing2D;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace calbeRel
{
	public class Audio : ISampleProvider
    {
		public WaveFormat WaveFormat { get; private set; }
		private readonly float[] waveTable;
		int sample = 0;
		bool genBeep = false;
		int beepCounter = 0;
		public int AudioMode = 0;
		public int PannelNumber;
		public int WindowChannel = 0;
		public string AudioModeStr = "Raw";
		public double Audiovolume = 1.0;
		public int ClusteredAudio = 0;
		public Sorting Sorting1;
		public int signal = 0;
		public int DelayedAudioPointer = 0;
		private  byte[] m_data = new byte[10000];
		public byte[] m_RecBuffer;
		public byte Mute=0;
		public int NoiseTimer = 0;
		public int Status = 0;
		// Pointers
		public IntPtr[] AudioData = new IntPtr[100];
        public SBPanel.DataMixer[] DataMixer1 = new SBPanel.DataMixer[0];

        public Audio(int sampleRate = 50000)
		{
			WaveFormat = NAudio.Wave.WaveFormat.CreateIeeeFloatWaveFormat(sampleRate, 1);
		}



		/// <summary>
		/// NAudio pulls samples through this method. It always fills and returns the full count, so
		/// the stream never signals an end.
		/// </summary>
		public int Read(float[] buffer, int offset, int count)
		{
			
			int SuperSampling = WaveFormat.SampleRate;

			for (int i = 0; i < count; i++)
			{
				int readpointer = Sorting1.DecodeFIFO.DecoderReadNext(PannelNumber, 200, 1);
				
				buffer[i + offset] = 0.0f;
				
			    if (AudioMode == 0)
				{

                    buffer[i + offset] = Sorting1.DecodeFIFO.DataChannel[0, readpointer] / 1000.0f;   // Raw Mode
				}
				else if (AudioMode > 0)
				{
					if (!genBeep)
					{

						// The event is read at the FIFO's stored ReadPointer for this panel, not
						// at the readpointer value returned above. The sample that detects a match
						// stays at 0.
						int eve = Sorting1.DecodeFIFO.EventChannel[Sorting1.DecodeFIFO.ReadPointer[PannelNumber]]; // Signal Mode
						if ((eve & AudioMode) == AudioMode)
						{
							genBeep = true;
							beepCounter = 0;
						}
					}
					else
					{
						buffer[i + offset] = (float)0.12;
						beepCounter++;
						// 50 samples at the default 50000 Hz last 1 ms. No new events are checked
						// until the block ends.
						if (beepCounter == 50)
						{
							genBeep = false;
						}
					}

				}
				sample++;
				if (sample >= SuperSampling) sample = 0;

			}
			return count;
		}

		private IWavePlayer player;
		public void Stop()
		{
			if (player != null)
			{
				player.Dispose();
				player = null;
			}
		}
		public int Start()
		{
			try
			{
				if (player == null)
				{
					var waveOut = new WaveOutEvent();
					waveOut.NumberOfBuffers = 100;
					waveOut.DesiredLatency = 50;
					player = waveOut;
					player.Init(new SampleToWaveProvider(this));
				}

				player.Play();
			}
			catch
			{
				// Start returns 0 if setting up or starting playback throws anything, and 1 on
				// success.
				return 0;
			}
			return 1;

		}
	}
}
