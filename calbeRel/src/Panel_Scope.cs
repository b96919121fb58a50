/*
 * Supplies the numeric and drawing helpers of a scope panel. They format and parse numbers with
 * metric unit prefixes, compute statistics, threshold crossings, slopes and areas over ranges of
 * raw integer samples, and sum Fourier magnitudes over frequency bands, either over whole buffers
 * or over sliding windows. Raw samples become volts through FileDecoder1.VoltageScale, and
 * FileDecoder1.SampleRate links sample indices to seconds and hertz. Several searches return times
 * through SampleNumberToTime rather than indices. Freq reads and writes the VarPoint table through
 * MemoryPosition. Clear2 repaints the Graph2 background column by column from Anim tiles.
 */
using
System;
using
System.Collections;
using
System.ComponentModel;
using
System.Data;
using
System.Drawing;
using
System.Diagnostics;
using
System.Media;
using
System.IO;
using
System.Text;
using
System.Windows.Forms;
using
System.Runtime.InteropServices;
using
System.Drawing.Drawing2D;
using
System.Drawing.Imaging;
using
System.Threading;
using
System.ServiceProcess;
using
System.Net;
using
System.Xml;
using
System.Data.OleDb;
using
InTheHand.Net;
using
InTheHand.Net.Sockets;
using
System.Text.RegularExpressions;
using
System.Collections.Generic;
using
Microsoft.Toolkit.Forms.UI.Controls;
using
calbeRel.Properties;
using
Experiment;
using
System.Linq;
using
System.Configuration;
using
System.Runtime.CompilerServices;

namespace
calbeRel
{
    public
    partial
    class
    Panel_Scope: SBPanel
    {
        //Expression
        #region Expression
        private
        Evaluant.Calculator.Expression Expression1;
        #endregion Expression
        private
        string[] SelectedBandNames;
        private
        string Title;
        private
        string[] DisplayVars;
        private
        string[] Functions;
        private
        string[] Times;
        public
        int[] RawDataBuffer;
        public
        bool[] DataLable;
        private
        Bitmap ResultBMP;
        private
        Graphics ResultGraph;
        private
        FileStream TraceFile;
        private
        BinaryWriter TraceWriter;
        private
        SB_Filter.Filter TraceLPF;
        private
        Bitmap BMP0;
        private
        Bitmap BMP3;
        public
        string[] DisplayModeSplited;
        public
        SBScreen ScopeScreen;
        private
        double OldHPFCutoff;
        private
        double OldLPFCutoff;
        private
        string OldDataStream;

        //' Unit Format
        private
        string UnitFormat1(double Number, string/*!*/ FormatStr)
        {
            // Builds the output from a pattern such as "0.##mV". Digits and signs mark the pattern
            // as numeric, '.' starts counting decimals, and each '#' after it allows one more
            // decimal. The first other character is the unit prefix and the rest is kept as a
            // trailing suffix. For example, Number 0.0123 with "0.##mV" gives Str1 "0", two
            // decimals, prefix 'm' and suffix "V", so 0.0123*1000 formats as "12.3mV".
            var result = "";
            char[] sa = FormatStr.ToCharArray();
            string Str1 = "";
            char UnitStr = ' ';
            string after = "";
            int point_position = -1;
            double temp1;
            string format;
            for (int kk = 0; kk < sa.Length; kk++)
            {
                // '.' is listed twice, so the test accepts digits, signs, the point and '#'. Only
                // digits and signs reach Str1, so Str1 is empty for patterns made only of '#' and
                // '.'.
                if (sa[kk] == '-' | sa[kk] == '+' | sa[kk] == '.' | sa[kk] == '0' | sa[kk] == '1' | sa[kk] == '2' | sa[kk] == '3' | sa[kk] == '4' | sa[kk] == '5' | sa[kk] == '6' | sa[kk] == '7' | sa[kk] == '8' | sa[kk] == '9' | sa[kk] == '.' | sa[kk] == '#')
                {
                    if (sa[kk] == '.')
                    {
                        point_position = 0;
                    }//'3.2
                    else
                    {
                        if (sa[kk] == '#')
                        {
                            if (point_position > -1)
                            {
                                point_position += 1;
                            }
                        }
                        else
                        {
                            Str1 += sa[kk];
                        }
                    }
                }
                else
                {
                    // Only the first non-pattern character can become the prefix. Every later one,
                    // including a second letter, goes to the suffix unchanged.
                    if (UnitStr == ' ')
                    {
                        UnitStr = sa[kk];
                    }
                    else
                    {
                        after += sa[kk];
                    }
                }
            }
            temp1 = 1;
            // The prefix multiplier is applied only when the pattern holds a digit or sign. A
            // pattern such as "#.##mV" leaves Number unscaled but still appends "mV".
            if (Str1 != "")
            {
                if (UnitStr == 'M') temp1 = 0.000001;
                if (UnitStr == 'k' || UnitStr == 'K') temp1 = 0.001;
                if (UnitStr == 'm') temp1 = 1000;
                if (UnitStr == 'u' || UnitStr == 'U' || UnitStr == (char) 181) temp1 = 1000000;
                if (UnitStr == 'n') temp1 = 1/0.000000001;
                if (UnitStr == 'p' || UnitStr == 'P') temp1 = 1000000000000;
            }
            Number *= temp1;
            var result0 = "";
            // point_position stays -1 when the pattern has no '.', so the loop adds no '#' and the
            // format has no optional decimals. A '#' before the point is ignored because it is
            // counted only after the point is seen.
            for (int kk = 0; kk < point_position; kk++)
            {
                result0 += "#";
            }
            format = "{0:0." + result0 + "}";
            result = string.Format(format, Number) + UnitStr + after;
            return result;
        }

        /// <summary>
        /// Every '#' and '.' in FormatStr goes into the numeric format, and every other character,
        /// digits included, goes into the appended suffix. For example, "##mV" yields "{0:0.##}"
        /// and suffix "mV", so 0.01234 becomes 12.34 and prints as "12.34mV".
        /// </summary>
        private
        string UnitFormat(double Number, string/*!*/ FormatStr)
        {
            var result = "";
            var result0 = "";
            char[] sa = FormatStr.ToCharArray();
            string back_str = "";
            double ratio = 1;
            for (int kk = 0; kk < sa.Length; kk++)
            {
                // The pattern is appended after "0.", so a '.' in FormatStr adds a second period
                // to the format string. Patterns here are usually only '#' characters.
                if (sa[kk] == '#' || sa[kk] == '.' || sa[kk] == '#')
                {
                    result0 += sa[kk];
                }
                else
                {
                    back_str += sa[kk];
                    // The prefix test runs on every suffix character, not just the first, and the
                    // factors multiply together. Each prefix letter anywhere in the suffix
                    // therefore scales Number again.
                    if (sa[kk] == 'M')
                    {
                        ratio *= 0.000001;
                    }
                    else if (sa[kk] == 'k' || sa[kk] == 'K')
                    {
                        ratio *= 0.001;
                    }
                    else if (sa[kk] == 'm')
                    {
                        ratio *= 1000;
                    }
                    else if (sa[kk] == 'u' || sa[kk] == 'U' || sa[kk] == (char) 181) ratio *= 1000000;
                    else if (sa[kk] == 'n') ratio *= 1000000000;
                    else if (sa[kk] == 'p' || sa[kk] == 'P') ratio *= 1000000000000;
                }
            }
            // ratio starts at 1, so a suffix with no prefix letters leaves Number as it is.
            Number *= ratio;
            result0 = "{0:0." + result0 + "}";
            result = string.Format(result0, Number) + back_str;
            return result;
        }

        /// <summary>
        /// Splits text such as "12.5mV" into three parts: the value converted to base units, the
        /// first non-numeric character, and the remaining characters. Here that is "0.0125", "m"
        /// and "V". Digits after the prefix still join the number, so "1k5" parses as 15 with
        /// prefix 'k'.
        /// </summary>
        private
        string[]/*!*/ UnitScale(string/*!*/ NumberStr)
        {

            var result = new string[3]{"", "", ""};
            char[] sa = NumberStr.ToCharArray();
            string Str1 = "";
            char UnitStr = ' ';
            string after = "";
            for (int kk = 0; kk < sa.Length; kk++)
            {
                // Unlike UnitFormat1, '#' is not numeric here, so it becomes the prefix or part of
                // the suffix.
                if (sa[kk] == '-' | sa[kk] == '+' | sa[kk] == '.' | sa[kk] == '0' | sa[kk] == '1' | sa[kk] == '2' | sa[kk] == '3' | sa[kk] == '4' | sa[kk] == '5' | sa[kk] == '6' | sa[kk] == '7' | sa[kk] == '8' | sa[kk] == '9')
                {
                    Str1 += sa[kk];
                }
                else
                {
                    if (UnitStr == ' ')
                    {
                        UnitStr = sa[kk];
                    }
                    else after += sa[kk];
                }
            }
            if (Str1 != "")
            {
                double temp1 = 0;
                // TryParse and Convert.ToString follow the current culture's decimal separator. If
                // there are no digits or parsing fails, result[0] stays empty while the prefix and
                // suffix are still filled.
                bool parsed = System.Double.TryParse(Str1, out temp1);
                if (parsed)
                {
                    if (UnitStr == 'M') temp1 *= 1000000;
                    if (UnitStr == 'k' || UnitStr == 'K') temp1 *= 1000;
                    if (UnitStr == 'm') temp1 *= 0.001;
                    if (UnitStr == 'u' || UnitStr == 'U' || UnitStr == 181) temp1 *= 0.000001;
                    if (UnitStr == 'n') temp1 *= 0.000000001;
                    if (UnitStr == 'p' || UnitStr == 'P') temp1 *= 0.000000000001;

                    result[0] += Convert.ToString(temp1);
                }

            }

            // When the text has no non-numeric character, UnitStr keeps its initial space, so
            // result[1] is " " and result[2] is empty.
            result[1] = UnitStr.ToString();
            result[2] = after;

            return result;
        }

        /// <summary>
        /// Returns the factor that turns a base-unit value into the unit named by the first
        /// character of Scale0. For example, "mV" gives 1000, so 0.002 becomes 2. An unknown first
        /// character gives 1. An empty string has no sa[0] and throws.
        /// </summary>
        private
        double ReScale(string/*!*/ Scale0)
        {
            char[] sa = Scale0.ToCharArray();
            char UnitStr = sa[0];
            double temp1 = 1;
            if (UnitStr == 'M') temp1 = 0.000001;
            if (UnitStr == 'k' || UnitStr == 'K') temp1 = 0.001;
            if (UnitStr == 'm') temp1 = 1000;
            if (UnitStr == 'u' || UnitStr == 'U' || UnitStr == (char) 181) temp1 = 1000000;
            if (UnitStr == 'n') temp1 = 1/0.000000001;
            if (UnitStr == 'p' || UnitStr == 'P') temp1 = 1000000000000;
            return temp1;
        }


        /// <summary>
        /// Accumulates the sum and sum of squares over the half-open range [n1, n2) and scales both
        /// to volts. It returns the sample standard deviation from (sum of squares − sum²/n)/(n −
        /// 1). For samples 1, 2, 3 at scale 1: sum 6, squares 14, (14 − 12)/2 = 1, SD 1. Fewer than
        /// two samples return 0.
        /// </summary>
        public
        double DataSD(int[] Databuf, int n1, int n2)
        {
            var result = 0D;
            int kk;
            double temp1 = 0, temp2 = 0, result1 = 0;
            var v1 = 0D;
            double sum0 = 0, mean0 = 0, v0 = 0, sd0 = 0, se0 = 0;
            for (kk = n1; kk < n2; kk++)
            {
                temp1 = Databuf[kk];
                sum0 += temp1;
                temp2 += temp1*temp1;
            }
            sum0 *= FileDecoder1.VoltageScale;
            temp2 = temp2*FileDecoder1.VoltageScale*FileDecoder1.VoltageScale;
            var n = n2 - n1;
            if (n > 0)
            {
                mean0 = sum0/n1;
            }
            if (n > 1)
            {
                v0 = (temp2 - sum0*sum0/n)/(n - 1);
                sd0 = Math.Pow(v0, 0.5);
                se0 = sd0/Math.Pow(n, 0.5);
            }
            result = sd0;
            return result;
        }

        /// <summary>
        /// Adds the raw integers over [n1, n2) and scales once at the end. An empty or reversed
        /// range returns 0.
        /// </summary>
        double DataSum(int[] Databuf, int n1, int n2)
        {
            var result = 0D;
            double sum0 = 0, temp1 = 0;
            for (int kk = n1; kk < n2; kk++)
            {
                temp1 += Databuf[kk];
            }
            sum0 += temp1*FileDecoder1.VoltageScale;
            result = sum0;
            return result;
        }

        /// <summary>
        /// Mean in volts over [n1, n2). For samples 10 and 20 at scale 0.5, the sum 30 becomes 15
        /// and the mean is 7.5. When n2 &lt;= n1 the result is 0.
        /// </summary>
        public
        double DataMean(int[] Databuf, int n1, int n2)
        {
            var result = 0D;
            int kk;
            double sum0 = 0, mean0 = 0;
            for (kk = n1; kk < n2; kk++) sum0 += Databuf[kk];
            sum0 *= FileDecoder1.VoltageScale;
            var n = n2 - n1;
            if (n > 0)
            {
                mean0 = sum0/n;
            }
            result = mean0;
            return result;
        }

        /// <summary>
        /// Computes every statistic in one pass over [n1, n2) and returns the one named by Mode,
        /// compared case-insensitively. An unrecognised Mode returns 0. SUM, SD, SE and MEAN are in
        /// volts. MAX and MIN are the raw integer sample values, not scaled.
        /// </summary>
        public
        double DataStat(int[] Databuf, string/*!*/ Mode, int n1, int n2)
        {
            var result = 0D;
            int kk;
            double temp1 = 0, temp2 = 0, result1 = 0;
            // These extremes start at ±268435455, so an empty range makes MAX and MIN return these
            // starting values.
            var max1 = -268435455;
            var min1 = 268435455;
            double sum0 = 0, mean0 = 0, v0 = 0, sd0 = 0, se0 = 0;
            for (kk = n1; kk < n2; kk++)
            {
                temp1 = Databuf[kk];
                sum0 += temp1;
                temp2 += temp1*temp1;
                if (max1 < Databuf[kk]) max1 = Databuf[kk];
                if (min1 > Databuf[kk]) min1 = Databuf[kk];
            }
            sum0 *= FileDecoder1.VoltageScale;
            temp2 = temp2*FileDecoder1.VoltageScale*FileDecoder1.VoltageScale;
            var n = n2 - n1;
            if (n > 0)
            {
                mean0 = sum0/n;
            }
            if (n > 1)
            {
                v0 = (temp2 - sum0*sum0/n)/(n - 1);
                sd0 = Math.Pow(v0, 0.5);
                se0 = sd0/Math.Pow(n, 0.5);
            }
            // SE is SD divided by the square root of n. For n = 4 and SD 2, SE is 1.
            Mode = Mode.ToUpper();
            if (Mode == "SUM") result = sum0;
            else if (Mode == "SD") result = sd0;
            else if (Mode == "SE") result = se0;
            else if (Mode == "MEAN") result = mean0;
            else if (Mode == "MAX") result = max1;
            else if (Mode == "MIN") result = min1;
            return result;
        }

        /// <summary>
        /// Finds where the signal crosses BaseLine, given in volts, between n1 and n2 and returns
        /// that point as a time. When n2 &gt; n1 it searches forward, otherwise backward from n1 −
        /// 1 down to n2. The crossing test reads Databuf[kk + 1], so one sample past the scanned
        /// range must exist.
        /// </summary>
        double DataSearch(int[] Databuf, int n1, int n2, double BaseLine, string/*!*/ Mode)
        {
            var result = 0D;
            // BaseLine is converted to raw units so it can be compared with the integer samples
            // directly.
            BaseLine = BaseLine/FileDecoder1.VoltageScale;
            int kk = n1;
            Mode = Mode.ToUpper();
            var found = 0;
            if (n2 > n1)
            {
                if (Mode == "UP")
                {
                    // The loop's kk++ runs once more after found is set, so kk ends one past the
                    // crossing's first sample. A crossing between samples 5 and 6 returns the time
                    // of sample 6. With no crossing, kk ends at n2.
                    for (kk = n1; kk < n2 && found == 0; kk++)
                    {
                        if (Databuf[kk] <= BaseLine && Databuf[kk + 1] > BaseLine) found = 1;
                    }
                }
                else if (Mode == "DOWN")
                {
                    for (kk = n1; kk < n2 && found == 0; kk++)
                    {
                        if (Databuf[kk] >= BaseLine && Databuf[kk + 1] < BaseLine) found = 1;
                    }
                }
                else if (Mode == "UPDOWN")
                {
                    for (kk = n1; kk < n2 && found == 0; kk++)
                    {
                        if (Databuf[kk] <= BaseLine && Databuf[kk + 1] > BaseLine)
                        {
                            found = 1;
                        }
                        if (Databuf[kk] >= BaseLine && Databuf[kk + 1] < BaseLine)
                        {
                            found = 1;
                        }
                    }
                }
            }
            else
            {
                if (Mode == "UP")
                {
                    // Backward, "UP" tests a fall from kk to kk + 1 in buffer order, which is a
                    // rise when walking back in time. The final kk-- leaves kk one below the
                    // matching sample, and with no match kk ends at n2 − 1.
                    for (kk = n1 - 1; kk >= n2 && found == 0; kk--)
                    {
                        if (Databuf[kk] >= BaseLine && Databuf[kk + 1] < BaseLine) found = 1;
                    }
                }
                else if (Mode == "DOWN")
                {
                    for (kk = n1 - 1; kk >= n2 && found == 0; kk--)
                    {
                        if (Databuf[kk] <= BaseLine && Databuf[kk + 1] > BaseLine) found = 1;
                    }
                }
                else if (Mode == "UPDOWN")
                {
                    for (kk = n1 - 1; kk >= n2 && found == 0; kk--)
                    {
                        if (Databuf[kk] >= BaseLine && Databuf[kk + 1] < BaseLine) found = 1;
                        if (Databuf[kk] <= BaseLine && Databuf[kk + 1] > BaseLine) found = 1;
                    }
                }
            }

            // Returns a time, not a level. The caller converts it back with TimeToSampleNumber
            // when needed.
            result = SampleNumberToTime(kk);
            return result;
        }

        /// <summary>
        /// Sums Fourier magnitudes at every 20th sample between the times of the points named by
        /// Command[2] and Command[3], for each frequency from Command[4] to Command[5] in steps of
        /// Command[6], then stores the result in the variable named by Command[1]. Seven or more
        /// fields are required; with fewer, nothing happens.
        /// </summary>
        private
        void Freq(int[] DataBuf, string[]/*!*/ Command)
        {
            if (Command.Length > 6)
            {
                double result = 0;
                var Position0 = MemoryPosition(Command[1]);
                // The range ends come from the time values stored in two named points, converted
                // back to sample indices.
                int n1 = TimeToSampleNumber(VarPoint[MemoryPosition(Command[2])].Value), n2 = TimeToSampleNumber(VarPoint[MemoryPosition(Command[3])].Value);
                var Freq0 = Convert.ToDouble(Command[4]);
                var Freq1 = Convert.ToDouble(Command[5]);
                var Freq2 = Convert.ToDouble(Command[6]);
                double a0 = 0, b0 = 0, a1 = 0, b1 = 0, c0 = 0;
                var n = n2 - n1;
                var coef = 0.0006283185307179586D;
                double angle = 0;
                double temp1 = 0;
                int kk;
                for (double freq0 = Freq0; freq0 <= Freq1; freq0 = freq0 + Freq2)
                {
                    a0 = 0;
                    b0 = 0;
                    // The angle uses the absolute index kk, not kk − n1. The phase therefore
                    // depends on where the range starts, but the magnitude taken below does not.
                    var temp2 = freq0*coef;
                    for (kk = n1; kk < n2; kk = kk + 20)
                    {
                        angle = temp2*kk;
                        a0 = a0 + Math.Cos(angle)*DataBuf[kk];
                        b0 = b0 + Math.Sin(angle)*DataBuf[kk];
                    }
                    c0 = Math.Pow(a0, 2) + Math.Pow(b0, 2);
                    c0 = Math.Pow(c0, 0.5);
                    // Only every 20th sample is summed, so about n/20 terms enter. 2*20/n equals 2
                    // divided by that count. For n = 2000 there are 100 terms and the factor is
                    // 0.02.
                    c0 = c0*2*20/n;
                    result = result + c0;
                }
                result = result*VScale[0];
                // The summed magnitude is scaled by VScale[0] and by 1000 before storage. If the
                // target name is not found (Position0 == -1), nothing is written.
                if (Position0 != -1) VarPoint[Position0].Value = result*1000;
            }
        }

        /// <summary>
        /// Returns the time of the largest sample in the inclusive range [n1, n2]. When values tie,
        /// the first position wins because only a strictly greater value moves pos0. If n2 &lt; n1,
        /// the time of n1 is returned.
        /// </summary>
        double DataMax(int[] buf, int n1, int n2)
        {
            var result = 0D;
            int kk;
            var pos0 = n1;
            var max0 = -268435455D;
            for (kk = n1; kk <= n2; kk++)
            {
                if (buf[kk] > max0)
                {
                    pos0 = kk;
                    max0 = buf[kk];
                }
            }
            result = SampleNumberToTime(pos0);
            return result;
        }

        /// <summary>
        /// Mirror of DataMax. Returns the time of the smallest sample in [n1, n2], keeping the
        /// earliest position on ties.
        /// </summary>
        double DataMin(int[] buf, int n1, int n2)
        {
            var result = 0D;
            int kk;
            var pos0 = n1;
            var min0 = +268435455D;
            for (kk = n1; kk <= n2; kk++)
            {
                if (buf[kk] < min0)
                {
                    pos0 = kk;
                    min0 = buf[kk];
                }
            }
            result = SampleNumberToTime(pos0);
            return result;
        }

        /// <summary>
        /// Divides the change from sample n1 to sample n2 by the index distance, then scales by
        /// VoltageScale and divides by SampleRate. Example: change 100 over 10 samples, scale 0.01,
        /// rate 1000 gives 10*0.01/1000 = 0.0001. Because the operands are cast to double, n1 == n2
        /// yields an infinite or NaN result rather than an exception.
        /// </summary>
        double Slope(int[] Databuf, int n1, int n2)
        {
            var result = 0D;
            result = (double) (Databuf[n2] - Databuf[n1])/(double) (n2 - n1)*FileDecoder1.VoltageScale/FileDecoder1.SampleRate;
            return result;
        }

        /// <summary>
        /// Sums absolute raw values over the inclusive range, scales to volts, and truncates toward
        /// zero through the int cast. A scaled total of 12.9 returns 12.
        /// </summary>
        double AreaUnderCurve(int[] buf, int n1, int n2)
        {
            var result = 0D;
            int kk;
            for (kk = n1; kk <= n2; kk++)
            {
                result = result + Math.Abs(buf[kk]);
            }
            result = (int) (result*FileDecoder1.VoltageScale);
            return result;
        }


        /// <summary>
        /// Detects spikes above an adaptive threshold and returns the distances, in samples,
        /// between the peaks of successive accepted spikes. A null or empty buffer returns an empty
        /// array.
        /// </summary>
        private
        int[] RatRRI(int[] buf)
        {
            int[] result;
            result = new int[0];
            if (buf != null)
            {
                if (buf.Length != 0)
                {
                    var flag1 = 0;
                    var Period = 2000;
                    double sum = 0;
                    double sumsum = 0;
                    var spikeWindow = new SpikeWindow();
                    var counterFlag = 0;
                    var buf_length = buf.Length;
                    for (var kk = 0; kk < buf_length; kk++)
                    {
                        double amp = buf[kk];
                        sum += amp;
                        sumsum += amp*amp;
                        // The threshold is refreshed whenever kk % 2000 == 1, that is at kk = 1,
                        // 2001, 4001 and so on. It is set to mean + 2 SD of the running sums,
                        // using the fixed count Period + 1, and the sums then restart. flag1 marks
                        // that at least one threshold exists.
                        if (kk%Period - 1 == 0)
                        {
                            flag1 = 1;
                            var d1 = Period + 1;
                            var ave1 = sum/d1;
                            var variance = (sumsum - sum*sum/d1)/(d1 - 1);
                            var sd1 = Math.Pow(variance, 0.5);
                            spikeWindow.Level1 = ave1 + 2.0*sd1;
                            sum = 0;
                            sumsum = 0;
                        }
                        // While above the threshold, the first sample arms the trigger. Later
                        // samples count into BufferCounter and move Max and MaxPosition to the
                        // highest value seen.
                        var excess = amp - spikeWindow.Level1;
                        if (excess > 0)
                        {
                            if (spikeWindow.Triger == 0)
                            {
                                spikeWindow.Triger = 1;
                                spikeWindow.Max = (int) amp;
                                spikeWindow.MaxPosition = kk;
                            }
                            else
                            {
                                spikeWindow.BufferCounter++;
                                if (amp > spikeWindow.Max)
                                {
                                    spikeWindow.Max = (int) amp;
                                    spikeWindow.MaxPosition = kk;
                                }
                            }
                        }
                        else if (spikeWindow.Triger == 1)
                        {
                            spikeWindow.Triger = 0;
                            // A spike is accepted only after at least two further samples above
                            // threshold, three in all. BufferCounter is cleared only on
                            // acceptance, so shorter excursions keep adding to it.
                            if (spikeWindow.BufferCounter >= 2)
                            {
                                spikeWindow.BufferCounter = 0;
                                if (flag1 == 1 && spikeWindow.MaxPosition != 0)
                                {
                                    // The array grows by one per accepted spike. Each entry is the
                                    // absolute index gap to the previous accepted peak, and that
                                    // peak then becomes the new reference.
                                    var count = result.Length;
                                    Array.Resize(ref result, count + 1);
                                    result[count] = Math.Abs(spikeWindow.MaxPosition -
                                                             spikeWindow.LastMaxPosition);
                                    spikeWindow.LastMaxPosition = spikeWindow.MaxPosition;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Like AreaUnderCurve, but measures each sample's distance from baseline, a raw value,
        /// over [n1, n2]. The scaled total is truncated to a whole number.
        /// </summary>
        double AreaUnderCurvePS(int[] buf, int baseline, int n1, int n2)
        {
            var result = 0D;
            int kk;
            for (kk = n1; kk <= n2; kk++)
            {
                result = result + Math.Abs(buf[kk] - baseline);
            }
            result = (int) (result*FileDecoder1.VoltageScale);
            result = (int) (result*100/100.0f);
            return result;
        }

        /// <summary>
        /// Sums squared raw samples over the inclusive range. Scaling by VoltageScale squared and
        /// rounding to two decimals happen only when n1 &lt; n2. A single-sample range (n1 == n2)
        /// returns the raw square unscaled.
        /// </summary>
        double Energy(int[] Databuf, int n1, int n2)
        {
            var result = 0D;
            int kk;
            for (kk = n1; kk <= n2; kk++)
            {
                result = result + Math.Pow(Databuf[kk], 2);
            }
            if (n1 < n2)
            {
                result = result*FileDecoder1.VoltageScale*FileDecoder1.VoltageScale;
                result = Math.Round(result, 2);
            }
            return result;
        }

        /// <summary>
        /// Finds where the signal passes 10% and 90% of the change from buf[n1] to buf[n2]. It
        /// returns the level difference divided by the index difference, scaled by VoltageScale and
        /// divided by SampleRate. Example: 0 to 100 gives levels 10 and 90. If they are crossed at
        /// indices 21 and 61, the result is 80/40 = 2 before scaling. n2 &lt;= n1 returns 0.
        /// </summary>
        double TenNinetySlope(int[] buf, int n1, int n2)
        {
            var result = 0D;
            int kk;
            double p90 = 0, p10 = 0, p0 = 0, p1 = 0;
            double temp1 = 0;
            var found = 0;
            if (n2 > n1)
            {
                if (buf[n2] < buf[n1]) //decreasing  
                {
                    // temp1 holds the 90% level and p1 the 10% level. The factors are float
                    // literals, so they carry float precision.
                    temp1 = ((double) buf[n2] - buf[n1])*0.9f + buf[n1];
                    p1 = ((double) buf[n2] - buf[n1])*0.1f + buf[n1];
                    for (kk = n1; found == 0 && kk <= n2; kk++)
                    {
                        // kk is moved from 0 to 1 before the test. The test also reads buf[kk +
                        // 1], so the sample after n2 must exist.
                        if (kk == 0) kk = 1;
                        if (buf[kk] >= temp1 && buf[kk + 1] < temp1) found = 1;
                    }
                    // As in DataSearch, the loop's kk++ makes the stored position the index after
                    // the crossing. An unfound level leaves its position at 0.
                    if (found == 1) p90 = kk;
                    found = 0;
                    for (kk = n1; found == 0 && kk <= n2; kk++)
                    {
                        if (kk == 0) kk = 1;
                        if (buf[kk] >= p1 && buf[kk + 1] < p1) found = 1;
                    }
                    if (found == 1) p10 = kk;
                }
                else //increasing
                {
                    temp1 = ((double) buf[n2] - buf[n1])*0.9f + buf[n1];
                    p1 = ((double) buf[n2] - buf[n1])*0.1f + buf[n1];
                    for (kk = n1; found == 0 && kk <= n2; kk++)
                    {
                        if (kk == 0) kk = 1;
                        if (buf[kk] <= temp1 && buf[kk + 1] > temp1) found = 1;
                    }
                    if (found == 1) p90 = kk;
                    found = 0;
                    for (kk = n1; found == 0 && kk <= n2; kk++)
                    {
                        if (kk == 0) kk = 1;
                        if (buf[kk] <= p1 && buf[kk + 1] > p1) found = 1;
                    }
                    if (found == 1) p10 = kk;
                }
                // Equal p90 and p10 make the denominator zero, and double division then gives an
                // infinite or NaN result.
                result = (temp1 - p1)/(p90 - p10);
                result = result*FileDecoder1.VoltageScale/FileDecoder1.SampleRate;
            }
            return result;
        }

        /// <summary>
        /// For each whole-hertz frequency from StartBand to StopBand, forms one Fourier sum over
        /// the entire buffer at phase 2π·f·k/Fs. It converts 2|X|/N to volts and adds the
        /// amplitudes across frequencies. A sine of amplitude a at an in-band integer frequency,
        /// spanning whole cycles, contributes about a. Cost grows as bands × samples.
        /// </summary>
        private
        double AnalyzeFFT0(int[] Data, double StartBand, double StopBand)
        {
            var result = 0D;
            double Fs = FileDecoder1.SampleRate;
            double FSum = 0;
            var coef = 2.0*Math.PI/Fs;
            double n = 0;
            double A = 0;
            double B = 0;
            var bandwidth = StopBand - StartBand + 1;
            for (var kf = StartBand; kf <= StopBand; kf = kf + 1)
            {
                A = 0.0;
                B = 0.0;
                for (var kk = 0; kk < Data.Length; kk++)
                {
                    n = kf*kk;
                    A += Math.Cos(coef*n)*Data[kk];
                    B += Math.Sin(coef*n)*Data[kk];
                }
                // Dividing 2|X| by the sample count turns the sum into a peak-amplitude estimate
                // for that frequency.
                FSum += FileDecoder1.VoltageScale*(2*Math.Pow(Math.Pow(A, 2) + Math.Pow(B, 2), 0.5))/Data.Length;
            }
            result = FSum;
            return result;
        }

        /// <summary>
        /// Splits the buffer into back-to-back windows of SampleRate*TimeWindow samples and sums
        /// each window's Fourier magnitude per whole-hertz frequency. Trailing samples that do not
        /// fill a window are skipped.
        /// </summary>
        private
        double AnalyzeFFT1(int[] Data, double StartBand, double StopBand, int TimeWindow)
        {
            var result = 0D;
            var TW = (int) (FileDecoder1.SampleRate*TimeWindow);
            double Fs = FileDecoder1.SampleRate;
            double FSum = 0;
            var coef = 2.0*Math.PI/Fs;
            var n = 0.0;
            var A = 0.0;
            var B = 0.0;
            var bandwidth = StopBand - StartBand + 1;
            // At least one window is assumed. If the buffer is shorter than one window, total
            // exceeds Data.Length and the method returns 0.
            var Loop = Data.Length/TW;
            int kk;
            if (Loop == 0) Loop = 1;
            var total = Loop*TW;
            if (total <= Data.Length)
            {
                for (var kf = StartBand; kf <= StopBand; kf = kf + 1)
                {
                    B = 0.0;
                    A = 0.0;
                    // kk is not restarted per window. That only rotates each window's sum by a
                    // constant phase, which leaves the magnitude unchanged.
                    for (kk = 0; kk < total; kk++)
                    {
                        n = kf*kk;
                        A += Math.Cos(coef*n)*Data[kk];
                        B += Math.Sin(coef*n)*Data[kk];
                        if (kk%TW == TW - 1)
                        {
                            // A window is complete when kk reaches its last index, kk % TW == TW −
                            // 1. Its magnitude is added and the sums restart for the next window.
                            FSum += 2*Math.Pow(Math.Pow(A, 2) + Math.Pow(B, 2), 0.5);
                            A = 0;
                            B = 0;
                        }
                    }
                }
                // With Loop = 3 and TW = 1000, each frequency adds three magnitudes and the total
                // is divided by 3000. That is the mean of 2|X|/TW over the windows, summed over
                // frequencies.
                result = FileDecoder1.VoltageScale*FSum/total;
            }
            return result;
        }

        /// <summary>
        /// Accumulates a running Fourier sum from the last reset and adds its magnitude after every
        /// sample. At multiples of TW it moves FSum/TW into ob and restarts. ob is not reset
        /// between frequencies, so it totals over the whole band before the final division by (Loop
        /// − 1)*TW + 1.
        /// </summary>
        private
        double AnalyzeFFTnew(int[] Data, double StartBand, double StopBand, int TimeWindow)
        {
            var result = 0D;
            var TW = (int) (FileDecoder1.SampleRate*TimeWindow);
            var TWT = TW/4;
            double Fs = FileDecoder1.SampleRate;
            double FSum = 0, ob = 0, out1 = 0, out2 = 0, xc = 0, yc = 0;
            var coef = 2.0*Math.PI/Fs;
            var atanXY = 0.0;
            var A = 0.0;
            var B = 0.0;
            var bandwidth = StopBand - StartBand + 1;
            var Loop = Data.Length/TW;
            int kk, nn;
            if (Loop == 0) Loop = 1;
            var TW1 = Loop*TW;
            var TW1T = (Loop - 1)*TW + 1;
            double sum0 = 0;
            if (TW1 <= Data.Length)
            {
                for (var kf = StartBand; kf <= StopBand; kf = kf + 1)
                {
                    xc = 0.0;
                    yc = 0.0;
                    FSum = 0;
                    sum0 = 0;
                    for (kk = 0; kk < TW1; kk++)
                    {
                        nn = kk - TW;
                        B = kf*kk;
                        A = kf*nn;
                        xc = xc + Math.Cos(coef*B)*Data[kk];
                        yc = yc + Math.Sin(coef*B)*Data[kk];
                        sum0 = 1;
                        FSum = FSum + 2*Math.Pow(Math.Pow(xc, 2) + Math.Pow(yc, 2), 0.5);
                        // kk % TW == 0 also holds at kk = 0, so the first reset comes right after
                        // the first sample.
                        if (kk%TW == 0)
                        {
                            ob = ob + FSum/TW;
                            FSum = 0;
                            xc = 0;
                            yc = 0;
                        }
                    }
                }
            }
            // If the buffer is shorter than one window, nothing is added and ob stays 0 through
            // the division and scaling.
            ob = ob/TW1T;
            ob = FileDecoder1.VoltageScale*ob;
            return ob;
        }

        /// <summary>
        /// Sliding-window Fourier magnitude. The first TW samples build the sum. After that, each
        /// step adds sample kk and removes sample kk − TW, so the window advances one sample at a
        /// time without recomputing.
        /// </summary>
        private
        double AnalyzeFFT_(int[] Data, double StartBand, double StopBand, int TimeWindow)
        {
            //new method to calculate FFT of overlap segments (faster)
            var result = 0D;
            var TW = (int) (FileDecoder1.SampleRate*TimeWindow);
            double Fs = FileDecoder1.SampleRate;
            double FSum = 0, ob = 0, out1 = 0, out2 = 0, xc = 0, yc = 0;
            var coef = 2.0*Math.PI/Fs;
            var atanXY = 0.0;
            var A = 0.0;
            var B = 0.0;
            var bandwidth = StopBand - StartBand + 1;
            var Loop = Data.Length/TW;
            int kk, nn;
            if (Loop == 0) Loop = 1;
            var TW1 = Loop*TW;
            var TW1T = (Loop - 1)*TW + 1;
            double sum0 = 0;
            // Frequencies advance in steps of 1/TimeWindow hertz, the resolution of a
            // TimeWindow-second window. With TimeWindow 2 the step is 0.5 Hz.
            var conc = 1f/TimeWindow;
            if (TW1 <= Data.Length)
            {
                for (var kf = StartBand; kf <= StopBand; kf += conc)
                {
                    yc = 0.0;
                    xc = 0.0;
                    FSum = 0;
                    sum0 = 0;
                    for (kk = 0; kk < TW1; kk++)
                    {
                        nn = kk - TW;
                        B = kf*kk;
                        A = kf*nn;
                        // sum0 works as a flag: 0 while the first window is filling, 1 once its
                        // magnitude has been taken at kk = TW − 1.
                        if (sum0 == 0)
                        {
                            xc = xc + Math.Cos(coef*B)*Data[kk];
                            yc = yc + Math.Sin(coef*B)*Data[kk];
                            if (kk == TW - 1)
                            {
                                sum0 = 1;
                                FSum = 2*Math.Pow(Math.Pow(xc, 2) + Math.Pow(yc, 2), 0.5);
                            }
                        }
                        else
                        {
                            // nn = kk − TW is the sample leaving the window. Its term uses its own
                            // phase (coef*A), so the subtraction removes exactly what was added TW
                            // steps earlier.
                            xc = xc + Math.Cos(coef*B)*Data[kk] - Math.Cos(coef*A)*Data[nn];
                            yc = yc + Math.Sin(coef*B)*Data[kk] - Math.Sin(coef*A)*Data[nn];
                            FSum += 2*Math.Pow(Math.Pow(xc, 2) + Math.Pow(yc, 2), 0.5);
                        }
                    }
                    // Window positions run from kk = TW − 1 to TW1 − 1, which is TW1 − TW + 1 =
                    // TW1T positions. Dividing by TW*TW1T gives the mean of |X|·2/TW over all
                    // positions for this frequency.
                    ob += FSum/((double) TW*TW1T);
                }
            }
            ob = FileDecoder1.VoltageScale*ob;
            return ob;
        }

        /// <summary>
        /// Same sliding-window method as AnalyzeFFT_, with the window fixed at 2·SampleRate samples
        /// and a 0.5 Hz frequency step. Example: SampleRate 250 and 1800 samples give TW 500, Loop
        /// 3, TW1 1500 and 1001 window positions. A band of 8 to 12 Hz covers 9 frequencies.
        /// </summary>
        private
        double AnalyzeFFT(int[] Data, double StartBand, double StopBand, int TimeWindow)
        {
            //new method to calculate FFT of overlap segments (faster)
            var overlap = 2.0;
            var TW = (int) (FileDecoder1.SampleRate*overlap);
            var conc = 1D/overlap;
            double Fs = FileDecoder1.SampleRate;
            double FSum = 0, ob = 0, out1, out2, xc = 0, yc = 0;
            var coef = 2.0*Math.PI/Fs;
            double atanXY;
            var n = 0.0;
            var A = 0.0;
            var B = 0.0;
            var bandwidth = StopBand - StartBand + 1;

            var Loop = Data.Length/TW;
            int kk, nn;
            if (Loop == 0) Loop = 1;
            var TW1 = Loop*TW;
            var TW1T = (Loop - 1)*TW + 1;
            double sum0 = 0;
            // Data shorter than one 2-second window leaves ob at 0, so the method returns 0.
            if (TW1 <= Data.Length)
            {
                for (var kf = StartBand; kf <= StopBand; kf += conc)
                {
                    yc = 0.0;
                    xc = 0.0;
                    FSum = 0;
                    sum0 = 0;
                    for (kk = 0; kk < TW1; kk++)
                    {
                        nn = kk - TW;
                        A = kf*kk;
                        B = kf*nn;
                        if (sum0 == 0)
                        {
                            xc = xc + Math.Cos(coef*A)*Data[kk];
                            yc = yc + Math.Sin(coef*A)*Data[kk];
                            if (kk == TW - 1)
                            {
                                sum0 = 1;
                                FSum = 2*Math.Pow(Math.Pow(xc, 2) + Math.Pow(yc, 2), 0.5);
                            }
                        }
                        else
                        {
                            xc = xc + Math.Cos(coef*A)*Data[kk] - Math.Cos(coef*B)*Data[nn];
                            yc = yc + Math.Sin(coef*A)*Data[kk] - Math.Sin(coef*B)*Data[nn];
                            FSum += 2*Math.Pow(Math.Pow(xc, 2) + Math.Pow(yc, 2), 0.5);
                        }
                    }
                    ob += FSum/((double) TW*TW1T);
                }
            }
            ob = FileDecoder1.VoltageScale*ob;
            return ob;
        }

        /// <summary>
        /// Sliding-window band magnitude over the sample range [StartTime, StopTime), with a
        /// 2-second window and 0.5 Hz steps. Returns −1 when the clamped range holds fewer than two
        /// windows.
        /// </summary>
        private
        double AnalyzeFFT(int[] Data, double StartBand, double StopBand, int StartTime, int StopTime)
        {
            //new method to calculate FFT of overlap segments (faster)
            var result = -1D;
            var TW2 = StopTime - StartTime;
            var TW = (int) (FileDecoder1.SampleRate*2);
            var conc = 1D/2;
            // Out-of-range limits are clamped to the buffer before the length check. A range past
            // the end is therefore shortened rather than rejected.
            if (StopTime > Data.Length) StopTime = Data.Length;
            if (StartTime < 0) StartTime = 0;
            TW2 = StopTime - StartTime;
            // Requiring TW2 >= 2*TW makes Loop at least 2. At SampleRate 250 that means at least
            // 1000 samples.
            if (StopTime <= Data.Length && TW2 >= 2*TW)
            {
                result = 0.0;
                double Fs = FileDecoder1.SampleRate;
                double FSum = 0, ob = 0, out1, out2, xc = 0, yc = 0;
                var coef = 2.0*Math.PI/Fs;
                double atanXY;
                var n = 0.0;
                var A = 0.0;
                var B = 0.0;
                var bandwidth = StopBand - StartBand + 1;


                var Loop = TW2/TW;
                if (Loop == 0) Loop = 1;
                var TW1 = Loop*TW;
                var TW1T = (Loop - 1)*TW + 1;
                double sum0 = 0;
                if (TW1 <= TW2)
                {
                    for (var kf = StartBand; kf <= StopBand; kf += conc)
                    {
                        yc = 0.0;
                        xc = 0.0;
                        FSum = 0;
                        sum0 = 0;
                        for (var kk = StartTime; kk < StartTime + TW1; kk++)
                        {
                            var nn = kk - TW;
                            A = kf*kk;
                            B = kf*nn;
                            if (sum0 == 0)
                            {
                                xc = xc + Math.Cos(coef*A)*Data[kk];
                                yc = yc + Math.Sin(coef*A)*Data[kk];
                                // The first magnitude is taken at kk = StartTime + TW, when nn
                                // reaches StartTime, after TW + 1 samples have been added. The
                                // phase uses the absolute index kk.
                                if (nn - StartTime >= 0)
                                {
                                    sum0 = 1;
                                    FSum = 2*Math.Pow(Math.Pow(xc, 2) + Math.Pow(yc, 2), 0.5);
                                }
                            }
                            else
                            {
                                // After the first magnitude, each step adds Data[kk] and subtracts
                                // Data[kk − TW], keeping the sum tied to a moving block.
                                xc = xc + Math.Cos(coef*A)*Data[kk] - Math.Cos(coef*B)*Data[nn];
                                yc = yc + Math.Sin(coef*A)*Data[kk] - Math.Sin(coef*B)*Data[nn];
                                FSum += 2*Math.Pow(Math.Pow(xc, 2) + Math.Pow(yc, 2), 0.5);
                            }
                        }
                        result += FSum/((double) TW*TW1T);
                    }
                }
                result = FileDecoder1.VoltageScale*result;
            }

            // A range that is too short returns the −1 set at the start. Otherwise the band total
            // is returned in volts.
            return result;
        }

        /// <summary>
        /// Averages over [StartTime, StopTime) of a double buffer. For Type "Other" it is the plain
        /// mean of the values. For the respiration and BVP types, each sample goes to a detector
        /// that sets dig and miliV when an event completes, and the event values are averaged.
        /// </summary>
        private
        double AnalyzeAvg1(double[] Data, int StartTime, int StopTime, string/*!*/ Type)
        {
            var result = 0D;
            // The comparison is exact and case-sensitive. An equal StartTime and StopTime make the
            // "Other" mean 0/0, which is NaN.
            if (Type == "Other")
            {
                for (int kk = StartTime; kk < StopTime; kk++)
                {
                    result += Data[kk];
                }
                result = result/(StopTime - StartTime);
            }
            else
            {
                var dig = false;
                double miliV = 0;
                result = 0.0;
                double[] AN = new double[1];
                int ANcount = 0;
                // BVPThresholdDetection handles both "Respiration-Depth" and "BVP".
                // CalculateRespirationInterval also receives the sample index. Any other Type
                // calls neither, so no events are found.
                for (int irw = StartTime; irw < StopTime; irw++)
                {
                    if (Type == "Respiration-Depth" || Type == "BVP")
                    {
                        BVPThresholdDetection(Data[irw], ref miliV, ref dig);
                    }
                    else if (Type == "Respiration-Rate")
                    {
                        CalculateRespirationInterval(Data[irw], irw, ref dig, ref miliV);
                    }
                    // dig is cleared after each event so that one event is stored once. AN grows
                    // by one entry per event, and only the first ANcount entries are summed.
                    if (dig)
                    {
                        Array.Resize(ref AN, ANcount + 1);
                        AN[ANcount] = miliV;
                        dig = false;

                        ANcount = ANcount + 1;
                    }
                }
                for (int kk = 0; kk < ANcount; kk++)
                {
                    result += AN[kk];
                }
                // With no events, ANcount is 0 and the division yields NaN.
                result = result/ANcount;
            }
            return result;
        }


        /// <summary>
        /// Same as AnalyzeAvg1 for an int sample buffer. "Other" returns the unscaled mean of the
        /// raw integers. The detector types average the values reported for each completed event.
        /// </summary>
        private
        double AnalyzeAvg(int[] Data, int StartTime, int StopTime, string/*!*/ Type)
        {
            var result = 0D;
            if (Type == "Other")
            {
                for (int kk = StartTime; kk < StopTime; kk++)
                {
                    result += Data[kk];
                }
                result = result/(StopTime - StartTime);
            }
            else
            {
               
                var dig = false;
                double miliV = 0;
                result = 0.0;
                double[] AN = new double[1];
                int ANcount = 0;
                for (int irw = StartTime; irw < StopTime; irw++)
                {
                    if (Type == "Respiration-Depth" || Type == "BVP")
                    {
                        BVPThresholdDetection(Data[irw], ref miliV, ref dig);
                    }
                    else if (Type == "Respiration-Rate")
                    {
                        CalculateRespirationInterval(Data[irw], irw, ref dig, ref miliV);
                    }
                    if (dig)
                    {
                        Array.Resize(ref AN, ANcount + 1);
                        AN[ANcount] = miliV;
                        dig = false;

                        ANcount = ANcount + 1;
                    }
                }
                for (int kk = 0; kk < ANcount; kk++)
                {
                    result += AN[kk];
                }
                // No detected events make this 0/0, so the result is NaN, as in AnalyzeAvg1.
                result = result/ANcount;
            }
            return result;
        }


        //' draw bitmap file as background Graph2
        public
        void Clear2()
        {
            // Draws one Anim tile per pixel column at x = kk, y = 0 across Width2 columns.
            // DisplayProperties1.Grid sets the spacing of the grid columns and must be nonzero,
            // because it is used as a modulus.
            int kk;
            if (ScopeType != "HospitalEEG")
            {
                // Outside HospitalEEG, the White theme clears to plain white with no grid. Other
                // themes alternate Anim[ThemeNumber + 1] on grid columns with Anim[ThemeNumber]
                // elsewhere.
                if (Theme == "White")
                {
                    Graph2.Clear(Color.White);
                }
                else
                {
                    for (kk = 0; kk < Width2; kk++)
                    {
                        if (kk%DisplayProperties1.Grid == 0) Graph2.DrawImage(Anim[ThemeNumber + 1], kk, 0);
                        else
                        {
                            Graph2.DrawImage(Anim[ThemeNumber], kk, 0);
                        }
                    }
                }
            }
            else //'hospital EEG
            {
                // th shifts the grid tiles by −3 for the White theme, so major and minor lines use
                // Anim[14] and Anim[13] instead of Anim[17] and Anim[16].
                var th = 0;
                if (Theme == "White")
                {
                    th = -3;
                }
                for (kk = 0; kk < Width2; kk++)
                {
                    // Every fifth grid column is a major line. With Grid 10, columns 0, 50 and 100
                    // get the major tile, and 10 to 40 get the minor one. Columns between grid
                    // lines use tile 19 for White, 18 for Black and 7 otherwise.
                    if (kk%DisplayProperties1.Grid == 0)
                    {
                        if (kk%(5*DisplayProperties1.Grid) == 0)
                        {
                            Graph2.DrawImage(Anim[17 + th], kk, 0);
                        }
                        else
                        {
                            Graph2.DrawImage(Anim[16 + th], kk, 0);
                        }
                    }
                    else
                    {
                        if (Theme == "White")
                        {
                            Graph2.DrawImage(Anim[19], kk, 0);
                        }
                        else if (Theme == "Black")
                        {
                            Graph2.DrawImage(Anim[18], kk, 0);
                        }
                        else
                        {
                            Graph2.DrawImage(Anim[7], kk, 0);
                        }
                    }
                }
            }
        }
    }
}
