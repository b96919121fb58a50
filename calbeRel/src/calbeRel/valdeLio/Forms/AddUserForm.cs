// The patient form (User menu, Scope/Converter "Open File", Playbox start).
// It works on the patient tables through the main window's user methods.
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace calbeRel.valdeLio.Forms
{
    public class AddUserForm : Form
    {
        /// <summary>One row per stored user, "ID-First Last-userID", in table row order.</summary>
        public ListBox listBox1 = new ListBox { Location = new Point(10, 40), Size = new Size(260, 250) };
        /// <summary>The selected user's recordings, "ID-date,".</summary>
        public ListBox FilesBox = new ListBox { Location = new Point(280, 40), Size = new Size(200, 250) };
        /// <summary>Panel that asked for a recording to analyse or convert; -1 when none did.</summary>
        public int AnalyzePanelNumber = -1, ConverterPanelNumber = -1;
        /// <summary>Report text stored with the next recording.</summary>
        public string Report = "";
        public TextBox FindBox = new TextBox(), FirstNameBox = new TextBox(), LastNameBox = new TextBox(),
            UserIDBox = new TextBox(), TechBox = new TextBox(), ReportBox = new TextBox();

        public AddUserForm()
        {
            Text = "User";
            Size = new Size(500, 480);
            Controls.Add(listBox1);
            Controls.Add(FilesBox);
            Row(FindBox, "Find", 10, 10, (s, e) => FindUser(FindBox.Text));
            Row(FirstNameBox, "First Name", 10, 300, null);
            Row(LastNameBox, "Last Name", 10, 325, null);
            Row(UserIDBox, "ID", 10, 350, (s, e) => AddUser());
            Row(TechBox, "Technician", 10, 375, (s, e) => AddTech());
            Row(ReportBox, "Report", 10, 400, null);
            ReportBox.TextChanged += (s, e) => Report = ReportBox.Text;
            listBox1.Items.AddRange(Program.valdeLioForm1.ShowAllUsers());
            listBox1.SelectedIndexChanged += (s, e) => SelectUser();
            FilesBox.DoubleClick += (s, e) => OpenFile();
        }

        /// <summary>A label, a text box and, when there is an action, a button named after it.</summary>
        void Row(TextBox box, string name, int x, int y, EventHandler action)
        {
            Controls.Add(new Label { Text = name, Location = new Point(x, y + 3), Width = 80 });
            box.Location = new Point(x + 85, y);
            box.Width = 175;
            Controls.Add(box);
            if (action == null) return;
            Button b = new Button { Text = name == "Find" ? "Find" : "Add", Location = new Point(x + 270, y - 2) };
            b.Click += action;
            Controls.Add(b);
        }

        /// <summary>Selects the first user whose first or last name contains the text.</summary>
        public void FindUser(string value)
        {
            string[] found = Program.valdeLioForm1.SearchInUsers0(value);
            if (found.Length > 0 && listBox1.Items.Contains(found[0]))
                listBox1.SelectedItem = found[0];
            else
                MessageBox.Show("No user found");
        }

        public void AddUser()
        {
            JObject json = new JObject { { "userID", UserIDBox.Text }, { "tech", TechBox.Text }, { "fname", FirstNameBox.Text }, { "lname", LastNameBox.Text },
                { "address", "" }, { "chief", "" }, { "tel", "" }, { "age", "" }, { "gender", "m" }, { "drugs", "-1" }, { "medicalhistory", "-1" }, { "hand", "r" } };
            Program.valdeLioForm1.AddUser0(json);
        }

        /// <summary>Stores the technician when new and makes it the current one.</summary>
        public void AddTech()
        {
            Program.valdeLioForm1.AddTechnician(new JObject { { "name", TechBox.Text } });
            Program.valdeLioForm1.SetTechnician(new JObject { { "tech", TechBox.Text } });
        }

        /// <summary>The selected row becomes the current user, and its recordings are listed.</summary>
        void SelectUser()
        {
            if (listBox1.SelectedItem == null) return;
            string[] parts = listBox1.SelectedItem.ToString().Split('-');
            Program.valdeLioForm1.SetDefaultUser(new JObject { { "ID", parts[0] }, { "Name", parts[1] } });
            FilesBox.Items.Clear();
            foreach (string f in Program.valdeLioForm1.GetUserFiles())
                if (f != "") FilesBox.Items.Add(f);
        }

        /// <summary>Hands the double-clicked recording to the panel that asked for one.</summary>
        void OpenFile()
        {
            if (FilesBox.SelectedItem == null) return;
            string path = eBridge.database.FilesUtility.GetFileAddress(Convert.ToInt32(FilesBox.SelectedItem.ToString().Split('-')[0]));
            SBPanel[] panels = Program.valdeLioForm1.BioFeedBack1.Panel;
            if (AnalyzePanelNumber > -1)
                panels[AnalyzePanelNumber].OpenAnalyzeFile(path, false, true);
            else if (ConverterPanelNumber > -1)
                panels[ConverterPanelNumber].SetFileName(path);
            Close();
        }
    }
}
