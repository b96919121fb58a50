/*
 * Shows one still image from the protocol's Image folder, stretched to fill the panel, and lets
 * the user pick another file from that folder. The constructor loads FileName, builds the File
 * setting from the folder listing and draws. A File change in SettingTableProcess calls
 * BackgroundColoring, which reloads and redraws the image, then Clear and Refresh.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using eBridge;
using File = System.IO.File;
using AxWMPLib;
using Newtonsoft.Json.Linq;
using AxShockwaveFlashObjects;
using Microsoft.Win32;
using NAudio;
using NAudio.Wave;

namespace calbeRel
{
    public class Panel_Image : SBPanel
    {
        /// <summary>
        /// ImageStimulus Panel object Constructor
        /// </summary>
        public Panel_Image(Form form, Form form2, JObject JData)
        {
            form1 = form;
            PanelData = JData;
            ObjectType = PanelData.GetValue("Type").ToString();

            Init(PanelData);
            ThreadStatus = false;          

            if (File.Exists(BioFeedback.ProtocolPath + "\\Image\\" + FileName))
            {
                // The bytes are read into a MemoryStream so the image is decoded from memory
                // rather than from the path; if the file is missing, no image is drawn.
                Anim[1] = 	Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(BioFeedback.ProtocolPath + "\\Image\\" + FileName)));
                Graph.DrawImage(Anim[1], 0, 0, Width, Height);
            }

            Refresh();
            // An unnamed panel is labelled with ObjectType followed by PanelNumber.
            if (Name != "")  SettingTable1.Name = Name; else SettingTable1.Name = ObjectType + Convert.ToString(PanelNumber); 
                  
            //Image files in image folder
            int j;
            string tmp = "";
            if (Directory.Exists(BioFeedback.ProtocolPath + "\\Image\\"))
            {
                string[] Files = Directory.GetFiles(BioFeedback.ProtocolPath + "\\Image\\");
                for (j = 0; j < Files.Length; j++)
                {
                    // Each path is cut to its last backslash-separated part, so "P\Image\a.png"
                    // and "P\Image\b.jpg" give "a.png,b.jpg".
                    string[] tmpNames = Files[j].Split('\\');
                    tmp += tmpNames[tmpNames.Length - 1];
                    if (j != Files.Length -1) tmp += ",";
                }
            }
            // The File setting shows the current name and offers the folder listing as its
            // choices.
            SettingTable1.AddVariable("Name=File;Text=" + FileName + ";Default=" + tmp + ";");
            AddVariable();  
            Clear();
            Refresh();
        }

        #region User_Functions
        public override void Clear()
        {
            // The stored image is redrawn only when no session is running.
            if (!BioFeedback.RunningPlay)
            {
                if (Anim[0] != null) Graph.DrawImage(Anim[1], 0, 0, Width, Height);
            }
        }
        public override void SettingTableProcess()
        {
            int i;
            string tmp = ""; 
            if (SettingTable1.ChangeSetting == 1)
            {
                for (i = 0; i < SettingTable1.MemoryAllocationNumber; i++)
                {
                    if (SettingTable1.VariablePoint[i].Changed)
                    {
                        tmp = SettingTable1.VariablePoint[i].Name.ToUpper();
                        if (tmp == "FILE")
                        {
                            FileName = SettingTable1.VariablePoint[i].ValueString;
                            BackgroundColoring();
                            Clear();
                            Refresh();
                        }                        
                    }
                }
            }
            SettingTableProcess0();
        }
       
        public override void BackgroundColoring()
        {
            // Shared background painting runs first, then the image is drawn over it.
            Backgroudncoloring0();
            if (File.Exists(BioFeedback.ProtocolPath + "\\Image\\" + FileName))
            {
                Anim[1] = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(BioFeedback.ProtocolPath + "\\Image\\" + FileName)));
                Graph.DrawImage(Anim[1], 0, 0, Width, Height);
            }
        }
        #endregion
    }     
}
