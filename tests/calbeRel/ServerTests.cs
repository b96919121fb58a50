using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using eBridge;
using Newtonsoft.Json.Linq;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

/// <summary>
/// The eBridge server as a web client meets it: EbridgeProgram.Run(2) (as `mono eBridgeServer.exe 2`)
/// in a folder of its own, a WebSocket client on 127.0.0.1:4000. The server runs once per process,
/// and its tests run in the order written: the last one opens the protocol again.
/// </summary>
[Collection("calbeRel statics")]
[TestCaseOrderer("ServerTests+InOrderWritten", "Tests")]
public class ServerTests
{
    public class InOrderWritten : ITestCaseOrderer
    {
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase =>
            testCases.OrderBy(t => t.TestMethod.Method.ToRuntimeMethod().MetadataToken);
    }

    const string Protocol = "{\"SBPanel0\":{\"Type\":\"PLAYBOX\",\"Name\":\"Config\"},\"SBPanel1\":{\"Type\":\"SCOPE\",\"Name\":\"Scope\",\"W\":\"1\",\"H\":\"0.5\"},"
        + "\"SBPanel2\":{\"Type\":\"BAR\",\"Name\":\"Bar\",\"Band\":\"Theta(4-8)\"},\"SBPanel3\":{\"Type\":\"FILEMANAGER\",\"Name\":\"Files\"},"
        + "\"SBPanel4\":{\"Type\":\"FFT\",\"Name\":\"FFT\"},\"SBPanel5\":{\"Type\":\"PROGRESS\",\"Name\":\"Progress\"},\"SBPanel6\":{\"Type\":\"PROGRESSANALYZE\",\"Name\":\"Replay\"},"
        + "\"PagesNames\":{\"P1Name\":\"Baseline\"},\"Version\":\"96\"}";
    static readonly string Dir = Start();
    static readonly List<byte[]> Frames = new List<byte[]>();   // binary replies: [send type][panel data]

    static string Start()
    {
        string dir = Path.Combine(Path.GetTempPath(), "ebridge-server-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(dir, "js"));
        Directory.CreateDirectory(Path.Combine(dir, "Protocol"));
        System.IO.File.WriteAllText(Path.Combine(dir, "js", "constants.js"), "var webSocketIPAddress = '';\n");
        System.IO.File.WriteAllText(Path.Combine(dir, "Protocol", "Test.SBT"), Protocol);
        // protocol folder, recordings folder, save name, replay file, protocol; the protocol as the shipped settings name it
        System.IO.File.WriteAllLines(Path.Combine(dir, "valdeLioSetting.txt"), new[] { "Protocol",
            Path.Combine(dir, "recordedfiles"), dir + "\\recordedfiles\\DefaultSaveFile", "", "Protocol/Test.SBT" });
        Directory.SetCurrentDirectory(dir);
        Basic.working_path = dir;
        // behind the licence gate (set in this test process only) the server opens that protocol at start
        Basic.ToolBoxNames = null;
        Basic.PasswordValid[Basic.valdeLio] = 1;
        // on Linux the server first waits for a network address of this machine
        if (!Task.Run(() => EbridgeProgram.Run(2)).Wait(60000)) throw new TimeoutException("the server did not start");
        Basic.ToolBoxNames = new string[5];
        Basic.PasswordValid[Basic.valdeLio] = 0;
        return dir;
    }

    public ServerTests() { Directory.SetCurrentDirectory(Dir); Basic.working_path = Dir; }

    /// <summary> Connects and, as the operator screen does, first sends its time (a message with a "6"). </summary>
    static async Task<ClientWebSocket> Connect()
    {
        var ws = new ClientWebSocket();
        await ws.ConnectAsync(new Uri("ws://127.0.0.1:4000"), CancellationToken.None);
        await Send(ws, "{\"type\":6,\"time\":0}");
        await Task.Delay(300);
        return ws;
    }

    static Task Send(ClientWebSocket ws, string text) =>
        ws.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(text)), WebSocketMessageType.Text, true, CancellationToken.None);

    /// <summary>
    /// Sends the requests one by one (the server reads one message per read), then a request that
    /// answers "set tech" (an unknown technician) and returns the text replies up to that one.
    /// </summary>
    static async Task<List<JObject>> Ask(ClientWebSocket ws, params string[] requests)
    {
        foreach (string request in requests.Concat(new[] { "{\"type\":12,\"id\":\"-5\"}" }))
        {
            await Send(ws, request);
            await Task.Delay(400);
        }
        var replies = new List<JObject>();
        var timeout = new CancellationTokenSource(15000);
        var buffer = new byte[1 << 16];
        while (true)
        {
            var message = new MemoryStream();
            WebSocketReceiveResult r;
            do
            {
                r = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), timeout.Token);
                message.Write(buffer, 0, r.Count);
            } while (!r.EndOfMessage);
            if (r.MessageType != WebSocketMessageType.Text) { Frames.Add(message.ToArray()); continue; }
            var json = JObject.Parse(Encoding.UTF8.GetString(message.ToArray()));
            if ((string)json["msgtype"] == "set tech") return replies;
            replies.Add(json);
        }
    }

    static IEnumerable<JObject> Of(List<JObject> replies, string msgtype) => replies.Where(j => (string)j["msgtype"] == msgtype);

    /// <summary> Behind the licence gate (set here, in the test process only) the panels of the protocol opened at start are listed. </summary>
    static Task<List<JObject>> OpenProtocol(ClientWebSocket ws)
    {
        Basic.PasswordValid[Basic.valdeLio] = 1;
        return Ask(ws, "get all data");
    }

    [Fact]
    public async Task ServerListensOnBothPorts()
    {
        using (var ws = await Connect())
        {
            Assert.Single(Of(await Ask(ws, "{\"type\":13}"), "techlist sent"));
            // the patient screen (a client whose first message holds no 6) gets the animation files that request 1 lists
            string stars = Path.Combine(Dir, "Protocol", "anim", "Stars");
            Directory.CreateDirectory(stars);
            System.IO.File.WriteAllText(Path.Combine(stars, "1.png"), "");
            System.IO.File.WriteAllText(Path.Combine(stars, "2.png"), "");
            using (var patient = new ClientWebSocket())
            {
                await patient.ConnectAsync(new Uri("ws://127.0.0.1:4000"), CancellationToken.None);
                await Task.Delay(300);
                await Send(patient, "{\"type\":24,\"folder\":\"Stars\",\"ID\":\"3\"}");
                var buffer = new byte[1 << 16];
                var r = await patient.ReceiveAsync(new ArraySegment<byte>(buffer), new CancellationTokenSource(15000).Token);
                var anim = JObject.Parse(Encoding.UTF8.GetString(buffer, 0, r.Count));
                Assert.Equal("animfiles", (string)anim["msgtype"]);
                Assert.Equal("3", (string)anim["panelid"]);
                Assert.Equal(new[] { "1.png", "2.png" }, anim["files"].Select(f => (string)f).OrderBy(f => f));
                var listed = Of(await Ask(ws, "{\"type\":1,\"folder\":\"Stars\",\"ID\":\"3\"}"), "animfiles").Single();
                Assert.Equal(listed.ToString(), anim.ToString());
                // so in the desktop's (Windows) mode, with the protocol folder as the shipped settings name it
                Basic.isLinux = false;
                try
                {
                    await Send(patient, "{\"type\":24,\"folder\":\"Stars\",\"ID\":\"3\"}");
                    r = await patient.ReceiveAsync(new ArraySegment<byte>(buffer), new CancellationTokenSource(15000).Token);
                    anim = JObject.Parse(Encoding.UTF8.GetString(buffer, 0, r.Count));
                    listed = Of(await Ask(ws, "{\"type\":1,\"folder\":\"Stars\",\"ID\":\"3\"}"), "animfiles").Single();
                    Assert.Equal(2, anim["files"].Count());
                    Assert.Equal(listed.ToString(), anim.ToString());
                }
                finally
                {
                    Basic.isLinux = true;
                }
            }
        }
        // the plain TCP server (type 1): framed as [length][1 = text][text]
        EBridgeSocket.Address = "127.0.0.1";
        var server = new EBridgeSocket();
        string received = null;
        server.DataReceived += (data, stream) => received = data;
        // a client that connects after another one left gets the replies
        for (int c = 0; c < 2; c++, received = null, Thread.Sleep(200))
        using (var client = new TcpClient("127.0.0.1", 4001))
        {
            client.GetStream().Write(Encoding.UTF8.GetBytes("get users"), 0, 9);
            for (int i = 0; i < 50 && received == null; i++) Thread.Sleep(100);
            Assert.Equal("get users", received);
            server.SendToSocket(ProcessingCodes.SendTypes.nothing, Encoding.UTF8.GetBytes("ok"), ProcessingCodes.MessageType.Text, false);
            var frame = new byte[7];
            client.GetStream().ReadTimeout = 5000;
            for (int n = 0; n < 7;) n += client.GetStream().Read(frame, n, 7 - n);
            Assert.Equal(new byte[] { 3, 0, 0, 0, 1, (byte)'o', (byte)'k' }, frame);
        }
    }

    /// <summary>
    /// The network drops to loopback only (the address checker stops the listener, as here) and comes
    /// back with the same address: the checker listens again on its next round, and stays the only checker.
    /// </summary>
    [Fact]
    public async Task TheBridgeListensAgainWhenTheNetworkComesBackWithItsAddress()
    {
        var socket = (EBridgeWebSocket)typeof(ProcessingCodes).GetField("baseSocket", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(EbridgeProgram.Process1);
        var log = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(log);
        try
        {
            typeof(EBridgeWebSocket).GetMethod("StopListener", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(socket, null);
            ClientWebSocket ws = null;
            for (int i = 0; i < 30 && ws == null; i++)
            {
                try { ws = await Connect(); }
                catch (WebSocketException) { await Task.Delay(500); }
            }
            Assert.NotNull(ws);
            using (ws)
                Assert.Single(Of(await Ask(ws, "{\"type\":13}"), "techlist sent"));
            await Task.Delay(6000);   // a second checker would have checked twice by now
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.InRange(log.ToString().Split('\n').Count(line => line.StartsWith("checking for new ipaddress")), 0, 1);
    }

    [Fact]
    public async Task ProtocolPanelsUsersAndPatterns()
    {
        using (var ws = await Connect())
        {
            var all = await OpenProtocol(ws);
            Assert.Equal("Baseline", (string)Of(all, "pagenames").Single()["pagenames"][0]);
            Assert.Equal(new[] { "PLAYBOX", "SCOPE", "BAR", "FILEMANAGER", "FFT", "PROGRESS", "PROGRESSANALYZE" }, Of(all, "createpanel").Select(j => (string)j["paneltype"]));
            Assert.Single(Of(all, "all panels created"));

            string name = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var replies = await Ask(ws, "{\"type\":11,\"name\":\"" + name + "\"}",
                "{\"type\":2,\"userID\":\"" + DateTime.Now.Ticks % 1000000 + "\",\"tech\":\"" + name + "\",\"fname\":\"Sara\",\"lname\":\"" + name
                + "\",\"address\":\"x\",\"chief\":\"c\",\"tel\":\"123\",\"age\":\"30\",\"gender\":\"f\",\"drugs\":\"\",\"medicalhistory\":\"\",\"hand\":\"r\"}",
                "{\"type\":7,\"isUserID\":\"false\",\"value\":\"" + name + "\"}",
                "{\"type\":26}");
            Assert.Equal("done", (string)Of(replies, "tech add").Single()["value"]);
            Assert.Equal("true", (string)Of(replies, "useradd").Single()["value"]);
            Assert.Equal("Sara " + name, (string)Of(replies, "tempusers").Single()["name"]);
            Assert.Equal(new[] { "clearpatterndata", "channels", "hfs", "tcs", "cals", "sensibilities" },
                Of(replies, "patterncommand").Select(j => (string)j["command"]));
        }
    }

    [Fact]
    public async Task PanelRequestsReachTheirPanelAndAnswerOnce()
    {
        using (var ws = await Connect())
        {
            var panels = Of(await OpenProtocol(ws), "createpanel").ToList();
            int files = (int)panels.First(j => (string)j["paneltype"] == "FILEMANAGER")["panelid"];
            int bar = (int)panels.First(j => (string)j["paneltype"] == "BAR")["panelid"];

            var replies = await Ask(ws,
                "{\"type\":100,\"panelID\":" + files + ",\"msgtype\":\"7\",\"key\":\"fname\",\"value\":\"nobody\"}",
                "{\"type\":0,\"ID\":" + bar + ",\"command\":\"Threshold Time\",\"value\":\"2\"}");
            Assert.Equal("user not exists", (string)Of(replies, "userlist").Single()["value"]);
            var update = Of(replies, "updatevariable").Single();
            Assert.Equal(bar, (int)update["panelid"]);
            Assert.Equal("2", (string)update["svalue"]);
        }
    }

    /// <summary>
    /// "start the device" with the network device stand-in (the desktop device path, as in
    /// DevicesTests) streams the Scope, Bar, FFT and Progress panels with saving on; "stop the
    /// device" ends it with the recording, its report row and the progress file written, which
    /// ProgressAnalyze then replays and the Scope of the protocol opened at start analyses.
    /// </summary>
    [Fact]
    public async Task StartStreamsThePanels_StopSaves_ProgressAnalyzeReplays_ScopeAnalyses()
    {
        using (var ws = await Connect())
        {
            var panels = Of(await OpenProtocol(ws), "createpanel").ToList();
            int Id(string type) => (int)panels.First(j => (string)j["paneltype"] == type)["panelid"];
            string name = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var user = Of(await Ask(ws, "{\"type\":11,\"name\":\"" + name + "\"}", "{\"type\":2,\"userID\":\"" + DateTime.Now.Ticks % 1000000
                + "\",\"tech\":\"" + name + "\",\"fname\":\"A\",\"lname\":\"" + name + "\",\"address\":\"x\",\"chief\":\"c\",\"tel\":\"1\",\"age\":\"30\",\"gender\":\"f\",\"drugs\":\"\",\"medicalhistory\":\"\",\"hand\":\"r\"}",
                "{\"type\":7,\"isUserID\":\"false\",\"value\":\"" + name + "\"}"), "tempusers").Single();
            await Ask(ws, "{\"type\":14,\"ID\":" + user["ID"] + "}", "{\"type\":22,\"value\":\"true\"}");
            var reports = new eBridge.database.ReportDatabase();
            int rows = reports.GetCurrentRow();
            System.IO.File.WriteAllText(Basic.working_path + "\\eBridgeSetting.txt", "Network@127.0.0.1\n");
            Basic.ToolBoxNames = null;   // Init's Activation then keeps the gate set here
            Basic.isLinux = false;
            try
            {
                using (new eWaveDevice.EWaveDevice(System.Net.IPAddress.Loopback))
                {
                    Frames.Clear();
                    await Ask(ws, "start the device");
                    Assert.True(ProcessingCodes.RunningPlay);
                    await Task.Delay(3000);
                    var stop = await Ask(ws, "stop the device");
                    Assert.True(ProcessingCodes.PanelThreadSave.Join(5000) && ProcessingCodes.PlayBoxPanel.PanelThread.Join(5000));
                    Assert.Single(Of(stop, "progresslegend"));
                    foreach (var type in new[] { ProcessingCodes.SendTypes.updateScopeGraph, ProcessingCodes.SendTypes.updateBarGraph,
                        ProcessingCodes.SendTypes.updatefftpanel, ProcessingCodes.SendTypes.updateprogresspanel })
                        Assert.Contains(Frames, f => BitConverter.ToInt32(f, 0) == (int)type);
                }
                Assert.Equal(rows + 1, reports.GetCurrentRow());
                Assert.Equal("", reports.Read(rows));
                Assert.Equal(Basic.userID, reports.DBRecord.userID);
                Assert.True(new FileInfo(ProcessingCodes.SaveFileName).Length > 350 + 4 * 2000);
                string[] progress = System.IO.File.ReadAllLines(ProcessingCodes.SaveFileName + ".txt");
                Frames.Clear();
                var replay = await Ask(ws, "{\"type\":100,\"panelID\":" + Id("FILEMANAGER") + ",\"msgtype\":\"setanalyzefile\",\"value\":\"" + rows + "\"}",
                    "{\"type\":100,\"panelID\":" + Id("PROGRESSANALYZE") + ",\"msgtype\":\"analyze\"}");
                Assert.Equal(new JArray("Bar"), Of(replay, "analyzeprogresslength").Single()["barNames"]);
                // one packet per saved line (the bar value over the saved scale), padded to 1950
                double[] bars = Frames.Where(f => BitConverter.ToInt32(f, 0) == (int)ProcessingCodes.SendTypes.updateAnalyzeProgress)
                    .Select(f => BitConverter.ToDouble(f, 4)).ToArray();
                Assert.Equal(1950, bars.Length);
                double scale = double.Parse(progress[0].Split('\t')[2]) * eBridgeDAQ.eBridgeProperties.verticalScale;
                Assert.Equal(progress.Skip(1).Select(line => double.Parse(line) / scale), bars.Take(progress.Length - 1));
                Assert.NotEqual(0, bars.Max());
                // the whole recording, one channel saved
                var scope = Of(await Ask(ws, "{\"type\":100,\"panelID\":" + Id("SCOPE") + ",\"msgtype\":\"start analyze\"}"), "scopeanalyzeinfos").Single();
                Assert.Equal(1, (int)scope["channelcount"]);
                Assert.Equal((new FileInfo(ProcessingCodes.SaveFileName).Length - 350) / 4, (long)scope["channeldatalength"]);
            }
            finally
            {
                if (ProcessingCodes.RunningPlay) eBridgeDAQ.Stop();
                Basic.isLinux = true;
                eBridgeDAQ.InitHttpListener("");   // the server's own device again, as "init record" sets it
                Basic.ToolBoxNames = new string[5];
                Basic.PasswordValid[Basic.valdeLio] = 0;
            }
        }
    }

    /// <summary>
    /// The protocol opened at start, then a chosen protocol (request 19), that the client saves with a
    /// panel added (request 21) is opened again: the added panel is served.
    /// </summary>
    [Fact]
    public async Task ChosenProtocolSavedWithAnAddedPanelServesIt()
    {
        using (var ws = await Connect())
        {
            Basic.PasswordValid[Basic.valdeLio] = 1;
            var opened = JObject.Parse(Protocol);
            opened.Add("SBPanel7", JObject.Parse("{\"Type\":\"FFT\",\"Name\":\"Beta\"}"));
            var first = new JObject { { "type", 21 }, { "refresh", "true" }, { "value", opened.ToString() } };
            var served = await Ask(ws, first.ToString(Newtonsoft.Json.Formatting.None), "get all data");
            Assert.Equal(opened.ToString(), System.IO.File.ReadAllText(Path.Combine(Dir, "Protocol", "Test.SBT")));
            Assert.Equal("Beta", (string)Of(served, "createpanel").Last()["panelname"]);
            var edited = JObject.Parse(Protocol);
            edited.Add("SBPanel7", JObject.Parse("{\"Type\":\"BAR\",\"Name\":\"Alpha\",\"Band\":\"Alpha(8-12)\"}"));
            var save = new JObject { { "type", 21 }, { "refresh", "true" }, { "value", edited.ToString() } };
            var all = await Ask(ws, "{\"type\":19,\"value\":\"Test.SBT\",\"path\":\"\"}", save.ToString(Newtonsoft.Json.Formatting.None), "get all data");
            Assert.Equal(new[] { "Config", "Scope", "Bar", "Files", "FFT", "Progress", "Replay", "Alpha" }, Of(all, "createpanel").Select(j => (string)j["panelname"]));
            Basic.PasswordValid[Basic.valdeLio] = 0;
        }
    }

    /// <summary> A request longer than one read (a protocol of some 40 kB) is read whole. </summary>
    [Fact]
    public async Task ALongRequestIsReadWhole()
    {
        using (var ws = await Connect())
        {
            Basic.PasswordValid[Basic.valdeLio] = 1;
            var saved = JObject.Parse(Protocol);
            saved.Add("SBPanel7", JObject.Parse("{\"Type\":\"FFT\",\"Name\":\"" + new string('L', 40000) + "\"}"));
            var save = new JObject { { "type", 21 }, { "refresh", "true" }, { "value", saved.ToString() } };
            var all = await Ask(ws, save.ToString(Newtonsoft.Json.Formatting.None), "get all data");
            Assert.Equal(new string('L', 40000), (string)Of(all, "createpanel").Last()["panelname"]);
            Basic.PasswordValid[Basic.valdeLio] = 0;
        }
    }
}
