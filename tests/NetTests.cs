using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Socket = System.Net.Sockets.Socket;
using SocketFlags = System.Net.Sockets.SocketFlags;
using SocketShutdown = System.Net.Sockets.SocketShutdown;
using TcpListener = System.Net.Sockets.TcpListener;
using System.Reflection;
using System.Text;
using System.Threading;
using LuaInterface;
using Telvirex;
using Telvirex.Net;
using UnityEngine;
using Xunit;

/// <summary>In-test servers on 127.0.0.1: a TCP echo that keeps what it got, and HTTP serving Files
/// and keeping each POST as {path, part headers, part content}.</summary>
public sealed class Loopback : IDisposable
{
    public readonly int TcpPort, HttpPort = FreePort();
    public readonly List<byte> Received = new List<byte>();
    public readonly List<string[]> Posts = new List<string[]>();
    public readonly Dictionary<string, string> Files = new Dictionary<string, string>();
    public readonly List<Socket> Clients = new List<Socket>();
    TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
    HttpListener http = new HttpListener();

    public Loopback()
    {
        tcp.Start();
        TcpPort = ((IPEndPoint)tcp.LocalEndpoint).Port;
        http.Prefixes.Add(Url(""));
        http.Start();
        new Thread(Accept) { IsBackground = true }.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public static int FreePort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    public string Url(string path)
    {
        return "http://127.0.0.1:" + HttpPort + "/" + path;
    }

    void Accept()
    {
        try
        {
            while (true)
            {
                Socket s = tcp.AcceptSocket();
                lock (Clients) Clients.Add(s);
                new Thread(() =>
                {
                    byte[] buf = new byte[4096];
                    int n;
                    try
                    {
                        while ((n = s.Receive(buf)) > 0)
                        {
                            lock (Received) Received.AddRange(buf.Take(n));
                            s.Send(buf, n, SocketFlags.None);
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
            }
        }
        catch (Exception) { }
    }

    void Serve()
    {
        try
        {
            while (true)
            {
                HttpListenerContext c = http.GetContext();
                string path = c.Request.Url.AbsolutePath.TrimStart('/'), body;
                if (c.Request.HttpMethod == "POST")
                {
                    string all = new StreamReader(c.Request.InputStream).ReadToEnd();
                    int start = all.IndexOf("\r\n\r\n") + 4;
                    lock (Posts) Posts.Add(new[] { path, all.Substring(0, start), all.Substring(start, all.LastIndexOf("\r\n--") - start) });
                    body = "stored " + path;
                }
                else if (!Files.TryGetValue(path, out body))
                {
                    c.Response.StatusCode = 404;
                    body = "missing";
                }
                byte[] b = Encoding.UTF8.GetBytes(body);
                c.Response.OutputStream.Write(b, 0, b.Length);
                c.Response.Close();
            }
        }
        catch (Exception) { }
    }

    public void CloseClients()
    {
        lock (Clients) Clients.ForEach(s => s.Shutdown(SocketShutdown.Both));
    }

    public void Dispose()
    {
        tcp.Stop();
        http.Close();
        lock (Clients) Clients.ForEach(s => s.Close());
    }
}

public class NetTests : IDisposable
{
    TestHost host = new TestHost();
    Loopback server = new Loopback();
    TcpClient client = TcpClient.getInstance();
    FriendPokerHttpClient http = FriendPokerHttpClient.getInstance();
    List<InputPacket> got = new List<InputPacket>();
    List<string> events = new List<string>();

    public NetTests()
    {
        Reset();
        client.ReceiveTcpHanler = got.Add;
        client.TcpErrorHandler = events.Add;
    }

    public void Dispose()
    {
        Reset();
        server.Dispose();
        host.Dispose();
    }

    void Reset()
    {
        Singleton<TcpManager>.Destroy();
        client.disConnect();
        client.SetEncrypt(false, null);
        client.releasePackets();
        client.SendTcpHanler = null;
        client.ReceiveTcpHanler = null;
        client.TcpErrorHandler = null;
        http.ReceiveHttpHandler = null;
        http.HttpErrorHandler = null;
    }

    bool Until(Func<bool> done)
    {
        for (int i = 0; i < 400 && !done(); i++)
        {
            Thread.Sleep(5);
            client.releasePackets();
        }
        return done();
    }

    [Fact]
    public void TcpClient_EchoArrivesIntactWithEncryptionOffAndOn_AndSendHandlerRunsOnEachConnect()
    {
        int connects = 0;
        client.SendTcpHanler = () => connects++;
        Assert.True(client.connectWithIP("127.0.0.1", server.TcpPort));
        TcpClient.send(5);
        TcpClient.sendPbf(6, new LuaByteBuffer(new byte[] { 1, 2, 3 }));
        Assert.True(Until(() => got.Count == 2));
        Assert.Equal(new[] { 5, 6 }, got.Select(p => (int)p.CommandID));
        Assert.Equal(new byte[] { 1, 2, 3 }, got[1].Body);
        Assert.Empty(got[0].Body);

        byte[] body = Encoding.UTF8.GetBytes("hello");
        client.SetEncrypt(true, "k3y");
        TcpClient.sendPbf(7, new LuaByteBuffer(body));
        Assert.True(Until(() => got.Count == 3));
        Assert.Equal(body, got[2].Body);
        Assert.NotEqual(body, TcpClient.Encrypt(body, "k3y"));
        Assert.Equal(new Packet(7, TcpClient.Encrypt(body, "k3y")).ToBytes(), server.Received.Skip(23));

        Assert.True(client.connectWithName("localhost", server.TcpPort));
        Assert.True(client.reConnect());
        TcpClient.send(8);
        Assert.True(Until(() => got.Count == 4));
        Assert.Equal(3, connects);
        client.disConnect();
        Assert.False(client.isConnected());
        Thread.Sleep(50);
        client.releasePackets();
        Assert.Empty(events);
    }

    [Fact]
    public void TcpClient_ClosedPortAndServerCloseAreReported()
    {
        Assert.False(client.connectWithIP("127.0.0.1", Loopback.FreePort()));
        client.releasePackets();
        Assert.Contains("failed", Assert.Single(events));

        Assert.True(client.connectWithIP("127.0.0.1", server.TcpPort));
        Assert.True(Until(() => server.Clients.Count == 1));
        server.CloseClients();
        Assert.True(Until(() => events.Count == 2));
        Assert.Equal("connection closed by the server", events[1]);
        Assert.False(client.isConnected());
    }

    [Fact]
    public void TcpManager_StaticCallsReachTheClientAndPokerClientFramesDeliverPackets()
    {
        new GameObject("client").AddComponent<PokerClient>();
        TcpManager.Instance.ReceiveTcpHanler = p => events.Add("got " + p.CommandID);
        Assert.True(TcpManager.connectWithIP("127.0.0.1", server.TcpPort));
        Assert.True(TcpManager.isConnected());
        TcpManager.send(42);
        Assert.True(host.RunUntil(() => events.Contains("got 42")));
        TcpManager.disConnect();
        Assert.False(TcpManager.isConnected());
    }

    [Fact]
    public void FriendPokerHttpClient_ReplyReachesHandlerAndFailuresReachErrorHandler()
    {
        server.Files["info.txt"] = "v=3";
        string refused = "http://127.0.0.1:" + Loopback.FreePort() + "/x";
        http.ReceiveHttpHandler = (id, data) => events.Add(id + ":" + data);
        http.HttpErrorHandler = (url, error) => events.Add(url + " " + error);
        CoroutineManager.AddCoroutine(http.request("info", new WWW(server.Url("info.txt"))));
        CoroutineManager.AddCoroutine(http.request("miss", new WWW(server.Url("none.txt"))));
        CoroutineManager.AddCoroutine(http.request("down", new WWW(refused)));
        Assert.True(host.RunUntil(() => events.Count == 3));
        Assert.Contains("info:v=3", events);
        Assert.Contains(server.Url("none.txt") + " 404 Not Found", events);
        Assert.Contains(events, e => e.StartsWith(refused + " ") && e.Length > refused.Length + 2);
    }

    static void RegisterNet(LuaState L)
    {
        L.BeginModule(null);
        L.BeginModule("Telvirex");
        L.BeginModule("Net");
        Telvirex_Net_PacketWrap.Register(L);
        Telvirex_Net_InputPacketWrap.Register(L);
        Telvirex_Net_TcpClientWrap.Register(L);
        Telvirex_Net_FriendPokerHttpClientWrap.Register(L);
        Telvirex_Net_FriendPokerHttpArgumentWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
    }

    [Fact]
    public void NetModule_BringsPacketsErrorsAndHttpRepliesToLua()
    {
        Directory.CreateDirectory(LuaFramework.Util.LuaDirectory);
        File.WriteAllText(LuaFramework.Util.LuaDirectory + "Main.lua", @"
            LuaAPI = { Tcp = {}, Http = {} }
            calls = {}
            function Main() end
            function LuaAPI.Tcp.OnStart() calls[#calls + 1] = 'start' end
            function LuaAPI.Tcp.OnSocket(a, b, c)
                if type(a) == 'number' then calls[#calls + 1] = a .. ' ' .. b .. ' ' .. c
                else calls[#calls + 1] = ('%d '):format(a.CommandID) body = a.Body end
            end
            function LuaAPI.Http.OnNotify(id, text) calls[#calls + 1] = id .. '=' .. text end
            function LuaAPI.Get() return table.concat(calls, '|'), body end");
        server.Files["n.txt"] = "hi";
        PokerClient pc = new GameObject("client").AddComponent<PokerClient>();
        pc.ChangeState((int)GameStateType.InitGame);
        LuaModule lua = pc.FindModule<LuaModule>("LuaModule");
        RegisterNet((LuaState)typeof(LuaModule).GetField("lua", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lua));
        Func<object[]> calls = () => lua.CallFunction("LuaAPI.Get");

        Assert.True(client.connectWithIP("127.0.0.1", server.TcpPort));
        TcpClient.sendPbf(3, new LuaByteBuffer(new byte[] { 9, 8 }));
        Assert.True(host.RunUntil(() => ((string)calls()[0]).Contains("3 ")));
        server.CloseClients();
        Assert.True(host.RunUntil(() => ((string)calls()[0]).Contains("60002")));
        CoroutineManager.AddCoroutine(http.request("n", new WWW(server.Url("n.txt"))));
        Assert.True(host.RunUntil(() => ((string)calls()[0]).Contains("n=")));
        CoroutineManager.AddCoroutine(http.request("e", new WWW(server.Url("e.txt"))));
        Assert.True(host.RunUntil(() => ((string)calls()[0]).Contains("60005")));
        host.Frames(3);
        Assert.Equal("start|3 |60002 0 connection closed by the server|n=hi|60005 " + server.Url("e.txt") + " 404 Not Found", calls()[0]);
        Assert.Equal(new byte[] { 9, 8 }, calls()[1]);
    }

    [Fact]
    public void Wraps_LuaDrivesTcpClientAndPacket()
    {
        using (LuaState L = new LuaState())
        {
            RegisterNet(L);
            L.DoString(@"
                local Client = Telvirex.Net.TcpClient
                local c = Client.getInstance()
                got, sends = {}, 0
                function connect(port)
                    c.SendTcpHanler = function() sends = sends + 1 end
                    c.ReceiveTcpHanler = function(p) got[#got + 1] = p end
                    c:SetEncrypt(true, 'key')
                    local ok = c:connectWithIP('127.0.0.1', port)
                    Client.sendPbf(9, 'lua body')
                    return ok, sends, c:isConnected()
                end
                function poll() c:releasePackets() return #got end
                function packet()
                    local p = Telvirex.Net.Packet.New()
                    p.ErrorCode = 12
                    return Telvirex.Net.Packet.PACK_LENGTH, Telvirex.Net.Packet.HEAD_LENGTH, p.PacketLength, p.ErrorCode,
                        got[1].CommandID, got[1].Body, Client.Encrypt(Client.Encrypt('ab', 'k'), 'k')
                end
                function bad() return pcall(c.connectWithIP, c, '127.0.0.1', 'x') end");
            Assert.Equal(new object[] { true, 1.0, true }, L.GetFunction("connect").Call(server.TcpPort));
            Assert.True(Until(() => (double)L.GetFunction("poll").Call()[0] == 1));
            Assert.Equal(new object[] { 4.0, 10.0, 10.0, 12.0, 9.0, Encoding.UTF8.GetBytes("lua body"), Encoding.UTF8.GetBytes("ab") },
                L.GetFunction("packet").Call());
            Assert.Equal(new object[] { false, "bad argument #3 (number expected, got string)" }, L.GetFunction("bad").Call());
            Reset();
        }
    }

    [Fact]
    public void Wraps_InputPacketAndHttpClientFromLua()
    {
        server.Files["w.txt"] = "web";
        using (LuaState L = new LuaState())
        {
            RegisterNet(L);
            L.DoString(@"
                local Net = Telvirex.Net
                function read(bytes)
                    local p = Net.InputPacket.New(bytes, 7)
                    return p.CommandID, p.ErrorCode, p.IndexID, p.Body, select(2, pcall(Net.InputPacket.New, 'x'))
                end
                function get(www)
                    local h = Net.FriendPokerHttpClient.getInstance()
                    h.ReceiveHttpHandler = function(id, text) reply = id .. '=' .. text end
                    return h:request('w', www)
                end
                function result() return reply end");
            byte[] wire = new byte[] { 0, 0, 0, 12, 0, 5, 0, 2, 0, 0, 65, 66 };
            Assert.Equal(new object[] { 5.0, 2.0, 7.0, new byte[] { 65, 66 }, "invalid arguments to ctor method: Telvirex.Net.InputPacket.New" },
                L.GetFunction("read").Call(wire));
            CoroutineManager.AddCoroutine((System.Collections.IEnumerator)L.GetFunction("get").Call(new WWW(server.Url("w.txt")))[0]);
            Assert.True(host.RunUntil(() => L.GetFunction("result").Call()[0] != null));
            Assert.Equal("w=web", L.GetFunction("result").Call()[0]);
            Reset();
        }
    }
}
