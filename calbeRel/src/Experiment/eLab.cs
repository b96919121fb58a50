/*
 * Connects a WinForms workspace to a comma-separated template file in working_path, and builds
 * tabs and Histogram panels from it. TemplateNameInit lists the names of the template blocks in
 * the file. TemplateInit tears down the existing panels and added tabs, then reads only the block
 * named by ModeName and builds its tabs and panels. Tab stores each new page in Tabs at the index
 * it takes in the control, so Tabs mirrors the page order. DataCollection blocks the calling
 * thread until EndAll becomes nonzero.
 */
using System;
using System.Windows.Forms;
using System.IO;
using File = System.IO.File;
using System.Threading;
using eBridge;
using static eBridge.Basic;
using System.Collections.Generic;

namespace Experiment
{
    public class eLab 
    //=========================================================================
    //  Class:	      eLab
    //  Description:  calbeRel 與 iScript/eScript 之界面.
    //
    //  Arguments:    form, 欲修改之 form 名稱
    //                TabControl1, 欲修改之 TabControl 名稱
    //=========================================================================
    {
        private Form form1;
        private TabControl TabControl1;
        /// <summary>
        /// Ten slots for tab pages. Slots 0 and 1 hold the pages passed in from the workspace, and
        /// TemplateInit fills and clears slots from 2 upward.
        /// </summary>
        private TabPage[] Tabs = new TabPage[10];

        public int CurrentPanelNumber = 0;
        /// <summary>
        /// Panels created by TemplateInit, indexed by CurrentPanelNumber in the order their lines
        /// appear in the template.
        /// </summary>
        public Histogram[] HistogramPannel = new Histogram[30];

        public eLab(Form form, TabControl tabControl)
        {
            form1 = form;                           // Get Workspace Form
            TabControl1 = tabControl;               // Get Workspace 

            Tabs[0] = TabControl1.TabPages[0];
            Tabs[1] = TabControl1.TabPages[1];      // 主要 eLab.dll 功能頁面

        }

        public void DataCollection()
        {
            // EndAll and working_path come in through the static import of eBridge.Basic. This
            // loop polls about once a millisecond and returns only after another thread sets
            // EndAll.
            while (EndAll == 0)
            {
                Thread.Sleep(1);
            }
        }

        public void Tab(TabControl tabControl1, string TabName)
        {
            // The count before insertion is the new page's index. With three pages, the new page
            // goes into Tabs[3].
            int c = tabControl1.TabCount;
            Tabs[c] = new TabPage(TabName);
            tabControl1.Controls.Add(Tabs[c]);
            // Selection returns to the first page after each new tab.
            tabControl1.SelectedIndex = 0;
        }

        public void TemplateNameInit(ref string Templates)
        {
            string line;
            string filepath = working_path;
            string TemplateName = "";

            filepath += @"\eSorterTemplate.txt";

            if (File.Exists(filepath))
            {
                using (StreamReader Reader = File.OpenText(filepath))
                {
                    while (!Reader.EndOfStream)
                    {
                        line = Reader.ReadLine();
                        line = line.Trim();
                        string[] p = line.Split(',');
                        // Fields are upper-cased before matching, so keywords match in any case.
                        // Stored names come out upper-case: "Template,Fast" gives the name FAST.
                        line = line.ToUpper();
                        string[] q = line.Split(',');
                        if (q[0] == "TEMPLATE")
                        {
                            if (q.Length > 1)
                                TemplateName = q[1];
                        }
                        if (q[0] == "END OF TEMPLATE")
                        {
                            // Each name gets a trailing comma, so blocks A and B turn "" into
                            // "A,B,". A block with no named TEMPLATE line adds a lone comma.
                            Templates = Templates + TemplateName + ",";
                            TemplateName = "";
                        }
                    }
                }
            }
        }
        public string TemplateInit(int Mode , string ModeName)
        {
            int c=0;
            string line;
            string filepath = working_path;
            filepath += @"\eSorterTemplate.txt";

            string inputString = "";
            int Decision = 0;

            CurrentPanelNumber = 0;
            // Old panels are removed before the rebuild, and the counter restarts at slot 0.
            for (c = 0; c < 30; c++)
                if (HistogramPannel[c] != null)
                {
                    HistogramPannel[c].Remove();
                }
            // Slots 0 and 1 are kept, because they hold the workspace's own pages.
            for (c = 2; c < 10; c++)
                if (Tabs[c] != null)
                {
                    TabControl1.TabPages.Remove(Tabs[c]);
                    Tabs[c].Dispose();
                    Tabs[c] = null;
                }
        
            if (File.Exists(filepath))
            {
                using (StreamReader Reader = File.OpenText(filepath))
                {
                    while (!Reader.EndOfStream)
                    {
                        line = Reader.ReadLine();
                        line = line.Trim();
                        string[] p = line.Split(',');
                        line = line.ToUpper();
                        string[] q = line.Split(',');
                        // ModeName is compared against upper-cased text, so only an upper-case
                        // ModeName can open a block. Decision stays 1 from that line through the
                        // next END OF TEMPLATE line.
                        if (q[0] == "TEMPLATE")
                        {
                            if (q.Length > 1)
                                if (ModeName == q[1])
                                    Decision = 1;
                        }
                        if (q[0] == "END OF TEMPLATE")
                        {
                            Decision = 0;
                        }
                        if (Decision == 1)
                        {
                            if (q.Length != 0)
                            {
                                int TabsNumber = 0;
                                int TopValue = 0;
                                int LeftValue = 0;
                                if (q.Length > 1)
                                {
                                    if (q[0] == "TEMPLATE" + Convert.ToString(Mode +1))
                                    {
                                        if (q[1] != "")
                                        {
                                        
                                        }
                                    }
                                }
                                // CLUSTERSCOPE lines need more than four fields. The other
                                // keywords match on their first field alone.
                                if (((q.Length > 4) && (q[0] == "CLUSTERSCOPE")) || (q[0] == "PSTH") || (q[0] == "MOVIE")
                                    || (q[0] == "FFT") || (q[0] == "ANIM") || (q[0] == "ISIH") || (q[0] == "FLASH"))
                                {
                                    if (q[1] == "TAB")
                                    {
                                        int FindTabsNumber = -1;
                                        // Tab text is upper-cased before it is compared with q[2],
                                        // which is already upper case. If several tabs match, the
                                        // highest slot wins.
                                        for (c = 0; c < 10; c++)
                                        {
                                            if (Tabs[c] != null)
                                                if (Tabs[c].Text.ToUpper() == (q[2]))
                                                    FindTabsNumber = c;
                                        }
                                        // When no tab matches, no panel is made, but the counter
                                        // below still advances and that slot stays null.
                                        if (FindTabsNumber != -1)
                                        {
                                            HistogramPannel[CurrentPanelNumber] = new Histogram(Tabs[FindTabsNumber], q, CurrentPanelNumber);
                                        }
                                    }
                                    else
                                    {
                                        HistogramPannel[CurrentPanelNumber] = new Histogram(form1, q, CurrentPanelNumber);
                                    }
                                    CurrentPanelNumber++;
                                }
                                // Each field after TAB becomes a new page, so "Tab,Alpha,Beta"
                                // adds the pages ALPHA and BETA. A later plot line can then name
                                // one of them.
                                if ((q.Length > 1) && (q[0] == "TAB"))
                                {
                                    for (c = 1; c < q.Length; c++)
                                        Tab(TabControl1, q[c]);
                                }
                            }
                        }
                    }
                }
            }
            return inputString;
        }

        /// <summary>
        /// Static, so every eLab instance shares one array of 100 ints. Nothing in this class reads
        /// or writes it.
        /// </summary>
        public static int[] Signal = new int[100];
    }
}
