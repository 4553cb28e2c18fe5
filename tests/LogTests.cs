using System;
using System.IO;
using LuaInterface;
using Newtonsoft.Json;
using Telvirex.Net;
using UnityEngine;
using Xunit;

public class LogTests : IDisposable
{
    TestHost host = new TestHost();
    Loopback server = new Loopback();
    string root;

    public LogTests()
    {
        GameLogUtil.CloseLogFile();
        root = host.Root + "/logs/";
        Directory.CreateDirectory(root);
        GameLogUtil.RootPath = root;
    }

    public void Dispose()
    {
        GameLogUtil.CloseLogFile();
        FriendPokerHttpClient.getInstance().ReceiveHttpHandler = null;
        server.Dispose();
        host.Dispose();
    }

    string LogDir
    {
        get { return host.Cache + "/LogicLog/"; }
    }

    [Fact]
    public void GameLogUtil_WriteAppendsAndSwitchesFiles()
    {
        GameLogUtil.Write("a.log", "one");
        Assert.Equal(4, GameLogUtil.GetFileLength("a.log"));
        GameLogUtil.Write("b.log", "two");
        Assert.Equal(4, GameLogUtil.GetFileLength("a.log"));
        GameLogUtil.Write("a.log", "three");
        Assert.Equal(10, GameLogUtil.GetFileLength("a.log"));
        Assert.Equal("one\nthree\n", File.ReadAllText(root + "a.log"));
    }

    [Fact]
    public void GameLogUtil_FileAndFolderHelpers()
    {
        string d = root + "d/";
        GameLogUtil.DirectoryCreate(d + "sub");
        File.WriteAllText(d + "x", "12345");
        File.WriteAllText(d + "sub/y", "123");
        Assert.Equal(5, GameLogUtil.DirectorySize(d));
        GameLogUtil.FileMove(d + "x", d + "z");
        Assert.False(GameLogUtil.FileExists(d + "x"));
        GameLogUtil.FileDelete(d + "z");
        Assert.False(GameLogUtil.FileExists(d + "z"));
        GameLogUtil.DirectoryDelete(d, true);
        GameLogUtil.DirectoryDelete(d, true);
        Assert.False(GameLogUtil.DirectoryExist(d));
    }

    [Fact]
    public void GameLogUtil_UploadsTheFileOrExactlyItsRangeAndRejectsBadRanges()
    {
        string reply = null;
        FriendPokerHttpClient.getInstance().ReceiveHttpHandler = (id, text) => reply = id + ":" + text;
        GameLogUtil.Write("up.log", "0123456789");
        Assert.True(GameLogUtil.SendFileToServer("up", server.Url("logs"), root + "up.log", "file"));
        Assert.True(host.RunUntil(() => reply != null));
        Assert.Equal("up:stored logs", reply);
        Assert.Contains("name=file; filename=up.log", server.Posts[0][1]);
        Assert.Equal("0123456789\n", server.Posts[0][2]);

        Assert.True(GameLogUtil.SendFileSegmentToServer("seg", server.Url("logs"), root + "up.log", 2, 6));
        Assert.True(host.RunUntil(() => server.Posts.Count == 2));
        Assert.Equal("2345", server.Posts[1][2]);

        Assert.False(GameLogUtil.SendFileSegmentToServer("x", "u", root + "up.log", 5, 5));
        Assert.False(GameLogUtil.SendFileSegmentToServer("x", "u", root + "up.log", -1, 3));
        Assert.True(host.Logged("start is less then 0"));
        Assert.False(GameLogUtil.SendFileSegmentToServer("x", "u", root + "none.log", 0, 1));
        Assert.True(host.Logged("File not found"));
        Assert.False(GameLogUtil.SendFileSegmentToServer("x", "u", root + "up.log", 0, 12));
        Assert.True(host.Logged("endindex more than file length"));
    }

    [Fact]
    public void ADLocalLog_FlushesAfterTwoSecondsAndKeepsEachHoursFirstOffsetAcrossRestarts()
    {
        new GameObject("client").AddComponent<PokerClient>();
        ADLocalLog.AddLog("first");
        ADLocalLog.AddLog("second");
        string file = LogDir + DateTime.Now.ToString("yyyyMMdd");
        host.Frames(19);
        Assert.False(File.Exists(file));
        host.Frames(2);
        Assert.Matches(@"^\d\d:\d\d:\d\d\nfirst\nsecond\n$", File.ReadAllText(file));

        UnityHost.Reset(host.Assets, host.Persistent, host.Cache);
        new GameObject("log").AddComponent<ADLocalLog>();
        ADLocalLog.AddLog("third");
        host.Frames(21);
        Assert.EndsWith("\nthird\n", File.ReadAllText(file));
        string json = "{\"" + DateTime.Now.ToString("yyyyMMdd") + "\":{\"" + DateTime.Now.Hour + "\":0}}";
        Assert.Equal(json, File.ReadAllText(LogDir + "AllLogFileRecord"));
    }

    void Index(string json)
    {
        Directory.CreateDirectory(LogDir);
        File.WriteAllText(LogDir + "AllLogFileRecord", json);
    }

    [Fact]
    public void ADLocalLog_GetTimeIntervalGivesTheRangesOfItsExamples()
    {
        Index("{\"20200101\":{\"14\":1000,\"15\":3000,\"16\":5200}}");
        ADLocalLog log = new GameObject("log").AddComponent<ADLocalLog>();
        int start = -1, end = -1;
        Assert.True(log.GetTimeInterval("20200101", new DateTime(2020, 1, 1, 15, 5, 0), ref start, ref end));
        Assert.Equal(new[] { 1000, 5200 }, new[] { start, end });
        Assert.True(log.GetTimeInterval("20200101", new DateTime(2020, 1, 1, 15, 20, 0), ref start, ref end));
        Assert.Equal(new[] { 3000, 5200 }, new[] { start, end });
        Assert.False(log.GetTimeInterval("20200101", new DateTime(2020, 1, 1, 13, 30, 0), ref start, ref end));
        Assert.True(host.Logged("not found hour=13"));
    }

    [Fact]
    public void ADLocalLog_SendSegmentLogFilePostsThisHoursRangeToLogUrl()
    {
        string day = DateTime.Now.ToString("yyyyMMdd");
        Directory.CreateDirectory(LogDir);
        File.WriteAllText(LogDir + day, "old\n");
        new GameObject("log").AddComponent<ADLocalLog>();
        ADLocalLog.AddLog("new");
        host.Frames(21);
        ADLocalLog.logUrl = server.Url("log/{0}/{1}");
        ADLocalLog.SendSegmentLogFile("u1", (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        Assert.True(host.RunUntil(() => server.Posts.Count == 1));
        Assert.Equal("log/u1/" + day, server.Posts[0][0]);
        Assert.Equal(File.ReadAllText(LogDir + day).Substring(4), server.Posts[0][2]);
    }

    [Fact]
    public void ADLocalLog_UnwritableFolderTurnsLoggingOff()
    {
        Directory.CreateDirectory(LogDir + "AllLogFileRecord_t");
        new GameObject("log").AddComponent<ADLocalLog>();
        Assert.False(ADLocalLog.IsCanLog());
        ADLocalLog.AddLog("lost");
        host.Frames(21);
        Assert.False(File.Exists(LogDir + DateTime.Now.ToString("yyyyMMdd")));
    }

    [Fact]
    public void Wraps_LuaWritesLogsThroughGameLogUtilAndADLocalLog()
    {
        Index("{\"20200101\":{\"15\":3}}");
        File.WriteAllText(LogDir + "20200101", "0123456");
        ADLocalLog log = new GameObject("log").AddComponent<ADLocalLog>();
        using (LuaState L = new LuaState())
        {
            L.BeginModule(null);
            GameLogUtilWrap.Register(L);
            ADLocalLogWrap.Register(L);
            L.EndModule();
            L.DoString(@"
                function run(root, log, dt)
                    GameLogUtil.RootPath = root
                    GameLogUtil.Write('w.log', 'from lua')
                    ADLocalLog.AddLog('lua line')
                    ADLocalLog.logUrl = 'u'
                    return GameLogUtil.GetFileLength('w.log'), ADLocalLog.IsCanLog(), ADLocalLog.Instance == log,
                        ADLocalLog.Instance:GetTimeInterval('20200101', dt, 0, 0)
                end
                function bad() return pcall(GameLogUtil.Write, 'w.log') end");
            Assert.Equal(new object[] { 9.0, true, true, true, 3.0, 7.0 }, L.GetFunction("run").Call(root, log, new DateTime(2020, 1, 1, 15, 20, 0)));
            Assert.Equal(new object[] { false, "wrong number of arguments: 2 expected, got 1" }, L.GetFunction("bad").Call());
        }
        Assert.Equal("u", ADLocalLog.logUrl);
        host.Frames(21);
        Assert.Contains("lua line", File.ReadAllText(LogDir + DateTime.Now.ToString("yyyyMMdd")));
    }
}
