/*
 * Keeps a page-based layout of display panels in sync with a JSON template on disk, and handles
 * the keyboard and mouse editing of that layout. The constructor hooks mouse and key events on the
 * main form. In edit mode those handlers add, paste, move, delete and undo panels, and nearly
 * every change ends in AutomaticSave. AutomaticSave writes the play box and every panel not marked
 * deleted (ExistanceStatus 2) to ProtocolFileName, then writes a line-based settings file.
 * TemplateNameInitJson does the reverse: it reads the file and rebuilds the Panel array through
 * the MakeSubClasses factory, which picks the panel class from the "Type" key. Undo history is a
 * fixed array of snapshots that ReturnChange swaps in place, so one entry serves both undo and
 * redo; most other state lives in static fields shared across the program.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using eBridge;
using File = System.IO.File;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using calbeRel.valdeLio;
using calbeRel.valdeLio.Forms;
using System.Drawing.Imaging;
using eBridge.valdeLio;

namespace calbeRel
{
    /// <summary>
    /// Owns the Panel array and undo list for one pair of forms, while page, selection, mode and
    /// path state are static and shared by the whole program.
    /// </summary>
    public class BioFeedback
    {
        private Form form1;
        private Form form2;
        /// <summary>
        /// The statics below are read and written from other parts of the program as global flags,
        /// counters and paths.
        /// </summary>
        public static int ShortCutFlag = 0;
        public static string Battery = "";
        public int PanelNumber { get; private set; }
        public static int RefreshRequest = 0;
        public static int ClearRequest = 1;
        public static int LastLoadedStates = -1;
        public static int HaveProtocol = 0;
        public static double TH0 = 0;
        public static double TH1 = 0;
        public static int FocusedObject = -1;
        public static int OldFocusedObject = -1;
        public static int NextActiveState = 1;
        public static int NextActivePannel = 1;
        public static string AnalyzeHorizentalScale = "Fit";
        public static int TotalStateNumber = 0;
        public static int IDcount = 0;
        public static int[] UnitIDStorage = new int[1000];
        public static SBPanel InputScopePanelNumber;
        public static string SimulationFileName = "";
        public static string SimulationSetUser = "";
        public static string SaveActive = "Disable";
        public static string SaveSession = "Disable";
        public static string Location = "";
        /// <summary>
        /// Form coordinates of the last mouse-down in edit mode; Ctrl+V places the pasted copy
        /// here.
        /// </summary>
        public static int PasteX, PasteY;
        public static bool RunningPlay = false;
        public static int[] SaveChannels = new int[130];
        public static int[] SignalTypeCodes = new int[130];
        public static int[] ActiveQeegPoints;
        public static int[] ActiveChannels = new int[1];
        public static string SaveFileName = "";
        public static string RecordDateTime = "";
        public static string ebridgeDevices = "Search";
        public static string SavingPath;
        public static string ProtocolPath = @"C:\";
        public static string TemplateName = "";
        public static string Comboxstr = "";
        public static Thread PanelThreadSave;
        public static int PageNumber = 1;
        public static int OldPageNumber = -1;
        public static int NewPageNumber = -1;
        /// <summary>
        /// Page tables indexed by page number, 50 slots each; a PagesStatus of 1 means the page
        /// exists, and only those pages have their names saved.
        /// </summary>
        public static string[] Templatestr_PerPage = new string[50];
        public static string[] PagesName = new string[50];
        public static int[] PagesStatus = new int[50];
        public static SBPanel ToolPanel;
        public static SBPanel PlayBoxPanel;
        public static bool EditMode = false;
        public static bool AllowChange = false;
        public static bool Scroll = false;
        public static bool ChangeFlag = false;
        /// <summary>
        /// An index into Panel, not a panel number; -1 means nothing is selected.
        /// </summary>
        public static SBPanel SelectedPanel = null;
        public static int SelectedObjectNumber = -1;
        public static int CurrentPanelnumber = -1;
        public static SBPanel ActivePanel;
        public static string ProtocolFileName = "";
        public static string StimProtocolFileName = "";
        /// <summary>
        /// A 2 by 10 table of command strings; the first row has content only in its third and
        /// fourth slots.
        /// </summary>
        public static string[,] FlashGameCategory = new string[,] {

            // for In5
            { "", "",
        "In5=0:Inkey=1",
        "In5=1:Inkey=1",
        "",
        "", "", "", "", "" },

              // mouse click
        {
           "MM_PLAY=0",
                        "MM_PLAY=1",
                        "MM_ACTION1=0",
                        "MM_ACTION1=1",
                        "MM_ACTION2=0",
                        "MM_ACTION2=1",
                        "MM_ACTION3=0",
                        "MM_ACTION3=1",
                        "MM_ACTION4=0",
                        "MM_ACTION4=1",

        }
            };

        /// <summary>
        /// Slot i holds the panel whose number is i + 1; ReturnChange and AddNewObject depend on
        /// this mapping. Deleted panels stay in their slot with ExistanceStatus 2 and are hidden
        /// rather than removed.
        /// </summary>
        public SBPanel[] Panel = new SBPanel[1];
        /// <summary>
        /// Rebuilt from scratch by every AutomaticSave, and replaced by the parsed file in
        /// TemplateNameInitJson.
        /// </summary>
        public JObject JsonTemplate = new JObject();
        public static int TotalPanelNumbers = 0;
        public static int TotalPagenumber = 0;
        /// <summary>
        /// One history entry: a JSON snapshot of a panel plus the existence status to restore, tied
        /// to the page the change was made on.
        /// </summary>
        public class UnDo
        {
            public int PageNumber;
            public JObject PanelData;
            public int PanelNumber;
            /// <summary>
            /// The existence status the panel gets when this entry is applied; AddNewObject stores
            /// 2 here so that undoing an add hides the panel.
            /// </summary>
            public int LastStatus;
            /// <summary>
            /// UnDoCounter is the number of applied entries and the next free slot; UnDoCounterMax
            /// marks the end of the redoable entries, and each new action sets it equal to the
            /// counter, dropping any redo tail.
            /// </summary>
            public static int UnDoCounter = 0, UnDoCounterMax = 0;
        }
        /// <summary>
        /// History storage with a fixed 1000 entries, addressed only through UnDo.UnDoCounter.
        /// </summary>
        public UnDo[] UnDoList = new UnDo[1000];
        /// <summary>
        /// Clipboard for Ctrl+C and Ctrl+V; the JSON is deep-copied by a round trip through its
        /// string form, so later edits to the source panel do not change it.
        /// </summary>
        private JObject SelectedCopyPanelDataPanel = new JObject();
        private string SelectedCopyPanelContent ="";
        /// <summary>
        /// form1 is the editing surface whose size turns pixel positions into fractions; form2 is
        /// passed to every panel constructor alongside it.
        /// </summary>
        public BioFeedback(Form form, Form FullScreenForm)
        {
            form2 = FullScreenForm;
            form1 = form;
            form1.Activate();
            form1.Focus();
            form1.MouseDown += new MouseEventHandler(form1_MouseDown);
            form1.KeyDown += new KeyEventHandler(Form1_KeyDown);
        }
        /// <summary>
        /// Does nothing until a protocol is loaded (HaveProtocol == 1). PlayBoxPanel must already
        /// exist, because it is saved without a null check.
        /// </summary>
        public void AutomaticSave()
        {

            if (HaveProtocol == 1)
            {
                string json = "";
                // A new object on every save, so keys of panels deleted since the last save do not
                // linger.
                JsonTemplate = new JObject();
                int j = 0;
                PlayBoxPanel.SaveSetting(ref JsonTemplate, j);

                // Live panels are renumbered from 1 after the play box at 0, so deleted ones leave
                // no gaps. For example, slots 0 to 3 with slot 1 deleted are saved with j = 1, 2,
                // 3.
                for (int i = 0; i < TotalPanelNumbers; i++)
                {
                    if (Panel[i] != null)
                    {
                        if (Panel[i].ExistanceStatus != 2)
                        {
                            j++;

                            Panel[i].SaveSetting(ref JsonTemplate, j);


                        }
                    }
                }
                JObject pagesNames = new JObject();
                // The bound is inclusive, because TotalPagenumber holds the highest page index in
                // use, not a count. Page index k is stored under "P{k+1}Name", so index 0 becomes
                // "P1Name".
                for (int k = 0; k <= TotalPagenumber; k++)
                {
                    if (PagesStatus[k] != 0)
                        pagesNames.Add("P" + Convert.ToString(k + 1) + "Name", PagesName[k]);


                }

                JsonTemplate.Add("PagesNames", pagesNames);
                JsonTemplate.Add("Version", "96");
                json = Newtonsoft.Json.JsonConvert.SerializeObject(JsonTemplate);

                // CreateText overwrites the whole template file each time.
                using (StreamWriter sw = File.CreateText(ProtocolFileName))
                {
                    sw.Write(json);
                }

                SaveConfig();
            }
        }

        /// <summary>
        /// Writes one value per line, and the line order is the file's format. Enum-like resistance
        /// is written as an int, and the DAQ layer then saves its own configuration.
        /// </summary>
        public static void SaveConfig()
        {

            using (StreamWriter sw = File.CreateText(Basic.working_path + @"\valdeLioSetting.txt"))
            {
                sw.WriteLine(ProtocolPath);
                sw.WriteLine(SavingPath);
                sw.WriteLine(SaveFileName);
                sw.WriteLine(SimulationFileName);
                sw.WriteLine(ProtocolFileName);
                sw.WriteLine(StimProtocolFileName);
                sw.WriteLine(Basic.NumberofMachineActiveChannels);
                sw.WriteLine(SBPanel.ChannelsString);
                sw.WriteLine((int)Basic.NTCProperties.CalibrehResistance);
                sw.WriteLine(Basic.NTCProperties.CalibrehTemp);
            }
            eBridgeDAQ.SaveConfig();
        }

        /// <summary>
        /// Draws an arrow curve for each outgoing link of every live state panel. A link value of 0
        /// means an unused slot, and links back to the state itself are skipped.
        /// </summary>
        public void DrawLines(System.Drawing.Graphics FormGraphics)
        {
            // Counts the links drawn so far between each pair of state numbers, in both
            // directions, so state numbers must stay below 100. DrawStateCurve receives the
            // running count, so parallel arrows are told apart: for a link 1→2 followed by a link
            // 2→1, the first call gets 1 and the second gets 2.
            int[,] k = new int[100, 100];
            for (int i = 0; i < TotalPanelNumbers; i++)
            {
                if (Program.valdeLioForm1.BioFeedBack1.Panel[i] != null)

                    if (Program.valdeLioForm1.BioFeedBack1.Panel[i].ObjectType.ToUpper() == "STATE" && Program.valdeLioForm1.BioFeedBack1.Panel[i].ExistanceStatus != 2)
                    {

                        for (int j = 0; j < 8; j++)
                        {
                            int next = Program.valdeLioForm1.BioFeedBack1.Panel[i].State1.NextStateArrays[j];
                            if (next != 0 && next != Program.valdeLioForm1.BioFeedBack1.Panel[i].State1.StateNumber)
                            {
                                Color color = Program.valdeLioForm1.BioFeedBack1.Panel[i].State1.ArrowColors[j];
                                // Both orders are incremented so that links in opposite directions
                                // share one counter.
                                k[Program.valdeLioForm1.BioFeedBack1.Panel[i].State1.StateNumber, next]++;
                                k[next, Program.valdeLioForm1.BioFeedBack1.Panel[i].State1.StateNumber]++;
                                Program.valdeLioForm1.BioFeedBack1.Panel[i].State1.DrawStateCurve(next, FormGraphics, k[Program.valdeLioForm1.BioFeedBack1.Panel[i].State1.StateNumber, next], color);


                            }


                        }

                    }
            }
        }
        /// <summary>
        /// Hides every panel on the current page and records one undo entry per panel, storing i +
        /// 1 as the panel number because ReturnChange subtracts 1 to get the slot back.
        /// </summary>
        public void DeletePage()
        {
            for (int i = 0; i < TotalPanelNumbers; i++)
                if (Program.valdeLioForm1.BioFeedBack1.Panel[i].PageNumber == BioFeedback.PageNumber)
                {
                    UnDoList[UnDo.UnDoCounter] = new UnDo();
                    UnDoList[UnDo.UnDoCounter].LastStatus = Panel[i].ExistanceStatus;
                    UnDoList[UnDo.UnDoCounter].PanelData = JObject.Parse(Panel[i].PanelData.ToString());
                    UnDoList[UnDo.UnDoCounter].PanelNumber = i + 1;
                    UnDoList[UnDo.UnDoCounter].PageNumber = Program.valdeLioForm1.BioFeedBack1.Panel[i].PageNumber;
                    UnDo.UnDoCounterMax = ++UnDo.UnDoCounter;
                    Panel[i].ExistanceStatus = 2;
                    Panel[i].Visiblity(false);
                }
            // Clearing the page slot makes AutomaticSave leave out this page's name.
            PagesStatus[PageNumber] = 0;
            Thread.Sleep(100);
            AutomaticSave();
        }

        /// <summary>
        /// Edit-mode shortcuts (copy, paste, undo, redo, delete, arrow moves) run only when
        /// EditMode is set. Ctrl+E, Ctrl+N and Ctrl+D work in any mode.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {

            Keys code = e.KeyCode;
            #region Keyboard shortcuts EDIT MODE is On
            if (EditMode)
            {

                // Paste copy EDIT current pannel copy panel data to the new location
                if (e.Control && code == Keys.C)
                {
                    if (SelectedObjectNumber != -1)
                    {
                        // Copies the selected panel's JSON and content into the clipboard fields.
                        SelectedCopyPanelDataPanel = JObject.Parse(Panel[SelectedObjectNumber].PanelData.ToString());
                        SelectedCopyPanelContent = Panel[SelectedObjectNumber].Content;
                    }
                    else
                    {
                        MessageBox.Show("Please select and object first");
                    }
                }
                if (e.Control && code == Keys.V)
                {
                    // Does nothing until something has been copied, because the clipboard starts
                    // as an empty JObject.
                    if (SelectedCopyPanelDataPanel != null && SelectedCopyPanelDataPanel.Count > 0)
                    {
                        SBPanel.SelectedTool = 0;
                        // Position and page are overwritten in the shared clipboard object itself,
                        // so every paste carries the latest values. X and Y are stored as
                        // fractions of the form size: PasteX 400 on an 800-pixel-wide form gives
                        // "0.5".
                        SelectedCopyPanelDataPanel.Remove("X");
                        SelectedCopyPanelDataPanel.Add("X", Convert.ToString((double)PasteX / (double)form1.Width));
                        SelectedCopyPanelDataPanel.Remove("Y");
                        SelectedCopyPanelDataPanel.Add("Y", Convert.ToString((double)PasteY / (double)form1.Height));
                        SelectedCopyPanelDataPanel.Remove("Page");
                        SelectedCopyPanelDataPanel.Add("Page", Convert.ToString(PageNumber));
                        AddNewObject(SelectedCopyPanelDataPanel,SelectedCopyPanelContent);
                        AutomaticSave();

                    }
                }
                if (e.Control && code == Keys.Y)
                {
                    // Redo applies the entry at the counter, the first one past the applied range,
                    // only if it belongs to the page being shown.
                    int i = UnDo.UnDoCounter;
                    if (UnDo.UnDoCounter < UnDo.UnDoCounterMax && UnDoList[i].PageNumber == PageNumber)
                    {
                        ReturnChange(i);
                        UnDo.UnDoCounter++;
                    }
                }
                if (e.Control && code == Keys.Z)
                {
                    // Undo applies the last applied entry, counter minus 1, and only for the
                    // current page. Because ReturnChange swaps the stored and current state, redo
                    // can apply the same entry again.
                    int i = UnDo.UnDoCounter-1;
                    if (UnDo.UnDoCounter>0 && UnDoList[i].PageNumber == PageNumber)
                    {
                        ReturnChange(i);
                        UnDo.UnDoCounter--;
                    }
                }
                ///// delete key
                if (code == Keys.Delete)
                {

                    // With a valid selection only that panel is hidden; otherwise the key offers
                    // to delete the whole current page.
                    if (SelectedObjectNumber != -1 && SelectedObjectNumber < TotalPanelNumbers)
                    {
                        UnDoList[UnDo.UnDoCounter] = new UnDo();
                        UnDoList[UnDo.UnDoCounter].LastStatus = Panel[SelectedObjectNumber].ExistanceStatus;
                        UnDoList[UnDo.UnDoCounter].PanelData = JObject.Parse(Panel[SelectedObjectNumber].PanelData.ToString());
                        // Stores the panel's own PanelNumber, which ReturnChange turns back into a
                        // slot index by subtracting 1.
                        UnDoList[UnDo.UnDoCounter].PanelNumber = Panel[SelectedObjectNumber].PanelNumber;
                        UnDoList[UnDo.UnDoCounter].PageNumber = Panel[SelectedObjectNumber].PageNumber;
                        Panel[SelectedObjectNumber].ExistanceStatus = 2;
                        UnDo.UnDoCounterMax = ++UnDo.UnDoCounter;
                        Panel[SelectedObjectNumber].Visiblity(false);
                        SelectedObjectNumber = -1;
                        // Redraws the state-link overlay so arrows to the hidden panel disappear;
                        // any failure while redrawing is ignored.
                        try
                        {
                            Program.valdeLioForm1.Clear();
                            Program.valdeLioForm1.BioFeedBack1.DrawLines(Program.valdeLioForm1.Graph);
                            Program.valdeLioForm1.PicBox.Image = Program.valdeLioForm1.BMP;
                            Program.valdeLioForm1.PicBox.Refresh();
                        }
                        catch { }

                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("You  are about to delete page: " + PagesName[PageNumber] + "\r\nAre your sure?", "warning", MessageBoxButtons.YesNo);
                        if (dr == DialogResult.Yes)
                        {
                            DeletePage();
                            // After a page is deleted the view returns to page 0 and the play box
                            // is redrawn.
                            PageNumber = 0;
                            PlayBoxPanel.Clear();
                            PlayBoxPanel.Refresh();
                        }
                    }
                    // Runs after both branches, including when the page deletion is declined.
                    AutomaticSave();
                }

                // arrow keys move the selected object
                switch (code)
                {

                    case Keys.Right:
                    case Keys.Down:
                    case Keys.Left:
                    case Keys.Up:
                        // Moves the selected panel by one pixel per key press and moves its
                        // picture box to match.
                        if (SelectedObjectNumber != -1)
                            if (Panel[SelectedObjectNumber] != null)
                            {
                                if (code == Keys.Right)
                                { Panel[SelectedObjectNumber].Xposition++; }
                                if (code == Keys.Left)
                                { Panel[SelectedObjectNumber].Xposition--; }
                                if (code == Keys.Up)
                                { Panel[SelectedObjectNumber].Yposition--; }
                                if (code == Keys.Down)
                                { Panel[SelectedObjectNumber].Yposition++; }
                                Panel[SelectedObjectNumber].PicBox.Location = new Point(Panel[SelectedObjectNumber].Xposition,
                                                                                        Panel[SelectedObjectNumber].Yposition);

                            }
                        break;
                }
            }

            // Change mode based on edit key
            if (e.Control && code == Keys.E)
            {
                // Both flags flip before the checks below, so they stay flipped even when a
                // message is shown or the method returns early.
                Basic.EditEnable = !Basic.EditEnable;
                EditMode = !EditMode;

                if (Basic.PasswordValid[Basic.valdeLio] == 1)
                {
                    if (BioFeedback.HaveProtocol == 0)
                    {
                        MessageBox.Show("Open a valid template or create a new one");
                        return;
                    }
                    if (BioFeedback.HaveProtocol == 1)
                    {
                        // The tool panel is shown or hidden only while playback is not running;
                        // otherwise a message is shown.
                        if (BioFeedback.RunningPlay == false)
                        {

                            if (EditMode == true)
                            {
                                ToolPanel.Visiblity(true);
                            }

                            else ToolPanel.Visiblity(false);
                            if (ToolPanel != null) { ToolPanel.Clear(); ToolPanel.Refresh(); }
                            if (PlayBoxPanel != null) { PlayBoxPanel.Clear(); PlayBoxPanel.Refresh(); }

                        }


                        else MessageBox.Show("calbeRel is not activated");
                    }
                }
                else MessageBox.Show("calbeRel is not activated");
            }
            // new protocol control n
            if (e.Control && code == Keys.N)
            {
                // Ctrl+N runs the same handler as the New Protocol menu item.
                Program.valdeLioForm1.newProtocolToolStripMenuItem_Click(sender, e);
            }
            // open the custom send form
            if (e.Control && code == Keys.D)
            {

                // Ctrl+D opens a non-modal custom send form each time it is pressed.
                CustomSendForm F = new CustomSendForm();
                F.Show();
            }

            #endregion
        }

        private void ReturnChange(int LastIdxOfList)
        {
            // Turns the stored panel number back into a slot index; a stored number of 0 gives -1
            // and nothing happens.
            int i = UnDoList[LastIdxOfList].PanelNumber - 1;
            if (i != -1)
                if (Panel[i] != null)
                {

                    // Takes a snapshot of the current status and JSON before rebuilding, so the
                    // entry can be swapped with it afterwards.
                    int a = Panel[i].ExistanceStatus;
                    JObject tjson = JObject.Parse(Panel[i].PanelData.ToString());
                    // The old panel is removed before MakeSubClasses puts a new object built from
                    // the stored JSON into the same slot.
                    Panel[i].Remove();
                    MakeSubClasses(UnDoList[LastIdxOfList].PanelData, i);
                    Panel[i].PanelNumber = i + 1;
                    Panel[i].ExistanceStatus = UnDoList[LastIdxOfList].LastStatus;
                    // Swaps the entry's contents with the snapshot. For example, after a delete
                    // the entry holds status 1 and the panel has 2; undo gives the panel 1 and the
                    // entry 2, and redo flips them back.
                    UnDoList[LastIdxOfList].LastStatus = a;
                    UnDoList[LastIdxOfList].PanelData = tjson;
                    // Status 0 and 1 both show the panel, and 2 hides it.
                    switch (Panel[i].ExistanceStatus)
                    {
                        case 0:
                        case 1:
                            Panel[i].Visiblity(true);
                            break;
                        case 2:
                            Panel[i].Visiblity(false);
                            break;
                    }
                    AutomaticSave();

                }
        }

        private void AddNewObject(JObject PanelData, string Content)
        {
            // Grows Panel by one slot, and the new panel goes into the last one, so its panel
            // number equals the new TotalPanelNumbers.
            TotalPanelNumbers++;
            Array.Resize(ref Panel, TotalPanelNumbers);
            UnDoList[UnDo.UnDoCounter] = new UnDo();
            // Undoing this entry rebuilds the panel from the same JSON with status 2, which hides
            // the panel again.
            UnDoList[UnDo.UnDoCounter].LastStatus = 2;              // nonexist
            UnDoList[UnDo.UnDoCounter].PanelData = JObject.Parse(PanelData.ToString());
            UnDoList[UnDo.UnDoCounter].PageNumber = PageNumber;
            UnDoList[UnDo.UnDoCounter].PanelNumber = TotalPanelNumbers;
            UnDo.UnDoCounterMax = ++UnDo.UnDoCounter;
            MakeSubClasses(PanelData, TotalPanelNumbers - 1);
            // Status 1 marks the panel as present, so it is saved and shown.
            Panel[TotalPanelNumbers - 1].ExistanceStatus = 1;
            Panel[TotalPanelNumbers - 1].Visiblity(true);
            // A new state is named from TotalStateNumber and gets its drawing surface set up by
            // INIT. Other objects are named from their type and PanelNumber, and that name is also
            // written into their settings table.
            if (Panel[TotalPanelNumbers - 1].ObjectType.ToUpper() == "STATE")
            {
                Panel[TotalPanelNumbers - 1].Name = "State" + Convert.ToString(TotalStateNumber);
                Panel[TotalPanelNumbers - 1].State1.Name = Panel[TotalPanelNumbers - 1].Name;
                Panel[TotalPanelNumbers - 1].State1.INIT(Panel[TotalPanelNumbers - 1].Graph, Panel[TotalPanelNumbers - 1].BMP,
                    Panel[TotalPanelNumbers - 1].PicBox, Panel[TotalPanelNumbers - 1].Xposition,
                    Panel[TotalPanelNumbers - 1].Yposition, Panel[TotalPanelNumbers - 1].Width, Panel[TotalPanelNumbers - 1].Height, "Normal");
                Panel[TotalPanelNumbers - 1].Refresh();

            }

            else
            {
                Panel[TotalPanelNumbers - 1].Name = Panel[TotalPanelNumbers - 1].ObjectType + Convert.ToString(Panel[TotalPanelNumbers - 1].PanelNumber);
                Panel[TotalPanelNumbers - 1].SettingTable1.ChangeValue("Name", Panel[TotalPanelNumbers - 1].Name);
                Panel[TotalPanelNumbers - 1].SettingTable1.ChangeDefaultValues("Name", Panel[TotalPanelNumbers - 1].Name + ",Custom");
                // Only non-state objects get the copied content; for a mouse-placed object it is
                // an empty string.
                Panel[TotalPanelNumbers - 1].Content = Content;
                Panel[TotalPanelNumbers - 1].Clear();
                
                Panel[TotalPanelNumbers - 1].Refresh();
                
            }

        }
        /// <summary>
        /// In edit mode every click records the paste position and ends in an AutomaticSave,
        /// whether or not an object is added.
        /// </summary>
        public void form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (EditMode)
            {
                PasteX = e.X;
                PasteY = e.Y;
                #region Adding a state to page

                // A nonzero SelectedTool means a toolbar item is armed, and the click places that
                // item.
                if (SBPanel.SelectedTool != 0)
                {
                    JObject tJson = new JObject();
                    tJson.Add("Page", Convert.ToString(PageNumber));
                    tJson.Add("Type", SBPanel.ToolBarItems[SBPanel.SelectedTool]);
                    // Position is stored as a fraction of the form size, and the default size is
                    // 100 pixels as a fraction: on a 1000-pixel-wide form W is 0.1.
                    tJson.Add("X", Convert.ToString((double)e.X / (double)form1.Width));
                    tJson.Add("Y", Convert.ToString((double)e.Y / (double)form1.Height));
                    tJson.Add("W", Convert.ToString(100d / (double)form1.Width));
                    tJson.Add("H", Convert.ToString(100d / (double)form1.Height));
                    if (SBPanel.ToolBarItems[SBPanel.SelectedTool].ToUpper() == "STATE")
                        tJson.Add("Name", "State" + Convert.ToString(TotalStateNumber + 1));
                    else
                        tJson.Add("Name", SBPanel.ToolBarItems[SBPanel.SelectedTool]);

                    AddNewObject(tJson,"");
                    // The tool is disarmed after one placement, so each new object needs its own
                    // toolbar pick.
                    SBPanel.SelectedTool = 0;
                    ToolPanel.Clear();

                }


                #endregion
                AutomaticSave();
            }


        }
        // return if correct template type or not
        public int MakeSubClasses(JObject PanelData, int CurrentPanelNumber)
        {

            // Factory that builds the panel subclass for the JSON "Type" (case-insensitive) into
            // the given slot. "DATACONVERTER" and "CONVERTER" both build Panel_Converter. An
            // unknown type returns -1 and leaves the slot as it was. The play box is not handled
            // here, and callers build it themselves. A JSON without "Type" makes the cast yield
            // null and ToUpper throw.
            int Status = 0;
            switch (((string)(PanelData.GetValue("Type"))).ToUpper())
            {
                case "SCOPE":
                    {
                        Panel[CurrentPanelNumber] = new Panel_Scope(form1,form2, PanelData);

                    }
                    break;
                case "BAR":
                    {
                        Panel[CurrentPanelNumber] = new Panel_bar(form1,form2, PanelData);
                        
                    }
                    break;
                case "IMPEDANCE":
                    {
                        Panel[CurrentPanelNumber] = new Panel_Impedance(form1,form2, PanelData);

                    }
                    break;
                case "DATACONVERTER":
                    {
                        Panel[CurrentPanelNumber] = new Panel_Converter(form1,form2, PanelData);


                    }
                    break;
               
                case "TEXT":
                    {
                        Panel[CurrentPanelNumber] = new Panel_Text(form1, form2, PanelData);
                    }
                    break;
                case "VEEG":
                    {
                        Panel[CurrentPanelNumber] = new Panel_VEEG(form1,form2, PanelData);
                    }
                    break;
                case "FFT":
                    {
                        Panel[CurrentPanelNumber] = new Panel_FFT(form1, form2, PanelData);
                    }
                    break;
                case "IMAGE":
                    {
                        Panel[CurrentPanelNumber] = new Panel_Image(form1, form2, PanelData);
                    }
                    break;
                case "LIGHT":
                    {
                        Panel[CurrentPanelNumber] = new Panel_Light(form1, form2, PanelData);
                    }
                    break;          
                case "CONVERTER":
                    {
                        Panel[CurrentPanelNumber] = new Panel_Converter(form1,form2, PanelData);
                    }
                    break;
                case "ETRACECBOX":
                    {
                        Panel[CurrentPanelNumber] = new eTraceCBox(form1, form2, PanelData);
                    }
                    break;
                case "VAL":
                    {
                        Panel[CurrentPanelNumber] = new Panel_Val(form1,form2, PanelData);
                    }
                    break;
                case "GAME":
                    {
                        Panel[CurrentPanelNumber] = new Panel_Game(form1,form2, PanelData);
                    }
                    break;
                case "HTML":
                    {
                        Panel[CurrentPanelNumber] = new Panel_Content(form1, form2, PanelData);

                    }
                    break;
                case "QEEG":
                    {
                        Panel[CurrentPanelNumber] = new Panel_QEEG(form1, form2, PanelData);
                    }
                    break;
                case "ERP":
                    {
                        Panel[CurrentPanelNumber] = new Panel_ERPDataShow(form1, form2, PanelData);
                    }
                    break;
                case "STATE":
                    {
                        Panel[CurrentPanelNumber] = new Panel_State(form1,form2, PanelData);
                        
                    }
                    break;
                case "SCENE":
                    {
                        Panel[CurrentPanelNumber] = new Panel_Scene(form1,form2, PanelData);

                    }
                    break;
                case "SPIKESCOPE":
                    {
                        Panel[CurrentPanelNumber] = new Panel_SpikeScope(form1, form2, PanelData);
                    }
                    break;
                case "ESORTER":
                    {
                        Panel[CurrentPanelNumber] = new Panel_Sorter(form1, form2, PanelData);
                    }
                    break;
                default:
                    Status = -1;
                    break;
            }
            return Status;
        }

        //// main initialization subroutine
        public void TemplateNameInitJson()
        {
            // Load sequence: stop acquisition, close any full-screen panel forms, remove every
            // existing panel, create a new tool panel and reset the counters. If the file is
            // missing, the method returns with HaveProtocol unchanged.
            try
            {
                eBridgeDAQ.Stop();
                string json;
                int i;

                if (SB_Media.FullScreenMode == "ON")
                {
                    for (i = 0; i < TotalPanelNumbers; i++)
                        if (Panel[i].FullScreenForm != null)
                            Program.valdeLioForm1.BioFeedBack1.Panel[i].FullScreenForm.Close();
                    SB_Media.FullScreenMode = "OFF";
                }
                for (i = 0; i < TotalPanelNumbers; i++)
                {
                    if (Panel[i] != null)
                    {
                        Panel[i].Remove();

                    }

                }
                ToolPanel = new Panel_Tool(form1,form2, "TOOL");
                TotalPagenumber = 0;
                TotalPanelNumbers = 0;
                PageNumber = 0;
                string path = ProtocolFileName;
                if (!System.IO.File.Exists(path))
                    return;
                using (StreamReader objStreamReader = File.OpenText(path))
                {
                    // ReadToEnd consumes the whole stream, so this loop body runs once.
                    while (objStreamReader.EndOfStream == false)
                    {
                        BioFeedback.HaveProtocol = 1;
                        json = objStreamReader.ReadToEnd();
                        //* Json template things Initialization
                        try
                        {
                            JsonTemplate = JObject.Parse(json);
                            // The top-level key count minus 3 leaves out PagesNames, Version and
                            // the play box entry, assuming one key per panel. For example, 2
                            // panels plus the play box plus the 2 extras give 5 keys and a size of
                            // 2.
                            int jsonTemplateObjectNumber = JsonTemplate.Count - 3;
                            if (jsonTemplateObjectNumber > 0)

                                Array.Resize(ref Panel, jsonTemplateObjectNumber);

                            if (JsonTemplate.GetValue("PagesNames") != null)
                            {
                                JObject pagesNames = JObject.Parse(JsonTemplate.GetValue("PagesNames").ToString());
                                // Replaced by the highest page index found below. With only P1 and
                                // P3 present, PagesStatus[0] and PagesStatus[2] become 1 and
                                // TotalPagenumber ends at 2.
                                TotalPagenumber = pagesNames.Count - 1;
                                // Runs over all 50 slots, so pages left over from an earlier
                                // template are reset to 0.
                                for (i = 0; i < PagesName.Length; i++)
                                {
                                    JToken pageName = pagesNames.GetValue("P" + Convert.ToString(i + 1) + "Name");
                                    PagesStatus[i] = pageName != null ? 1 : 0;
                                    if (pageName != null)
                                    {
                                        PagesName[i] = pageName.ToString();
                                        TotalPagenumber = i;
                                    }
                                }
                            }
                            // Key SBPanel{i} is built into slot i - 1, so SBPanel1 goes to
                            // Panel[0]; SBPanel0 is expected to be the play box, which is kept
                            // outside the array.
                            for (i = 0; i < (jsonTemplateObjectNumber + 1); i++)
                            {
                                string PanelNameTemp = "SBPanel" + Convert.ToString(i);
                                if (JsonTemplate.GetValue(PanelNameTemp) != null)
                                {
                                    JObject panelsData = JObject.Parse(JsonTemplate.GetValue(PanelNameTemp).ToString());
                                    if (((string)(panelsData.GetValue("Type"))).ToUpper() != "PLAYBOX")
                                    {
                                        TotalPanelNumbers++;
                                        MakeSubClasses(panelsData, i - 1);
                                    }
                                    else
                                    {
                                        PlayBoxPanel = new Panel_Playbox(form1, panelsData);
                                    }
                                }
                            }
                            //* Finish Json template initialization
                        }
                        catch
                        {
                            // Any parse or construction failure lands here, leaving the layout
                            // partly built and HaveProtocol back at 0.
                            MessageBox.Show("Your Template is not Compatible");
                            BioFeedback.HaveProtocol = 0;
                            return;
                        }

                    }
                }
            }
            catch(Exception ex)
            { MessageBox.Show(ex.ToString()); }
        }
        // This subroutine initialize the Json template
        public void TemplateInitJson(JObject PanelsData, int PanelNumberCounter)
        {
            // Builds one panel into the given slot without resizing Panel, so the caller must have
            // sized it; the play box goes into PlayBoxPanel and is not counted.
            if (((string)(PanelsData.GetValue("Type"))).ToUpper() != "PLAYBOX")
            {
                MakeSubClasses(PanelsData, PanelNumberCounter);
                TotalPanelNumbers++;

            }
            else
            {
                PlayBoxPanel = new Panel_Playbox(form1, PanelsData);
            }
        }

    }
}
