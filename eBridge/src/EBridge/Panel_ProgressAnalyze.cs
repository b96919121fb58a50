/*
 * Replays a progress file written by Panel_Progress to the client when the client sends an
 * "analyze" message. StartAnalyze reads the file at Panel_FileManager.fileAddress twice. The first
 * pass counts data lines; the second sends a JSON summary parsed from the header, then one binary
 * message per data line. If the file has fewer lines than the count, zero-filled messages are sent
 * for the rest. Reading errors are written to the console, and the elapsed time is printed
 * afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using eBridge;
using static eBridge.eBridgeDAQ;
using SBPanel = calbeRel.SBPanel;
using midaTra;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eBridge
{
    public class Panel_ProgressAnalyze : SBPanel
    {
        public Panel_ProgressAnalyze(JObject JData)
        {

            PanelData = JData;
            ObjectType = PanelData.GetValue("Type").ToString();
            Init(PanelData);
            AddVariable();
        }
        public override void ClientPanelRequest(JObject json)
        {
            try
            {
                
                // Any exception here, including a missing msgtype, is swallowed, and other
                // msgtypes are ignored.
                string msgtype = json.GetValue("msgtype").ToString();
                switch (msgtype)
                {
                    case "analyze":
                        StartAnalyze();
                        break;
                    
                }
            }
            catch { }
        }
        
        private void StartAnalyze()
        {
           
            try
            {
                int nLines = 0;
                int scoreCount = -1;
                Stopwatch sw1 = Stopwatch.StartNew();
                StreamReader reader = null;
                try {
                    string line;
                    int logicPanelCounts = -1;
                    double verticalscale = -1;

                    using (StreamReader file = System.IO.File.OpenText(Panel_FileManager.fileAddress))
                    {
                        // The first line is the header and is not counted; of the rest, only lines
                        // not starting with two spaces are counted.
                        line = file.ReadLine();
                        while ((line = file.ReadLine()) != null)
                        {
                            if (!line.StartsWith("  "))
                            {
                                nLines++;
                            }
                        }
                    }
                    // it was important just for statistical report
                    if(nLines < 1950)
                    {
                        // The count is raised to at least 1950, so a file with 100 data lines is
                        // reported as 1950 and padded below with 1850 zero messages.
                        nLines = 1950;
                    }

                    reader = System.IO.File.OpenText(Panel_FileManager.fileAddress);
                    line = reader.ReadLine();

                    var json = new JObject();
                    json.Add("msgtype", "analyzeprogresslength");
                    json.Add("value", nLines);
                    // Header fields are the bar names, the scale as prefixed text, the scale as a
                    // number and the game count; for example, A, B, 500m, 0.5, 1 gives
                    // logicPanelCounts 2, verticalscale 0.5 and scoreCount 1. An empty file leaves
                    // line null, and the Split throws into the catch below.
                    var lengthBars = line.Split('\t');
                    logicPanelCounts = lengthBars.Length - 3;
                    verticalscale = double.Parse(lengthBars[lengthBars.Length - 2]);
                    json.Add("verticalscale", lengthBars[lengthBars.Length - 3]);
                    scoreCount = int.Parse(lengthBars[lengthBars.Length - 1]);
                    json.Add("scoreCount", scoreCount);
                    json.Add("logicPanelCounts", logicPanelCounts);
                    var jsonbarname = new JArray();
                    for (int i = 0; i < lengthBars.Length - 3; i++)
                    {
                        jsonbarname.Add(lengthBars[i]);
                    }
                    json.Add("barNames", jsonbarname);

                    if (scoreCount != -1)
                    {
                        SendStringToClient(JsonConvert.SerializeObject(json));
                        

                        int i1 = 0;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Lines starting with a single space are skipped here; i1 counts the
                            // lines sent.
                            if (!line.StartsWith(" "))
                            {
                                i1++;
                                var d1 = line.Split('\t');
                                // There is no 12-byte header as in the live packet: bars come
                                // first at 8 bytes each, then scores at 4 bytes each, so 2 bars
                                // and 1 game give 20 bytes.
                                byte[] data = new byte[8 * logicPanelCounts + 4 * scoreCount];
                                for (Int16 j = 0; j < logicPanelCounts; j++)
                                {
                                    // Bar j sits after the scoreCount score fields, so with one
                                    // game bar 0 is field 1; for example, 120 with scale 0.5 and
                                    // verticalScale 1 becomes 240.
                                    var d = double.Parse(d1[j + scoreCount]) / (verticalscale * eBridgeProperties.verticalScale);
                                    Array.Copy(BitConverter.GetBytes(d), 0, data, j * 8, 8);
                                }
                                for (Int16 j = 0; j < scoreCount; j++)
                                {
                                    Array.Copy(BitConverter.GetBytes(int.Parse(d1[j])), 0, data, logicPanelCounts * 8 + j * 4, 4);
                                }
                                SendBinaryToClient(data, ProcessingCodes.SendTypes.updateAnalyzeProgress);
                                // Sleep(0) yields the rest of the time slice between messages.
                                Thread.Sleep(0);
                            }

                        }
                        reader.Close();
                        reader.Dispose();

                        // Pads up to nLines; a new byte array is already all zeros, so each
                        // padding message carries zero for every bar and score.
                        for (int i = i1; i < nLines; i++)
                        {
                            byte[] data = new byte[8 * logicPanelCounts + 4 * scoreCount];
                            for (Int16 j = 1; j < logicPanelCounts; j++)
                            {
                                double d = 0;
                                Array.Copy(BitConverter.GetBytes(d), 0, data, j * 8, 8);
                            }
                            for (Int16 j = 0; j < scoreCount; j++)
                            {
                                Array.Copy(BitConverter.GetBytes(0), 0, data, logicPanelCounts * 8 + j * 4, 4);
                            }
                            SendBinaryToClient(data, ProcessingCodes.SendTypes.updateAnalyzeProgress);
                            Thread.Sleep(0);
                        }
                       
                    }
                }catch(Exception e)
                {
                    // Bad numbers, missing fields or an unreadable file end the replay here once
                    // the reader is disposed, and the client gets no error message.
                    Console.WriteLine(e.Message);
                    if(reader != null)
                    {
                        reader.Dispose();
                    }
                }
                sw1.Stop();
                var lastLine = sw1.ElapsedMilliseconds;
                Console.WriteLine("tipe elapsed:" + lastLine.ToString());
            }
            catch
            {
                // Reached only by exceptions that escape the inner handler.
                SendSimpleText("error", "can't read file");
             }
            
        }
    }
}
