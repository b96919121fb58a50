using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using eBridge;
using EBridge.database.Sqlite;

namespace calbeRel
{
    /// <summary>
    /// The web side of a panel (eBridge server): what a headless panel sends to the client and the
    /// client's requests to it.
    /// </summary>
    public partial class SBPanel
    {
        public event OnSendBinaryData SendBinaryData;
        public event OnSendBinaryData SendBinaryDataToPatient;
        public event OnSendStringData SendStringData;
        /// <summary> Sum of the bar amplitudes since the last progress update, and the last such sum (-1 once read). </summary>
        public double DataSum = 0;
        public double LastDataSum = -1;
        public int lastScore = 0;
        public string Event = "";

        public void SendBinaryToClient(byte[] data, ProcessingCodes.SendTypes sendType)
        {
            if (SendBinaryData != null)
            {
                SendBinaryData(data, sendType);
            }
        }

        public void SendBinaryToPatient(byte[] data, ProcessingCodes.SendTypes sendType)
        {
            if (SendBinaryDataToPatient != null)
            {
                SendBinaryDataToPatient(data, sendType);
            }
        }

        public void SendStringToClient(string data)
        {
            if (SendStringData != null)
            {
                SendStringData(data);
            }
        }

        public void SendSimpleText(string msgtype, string value)
        {
            SendStringToClient(JsonConvert.SerializeObject(new JObject { { "msgtype", msgtype }, { "value", value } }));
        }

        /// <summary>
        /// A client changes a setting by name: the value is stored, the panel applies it and the
        /// new value goes back to the client.
        /// </summary>
        public virtual void ClientRequest(eBridge.valdeLioLinux.SB_Panel.ClientRequestData request)
        {
            for (int i = 0; i < SettingTable1.MemoryAllocationNumber; i++)
                if (SettingTable1.VariablePoint[i].Name.ToUpper() == request.command.ToUpper())
                {
                    SettingTable1.SetValue(i, request.value);
                    SettingTableProcess();
                    SendCommand(SettingTable1.VariablePoint[i]);
                    return;
                }
        }

        public virtual void ClientPanelRequest(JObject json)
        {
        }

        /// <summary> Sends the current value of one setting to the client. </summary>
        public virtual void SendCommand(SettingTable.SettingVariable settingVariable)
        {
            JObject JData = new JObject();
            JData.Add("msgtype", "updatevariable");
            JData.Add("panelid", PanelNumber);
            JData.Add("name", settingVariable.Name);
            JData.Add("svalue", settingVariable.Name.ToLower() == "pattern" ? ChannelToPattern(settingVariable.ValueString) : settingVariable.ValueString);
            JData.Add("nvalue", settingVariable.IsaNumber ? (JToken)settingVariable.Value : "");
            JData.Add("default", settingVariable.DefaultValues);
            SendStringToClient(JsonConvert.SerializeObject(JData));
        }

        /// <summary>
        /// A pattern is a montage of database.db: its channels are the "G1-G2" pairs of its
        /// displayed electrodes. Names that are no montage stay as they are.
        /// </summary>
        public string PatternToChannel(string pattern)
        {
            foreach (var montage in Montages())
                if (montage.Key == pattern) return montage.Value;
            return pattern;
        }

        public string ChannelToPattern(string channels)
        {
            foreach (var montage in Montages())
                if (montage.Value == channels) return montage.Key;
            return channels;
        }

        System.Collections.Generic.Dictionary<string, string> Montages()
        {
            var montages = new System.Collections.Generic.Dictionary<string, string>();
            if (!System.IO.File.Exists(DatabaseHelper.databasePath)) return montages;
            using (DatabaseHelper helper = new DatabaseHelper())
            {
                var names = helper.GetAllChannels().ToDictionary(c => c.Id, c => c.Name);
                foreach (Montage montage in helper.GetAllMontages())
                    montages[montage.Name] = string.Join(",", montage.Electrod.Where(e => e.Display)
                        .Select(e => names[e.G1Id] + (names.ContainsKey(e.G2Id) ? "-" + names[e.G2Id] : "")));
            }
            return montages;
        }

        public partial class DataMixer
        {
            /// <summary> The last 50 samples as the scope sends them: in display steps (Data / Vscale), clipped to 16 bits. </summary>
            public short[] dataArray16 = new short[50];

            public void Mix16(int ReadPointer, int Invert)
            {
                Mix(ReadPointer, Invert);
                dataArray16[ReadPointer % dataArray16.Length] = (short)System.Math.Max(short.MinValue, System.Math.Min(short.MaxValue, Data / Vscale));
            }
        }
    }
}
