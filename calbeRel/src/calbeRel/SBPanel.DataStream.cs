/*
 * Saves a panel's settings to JSON and restores them, and turns the panel's channel description
 * string into the data mixers that draw its signals. SaveSetting0 and AddVariable0 work as a pair:
 * the per-variable shortcut map that save writes into ShortcutEnableKeysStr is parsed back to
 * restore the ShortCutEnable and IsAdvance flags. MontageProcess copies the chosen montage's
 * channel string into DataStream and raises DataStreamReset. DataStreamProcess then rebuilds
 * DataMixer1, the vertical layout, the recording file names and the shared BioFeedback channel
 * tables, and clears the flag when it is done. Codes, Pointer and PackNumber are reset before each
 * MixerDecoder call, and EquationDecoder and Calculator grow Codes from those same fields.
 */
namespace calbeRel
{
    #region Using Directives
    using System.Linq;
    #endregion
    public partial class SBPanel
    {
        /// <summary>
        /// Builds a fresh PanelData object from every variable in SettingTable1 and adds it to
        /// AllPanelsData under "SBPanel" plus index. JObject.Add throws when a property name is
        /// already present, so index must be unique within AllPanelsData.
        /// </summary>
        public void SaveSetting0(ref Newtonsoft.Json.Linq.JObject AllPanelsData, int index)
        {
            // PanelData is replaced rather than reused, so each save starts from an empty object.
            PanelData = new Newtonsoft.Json.Linq.JObject();
            PanelData.Add("Type", ObjectType);
            PanelData.Add("Page", PageNumber);

            Newtonsoft.Json.Linq.JObject ShorcutKeys = new Newtonsoft.Json.Linq.JObject();
            // Becomes true once any variable gets a non-zero shortcut code. If none does, an empty
            // string is stored in place of the key map.
            bool shortcutEnabled = false;

            for (int i1 = 0; i1 < SettingTable1.MemoryAllocationNumber; i1++)
            {
                if (SettingTable1.VariablePoint[i1].IsaNumber)
                {
                    if (SettingTable1.VariablePoint[i1].Name == "W")
                    {
                        // W is saved as a fraction of the form width. The Propotional field is
                        // updated only when the ratio is below 1; otherwise the fraction kept from
                        // before is written. For example, W=400 on a 1000-pixel form stores 0.4,
                        // while W=1200 leaves PropotionalW unchanged.
                        if ((double)SettingTable1.VariablePoint[i1].Value / form1.Width < 1) PropotionalW = ((double)SettingTable1.VariablePoint[i1].Value / form1.Width);
                        PanelData.Add(SettingTable1.VariablePoint[i1].Name, System.Convert.ToString(PropotionalW));
                    }
                    else if (SettingTable1.VariablePoint[i1].Name == "H")
                    {
                        // Same rule as W, but measured against the form height.
                        if ((double)SettingTable1.VariablePoint[i1].Value / form1.Height < 1) PropotionalH = (double)SettingTable1.VariablePoint[i1].Value / form1.Height;
                        PanelData.Add(SettingTable1.VariablePoint[i1].Name, System.Convert.ToString(PropotionalH));
                    }
                    else if (SettingTable1.VariablePoint[i1].Name == "X")
                    {
                        // X is stored as a fraction of the form width, and the previous fraction
                        // is kept when the ratio reaches 1 or more.
                        if ((double)SettingTable1.VariablePoint[i1].Value / form1.Width < 1) PropotionalX = ((double)SettingTable1.VariablePoint[i1].Value / form1.Width);
                        PanelData.Add(SettingTable1.VariablePoint[i1].Name, System.Convert.ToString(PropotionalX));
                    }
                    else if (SettingTable1.VariablePoint[i1].Name == "Y")
                    {
                        // Y is stored as a fraction of the form height under the same below-1
                        // rule.
                        if ((double)SettingTable1.VariablePoint[i1].Value / form1.Height < 1) PropotionalY = (double)SettingTable1.VariablePoint[i1].Value / form1.Height;
                        PanelData.Add(SettingTable1.VariablePoint[i1].Name, System.Convert.ToString(PropotionalY));
                    }
                    else PanelData.Add(SettingTable1.VariablePoint[i1].Name, System.Convert.ToString(SettingTable1.VariablePoint[i1].Value));
                }
                else try
                    {
                        // Text variables are saved from ValueString. The empty catch drops any
                        // variable whose Add fails, such as one whose name is already in
                        // PanelData, so the rest of the save still runs.
                        PanelData.Add(SettingTable1.VariablePoint[i1].Name, SettingTable1.VariablePoint[i1].ValueString);
                    }
                    catch
                    {
                    }
                // Each variable gets a shortcut code keyed by its position, e.g. "Key3". A
                // non-advanced variable gets 2, an advanced variable with its shortcut on gets 1,
                // and any other variable gets 0. AddVariable0 decodes these same three codes.
                if (!SettingTable1.VariablePoint[i1].IsAdvance)
                {
                    ShorcutKeys.Add("Key" + System.Convert.ToString(i1), 2);
                    shortcutEnabled = true;
                }
                else
                {
                    if (SettingTable1.VariablePoint[i1].ShortCutEnable)
                    {
                        ShorcutKeys.Add("Key" + System.Convert.ToString(i1), 1);
                        shortcutEnabled = true;
                    }
                    else ShorcutKeys.Add("Key" + System.Convert.ToString(i1), 0);
                }
            }
            // The map is kept in ShortcutEnableKeysStr as well as written out, so AddVariable0 can
            // read it back later.
            if (shortcutEnabled) ShortcutEnableKeysStr = ShorcutKeys.ToString();
            else ShortcutEnableKeysStr = "";
            PanelData.Add("ShorcutKey", ShortcutEnableKeysStr);
            PanelData.Add("ViewGroup", ViewGroup);
            AllPanelsData.Add("SBPanel" + index.ToString(), PanelData);
        }
        /// <summary>
        /// Writes the type and every variable's ValueString into JsonData as given. Unlike
        /// SaveSetting0, it writes no proportions and no shortcut map.
        /// </summary>
        public void SaveSettingJson0(ref Newtonsoft.Json.Linq.JObject JsonData)
        {
            JsonData.Add("Type", ObjectType);

            for (int i1 = 0; i1 < SettingTable1.MemoryAllocationNumber; i1++)
                JsonData.Add(SettingTable1.VariablePoint[i1].Name, SettingTable1.VariablePoint[i1].ValueString);
        }
        /// <summary>
        /// Shows or hides the picture box, the browser control and the panel itself, skipping the
        /// controls that are null.
        /// </summary>
        public virtual void Visiblity(bool State)
        {
            // PLAYBOX panels are left untouched, whatever State is passed.
            if (ObjectType.ToUpper() != "PLAYBOX")
            {
                if (PicBox != null)
                    PicBox.Visible = State;
                if (webBrowser1 != null)
                    webBrowser1.Visible = State;
                this.Visible = State;
            }
        }
        /// <summary>
        /// Collects the distinct signal channels used across all panels into ActiveChannels. A QEEG
        /// panel adds every device channel whose label is not "None"; any other panel adds its
        /// SignalChannel when it is zero or more.
        /// </summary>
        public void ChangeActiveChannels(ref int[] ActiveChannels)
        {
            // Slot 0 is set to -2 before the scan. Each channel found is written at temperoryindex
            // after the array is resized to temperoryindex+1, so the array is rebuilt from the
            // front as channels turn up.
            ActiveChannels[0] = -2;

            int temperoryindex = 0;
            string temp;
            for (int i1 = 0; i1 < BioFeedback.TotalPanelNumbers; i1++)
            {
                bool flag = true;
                // The comparison is case-insensitive because ObjectType is upper-cased first.
                if (Program.valdeLioForm1.BioFeedBack1.Panel[i1].ObjectType.ToUpper() == "QEEG")
                {
                    // i2 is checked against the label array's length as well, so a device channel
                    // count larger than the label array never indexes past its end.
                    for (int i2 = 0; i2 < eBridge.eBridgeDAQ.eBridgeProperties.NumberOfChannels; i2++)
                        if (i2 < eBridge.Basic.ChannelsStringArray.Length)
                            if (eBridge.Basic.ChannelsStringArray[i2] != "None")
                            {
                                flag = true;
                                // Duplicate check: the channel is skipped if any current entry of
                                // ActiveChannels already equals it.
                                for (int i3 = 0; i3 < ActiveChannels.Length; i3++)
                                    if (ActiveChannels[i3] == i2) flag = false;
                                if (flag)
                                {
                                    System.Array.Resize(ref ActiveChannels, temperoryindex + 1);
                                    ActiveChannels[temperoryindex++] = i2;
                                }
                            }
                }
                else
                {
                    for (int i2 = 0; i2 < ActiveChannels.Length; i2++)
                        if (ActiveChannels[i2] == Program.valdeLioForm1.BioFeedBack1.Panel[i1].SignalChannel)
                            flag = false;

                    // A negative SignalChannel means the panel has no channel, so nothing is added
                    // for it.
                    if ((flag) && !(Program.valdeLioForm1.BioFeedBack1.Panel[i1].SignalChannel < 0))
                    {
                        System.Array.Resize(ref ActiveChannels, temperoryindex + 1);
                        ActiveChannels[temperoryindex++] = Program.valdeLioForm1.BioFeedBack1.Panel[i1].SignalChannel;
                    }

                }
            }
            // Lists the channels one-based; channels 0 and 3 give "ActiveChannels=1,4;".
            temp = "ActiveChannels=";
            for (int i1 = 0; i1 < ActiveChannels.Length; i1++)
            {
                if (i1 != 0)
                    temp += ",";
                temp += System.Convert.ToString(ActiveChannels[i1] + 1);
            }
            temp += ";";
        }
        /// <summary>
        /// Virtual entry point for building the settings table; by default it uses the shared
        /// AddVariable0 steps.
        /// </summary>
        public virtual void AddVariable()
        {
            AddVariable0();
        }
        /// <summary>
        /// Fills SettingTable1 with the panel's editable variables, resets every variable's
        /// shortcut flags and then reapplies the map saved by SaveSetting0.
        /// </summary>
        public void AddVariable0()
        {
            // With no Name, the table falls back to ObjectType followed by PanelNumber, e.g.
            // "Scope3".
            if (Name != "") SettingTable1.Name = Name;
            else SettingTable1.Name = ObjectType + System.Convert.ToString(PanelNumber);

            SettingTable1.ObjectType = ObjectType;

            // PAGE objects get no Edit-group variables, and PLAYBOX objects get no Name variable.
            if (ObjectType.ToUpper() != "PAGE")
            {
                SettingTable1.SetGroup("Edit");
                if (ObjectType.ToUpper() != "PLAYBOX")
                    SettingTable1.AddVariable("Name=Name;Text=" + Name + ";Default=" + Name + ",Custom;");
                // Each spec string is a ';'-separated list of key=value pairs. With Xposition=120
                // this one reads "Name=X;Number=120Pixel;Default=120,Custom".
                SettingTable1.AddVariable("Name=X;Number=" + System.Convert.ToString(Xposition) + "Pixel;Default=" + System.Convert.ToString(Xposition) + ",Custom");
                SettingTable1.AddVariable("Name=Y;Number=" + System.Convert.ToString(Yposition) + "Pixel;Default=" + System.Convert.ToString(Yposition) + ",Custom");
                SettingTable1.AddVariable("Name=H;Number=" + System.Convert.ToString(Height) + "Pixel;Default=" + System.Convert.ToString(Height) + ",Custom");
                SettingTable1.AddVariable("Name=W;Number=" + System.Convert.ToString(Width) + "Pixel;Default=" + System.Convert.ToString(Width) + ",Custom");
                SettingTable1.AddVariable("Script", "", Content, Content, false, false);
                SettingTable1.SetGroup("");
            }
            // Defaults for every variable: shortcut off and advanced on. A code of 0 in the saved
            // map leaves these defaults as they are.
            for (int i1 = 0; i1 < SettingTable1.MemoryAllocationNumber; i1++)
            {
                SettingTable1.VariablePoint[i1].ShortCutEnable = false;
                SettingTable1.VariablePoint[i1].IsAdvance = true;
            }
            // The saved map is decoded by position. Key i applies to VariablePoint[i], so the
            // variables must come back in the order they were saved.
            if (ShortcutEnableKeysStr != "")
            {
                Newtonsoft.Json.Linq.JObject jobj = Newtonsoft.Json.Linq.JObject.Parse(ShortcutEnableKeysStr);

                for (int i1 = 0; i1 < jobj.Count; i1++)
                {

                    // Code 1 turns the shortcut on. Code 2 marks the variable as not advanced, the
                    // reverse of how SaveSetting0 encodes it.
                    if (jobj.GetValue("Key" + System.Convert.ToString(i1)).ToString() == "1")
                        SettingTable1.VariablePoint[i1].ShortCutEnable = true;
                    else if (jobj.GetValue("Key" + System.Convert.ToString(i1)).ToString() == "2")
                    {
                        SettingTable1.VariablePoint[i1].ShortCutEnable = false;
                        SettingTable1.VariablePoint[i1].IsAdvance = false;
                    }
                }

            }
        }
        /// <summary>
        /// Writes the first mixer's channel formula next to the panel centre, each channel coloured
        /// by its eBridge DC mode.
        /// </summary>
        public virtual void DrawChannelNumber()
        {
            int i1;
            int i2 = 0;
            double Width1 = 0;
            string name = "";

            // Only DataMixer1[0] is drawn, because i2 stays 0.
            if (DataMixer1.Length != 0)
            {
                string shape = "";
                for (i1 = 0; i1 < DataMixer1[i2].Channel.Length; i1++)
                {
                    if (DataMixer1[i2].Sign[i1] == 1)
                    {
                        if (i1 != 0)
                            shape = "+";
                        else shape = "";
                    }
                    else shape = "-";
                    // The text is built with marker characters: an optional sign, then '@' for DC
                    // mode 2, '$' for mode 1 or '~' otherwise, then "ChN" and '#'. Channels {0,2}
                    // with signs {1,-1}, where DC[0]=1 and DC[2]=0, give "$Ch1#-~Ch3#".
                    string Chnl = "Ch" + (DataMixer1[i2].Channel[i1] + 1).ToString();
                    if (eBridge.eBridgeDAQ.eBridgeProperties.DC[DataMixer1[i2].Channel[i1]] == 2)
                        name += shape + "@" + Chnl + "#";
                    else if (eBridge.eBridgeDAQ.eBridgeProperties.DC[DataMixer1[i2].Channel[i1]] == 1)
                        name += shape + "$" + Chnl + "#";
                    else name += shape + "~" + Chnl + "#";
                }
                // Second pass: marker characters only change the brush colour ('#' back to white,
                // '~' light green, '$' orange, '@' red), and every other character is drawn. In
                // the example, "Ch1" is orange, "-" is white and "Ch3" is light green.
                char[] NC = name.ToCharArray();
                System.Drawing.Color color2 = System.Drawing.Color.White;
                for (i1 = 0; i1 < NC.Length; i1++)
                {
                    if (NC[i1] == '#')
                        color2 = System.Drawing.Color.White;
                    else if (NC[i1] == '~')
                        color2 = System.Drawing.Color.LightGreen;
                    else if (NC[i1] == '$')
                        color2 = System.Drawing.Color.Orange;
                    else if (NC[i1] == '@')
                        color2 = System.Drawing.Color.Red;
                    else
                    {
                        // Each glyph's width, less 3 pixels, is added before it is drawn, so each
                        // glyph is placed at Width/2 plus the running total that already counts
                        // its own width.
                        Width1 += Graph.MeasureString(NC[i1].ToString(), new System.Drawing.Font("Microsoft Sans Serif", 9)).Width - 3;
                        Graph.DrawString(NC[i1].ToString(), new System.Drawing.Font("Microsoft Sans Serif", 9), new System.Drawing.SolidBrush(color2), Width / 2 + (int)Width1, 3);
                    }
                }
            }
        }
        /// <summary>
        /// Has no body here; because it is virtual, a derived panel can override it.
        /// </summary>
        public virtual void ShowScope()
        {
        }
        /// <summary>
        /// Appends to Templates the name of each block in Content that runs from a "Start:name"
        /// line to an "End:" line, each followed by a comma. Templates is added to, never cleared.
        /// </summary>
        public void LoadTemplateNames(ref string Templates)
        {
            string strLine;
            // An "End:" line before any "Start:" adds "Bands,". After each End the name is
            // emptied, so a second End with no Start in between adds just ",".
            string LastName = "Bands";
            string[] spliter = { "\r\n" };
            string[] lines;
            // Lines are split on CRLF only, so text that uses bare LF newlines becomes a single
            // line.
            lines = this.Content.Split(spliter, System.StringSplitOptions.None);
            string[] spliter2 = { ":" };
            for (int i1 = 0; i1 < lines.Length; i1++)
            {

                strLine = lines[i1];
                strLine = lines[i1].Trim();
                // Only lines that contain ':' count. A bare "End" or "Start" line is ignored.
                if (strLine.Contains(":"))
                {
                    string[] spliter1 = strLine.Split(spliter2, System.StringSplitOptions.None);
                    // "Start:" with nothing after it leaves LastName unchanged, because the split
                    // still yields two parts.
                    if (spliter1[0] == "Start")
                    {
                        if (spliter1.Length > 1)
                            LastName = spliter1[1];
                    }
                    if (spliter1[0] == "End")
                    {
                        // "Start:Alpha" followed later by "End:" appends "Alpha,".
                        Templates += LastName + ",";
                        LastName = "";
                    }
                }
            }
        }
        /// <summary>
        /// Sets DataStream to the channel string of the montage whose name matches the current
        /// Montage, then rebuilds the mixers unless playback is running or the panel is in File
        /// mode. It returns the match index.
        /// </summary>
        public int MontageProcess()
        {
            this.DataStreamReset = true;
            int k = 0;
            // With no match, DataStream keeps its old value and the method returns 0, the same as
            // a match at index 0.
            for (int i = 0; i < eBridge.Basic.MontageSettings.MontageNameArray.Length; i++)
            {
                if (eBridge.Basic.MontageSettings.Montage == eBridge.Basic.MontageSettings.MontageNameArray[i])
                {
                    this.DataStream = eBridge.Basic.MontageSettings.MontageChannels[i];
                    k = i;
                    break;
                }
            }
            // When this call is skipped, DataStreamReset stays true, so the next DataStreamProcess
            // call still rebuilds the mixers.
            if (!BioFeedback.RunningPlay && this.PanelMode != "File")
            {
                this.DataStreamProcess();
            }
            return k;
        }
        /// <summary>
        /// Rebuilds the signal pipeline from DataStream when DataStreamReset is set. It also clamps
        /// the low-pass cutoff and, for HospitalEEG scopes, compiles the derived-channel
        /// expressions. The flag is cleared on every exit.
        /// </summary>
        public void DataStreamProcess()
        {
            // A cutoff above half the sample rate is pulled down to 0.4 of it and written back to
            // the setting. At 256 Hz, anything over 128 becomes 102.4.
            if (LPFCutoff > (0.5 * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate))
            {
                LPFCutoff = 0.4 * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate;
                this.SettingTable1.ChangeValue("LPF", LPFCutoff);
            }
            if (this.ScopeType == "HospitalEEG")
            {
                // DataStreamCodes[0] holds the code names and DataStreamCodes[1] holds their
                // formulas, matched by index.
                if (eBridge.Basic.DataStreamCodes[0].Length != 0)
                {// Base on the your inputs, an expersion has been prepared and compiled.
                    // Array.Resize keeps existing entries, so a slot whose formula is null or
                    // comes out empty keeps the expression it held before.
                    System.Array.Resize(ref Pre_expression, eBridge.Basic.DataStreamCodes[0].Length);
                    for (int i = 0; i < eBridge.Basic.DataStreamCodes[0].Length; i++)
                    {
                        if (eBridge.Basic.DataStreamCodes[1][i] != null)
                        {
                            string Replace = eBridge.Basic.DataStreamCodes[1][i];
                            // Every non-null channel label in the formula becomes one-based
                            // "ch(n)", working from the highest label index down.
                            for (int i1 = eBridge.Basic.ChannelsStringArray.Length - 1; i1 >= 0; i1--)
                            {
                                if (eBridge.Basic.ChannelsStringArray[i1] != null)
                                {
                                    try
                                    {
                                        Replace = Replace.Replace(eBridge.Basic.ChannelsStringArray[i1], "ch(" + (i1 + 1).ToString() + ")");

                                    }
                                    catch (System.Exception e)
                                    {
                                        System.Windows.Forms.MessageBox.Show(System.Convert.ToString(e));
                                    }
                                }
                            }
                            if (Replace != "")
                            {
                                Pre_expression[i] = new calbeRelExpression(Replace);
                                Pre_expression[i].var = eBridge.Basic.DataStreamCodes[0][i];
                                // The code name becomes the expression's own variable, and that
                                // variable starts at "0".
                                Pre_expression[i].Parameters[Pre_expression[i].var] = "0";
                            }
                        }
                    }
                }
            }
            if (this.DataStreamReset)
            {
                if (this.DataStream != "")
                {
                    ClearFFTBuffer();
                    string[] spliter = { ";" };
                    string[] spliterCommand;
                    // Groups are separated by ';' and packs within a group by ','. Each pack adds
                    // one mixer, or eight for a port name.
                    spliterCommand = this.DataStream.Split(spliter, System.StringSplitOptions.None);
                    this.NumberofSignals = 0;
                    int i;
                    for (i = 0; i < spliterCommand.Length; i++)
                    {
                        string[] spliter2 = { "," };

                        // *************** Decode Channel Groups **************
                        string[] Packs = spliterCommand[i].Split(spliter2, System.StringSplitOptions.None);
                        int j = 0;
                        int startch = 0;
                        // DataMixer1 is emptied before the first ';' group, and each later group
                        // adds its mixers after those already built.
                        if (i == 0) this.DataMixer1 = new DataMixer[0];
                        else if (spliterCommand[i] == "") continue;
                        // A pack named PortA to PortD adds eight single-channel mixers starting at
                        // channel 0, 8, 16 or 24. Any other pack is decoded as a formula for one
                        // mixer.
                        for (int ik = 0; ik < Packs.Length; ik++)
                        {
                            int TempInt = this.DataMixer1.Length;
                            if (Packs[ik] == "PortA")
                                startch = 0;
                            else if (Packs[ik] == "PortB")
                                startch = 8;
                            else if (Packs[ik] == "PortC")
                                startch = 16;
                            else if (Packs[ik] == "PortD")
                                startch = 24;
                            else
                            {
                                string Replace = Packs[ik];
                                // Expressions are only built while there are fewer than 65 channel
                                // labels. With more, Replace is unused and the mixer gets no
                                // expression.
                                if (eBridge.Basic.ChannelsStringArray.Length < 65)
                            {
                                    // This step looks only at slot 0. If it is null, no code names
                                    // get bracketed, even when later slots are filled. If it is
                                    // set, the whole array is read, and empty slots are
                                    // skipped.
                                    if (Pre_expression[0] != null)
                                    {
                                        string[] Names = new string[this.Pre_expression.Length];
                                        for (int ii = this.Pre_expression.Length - 1; ii >= 0; ii--)
                                        {
                                            if (this.Pre_expression[ii] != null) Names[ii] = this.Pre_expression[ii].var;
                                        }
                                        // Names are sorted shortest first and tried from the
                                        // longest down. Only the first name that changes the text
                                        // gets bracketed, so with "A" and "AB" the pack "AB-X"
                                        // becomes "[AB]-X".
                                        Names = Names.Where(aux => !string.IsNullOrEmpty(aux)).OrderBy(aux => aux.Length).ToArray();
                                        string tmp = Replace;
                                        for (int ii = Names.Length - 1; ii >= 0; ii--)
                                        {
                                            tmp = tmp.Replace(Names[ii], "[" + Names[ii] + "]");
                                            if (tmp != Replace)
                                            {
                                                Replace = tmp;
                                                break;
                                            }
                                        }
                                    }
                                    // Plain channel labels are turned into one-based "ch(n)"
                                    // references. Labels flagged as channel codes are left alone,
                                    // which keeps the bracketed code names intact.
                                    for (int i1 = eBridge.Basic.ChannelsStringArray.Length - 1; i1 >= 0; i1--)
                                    {
                                        if (eBridge.Basic.ChannelsStringArray[i1] != null)
                                        {
                                            if (!eBridge.Basic.IsChannelCode[i1])
                                            {
                                                try
                                                {
                                                    Replace = Replace.Replace(eBridge.Basic.ChannelsStringArray[i1], "ch(" + (i1 + 1).ToString() + ")");

                                                }
                                                catch (System.Exception e)
                                                {
                                                    System.Windows.Forms.MessageBox.Show(System.Convert.ToString(e));
                                                }
                                            }
                                        }
                                    }
                                }
                                TempInt = this.DataMixer1.Length;
                                System.Array.Resize(ref this.DataMixer1, TempInt + 1);
                                // The decoder state is cleared before each pack, so MixerDecoder
                                // starts from an empty Codes list at depth 0.
                                this.Codes = new Functions[0];
                                this.Pointer = 0;
                                this.PackNumber = 0;
                                this.MixerDecoder(Packs[ik], TempInt);
                                this.DataMixer1[TempInt].DataStream = Packs[ik];
                                // DataStream on the mixer keeps the raw pack text, and the
                                // expression gets the rewritten text.
                                if (eBridge.Basic.ChannelsStringArray.Length < 65)
                                {
                                    this.DataMixer1[TempInt].expression = new calbeRelExpression(Replace);
                                }
                                this.DataMixer1[TempInt].XLocation = TempInt;
                                if (this.Theme == "Rainbow")
                                {
                                    // Rainbow colouring cycles through the first eight ColorList
                                    // entries at alpha 200, so mixer 10 uses ColorList[2].
                                    this.DataMixer1[TempInt].Color1 = System.Drawing.Color.FromArgb(200, LineSettings1.ColorList[TempInt % 8].R, LineSettings1.ColorList[TempInt % 8].G, LineSettings1.ColorList[TempInt % 8].B);
                                }
                                else
                                {
                                    this.DataMixer1[TempInt].Color1 = this.SignalColor;
                                }
                                this.DataMixer1[TempInt].SavedColor = this.DataMixer1[TempInt].Color1;
                            }
                            // j is reset only per ';' group, so two port packs in one group write
                            // ChannelNumbers[0..15]. ChannelNumbers must be at least that long.
                            if (Packs[ik] == "PortA" || Packs[ik] == "PortB" || Packs[ik] == "PortC" || Packs[ik] == "PortD")
                            {
                                TempInt = this.DataMixer1.Length;
                                System.Array.Resize(ref this.DataMixer1, TempInt + 8);

                                for (int n = 0; n < this.ChannelNumbers.Length; n++)
                                {
                                    this.ChannelNumbers[n] = 0;
                                }
                                // The mixer class for each port channel is chosen by SignalType.
                                // Band mixers take FFTtime, and ERP mixers take the trial length
                                // in samples as well as both cutoffs.
                                for (int n = 0; n < 8; n++)
                                {
                                    int n1 = TempInt + n;
                                    if (this.SignalType == "RRI")
                                    {
                                        this.DataMixer1[n1] = new DataMixer_RRI();
                                    }
                                    else if (this.SignalType == "HRV")
                                    {
                                        this.DataMixer1[n1] = new DataMixer_HRV();
                                    }
                                    else if (this.SignalType == "RatHRV")
                                    {
                                        this.DataMixer1[n1] = new DataMixer_RatHRV();
                                    }
                                    else if (this.SignalType == "RatRRI")
                                    {
                                        this.DataMixer1[n1] = new DataMixer_RatRRI();
                                    }
                                    else if (this.SignalType == "RatBVP")
                                    {
                                        this.DataMixer1[n1] = new DataMixer_RatBVP();
                                    }
                                    else if (this.SignalType == "BVP")
                                    {
                                        this.DataMixer1[n1] = new DataMixer_BVP();
                                    }
                                    else if (this.SignalType == "Band")
                                    {
                                        this.DataMixer1[n1] = new DataMixer_Band(this.FFTtime);
                                    }
                                    else if (this.SignalType == "Spike")
                                    {
                                        this.DataMixer1[n1] = new DataMixer_Spike(this.HPFCutoff, this.LPFCutoff);
                                    }
                                    else if (this.SignalType == "ERP")
                                    {
                                        this.DataMixer1[n1] = new DataMixer_ERP(this.HPFCutoff, this.LPFCutoff, (int)(trialTime * eBridge.eBridgeDAQ.eBridgeProperties.sampleRate));
                                    }
                                    else
                                    {
                                        this.DataMixer1[n1] = new DataMixer(this.HPFCutoff, this.LPFCutoff);
                                    }
                                    this.DataMixer1[n1].Sign = new int[1];
                                    this.DataMixer1[n1].Channel = new int[1];
                                    // Port channels are zero-based; PortB gives channels 8 to 15,
                                    // named "Ch9" to "Ch16".
                                    this.ChannelNumbers[j] = startch + n;
                                    this.DataMixer1[n1].Sign[0] = 1;
                                    this.DataMixer1[n1].Channel[0] = this.ChannelNumbers[j];
                                    this.DataMixer1[n1].Name = "Ch" + (this.ChannelNumbers[j] + 1).ToString();
                                    this.DataMixer1[n1].XLocation = TempInt + n;
                                    if (this.Theme == "Rainbow")
                                    {
                                        this.DataMixer1[n1].Color1 = System.Drawing.Color.FromArgb(200, LineSettings1.ColorList[n1 % 8].R, LineSettings1.ColorList[n1 % 8].G, LineSettings1.ColorList[n1 % 8].B);
                                    }
                                    else this.DataMixer1[n1].Color1 = this.SignalColor;
                                    j++;
                                }
                            }
                        }
                    }

                    string name = "";
                    double Width1 = 0;
                    if (ScopeType != "HospitalEEG")
                    {
                        // With more than one mixer, the left margin is the widest raw pack text
                        // plus 26 pixels, so a widest label of 74 gives a ViewShift of 100. A
                        // single mixer uses 25.
                        if (DataMixer1.Length > 1)
                        {
                            // Creating the Name !
                            for (int i2 = 0; i2 < DataMixer1.Length; i2++)
                            {
                                string shape = "";
                                for (i = 0; i < DataMixer1[i2].Channel.Length; i++)
                                {
                                    if (DataMixer1[i2].Sign[i] == 1)
                                    {
                                        if (i != 0)
                                            shape = "+";
                                        else shape = "";
                                    }
                                    else shape = "-";

                                    name += shape + "Ch" + (DataMixer1[i2].Channel[i] + 1).ToString();
                                }
                                // Measuring the Size !
                                double size;
                                size = 0;

                                size = Graph.MeasureString(DataMixer1[i2].DataStream, new System.Drawing.Font("Microsoft Sans Serif", 9)).Width - 3;
                                if (size > Width1)
                                    Width1 = size;
                            }
                            ViewShift = (int)(Width1 + 26);
                        }
                        else
                            ViewShift = 25;

                    }
                    // Time to Register this signal for saving !
                    if (this.SignalType == "Spike")
                    {
                        // A Spike panel registers itself as the sorter panel and records three
                        // files named by one-based channel and panel. SignalChannel 2 on panel 0
                        // gives "-Ch3PN1.Stream".
                        eBridge.eBridgeDAQ.SorterModeEnabled = this.PanelNumber;
                        RecordingFileNameList = new string[3];
                        this.RecordingFileNameList[0] = "-Ch" + System.Convert.ToString(this.SignalChannel + 1) + "PN" + System.Convert.ToString(this.PanelNumber + 1) + ".Stream";
                        this.RecordingFileNameList[1] = "-Ch" + System.Convert.ToString(this.SignalChannel + 1) + "PN" + System.Convert.ToString(this.PanelNumber + 1) + ".PSTH";
                        this.RecordingFileNameList[2] = "-Ch" + System.Convert.ToString(this.SignalChannel + 1) + "PN" + System.Convert.ToString(this.PanelNumber + 1) + ".Features";
                    }
                    else if (this.SignalType == "Field")
                    {
                        RecordingFileNameList = new string[1];
                        this.RecordingFileNameList[0] = "-Ch" + System.Convert.ToString(this.SignalChannel + 1) + "PN" + System.Convert.ToString(this.PanelNumber + 1) + ".Trace";
                        // Other signal types hand the sorter role back as 0, but only if this
                        // panel held it.
                        if (eBridge.eBridgeDAQ.SorterModeEnabled == this.PanelNumber) eBridge.eBridgeDAQ.SorterModeEnabled = 0;
                    }
                    else
                    {
                        if (eBridge.eBridgeDAQ.SorterModeEnabled == this.PanelNumber) eBridge.eBridgeDAQ.SorterModeEnabled = 0;
                    }

                    // This line runs only after every group has been decoded. Group 0 is never
                    // skipped and each pack adds at least one mixer, so the count is at least 1
                    // here.
                    this.NumberofSignals = this.DataMixer1.Length;

                    // Signals share Height2 equally and sit at the centre of each band. With
                    // Height2 400 and 4 signals, VStep is 100 and the rows sit at 50, 150, 250 and
                    // 350.
                    this.VStep = (double)this.Height2 / (double)this.NumberofSignals;
                    this.DisplayProperties1.VerticalOffset = 0;
                    if (this.SignalType != "ERP")
                    {
                        for (int i1 = 0; i1 < this.DataMixer1.Length; i1++)
                        {
                            this.DataMixer1[i1].YLocation = (int)((i1 + 0.5) * this.VStep);
                            this.DataMixer1[i1].Vscale = this.DisplayProperties1.VerticalScale * eBridge.eBridgeDAQ.eBridgeProperties.verticalScale;
                            if (this.ObjectType == "Scope")
                            {
                                // TEMP, GSR and HRV on a Scope are scaled per grid unit and
                                // shifted by the signal offset converted through that scale.
                                if (this.SignalType == "TEMP" || this.SignalType == "GSR" || SignalType == "HRV")
                                {
                                    this.DataMixer1[i1].Vscale = this.DisplayProperties1.VerticalScale / this.DisplayProperties1.Grid;
                                    this.DataMixer1[i1].YLocation = (int)((i1 + 0.5) * this.VStep) + (int)(this.DisplayProperties1.SignalVerticalOffset / this.DataMixer1[i1].Vscale);
                                }
                            }
                        }
                    }
                    else
                    {
                        // ERP mixers take their position from the erpPoint entry with the same
                        // name. A mixer with no matching name keeps the location it already had.
                        for (int i1 = 0; i1 < this.DataMixer1.Length; i1++)
                        {
                            for (int i2 = 0; i2 < erpPoint.Name.Length; i2++)
                            {
                                if (this.DataMixer1[i1].Name == erpPoint.Name[i2])
                                {
                                    this.DataMixer1[i1].YLocation = erpPoint.Y[i2];
                                    this.DataMixer1[i1].XLocation = erpPoint.X[i2];
                                }
                            }
                            this.DataMixer1[i1].Vscale = this.DisplayProperties1.VerticalScale * eBridge.eBridgeDAQ.eBridgeProperties.verticalScale;
                        }
                    }
                    // Log the Selected Channel for Signal type analysis
                    int SignalCode = -1;
                    // The signal code is the position of SignalType in the comma-separated
                    // SignalTypeNames list, so type "B" in "A,B,C" gives 1. It stays -1 when there
                    // is no match.
                    string[] spliter3 = eBridge.Basic.SignalTypeNames.Split(',');
                    for (int i3 = 0; i3 < spliter3.Length; i3++)
                    {
                        if (this.SignalType == spliter3[i3])
                        {
                            SignalCode = i3;
                            break;
                        }
                    }
                    // File-mode panels do not mark channels for saving. Otherwise every channel
                    // used by any mixer is marked, along with its signal code when known.
                    if (this.PanelMode != "File")
                    {
                        for (int i1 = 0; i1 < this.DataMixer1.Length; i1++)
                        {
                            for (int i2 = 0; i2 < this.DataMixer1[i1].Channel.Length; i2++)
                            {
                                BioFeedback.SaveChannels[this.DataMixer1[i1].Channel[i2]] = 1;
                                if (SignalCode != -1)
                                    BioFeedback.SignalTypeCodes[this.DataMixer1[i1].Channel[i2]] = SignalCode;
                            }
                        }
                    }
                    // HospitalEEG then overwrites the save flags for every label slot: 1 for plain
                    // channels and 0 for channel codes.
                    if (this.ScopeType == "HospitalEEG")
                    {
                        for (int i1 = 0; i1 < eBridge.Basic.ChannelsStringArray.Length; i1++)
                        {
                            if (!eBridge.Basic.IsChannelCode[i1])
                            {
                                BioFeedback.SaveChannels[i1] = 1;
                            }
                            else
                            {
                                BioFeedback.SaveChannels[i1] = 0;
                            }
                        }
                    }
                    // SignalChannel takes the first mixer's first channel only now. The recording
                    // names built above used the value it had before this call.
                    SignalChannel = DataMixer1[0].Channel[0];
                    this.BackgroundColoring();
                    Clear(true);
                    this.Refresh();
                }
            }
            // Cleared even when DataStream was empty and nothing was rebuilt.
            this.DataStreamReset = false;
        }
        /// <summary>
        /// Each overload fills the slot at TotalInstructionNumber and then advances it, so
        /// Instruction1 must already have room for that slot. This form always sets the first input
        /// to 0.
        /// </summary>
        public void AddInstruction(string Oprator)
        {
            Instruction1[this.TotalInstructionNumber].Oprator = Oprator;
            Instruction1[TotalInstructionNumber].InVars[0] = 0;
            TotalInstructionNumber++;
        }
        #region "instruction adder"
        /// <summary>
        /// Stores one input pointer with the operator.
        /// </summary>
        public void AddInstruction(int InputPointer, string Oprator)
        {
            Instruction1[this.TotalInstructionNumber].Oprator = Oprator;
            Instruction1[this.TotalInstructionNumber].InVars[0] = InputPointer;

            this.TotalInstructionNumber++;
        }
        /// <summary>
        /// Stores the two inputs with the operator.
        /// </summary>
        public void AddInstruction(double Out, double Input1, double Input2, string Oprator)
        {
            Instruction1[this.TotalInstructionNumber].Oprator = Oprator;
            Instruction1[this.TotalInstructionNumber].InVars[0] = Input1;
            Instruction1[this.TotalInstructionNumber].InVars[1] = Input2;
            this.TotalInstructionNumber++;
        }
        #endregion
        /// <summary>
        /// Scans the text from its end and adds one empty Codes slot for each operator met and one
        /// more for any trailing operand. Input of fewer than two characters adds nothing, because
        /// i &gt; 0 fails.
        /// </summary>
        public void Calculator(char[] ch)
        {
            int i = ch.Length - 1;
            string Exp = "";
            int l = 0;
            if (i > 0)
            {
                while (l == 0)
                {
                    if ((ch[i] == '+') || (ch[i] == '+') || (ch[i] == '*') || (ch[i] == '/') )
                    {

                        System.Array.Resize(ref this.Codes, Codes.Length + 1);
                        Exp = "";
                        i = i - 1;
                        if (i < 0) l = 1;
                    }
                    else
                    {
                        Exp = ch[i].ToString() + Exp;
                        i = i - 1;
                        if (i < 0) l = 1;
                    }
                }
            }
            // Exp holds only the characters left of the last operator found, that is, the leftmost
            // operand.
            if (Exp != "")
            {
                System.Array.Resize(ref this.Codes, Codes.Length + 1);

            }

        }
        /// <summary>
        /// Walks the formula from right to left. Each ')' opens a nesting level, and each '('
        /// closes it with a Functions entry that carries the name read to its left and that level's
        /// pack number. Input of fewer than two characters is ignored.
        /// </summary>
        public void EquationDecoder(char[] ch)
        {
            int i = ch.Length - 1;
            if (i > 0)
            {

                int j = 1;
                string Exp = "";
                int l = 0;
                if (j == 1)
                {
                    while (l == 0)
                    {
                        // Pointer is the current depth and indexes PackNumberFiFo, so the array
                        // must be longer than the deepest nesting. PackNumber only counts up,
                        // giving each parenthesis pair its own number.
                        if (ch[i] == ')')
                        {
                            this.Pointer++;
                            this.PackNumber++;
                            this.PackNumberFiFo[this.Pointer] = this.PackNumber;
                            if (Exp != "")
                            {
                                System.Array.Resize(ref this.Codes, Codes.Length + 1);
                                Codes[Codes.Length - 1] = new Functions();
                                Codes[Codes.Length - 1].Exprestion = Exp;
                            }
                            Exp = "";
                            i = i - 1;
                            if (i < 0) l = 1;
                        }
                        else if (ch[i] == '(')
                        {
                            // A '(' adds an entry with an empty expression. The name is then read
                            // leftwards until an operator, another '(' or the start of the text.
                            Exp = "";
                            System.Array.Resize(ref this.Codes, Codes.Length + 1);
                            Codes[Codes.Length - 1] = new Functions();
                            Codes[Codes.Length - 1].Exprestion = Exp;

                            i = i - 1;
                            if (i < 0) l = 1;
                            int k = 0;
                            while (k == 0)
                            {
                                if ((l == 0) && (ch[i] != '(') && (ch[i] != '/') && (ch[i] != '*') && (ch[i] != '+') && (ch[i] != '-'))
                                    Exp = ch[i].ToString() + Exp;
                                else k = 1;
                                i = i - 1;
                                if (i < 0) l = 1;
                            }
                            Codes[Codes.Length - 1].Name = Exp;
                            // n is the pack number recorded when the matching ')' was met at this
                            // depth.
                            Codes[Codes.Length - 1].n = PackNumberFiFo[this.Pointer];
                            i = i - 1;
                            if (i < 0) l = 1;
                            Exp = "";

                            // Leaving the pair steps back out to the enclosing depth.
                            this.Pointer--;
                        }
                        else
                        {
                            Exp = ch[i].ToString() + Exp;
                            i = i - 1;
                            if (i < 0) l = 1;
                        }
                    }
                    if (Exp != "")
                    {
                        System.Array.Resize(ref this.Codes, Codes.Length + 1);
                        Codes[Codes.Length - 1] = new Functions();
                        Codes[Codes.Length - 1].Exprestion = Exp;

                    }
                }
                else
                {
                    while (l == 0)
                    {
                        if ((ch[i] == '+') || (ch[i] == '*') || (ch[i] == '/'))
                        {
                            if (Exp != "")
                            {
                                System.Array.Resize(ref this.Codes, Codes.Length + 1);
                            }
                            System.Array.Resize(ref this.Codes, Codes.Length + 1);
                            Exp = "";
                            i = i - 1;
                            if (i < 0) l = 1;

                        }
                        else if (ch[i] == '-')
                        {
                            if (Exp != "")
                            {
                                System.Array.Resize(ref this.Codes, Codes.Length + 1);
                            }
                            System.Array.Resize(ref this.Codes, Codes.Length + 1);
                            Exp = "";
                            i = i - 1;
                            if (i < 0) l = 1;

                        }
                        else
                        {
                            Exp = ch[i].ToString() + Exp;
                            i = i - 1;
                            if (i < 0)
                            {
                                l = 1;
                                System.Array.Resize(ref this.Codes, Codes.Length + 1);

                            }
                        }
                    }


                }
            }
        }
        #region "Group Change"
        /// <summary>
        /// ViewGroup is a list of group names, each followed by '-'. Adding "Edit" to an empty list
        /// gives "Edit-".
        /// </summary>
        private void AddViewGroup(string GroupName)
        {
            // The check is a substring test on the whole list, not a match against each name.
            if (!this.ViewGroup.Contains(GroupName))
                this.ViewGroup = this.ViewGroup + GroupName + "-";
            // The parameter list is redrawn only when the settings form can take focus.
            if (this.SettingTable1.SettingForm1.CanFocus)
            {
                SettingTable1.ParameterList1Init();
                SettingTable1.ParameterList1[0].DrawList();
            }
        }
        /// <summary>
        /// Removes every occurrence of the name and then joins the gap, so "A-B-C-" without "B"
        /// becomes "A--C-" and then "A-C-".
        /// </summary>
        private void RemoveGroup(string GroupName)
        {
            this.ViewGroup = this.ViewGroup.Replace(GroupName, "");
            this.ViewGroup = this.ViewGroup.Replace("--", "-");
            if (this.SettingTable1.SettingForm1.CanFocus)
            {
                SettingTable1.ParameterList1Init();
                SettingTable1.ParameterList1[0].DrawList();
            }
        }
        #endregion
    }
}
