using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Socket = System.Net.Sockets.Socket;
using SocketFlags = System.Net.Sockets.SocketFlags;
using SocketShutdown = System.Net.Sockets.SocketShutdown;
using TcpListener = System.Net.Sockets.TcpListener;
using System.Text;
using System.Threading;
using LuaInterface;
using Telvirex;
using Telvirex.Net;
using UnityEngine;
using Xunit;

// 127.0.0.1: TCP echo keeping what it got; HTTP GET /x gives "got x" (404 for /none*), POSTs kept as path\ntext.
public sealed class Loopback : IDisposable
{
    public readonly List<byte> Received = new List<byte>();
    public readonly List<string> Posts = new List<string>();
    public readonly List<Socket> Clients = new List<Socket>();
    /// <summary>
    /// Only HttpPort is initialized here, from a port probed as free; TcpPort is read back in the
    /// constructor from the listener bound to port 0.
    /// </summary>
    public readonly int TcpPort, HttpPort = FreePort();
    public string Www; // when set, GETs are served from this folder (404 when missing)
    TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
    HttpListener http = new HttpListener();

    public Loopback()
    {
        tcp.Start();
        TcpPort = ((IPEndPoint)tcp.LocalEndpoint).Port;
        http.Prefixes.Add(Url(""));
        http.Start();
        Run(Accept);
        Run(Serve);
    }

    static void Run(ThreadStart f)
    {
        // Workers are background threads so they never keep the process alive, and any exception,
        // such as the one a blocked accept throws when Dispose stops its listener, just ends the
        // thread.
        new Thread(() => { try { f(); } catch (Exception) { } }) { IsBackground = true }.Start();
    }

    public static int FreePort()
    {
        // Port 0 lets the OS pick a free port; stopping the listener releases it, so nothing
        // listens on the returned number and tests use it as a refused port.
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
        while (true)
        {
            // Each accepted socket is recorded for CloseClients and Dispose and gets its own
            // thread, which appends what it reads to Received and sends the same bytes back until
            // Receive returns 0.
            Socket s = tcp.AcceptSocket();
            lock (Clients) Clients.Add(s);
            Run(() =>
            {
                byte[] buf = new byte[4096];
                for (int n; (n = s.Receive(buf)) > 0; s.Send(buf, n, SocketFlags.None))
                {
                    lock (Received) Received.AddRange(buf.Take(n));
                }
            });
        }
    }

    void Serve()
    {
        while (true)
        {
            HttpListenerContext c = http.GetContext();
            string path = c.Request.Url.AbsolutePath.Substring(1), body = "got " + path;
            if (c.Request.HttpMethod == "POST")
            {
                lock (Posts) Posts.Add(path + "\n" + new StreamReader(c.Request.InputStream).ReadToEnd());
            }
            else if (path.StartsWith("none"))
            {
                c.Response.StatusCode = 404;
            }
            byte[] b = Encoding.UTF8.GetBytes(body);
            // With Www set, a GET answers with the file's bytes and 200, or keeps the got body
            // with 404 when the file is absent, overriding the status set above.
            if (Www != null && c.Request.HttpMethod == "GET")
            {
                string file = Path.Combine(Www, path);
                bool found = File.Exists(file);
                b = found ? File.ReadAllBytes(file) : b;
                c.Response.StatusCode = found ? 200 : 404;
            }
            c.Response.OutputStream.Write(b, 0, b.Length);
            c.Response.Close();
        }
    }

    public void CloseClients()
    {
        // Shutting down both directions makes the client see the server close, while the sockets
        // stay listed for Dispose to close.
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
    /// <summary>
    /// xUnit builds a new instance per test, so host and server are fresh each time, while client
    /// and http are process-wide instances.
    /// </summary>
    TcpClient client = TcpClient.getInstance();
    FriendPokerHttpClient http = FriendPokerHttpClient.getInstance();
    List<InputPacket> got = new List<InputPacket>();
    List<string> events = new List<string>();
    PokerClient pc;

    public NetTests()
    {
        Reset();
        client.ReceiveTcpHanler = got.Add;
        client.TcpErrorHandler = events.Add;
        pc = new GameObject("client").AddComponent<PokerClient>();
    }

    public void Dispose()
    {
        Reset();
        server.Dispose();
        host.Dispose();
    }

    void Reset()
    {
        // Destroying the manager singleton and clearing every handler keeps one test's callbacks
        // from firing in another through the shared instances.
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

    [Fact]
    public void TcpClient_EchoIntactWithEncryptionOffAndOn_SendHandlerOnEachConnect()
    {
        int connects = 0;
        // The send hook runs on each successful connect, so connectWithIP, connectWithName and
        // reConnect together make three.
        client.SendTcpHanler = () => connects++;
        Assert.True(client.connectWithIP("127.0.0.1", server.TcpPort));
        TcpClient.send(5);
        TcpClient.sendPbf(6, new LuaByteBuffer(new byte[] { 1, 2, 3 }));
        byte[] body = Encoding.UTF8.GetBytes("hello");
        Assert.True(host.RunUntil(() => got.Count == 2));
        client.SetEncrypt(true, "k3y");
        TcpClient.sendPbf(7, new LuaByteBuffer(body));
        Assert.True(host.RunUntil(() => got.Count == 3));
        Assert.Equal(new[] { 5, 6, 7 }, got.Select(p => (int)p.CommandID));
        Assert.Equal(new byte[] { 1, 2, 3 }, got[1].Body);
        Assert.Equal(body, got[2].Body);
        // With encryption on, the echoed body comes back decrypted, while the raw bytes after the
        // first 23, which belong to the two plain packets, equal packet 7 built from Encrypt(body,
        // k3y).
        Assert.Equal(new Packet(7, TcpClient.Encrypt(body, "k3y")).ToBytes(), server.Received.Skip(23));

        Assert.True(client.connectWithName("localhost", server.TcpPort));
        Assert.True(client.reConnect());
        Assert.Equal(3, connects);
        client.disConnect();
        Assert.False(client.isConnected());
        // A disconnect the client asks for reports no error, so RunUntil is expected to give up
        // after 10 frames and return false.
        Assert.False(host.RunUntil(() => events.Count > 0, maxFrames: 10));
    }

    [Fact]
    public void TcpClient_ClosedPortAndServerCloseAreReported()
    {
        // Nothing listens on a FreePort port, so the connect fails at once and one message
        // containing failed reaches the handler after a frame.
        Assert.False(client.connectWithIP("127.0.0.1", Loopback.FreePort()));
        host.Frames(1);
        Assert.Contains("failed", Assert.Single(events));
        Assert.True(client.connectWithIP("127.0.0.1", server.TcpPort));
        Assert.True(host.RunUntil(() => server.Clients.Count == 1));
        server.CloseClients();
        Assert.True(host.RunUntil(() => events.Count == 2));
        Assert.Equal("connection closed by the server", events[1]);
        Assert.False(client.isConnected());
    }

    [Fact]
    public void TcpManager_SendsAndPokerClientFramesDeliver()
    {
        TcpManager.Instance.ReceiveTcpHanler = p => events.Add("got " + p.CommandID);
        Assert.True(TcpManager.connectWithIP("127.0.0.1", server.TcpPort));
        TcpManager.send(42);
        Assert.True(host.RunUntil(() => events.Contains("got 42")));
    }

    [Fact]
    public void TcpManager_SendHandlerOnConnect_ErrorHandlerOnServerClose()
    {
        int sends = 0;
        TcpManager.Instance.SendTcpHanler = () => sends++;
        TcpManager.Instance.TcpErrorHandler = msg => events.Add("manager " + msg);
        Assert.True(TcpManager.connectWithIP("127.0.0.1", server.TcpPort));
        // The send hook has already run when connectWithIP returns, before any frame.
        Assert.Equal(1, sends);
        Assert.True(host.RunUntil(() => server.Clients.Count == 1));
        server.CloseClients();
        Assert.True(host.RunUntil(() => events.Contains("manager connection closed by the server")));
    }

    [Fact]
    public void HttpClient_RefusedConnectionReachesErrorHandler()
    {
        string refused = "http://127.0.0.1:" + Loopback.FreePort() + "/x";
        http.HttpErrorHandler = (url, error) => events.Add(url + " " + error);
        CoroutineManager.AddCoroutine(http.request("down", new WWW(refused)));
        Assert.True(host.RunUntil(() => events.Count == 1));
        // The error handler receives the URL and the error text, which begins with Connection
        // refused.
        Assert.StartsWith(refused + " Connection refused", events[0]);
    }

    /// <summary>
    /// Registers the five Telvirex.Net wraps under the nested Telvirex.Net module and returns the
    /// same state so it can be used inline.
    /// </summary>
    static LuaState Net(LuaState L)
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
        return L;
    }

    [Fact]
    public void NetModule_BringsPacketsErrorsAndRepliesToLua()
    {
        Directory.CreateDirectory(LuaFramework.Util.LuaDirectory);
        // The script defines the callbacks the LuaModule calls: OnSocket gets either a packet or a
        // numeric code followed by more values, and every callback appends to the global s, which
        // LuaAPI.Get returns with the last packet body.
        File.WriteAllText(LuaFramework.Util.LuaDirectory + "Main.lua", @"
            LuaAPI = { Tcp = {}, Http = {} }
            function Main() end
            function LuaAPI.Tcp.OnStart() s = 'start' end
            function LuaAPI.Tcp.OnSocket(a, b, c)
                if type(a) == 'number' then s = s .. '|' .. a .. ' ' .. b .. ' ' .. c
                else s = s .. ('|%d '):format(a.CommandID) body = a.Body end
            end
            function LuaAPI.Http.OnNotify(id, text) s = s .. '|' .. id .. '=' .. text end
            function LuaAPI.Get() return s, body end");
        // After the state change the test finds a LuaModule and calls into it, so Main.lua must be
        // written before this line.
        pc.ChangeState((int)GameStateType.InitGame);
        LuaModule lua = pc.FindModule<LuaModule>("LuaModule");
        Func<string, bool> has = part => host.RunUntil(() => ((string)lua.CallFunction("LuaAPI.Get")[0]).Contains(part));

        Assert.True(client.connectWithIP("127.0.0.1", server.TcpPort));
        TcpClient.sendPbf(3, new LuaByteBuffer(new byte[] { 9, 8 }));
        Assert.True(has("3 "));
        server.CloseClients();
        Assert.True(has("60002"));
        CoroutineManager.AddCoroutine(http.request("n", new WWW(server.Url("n"))));
        Assert.True(has("n="));
        CoroutineManager.AddCoroutine(http.request("e", new WWW(server.Url("none"))));
        Assert.True(has("60005"));
        host.Frames(3);
        // The three extra frames show nothing more is appended; the string records, in order, the
        // start, packet 3, TCP close code 60002 with 0 and its message, the HTTP reply n=got n,
        // and HTTP failure 60005 with URL and status.
        Assert.Equal(new object[] { "start|3 |60002 0 connection closed by the server|n=got n|60005 " + server.Url("none") + " 404 Not Found",
            new byte[] { 9, 8 } }, lua.CallFunction("LuaAPI.Get"));
    }

    [Fact]
    public void Wraps_LuaDrivesTcpClientPacketsAndHttp()
    {
        using (LuaState L = Net(new LuaState()))
        {
            L.DoString(@"
                local Net = Telvirex.Net
                local c = Net.TcpClient.getInstance()
                got, sends = {}, 0
                function connect(port)
                    c.SendTcpHanler = function() sends = sends + 1 end
                    c.ReceiveTcpHanler = function(p) got[#got + 1] = p end
                    Net.FriendPokerHttpClient.getInstance().ReceiveHttpHandler = function(id, text) got.http = id .. text end
                    c:SetEncrypt(true, 'key')
                    local ok = c:connectWithIP('127.0.0.1', port)
                    Net.TcpClient.sendPbf(9, 'lua body')
                    return ok, sends
                end
                function packets(bytes)
                    local p, q = Net.Packet.New(), Net.InputPacket.New(bytes, 7)
                    p.ErrorCode = 12
                    return Net.Packet.PACK_LENGTH, Net.Packet.HEAD_LENGTH, p.PacketLength, p.ErrorCode, got[1].CommandID, got[1].Body,
                        Net.TcpClient.Encrypt(Net.TcpClient.Encrypt('ab', 'k'), 'k'), q.CommandID, q.ErrorCode, q.IndexID, q.Body, got.http,
                        select(2, pcall(c.connectWithIP, c, '127.0.0.1', 'x')), select(2, pcall(Net.InputPacket.New, 'x'))
                end
                function get(www) return Net.FriendPokerHttpClient.getInstance():request('w', www) end");
            // connect returns true and a send count of 1, the hook having run during
            // connectWithIP; sendPbf takes a Lua string as body.
            Assert.Equal(new object[] { true, 1.0 }, L.GetFunction("connect").Call(server.TcpPort));
            CoroutineManager.AddCoroutine((System.Collections.IEnumerator)L.GetFunction("get").Call(new WWW(server.Url("w")))[0]);
            Assert.True(host.RunUntil(() => L.DoString("return #got == 1 and got.http ~= nil")[0].Equals(true)));
            // Values follow the order of packets' returns; encrypting twice with one key gives ab
            // back, and the last two are the wraps' errors for a non-number port and for
            // InputPacket.New with wrong arguments.
            Assert.Equal(new object[] { 4.0, 10.0, 10.0, 12.0, 9.0, Encoding.UTF8.GetBytes("lua body"), Encoding.UTF8.GetBytes("ab"), 5.0, 2.0, 7.0,
                new byte[] { 65, 66 }, "wgot w", "bad argument #3 (number expected, got string)", "invalid arguments to ctor method: Telvirex.Net.InputPacket.New" },
                L.GetFunction("packets").Call(new byte[] { 0, 0, 0, 12, 0, 5, 0, 2, 0, 0, 65, 66 }));
            // Clearing the shared clients before the using block disposes L drops the handlers
            // that point into this state.
            Reset();
        }
    }
}
