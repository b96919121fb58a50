/*
 * Keeps a panel's named settings and shows them in a small Windows Forms window. Each setting is a
 * SettingVariable with a text and numeric value, a unit and a comma-separated choice list. The
 * AddVariable overloads append to VariablePoint, which grows by one after each add so that index
 * MemoryAllocationNumber is always a free slot. Name lookups ignore case, except in
 * MemoryPosition. UnitToNumber and NumberToUnit convert between numbers and SI-prefixed text such
 * as "50m". In the window, SelectParameter loads one setting's choices, SelectValue turns a click
 * into a value, and SetValue stores it, sets ChangeSetting and calls the owning panel's
 * SettingTableProcess.
 */
using System;
using System.Media;
using System.Collections.Concurrent;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using eBridge.valdeLioLinux;

namespace eBridge
{
    public class SettingTable
    {
        
        public class Settings
        {
            
            public int mode;
            public Int32 ActiveLine = 0;
            public string Name;
            public Int32 ResultNumber;
            public int VerticalOffset;

        }

        /// <summary>
        /// One setting. ValueString is the text as set, and Value the parsed number when IsaNumber.
        /// SplitedDefaultValues and Length are derived from DefaultValues and must be refreshed
        /// together, as the ChangeDefaultValues overloads do. A non-empty ShowValue replaces
        /// ValueString in the window for non-numeric settings.
        /// </summary>
        public class SettingVariable
        {
            public string[] SplitedDefaultValues;
            public double VarObject = 0;
            public string VarObjectString;
            public string Group;
            public bool MultiSelect = false;
            public bool SellectionStatus = false;
            public bool IsaNumber = false;
            public string ShowValue = "";
            public double Value = 0;
            public string ValueString = "";
            public string Name = "";
            public string Unit = "";
            public string DefaultValues = "";
            public bool Changed = false;
            public int Pointer = 0;
            public int Length = 0;
            public bool ShortCutEnable = false;
            public bool IsAdvance = true;
            /// <summary>
            /// Shown in volt units (µ, m) in the settings window.
            /// </summary>
            public bool IsVoltVD = false;
            /// <summary>
            /// Group is fixed at creation from the table's current DefaultGroup.
            /// </summary>
            public SettingVariable(string DefaultGroup){ Group = DefaultGroup; }

        }

        public Settings Setting = new Settings();
        /// <summary>
        /// Starts with one empty slot; entries 0 to MemoryAllocationNumber - 1 are filled.
        /// </summary>
        public SettingVariable[] VariablePoint = new SettingVariable[1];

        /// <summary>
        /// SetValue sets this to 1.
        /// </summary>
        public int ChangeSetting = 0;
        public double xx = 0.0;
        public string Name = "";
        public string ObjectType = "";
        public string[] LineStr = new string[10000];
        /// <summary>
        /// Index of the setting last chosen in the left list; SelectValue applies its choice to
        /// this entry.
        /// </summary>
        int SelectedParam = 0;

        string DefaultGroup = "";
        public int MemoryAllocationNumber = 0;


        /// <summary>
        /// Affects only variables added afterwards; existing ones keep their group.
        /// </summary>
        public void SetGroup(string Group)
        {
            DefaultGroup = Group;
        }
        /// <summary>
        /// Parses "key=value" parts joined by ';'. The keys Name, MultiSelect, Text, Number and
        /// Default match in any case, and unknown keys are ignored. MultiSelect needs no '=', but a
        /// Name, Text, Number or Default part without one throws IndexOutOfRangeException.
        /// </summary>
        public void AddVariable(string VariableProperties)
        {
            // The default name uses the slot index, for example "Var3" for the fourth variable.
            string varName = "Var" + MemoryAllocationNumber.ToString();
            string unit = "";
            bool isaNumber = false;
            bool Multiselect = false;
            string valueStr = "";
            string defaultValue = "";
            string[] splitVariable = VariableProperties.Split(';');
            for (int i = 0; i < splitVariable.Length; i++)
            {
                string[] t_d = splitVariable[i].Split('=');
                if (t_d[0].ToUpper() == "Name".ToUpper()) varName = t_d[1];
                if (t_d[0].ToUpper() == "MultiSelect".ToUpper()) Multiselect = true;
                if (t_d[0].ToUpper() == "Text".ToUpper()) { valueStr = t_d[1]; isaNumber = false; }
                // Number splits at the first character that is not a digit, sign or dot, so
                // "2.5mV" gives "2.5" and unit "mV"; every later character, digits included, goes
                // to the unit, so "5m2" gives unit "m2".
                if (t_d[0].ToUpper() == "Number".ToUpper())
                {
                    var chars = t_d[1].ToCharArray();
                    int nc = -1;
                    for (int i2 = 0; i2 < chars.Length; i2++)
                    {
                        if (nc == -1)
                        {
                            if (chars[i2] != '-' && chars[i2] != '+' && chars[i2] != '.' && chars[i2] != '0' && chars[i2] != '1' && chars[i2] != '2' && chars[i2] != '3' && chars[i2] != '4' && chars[i2] != '5' && chars[i2] != '6' && chars[i2] != '7' && chars[i2] != '8' && chars[i2] != '9')
                            {
                                nc = i2;
                            }
                            else
                            {
                                valueStr = valueStr + chars[i2];
                            }
                        }
                        if (nc != -1) unit += chars[i2];
                     }
                    isaNumber = true;
                }
                if (t_d[0].ToUpper() == "Default".ToUpper()) defaultValue = t_d[1];

            }
            VariablePoint[MemoryAllocationNumber] = new SettingVariable( DefaultGroup);
            VariablePoint[MemoryAllocationNumber].MultiSelect = Multiselect;
            VariablePoint[MemoryAllocationNumber].Changed = false;
            VariablePoint[MemoryAllocationNumber].Name = varName;
            if(isaNumber)
            {
                double lValue = 0;
                // Plain TryParse does not apply the unit prefix, so "2.5mV" stores 2.5, not
                // 0.0025; an unparsable value stores 0.
                bool output = double.TryParse(valueStr, out lValue);
                VariablePoint[MemoryAllocationNumber].Value = lValue;
            }
            VariablePoint[MemoryAllocationNumber].ValueString = valueStr;
            VariablePoint[MemoryAllocationNumber].Unit = unit;
            VariablePoint[MemoryAllocationNumber].DefaultValues = defaultValue;
            // With no Default part, splitting "" yields one empty choice, so Length is 1.
            VariablePoint[MemoryAllocationNumber].SplitedDefaultValues = defaultValue.Split(',');
            VariablePoint[MemoryAllocationNumber].Length = VariablePoint[MemoryAllocationNumber].SplitedDefaultValues.Length;
            VariablePoint[MemoryAllocationNumber].IsaNumber = isaNumber;
            // Resizing after storing keeps a free slot at the new MemoryAllocationNumber for the
            // next add.
            MemoryAllocationNumber++;

            Array.Resize<SettingVariable>(ref VariablePoint, VariablePoint.Length + 1);

        }
        /// <summary>
        /// IntitialValue is stored verbatim as ValueString; Value is set only when the text parses
        /// as a plain number, so "50m" leaves 0. DefaultValues must not be null, since it is split.
        /// </summary>
        public void AddVariable(string VarName, string Unit, string IntitialValue, string DefaultValues, bool IsaNumber, bool SlectionMode)
        {

            VariablePoint[MemoryAllocationNumber] = new SettingVariable(DefaultGroup);
            VariablePoint[MemoryAllocationNumber].MultiSelect = SlectionMode;
            VariablePoint[MemoryAllocationNumber].Changed = false;
            VariablePoint[MemoryAllocationNumber].Name = VarName;
            if (IsaNumber)
            {
                double lValue = 0;
                bool output = double.TryParse(IntitialValue, out lValue);
                VariablePoint[MemoryAllocationNumber].Value = lValue;
            }
            VariablePoint[MemoryAllocationNumber].ValueString = IntitialValue;
            VariablePoint[MemoryAllocationNumber].Unit = Unit;
            VariablePoint[MemoryAllocationNumber].DefaultValues = DefaultValues;
            VariablePoint[MemoryAllocationNumber].SplitedDefaultValues = DefaultValues.Split(',');
            VariablePoint[MemoryAllocationNumber].Length = VariablePoint[MemoryAllocationNumber].SplitedDefaultValues.Length;
            VariablePoint[MemoryAllocationNumber].IsaNumber = IsaNumber;

            MemoryAllocationNumber++;

            Array.Resize<SettingVariable>(ref VariablePoint, VariablePoint.Length + 1);

        }
        public void AddVariable(string VarName, string Unit, string IntitialValue, string DefaultValues, bool IsaNumber)
        {
            AddVariable(VarName, Unit, IntitialValue, DefaultValues, IsaNumber, false);
        }
        /// <summary>
        /// The ref argument is only read: its current string is copied into VarObjectString, and
        /// later changes to the caller's variable are not seen.
        /// </summary>
        public void AddVariable(ref string VarObject, string VarName, string Unit, string IntitialValue, string DefaultValues, bool IsaNumber, bool SlectionMode)
        {
            AddVariable(VarName, Unit, IntitialValue, DefaultValues, IsaNumber, SlectionMode);
            
            VariablePoint[MemoryAllocationNumber - 1].VarObjectString = VarObject;
           
        }


        /// <summary>
        /// Collects every sign, dot and digit character in order, drops all others, then scales by
        /// the last character: "50m" gives 0.05, "1.5k" gives 1500 and "3M" gives 3000000. A last
        /// character that is not a known prefix leaves the number unscaled, and a string with no
        /// numeric characters or a failed parse returns "".
        /// </summary>
        public string UnitToNumber(string NumberStr)
        {
            string output = "";
            char[] numchar = NumberStr.ToCharArray();
            string value_u = "";
            for (int i = 0; i < numchar.Length; i++)
            {
                if (numchar[i] != '-' && numchar[i] != '+' && numchar[i] != '.' && numchar[i] != '0' && numchar[i] != '1' && numchar[i] != '2' && numchar[i] != '3' && numchar[i] != '4' && numchar[i] != '5' && numchar[i] != '6' && numchar[i] != '7' && numchar[i] != '8' && numchar[i] != '9')
                {

                }
                else
                {
                    value_u = value_u + numchar[i];
                }
            }
            if (value_u != "")
            {
                char u = numchar[numchar.Length - 1];
                var xx = 0.0;
                var success = double.TryParse(value_u, out xx);
                if (success)
                {
                    if (u == 'M') xx = xx * 1.0E+6;
                    if ((u == 'k') || (u == 'K')) xx = xx * 1.0E+3;
                    if (u == 'm') xx = xx * 1.0E-3;
                    // 0xb5 is the 'µ' character that NumberToUnit writes, so that output can be
                    // read back here.
                    if ((u == 'u') || (u == 'U') || (u == 0xb5)) xx = xx * 1e-6;
                    if (u == 'n') xx = xx * 1.0E-9;
                    if (u == 'p') xx = xx * 1.0E-12;
                    // Convert.ToString uses the current culture, so the decimal separator may not
                    // be '.'.
                    output = output + Convert.ToString(xx);
                }
            }
            return output;
        }
        /// <summary>
        /// Picks the prefix by magnitude and keeps the sign: 0.5 gives "500m", 2500 gives "2.5k"
        /// and -0.002 gives "-2m". Values from 1 up to below 1000 get no prefix, and anything below
        /// 1e-9 uses 'p'.
        /// </summary>
        public string NumberToUnit( double value)
        {
            string output = "";
            double sign = 1.0;
            if (value < 0) sign = -1.0;
            double value0 = Math.Abs(value);
            if (value0 == 0)
                output = "0";
            else if ((value0 < 1.0E-9)) { value0 *= (1.0E+12); output = Convert.ToString(value0) + "p"; }
            else if (value0 < 1.0E-6) { value0 *= (1.0E+9); output = Convert.ToString(value0) + "n"; }
            else if (value0 < 1.0E-3) { value0 *= (1.0E+6); output = Convert.ToString(value0) + "µ"; }
            else if (value0 < 1.0E+0) { value0 *= (1.0E3); output = Convert.ToString(value0) + "m"; }
            else if (value0 >= 1.0E+6) { value0 /= (1.0E+6); output = Convert.ToString(value0) + "M"; }
            else if (value0 >= 1.0E+3) { value0 /= (1.0E3); output = Convert.ToString(value0) + "k"; }
            else output = Convert.ToString(value0);
            if (sign == -1.0) output = "-" + output;
            return output;
        }

        /// <summary>
        /// Exact, case-sensitive match; returns the first matching index, or -1 when none matches.
        /// </summary>
        public int MemoryPosition(string Var)
        {  
            int g = 0;int notfind = 0;
            int find_mem = -1;
            for (g = 0; (notfind == 0) && (g < MemoryAllocationNumber); g++)
            {
                if (Var == VariablePoint[g].Name)
                {
                    notfind = 1;
                    find_mem = g;
                }
            }
            return find_mem;
        }

        /// <summary>
        /// Returns the first match ignoring case, or "" when none matches.
        /// </summary>
        public string GetValueString(string VarName)
        {
            string output = "";
            for (int i = 0; i < MemoryAllocationNumber; i++)
            {
                if (VariablePoint[i].Name.ToUpper() == VarName.ToUpper())
                {
                    output = VariablePoint[i].ValueString;
                    break;
                }
            }

            return output;
        }
        /// <summary>
        /// Updates every entry with that name, not only the first, and leaves the current value as
        /// it is.
        /// </summary>
        public void ChangeDefaultValues(string VarName, string DefaultValues)
        {
            for (int i = 0; i < MemoryAllocationNumber; i++)
            {
                if (VariablePoint[i].Name.ToUpper() == VarName.ToUpper())
                {
                    VariablePoint[i].DefaultValues = DefaultValues;
                    VariablePoint[i].SplitedDefaultValues = DefaultValues.Split(',');
                    VariablePoint[i].Length = VariablePoint[i].SplitedDefaultValues.Length;
                }
            }
        }
        public void ChangeDefaultValues(string VarName, string DefaultValues, bool MultiSelect)
        {
            for (int i = 0; i < MemoryAllocationNumber; i++)
            {
                if (VariablePoint[i].Name.ToUpper() == VarName.ToUpper())
                {
                    VariablePoint[i].DefaultValues = DefaultValues;
                    VariablePoint[i].MultiSelect = MultiSelect;
                    VariablePoint[i].SplitedDefaultValues = DefaultValues.Split(',');
                    VariablePoint[i].Length = VariablePoint[i].SplitedDefaultValues.Length;
                }
            }
        }
        /// <summary>
        /// Also replaces ValueString, but Value is not parsed again.
        /// </summary>
        public void ChangeDefaultValues(string VarName, string DefaultValues, string ValueStr, bool MultiSelect)
        {
            for (int i = 0; i < MemoryAllocationNumber; i++)
            {
                if (VariablePoint[i].Name.ToUpper() == VarName.ToUpper())
                {
                    VariablePoint[i].DefaultValues = DefaultValues;
                    VariablePoint[i].MultiSelect = MultiSelect;
                    VariablePoint[i].ValueString = ValueStr;
                    VariablePoint[i].SplitedDefaultValues = DefaultValues.Split(',');
                    VariablePoint[i].Length = VariablePoint[i].SplitedDefaultValues.Length;
                }
            }
        }

        /// <summary>
        /// Only the text changes; Value, Changed and the panel are left untouched, unlike in
        /// SetValue.
        /// </summary>
        public void ChangeValue(string VarName, string ValueStr)
        {
            for (int i = 0; i < MemoryAllocationNumber; i++)
            {
                if (VariablePoint[i].Name.ToUpper() == VarName.ToUpper())
                {
                    VariablePoint[i].ValueString = ValueStr;
                }
            }
        }

        /// <summary>
        /// Only Value changes, and ValueString is not updated.
        /// </summary>
        public void ChangeValue(string VarName, double Value)
        {
            for (int i = 0; i < MemoryAllocationNumber; i++)
            {
                if (VariablePoint[i].Name.ToUpper() == VarName.ToUpper())
                {
                    VariablePoint[i].Value = Value;
                }
            }
        }

        /// <summary>
        /// New choices for VarName (and its unit and selection mode); Redraw shows them at once in
        /// an open settings window.
        /// </summary>
        public void ChangeDefaultValues(string VarName, string Unit, string DefaultValues, bool MultiSelect, bool Redraw)
        {
            for (int i = 0; i < MemoryAllocationNumber; i++)
                if (VariablePoint[i].Name.ToUpper() == VarName.ToUpper())
                    VariablePoint[i].Unit = Unit;
            ChangeDefaultValues(VarName, DefaultValues, MultiSelect);
            if (Redraw)
            {
                // Only the left list is rebuilt and redrawn, and DrawList does nothing while no
                // window exists.
                ParameterList1Init();
                ParameterList1[0].DrawList();
            }
        }

        /// <summary>
        /// A list of the settings window: Items[0] is its title, the entries follow. Box is the
        /// window's list box while a window exists.
        /// </summary>
        public class ParameterList
        {
            public string[] Items = { "" };
            public System.Windows.Forms.ListBox Box;
            public int Length
            {
                get { return Items.Length; }
                // Resizing keeps existing items: growing adds null entries and shrinking drops
                // entries from the end.
                set { Array.Resize(ref Items, value); }
            }
            public void Add(string Item)
            {
                // Length++ resizes the array through the setter, so each Add copies the list.
                Length++;
                Items[Length - 1] = Item;
            }
            public void DrawList()
            {
                // Skips drawing before a window has created the list box or after the box is
                // disposed.
                if (Box == null || Box.IsDisposed)
                {
                    return;
                }
                Box.Items.Clear();
                Box.Items.AddRange(Items);
            }
        }
        /// <summary>
        /// [0] lists the settings ("name = value"), [1] the choices of the selected one.
        /// </summary>
        public ParameterList[] ParameterList1 = { new ParameterList(), new ParameterList() };
        public calbeRel.SBPanel Panel;

        public void ParameterList1Init()
        {
            // Truncates the list to the title row, then adds one row per setting.
            ParameterList1[0].Length = 1;
            ParameterList1[0].Items[0] = Name;
            for (int i = 0; i < MemoryAllocationNumber; i++)
            {
                SettingVariable v = VariablePoint[i];
                string value = v.ShowValue != "" ? v.ShowValue : v.ValueString;
                // Numeric settings always show Value plus Unit and ignore ShowValue; for example,
                // Value 0.5 with unit "V" shows "500mV" when IsVoltVD, else "0.5V".
                if (v.IsaNumber) value = (v.IsVoltVD ? NumberToUnit(v.Value) : Convert.ToString(v.Value)) + v.Unit;
                ParameterList1[0].Add(v.Name + " = " + value);
            }
        }

        /// <summary>
        /// The settings window. Choosing a setting on the left lists its choices on the right;
        /// choosing one ("Custom" asks for a value, a multi-select setting toggles the entry)
        /// stores it, marks it changed, lets the panel apply it and saves the template.
        /// </summary>
        public class SettingForm : System.Windows.Forms.Form
        {
            public int Opened = 0;
            public SettingForm(SettingTable Table)
            {
                StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                Size = new System.Drawing.Size(420, 360);
                // The Fill box (k = 1) is added before the Left box, so the left box keeps its
                // 220-pixel strip and the other fills the rest; each new form replaces both Box
                // references in the table.
                for (int k = 1; k >= 0; k--)
                {
                    var Box = new System.Windows.Forms.ListBox { Dock = k == 0 ? System.Windows.Forms.DockStyle.Left : System.Windows.Forms.DockStyle.Fill, Width = 220 };
                    Table.ParameterList1[k].Box = Box;
                    Controls.Add(Box);
                }
                // Row 0 is the title, so the index is shifted by one; clicking the title or an
                // empty area gives a negative index, which SelectParameter rejects.
                Table.ParameterList1[0].Box.Click += (s, e) => Table.SelectParameter(Table.ParameterList1[0].Box.SelectedIndex - 1);
                Table.ParameterList1[1].Box.Click += (s, e) => Table.SelectValue(Table.ParameterList1[1].Box.SelectedIndex);
                // Opened is 1 only between the form being shown and closed.
                Shown += (s, e) => Opened = 1;
                FormClosed += (s, e) => Opened = 0;
            }
        }
        SettingForm settingForm;
        public SettingForm SettingForm1
        {
            get
            {
                // A closed form is disposed, so the next use creates a new one.
                if (settingForm == null || settingForm.IsDisposed) settingForm = new SettingForm(this);
                return settingForm;
            }
        }

        public void ShowVariableWindow(int X, int Y, calbeRel.SBPanel Panel)
        {
            // SetValue sends its SettingTableProcess calls to this panel.
            this.Panel = Panel;
            // Accessing SettingForm1 first creates the form, which assigns the list boxes before
            // the DrawList calls below.
            SettingForm1.Text = Name;
            SettingForm1.Location = new System.Drawing.Point(X, Y);
            ParameterList1Init();
            ParameterList1[0].DrawList();
            // The right list keeps whatever choices were loaded last.
            ParameterList1[1].DrawList();
            SettingForm1.Show();
            SettingForm1.BringToFront();
        }

        public void SelectParameter(int Index)
        {
            // Out-of-range indexes, including -1 from the title row, are ignored.
            if (Index < 0 || Index >= MemoryAllocationNumber) return;
            SelectedParam = Index;
            ParameterList1[1].Length = 1;
            ParameterList1[1].Items[0] = VariablePoint[Index].Name;
            foreach (string Value in VariablePoint[Index].SplitedDefaultValues)
                ParameterList1[1].Add(Value);
            ParameterList1[1].DrawList();
        }

        public void SelectValue(int Index)
        {
            // Row 0 of the right list is the setting name, so only rows 1 and up are choices.
            if (Index < 1 || Index >= ParameterList1[1].Length) return;
            SettingVariable v = VariablePoint[SelectedParam];
            string Value = ParameterList1[1].Items[Index];
            // The input box is prefilled with the current text; cancelling returns "", and the
            // check below then leaves everything unchanged.
            if (Value == "Custom")
                Value = Microsoft.VisualBasic.Interaction.InputBox(v.Name + " (" + v.Unit + ")", Name, v.ValueString);
            else if (v.MultiSelect)
            {
                // Toggles the choice in the current comma list: "1,5" with "5" gives "1", and with
                // "2" gives "1,5,2". Removing the only entry gives "", which the check below
                // ignores.
                var Values = new System.Collections.Generic.List<string>(v.ValueString.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                if (!Values.Remove(Value)) Values.Add(Value);
                Value = string.Join(",", Values);
            }
            if (Value == "") return;
            SetValue(SelectedParam, Value);
            ParameterList1Init();
            ParameterList1[0].DrawList();
            calbeRel.Program.valdeLioForm1.BioFeedBack1.AutomaticSave();
        }

        /// <summary>
        /// Stores Value (numbers may carry a unit prefix, "50m" is 0.05), marks it changed and
        /// lets the panel apply it.
        /// </summary>
        public void SetValue(int Index, string Value)
        {
            // Index must be below MemoryAllocationNumber.
            SettingVariable v = VariablePoint[Index];
            v.ValueString = Value;
            // Clearing ShowValue makes the window show the new ValueString.
            v.ShowValue = "";
            // UnitToNumber converts first, so "50m" stores 0.05; an empty or unparsable result
            // sets Value to 0, since TryParse writes 0 on failure.
            if (v.IsaNumber) double.TryParse(UnitToNumber(Value), out v.Value);
            v.Changed = true;
            ChangeSetting = 1;
            // Value and Changed are set before the panel is notified, so SettingTableProcess sees
            // the new value.
            if (Panel != null) Panel.SettingTableProcess();
        }

    }
}
