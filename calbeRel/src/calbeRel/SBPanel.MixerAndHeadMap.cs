/*
 * Builds the signal mixers for a panel and lays out the EEG head map. MixerDecoder splits a mixer
 * expression into signed channel terms. It then picks a DataMixer subclass from the panel's
 * SignalType and stores the terms in DataMixer1[Index] as matching Sign and Channel arrays.
 * SetEEGPointsOnHead draws electrode labels on the panel's Graph in nine rows around a middle row.
 * It fills erpPoint with each label slot's position and name in a fixed order. Two virtual hooks
 * give the defaults: no play box settings to show, and acceptance of any stimulus file.
 */
using System;

using System.Drawing;
using System.Security.Cryptography;
using calbeRel.Experiment;

using System.Windows.Forms;


namespace calbeRel
{
    public partial class SBPanel
    {
        /// <summary>
        /// Parses Mixer and replaces whatever mixer was at DataMixer1[Index]. SignalType, the
        /// cutoffs, FFTtime, trialTime and NotchFilterEnable must already hold their current
        /// values, because the new mixer receives them when it is created.
        /// </summary>
        public void MixerDecoder(string Mixer, int Index)
        {
            char[] MixerChars = Mixer.ToCharArray();
            // The arrays run in parallel: Operators[k] is the separator that came before
            // ChannelNames[k]. Seeding them with "+" and an empty name makes a first term that has
            // no sign positive.
            string[] Operators = new string[1];
            string[] ChannelNames = new string[1];
            ChannelNames[0] = "";
            Operators[0] = "+";

            for (int i = 0; i < MixerChars.Length; i++)
            {
                // Any character other than the five separators belongs to the current name, so
                // spaces stay in it and the name then fails to match a channel. Example:
                // "C3-C4+Cz" gives the names C3, C4 and Cz with the operators +, - and +.
                if (MixerChars[i] != '-' && MixerChars[i] != '+' && MixerChars[i] != '(' && MixerChars[i] != ')' && MixerChars[i] != ',')
                {
                    ChannelNames[ChannelNames.Length - 1] += MixerChars[i].ToString();
                }
                else
                {
                    // A separator closes the current name and opens an empty one, which it
                    // precedes. Two separators in a row, or one at the end, leave an empty name.
                    // "(C3,C4)" yields four names: empty, C3, C4, empty, with the operators +, (,
                    // comma and ).
                    Array.Resize(ref Operators, Operators.Length + 1);
                    Operators[Operators.Length - 1] = Convert.ToString(MixerChars[i]);
                    Array.Resize(ref ChannelNames, ChannelNames.Length + 1);
                    ChannelNames[ChannelNames.Length - 1] = "";
                }
            }

            // Each SignalType gets its own mixer class. The Band, Spike and ERP mixers receive the
            // window time or the cutoffs as constructor arguments. The fallback branch covers
            // every other SignalType.
            if (SignalType == "RRI")
            {
                DataMixer1[Index] = new SBPanel.DataMixer_RRI();
            }
            else if (SignalType == "HRV")
            {
                DataMixer1[Index] = new SBPanel.DataMixer_HRV();
            }
            else if (SignalType == "RatHRV")
            {
                DataMixer1[Index] = new SBPanel.DataMixer_RatHRV();
            }
            else if (SignalType == "RatRRI")
            {
                DataMixer1[Index] = new SBPanel.DataMixer_RatRRI();
            }
            else if (SignalType == "RatBVP")
            {
                DataMixer1[Index] = new SBPanel.DataMixer_RatBVP();
            }
            else if (SignalType == "BVP")
            {
                DataMixer1[Index] = new SBPanel.DataMixer_BVP();
            }
            else if (SignalType == "Band")
            {
                DataMixer1[Index] = new SBPanel.DataMixer_Band(FFTtime);
            }
            else if (SignalType == "Spike")
            {
                DataMixer1[Index] = new SBPanel.DataMixer_Spike(HPFCutoff, LPFCutoff);
            }
            else if (SignalType == "ERP")
            {
                // The ERP mixer gets trialTime multiplied by the sample rate and truncated toward
                // zero, for example 0.8 × 1000 = 800.
                DataMixer1[Index] = new SBPanel.DataMixer_ERP(HPFCutoff, LPFCutoff, (int)(trialTime * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate));
            }
            else
            {
                DataMixer1[Index] = new SBPanel.DataMixer(HPFCutoff, LPFCutoff);
                // Only the exact string "On" turns the notch filter on; any other value, null
                // included, leaves it off.
                if (NotchFilterEnable == "On")
                {
                    DataMixer1[Index].IsNotchFilterEnable = true;
                }
                else
                {
                    DataMixer1[Index].IsNotchFilterEnable = false;
                }
            }

            // Sign and Channel get one slot per parsed name, empty names included, so both arrays
            // always have the same length as the term list.
            DataMixer1[Index].Sign = new int[ChannelNames.Length];
            DataMixer1[Index].Channel = new int[ChannelNames.Length];

            // Each name is compared case-sensitively with every entry of
            // eBridge.Basic.ChannelsStringArray, and Channel[i] becomes the index of the matching
            // entry. A name that matches nothing keeps Sign 0 and Channel 0. A name that matches
            // several entries takes the last one.
            for (int i = 0; i < ChannelNames.Length; i++)
            {
                for (int j = 0; j < eBridge.Basic.ChannelsStringArray.Length; j++)
                {
                    if (ChannelNames[i] == eBridge.Basic.ChannelsStringArray[j])
                    {
                        if (Operators[i] == "-")
                        {
                            DataMixer1[Index].Sign[i] = -1;
                            DataMixer1[Index].Channel[i] = j;
                        }
                        else if (Operators[i] == "+")
                        {
                            DataMixer1[Index].Sign[i] = 1;
                            DataMixer1[Index].Channel[i] = j;
                        }
                        else
                        {
                            // A term introduced by "(", ")" or a comma gets Sign 0 even when its
                            // name matches, and its Channel stays 0.
                            DataMixer1[Index].Sign[i] = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The base has no play box settings to show.
        /// </summary>
        public virtual void ShowPlayBoxSetting()
        {
        }

        /// <summary>
        /// The base accepts every file name by returning 1.
        /// </summary>
        public virtual int StimFileValidation(string FileName)
        {
            return 1;
        }

        /// <summary>
        /// Places 31 electrode labels in nine rows and records each label slot in erpPoint.X, Y and
        /// Name at index eegpoint. The order of the loops fixes each electrode's index: middle row
        /// 0–4, FC row 5–8, F row 9–13, AFz 14, forehead 15–17, CP row 18–21, P row 22–26, POz 27,
        /// occipital 28–30. Graph must already exist at the panel's size.
        /// </summary>
        public void SetEEGPointsOnHead()
        {
            string[] rightPe = { "CP1", "CP2", "CP5", "CP6" };
            string[] rightP = { "Pz", "P3", "P4", "P7", "P8" };
            string[] POz = { "POz" };
            string[] OccipitalPoints = { "Oz", "O1", "O2" };

            string[] middleC = { "Cz", "C3", "C4", "T7", "T8" };
            string[] rightFe = { "FC1", "FC2", "FC5", "FC6" };
            string[] rightF = { "Fz", "F3", "F4", "F7", "F8" };
            string[] AFz = { "AFz" };
            string[] Forehead = { "FPz", "FP1", "FP2" };

            string[][] eegPoints = new string[][] { Forehead, AFz, rightF, rightFe, middleC, rightPe, rightP, POz, OccipitalPoints };

            int eegpoint = 0;

            // Each slot is a sixth of the panel wide and an eleventh of it high. Rows sit one
            // plotHeight apart, with up to four rows above and four below the middle row. Example:
            // a 600×440 panel gives plotWidth 100 and plotHeight 40.
            plotWidth = this.Width / 6;
            plotHeight = this.Height / 11;

            for (int i = 0; i < middleC.Length; i++)
            {
                double x = 0;
                double y = 0;

                // Even indices step right of centre and odd ones step left, so each list runs
                // centre, left, right, farther left, farther right. A slot is 0.8 plotWidth wide,
                // and x is its left edge, 0.4 plotWidth left of its centre. With width 600 and
                // plotWidth 100, the middle row (step 1.15 plotWidth) gives x = 260 for Cz, 145
                // for C3, 375 for C4, 30 for T7 and 490 for T8.
                if (i % 2 == 0)
                {
                    x = (this.Width / 2.0) + (i / 2) * (plotWidth * 1.15) - plotWidth * 0.8 / 2;
                    erpPoint.X[eegpoint] = (int)x;
                    // The middle row's top is 52.5% of the height less 3 pixels; a height of 440
                    // gives 228. Every other row is offset from this base by multiples of
                    // plotHeight.
                    y = (this.Height * 0.525) - 3;
                    erpPoint.Y[eegpoint] = (int)y;
                }
                else
                {
                    x = (this.Width / 2.0) - (i / 2 + 1) * (plotWidth * 1.15) - plotWidth * 0.4;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3;
                    erpPoint.Y[eegpoint] = (int)y;

                }
                erpPoint.Name[eegpoint] = middleC[i];
                SizeF ProbeSizef = new SizeF(Graph.MeasureString(middleC[i], new Font("Times New Roman", 10f)));
                // The label is centred horizontally on the slot centre (x + 0.4 plotWidth) and
                // vertically on y, while erpPoint keeps the slot corner itself.
                x = x + plotWidth * 0.4 - ProbeSizef.Width / 2;
                y = y - ProbeSizef.Height / 2;
                Graph.DrawString(middleC[i], new Font("Times New Roman", 10f), new SolidBrush(textColor), new Rectangle(new Point((int)x, (int)y), new Size(30, 10)), LeftFormat);

                eegpoint++;
            }

            // This row counts i from 1 and shifts each slot half a step toward the centre line, so
            // its labels fall between the middle row's columns. With width 600 and plotWidth 100,
            // the slot centres are at 250, 350, 150 and 450.
            for (int i = 1; i < rightFe.Length + 1; i++)
            {
                double x = 0;
                double y = 0;

                if (i % 2 == 0)
                {
                    x = (this.Width / 2.0) + (i / 2) * (plotWidth * 1) - plotWidth * 0.8 / 2;
                    x -= plotWidth / 2;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 - plotHeight;
                    erpPoint.Y[eegpoint] = (int)y;

                }
                else
                {
                    x = (this.Width / 2.0) - (i / 2 + 1) * (plotWidth * 1) - plotWidth * 0.4;
                    x += plotWidth / 2;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 - plotHeight;
                    erpPoint.Y[eegpoint] = (int)y;
                }
                // The outer pair (i = 3 and 4) is raised by 3% of its own y and the inner pair
                // stays put, which overwrites the Y stored above. With y = 188 the outer labels
                // move to 182.
                y = y - (y * 0.03) * ((i - 1) / 2);
                erpPoint.Y[eegpoint] = (int)y;
                erpPoint.Name[eegpoint] = rightFe[i - 1];
                SizeF ProbeSizef = new SizeF(Graph.MeasureString(rightFe[i - 1], new Font("Times New Roman", 10f)));
                x = x + plotWidth * 0.4 - ProbeSizef.Width / 2;
                y = y - ProbeSizef.Height / 2;
                Graph.DrawString(rightFe[i - 1], new Font("Times New Roman", 10f), new SolidBrush(textColor), new Rectangle(new Point((int)x, (int)y), new Size(30, 10)), LeftFormat);

                eegpoint++;
            }

            for (int i = 0; i < rightF.Length; i++)
            {
                double x = 0;
                double y = 0;

                if (i % 2 == 0)
                {
                    x = (this.Width / 2.0) + (i / 2) * (plotWidth * 1) - plotWidth * 0.8 / 2;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 - plotHeight * 2;
                    erpPoint.Y[eegpoint] = (int)y;

                }
                else
                {
                    x = (this.Width / 2.0) - (i / 2 + 1) * (plotWidth * 1) - plotWidth * 0.4;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 - plotHeight * 2;
                    erpPoint.Y[eegpoint] = (int)y;
                }
                // The lift grows by 5% of y with each outward step: (i + 1) / 2 is 0 for Fz, 1 for
                // F3 and F4, and 2 for F7 and F8. With y = 148 this gives 148, 140 and 133.
                y = y - (y * 0.05) * ((i + 1) / 2);
                erpPoint.Y[eegpoint] = (int)y;
                erpPoint.Name[eegpoint] = rightF[i];
                SizeF ProbeSizef = new SizeF(Graph.MeasureString(rightF[i], new Font("Times New Roman", 10f)));
                x = x + plotWidth * 0.4 - ProbeSizef.Width / 2;
                y = y - ProbeSizef.Height / 2;
                Graph.DrawString(rightF[i], new Font("Times New Roman", 10f), new SolidBrush(textColor), new Rectangle(new Point((int)x, (int)y), new Size(30, 10)), LeftFormat);

                eegpoint++;
            }

            // A one-item row always takes the even branch with i = 0, which puts its slot at the
            // centre.
            for (int i = 0; i < AFz.Length; i++)
            {
                double x = 0;
                double y = 0;

                if (i % 2 == 0)
                {
                    x = (this.Width / 2.0) + (i / 2) * (plotWidth * 1) - plotWidth * 0.8 / 2;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 - plotHeight * 3;
                    erpPoint.Y[eegpoint] = (int)y;
                }
                else
                {
                    x = (this.Width / 2.0) - (i / 2 + 1) * (plotWidth * 1) - plotWidth * 0.4;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 - plotHeight * 3;
                    erpPoint.Y[eegpoint] = (int)y;
                }
                erpPoint.Name[eegpoint] = AFz[i];
                SizeF ProbeSizef = new SizeF(Graph.MeasureString(AFz[i], new Font("Times New Roman", 10f)));
                x = x + plotWidth * 0.4 - ProbeSizef.Width / 2;
                y = y - ProbeSizef.Height / 2;
                Graph.DrawString(AFz[i], new Font("Times New Roman", 10f), new SolidBrush(textColor), new Rectangle(new Point((int)x, (int)y), new Size(30, 10)), LeftFormat);

                eegpoint++;
            }

            for (int i = 0; i < Forehead.Length; i++)
            {
                double x = 0;
                double y = 0;

                if (i % 2 == 0)
                {
                    x = (this.Width / 2.0) + (i / 2) * (plotWidth * 1) - plotWidth * 0.8 / 2;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 - plotHeight * 4;
                    erpPoint.Y[eegpoint] = (int)y;
                }
                else
                {
                    x = (this.Width / 2.0) - (i / 2 + 1) * (plotWidth * 1) - plotWidth * 0.4;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 - plotHeight * 4;
                    erpPoint.Y[eegpoint] = (int)y;
                }
                // Here the outer labels move down rather than up: FP1 and FP2 sit 10% of y below
                // FPz. With y = 68 they land at 74.
                y = y + (y * 0.1) * ((i + 1) / 2);
                erpPoint.Y[eegpoint] = (int)y;
                erpPoint.Name[eegpoint] = Forehead[i];
                SizeF ProbeSizef = new SizeF(Graph.MeasureString(Forehead[i], new Font("Times New Roman", 10f)));
                x = x + plotWidth * 0.4 - ProbeSizef.Width / 2;
                y = y - ProbeSizef.Height / 2;
                Graph.DrawString(Forehead[i], new Font("Times New Roman", 10f), new SolidBrush(textColor), new Rectangle(new Point((int)x, (int)y), new Size(30, 10)), LeftFormat);

                eegpoint++;
            }

            for (int i = 1; i < rightPe.Length + 1; i++)
            {
                double x = 0;
                double y = 0;

                if (i % 2 == 0)
                {
                    x = (this.Width / 2.0) + (i / 2) * (plotWidth * 1) - plotWidth * 0.8 / 2;
                    x -= plotWidth / 2;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 + plotHeight;
                    erpPoint.Y[eegpoint] = (int)y;

                }
                else
                {
                    x = (this.Width / 2.0) - (i / 2 + 1) * (plotWidth * 1) - plotWidth * 0.4;
                    x += plotWidth / 2;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 + plotHeight;
                    erpPoint.Y[eegpoint] = (int)y;
                }
                // This mirrors the FC row below the middle: the outer CP pair is lowered by 3% of
                // its y. With y = 268 it moves to 276.
                y = y + (y * 0.03) * ((i - 1) / 2);
                erpPoint.Y[eegpoint] = (int)y;
                erpPoint.Name[eegpoint] = rightPe[i - 1];
                SizeF ProbeSizef = new SizeF(Graph.MeasureString(rightPe[i - 1], new Font("Times New Roman", 10f)));
                x = x + plotWidth * 0.4 - ProbeSizef.Width / 2;
                y = y - ProbeSizef.Height / 2;
                Graph.DrawString(rightPe[i - 1], new Font("Times New Roman", 10f), new SolidBrush(textColor), new Rectangle(new Point((int)x, (int)y), new Size(30, 10)), LeftFormat);

                eegpoint++;
            }

            for (int i = 0; i < rightP.Length; i++)
            {
                double x = 0;
                double y = 0;

                if (i % 2 == 0)
                {
                    x = (this.Width / 2.0) + (i / 2) * (plotWidth * 1) - plotWidth * 0.8 / 2;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 + plotHeight * 2;
                    erpPoint.Y[eegpoint] = (int)y;

                }
                else
                {
                    x = (this.Width / 2.0) - (i / 2 + 1) * (plotWidth * 1) - plotWidth * 0.4;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 + plotHeight * 2;
                    erpPoint.Y[eegpoint] = (int)y;
                }
                // The P row is lowered by 3% of y per outward step. With y = 308, P3 and P4 go to
                // 317 and P7 and P8 to 326.
                y = y + (y * 0.03) * ((i + 1) / 2);
                erpPoint.Y[eegpoint] = (int)y;
                erpPoint.Name[eegpoint] = rightP[i];
                SizeF ProbeSizef = new SizeF(Graph.MeasureString(rightP[i], new Font("Times New Roman", 10f)));
                x = x + plotWidth * 0.4 - ProbeSizef.Width / 2;
                y = y - ProbeSizef.Height / 2;
                Graph.DrawString(rightP[i], new Font("Times New Roman", 10f), new SolidBrush(textColor), new Rectangle(new Point((int)x, (int)y), new Size(30, 10)), LeftFormat);

                eegpoint++;
            }

            for (int i = 0; i < POz.Length; i++)
            {
                double x = 0;
                double y = 0;

                if (i % 2 == 0)
                {
                    x = (this.Width / 2.0) + (i / 2) * (plotWidth * 1) - plotWidth * 0.8 / 2;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 + 3 * plotHeight;
                    erpPoint.Y[eegpoint] = (int)y;
                }
                else
                {
                    x = (this.Width / 2.0) - (i / 2 + 1) * (plotWidth * 1) - plotWidth * 0.4;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 + 3 * plotHeight;
                    erpPoint.Y[eegpoint] = (int)y;
                }
                erpPoint.Name[eegpoint] = POz[i];
                SizeF ProbeSizef = new SizeF(Graph.MeasureString(POz[i], new Font("Times New Roman", 10f)));
                x = x + plotWidth * 0.4 - ProbeSizef.Width / 2;
                y = y - ProbeSizef.Height / 2;
                Graph.DrawString(POz[i], new Font("Times New Roman", 10f), new SolidBrush(textColor), new Rectangle(new Point((int)x, (int)y), new Size(30, 10)), LeftFormat);

                eegpoint++;
            }



            for (int i = 0; i < OccipitalPoints.Length; i++)
            {
                double x = 0;
                double y = 0;

                if (i % 2 == 0)
                {
                    x = (this.Width / 2.0) + (i / 2) * (plotWidth * 1) - plotWidth * 0.8 / 2;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 + 4 * plotHeight;
                    erpPoint.Y[eegpoint] = (int)y;
                }
                else
                {
                    x = (this.Width / 2.0) - (i / 2 + 1) * (plotWidth * 1) - plotWidth * 0.4;
                    erpPoint.X[eegpoint] = (int)x;
                    y = (this.Height * 0.525) - 3 + 4 * plotHeight;
                    erpPoint.Y[eegpoint] = (int)y;
                }
                // The occipital row bends upward: O1 and O2 are raised 5% of y above Oz. With y =
                // 388 they sit at 368.
                y = y - (y * 0.05) * ((i + 1) / 2);
                erpPoint.Y[eegpoint] = (int)y;
                erpPoint.Name[eegpoint] = OccipitalPoints[i];
                SizeF ProbeSizef = new SizeF(Graph.MeasureString(OccipitalPoints[i], new Font("Times New Roman", 10f)));
                x = x + plotWidth * 0.4 - ProbeSizef.Width / 2;
                y = y - ProbeSizef.Height / 2;
                Graph.DrawString(OccipitalPoints[i], new Font("Times New Roman", 10f), new SolidBrush(textColor), new Rectangle(new Point((int)x, (int)y), new Size(30, 10)), LeftFormat);

                eegpoint++;
            }
            // Index 31, after the electrodes, gets one more point at the panel's right edge and
            // mid-height, with no name set here. The erpPoint arrays therefore need at least 32
            // entries.
            erpPoint.X[eegpoint] = this.Width;
            erpPoint.Y[eegpoint] = this.Height / 2;
        }
    }
}
