/*
 * Serves a file manager panel that answers client requests about users and their stored report
 * files. Each request enters through ClientPanelRequest, which routes numeric msgtype values
 * through the ClientRequestTypes enum and the text value "setanalyzefile" by name. The user list
 * and user search both collect row indexes into UserDatabase and pass them to
 * SendUserDataToClient, which sends one JSON message per readable record. Report listing and
 * analyze-file selection act on the static Basic.userID and Basic.fileID values, and the selection
 * also updates the static fileAddress and the ProcessingCodes and eBridgeDAQ settings.
 */
using eBridge.database;
using eBridge.valdeLioLinux.SB_Panel;
using eBridge;
using SBPanel = calbeRel.SBPanel;
using midaTraDAQ = eBridge.eBridgeDAQ;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace midaTra
{
    public class Panel_FileManager : SBPanel
    {

        /// <summary>
        /// Static, so one value is shared by every panel instance; SetAnalyzeFile sets it to the
        /// selected file's address with ".txt" appended.
        /// </summary>
        public static string fileAddress = "";
        /// <summary>
        /// PanelData must be assigned before Init and AddVariable run, because ObjectType is read
        /// from its "Type" entry and Init receives it.
        /// </summary>
        public Panel_FileManager(JObject JData)
        {

            PanelData = JData;
            ObjectType = PanelData.GetValue("Type").ToString();
            Init(PanelData);
            AddVariable();
        }
        

        /// <summary>
        /// The base handler runs first; after it, a msgtype that parses as an integer is matched
        /// against ClientRequestTypes, and any other text is matched by name.
        /// </summary>
        public override void ClientPanelRequest(JObject json)
        {
            base.ClientPanelRequest(json);
            int msgType = -1;
            string msgTypeStr = json.GetValue("msgtype").ToString();
            bool success = int.TryParse(msgTypeStr, out msgType);
            if (success)
            {
                switch (msgType)
                {
                    case (int)ClientRequestTypes.getUserFiles:
                        GetUserFiles(json);
                        break;

                    case (int)ClientRequestTypes.searchinusers:
                        SerachInUsers(json);
                        break;

                    case (int)ClientRequestTypes.GetUserList:
                        GetUserList();

                        break;
                }

            }
            else
            {
                switch (msgTypeStr)
                {
                    case "setanalyzefile":
                        SetAnalyzeFile(json);
                        break;

                }

            }


        }

        /// <summary>
        /// Sends every user: with GetCurrentRow returning 3, the indexes sent are 0, 1 and 2.
        /// </summary>
        private void GetUserList()
        {

            UserDatabase d = new UserDatabase();
            int numberOfUsers = d.GetCurrentRow();
            int[] temp = new int[numberOfUsers];
            for (int i = 0; i < temp.Length; i++)
            {
                temp[i] = i;
            }

            this.SendUserDataToClient(temp, ClientRequestTypes.GetUserList);


        }
        /// <summary>
        /// Maps the client's key to a UserDatabase column; an unlisted key leaves temp null, so the
        /// client gets the "user not exists" text.
        /// </summary>
        private void SerachInUsers(JObject json)
        {
            string key = json.GetValue("key").ToString();

            string value = json.GetValue("value").ToString();
            UserDatabase d = new UserDatabase();
            int[] temp = null;
            switch (key)
            {
                case "fname":
                    temp = d.Search(value, "FirstName", false);
                    break;
                case "lname":
                    temp = d.Search(value, "LastName", false);
                    break;
                case "userID":
                    temp = d.Search(value, "userID", false);
                    break;
                case "telephone":
                    temp = d.Search(value, "telephone", false);
                    break;

            }


            this.SendUserDataToClient(temp, ClientRequestTypes.searchinusers);


        }
        /// <summary>
        /// Lists reports for the user held in Basic.userID, not for anything named in the request.
        /// </summary>
        private void GetUserFiles(JObject json)
        {
            try
            {
                UserDatabase UD = new UserDatabase();
                int[] temp;
                ReportDatabase rd = new ReportDatabase();
                temp = rd.Search(Basic.userID, "userID", false, rd.GetCurrentRow());

                int max = 30;
                if (temp.Length < max)
                {
                    max = temp.Length;
                }
                List<string> files = new List<string>(temp.Length);
                // Walks the matches from last to first, so records are sent in the reverse of the
                // order Search returned them.
                for (int i = temp.Length - 1; i >= 0; i--)
                {
                    // Only a record whose Read returns an empty string is sent; any other result
                    // sends an error text, and the loop goes on to the next index.
                    if (rd.Read(temp[i]) == "")
                    {
                        JObject json1 = new JObject();
                        json1.Add("msgtype", "userfiles");
                        json1.Add("date", rd.ShowIranianDateTime(rd.DBRecord.Date));

                        // A report beginning with ten spaces counts as blank and is sent as a
                        // single space.
                        if (rd.DBRecord.report.StartsWith("          "))
                            json1.Add("report", " ");
                        else
                            json1.Add("report", rd.DBRecord.report);
                        json1.Add("fileID", rd.DBRecord.ID);
                        json1.Add("protocol", rd.DBRecord.protocol);
                        Console.WriteLine(rd.DBRecord.protocol);

                        SendStringToClient(JsonConvert.SerializeObject(json1));
                        // Gathers each distinct protocol once, in the order first seen, for the
                        // closing "userprotocols" message.
                        if (!files.Contains(rd.DBRecord.protocol))
                        {
                            files.Add(rd.DBRecord.protocol);
                        }
                    }
                    else
                        SendSimpleText("userfiles", "error in reading user files");

                }
                // Sent after all "userfiles" messages, so the client receives the protocol list
                // last.
                JObject json2 = new JObject();
                json2.Add("msgtype", "userprotocols");
                JArray j1 = new JArray();
                for (int i = 0; i < files.Count; i++)
                {
                    j1.Add(files[i]);
                }
                json2.Add("value", j1);
                SendStringToClient(JsonConvert.SerializeObject(json2));
            }
            catch
            {
                SendSimpleText("userfiles", "error in receiving information");
            }

        }

        /// <summary>
        /// A value that does not parse as an integer is ignored, and no state changes.
        /// </summary>
        private void SetAnalyzeFile(JObject json)
        {
            int fileID = -1;
            if (int.TryParse(json.GetValue("value").ToString(), out fileID))
            {
                Basic.fileID = fileID;

                // The address gets ".txt" here, and the next line strips those four characters
                // again: "abc" becomes "abc.txt" for fileAddress and "abc" for SimulationFileName.
                fileAddress = FilesUtility.GetFileAddress(fileID) + ".txt";

                ProcessingCodes.SimulationFileName = fileAddress.Remove(fileAddress.Length - 4, 4);
                // Only in "Offline Play" mode is the device string rebuilt and the config saved;
                // in any other mode just Basic.fileID and the two names change.
                if (midaTraDAQ.ConnectionPort == "Offline Play")
                {
                    // With file name "abc" this gives "Offline Play@abc"; splitting on '@' makes
                    // Conn[0] "Offline Play", so ConnectionPort keeps that value.
                    midaTraDAQ.eDevice = midaTraDAQ.ConnectionPort + "@" + ProcessingCodes.SimulationFileName;
                    string[] Conn = midaTraDAQ.eDevice.Split('@');
                    if (Conn.Length > 1)
                    {
                        midaTraDAQ.ConnectionPort = Conn[0];
                    }//if
                    ProcessingCodes.SaveConfig();
                    ProcessingCodes.PlayBoxPanel.ShowTitle();
                }
            }

        }

        /// <summary>
        /// indexes are row numbers in UserDatabase; responseType is echoed in each message so the
        /// client can tell which request the list answers.
        /// </summary>
        private void SendUserDataToClient(int[] indexes, ClientRequestTypes responseType)
        {
            UserDatabase d = new UserDatabase();

            if (indexes != null && indexes.Length != 0)
            {
                for (int i = 0; i < indexes.Length; i++)
                {
                    // Rows that fail to read are skipped without a message.
                    if (d.Read(indexes[i]) == "")
                    {
                        JObject json = new JObject();

                        json.Add("msgtype", "userlist");
                        json.Add("reponsetype", (int)responseType);
                        string fname, lname;
                        // Fields padded with spaces are sent as a single space; the first name is
                        // tested for five leading spaces and the others for four.
                        if (d.DBRecord.FirstName.StartsWith("     "))
                            fname = " ";
                        else
                            fname = d.DBRecord.FirstName;
                        if (d.DBRecord.LastName.StartsWith("    "))
                            lname = " ";
                        else
                            lname = d.DBRecord.LastName;

                        string add;
                        if (d.DBRecord.Address.StartsWith("    "))
                            add = " ";
                        else
                            add = d.DBRecord.Address;

                        string chief;
                        if (d.DBRecord.chiefComplaint.StartsWith("    "))
                            chief = " ";
                        else
                            chief = d.DBRecord.chiefComplaint;

                        string hand;
                        // handedness 0 maps to "c" and any other value maps to "r".
                        if (d.DBRecord.handedness == 0)
                            hand = "c";
                        else
                            hand = "r";
                        JArray drugs = new JArray();
                        DrugsDatabase drugDatabase = new DrugsDatabase();
                        // drugs and medicalHistory hold row indexes into DrugsDatabase and
                        // SicknessDatabase; only the names of rows that read successfully are
                        // added.
                        for (int j = 0; j < d.DBRecord.drugs.Length; j++)
                        {
                            if (drugDatabase.Read(d.DBRecord.drugs[j]) == "")
                            {
                                drugs.Add(drugDatabase.DBRecord.name);
                            }
                        }
                        SicknessDatabase medDatabase = new SicknessDatabase();
                        JArray medHistory = new JArray();

                        for (int j = 0; j < d.DBRecord.medicalHistory.Length; j++)
                        {
                            if (medDatabase.Read(d.DBRecord.medicalHistory[j]) == "")
                            {
                                medHistory.Add(medDatabase.DBRecord.name);
                            }
                        }
                        json.Add("ID", d.DBRecord.ID);
                        json.Add("fname", fname);
                        json.Add("lname", lname);
                        json.Add("address", add);
                        json.Add("hand", hand);
                        json.Add("age", d.DBRecord.age);
                        json.Add("tel", d.DBRecord.telephone);
                        json.Add("userID", d.DBRecord.userID);
                        json.Add("medicalhistory", medHistory);
                        json.Add("drugs", drugs);
                        json.Add("status", d.DBRecord.Status);
                        // gender 1 maps to "m" and any other value maps to "f".
                        if (d.DBRecord.gender == 1)
                            json.Add("gender", "m");
                        else
                            json.Add("gender", "f");
                        json.Add("chief", chief);


                        // Each user goes out as its own message; a null or empty index array gets
                        // the single "user not exists" text.
                        SendStringToClient(JsonConvert.SerializeObject(json));
                    }
                }
            }
            else
                SendSimpleText("userlist", "user not exists");
        }



    }
}
