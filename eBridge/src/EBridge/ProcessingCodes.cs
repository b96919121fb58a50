/*
 * Loads a JSON protocol into a set of display panels and a separate play-box panel, wires their
 * send events to one client socket, and answers client requests. NewExperimentLoad is the startup
 * path. It reads the settings text file, initialises eBridgeDAQ, sets up the socket and databases
 * in InitListenerAsync, then calls OpenTemplate to build the panels. SocketDataReceived routes
 * each incoming message. Fixed command strings are matched first. Anything else is parsed as JSON
 * and switched on its numeric "type". Most replies are small JSON messages built by
 * SendSimpleText. Static fields hold the protocol and file paths shared by every instance.
 * AutomaticSave and SaveConfig write that state back in the same order NewExperimentLoad reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Windows;
using System.Threading;
using System.Timers;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Text;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Drawing.Printing;
using eBridge.database;
using EBridge;
using EBridge.database.Sqlite;
using SQLite;
using midaTra;
using SBPanel = calbeRel.SBPanel;

namespace eBridge
{
    public class ProcessingCodes
    {
        /// <summary>
        /// Values passed to baseSocket.SendToSocket along with binary payloads, so each binary
        /// message carries one of these labels.
        /// </summary>
        public enum SendTypes
        {
            updatepanel,
            updateBarGraph,
            updateScopeGraph,
            updatefftpanel,
            updategamepanel,
            updateprogresspanel,
            updateAnalyzeProgress,
            sendRawPanelData,
            updateScopeAnalyze,
            sendPdf,
            /// <summary>
            /// Every text message in this class is sent with this value rather than a real label.
            /// </summary>
            nothing = 10000,
        }
        /// <summary>
        /// SendStringData and SendStringDataToPatient use Text, and the binary senders use Binary.
        /// </summary>
        public enum MessageType
        {
            Continuos,
            Text,
            Binary
        }
        /// <summary>
        /// Holds the non-play-box panels. It starts with one empty slot and is resized in
        /// OpenTemplate. Key SBPanelN of the protocol file fills Panel[N-1], and slots with no
        /// matching key stay null.
        /// </summary>
        public SBPanel[] Panel = new SBPanel[1];

        /// <summary>
        /// AutomaticSave replaces this with a fresh object, and OpenTemplate replaces it with the
        /// parsed file.
        /// </summary>
        public Newtonsoft.Json.Linq.JObject JsonTemplate = new Newtonsoft.Json.Linq.JObject();
        /// <summary>
        /// Counts the non-play-box panels created by OpenTemplate. AutomaticSave only walks this
        /// many slots of Panel.
        /// </summary>
        public static int TotalPanelNumbers = 0;
        /// <summary>
        /// Zero-based index of the last page name, so the page count is this value plus one. With
        /// P1Name..P3Name loaded it is 2.
        /// </summary>
        public static int TotalPagenumber = 0;
        /// <summary>
        /// Fixed at 50 slots. OpenTemplate looks up P1Name through P50Name into indexes 0..49.
        /// </summary>
        public static string[] PagesName = new string[50];
        /// <summary>
        /// Holds the full protocol path that OpenTemplate reads and AutomaticSave, SaveProtocol and
        /// SendPanelData use.
        /// </summary>
        public static string ProtocolFileName = "";
        /// <summary>
        /// OpenProtocol skips the reload when the requested name equals this, and SaveProtocol
        /// clears it to force a reload.
        /// </summary>
        public static string PreviousProtocolFIleName = "";
        /// <summary>
        /// The folder used to build the "Baseline" fallback when the named protocol file is
        /// missing.
        /// </summary>
        public static string ProtocolPath = "C:\\";
        public static string SavingPath;
        public static string SaveFileName = "";
        public static string SimulationFileName = "";
        public static string StimProtocolFileName = "";
        public static string Battery = "";
        public static int PageNumber = 1;
        public static int IDcount = 0;
        public static int[] UnitIDStorage = new int[1000];
        public static int[] ActiveChannels = new int[1];

        public static string AnalyzeHorizentalScale = "Fit";
        public static bool RunningPlay = false;

        /// <summary>
        /// Kept outside the Panel array. It is created when OpenTemplate meets a panel of type
        /// PLAYBOX, and AutomaticSave always saves it first, with index 0.
        /// </summary>
        public static Panel_Playbox PlayBoxPanel;
        public static Thread PanelThreadSave;

        public static int[] SaveChannels = calbeRel.BioFeedback.SaveChannels;   // the array the shared panels fill

        /// <summary>
        /// Holds "Enable" or "Disable". ChangeSaveEnable sets it, and SendPanelData and
        /// SendRawPanelData put it back to "Disable".
        /// </summary>
        public static string SaveActive = "Disable";

        public static bool EditMode = false;
        /// <summary>
        /// File id chosen by a type 5 request. -1 means none has been chosen, and "start the
        /// simulate" then replies with an error.
        /// </summary>
        private int fileID = -1;


        public static string RecordDateTime = "";


        /// <summary>
        /// Save the protocol settings
        /// </summary>
        public void AutomaticSave()
        {
            string str0 = "";


            // A new object is needed each time because JObject.Add throws on a duplicate key, so a
            // second save into the old object would fail.
            JsonTemplate = new JObject();

            // pi is the index handed to SaveSetting. The play box takes 0 and each kept panel the
            // next number, so a dropped panel leaves no gap. For example, with three panels and
            // the middle one dropped, the other two are saved as 1 and 2.
            int pi = 0;
            PlayBoxPanel.SaveSetting(ref JsonTemplate, pi);


            for (int i = 0; (i < TotalPanelNumbers); i++)
            {
                // Panels whose ExistanceStatus is 2 are left out of the saved file.
                if (Panel[i].ExistanceStatus != 2)
                {
                    pi = pi + 1;
                    Panel[i].SaveSetting(ref JsonTemplate, pi);
                }
            }
            JObject pagenames = new JObject();
            // Writes P1Name up to P(TotalPagenumber+1)Name. With TotalPagenumber 2 it writes
            // P1Name, P2Name and P3Name.
            for (int i = 0; (i <= TotalPagenumber); i++)
                pagenames.Add("P" + Convert.ToString(i + 1) + "Name", PagesName[i]);

            JsonTemplate.Add("PagesNames", pagenames);
            JsonTemplate.Add("Version", "96");
            str0 = JsonConvert.SerializeObject(JsonTemplate);


            // CreateText replaces any existing file at ProtocolFileName, so the saved template is
            // the whole file content.
            using (StreamWriter file = System.IO.File.CreateText(ProtocolFileName))
            {
                file.Write(str0);
            }

            // Runs after the protocol is written, so the settings file records the path of the
            // file just saved.
            SaveConfig();


        }
        /// <summary>
        /// Writes eight lines in a fixed order. NewExperimentLoad reads the first seven back in
        /// that order, so the order of these WriteLine calls and those reads must stay matched. It
        /// then asks eBridgeDAQ to save its own settings.
        /// </summary>
        public static void SaveConfig()
        {
            using (StreamWriter file = System.IO.File.CreateText(Path.Combine(Basic.working_path, "valdeLioSetting.txt")))
            {
                file.WriteLine(ProtocolPath);
                file.WriteLine(SavingPath);
                file.WriteLine(SaveFileName);
                file.WriteLine(SimulationFileName);
                file.WriteLine(ProtocolFileName);
                file.WriteLine(StimProtocolFileName);
                file.WriteLine(Basic.NumberofMachineActiveChannels);
                file.WriteLine(SBPanel.ChannelsString);
            }
            eBridgeDAQ.SaveConfig();
        }

        /// <summary>
        /// Open the protocol file
        /// </summary>
        public void OpenTemplate()
        {
            try
            {
                // The DAQ is stopped before the panel set is replaced.
                eBridgeDAQ.Stop();

                // The counters are reset so that the file being loaded alone defines pages, panels
                // and the current page.
                TotalPagenumber = 0;

                TotalPanelNumbers = 0;

                PageNumber = 0;

                string text;
                string address = Basic.working_path;
                address = ProtocolFileName;
                // If the file does not exist nothing is parsed and Panel keeps its earlier
                // contents, but HandlePanelEvents below still runs.
                if (System.IO.File.Exists(address))
                {
                    using (StreamReader file = System.IO.File.OpenText(address))
                    {
                        // ReadToEnd consumes the whole stream, so for a non-empty file this loop
                        // body runs once. An empty file skips it.
                        while (!file.EndOfStream)
                        {
                            text = file.ReadToEnd();
                            // A parse error, or a panel with no Type, lands in this catch. It logs
                            // a message and keeps whatever panels were already built.
                            try
                            {
                                JsonTemplate = JObject.Parse(text);
                                // Example: a file holding SBPanel0..SBPanel4 plus PagesNames and
                                // Version has 7 top-level keys, so NumPanels is 4, and the loop
                                // below reads SBPanel0 through SBPanel4.
                                int NumPanels = JsonTemplate.Count - 3;
                                if (NumPanels > 0)
                                {
                                    // Array.Resize copies the elements that fit into the new
                                    // array. When NumPanels is zero or less the array keeps its
                                    // previous size.
                                    Array.Resize<SBPanel>(ref Panel, NumPanels);
                                }
                                if (JsonTemplate.GetValue("PagesNames") != null)
                                {
                                    // The value is re-parsed from its text to get a standalone
                                    // JObject.
                                    JObject pagenames = JObject.Parse(JsonTemplate.GetValue("PagesNames").ToString());
                                    // This first value is overwritten by the index of the highest
                                    // name found. With P1Name, P2Name and P4Name it ends at 3, and
                                    // PagesName[2] keeps its previous text.
                                    TotalPagenumber = pagenames.Count - 1;
                                    for (int i = 0; i < PagesName.Length; i++)
                                    {
                                        JToken pageName = pagenames.GetValue("P" + Convert.ToString(i + 1) + "Name");
                                        if (pageName != null)
                                        {
                                            PagesName[i] = pageName.ToString();
                                            TotalPagenumber = i;
                                        }
                                    }
                                }
                                for (int i = 0; i < (NumPanels + 1); i++)
                                {
                                    string Sbpanelname = "SBPanel" + Convert.ToString(i);
                                    if (JsonTemplate.GetValue(Sbpanelname) != null)
                                    {
                                        JObject PanelData = JObject.Parse(JsonTemplate.GetValue(Sbpanelname).ToString());
                                        // Type is compared upper-cased, so "playbox" and "PlayBox"
                                        // both select the play-box branch.
                                        if (PanelData.GetValue("Type").ToString().ToUpper() != "PLAYBOX")
                                        {
                                            TotalPanelNumbers = TotalPanelNumbers + 1;
                                            // The index is shifted by one, so SBPanel1 goes to
                                            // Panel[0]. The counter rises even when MakeSubClasses
                                            // does not recognise the type.
                                            MakeSubClasses(PanelData, (i - 1));
                                        }
                                        else
                                        {
                                            // A new play box is built on every load. Its two send
                                            // handlers are attached here because HandlePanelEvents
                                            // only walks the Panel array.
                                            PlayBoxPanel = new Panel_Playbox(PanelData);
                                            PlayBoxPanel.SendStringData += new OnSendStringData(this.SendStringData);
                                            PlayBoxPanel.SendBinaryData += new OnSendBinaryData(this.SendBinaryData);

                                        }

                                    }
                                }
                            }
                            catch
                            {
                                Console.WriteLine("Your Template is not Compatiable");
                            }
                        }

                    }
                }
                // Attaches the socket senders to every non-null Panel slot after loading.
                HandlePanelEvents();

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Make the panels
        /// </summary>
        public int MakeSubClasses(JObject PanelData, int CurrentPanelNumber)
        {
            // Returns 0 for a recognised type and -1 otherwise. An unrecognised type leaves the
            // slot as it was. The three scope types share Panel_Scope and differ only in its two
            // boolean flags: SCOPEPRINT sets the first and SCOPEANALYZE the second.
            int result = 0;
            switch (PanelData.GetValue("Type").ToString().ToUpper())
            {
                case "SCOPE":
                    Panel[CurrentPanelNumber] = new Panel_Scope(PanelData, false, false);
                    break;
                case "SCOPEPRINT":
                    Panel[CurrentPanelNumber] = new Panel_Scope(PanelData, true, false);
                    break;
                case "SCOPEANALYZE":
                    Panel[CurrentPanelNumber] = new Panel_Scope(PanelData, false, true);
                    break;
                case "BAR":
                    Panel[CurrentPanelNumber] = new Panel_bar(PanelData);
                    break;
                case "PROGRESS":
                    Panel[CurrentPanelNumber] = new Panel_Progress(PanelData);
                    break;
                case "PROGRESSANALYZE":
                    Panel[CurrentPanelNumber] = new Panel_ProgressAnalyze(PanelData);
                    break;
                case "FILEMANAGER":
                    Panel[CurrentPanelNumber] = new Panel_FileManager(PanelData);
                    break;
                case "FFT":
                    Panel[CurrentPanelNumber] = new Panel_FFT(PanelData);
                    break;
                case "GAME":
                    Panel[CurrentPanelNumber] = new Panel_Game(PanelData);
                    break;

                default:
                    result = -1;
                    break;
            }

            return result;
        }//-----------------------------MAKE SUBCLASS BLOCK-------------------------------------

        //----------------------------------------------------------------------
        // Main Function when Openning new Expo
        public void NewExperimentLoad()
        {
            // Each value is read only if the stream has not ended, so a short settings file leaves
            // the later fields at their current values.
            string filename = Path.Combine(Basic.working_path, "valdeLioSetting.txt");

            if (System.IO.File.Exists(filename))
            {
                using (StreamReader file = System.IO.File.OpenText(filename))
                {
                    if(!file.EndOfStream)
                        ProtocolPath= file.ReadLine();
                    if (!file.EndOfStream)
                        SavingPath = file.ReadLine();

                    if (!file.EndOfStream)
                    {
                        string stmp = file.ReadLine();
                        SaveFileName = stmp;
                    }
                    if (!file.EndOfStream)
                        SimulationFileName = file.ReadLine();
                    if (!file.EndOfStream)
                        ProtocolFileName = file.ReadLine();
                    if (!file.EndOfStream)
                        StimProtocolFileName = file.ReadLine();

                    if (!file.EndOfStream)
                    {
                        string s = file.ReadLine();
                        // int.TryParse writes 0 into the field when the line is not a number.
                        int.TryParse(s, out Basic.NumberofMachineActiveChannels);
                    }
                    

                }
            }
            // An error string containing "ERROR" is only logged, and startup continues.
            string error = eBridgeDAQ.Init();

            if (error.Contains("ERROR"))
            {
                Console.WriteLine(error);
            }

            // InitListenerAsync contains no await, so it runs to completion here before the
            // protocol is opened.
            InitListenerAsync();

            // The protocol is opened only when Basic.PasswordValid at index Basic.valdeLio equals
            // 1. Otherwise a message is logged and no panels are built.
            if (Basic.PasswordValid[Basic.valdeLio] == 1)
            {
                if (System.IO.File.Exists(ProtocolFileName)) 
                { 
                    OpenTemplate();
                }
                else
                {
                    // Falls back to a file named "Baseline" in ProtocolPath when the saved
                    // protocol file is missing.
                    ProtocolFileName = Path.Combine(ProtocolPath, "Baseline");
                    OpenTemplate();
                }
            }
            else Console.WriteLine("calbeRel is not activated");
            
        }

        void SetComment(JObject jObject)
        {
            // A request without "comment" throws here, and the exception is caught in
            // SocketDataReceived.
            string comment = jObject.GetValue("comment").ToString();
            Basic.comment = comment;
        }
        public void SetDefaultUser0(JObject json)
        {
            int ID = -1;

            // TryParse writes 0 when "ID" is not numeric, so only a literal -1 reaches the "false"
            // reply.
            int.TryParse(json.GetValue("ID").ToString(), out ID);

            if (ID != -1)
            {
                Basic.userID = ID;
                UserDatabase userDatabase = new UserDatabase();
                // The return value of Read is not checked. The name is built from whatever
                // DBRecord holds afterwards.
                userDatabase.Read(Basic.userID);

                Basic.SelectedUserName = userDatabase.DBRecord.FirstName + " " + userDatabase.DBRecord.LastName;

                SendSimpleText("user selected", "true");
            }
            else
            {
                SendSimpleText("user selected", "false");
            }
            
        }
        public void SetTechnician0(JObject json)
        {
            string id = json.GetValue("id").ToString();

            int ID = -1;

            int.TryParse(id, out ID);

           TechnicianDatabase technicianDatabase =  new TechnicianDatabase();

            // An empty string from Read is treated as success. Only then is Basic.techID set and
            // "done" sent.
            string s = technicianDatabase.Read(ID);

            if (s == "")
            {
                Basic.techID = ID;

                SendSimpleText("set tech", "done");
            }
            else
            {
                SendSimpleText("set tech", "error: such tech does not exists");
            }

        }
        public void AddTechnician0(JObject json)
        {
            string name = json.GetValue("name").ToString();

            TechnicianDatabase technicianDatabase = new TechnicianDatabase();

            technicianDatabase.DBRecord.name = name;

            // Any existing record with the same name blocks the add and produces the "tech exists"
            // reply.
            int[] idx = technicianDatabase.Search(name, "name", false);

            if(idx.Length == 0)
            {
                // Add returning -1 is treated as failure.
                int status = technicianDatabase.Add();
                if (status != -1)
                {
                    SendSimpleText("tech add", "done");

                }
                else
                {
                    SendSimpleText("tech add", "error: can't add to database");
                }
            }
            else
            {
                SendSimpleText("tech add", "tech exists");
            }
        }
        void SetTechAndPatient(JObject json)
        {
            try
            {
                // ulong.Parse throws on a missing or non-numeric patientID. The catch then replies
                // under "settechandpatient" with "failed".
                ulong patientID = ulong.Parse(json.GetValue("patientID").ToString());


                UserDatabase userDatabase = new UserDatabase();

                // Find returns the record index of the patient number, or -1 when absent.
                int userIndex = userDatabase.Find(patientID, "userID");

                if (userIndex > -1)
                {
                    string tech = json.GetValue("tech").ToString(); ;

                    TechnicianDatabase technicianDatabase = new TechnicianDatabase();

                    int []techIdex = technicianDatabase.Search(tech,"name", false);

                    if(techIdex.Length != 0)
                    {
                        // Basic.userID receives the database index found above, not the patient
                        // number, and techID receives the first matching technician index.
                        Basic.userID = userIndex;
                        Basic.techID = techIdex[0];
                        SendSimpleText("recordsettechandpatient", "done");
                    }
                    else
                    {
                        
                        SendSimpleText("recordsettechandpatient", "technician does not exists");
                    }
                }
                else
                {
                    SendSimpleText("recordsettechandpatient", "patient does not exists");
                }
            }
            catch(Exception e)
            {
                SendSimpleText("settechandpatient", "failed");
            }
            
        }


        void SendTechsInformation()
        {
            TechnicianDatabase technicianDatabase = new TechnicianDatabase();

            // GetCurrentRow is used as the row count. Rows whose Read does not return an empty
            // string are skipped.
            int totalUserAvailable = technicianDatabase.GetCurrentRow();
            for (int i = 0; i < totalUserAvailable; i++)
            {
                if (technicianDatabase.Read(i) == "")
                {
                    // Each name goes out as its own "techlist" message, and a final "techlist
                    // sent" message marks the end of the list.
                    SendSimpleText("techlist", technicianDatabase.DBRecord.name);
                }
            }
            SendSimpleText("techlist sent", "true");
        }
        //------------------------------------------------------------------------------------------
        //--------------START OF TCP FUNCTIONS---------------------------------------------
        private EBridgeBaseSocket baseSocket;

        private async Task InitListenerAsync()
        {

            try
            {
                // With communication type 0 on a non-Linux host, the local Default.html is opened.
                // Any failure in starting it is ignored.
                if (EbridgeProgram.COMMINICATION_TYPE == 0)
                {
                    if(!Basic.isLinux)
                        Process.Start(Basic.working_path + "\\Default.html");
                }
            }
            catch (Exception ex)
            {
            }


            Console.WriteLine("initating listener");

            string path = Path.Combine(Directory.GetCurrentDirectory(),"html");

            // Type 0 uses the web-socket transport and type 1 the plain socket transport.
            if(EbridgeProgram.COMMINICATION_TYPE == 0)
            {
                baseSocket = new EBridgeWebSocket();


            }else if(EbridgeProgram.COMMINICATION_TYPE == 1)
            {
                baseSocket = new EBridgeSocket();
            }

            // Every incoming message from either transport is handled by SocketDataReceived.
            baseSocket.DataReceived += SocketDataReceived;


            string reportFilesPath = null;
            string databasePath = null;
            // Paths use "/" on Linux and backslashes elsewhere, and the report folder is created
            // if it is missing.
            if (Basic.isLinux)
            {
                reportFilesPath = Path.Combine(Basic.working_path, FilesUtility.PATH);
                databasePath = Path.Combine(Basic.working_path, "database/");
            }
            else
            {
                reportFilesPath = Basic.working_path + "\\" + FilesUtility.PATH;
                databasePath = Basic.working_path + "\\database\\";
            }
            if (!Directory.Exists(reportFilesPath))
            {
                Directory.CreateDirectory(reportFilesPath);
            }
            
            // InitAllDataBase returning an empty string is treated as success, and only then are
            // panel events attached here.
            string ServerError = new DataBaseLibrary.DataBase().InitAllDataBase(System.Reflection.Assembly.GetExecutingAssembly(), databasePath);
            if (ServerError == "")
            {

                HandlePanelEvents();
            }

            try
            {
                // The static path is set before any DatabaseHelper is used, for example in
                // GetPatternData.
                DatabaseHelper.databasePath = Path.Combine(databasePath,"database.db");
                // The second argument is sqlite-net's storeDateTimeAsTicks flag. CreateTable
                // creates each table if it is absent, and any exception in this block is ignored.
                SQLiteConnection db = new SQLiteConnection(DatabaseHelper.databasePath, true);

                var n = db.CreateTable<Cal>();

                n = db.CreateTable<Channel>();
                n = db.CreateTable<Electrode>();
                n = db.CreateTable<HF>();

                n = db.CreateTable<Montage>();
                n = db.CreateTable<Sensibility>();
                n = db.CreateTable<TC>();

                db.Dispose();

            }
            catch (Exception ex)
            {

            }
        }

        private void HandlePanelEvents()
        {
            int length = Panel.Length;
            length = Panel.GetLength(0);
            for (int i = 0; i < Panel.Length; i++)
            {
                if (Panel[i] != null)
                {
                    // Each panel gets three handlers: binary data to all clients, text data to all
                    // clients, and binary data routed with the patient flag set.
                    Panel[i].SendBinaryData += SendBinaryData;
                    Panel[i].SendStringData += SendStringData;
                    Panel[i].SendBinaryDataToPatient += ProcessingCodes_SendBinaryDataToPatient;
                }
            }
        }

        private void SendStringData(JObject jObject)
        {
            // The JObject overload serialises to a JSON string and forwards it to the string
            // overload.
            SendStringData(JsonConvert.SerializeObject(jObject));
        }

        private void SendStringData(string data)
        {
            // The four senders differ only in arguments. Text goes with SendTypes.nothing and the
            // third flag false, binary goes with its real SendTypes and the third flag true, and
            // the last flag is true only in the two patient senders.
            baseSocket.SendToSocket(SendTypes.nothing, System.Text.Encoding.UTF8.GetBytes(data), MessageType.Text, false, false);
        }

        private void ProcessingCodes_SendBinaryDataToPatient(byte[] data, SendTypes sendType)
        {
            baseSocket.SendToSocket(sendType, data, MessageType.Binary, true, true);
        }

        private void SendBinaryData(byte[] data, SendTypes sendType)
        {
            baseSocket.SendToSocket(sendType, data, MessageType.Binary, true, false);
        }

        private void SendStringDataToPatient(string data)
        {
            baseSocket.SendToSocket(SendTypes.nothing, System.Text.Encoding.UTF8.GetBytes(data), MessageType.Text, false, true);
        }

        private void SocketDataReceived(string data, NetworkStream stream2)
        {
            try
            {

                // Exact command strings are checked first. Any other message falls to the default
                // branch and is treated as JSON.
                switch (data)
                {
                    case "printerslist":
                        SendPrintersList();
                        break;
                    // "get all data" sends the page and panel layout, initialises recording, then
                    // sends the user list, the technician list and the selected user, in that
                    // order.
                    case "get all data":
                        SendPanelData();

                        InitRecord();

                        HandleGetUsersRequest();

                        SendTechsInformation();
                        SendSelectedUser();
                        break;
                    case "get all raw data":
                        SendRawPanelData();
                        break;

                    // After a 10 ms pause, the play box is started with an empty file name. "start
                    // the simulate" below passes a file address instead.
                    case "start the device":
                        Console.WriteLine("starting...");
                        System.Threading.Thread.Sleep(10);

                        PlayBoxPanel.Button1_Click("");

                        break;
                    
                    // After stopping the play box, a {"msgtype":"stop"} message is sent through
                    // the patient sender.
                    case "stop the device":
                        Console.WriteLine("stoppping...");
                        PlayBoxPanel.StopStart(0);

                        JObject stopJson = new JObject();
                        stopJson.Add("msgtype", "stop");
                        SendStringDataToPatient(JsonConvert.SerializeObject(stopJson));

                        break;

                    case "get client game data":
                        SendClientGameData();
                        break;

                    case "refresh game page":
                        JObject jObject = new JObject();
                        jObject.Add("msgtype", "refresh page");
                        SendStringDataToPatient(JsonConvert.SerializeObject(jObject));
                        break;

                    case "init record":
                        InitRecord();
                        break;

                    case "start the simulate":
                        Console.WriteLine("starting...");
                        System.Threading.Thread.Sleep(10);

                        // The file id set by a type 5 request is resolved to an address through
                        // FilesUtility. A missing id or a missing file gets a "simulateError"
                        // reply.
                        if (fileID > -1)
                        {
                            string addr = FilesUtility.GetFileAddress(fileID);
                            if(System.IO.File.Exists(addr))
                            {
                                PlayBoxPanel.Button1_Click(addr);
                            }
                            else
                            {
                                SendSimpleText("simulateError", "file not found");
                            }
                        }
                        else
                        {   
                            SendSimpleText("simulateError", "file not found");
                        }

                        break;
                    case "get users":
                        HandleGetUsersRequest();
                        break;
                    default:
                        try
                        {
                            Console.WriteLine("request: " + data);

                            // Text that is not valid JSON throws here, and the catch below logs
                            // it.
                            JObject json = JObject.Parse(data);
                            int type = -1;
                            // TryParse writes 0 when "type" is not numeric, so such a message is
                            // handled as type 0. A message with no "type" key throws and is
                            // logged.
                            int.TryParse(json.GetValue("type").ToString(), out type);
                            if (type != -1)
                            {
                                switch (type)
                                {
                                    case 26:
                                        GetPatternData();
                                        break;
                                    case 25:
                                        SetPrinter(json);
                                        break;
                                    case 22:
                                        ChangeSaveEnable(json);
                                        break;
                                    case 21:
                                        SaveProtocol(json);
                                        break;
                                    case 20:
                                        SetScreenResolution(json);
                                        break;
                                    case 19:
                                        SetProtocol(json);
                                        break;

                                    // Type 0 passes command and value to the panel whose
                                    // PanelNumber equals ID. The play box is checked first, and in
                                    // the array only the first match receives it.
                                    case 0:
                                        int ID = -1;
                                        int.TryParse(json.GetValue("ID").ToString(), out ID);
                                        if (ID != -1)
                                        {
                                            valdeLioLinux.SB_Panel.ClientRequestData clientRequest = new valdeLioLinux.SB_Panel.ClientRequestData();
                                            clientRequest.command = json.GetValue("command").ToString();
                                            clientRequest.value = json.GetValue("value").ToString();
                                            if (PlayBoxPanel.PanelNumber == ID)
                                            {
                                                PlayBoxPanel.ClientRequest(clientRequest);
                                            }
                                            else
                                            {
                                                for (int i = 0; i < Panel.Length; i++)
                                                {
                                                    if (Panel[i].PanelNumber == ID)
                                                    {
                                                        Panel[i].ClientRequest(clientRequest);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case 100:
                                        HandleClientPanelRequest(json);
                                        break;
                                    // Type 1 lists the files in Protocol/anim/<folder>, leaving
                                    // out names containing ".db", and sends the list to all
                                    // clients. Type 24 sends the same list through the patient
                                    // sender.
                                    case 1:
                                        string folder = "";
                                        folder = json.GetValue("folder").ToString();
                                        if (folder != "")
                                        {

                                            string path = "";
                                            if (Basic.isLinux)
                                            {
                                                // Combining a dummy "1" and taking its directory
                                                // gives the folder path itself. For example,
                                                // Protocol/anim/cats/1 becomes Protocol/anim/cats.
                                                path = Path.GetDirectoryName(Path.Combine(Basic.working_path, "Protocol", "anim", folder, "1"));
                                            }
                                            else
                                            {
                                                path = Basic.working_path + "/Protocol/anim/" + folder;
                                            }


                                            JObject animJson = new JObject();
                                            animJson.Add("msgtype", "animfiles");
                                            animJson.Add("panelid", json.GetValue("ID").ToString());
                                            animJson.Add("folder", folder);
                                            JArray FilesArray = new JArray();

                                            // GetFiles throws when the folder does not exist, and
                                            // the outer catch logs it.
                                            string[] fileEntries = Directory.GetFiles(path);
                                            for (int i = 0; i < fileEntries.Length; i++)
                                            {
                                                string[] parts = null;
                                                if (!Basic.isLinux)
                                                {
                                                    parts = fileEntries[i].Split('\\');
                                                }
                                                else
                                                {
                                                    parts = fileEntries[i].Split('/');
                                                }
                                                if (!parts[parts.Length - 1].Contains(".db"))
                                                {
                                                    FilesArray.Add(parts[parts.Length - 1]);
                                                }
                                            }

                                            animJson.Add("files", FilesArray);
                                            SendStringData(JsonConvert.SerializeObject(animJson));
                                        }
                                        break;
                                    // Types 17, 3, 8 and 16 are accepted and do nothing.
                                    case 17:
                                        break;
                                    case 18:
                                        SearchInUsersCompleteResponse(json);
                                        break;

                                    case 2:
                                        AddUser(json);
                                        break;


                                    case 24:
                                        SendStringDataToPatient(GetAnimFiles(json));
                                        break;

                                    case 7:
                                        SearchInUsers0(json);
                                        break;
                                    case 3:
                                        break;

                                    case 8:
                                        break;

                                    // Type 4 replaces the report text of the last row. With 5
                                    // rows, row 4 is read and updated, and "record update" reports
                                    // true or false.
                                    case 4:
                                        ReportDatabase reportDatabase = new ReportDatabase();

                                        string n = reportDatabase.Read(reportDatabase.GetCurrentRow() - 1);

                                        if (n == "")
                                        {
                                            reportDatabase.DBRecord.report = json.GetValue("report").ToString();

                                            n = reportDatabase.Update(reportDatabase.DBRecord.ID);

                                            if (n == "")
                                            {
                                                SendSimpleText("record update", "true");
                                            }
                                            else
                                            {
                                                SendSimpleText("record update", "false");
                                            }
                                        }
                                        else
                                        {
                                            SendSimpleText("record update", "false");
                                        }


                                        break;

                                    case 5:
                                        int id = -1;
                                        // int.Parse throws on a non-numeric id, so fileID is only
                                        // changed by a valid number.
                                        id = int.Parse(json.GetValue("id").ToString());
                                        fileID = id;

                                        break;
                                    case 6:

                                        try
                                        {
                                            double time = double.Parse(json.GetValue("time").ToString());
                                        }
                                        catch
                                        {
                                        }

                                        break;

                                    case 16:
                                        break;

                                    // Types 9 and 10 add drug and sickness names, 11 to 15 manage
                                    // technicians and the selected user, and 23 stores a comment.
                                    case 10:
                                        
                                        AddSickness(json);

                                        break;
                                    case 9:

                                        AddDrugs(json);

                                        break;

                                    case 11:
                                        AddTechnician0(json);
                                        break;
                                    case 12:
                                        SetTechnician0(json);
                                        break;
                                    case 13:
                                        SendTechsInformation();
                                        break;
                                    case 14:
                                        SetDefaultUser0(json);
                                        break;
                                    case 23:
                                        SetComment(json);
                                        break;
                                    case 15:
                                        SetTechAndPatient(json);
                                        break;
                                }

                            }



                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("Exception in parsing data:" + ex.Message);

                        }

                        break;

                }




            }
            catch (Exception ex)
            {



            }
        }
        //--------------------------Data base function block--------------------------TCP function----
        #region GetPatternData

        private void GetPatternData()
        {
            // Sends a clear command, then one message each for channels, HFs, TCs, cals and
            // sensibilities, then one message per montage. All of them carry msgtype
            // "patterncommand" so the client can tell them apart by "command".
            DatabaseHelper helper = new DatabaseHelper();

            JObject json = new JObject();
            json.Add("msgtype", "patterncommand");
            json.Add("command", "clearpatterndata");



            SendStringData(json);
            // The same JObject is reused, so it is emptied between messages because Add throws on
            // a key that is already present.
            json.RemoveAll();


            List<Channel> channels = helper.GetAllChannels();
            json.Add("msgtype", "patterncommand");
            json.Add("command", "channels");
            json.Add("data", JArray.FromObject(channels));

            SendStringData(json);
            json.RemoveAll();

            List<HF> hfs = helper.GetAllHFs();
            json.Add("msgtype", "patterncommand");
            json.Add("command", "hfs");
            json.Add("data", JArray.FromObject(hfs));
            SendStringData(json);
            json.RemoveAll();

            List<TC> tcs = helper.GetAllTCs();
            json.Add("msgtype", "patterncommand");
            json.Add("command", "tcs");
            json.Add("data", JArray.FromObject(tcs));
            SendStringData(json);
            json.RemoveAll();

            List<Cal> cals = helper.GetAllCals();
            json.Add("msgtype", "patterncommand");
            json.Add("command", "cals");
            json.Add("data", JArray.FromObject(cals));
            SendStringData(json);
            json.RemoveAll();

            List<Sensibility> sensibilities = helper.GetAllSensibilities();
            json.Add("msgtype", "patterncommand");
            json.Add("command", "sensibilities");
            json.Add("data", JArray.FromObject(sensibilities));
            SendStringData(json);

            List<Montage> montages = helper.GetAllMontages();

            // RemoveAll at the top of each pass also clears the sensibilities payload before the
            // first montage.
            foreach (Montage montage in montages)
            {
                json.RemoveAll();
                json.Add("msgtype", "patterncommand");
                json.Add("command", "montage");
                json.Add("data", JToken.FromObject(montage));
                SendStringData(json);
            }

            // Releases the helper once every table has been sent.
            helper.Dispose();
        }
        #endregion


        private void SetPrinter(JObject json)
        {
            string printer = json.GetValue("printer").ToString();

            Basic.printerName = printer;
        }


        void SendPrintersList()
        {
            // InstalledPrinters lists the printer names known to System.Drawing.Printing, and each
            // name is sent as a string in "data".
            PrinterSettings.StringCollection printers = PrinterSettings.InstalledPrinters;

            JObject json = new JObject();

            JArray printerList = new JArray();

            foreach (object printer in printers)
            {
                printerList.Add(printer.ToString());
            }

            

            json.Add("msgtype", "printerslist");
            json.Add("data", printerList);

            SendStringData(JsonConvert.SerializeObject(json));
        }

        private void SendClientGameData()
        {
            for (int i = 0; i < Panel.Length; i++)
            {
                // ObjectType is compared lower-cased. Each game panel's createpanel JSON goes
                // through the patient sender.
                if (Panel[i].ObjectType.ToLower() == "game")
                {
                    string s = GetPanelsData(i, false);
                    SendStringDataToPatient(s);
                }
            }
        }

        private string GetAnimFiles(JObject json)
        {
            string path = null;
            string folder = "";
            folder = json.GetValue("folder").ToString();
            // An empty folder returns "", and the caller sends that empty text unchanged.
            if (folder != "")
            {
                if (Basic.isLinux)
                {
                    path = Path.GetDirectoryName(Path.Combine(Basic.working_path, "Protocol", "anim", folder, "1"));
                }
                else
                {
                    path = Basic.working_path + "/Protocol/anim/" + folder;
                }

                JObject animJson = new JObject();
                animJson.Add("msgtype", "animfiles");
                animJson.Add("panelid", json.GetValue("ID").ToString());
                animJson.Add("folder", folder);
                JArray FilesArray = new JArray();
                string[] fileEntries = Directory.GetFiles(path);
                for (short i = 0; i < fileEntries.Length; i++)
                {
                    // The file name is the last segment after splitting on the platform's
                    // separator.
                    string[] parts = fileEntries[i].Split(Basic.isLinux ? '/' : '\\');
                    if (!parts[parts.Length - 1].Contains(".db"))
                    {
                        FilesArray.Add(parts[parts.Length - 1]);
                    }

                }

                animJson.Add("files", FilesArray);
                return JsonConvert.SerializeObject(animJson);
            }
            return "";
        }

        private void ChangeSaveEnable(JObject json)
        {
            // bool.Parse accepts "true" or "false" in any case. Any other value throws and is
            // logged by SocketDataReceived.
            bool check = bool.Parse(json.GetValue("value").ToString());
            if (check)
            {
                SaveActive = "Enable";
            }
            else
            {
                SaveActive = "Disable";
            }
            // The play box title is refreshed so the new save state is shown.
            PlayBoxPanel.ShowTitle();
        }

        private void SaveProtocol(JObject json)
        {
            string path = ProtocolFileName;
            // "refresh" must parse as a bool, or the request stops before anything is written.
            bool refresh = bool.Parse(json.GetValue("refresh").ToString());
            string value = json.GetValue("value").ToString();
            // The client's text is written verbatim over the current protocol file.
            System.IO.File.WriteAllText(path, value);
            // Clearing the previous name makes OpenProtocol reload even though the file name has
            // not changed. The new raw file is then sent back.
            PreviousProtocolFIleName = "";
            OpenProtocol(ProtocolFileName, ProtocolPath);

            SendRawPanelData();
        }

        private void SetScreenResolution(JObject json)
        {
            // Pixel geometry is the stored proportion times the new size, truncated by the cast.
            // For example, PropotionalW 0.25 at width 1920 gives 480, and 0.333 at 1000 gives 333.
            Basic.Width = double.Parse(json.GetValue("width").ToString());
            Basic.Height = double.Parse(json.GetValue("height").ToString());
            for (int i = 0; i < Panel.Length; i++)
            {
                Panel[i].Width = (int)((double)Panel[i].PropotionalW * Basic.Width);
                Panel[i].Height = (int)((double)Panel[i].PropotionalH * Basic.Height);
                Panel[i].Xposition = (int)((double)Panel[i].PropotionalX * Basic.Width);
                Panel[i].Yposition = (int)((double)Panel[i].PropotionalY * Basic.Height);
            }
        }

        private void OpenProtocol(string filename, string path)
        {
            ProtocolFileName = filename;
            ProtocolPath = path;

            // ".SBT" is appended unless ".sbt" already appears in the lower-cased name. For
            // example, "test" becomes "test.SBT".
            if (!ProtocolFileName.ToLower().Contains(".sbt"))
            {
                ProtocolFileName += ".SBT";
            }
            //check password then open the file
            if (Basic.PasswordValid[Basic.valdeLio] == 1)
            {
                // Asking for the same file again does nothing here, apart from the title refresh
                // at the end.
                if (ProtocolFileName != PreviousProtocolFIleName)
                {
                    if (System.IO.File.Exists(ProtocolFileName))
                    {
                        // The name is remembered only when the file existed, so the Baseline
                        // fallback is never marked as already loaded.
                        PreviousProtocolFIleName = ProtocolFileName;
                        Console.WriteLine("file exists");
                        OpenTemplate();
                    }
                    else
                    {
                        Console.WriteLine("file dont exists");
                        ProtocolFileName = Path.Combine(ProtocolPath, "Baseline");
                        OpenTemplate();

                    }
                }
            }
            else Console.WriteLine("calbeRel is not activated");
            // Runs whether or not a file was opened, so it needs PlayBoxPanel to exist already.
            PlayBoxPanel.ShowTitle();
        }
        private void SetProtocol(JObject json)
        {
            Console.WriteLine("setting protocol");
            string filename = json.GetValue("value").ToString();

            bool androidprotocol = false;

            try
            {
                // A request without "path" throws before the assignment. ProtocolPath then keeps
                // its previous value and only the catch runs.
                ProtocolPath = json.GetValue("path").ToString();

                Console.WriteLine("protocol path is: " + ProtocolPath);

                if (ProtocolPath.StartsWith("file://"))
                {
                    androidprotocol = true;
                    ProtocolPath = ProtocolPath.Remove(0, 6).Replace("%20", " ");

                    string[] parts = ProtocolPath.Split('/');
                    ProtocolPath = "";
                    for (int i = 0; i < parts.Length - 3; i++)
                    {
                        if (parts[i] != "/" && !string.IsNullOrEmpty(parts[i]) && parts[i].Length > 0)
                        {
                            ProtocolPath = ProtocolPath + parts[i] + "\\";
                        }
                    }


                }
                Console.WriteLine("final fileaddress is: " + ProtocolPath);

            }
            catch (Exception ex)
            {

            }

            if (androidprotocol)
            {
                ProtocolFileName = ProtocolPath + "Protocol\\" + filename;
            }
            else
            {
                // On Linux the client's path is ignored, and the Protocol folder under the current
                // directory is used.
                if(Basic.isLinux)
                {

                    ProtocolPath = Path.Combine(Directory.GetCurrentDirectory(), "Protocol");
                    ProtocolFileName = Path.Combine(ProtocolPath, json.GetValue("value").ToString());
                    Console.WriteLine("linux file name: " + ProtocolFileName);
                    Console.WriteLine("linux path: " + ProtocolFileName);


                }
                else
                {
                    ProtocolFileName = ProtocolPath + "\\" + filename;
                }
                
            }

            OpenProtocol(ProtocolFileName, ProtocolPath);
        }
        void SendSelectedUser()
        {
            // -1 means no user is selected. Otherwise that index is sent as a full record with
            // msgtype "selected user data".
            if(Basic.userID != -1)
            {
                SendUserDataToClient(new int[] { Basic.userID }, "selected user data");
            }
        }
        void HandleGetUsersRequest()
        {
            UserDatabase userDatabase = new UserDatabase();

            // Each readable row becomes one "userlist" message. A first name, last name or address
            // starting with seven spaces is sent as a single space.
            int totalUserAvailable = userDatabase.GetCurrentRow();
            for (int i = 0; i < totalUserAvailable; i++)
            {
                if (userDatabase.Read(i) == "")
                {
                    JObject json = new JObject();
                    json.Add("msgtype", "userlist");

                    if (userDatabase.DBRecord.FirstName.StartsWith("       "))
                    {
                        json.Add("fname", " ");
                    }
                    else
                    {
                        json.Add("fname", userDatabase.DBRecord.FirstName);
                    }
                    if (userDatabase.DBRecord.LastName.StartsWith("       "))
                    {
                        json.Add("lname", " ");
                    }
                    else
                    {
                        json.Add("lname", userDatabase.DBRecord.LastName);
                    }

                    if (userDatabase.DBRecord.Address.StartsWith("       "))
                    {
                        json.Add("address", " ");
                    }
                    else
                    {
                        json.Add("address", userDatabase.DBRecord.Address);
                    }
                    json.Add("tel", userDatabase.DBRecord.telephone);
                    json.Add("userID", userDatabase.DBRecord.ID);
                    SendStringData(JsonConvert.SerializeObject(json));

                }

            }
        }

        //---------------Send and receive Protocol and token block---------------TCP Function-----
        private void SendPanelData()
        {
            // The layout is read from the file on disk, not from JsonTemplate. A missing file
            // throws and is caught in SocketDataReceived.
            string fileData = System.IO.File.ReadAllText(ProtocolFileName);
            JObject json = JObject.Parse(fileData);
            Newtonsoft.Json.Linq.JObject token1 = (Newtonsoft.Json.Linq.JObject)json.GetValue("PagesNames");


            JArray pagenames = new JArray();
            ushort i = 0;

            // Reads P1Name upward and stops at the first missing key. With P1Name, P2Name and
            // P4Name only two names are sent.
            while (true)
            {
                i++;
                JToken token = token1["P" + i.ToString() + "Name"];
                if (token == null)
                {
                    break;
                }
                else
                {
                    pagenames.Add(token.ToString());
                }
            }

            JObject pagenamesjson = new JObject();
            pagenamesjson.Add("msgtype", "pagenames");
            pagenamesjson.Add("pagenames", pagenames);

            SendStringData(JsonConvert.SerializeObject(pagenamesjson));
            int length = Panel.GetLength(0);
            string playboxjson = GetPanelsData(0, true);////////////////PlayBox must be issued before other panels
            SendStringData(playboxjson);
            // Null slots are skipped, so only built panels are sent after the play box.
            for (int i1 = 0; i1 < Panel.Length; i1++)
            {
                if (Panel[i1] != null)
                {
                    string panelJson = GetPanelsData(i1);
                    SendStringData(panelJson);
                }


            }
            // Tells the client that the last createpanel message has been sent.
            SendSimpleText("all panels created", "1");
            SaveActive = "Disable";

        }

        private void SendRawPanelData()
        {
            if (System.IO.File.Exists(ProtocolFileName))
            {
                string fileData = System.IO.File.ReadAllText(ProtocolFileName);

                // The whole protocol file goes out as UTF-8 bytes labelled sendRawPanelData.
                // Nothing is sent if the file is missing.
                SendBinaryData(System.Text.Encoding.UTF8.GetBytes(fileData), SendTypes.sendRawPanelData);
                SaveActive = "Disable";
            }
        }

        public void AddUser(JObject json)
        {
            string fname, lname, address, chief;

            long tel = -1;

            ulong ID = 0;

            // An empty userID is accepted and leaves ID at 0. A non-empty, non-numeric one is
            // rejected with "false".
            if (!ulong.TryParse(json.GetValue("userID").ToString(), out ID) && json.GetValue("userID").ToString() != "")
            {
                SendSimpleText("useradd", "false");
                return;
            }

            short age;

            byte gender;

            byte hand = 0;

            UserDatabase userDatabase = new UserDatabase();

            // When the patient number already exists, the else branch reads that row, writes it
            // back unchanged and replies "user already exists".
            int index = userDatabase.Find(ID, "userID");

            if (index == -1)
            {
                string tech = json.GetValue("tech").ToString();

                TechnicianDatabase technicianDatabase = new TechnicianDatabase();

                // The technician is looked up by name. When none matches, nothing is added and no
                // reply is sent.
                int techID = technicianDatabase.Find(tech, "name");

                if (techID > -1)
                {
                    fname = json.GetValue("fname").ToString();
                    lname = json.GetValue("lname").ToString();
                    address = json.GetValue("address").ToString();
                    chief = json.GetValue("chief").ToString();
                    // TryParse writes 0 on failure, so a bad tel or age is stored as 0.
                    long.TryParse(json.GetValue("tel").ToString(), out tel);
                    short.TryParse(json.GetValue("age").ToString(), out age);
                    // Gender "m" is stored as 1 and anything else as 0. Hand "l" is stored as 0
                    // and anything else as 1.
                    if (json.GetValue("gender").ToString() == "m")
                    {
                        gender = 1;
                    }
                    else
                    {
                        gender = 0;
                    }

                    string[] drugss = json.GetValue("drugs").ToString().Split(',');
                    string[] history = json.GetValue("medicalhistory").ToString().Split(',');

                    if (json.GetValue("hand").ToString() == "l")
                    {
                        hand = 0;
                    }
                    else
                    {
                        hand = 1;
                    }
                    
                    if (fname == null)
                    {
                        fname = "";
                    }
                    if (lname == null)
                    {
                        lname = "";
                    }
                    if (address == null)
                    {
                        address = "";
                    }

                    UserDatabase userDatabase1 = new UserDatabase();

                    userDatabase1.DBRecord.FirstName = fname;
                    userDatabase1.DBRecord.LastName = lname;
                    userDatabase1.DBRecord.Address = address;
                    userDatabase1.DBRecord.telephone = tel;
                    userDatabase1.DBRecord.userID = ID;
                    userDatabase1.DBRecord.age = age;
                    userDatabase1.DBRecord.handedness = hand;
                    userDatabase1.DBRecord.gender = gender;
                    userDatabase1.DBRecord.chiefComplaint = chief;
                    userDatabase1.DBRecord.techID = techID;

                    // Comma-separated ids fill the record array up to its length. A non-numeric
                    // entry parses to 0 and is stored, so "3,x,7" gives 3, 0, 7.
                    for (int i = 0; i < drugss.Length; i++)
                    {
                        if (i < userDatabase1.DBRecord.drugs.Length)
                        {
                            short de = -1;
                            short.TryParse(drugss[i], out de);
                            if(de != -1)
                            {
                                userDatabase1.DBRecord.drugs[i] = de;
                            }
                        }
                    }

                    for (int i = 0; i < history.Length; i++)
                    {
                        if (i < userDatabase1.DBRecord.medicalHistory.Length)
                        {
                            short de = -1;
                            short.TryParse(history[i], out de);
                            if (de != -1)
                            {
                                userDatabase1.DBRecord.medicalHistory[i] = de;
                            }
                        }
                    }

                    // Add returning -1 produces a "false" reply.
                    int status = userDatabase1.Add();

                    if (status != -1)
                    {
                        SendSimpleText("useradd", "true");
                    }
                    else
                    {
                        SendSimpleText("useradd", "false");
                    }
                }
            }
            else
            {
                UserDatabase userDatabase1 = new UserDatabase();

                userDatabase1.Read(index);

                userDatabase1.Update(userDatabase1.DBRecord.ID);

                SendSimpleText("useradd", "user already exists");
            }
           
            
            
        }

        public void SearchInUsersCompleteResponse(JObject json)
        {
            ulong id;
            // A non-numeric value is ignored with no reply. Matches are sent as full records with
            // msgtype "useraddsearch".
            if (ulong.TryParse(json.GetValue("value").ToString(), out id))
            {
                UserDatabase userDatabase = new UserDatabase();
                int[] idx = userDatabase.Search(id, "userID", true);
                SendUserDataToClient(idx, "useraddsearch");
            }
        }
        private void SearchInUsers0(JObject json)
        {
            bool isInt;
            // If "isUserID" is not a bool, nothing is searched or sent.
            if (bool.TryParse(json.GetValue("isUserID").ToString(), out isInt))
            {
                UserDatabase userDatabase = new UserDatabase();
                if (isInt)
                {
                    // user id search*********************************
                    ulong value;
                    if (ulong.TryParse(json.GetValue("value").ToString(), out value))
                    {
                        int[] idx = userDatabase.Search(value, "userID", true);
                        for(int i =0;i < idx.Length;i++)
                        {
                            if (userDatabase.Read(idx[i]) == "")
                            {
                                SendTemoUser(userDatabase);
                            }
                        }
                    }
                }
                else
                {

                    string value = json.GetValue("value").ToString();
                    // First-name hits come first, then last-name hits not already present. For
                    // example, [2,5] and [5,7] give [2,5,7].
                    int[] idxf = userDatabase.Search(value, "FirstName", true);
                    int[] idxl = userDatabase.Search(value, "LastName", true);
                    List<int> returns = new List<int>(idxf.Length + idxl.Length);
                    for (int i = 0; i < idxf.Length; i++)
                    {
                        returns.Add(idxf[i]);
                    }

                    for (int i = 0; i < idxl.Length; i++)
                    {
                        if (!returns.Contains(idxl[i]))
                        {
                            returns.Add(idxl[i]);
                        }
                    }

                    for (int i = 0; i < returns.Count; i++)
                    {
                        if (userDatabase.Read(returns[i]) == "")
                        {
                            SendTemoUser(userDatabase);
                        }
                    }

                }
            }
        }

        void SendTemoUser(UserDatabase userDatabase)
        {
            string fullName = "";
            // A part starting with four spaces is left out. A blank first name with last name
            // "Doe" gives " Doe".
            if (!userDatabase.DBRecord.FirstName.StartsWith("    "))
            {
                fullName +=  userDatabase.DBRecord.FirstName;
            }

            if (!userDatabase.DBRecord.LastName.StartsWith("    "))
            {
                fullName = fullName + " " + userDatabase.DBRecord.LastName;
            }

            ulong userID = userDatabase.DBRecord.userID;

            JObject json = new JObject();
            json.Add("msgtype", "tempusers");
            json.Add("name", fullName);
            // Both numbers are sent: userID is the patient number and ID is the record id.
            json.Add("userID", userID);
            json.Add("ID", userDatabase.DBRecord.ID);
            SendStringData(JsonConvert.SerializeObject(json));
        }

        void HandleClientPanelRequest(JObject json)
        {
            int id = -1;
            try
            {
                // A non-numeric or missing panelID throws and is ignored by the catch.
                id = int.Parse(json.GetValue("panelID").ToString());
                if (id != -1)
                {
                    if (PlayBoxPanel.PanelNumber == id)
                    {
                        PlayBoxPanel.ClientPanelRequest(json);
                    }
                    else
                    {
                        // With no break, every panel whose number matches receives the request,
                        // unlike the type 0 routing.
                        for (int i = 0; i < Panel.Length; i++)
                        {
                            if (Panel[i].PanelNumber == id)
                            {
                                Panel[i].ClientPanelRequest(json);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void AddDrugs(JObject json)
        {
            string name = json.GetValue("name").ToString();
            int[] indexs = null;
            DrugsDatabase drugsDatabase = new DrugsDatabase();
            // A name that is already present is rejected. Otherwise the record is added and the
            // result reported under "drug add".
            indexs = drugsDatabase.Search(name, "name", false, 1);

            if (indexs.Length != 0)
            {
                SendSimpleText("drug add", "already exists");
            }
            else
            {
                
                drugsDatabase.DBRecord.name = name;
                if(drugsDatabase.Add() != -1)
                {
                    SendSimpleText("drug add", "sickness added");
                }
                else
                {
                    SendSimpleText("drug add", "can't add to database");
                }
            }
        }
        private void AddSickness(JObject json)
        {
            string name = json.GetValue("name").ToString();
            int[] indexs = null;
            SicknessDatabase sicknessd = new SicknessDatabase();
            // A name that is already present is rejected. Otherwise the record is added and the
            // result reported under "sickness add".
            indexs = sicknessd.Search(name, "name", false, 1);

            if(indexs.Length != 0)
            {
                SendSimpleText("sickness add", "already exists");
            }
            else
            {
                sicknessd.DBRecord.name = name;

                if(sicknessd.Add() != -1)
                {
                    SendSimpleText("sickness add", "sickness added");
                }
                else
                {
                    SendSimpleText("sickness add", "can't add to database");
                }
            }
        }

        void SendUserDataToClient(int[] indexes, string msgtype)
        {
            UserDatabase userDatabase = new UserDatabase();
            // An empty index list produces a single "userlist" reply saying the user does not
            // exist. Rows whose Read fails are skipped without a reply.
            if (indexes.Length != 0)
            {
                for (int j = 0; j < indexes.Length; j++)
                {
                    if (userDatabase.Read(indexes[j]) == "")
                    {
                        JObject userJson = new JObject();
                        userJson.Add("msgtype", msgtype);

                        string firstname;

                        // A first name starting with five spaces, or a last name, address or
                        // complaint starting with four, is sent as a single space.
                        if (userDatabase.DBRecord.FirstName.StartsWith("     "))
                        {
                            firstname = " ";
                        }
                        else
                        {
                            firstname = userDatabase.DBRecord.FirstName;
                        }

                        string lastname;

                        if (userDatabase.DBRecord.LastName.StartsWith("    "))
                        {
                            lastname = " ";
                        }
                        else
                        {
                            lastname = userDatabase.DBRecord.LastName;
                        }

                        string hand;

                        // Handedness 0 is sent as "c" and any other value as "r".
                        if (userDatabase.DBRecord.handedness == 0)
                        {
                            hand = "c";
                        }
                        else
                        {
                            hand = "r";
                        }

                        string address;

                        if (userDatabase.DBRecord.Address.StartsWith("    "))
                        {
                            address = " ";
                        }
                        else
                        {
                            address = userDatabase.DBRecord.Address;
                        }

                        string chief;

                        if (userDatabase.DBRecord.chiefComplaint.StartsWith("    "))
                        {
                            chief = " ";
                        }
                        else
                        {
                            chief = userDatabase.DBRecord.chiefComplaint;
                        }

                       

                        string techName;

                        JArray drugsArray = new JArray();

                        DrugsDatabase drugsDatabase = new DrugsDatabase();
                        // Each stored drug and history id is turned into a name. Ids whose Read
                        // fails are left out of the arrays.
                        for (int i = 0; i < userDatabase.DBRecord.drugs.Length; i ++)
                        {
                            if(drugsDatabase.Read(userDatabase.DBRecord.drugs[i]) == "")
                            {
                                drugsArray.Add(drugsDatabase.DBRecord.name);
                            }
                        }

                        SicknessDatabase sicknessDatabase = new SicknessDatabase();

   
                        JArray historyArray = new JArray();

                        for(int i = 0; i < userDatabase.DBRecord.medicalHistory.Length; i ++)
                        {
                            if(sicknessDatabase.Read(userDatabase.DBRecord.medicalHistory[i]) == "")
                            {
                                historyArray.Add(sicknessDatabase.DBRecord.name);
                            }
                        }


                        TechnicianDatabase technicianDatabase = new TechnicianDatabase();

                        techName = "";
                        // techName stays empty when the technician record cannot be read.
                        if(technicianDatabase.Read(userDatabase.DBRecord.techID) == "")
                        {
                            techName = technicianDatabase.DBRecord.name;
                        }


                        userJson.Add("ID", userDatabase.DBRecord.ID);
                        userJson.Add("fname", firstname);
                        userJson.Add("lname", lastname);
                        userJson.Add("address", address);
                        userJson.Add("hand", hand);
                        userJson.Add("age", userDatabase.DBRecord.age);
                        
                        userJson.Add("tel", userDatabase.DBRecord.telephone);
                        userJson.Add("userID", userDatabase.DBRecord.userID);
                        userJson.Add("medicalhistory", historyArray);
                        userJson.Add("drugs", drugsArray);
                        userJson.Add("status", userDatabase.DBRecord.Status);
                        userJson.Add("tech", techName);
  
                        


                        if (userDatabase.DBRecord.gender == 1)
                        {
                            userJson.Add("gender", "m");
                        }
                        else
                        {
                            userJson.Add("gender", "f");
                        }

                        userJson.Add("chief", chief);
                        SendStringData(JsonConvert.SerializeObject(userJson));
                    }
                }
            }
            else
            {
                SendSimpleText("userlist", "user not exists");
            }
        }
        private string GetValueFromArray(JObject json, string tag)
        {
            JArray jar = new JArray(json.GetValue(tag));
            byte[] bb = new byte[jar.Count];
            for (short j = 0; j < jar.Count; j++)
            {
                bb[j] = (byte)jar[j];
            }
            return "";
        }
        private void SendSimpleText(string msgtype, string value)
        {
            // Builds the two-field message {"msgtype": msgtype, "value": value} used for most
            // replies, and sends it to all clients.
            JObject json = new JObject();
            json.Add("msgtype", msgtype);
            json.Add("value", value);
            SendStringData(JsonConvert.SerializeObject(json));
        }
        private void SendToSocket(SendTypes sendType, byte[] data, MessageType messageType, bool typeNeeded)
        {
        }


        //------------------------End of tcp function block------------

        private string GetPanelsData(int findex, bool isPlaybox = false)
        {
            // When isPlaybox is true the play box is used and findex is ignored.
            SBPanel panel;
            if (isPlaybox)
            {
                panel = PlayBoxPanel;
            }
            else
            {
                panel = Panel[findex];
            }
            JObject jsonValue = new JObject();
            {
                jsonValue.Add("paneltype", panel.ObjectType.ToUpper());
                jsonValue.Add("msgtype", "createpanel");
                // Each createpanel message carries the DAQ horizontal scale together with the
                // panel's proportional position and size.
                jsonValue.Add("daqScale", eBridgeDAQ.eBridgeProperties.horizentalScale);
                jsonValue.Add("panelid", panel.PanelNumber);
                jsonValue.Add("panelname", panel.Name);
                jsonValue.Add("pagenumber", panel.PageNumber);
                jsonValue.Add("x", panel.PropotionalX);
                jsonValue.Add("y", panel.PropotionalY);
                jsonValue.Add("w", panel.PropotionalW);
                jsonValue.Add("h", panel.PropotionalH);
            };
            JArray jsonValue1 = new JArray();
            // Null variable slots are skipped. Each remaining variable becomes one object in
            // "variables".
            for (int i1 = 0; i1 < panel.SettingTable1.VariablePoint.Length; i1++)
            {
                if (panel.SettingTable1.VariablePoint[i1] != null)
                {
                    JObject json = new JObject();

                    string name = "";
                    string defaultv = "";
                    string svalue = "";
                    
                    string nvalue = "";
                    if (panel.SettingTable1.VariablePoint[i1].Name != null)
                    {
                        if(panel.SettingTable1.VariablePoint[i1].Name.ToLower() == "pattern")
                        {
                            // ChannelToPattern's result is written back into the panel's setting,
                            // so the changed value stays after this call.
                            panel.SettingTable1.VariablePoint[i1].ValueString = panel.ChannelToPattern(panel.SettingTable1.VariablePoint[i1].ValueString);
                        }
                        name = panel.SettingTable1.VariablePoint[i1].Name;
                    }
                    if (panel.SettingTable1.VariablePoint[i1].DefaultValues != null)
                        defaultv = panel.SettingTable1.VariablePoint[i1].DefaultValues;
                    // Numeric variables send a unit-formatted svalue and the raw number as nvalue.
                    // Text variables send their string with an empty nvalue.
                    if (panel.SettingTable1.VariablePoint[i1].IsaNumber)
                    {
                        svalue = panel.SettingTable1.NumberToUnit(panel.SettingTable1.VariablePoint[i1].Value);
                        nvalue = panel.SettingTable1.VariablePoint[i1].Value.ToString();
                    }
                    else
                    {
                        svalue = panel.SettingTable1.VariablePoint[i1].ValueString;
                    }

                    json.Add("name", name);
                    json.Add("default", defaultv);
                    json.Add("svalue", svalue);
                    json.Add("nvalue", nvalue);
                    json.Add("multiselect", panel.SettingTable1.VariablePoint[i1].MultiSelect);
                    json.Add("shortcut", panel.SettingTable1.VariablePoint[i1].ShortCutEnable);
                    jsonValue1.Add(json);

                }

            } ;

            List<bool> shortCuts = panel.SettingTable1.VariablePoint.Where(v => v != null).Select(v => v.ShortCutEnable).ToList();
            jsonValue.Add("variables", jsonValue1);

            return JsonConvert.SerializeObject(jsonValue);
        }

        private void InitRecord()
        {
            // Recording setup runs only on Linux, where the DAQ HTTP listener is started with an
            // empty argument.
            if (Basic.isLinux)
            {
                Console.WriteLine("initing record");
                eBridgeDAQ.InitHttpListener("");
            }
        }
    }

}
