/*
 * Represents one numbered state of a biofeedback protocol as an editable panel, with a STATE
 * object holding the decoded settings. The constructor decodes the panel's JSON into State1 and
 * checks its number against the global BioFeedback.TotalStateNumber counter, which it has just
 * incremented; it may offer to renumber. It then lists the state's settings in SettingTable1 and
 * redraws the main form. SettingTableProcess copies edited settings back into the panel and
 * State1. Remove undoes the constructor's counter increments. StimFileValidation loads an "SBC "
 * protocol file into the Stimulator array and reports failure as status 1.
 */
using Accord.Video.FFMPEG;
using AForge.Video.DirectShow;
using AxWMPLib;
using Microsoft.Toolkit.Forms.UI.Controls;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using eBridge;

namespace calbeRel
{
    public class Panel_State : SBPanel
    {
        /// <summary>
        /// Count of initialised state panels: each call to either Init overload adds one, and
        /// Remove subtracts one when the panel has a PicBox.
        /// </summary>
        public static int TotalStates = 0;
        public Panel_State(Form form, Form form2, JObject JData)
        {
            this.form1 = form;
            this.PanelData = JData;
            this.ObjectType = this.PanelData.GetValue("Type").ToString();
            this.State1 = new STATE();
            // The preset 1000 remains unless decoding the panel data sets another number; the
            // comparison below then flags it as out of sequence.
            State1.StateNumber = 1000;
            // AddVariable indexes StateFolders and StateFiles[0], so the folder lists must be
            // filled before it runs.
            if (SBPanel.StateFolders == null) Panel_Scene.FindStateFolders();
            Init(this.PanelData);
            ThreadStatus = false;
            // The counter is incremented before the comparison, so the third state loaded expects
            // number 3; data giving 5 at that point raises the prompt to change 5 to 3.
            BioFeedback.TotalStateNumber++;
            if (State1.StateNumber != BioFeedback.TotalStateNumber)
            {
                DialogResult result;
                result = MessageBox.Show("You should change " + State1.Name + "'s number from " + State1.StateNumber.ToString() + " to " + BioFeedback.TotalStateNumber.ToString() + "!" + "\n" + " Do you want we change it automatically?",
                "User Error!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Only a Yes answer renumbers; No keeps the mismatched number.
                    State1.StateNumber = BioFeedback.TotalStateNumber;
                }
            }
            // Runs after Init so the settings table shows the decoded values rather than the
            // defaults.
            AddVariable();
            Clear();
            Refresh();
            BioFeedback.LastLoadedStates = this.PanelNumber;
            // Any exception while redrawing the main form is swallowed, so construction still
            // completes.
            try
            {
                Program.valdeLioForm1.BioFeedBack1.DrawLines(Program.valdeLioForm1.Graph);
                Program.valdeLioForm1.PicBox.Image = Program.valdeLioForm1.BMP;
                Program.valdeLioForm1.PicBox.Refresh();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Each command string is decoded in order, then an empty TimeOut gets the default before
        /// the panel-level Init0.
        /// </summary>
        public override void Init(string[] Command)
        {
            for (int i = 0; i < Command.Length; i++)
            {
                State1.DecodeCommand(Command[i]);
            }
            // An empty TimeOut falls back to "2000-1", the same default the JSON overload uses.
            if (State1.TimeOut == "")
            {
                State1.TimeOut = "2000-1";
            }
            TotalStates++;

            this.Init0(Command);
        }

        public override void Init(JObject JData)
        {
            // Each JSON property is rebuilt as a "key=value" string so that it goes through the
            // same DecodeCommand parsing as the string-array overload.
            foreach (var property in JData)
                State1.DecodeCommand(property.Key + "=" + property.Value);
            if (State1.TimeOut == "")
            {
                State1.TimeOut = "2000-1";
            }
            TotalStates++;
            base.Init(JData);
        }

        public override void Clear()
        {
            // While BioFeedback.RunningPlay is true, Clear does nothing, so setting edits made
            // during playback neither reset nor redraw the state.
            if (!BioFeedback.RunningPlay)
            {
                this.Clear0();
                State1.Name = this.Name;
                State1.INIT(Graph, this.BMP, this.PicBox,
                           this.Xposition, this.Yposition, this.Width, this.Height, "Normal");
            }
        }

        /// <summary>
        /// Builds comma-separated option lists for the settings table; folders A and B give "A,B,",
        /// and the file list always begins with Random and Serial, which SettingTableProcess maps
        /// to file types.
        /// </summary>
        public override void AddVariable()
        {
            string folderStr = "";
            string fileStr;
            //add folder name list
            for (int i = 0; i < SBPanel.StateFolders.Length; i++)
                folderStr = folderStr + SBPanel.StateFolders[i] + ",";
            //add file name list
            fileStr = "Random,Serial,";
            // Only the file names of StateFiles[0] are offered, whatever folder is selected.
            for (int i = 0; i < SBPanel.StateFiles[0].Length; i++)
                fileStr = fileStr + SBPanel.StateFiles[0][i] + ",";

            this.SettingTable1.AddVariable("StateNumber", "", State1.StateNumber.ToString(),
                State1.StateNumber.ToString() + ",Custom", true, false);
            this.SettingTable1.AddVariable("FixWinPositionX", "", State1.FixWinPositionX.ToString(), State1.FixWinPositionX.ToString() + "0,Custom", true, false);
            this.SettingTable1.AddVariable("FixWinPositionY", "", State1.FixWinPositionY.ToString(), State1.FixWinPositionY.ToString() + "0,Custom", true, false);
            this.SettingTable1.AddVariable("FixWinSize", "", State1.FixWinSize.ToString(), State1.FixWinSize.ToString() + ",Custom", true, false);
            this.SettingTable1.AddVariable("TimeOut", "", State1.TimeOut, State1.TimeOut + ",Custom", false, false);
            this.SettingTable1.AddVariable("GazeTime", "", State1.GazeTime, State1.GazeTime + ",Custom", false, false);
            this.SettingTable1.AddVariable("Answer1", "", State1.Answer1, State1.Answer1 + ",Custom", false, false);
            this.SettingTable1.AddVariable("Answer2", "", State1.Answer2, State1.Answer2 + ",Custom", false, false);
            this.SettingTable1.AddVariable("Folder", "", FolderName, folderStr, false, false);
            this.SettingTable1.AddVariable("File", "", FileName, fileStr, false, false);

            // An empty output is replaced with "Null" so the current value is one of the listed
            // options "Open,Null".
            if (StateOutput == "")
            { StateOutput = "Null"; }
            this.SettingTable1.AddVariable("Output", "", StateOutput, "Open,Null", false, false);

            AddVariable0();
        }

        /// <summary>
        /// Acts only when ChangeSetting is 1, visiting every changed variable by upper-cased name;
        /// Name, File, Folder and Output update panel fields first, and each changed variable is
        /// then passed to State1 and followed by Clear.
        /// </summary>
        public override void SettingTableProcess()
        {
            int nt;
            string VName = "";
            if (this.SettingTable1.ChangeSetting == 1)
            {
                for (nt = 0; nt < this.SettingTable1.MemoryAllocationNumber; nt++)
                {

                    if (this.SettingTable1.VariablePoint[nt].Changed == true)
                    {
                        VName = this.SettingTable1.VariablePoint[nt].Name.ToUpper();
                        if (VName == "NAME")
                        {
                            // A new name is copied into State1 and State1 is re-initialised before
                            // Refresh, so the drawn label matches the panel name.
                            this.Name = this.SettingTable1.VariablePoint[nt].ValueString;
                            State1.Name = this.Name;
                            State1.INIT(Graph, this.BMP, this.PicBox,
                               this.Xposition, this.Yposition, this.Width, this.Height, "Normal");
                            Refresh();
                        }
                        else if (VName.ToUpper() == "File".ToUpper())
                        {
                            FileName = this.SettingTable1.VariablePoint[nt].ValueString;
                            // Matching is case-insensitive: "random" selects Random, "SERIAL"
                            // selects Serial, and any real file name selects Custom.
                            if (FileName.ToUpper() == "Random".ToUpper())
                            {
                                State1.stateFileType = AT00TypeDef_StateFileType.Random;
                            }
                            else if (FileName.ToUpper() == "Serial".ToUpper())
                            {
                                State1.stateFileType = AT00TypeDef_StateFileType.Serial;
                            }
                            else
                            { State1.stateFileType = AT00TypeDef_StateFileType.Custom; }
                        }
                        else if (VName.ToUpper() == "Folder".ToUpper())
                        {
                            FolderName = this.SettingTable1.VariablePoint[nt].ValueString;
                        }
                        else if (VName.ToUpper() == "Output".ToUpper())
                        {
                            StateOutput = this.SettingTable1.VariablePoint[nt].ValueString;
                        }
                        // Runs for every changed variable, including the four handled above, so
                        // State1 also sees those changes.
                        State1.SettingTableProcess(VName, this.SettingTable1, nt);
                        Clear();
                    }
                }
            }



            // SettingTableProcess0 and the main-form redraw run even when ChangeSetting is not 1;
            // redraw errors are ignored.
            SettingTableProcess0();
            try
            {
                Program.valdeLioForm1.Clear();
                Program.valdeLioForm1.BioFeedBack1.DrawLines(Program.valdeLioForm1.Graph);
                Program.valdeLioForm1.PicBox.Image = Program.valdeLioForm1.BMP;
                Program.valdeLioForm1.PicBox.Refresh();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// The counters are decremented only when a PicBox exists, matching the increments made
        /// when the panel was built and initialised.
        /// </summary>
        public override void Remove()
        {
            if (PicBox != null)
            {
                form1.Controls.Remove(PicBox);
                BioFeedback.TotalStateNumber--;
                TotalStates--;
            }
        }

        /// <summary>
        /// Returns 0 when the file exists, starts with "SBC ", version 5 and stimulator type 1 or
        /// 2, and reads without error; otherwise it shows a warning and returns 1.
        /// </summary>
        public override int StimFileValidation(string FileName)
        {
            int i, ak;
            int status = 0;
            System.IO.FileStream fs;
            System.IO.BinaryReader r;
            int StimulatorFileType = -1;
            //now make sure the protocol files all exist.
            i = 0;

            if (System.IO.File.Exists(FileName))
            {
                try
                {
                    fs = new System.IO.FileStream(FileName,
                    System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    r = new System.IO.BinaryReader(fs);
                    string tempStr = "";
                    // Four characters, decoded by BinaryReader's default UTF-8 encoding, are
                    // compared with the "SBC " signature; two 32-bit integers for version and type
                    // follow.
                    tempStr += r.ReadChar().ToString();
                    tempStr += r.ReadChar().ToString();
                    tempStr += r.ReadChar().ToString();
                    tempStr += r.ReadChar().ToString();
                    // A file without the signature leaves StimulatorFileType at -1, which produces
                    // the "invalid" warning below.
                    if (tempStr != "SBC ")
                    {
                        //not sbc1 file
                        fs.Close();
                    }
                    if (tempStr == "SBC ")
                    {
                        int version = r.ReadInt32();
                        int stimulatorType = r.ReadInt32();
                        if (version == 5 && stimulatorType == 1)
                        {
                            //sbc1 file;
                            StimulatorFileType = 1;
                        }
                        if (version == 5 && stimulatorType == 2)
                        {
                            //sbc2 file;
                            StimulatorFileType = 2;
                        }
                    }

                    // An "SBC " header with any version other than 5, or a type other than 1 or 2,
                    // is also rejected here.
                    if (StimulatorFileType == -1)
                    {
                        MessageBox.Show("Protocol file invalid!", "warning");
                        status = 1;
                    }

                    if (StimulatorFileType == 1)//sbc1
                    {
                        //now read the file.
                        long fileSize = fs.Length / 4 - 3;
                        // The word count excludes the 12-byte header of signature, version and
                        // type: a 412-byte file gives 412 / 4 - 3 = 100 values, and larger files
                        // are capped at 1000.
                        if (fileSize > 1000) fileSize = 1000;
                        // The array is resized to exactly the word count, so each entry is then
                        // filled from the file.
                        Array.Resize(ref this.Stimulator, (int)fileSize);


                        for (ak = 0; ak < fileSize; ak++)
                            Stimulator[ak] = 0;

                        for (ak = 0; ak < fileSize; ak++)
                            Stimulator[ak] = r.ReadUInt32();
                        fs.Close();
                    }
                    if (StimulatorFileType == 2)//sbc2
                    {
                        //now read the file.
                        long fileSize = fs.Length / 4 - 3;
                        if (fileSize > 1000) fileSize = 1000;

                        for (ak = 0; ak < fileSize; ak++)
                            Stimulator[ak] = 0;

                        for (ak = 0; ak < fileSize; ak++)
                            Stimulator[ak] = r.ReadUInt32();
                        fs.Close();
                    }
                }
                catch
                {
                    // Any exception during opening or reading, such as a file shorter than its
                    // header, ends here; i is still 0, so the message always names Protocol1.
                    MessageBox.Show(
                        "Protocol" + System.Convert.ToString(i + 1) + " file invalid!", "warning");
                    status = 1;
                }
            }//end if file exists
            else    // no such file
            {
                // A missing path is reported without opening anything, and status 1 is returned.
                MessageBox.Show(
                    "Protocol" + System.Convert.ToString(i + 1) + " file not exist!", "warning");
                status = 1;
            }//end else //no such file;

            return status;

        }
    }
}
