/*
 * Models one state box in a state diagram drawn into a picture box. It holds the state's number,
 * name and fixation-window values, plus four transition strings that are decoded into target state
 * numbers in NextStateArrays. Values arrive from setting-table entries, "Name=value" text commands
 * matched case-insensitively, or JSON objects. The full INIT must run first, because the
 * one-argument INIT, Refresh and DrawStateCurve use the Graph, BMP, PicBox and centre it stores.
 * DrawStateCurve finds a target state among the main form's panels and draws a bent arrow from
 * this box's centre to that state's centre.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using eBridge;

namespace calbeRel
{
    public class STATE
    {
        public AT00TypeDef_StateFileType stateFileType = AT00TypeDef_StateFileType.Random;
        
        public double FixWinPositionX = 0.0;
        public double FixWinPositionY = 0.0;
        public double FixWinSize = 0.0;
        public string TimeOut = "";
        public string GazeTime = "";
        public string Answer1 = "";
        public string Answer2 = "";
        public int StateNumber = 0;
        public string Name = "";
        public const int NumProperties = 8;
        /// <summary>
        /// Slot 0 is filled from TimeOut, slots 1 and 2 from GazeTime, slot 3 from Answer1 and slot
        /// 4 from Answer2. The remaining slots are not written in this class.
        /// </summary>
        public int[] NextStateArrays = new int[NumProperties];

        public Color[] ArrowColors = { Color.HotPink, Color.Blue, Color.Red, Color.LawnGreen,
                Color.White, Color.Black, Color.Black, Color.Black };

        Graphics Graph;
        public int XCenter = 0;
        public int YCenter = 0;
        private int Xposition;
        private int Yposition;
        private int Width = 0;
        private int Height = 0;
        private PictureBox PicBox;
        private Bitmap BMP;

        /// <summary>
        /// Keeps the drawing targets for later redraws and computes the box centre. For example,
        /// Xposition0 100 and Width0 60 give XCenter 130. The background is green for "Normal" and
        /// light cyan otherwise. The number is drawn near the top middle and the name at the lower
        /// left.
        /// </summary>
        public void INIT(Graphics Graph0, Bitmap BMP0, PictureBox PicBox0, int Xposition0, int Yposition0, int Width0, int Height0, String Mode)
        {
            Graph = Graph0;
            Width = Width0;
            BMP = BMP0;
            PicBox = PicBox0;
            Height = Height0;
            Xposition = Xposition0;
            Yposition = Yposition0;
            XCenter = Xposition0 + (Width0 / 2);
            YCenter = Yposition0 + (Height0 / 2);
            if (Mode == "Normal") Graph.Clear(Color.Green); else Graph.Clear(Color.LightCyan);
            Graph.DrawString(Convert.ToString(StateNumber), new Font("Microsoft Sans Serif", 10),
                   new SolidBrush(Color.Black), (float)(0.5 * Width - 5), (float)(0.3 * Height - 8));
            Graph.DrawString(Name, new Font("Microsoft Sans Serif", 10),
                      new SolidBrush(Color.Black), (float)(0.1 * Width), (float)(0.6 * Height - 8));
        }
        /// <summary>
        /// Redraws with the stored Graph. Any exception is swallowed, including the null reference
        /// raised if the full INIT has not run yet.
        /// </summary>
        public void INIT(String Mode)
        {
            try
            {
                if (Mode == "Normal") Graph.Clear(Color.Green); else Graph.Clear(Color.LightCyan);
                Graph.DrawString(Convert.ToString(StateNumber), new Font("Microsoft Sans Serif", 10),
                       new SolidBrush(Color.Black), (float)(0.5 * Width - 5), (float)(0.3 * Height - 8));
                Graph.DrawString(Name, new Font("Microsoft Sans Serif", 10),
                          new SolidBrush(Color.Black), (float)(0.1 * Width), (float)(0.6 * Height - 8));
            }
            catch { }
        }
        public void Refresh()
        {
            // Reassigning the image and refreshing makes the picture box repaint with the current
            // BMP.
            PicBox.Image = BMP;
            PicBox.Refresh();

        }

        /// <summary>
        /// Matches VarName case-insensitively against each property name. An unknown name changes
        /// nothing. StateNumber is cast from the stored value, which truncates any fraction.
        /// Transition strings are kept as text and also decoded into their NextStateArrays slots.
        /// </summary>
        public void SettingTableProcess(String VarName, SettingTable SettingTable1, int i)
        {
            if (VarName.ToUpper() == ("StateNumber").ToUpper())
            {
                StateNumber = (int)SettingTable1.VariablePoint[i].Value;
            }

            else if (VarName.ToUpper() == ("FixWinPositionX").ToUpper())
            {
                FixWinPositionX = SettingTable1.VariablePoint[i].Value;

            }
            else if (VarName.ToUpper() == ("FixWinPositionY").ToUpper())
            {
                FixWinPositionY = SettingTable1.VariablePoint[i].Value;

            }
            else if (VarName.ToUpper() == ("FixWinSize").ToUpper())
            {
                FixWinSize = SettingTable1.VariablePoint[i].Value;

            }
            else if (VarName.ToUpper() == ("TimeOut").ToUpper())
            {
                int[] Idx = { 0 }; TimeOut = SettingTable1.VariablePoint[i].ValueString;
                DecodeStateProperties(TimeOut, Idx, ref NextStateArrays);
            }
            else if (VarName.ToUpper() == ("GazeTime").ToUpper())
            {
                // GazeTime is the only property that carries two targets, so it passes two slot
                // indexes.
                int[] Idx = { 1, 2 }; GazeTime = SettingTable1.VariablePoint[i].ValueString;
                DecodeStateProperties(GazeTime, Idx, ref NextStateArrays);
            }
            else if (VarName.ToUpper() == ("Answer1").ToUpper())
            {
                int[] Idx = { 3 }; Answer1 = SettingTable1.VariablePoint[i].ValueString;
                DecodeStateProperties(Answer1, Idx, ref NextStateArrays);
            }
            else if (VarName.ToUpper() == ("Answer2").ToUpper())
            {
                int[] Idx = { 4 }; Answer2 = SettingTable1.VariablePoint[i].ValueString;
                DecodeStateProperties(Answer2, Idx, ref NextStateArrays);
            }

        }

        /// <summary>
        /// Zeroes the listed slots, then splits the value on '-'. For example, "GazeTime-3-5" gives
        /// ["GazeTime","3","5"], so slot 1 becomes 3 and slot 2 becomes 5. "TimeOut-4" sets only
        /// slot 0 to 4. A value with three or more parts needs two entries in Idx. Non-numeric
        /// parts make Convert.ToInt32 throw.
        /// </summary>
        void DecodeStateProperties(String InValue, int[] Idx, ref int[] ArrayStr)
        {
            String[] WordArray = InValue.Split('-');
            for (int i = 0; i < Idx.Length; i++)
                ArrayStr[Idx[i]] = 0;
            if (WordArray.Length > 2)
            {
                ArrayStr[Idx[0]] = System.Convert.ToInt32(WordArray[1]);
                ArrayStr[Idx[1]] = System.Convert.ToInt32(WordArray[2]);
            }
            if (WordArray.Length == 2)
                ArrayStr[Idx[0]] = System.Convert.ToInt32(WordArray[1]);
        }
        /// <summary>
        /// Offers one command to every property decoder, so only the property whose name matches is
        /// changed. The transition decoders also re-decode their current string on every call.
        /// </summary>
        public void DecodeCommand(String Command)
        {
            DecodeComand(Command, "StateNumber", ref StateNumber);
            DecodeComand(Command, "FixWinPositionX", ref FixWinPositionX);
            DecodeComand(Command, "FixWinPositionY", ref FixWinPositionY);
            DecodeComand(Command, "FixWinSize", ref FixWinSize);
            DecodeComand(Command, "TimeOut", 0, ref TimeOut, ref NextStateArrays);
            DecodeComand(Command, "GazeTime", 1, ref GazeTime, ref NextStateArrays);
            DecodeComand(Command, "Answer1", 3, ref Answer1, ref NextStateArrays);
            DecodeComand(Command, "Answer2", 4, ref Answer2, ref NextStateArrays);
        }

        /// <summary>
        /// The JSON overloads leave OutValue unchanged when the key is missing or its text does not
        /// parse.
        /// </summary>
        public void DecodeComand(Newtonsoft.Json.Linq.JObject JData, string Category, ref int OutValue)
        {
            if (JData.GetValue(Category) != null)
            {
                int result = 0;
                bool success = Int32.TryParse(JData.GetValue(Category).ToString(), out result);
                if (success)
                {
                    OutValue = result;
                }
            }
        }
        
        public void DecodeComand(Newtonsoft.Json.Linq.JObject JData, string Category, ref double OutValue)
        {
            if (JData.GetValue(Category) != null)
            {
                double result = 0.0;
                bool success = Double.TryParse(JData.GetValue(Category).ToString(), out result);
                if (success)
                    OutValue = result;
            }
        }

        /// <summary>
        /// Expects "Name=value". Text after a second '=' is ignored, and a value that fails to
        /// parse leaves OutValue as it was.
        /// </summary>
        void DecodeComand(String Command, String Category, ref double OutValue)
        {
            String[] WordArray = Command.Split('=');

            if (WordArray.Length > 1)
            {
                if (WordArray[0].ToUpper() == (Category).ToUpper())
                {
                    double result = 0;
                    bool success = Double.TryParse(WordArray[1], out result);
                    if (success)
                        OutValue = result;
                }
            }
        }

        /// <summary>
        /// Unlike DecodeStateProperties, this does not zero the slots first, so a part that fails
        /// to parse keeps the old slot value. OutValue is decoded even when the category did not
        /// match. For the "CONTENT" category, all text after the first '=' is joined without the
        /// '=' signs, so "Content=a=b" becomes "ab".
        /// </summary>
        void DecodeComand(String Command, String Category, int Idx, ref String OutValue, ref int[] ArrayStr)
        {
            String[] WordArray = Command.Split('=');
            String[] WordArray1;
            if (WordArray.Length > 1)
            {
                if (WordArray[0].ToUpper() == (Category).ToUpper())
                {
                    if (WordArray[0].ToUpper() == "CONTENT")
                    {
                        OutValue = "";
                        for (int i = 1; i < WordArray.Length; i++)
                            OutValue = OutValue+WordArray[i];
                    }
                    else
                        OutValue = WordArray[1];
                }
            }
            WordArray1 = OutValue.Split('-');
            int Parsed;
            if (WordArray1.Length > 2)
            {
                if (Int32.TryParse(WordArray1[1], out Parsed))
                    ArrayStr[Idx] = Parsed;
                if (Int32.TryParse(WordArray1[2], out Parsed))
                    ArrayStr[Idx + 1] = Parsed;
            }
            // A two-part value such as "Answer1-7" sets only slot Idx, here 7.
            if (WordArray1.Length == 2 && Int32.TryParse(WordArray1[1], out Parsed))
                ArrayStr[Idx] = Parsed;
        }


        void DecodeComand(String Command, String Category, ref int OutValue)
        {
            String[] WordArray = Command.Split('=');

            if (WordArray.Length > 1)
            {
                if (WordArray[0].ToUpper() == (Category).ToUpper())
                {
                    int result = 0;
                    bool success = Int32.TryParse(WordArray[1], out result);
                    if (success)
                        OutValue = result;
                }
            }
        }




        /// <summary>
        /// Draws to each panel whose ObjectType is "STATE" (case-insensitively), whose
        /// ExistanceStatus is not 2 and whose StateNumber equals NextState. Panels are read through
        /// the global Program.valdeLioForm1. Order bends the curve by Order*10 pixels, alternating
        /// sides: Order 1 gives -10 and Order 2 gives +20. This lets several arrows between the
        /// same states stay apart.
        /// </summary>
        public void DrawStateCurve(int NextState, System.Drawing.Graphics FormGraphics, int Order, Color Color1)
        {
            Pen blackPen = new Pen(Color1, 1);

            for (int i = 0; i < BioFeedback.TotalPanelNumbers; i++)
            {
                if ((Program.valdeLioForm1.BioFeedBack1.Panel[i].ObjectType.ToUpper() ==
                    ("STATE").ToUpper()) &&
                    Program.valdeLioForm1.BioFeedBack1.Panel[i].ExistanceStatus != 2)
                {
                    if (Program.valdeLioForm1.BioFeedBack1.Panel[i].State1.StateNumber == NextState)
                    {
                        Point Source = new Point(XCenter, YCenter);
                        Point Destination = new Point(Program.valdeLioForm1.BioFeedBack1.Panel[i].State1.XCenter,
                            Program.valdeLioForm1.BioFeedBack1.Panel[i].State1.YCenter);
                        Point Middle = new Point((Source.X + Destination.X) / 2,
                            Source.Y + (int)Math.Pow(-1, Order) * Order * 10);

                        double theta = 1.0;
                        // The slope is set to 1.0 when both centres share an X, which avoids
                        // dividing by zero.
                        if ((Destination.X - Source.X) != 0)
                            theta = (double)((double)(Destination.Y - Source.Y) / (double)(Destination.X - Source.X));
                        double Intercept = Source.Y - theta * Source.X;

                        // For a steep line with |slope| above 0.2, the bend point is moved along
                        // the perpendicular bisector. Its X is shifted by the offset and its Y is
                        // taken from the perpendicular line through the midpoint. Shallow lines
                        // keep the default bend point, offset vertically from the source's Y.
                        if (Math.Abs(theta) > (0.2))
                        {
                            double theta1 = -1.0 / theta;

                            Intercept = ((Source.Y + Destination.Y) / 2) - theta1 * (double)(((double)Source.X + (double)Destination.X) / 2.0);
                            Middle.X = (Source.X + Destination.X) / 2 - (int)Math.Pow(-1, Order) * Order * 10;
                            Middle.Y = (int)(theta1 * Middle.X + Intercept);
                            Point[] curvePoints = { Source, Middle, Destination };
                            FormGraphics.DrawCurve(blackPen, curvePoints);
                        }
                        else
                        {
                            Point[] curvePoints = { Source, Middle, Destination };
                            FormGraphics.DrawCurve(blackPen, curvePoints);
                        }




                        // The arrowhead is built from a direction vector along the slope, 10
                        // pixels in X. If its Y part exceeds 15 in size, Y is set to +15 and X is
                        // recomputed, so the sign follows the slope. For example, slope 3 gives
                        // (10, 30), which becomes (5, 15).
                        double Cos = Math.Cos(25 * Math.PI / 180.0);
                        double Sin = Math.Sin(25 * Math.PI / 180.0);
                        double Vector1x = 10;
                        double Vector1y = theta * Vector1x;
                        if (Math.Abs(Vector1y) > 15)
                        {
                            Vector1y = 15.0;
                            Vector1x = Vector1y / theta;
                        }
                        // The vector is flipped when stepping back from the bend point by it lands
                        // closer to the source. This makes the triangle's apex at Middle point
                        // toward the destination.
                        if (Math.Pow((Middle.X - Vector1x) - Source.X, 2.0) + Math.Pow((Middle.Y - Vector1y) - Source.Y, 2.0) <
                                Math.Pow(Destination.X - Middle.X + Vector1x, 2.0) + Math.Pow(Destination.Y - Middle.Y + Vector1y, 2.0))
                        {
                            Vector1x = Vector1x * -1;
                            Vector1y = Vector1y * -1;
                        }

                        // The two base corners are the vector rotated by +25 and -25 degrees and
                        // added to Middle.
                        Point CurveArrowTip1 = new Point(Middle.X + (int)(Vector1x * Cos + Vector1y * (-Sin)),
                            Middle.Y + (int)(Vector1x * Sin + Vector1y * Cos));
                        Point CurveArrowTip2 = new Point(Middle.X + (int)(Vector1x * Cos + Vector1y * (Sin)),
                            Middle.Y + (int)(Vector1x * (-Sin) + Vector1y * Cos));
                        Point[] TriPoints = { CurveArrowTip1, CurveArrowTip2, Middle };
                        FormGraphics.FillPolygon(new SolidBrush(Color1), TriPoints);


                    }
                }
            }
        }
    }
}
