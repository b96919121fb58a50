/*
 * Draws multichannel sample data as waveform traces, either onto the panel's off-screen drawing
 * (Graph2) or onto a printer page, with event markers, flasher ticks, a grid and header text added
 * on top. ShowScope clears the panel, calls the parameterless DrawSignal, then DrawResult, then
 * Refresh. Refresh draws Bitmap2 through Graph and passes BMP to ShowImage. PrintPage derives
 * every PrintProperties1 value from the chosen paper size before printing; its page handler calls
 * PrintClear, which draws the grid and text and then the printer overload of DrawSignal. Both
 * DrawSignal overloads update the shared fields CurrentEvent, FlasherInterval_Sample,
 * IsPageReNewed and DisplayProperties1.CurrentTime.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using eBridge.database;

namespace calbeRel
{
	public partial class Panel_Scope : SBPanel
	{
		#region Methods

		/// <summary>
		/// Walks the samples from InitTime_sample onward and maps each sample index to a pixel
		/// column as TotalWidthOfDataWindow / (HorizentalScale * HorizentalScale0). If that divisor
		/// is 10, for example, Col advances every 10 samples, and a column is drawn only on the
		/// sample where Col0 first exceeds Col.
		/// </summary>
		public void DrawSignal(int[][] DataBuffer, Graphics PrintGraph)
		{
			IsPageReNewed = false;
			// Recomputed on every call from the decoder's voltage scale, so any earlier value is
			// overwritten.
			PrintProperties1.VerticalScale0 = FileDecoder1.VoltageScale * 25.0;
			if ((DataBuffer.Length != 0) && (DataBuffer[0].Length != 0))
			{
				// Each channel gets an equal horizontal band, and channel i is centred at (i +
				// 0.5) * VStep + VerticalOffset. With a height of 800 pixels and 16 channels,
				// VStep is 50 and channel 0 is centred 25 pixels below the offset.
				VStep = (double)PrintProperties1.DisplayHeigthInPixel / (double)DataBuffer.Length;
				int NSig = DataBuffer.Length;
				bool[] IsClipped = new bool[NSig];
				int[] ValMax = new int[NSig];
				int[] ValMin = new int[NSig];
				int[] Val = new int[NSig];
				int[] Val0 = new int[NSig];
				int[] Val_tmp = new int[NSig];
				int[] CMax = new int[NSig];
				int[] CMin = new int[NSig];
				int[] SampleCount = new int[NSig];

				// Initialize vertical variables
				for (int i = 0; i <= NSig - 1; i++)
				{
					// These sentinels ensure the first sample in a column replaces both the
					// maximum and the minimum.
					ValMax[i] = -2147483647;
					ValMin[i] = int.MaxValue;
					Val[i] = 0;
					Val_tmp[i] = 0;
					CMax[i] = (int)(((double)i + 0.5) * VStep + (double)PrintProperties1.VerticalOffset);
					// Val0 holds the starting y of the first segment. Screen y grows downward, so
					// the scaled value is subtracted from the band centre and positive samples
					// plot upward.
					Val0[i] = CMax[i] - (int)(DataBuffer[i][0] * PrintProperties1.VerticalScale0 / PrintProperties1.VerticalScale);
					SampleCount[i] = 0;
					IsClipped[i] = false;
				}

				// Initialize horizental variables
				int Col = 0;
				int Col0 = 0;
				Pen SignalPen = new Pen(SignalColor);
				Pen EventPen = new Pen(Color.Red);
				// A value of -1 means no event lies at or after the page start. The search below
				// picks the first non-null event whose time in localEventTimes_sample, which is
				// indexed in step with Event1, is not earlier than InitTime_sample.
				int EventNumber = -1;
				int TotalWidthOfDataWindow = 0;
				bool EventStart = false;
				if (FileDecoder1.IsEventPresent)
				{
					for (int count = 0; count < FileDecoder1.Event1.Length; count++)
						if ((FileDecoder1.Event1[count] != null) && (localEventTimes_sample[count] >= DisplayProperties1.InitTime_sample))
						{
							EventNumber = count;
							break;
						}
				}
				// The loop ends at the end of the data or once the column reaches Width2,
				// whichever comes first.
				for (int col = DisplayProperties1.InitTime_sample; (col < DataBuffer[0].Length) && (Col < Width2); col++)
				{
					// Col is the pixel column of this sample and Col0 is the column of the next
					// one. Col0 > Col holds only on the last sample that falls in a column.
					Col = (int)(TotalWidthOfDataWindow / (PrintProperties1.HorizentalScale * PrintProperties1.HorizentalScale0));
					Col0 = (int)((TotalWidthOfDataWindow + 1) / (PrintProperties1.HorizentalScale * PrintProperties1.HorizentalScale0));
					if (FileDecoder1.IsEventPresent && (EventNumber < FileDecoder1.Event1.Length) && (EventNumber != -1))
					{
						// When this sample is the next event's time, the marker is only flagged
						// here and is drawn at the next column boundary. EventNumber then moves on
						// to the following event.
						if (localEventTimes_sample[EventNumber] == col)
						{
							EventStart = true;
							int PropIndex = EventNumber / 2;
							if (PropIndex > FileDecoder1.Event1[EventNumber].EventColor.Length)
							{
								PropIndex = 0;
							}
							EventNumber += 1;
						}
						// On the first sample of the page, CurrentEvent is read from SampleEvents
						// at InitTime_sample + 1. A value of 1 or more is used as a one-based
						// index, which is why Event1[CurrentEvent-1] appears.
						if (col == DisplayProperties1.InitTime_sample)
						{
							IsPageReNewed = true;
							CurrentEvent = FileDecoder1.SampleEvents[DisplayProperties1.InitTime_sample+1];
							if (CurrentEvent >= 1)
							{
								if (FileDecoder1.Event1[CurrentEvent-1].EventName.Contains("Flasher"))
								{
									// A name such as "Flasher10hz" is reduced to "10", giving an
									// interval of SampleRate / 10 samples, for example 25 samples
									// at 250. int.Parse throws if the remaining text is not an
									// integer.
									string flashInvHz = FileDecoder1.Event1[CurrentEvent-1].EventName.Replace("Flasher", "");
									flashInvHz = flashInvHz.Replace("hz", "");
									int flashInv = int.Parse(flashInvHz);
									FlasherInterval_Sample = (int)(FileDecoder1.SampleRate / flashInv);
								}
							}
							
						}
						else
						{
							IsPageReNewed = false;
						}
					}
					if (Col0 < PrintProperties1.DisplayWidthInPixel - 1)
					{
						if (Col0 > Col)
						{
							if (EventStart && (EventNumber <= FileDecoder1.Event1.Length))
							{
								// Draws a vertical event line through the full display height at
								// the current column.
								PrintGraph.DrawLine(EventPen,
									PrintProperties1.HorizontalOffset + Col,
									PrintProperties1.VerticalOffset,
									Col + PrintProperties1.HorizontalOffset,
									PrintProperties1.VerticalOffset + (int)PrintProperties1.DisplayHeigthInPixel);
								// EventNumber has already been incremented here. An even value is
								// treated as the end of a start/end pair: "End" is drawn and
								// CurrentEvent is cleared. An odd value shows the name stored at
								// Event1[EventNumber].
								if (EventNumber % 2 == 0)
								{
									PrintGraph.DrawString("End", new Font("Times New Roman", 20f), new SolidBrush(Color.White), (float)(PrintProperties1.HorizontalOffset + Col -10), (float)(PrintProperties1.VerticalOffset - 20));
									CurrentEvent = -1;
								}
								else if (EventNumber < FileDecoder1.Event1.Length)
								{
									PrintGraph.DrawString(FileDecoder1.Event1[EventNumber].EventName, new Font("Times New Roman", 20f), new SolidBrush(EventPen.Color), (float)(PrintProperties1.HorizontalOffset + Col), (float)(PrintProperties1.VerticalOffset - 20));
									CurrentEvent = EventNumber;
									if (FileDecoder1.Event1[EventNumber].EventName.Contains("Flasher"))
									{
										string flashInvHz = FileDecoder1.Event1[EventNumber].EventName.Replace("Flasher", "");
										flashInvHz = flashInvHz.Replace("hz", "");
										int flashInv = int.Parse(flashInvHz);
										FlasherInterval_Sample = (int)(FileDecoder1.SampleRate / flashInv);
									}
								}

								EventStart = false;
							}
						}	
					}
					// Only on the first sample of a page, the label of an event that is already
					// running is redrawn at the left, indexed here directly by CurrentEvent.
					if(IsPageReNewed)
					{
						if (CurrentEvent > 0)
						{
							PrintGraph.DrawString(FileDecoder1.Event1[CurrentEvent].EventName, new Font("Times New Roman", 14f), new SolidBrush(EventPen.Color), (float)(PrintProperties1.HorizontalOffset + Col-10), (float)(PrintProperties1.VerticalOffset - 20));
						}
					}
					if (CurrentEvent >= 1)
					{
						if (FileDecoder1.Event1[CurrentEvent-1].EventName.Contains("Flasher"))
						{
							// Draws a 5-pixel tick at the top every FlasherInterval_Sample samples
							// after the event's start time, but not at the start itself. With a
							// start at 1000 and an interval of 25, ticks fall at 1025, 1050 and so
							// on.
							if (col > localEventTimes_sample[CurrentEvent-1] && (col - localEventTimes_sample[CurrentEvent-1]) % FlasherInterval_Sample == 0)
							{
								Pen FlasherPen = new Pen(Color.Red);
								PrintGraph.DrawLine(FlasherPen,
								PrintProperties1.HorizontalOffset + Col,
								PrintProperties1.VerticalOffset,
								PrintProperties1.HorizontalOffset + Col,
								PrintProperties1.VerticalOffset + 5);
							}
						}
					}

					for (int sig = 0; sig < NSig; sig++)
					{
						// Minimum and maximum accumulate over every sample that lands in the same
						// pixel column.
						Val_tmp[sig] = DataBuffer[sig][col];
						if (Val_tmp[sig] > ValMax[sig])
							ValMax[sig] = Val_tmp[sig];
						if (Val_tmp[sig] < ValMin[sig])
							ValMin[sig] = Val_tmp[sig];
						SampleCount[sig]++;
						if (Col0 < PrintProperties1.DisplayWidthInPixel - 1)
						{
							if (Col0 > Col)
							{
								// Connects the previous column's y (Val0) to this sample's y, so
								// each column gets one segment from its last sample.
								Val[sig] = CMax[sig] - (int)(Val_tmp[sig] * PrintProperties1.VerticalScale0 / PrintProperties1.VerticalScale);
								if (InvisibleChannel[sig] == 0)
								{
									PrintGraph.DrawLine(
										SignalPen,
										PrintProperties1.HorizontalOffset + Col,
										Val0[sig],
										PrintProperties1.HorizontalOffset + Col0,
										Val[sig]);
								}

								Val0[sig] = Val[sig];
								// When several samples fell into one column, a vertical stroke
								// from the max y to the min y keeps peaks visible that the single
								// segment would hide. ValMax and ValMin are reused to hold pixel y
								// values and are reset to the sentinels afterwards.
								if (SampleCount[sig] > 1)
								{
									if (!IsClipped[sig])
									{
										ValMax[sig] = CMax[sig] - (int)(ValMax[sig] * PrintProperties1.VerticalScale0 / PrintProperties1.VerticalScale);
										ValMin[sig] = CMax[sig] - (int)(ValMin[sig] * PrintProperties1.VerticalScale0 / PrintProperties1.VerticalScale);
										if (InvisibleChannel[sig] == 0)
										{
											PrintGraph.DrawLine(
												SignalPen,
												PrintProperties1.HorizontalOffset + Col,
												ValMax[sig],
												PrintProperties1.HorizontalOffset + Col0,
												ValMin[sig]);
										}
									}
									IsClipped[sig] = false;
									ValMax[sig] = -2147483647;
									ValMin[sig] = int.MaxValue;
								}

								SampleCount[sig] = 0;
							}
						}
					}
					// CurrentTime advances once per processed sample, so after the call it has
					// moved by the number of samples walked.
					DisplayProperties1.CurrentTime++;
					TotalWidthOfDataWindow++;
				}
			}
		}
		
		/// <summary>
		/// Screen overload. For "GSR" and "TEMP" it reads SpecialSignalBuffer and scales by
		/// VerticalScale / Grid plus SignalVerticalOffset. For any other type it reads
		/// MultiDataBuffer and scales by VerticalScale0 / VerticalScale. The page is drawn onto
		/// Graph2.
		/// </summary>
		public void DrawSignal()
		{
			IsPageReNewed = false;
			int NSig = 0, DataBufferLength = 0;
			bool IsExceptionOccurred = false;
			if (SignalType == "GSR" || SignalType == "TEMP")
			{
				NSig = SpecialSignalBuffer.Length;
				if (NSig > 0)
					DataBufferLength = SpecialSignalBuffer[0].Length;
			}
			else
			{
				// Set only for the MultiDataBuffer path; the special signal types do not use
				// VerticalScale0.
				DisplayProperties1.VerticalScale0 = FileDecoder1.VoltageScale * 25.0;
				NSig = MultiDataBuffer.Length;
				if (NSig > 0)
					DataBufferLength = MultiDataBuffer[0].Length;
			}

			// With no channels or an empty first channel, nothing is cleared or drawn, so Graph2
			// keeps its previous content.
			if (NSig > 0)
				if (DataBufferLength > 0)
				{
					VStep = (double)Height2 / (double)NSig;
					double[] ValMax = new double[NSig];
					double[] ValMin = new double[NSig];
					int[] Val = new int[NSig];
					int[] Val0 = new int[NSig];
					double[] Val_tmp = new double[NSig];
					int[] Cgr = new int[NSig];
					int[] SampleCount = new int[NSig];
					double sendConvertor = 1;
					bool[] IsClipped = new bool[NSig];

					// Initialize vertical variables
					for (int i = 0; i < NSig; i++)
					{
						ValMax[i] = -2147483647;
						ValMin[i] = int.MaxValue;
						Val[i] = 0;
						Val_tmp[i] = 0;
						if (SignalType == "TEMP" || SignalType == "GSR")
						{
							// sendConvertor is in data units per pixel. With VerticalScale 100 and
							// Grid 20 it is 5, so a value of 50 plots 10 pixels above the band
							// centre. The signal offset is divided by the same factor.
							sendConvertor = (double)DisplayProperties1.VerticalScale / (double)DisplayProperties1.Grid;
							Cgr[i] = (int)(((double)i + 0.5) * VStep) + (int)(DisplayProperties1.SignalVerticalOffset / sendConvertor);
							Val0[i] = Cgr[i] - (int)((double)SpecialSignalBuffer[i][0] / sendConvertor);
						}
						else
						{
							Cgr[i] = (int)(((double)i + 0.5) * VStep);
							Val0[i] = Cgr[i] - (int)(MultiDataBuffer[i][0] * DisplayProperties1.VerticalScale0 / DisplayProperties1.VerticalScale);
						}
						SampleCount[i] = 0;
						IsClipped[i] = false;
					}

					// Initialize horizental variables
					int Col = 0, Col0 = 0;
					// Clear2 runs only after the buffers have been checked as non-empty and before
					// any marker or trace is drawn.
					Clear2();
					Pen SignalPen = new Pen(SignalColor);
					Pen EventPen = new Pen(Color.Red, 5);
					int EventNumber = -1;
					int TotalWidthOfDataWindow = 0;
					bool EventStart = false;
					if (FileDecoder1.IsEventPresent)
					{
						for (int count = 0; count < FileDecoder1.Event1.Length; count++)
							if ((FileDecoder1.Event1[count] != null) && (localEventTimes_sample[count] >= DisplayProperties1.InitTime_sample))
							{
								EventNumber = count;
								break;
							}
					}
					// Same column mapping as the printer overload, but it uses the screen's
					// DisplayProperties1 scale and the panel's HorizentalScale0.
					for (int col = DisplayProperties1.InitTime_sample; (col < DataBufferLength) && (Col < Width2); col++)
					{
						Col = (int)(TotalWidthOfDataWindow / (DisplayProperties1.HorizentalScale * HorizentalScale0));
						Col0 = (int)((TotalWidthOfDataWindow + 1) / (DisplayProperties1.HorizentalScale * HorizentalScale0));
						if (FileDecoder1.IsEventPresent && EventNumber < FileDecoder1.Event1.Length && (EventNumber != -1))
						{
							if (localEventTimes_sample[EventNumber] == col)
							{
								EventStart = true;
								EventNumber++;
							}
							if (col == DisplayProperties1.InitTime_sample)
							{
								IsPageReNewed = true;
								CurrentEvent = FileDecoder1.SampleEvents[DisplayProperties1.InitTime_sample+1];
								if (CurrentEvent >= 1)
								{
									if (FileDecoder1.Event1[CurrentEvent-1].EventName.Contains("Flasher"))
									{
										string flashInvHz = FileDecoder1.Event1[CurrentEvent-1].EventName.Replace("Flasher", "");
										flashInvHz = flashInvHz.Replace("hz", "");
										int flashInv = int.Parse(flashInvHz);
										FlasherInterval_Sample = (int)(FileDecoder1.SampleRate / flashInv);
									}
								}
							}
							else
							{
								IsPageReNewed = false;
							}
						}
						if (Col0 < Width2 - 1)
						{
							if (Col0 > Col)
							{
								if (EventStart && (EventNumber <= FileDecoder1.Event1.Length))
								{
									Graph2.DrawLine(EventPen, Col, 0, Col, Height);
									if (EventNumber % 2 == 0)
									{
										Graph2.DrawString("End", new Font("Times New Roman", 14f), new SolidBrush(EventPen.Color), (float)(Col-10), 10f);
										CurrentEvent = -1;
									}
									else if (EventNumber < FileDecoder1.Event1.Length)
									{
										Graph2.DrawString(FileDecoder1.Event1[EventNumber].EventName, new Font("Times New Roman", 14f), new SolidBrush(EventPen.Color), (float)(Col), 5f);
										CurrentEvent = EventNumber;
										if (FileDecoder1.Event1[EventNumber].EventName.Contains("Flasher"))
										{
											string flashInvHz = FileDecoder1.Event1[EventNumber].EventName.Replace("Flasher", "");
											flashInvHz = flashInvHz.Replace("hz", "");
											int flashInv = int.Parse(flashInvHz);
											FlasherInterval_Sample = (int)(FileDecoder1.SampleRate / flashInv);
										}
									}

									EventStart = false;
								}
							}	
						}
						if (IsPageReNewed)
						{
							if (CurrentEvent > 0)
							{
								Graph2.DrawString(FileDecoder1.Event1[CurrentEvent].EventName, new Font("Times New Roman", 14f), new SolidBrush(EventPen.Color), (float)(Col), 5f);
							}
						}
						// Checks that CurrentEvent - 1 is a valid index before the flasher name
						// lookup.
						if (CurrentEvent >= 1 && CurrentEvent <= FileDecoder1.Event1.Length)
						{
							if (FileDecoder1.Event1[CurrentEvent-1].EventName.Contains("Flasher"))
							{
								if (col > localEventTimes_sample[CurrentEvent-1] && (col - localEventTimes_sample[CurrentEvent-1]) % FlasherInterval_Sample == 0)
								{
									Pen FlasherPen = new Pen(Color.Red, 5);
									Graph2.DrawLine(FlasherPen, Col, 0, Col, 10);
								}
							}
						}

						for (int sig = 0; sig < NSig; sig++)
						{
							if (SignalType == "TEMP" || SignalType == "GSR")
							{
								Val_tmp[sig] = SpecialSignalBuffer[sig][col];
							}
							else
							{
								Val_tmp[sig] = MultiDataBuffer[sig][col];
							}

							if (Val_tmp[sig] > ValMax[sig])
								ValMax[sig] = Val_tmp[sig];
							if (Val_tmp[sig] < ValMin[sig])
								ValMin[sig] = Val_tmp[sig];
							SampleCount[sig]++;
							if (Col0 < Width2 - 1)
							{
								if (Col0 > Col)
								{
									if (SignalType == "TEMP" || SignalType == "GSR")
									{
										Val[sig] = Cgr[sig] - (int)((double)Val_tmp[sig] / sendConvertor);
									}
									else
									{
										Val[sig] = Cgr[sig] - (int)((double)Val_tmp[sig] * DisplayProperties1.VerticalScale0 / DisplayProperties1.VerticalScale);
									}
									// If drawing throws, the user is told and col and sig are set
									// to their last values, so both loops finish after this pass.
									// IsExceptionOccurred then suppresses the min/max strokes.
									try
									{
										if (InvisibleChannel[sig] == 0)
										{
											Graph2.DrawLine(SignalPen, Col, Val0[sig], Col0, Val[sig]);
										}
									}
									catch
									{
										MessageBox.Show("The Wrong Signal Type makes the file Unreadable");
										col = DataBufferLength - 1;
										sig = NSig - 1;
										IsExceptionOccurred = true;
									}

									Val0[sig] = Val[sig];
									if (SampleCount[sig] > 1 && !IsExceptionOccurred)
									{
										if (!IsClipped[sig])
										{
											if (SignalType == "TEMP" || SignalType == "GSR")
											{
												ValMax[sig] = Cgr[sig] - (int)((double)ValMax[sig] / sendConvertor);
												ValMin[sig] = Cgr[sig] - (int)((double)ValMin[sig] / sendConvertor);
											}
											else
											{
												ValMax[sig] = Cgr[sig] - (int)((double)ValMax[sig] * DisplayProperties1.VerticalScale0 / DisplayProperties1.VerticalScale);
												ValMin[sig] = Cgr[sig] - (int)((double)ValMin[sig] * DisplayProperties1.VerticalScale0 / DisplayProperties1.VerticalScale);
											}
											if (InvisibleChannel[sig] == 0)
											{
												Graph2.DrawLine(SignalPen, Col, (int)ValMax[sig], Col0, (int)ValMin[sig]);
											}
										}
										IsClipped[sig] = false;
										ValMax[sig] = -2147483647;
										ValMin[sig] = int.MaxValue;
									}

									SampleCount[sig] = 0;
								}
							}
						}
						DisplayProperties1.CurrentTime++;
						TotalWidthOfDataWindow++;
					}
				}
		}

		/// <summary>
		/// Skips repainting while BioFeedback.RunningPlay is set.
		/// </summary>
		public override void Refresh()
		{
			if (!BioFeedback.RunningPlay)
				Refresh(true);
		}

		/// <summary>
		/// Picks where Bitmap2 is drawn: at ViewShift for "HospitalEEG" scopes and "Real Time"
		/// mode, and at x = 24 in "File" mode. The result bitmap is drawn near the top-right only
		/// outside those first two cases, when ResultTextName is "This Panel".
		/// </summary>
		public void Refresh(bool IsThreadSender)
		{
			if (ScopeType == "HospitalEEG")
			{
				Graph.DrawImage(Bitmap2, ViewShift, 20);
			}
			else
			{
				if (PanelMode == "Real Time")
				{
					Graph.DrawImage(Bitmap2, ViewShift, 20);
				}
				else
				{
					if (PanelMode == "File")
					{
						Graph.DrawImage(Bitmap2, 24, 20);
					}
					if (ResultTextName == "This Panel")
						Graph.DrawImage(ResultBMP, Width - 205, 4);
				}
			}
			ShowImage(PicBox, BMP);
		}

		public void SaveAsPicture(string FileName)
		{
			BMP.Save(FileName);
		}

		public void PrintPage()
		{
			// Prints one landscape page with zero margins, using the first printer resolution of
			// kind High.
			PrintDocument PrintDoc = new PrintDocument();
			PrinterSettings Config = new PrinterSettings();
			Config.DefaultPageSettings.PrinterResolution = Config.PrinterResolutions
				.Cast<PrinterResolution>()
				.FirstOrDefault(pk => pk.Kind == PrinterResolutionKind.High);
			Config.DefaultPageSettings.Landscape = true;
			Config.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
			var sizes = Config.PaperSizes.Cast<PaperSize>();
			// If the printer lists no A4 size, the printer's default paper size is used.
			PaperSize ps1 = sizes.FirstOrDefault(size => size.Kind == PaperKind.A4);
			if (ps1 == null)
			{
				ps1 = Config.DefaultPageSettings.PaperSize;
			}
			PrintDoc.DefaultPageSettings.Landscape = true;
			// Height and width are swapped to build a landscape size from the portrait dimensions.
			PrintDoc.DefaultPageSettings.PaperSize = new PaperSize("landscape", ps1.Height, ps1.Width);
			PrintDoc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
			PrintDoc.PrinterSettings = Config;

			PrintProperties1.MontageHorizOffsetInmm = 15.0;
			PrintProperties1.MontageVerticalOffsetInmm = 30.0;
			PrintProperties1.HospitalEEGWidth = 257.0;
			// PaperSize dimensions are in hundredths of an inch, so dividing by A4's 297 by 210 mm
			// gives units per millimetre. An A4 height of 1169 gives about 3.94.
			PrintProperties1.XPixelPermm = ps1.Height / 297.0;
			PrintProperties1.YPixelPermm = ps1.Width / 210.0;
			PrintProperties1.DisplayHeigthInPixel = PrintProperties1.HospitalEEGHeight * PrintProperties1.YPixelPermm;
			PrintProperties1.DisplayWidthInPixel = PrintProperties1.HospitalEEGWidth * PrintProperties1.XPixelPermm;
			// Grid is one fifth of the width divided by Speed, truncated. The width is then
			// recomputed as Grid * Speed * 5 so it is a whole number of grid cells. For example,
			// 1012 wide at Speed 30 gives Grid 6 and a width of 900.
			PrintProperties1.Grid = (int)(PrintProperties1.DisplayWidthInPixel * 0.2f / DisplayProperties1.Speed);
			PrintProperties1.DisplayWidthInPixel = PrintProperties1.Grid * DisplayProperties1.Speed * 5.0;
			// Percentage of a 300 mm wide trace that the printed width represents.
			PrintProperties1.DisplayScale = (int)(100.0 * PrintProperties1.DisplayWidthInPixel / (PrintProperties1.XPixelPermm * 300.0));

			// Sets the panel control's own Height to the printed trace height plus the top margin.
			Height = (int)((PrintProperties1.HospitalEEGHeight + PrintProperties1.MontageVerticalOffsetInmm) *
				PrintProperties1.YPixelPermm);
			PrintProperties1.VerticalOffset = (int)(PrintProperties1.MontageVerticalOffsetInmm * PrintProperties1.YPixelPermm);
			PrintProperties1.HorizontalOffset = (int)(PrintProperties1.MontageHorizOffsetInmm * PrintProperties1.XPixelPermm);

			PrintProperties1.HorizentalScale = 0.2;
			// Together with HorizentalScale = 0.2, this sets how many samples fall into each
			// printed pixel column in DrawSignal.
			PrintProperties1.HorizentalScale0 = FileDecoder1.SampleRate / PrintProperties1.Grid;
			// Converts the sensitivity into signal units per printed pixel, which DrawSignal uses
			// to scale the traces vertically.
			PrintProperties1.VerticalScale = DisplayProperties1.Sensivity * 25.0 / PrintProperties1.YPixelPermm;

			// HasMorePages is never set, so the handler runs for a single page.
			PrintDoc.PrintPage += new PrintPageEventHandler(pd_PrintPage);
			PrintDoc.Print();
		}

		private void pd_PrintPage(object sender, PrintPageEventArgs ev)
		{
			PrintClear(ev.Graphics);
		}

		public void PrintClear(Graphics PrintGraph)
		{
			Font DisplayFont = new Font("Arial", 12);
			SolidBrush TextBrush = new SolidBrush(Color.Red);
			// The offset selects Anim[14] for major grid lines and Anim[13] for minor ones.
			int Gray = -3;

			PrintGraph.Clear(Color.White);

			// Draw the grat 
			for (int col = 0; col <= PrintProperties1.DisplayWidthInPixel; col++)
			{
				// A 1-pixel-wide image line is drawn every Grid pixels, and every fifth one is the
				// major line.
				if (col % PrintProperties1.Grid == 0)

					if (col % (5 * PrintProperties1.Grid) == 0)
					{
						PrintGraph.DrawImage(Anim[17 + Gray],
							PrintProperties1.HorizontalOffset + col,
							PrintProperties1.VerticalOffset,
							1,
							(int)PrintProperties1.DisplayHeigthInPixel);
					}
					else
					{
						PrintGraph.DrawImage(Anim[16 + Gray],
							PrintProperties1.HorizontalOffset + col,
							PrintProperties1.VerticalOffset,
							1,
							(int)PrintProperties1.DisplayHeigthInPixel);
					}
			}

			// Draw the channel number and label on the left margin 
			if (MultiDataBuffer.Length != 0)
			{
				double VStep_local = (double)PrintProperties1.DisplayHeigthInPixel / (double)MultiDataBuffer.Length;
				int Chn = MultiDataBuffer.Length;
				// Labels come from the current montage's comma-separated channel list, one entry
				// per channel in buffer order.
				string[] ChannelLabels = eBridge.Basic.MontageSettings.MontageChannels[eBridge.Basic.MontageSettings.MontageCode].Split(',');
				for (int counter = 0; counter < Chn; counter++)
				{
					PrintGraph.DrawString(Convert.ToString(counter) + "  " + ChannelLabels[counter],
						new Font("Microsoft Sans Serif", 9),
						new SolidBrush(Color.Black),
						(int)(0),
						(int)((counter + 0.5) * VStep_local + PrintProperties1.VerticalOffset - 8));
				}
			}

			// Draw the horizontal line below the montage 
			PrintGraph.DrawLine(new Pen(Color.Black),
				(float)PrintProperties1.HorizontalOffset,
				(float)(PrintProperties1.VerticalOffset + (int)PrintProperties1.DisplayHeigthInPixel),
				(float)PrintProperties1.HorizontalOffset + (float)((int)PrintProperties1.DisplayWidthInPixel),
				(float)(PrintProperties1.VerticalOffset + (int)PrintProperties1.DisplayHeigthInPixel));



			// Draw the vertical lines of seconds below the montage 
			// Draw the time below the montage 
			int NTimes = (int)(2 * (PrintProperties1.DisplayWidthInPixel / PrintProperties1.Grid));
			int s;

			// Short ticks above the trace are spaced half a grid cell apart, giving NTimes + 1 of
			// them.
			for (int counter = 0; counter <= NTimes; counter++)
			{
				// A time label is placed every 50 half-cells, computed as InitTime_sample /
				// SampleRate + HorizentalScale * counter * 0.5 seconds. The shift s moves the text
				// left, by more for the last label.
				if (counter % 50 == 0)
				{
					s = 5;
					if (counter == NTimes)
						s = 15;

					string WaitTime = Convert.ToString(DisplayProperties1.InitTime_sample / FileDecoder1.SampleRate +
						PrintProperties1.HorizentalScale * counter * 0.5) + "s";
					PrintGraph.DrawString(WaitTime,
						new Font("Microsoft Sans Serif", 7),
						new SolidBrush(Color.Black),
						(float)((double)PrintProperties1.HorizontalOffset + (double)PrintProperties1.Grid * (double)counter * 0.5 - (double)s),
						(float)(PrintProperties1.VerticalOffset + 10 + (int)PrintProperties1.DisplayHeigthInPixel));


					if (counter == 0)
					{
						PrintGraph.DrawString("Scale=" + PrintProperties1.DisplayScale.ToString() + "%",
							new Font("Microsoft Sans Serif", 7),
							new SolidBrush(Color.Black),
							(float)(0),
							(float)(PrintProperties1.VerticalOffset + 10 + (int)PrintProperties1.DisplayHeigthInPixel));

						PrintGraph.DrawString("PAT " + eBridge.Basic.MontageSettings.Montage + " EEG",
							new Font("Microsoft Sans Serif", 7),
							new SolidBrush(Color.Black),
							(float)((float)PrintProperties1.HorizontalOffset + 0.5 * (int)PrintProperties1.DisplayWidthInPixel),
							(float)(PrintProperties1.VerticalOffset + (int)PrintProperties1.DisplayHeigthInPixel));
					}
				}
				PrintGraph.DrawLine(new Pen(Color.Black),
					(float)((double)PrintProperties1.HorizontalOffset + (double)PrintProperties1.Grid * (double)counter * 0.5),
					PrintProperties1.VerticalOffset - 20,
					(float)((double)PrintProperties1.HorizontalOffset + (double)PrintProperties1.Grid * (double)counter * 0.5),
					PrintProperties1.VerticalOffset - 10);
			}

			// Draw vertical separate mark and value on the left
			int PX = (int)(10 * PrintProperties1.YPixelPermm);
			// A calibration bar 10 mm tall is labelled with 10 times the sensitivity scaled by
			// 1,000,000. That matches the "uv/mm" text below, which treats Sensivity as volts per
			// millimetre.
			string S1 = Convert.ToString(10 * DisplayProperties1.Sensivity * 1000000) + "µv";
			PrintGraph.DrawLine(new Pen(Color.Black),
				(float)(0.75 * (double)PrintProperties1.HorizontalOffset),
				40,
				(float)(0.75 * (double)PrintProperties1.HorizontalOffset),
				40 + PX);
			PrintGraph.DrawLine(new Pen(Color.Black),
				(float)(0.75 * (double)PrintProperties1.HorizontalOffset - (double)5),
				40,
				(float)(0.75 * (double)PrintProperties1.HorizontalOffset + (double)5),
				40);
			PrintGraph.DrawLine(new Pen(Color.Black),
				(float)(0.75 * (double)PrintProperties1.HorizontalOffset - (double)5),
				40 + PX,
				(float)(0.75 * (double)PrintProperties1.HorizontalOffset + (double)5),
				40 + PX);
			PrintGraph.DrawString(S1,
				new Font("Microsoft Sans Serif", 7),
				new SolidBrush(Color.Black),
				(float)((double)0.75 * (double)PrintProperties1.HorizontalOffset - 27.0),
				(float)(40 + 0.5 * PX));

			// Draw sensitivity value
			string S2 = "[SENS:" + Convert.ToString(DisplayProperties1.Sensivity * 1000000) + "uv/mm";
			// The filter cutoffs are printed as they are stored, with no unit conversion.
			S2 = S2 + " HF:" + Convert.ToString(LPFCutoff) + " TC:" + Convert.ToString(HPFCutoff) + "]";
			PrintGraph.DrawString(S2,
				DisplayFont,
				TextBrush,
				(float)(PrintProperties1.HorizontalOffset),
				30);
			S2 = "Patt: " + eBridge.Basic.MontageSettings.Montage + " ACFilt: " + NotchFilterEnable + "Refer: Off Reset:Off";
			PrintGraph.DrawString(S2,
				DisplayFont,
				TextBrush,
				(float)(PrintProperties1.HorizontalOffset),
				60);

			PrintGraph.DrawString("ID: " + FilesUtility.Get4DigitsNumber(eBridge.Basic.userID),
				DisplayFont,
				TextBrush,
				(float)(PrintProperties1.HorizontalOffset + (int)(0.5 * PrintProperties1.DisplayWidthInPixel)),
				30);
			PrintGraph.DrawString("Name: " + eBridge.Basic.SimulationFile_PatientName,
				DisplayFont,
				TextBrush,
				(float)(PrintProperties1.HorizontalOffset + (int)(0.5 * PrintProperties1.DisplayWidthInPixel)),
				60);
			PrintGraph.DrawString("Page: " + PrintPageNumber.ToString(),
				DisplayFont,
				TextBrush,
				(float)(PrintProperties1.HorizontalOffset + (int)PrintProperties1.DisplayWidthInPixel - 50),
				30);

			// Traces are drawn after the grid and text so they sit on top; DrawSignal relies on
			// the PrintProperties1 values set in PrintPage.
			DrawSignal(MultiDataBuffer, PrintGraph);

			// The montage picture is loaded from the protocol's Image folder on every print, and
			// ReadAllBytes throws if the file is missing.
			PrintGraph.DrawImage(System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Path.Combine(BioFeedback.ProtocolPath, "Image\\" + eBridge.Basic.MontageSettings.Montage + ".jpg")))),
				PrintProperties1.HorizontalOffset + 400, PrintProperties1.VerticalOffset - 120,
				100, 100);
		}

		/// <summary>
		/// Order matters: the panel is cleared, traces are redrawn, results are added, and only
		/// then is the image pushed to the screen.
		/// </summary>
		public override void ShowScope()
		{
			Clear(true);
			DrawSignal();
			DrawResult();
			Refresh();
		}

		#endregion
	}
}
