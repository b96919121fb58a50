/*
 * Clamps numeric text from WinForms text boxes into a range. One method filters stray characters
 * and returns the cleaned or clamped text without touching the box. The other two parse the box
 * text, clamp it, and write the clamped value back into the box.
 */
using System;
using System.Windows.Forms;

namespace Analysis
{
    public class AnalysisBasic
    {


        /// <summary>
        /// Keeps digits, only the first '.', and '-' only while nothing has been kept yet, so
        /// "a-1.2.3b" becomes "-1.23" and Value is -1.23. When clamping happens, the returned text
        /// is the bound.
        /// </summary>
        public static string TrimTextToNumber(TextBox Text, double Maximum, double Minimum, ref double Value)
        {

            int i;
            char[] str1 = Text.Text.ToCharArray();
            string tmpstr = "";
            string tmpstr2 = "";
            Value = 0;
            for (i = 0; i < str1.Length; i++)
            {
                if (str1[i] == '0' || str1[i] == '1' || str1[i] == '2' || str1[i] == '3' || str1[i] == '4' || str1[i] == '5' || str1[i] == '6' || str1[i] == '7' || str1[i] == '8' || str1[i] == '9' || (str1[i] == '.' && tmpstr.IndexOf('.') < 0) || (str1[i] == '-' && tmpstr == "")) tmpstr = tmpstr + str1[i];
            }
            // A lone sign or point cannot be converted, so "0" is appended for parsing only; the
            // returned string stays "-" or "." unless clamped.
            if (tmpstr == "" || tmpstr == "-" || tmpstr == "." || tmpstr == "-.")
            {

                tmpstr2 = tmpstr + "0";
            }
            else tmpstr2 = tmpstr;


            Value = Convert.ToDouble(tmpstr2);
            if (Value > Maximum)
            {
                Value = Maximum;
                tmpstr = Convert.ToString(Value);
            }
            if (Value < Minimum)
            {
                Value = Minimum;
                tmpstr = Convert.ToString(Value);
            }
            return tmpstr;
        }

        /// <summary>
        /// Offset is added after clamping, so with Maximum 100 and Offset 1, the text "120" shows
        /// "100" in the box while Value becomes 101. On a failed parse Value is 0, no offset is
        /// added, and false is returned.
        /// </summary>
        public static bool TrimTextBoxToInt(TextBox TextBox1, int Maximum, int Minimum, ref int Value, int Offset)
        {
            bool bvalue;
            bvalue = true;
            if (Int32.TryParse(TextBox1.Text, out Value))
            {
                if (Value > Maximum)
                {
                    Value = Maximum;
                    TextBox1.Text = Convert.ToString(Value);
                }
                if (Value < Minimum)
                {
                    Value = Minimum;
                    TextBox1.Text = Convert.ToString(Value);
                }
                Value = Value + Offset;
            }
            else bvalue = false;
            return bvalue;
        }
        public static bool TrimTextBoxToDouble(TextBox TextBox1, double Maximum, double Minimum, ref double Value)
        {
            bool bvalue;
            bvalue = true;
            if (Double.TryParse(TextBox1.Text, out Value))
            {
                if (Value > Maximum)
                {
                    Value = Maximum;
                    TextBox1.Text = Convert.ToString(Value);
                }
                if (Value < Minimum)
                {
                    Value = Minimum;
                    TextBox1.Text = Convert.ToString(Value);
                }
            }
            else bvalue = false;
            return bvalue;
        }

    }
}
