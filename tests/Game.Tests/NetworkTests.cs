/*
 * Starts helper server processes and checks what reaches Lua's Network.events, the web socket
 * component's callbacks and the file downloader's reports. WithGameServer points AppConst's socket
 * address and port at a fresh GameServer, clears Network.events, runs the test, then closes the
 * connection and restores the settings. Codes flattens the recorded event codes into a comma
 * string, and Await polls it while frames run. Each expectation is therefore the whole code
 * history so far, for example "101,104,104" after a connect and two messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LuaFramework;
using UnityEngine;
using Xunit;

/// <summary>Socket traffic to Lua's Network.OnSocket, the web socket client and the file downloader.</summary>
[Collection("Program")]
public class NetworkTests
{
    readonly ProgramFixture program;

    public NetworkTests(ProgramFixture program)
    {
        this.program = program;
    }

    NetworkManager Net => program.Manager<NetworkManager>(ManagerName.Network);

    string Codes() => (string)program.Run("local t = {} for i, e in ipairs(Network.events) do t[i] = e.code end return table.concat(t, ',')")[0];

    /// <summary>
    /// Polls Codes until it equals the expected history, within a limit of 5, and returns false if
    /// it never does.
    /// </summary>
    bool Await(string codes) => TestEnv.RunUntil(() => Codes() == codes, 5);

    void WithGameServer(Action<Process> body)
    {
        // Saves the current address and port so the finally block can restore them after the
        // test's own server port is used.
        int port = TestEnv.FreePort(), oldPort = AppConst.SocketPort;
        string oldAddress = AppConst.SocketAddress;
        Process server = TestEnv.Start("GameServer", port.ToString());
        AppConst.SocketAddress = "127.0.0.1";
        AppConst.SocketPort = port;
        program.Run("Network.events = {}");
        try
        {
            body(server);
        }
        finally
        {
            // Close runs first, and two frames pass so its events are handled before the server is
            // killed. handlerWay goes back to 1 after the decoded-mode test sets it to 2.
            Net.Close();
            TestEnv.Frames(2);
            NetworkManager.handlerWay = 1;
            server.Kill();
            AppConst.SocketAddress = oldAddress;
            AppConst.SocketPort = oldPort;
        }
    }

    /// <summary>
    /// Builds a ByteBuffer by writing each byte in order, so test messages are exact byte
    /// sequences.
    /// </summary>
    static ByteBuffer Bytes(params byte[] bytes)
    {
        ByteBuffer buffer = new ByteBuffer();
        foreach (byte b in bytes) buffer.WriteByte(b);
        return buffer;
    }

    [Fact]
    public void SocketEchoReachesLuaAsRawBuffer()
    {
        WithGameServer(server =>
        {
            // Connecting records code 101, each echoed message records 104, and closing records
            // 103. String messages come back as "hi_teldarex_".
            Net.SendConnect();
            Assert.True(Await("101"), Codes());
            Net.SendMessage(Bytes(7, 8, 9));
            Net.SendMessageStr("hi");
            Assert.True(Await("101,104,104"), Codes());
            Assert.Equal(new byte[] { 7, 8, 9 }, ((ByteBuffer)program.Run("return Network.events[2].data")[0]).getAllBytes());
            Assert.Equal("hi_teldarex_", Encoding.UTF8.GetString(((ByteBuffer)program.Run("return Network.events[3].data")[0]).getAllBytes()));
            Net.Close();
            Assert.True(Await("101,104,104,103"), Codes());
        });
    }

    /// <summary>
    /// Counts integer-keyed tables in the Lua registry, that is, tables held by reference. Equal
    /// counts before and after show the decoded messages let go of their tables.
    /// </summary>
    const string RegistryTables = "local n = 0 for k, v in pairs(debug.getregistry()) do if math.type(k) == 'integer' and type(v) == 'table' then n = n + 1 end end return n";

    [Fact]
    public void DecodedModeGivesLuaTablesAndDropsBadMessages()
    {
        WithGameServer(server =>
        {
            // The first descriptor is an object with number n and string s, used by messages whose
            // first byte is 1. The second is an array of numbers v, used by first byte 2.
            NetworkManager.setDataDes(new[] { "[{\"name\":\"number\",\"pname\":\"n\"},{\"name\":\"string\",\"pname\":\"s\"}]",
                "{\"name\":\"array\",\"pname\":\"\",\"data\":{\"name\":\"number\",\"pname\":\"v\"}}" });
            NetworkManager.handlerWay = 2;
            Net.SendConnect();
            Assert.True(Await("101"), Codes());
            object refs = program.Run(RegistryTables)[0];
            // In Bytes(1, 1, 44, 0, 2, 'h', 'i'), the type is 1 and n = 1 * 256 + 44 = 300,
            // followed by a two-byte length of 2 and "hi". Type 9 has no descriptor and Bytes(1,
            // 1) is too short, so both are dropped.
            Net.SendMessage(Bytes(9, 0, 1));
            Net.SendMessage(Bytes(1, 1));
            Net.SendMessage(Bytes(1, 1, 44, 0, 2, (byte)'h', (byte)'i'));
            Assert.True(Await("101,104"), Codes());
            // Five more frames confirm that the dropped messages never arrive late.
            TestEnv.Frames(5);
            Assert.Equal("101,104", Codes());
            Assert.Equal(new object[] { 1.0, 300.0, "hi" }, program.Run("local d = Network.events[2].data return d.dataType, d.data.n, d.data.s"));
            // Type 2 reads a two-byte count of 1, then v = 5.
            Net.SendMessage(Bytes(2, 0, 1, 0, 5));
            Assert.True(Await("101,104,104"), Codes());
            Assert.Equal(5.0, program.Run("return Network.events[3].data.data[1].v")[0]);
            // After 25 frames the registry must be back to its earlier table count.
            TestEnv.Frames(25);
            Assert.Equal(refs, program.Run(RegistryTables)[0]);
            // Three new tables get three distinct references, so released references are not
            // handed out twice.
            Assert.Equal(3, new[] { program.Lua.newTable(), program.Lua.newTable(), program.Lua.newTable() }.Select(t => t.GetReference()).Distinct().Count());
        });
    }

    [Fact]
    public void ConnectionEventsReachLua()
    {
        WithGameServer(server =>
        {
            Net.SendConnect();
            Assert.True(Await("101"), Codes());
            // A second SendConnect while connected records another 101.
            Net.SendConnect();
            Assert.True(Await("101,101"), Codes());
        });
        // A listener that accepts and closes at once gives a connect (101) followed by a close
        // (103).
        TcpListener closing = new TcpListener(IPAddress.Loopback, 0);
        closing.Start();
        int oldPort = AppConst.SocketPort;
        AppConst.SocketPort = ((IPEndPoint)closing.LocalEndpoint).Port;
        program.Run("Network.events = {}");
        try
        {
            Net.SendConnect();
            closing.AcceptTcpClient().Close();
            Assert.True(Await("101,103"), Codes());
            // With the listener stopped, the next connect fails and records 100.
            closing.Stop();
            Net.SendConnect();
            Assert.True(Await("101,103,100"), Codes());
            // Closing after a failed connect must add no event.
            Net.Close();
            TestEnv.Frames(5);
            Assert.Equal("101,103,100", Codes());
        }
        finally
        {
            closing.Stop();
            AppConst.SocketPort = oldPort;
        }
    }

    [Fact]
    public void WebSocketOpensEchoesAndCloses()
    {
        int port = TestEnv.FreePort();
        Process server = TestEnv.Start("WebSocketServer", port.ToString());
        GameObject go = new GameObject("ws");
        try
        {
            List<string> got = new List<string>();
            // The callbacks are set after the component is created and still receive "open".
            // Killing the server then produces "close".
            TeldaRexWebSocket ws = TeldaRexBehaviour.AddWebSocketConnect(go, "ws://localhost:" + port);
            ws.onOpen = () => got.Add("open");
            ws.onClose = () => got.Add("close");
            ws.messageReceive = m => got.Add(m);
            Assert.True(TestEnv.RunUntil(() => got.Count == 1, 5));
            ws.sendMessage("hello");
            Assert.True(TestEnv.RunUntil(() => got.Count == 2, 5));
            server.Kill();
            Assert.True(TestEnv.RunUntil(() => got.Count == 3, 5));
            Assert.Equal(new[] { "open", "hello", "close" }, got);

            got.Clear();
            server = TestEnv.Start("WebSocketServer", port.ToString());
            TeldaRexWebSocket again = go.AddComponent<TeldaRexWebSocket>();
            // With its second argument true, the component keeps going after the server is killed:
            // got gains close, error and close. A restarted server brings a new "open", and
            // messages flow again.
            again.setServerAddress("ws://localhost:" + port, true);
            again.onOpen = () => got.Add("open");
            again.onClose = () => got.Add("close");
            again.onError = () => got.Add("error");
            again.messageReceive = m => got.Add(m);
            Assert.True(TestEnv.RunUntil(() => got.Count == 1, 5));
            server.Kill();
            Assert.True(TestEnv.RunUntil(() => got.Count == 4, 5), string.Join(",", got));
            server = TestEnv.Start("WebSocketServer", port.ToString());
            Assert.True(TestEnv.RunUntil(() => got[got.Count - 1] == "open", 5), string.Join(",", got));
            again.sendMessage("back");
            Assert.True(TestEnv.RunUntil(() => got[got.Count - 1] == "back", 5), string.Join(",", got));
            Assert.Equal(new[] { "open", "close", "error", "close" }, got.GetRange(0, 4));
        }
        finally
        {
            UnityEngine.Object.DestroyImmediate(go);
            server.Kill();
        }
    }

    [Fact]
    public void DownloadFilesReportsRetriesAndStops()
    {
        string root = TestEnv.NewFolder(), served = root + "/served/", to = root + "/to/";
        Directory.CreateDirectory(served + "a");
        File.WriteAllText(served + "a/one.txt", "12345");
        int port = TestEnv.FreePort();
        Process server = TestEnv.Start("UpdateServer", port + " \"" + served + "\"");
        try
        {
            // Builds the request path that UpdateServer answers for a file under the served
            // folder.
            string Url(string file) => "http://127.0.0.1:" + port + "/update/downFile/-_-1-_-" + file + "-_-0.png";
            List<string> reports = new List<string>();
            TeldaRexDownLoadFiles files = new TeldaRexDownLoadFiles();
            files.downloadStatus += (max, process, message, most, current) => { lock (reports) reports.Add(max + " " + process + " " + message + " " + most + " " + current); };
            // The lists are source URLs, destination paths and file sizes. Reports give the file
            // count, files done, destination, total size and bytes so far. With sizes 5 and 3 that
            // is "2 1 … 8 5", then "2 2 … 8 8".
            files.BeginDownload(new ArrayList { Url("a/one.txt"), Url("late.txt") }, new ArrayList { to + "a/one.txt", to + "b/late.txt" }, new ArrayList { "5", "3" });
            Assert.True(SpinWait.SpinUntil(() => reports.Count == 1, 5000));
            // late.txt only appears after the first report, so the download has to keep asking
            // until it exists. Its folder b is created as needed.
            Thread.Sleep(300);
            File.WriteAllText(served + "late.txt", "abc");
            Assert.True(SpinWait.SpinUntil(() => reports.Count == 2, 5000));
            Assert.Equal(new[] { "2 1 " + to + "a/one.txt 8 5", "2 2 " + to + "b/late.txt 8 8" }, reports);
            Assert.Equal("abc", File.ReadAllText(to + "b/late.txt"));

            int calls = 0;
            TeldaRexDownLoadFiles stopped = new TeldaRexDownLoadFiles();
            stopped.downloadStatus += (max, process, message, most, current) => calls++;
            // The first file is missing when removeListener runs. Even after it appears, there are
            // no reports and neither file is written.
            stopped.BeginDownload(new ArrayList { Url("missing.txt"), Url("a/one.txt") }, new ArrayList { to + "missing.txt", to + "c/one.txt" }, new ArrayList { "1", "5" });
            Thread.Sleep(300);
            stopped.removeListener();
            File.WriteAllText(served + "missing.txt", "x");
            Thread.Sleep(1500);
            Assert.Equal(0, calls);
            Assert.False(File.Exists(to + "missing.txt") || File.Exists(to + "c/one.txt"));
        }
        finally
        {
            server.Kill();
        }
    }
}
