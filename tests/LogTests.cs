/*
 * Tests GameLogUtil's log writing, file and folder helpers and uploads, and ADLocalLog's buffered
 * daily log with its per-hour offset index, AllLogFileRecord, under cache/LogicLog. Each test has
 * a TestHost supplying folders, frames and a captured log, and a Loopback HTTP server that records
 * the requests posted to it. The constructor and Dispose both close GameLogUtil's file, because
 * its state is static and outlives a test. Dispose also clears the reply handler on the shared
 * FriendPokerHttpClient before stopping the server and host.
 */
using System;
using System.IO;
using LuaInterface;
using Telvirex.Net;
using UnityEngine;
using Xunit;

public class LogTests : IDisposable
{
    TestHost host = new TestHost();
    Loopback server = new Loopback();
    /// <summary>
    /// root is where GameLogUtil writes; LogDir is the folder ADLocalLog uses inside the host's
    /// cache.
    /// </summary>
    string root, LogDir;

    public LogTests()
    {
        GameLogUtil.CloseLogFile();
        root = host.Root + "/logs/";
        LogDir = host.Cache + "/LogicLog/";
        Directory.CreateDirectory(root);
        GameLogUtil.RootPath = root;
    }

    public void Dispose()
    {
        GameLogUtil.CloseLogFile();
        // The handler sits on the client singleton and would otherwise fire in later tests.
        FriendPokerHttpClient.getInstance().ReceiveHttpHandler = null;
        server.Dispose();
        host.Dispose();
    }

    [Fact]
    public void GameLogUtil_WriteAppendsAndSwitchesFiles_AndTheFileAndFolderHelpers()
    {
        GameLogUtil.Write("a.log", "one");
        // Write appends the text plus "\n", so "one" takes 4 bytes.
        Assert.Equal(4, GameLogUtil.GetFileLength("a.log"));
        GameLogUtil.Write("b.log", "two");
        // Writing b.log leaves a.log unchanged; "three" then adds 6 bytes, for a total of 10.
        Assert.Equal(4, GameLogUtil.GetFileLength("a.log"));
        GameLogUtil.Write("a.log", "three");
        Assert.Equal(10, GameLogUtil.GetFileLength("a.log"));
        Assert.Equal("one\nthree\n", File.ReadAllText(root + "a.log"));

        string d = root + "d/";
        GameLogUtil.DirectoryCreate(d + "sub");
        File.WriteAllText(d + "x", "12345");
        File.WriteAllText(d + "sub/y", "123");
        // Only files directly in the folder count: x's 5 bytes, not sub/y's 3.
        Assert.Equal(5, GameLogUtil.DirectorySize(d));
        GameLogUtil.FileMove(d + "x", d + "z");
        GameLogUtil.FileDelete(d + "z");
        Assert.False(GameLogUtil.FileExists(d + "x") || GameLogUtil.FileExists(d + "z"));
        GameLogUtil.DirectoryDelete(d, true);
        // Deleting a folder that is already gone does not throw.
        GameLogUtil.DirectoryDelete(d, true);
        Assert.False(GameLogUtil.DirectoryExist(d));
    }

    [Fact]
    public void GameLogUtil_UploadsTheFileOrExactlyItsRangeAndRejectsBadRanges()
    {
        string reply = null;
        FriendPokerHttpClient.getInstance().ReceiveHttpHandler = (id, text) => reply = id + ":" + text;
        GameLogUtil.Write("up.log", "0123456789");
        // The whole file is posted as a multipart part named by the last argument; the server's
        // reply reaches ReceiveHttpHandler with the given id, once RunUntil has pumped frames.
        Assert.True(GameLogUtil.SendFileToServer("up", server.Url("logs"), root + "up.log", "file"));
        Assert.True(host.RunUntil(() => reply != null));
        Assert.Equal("up:got logs", reply);
        Assert.Contains("name=file; filename=up.log", server.Posts[0]);
        // The part body keeps the trailing newline that Write added.
        Assert.Contains("\r\n\r\n0123456789\n\r\n--", server.Posts[0]);

        Assert.True(GameLogUtil.SendFileSegmentToServer("seg", server.Url("logs"), root + "up.log", 2, 6));
        Assert.True(host.RunUntil(() => server.Posts.Count == 2));
        // The range 2..6 excludes its end: "0123456789" gives "2345".
        Assert.Contains("\r\n\r\n2345\r\n--", server.Posts[1]);

        // Each bad range returns false: start equal to end, a negative start, a missing file, and
        // an end of 12 past the file's 11 bytes; the last three also log a reason.
        Assert.False(GameLogUtil.SendFileSegmentToServer("x", "u", root + "up.log", 5, 5));
        Assert.False(GameLogUtil.SendFileSegmentToServer("x", "u", root + "up.log", -1, 3));
        Assert.True(host.Logged("start is less then 0"));
        Assert.False(GameLogUtil.SendFileSegmentToServer("x", "u", root + "none.log", 0, 1));
        Assert.True(host.Logged("File not found"));
        Assert.False(GameLogUtil.SendFileSegmentToServer("x", "u", root + "up.log", 0, 12));
        Assert.True(host.Logged("endindex more than file length"));
    }

    [Fact]
    public void ADLocalLog_FlushesAfterTwoSeconds_KeepsEachHoursFirstOffset_UploadsTheHour()
    {
        string day = DateTime.Now.ToString("yyyyMMdd"), file = LogDir + day;
        Directory.CreateDirectory(LogDir);
        File.WriteAllText(file, "old\n");
        // Only a PokerClient is added here, yet lines given to AddLog still get flushed.
        new GameObject("client").AddComponent<PokerClient>();
        ADLocalLog.AddLog("first");
        ADLocalLog.AddLog("second");
        host.Frames(19);
        // After 19 frames the file still holds only its 4 bytes of "old\n"; after 21 frames the
        // buffer has been written as a time line followed by both entries.
        Assert.Equal(4, new FileInfo(file).Length);
        host.Frames(2);
        Assert.Matches(@"^old\n\d\d:\d\d:\d\d\nfirst\nsecond\n$", File.ReadAllText(file));

        // The reset and new ADLocalLog act as a restart, appending to the same day file.
        UnityHost.Reset(host.Assets, host.Persistent, host.Cache);
        new GameObject("log").AddComponent<ADLocalLog>();
        ADLocalLog.AddLog("third");
        host.Frames(21);
        Assert.EndsWith("\nthird\n", File.ReadAllText(file));
        // The index keeps the hour's first offset, 4, where this hour's writing began after
        // "old\n"; the later write does not move it.
        Assert.Equal("{\"" + day + "\":{\"" + DateTime.Now.Hour + "\":4}}", File.ReadAllText(LogDir + "AllLogFileRecord"));

        // {0} takes the user id and {1} the day, so the request path is log/u1/<day>.
        ADLocalLog.logUrl = server.Url("log/{0}/{1}");
        ADLocalLog.SendSegmentLogFile("u1", (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        Assert.True(host.RunUntil(() => server.Posts.Count == 1));
        Assert.StartsWith("log/u1/" + day + "\n", server.Posts[0]);
        // The posted range runs from this hour's offset 4 to the end: the file minus "old\n".
        Assert.Contains("\r\n\r\n" + File.ReadAllText(file).Substring(4) + "\r\n--", server.Posts[0]);
    }

    [Fact]
    public void ADLocalLog_EmptyIndexStartsANewOne()
    {
        Directory.CreateDirectory(LogDir);
        // An empty index file is read as no index, and logging goes on.
        File.WriteAllText(LogDir + "AllLogFileRecord", "");
        new GameObject("log").AddComponent<ADLocalLog>();
        ADLocalLog.AddLog("kept");
        host.Frames(21);
        Assert.EndsWith("\nkept\n", File.ReadAllText(LogDir + DateTime.Now.ToString("yyyyMMdd")));
    }

    [Fact]
    public void ADLocalLog_UnwritableFolderTurnsLoggingOff()
    {
        // A directory sitting at AllLogFileRecord_t makes the index unwritable, so logging turns
        // off and AddLog writes nothing.
        Directory.CreateDirectory(LogDir + "AllLogFileRecord_t");
        new GameObject("log").AddComponent<ADLocalLog>();
        Assert.False(ADLocalLog.IsCanLog());
        ADLocalLog.AddLog("lost");
        host.Frames(21);
        Assert.False(File.Exists(LogDir + DateTime.Now.ToString("yyyyMMdd")));
    }

    [Fact]
    public void ADLocalLog_GetTimeIntervalFromMinute50TakesInTheNextHour()
    {
        Directory.CreateDirectory(LogDir);
        File.WriteAllText(LogDir + "AllLogFileRecord", "{\"20200101\":{\"15\":3000,\"16\":5200,\"17\":6000}}");
        int start = -1, end = -1;
        ADLocalLog log = new GameObject("log").AddComponent<ADLocalLog>();
        Assert.True(log.GetTimeInterval("20200101", new DateTime(2020, 1, 1, 15, 50, 0), ref start, ref end));
        // At 15:50 the start is hour 15's offset 3000, and the end is hour 17's 6000, so hour 16
        // is taken in as well.
        Assert.Equal(new[] { 3000, 6000 }, new[] { start, end });
    }

    [Fact]
    public void Wraps_LuaWritesLogs_GetTimeIntervalGivesItsExamplesRanges()
    {
        Directory.CreateDirectory(LogDir);
        File.WriteAllText(LogDir + "AllLogFileRecord", "{\"20200101\":{\"14\":1000,\"15\":3000,\"16\":5200}}");
        ADLocalLog log = new GameObject("log").AddComponent<ADLocalLog>();
        using (LuaState L = new LuaState())
        {
            L.BeginModule(null);
            GameLogUtilWrap.Register(L);
            ADLocalLogWrap.Register(L);
            L.EndModule();
            L.DoString(@"
                function run(root, log)
                    GameLogUtil.RootPath = root
                    GameLogUtil.Write('w.log', 'from lua')
                    ADLocalLog.AddLog('lua line')
                    ADLocalLog.logUrl = 'u'
                    return GameLogUtil.GetFileLength('w.log'), ADLocalLog.IsCanLog(), ADLocalLog.Instance == log, select(2, pcall(GameLogUtil.Write, 'w.log'))
                end
                function range(dt) return ADLocalLog.Instance:GetTimeInterval('20200101', dt, 0, 0) end");
            // w.log holds "from lua\n" (9 bytes, as a Lua number), Instance is the component added
            // above, and Write with one argument fails its argument-count check.
            Assert.Equal(new object[] { 9.0, true, true, "wrong number of arguments: 2 expected, got 1" }, L.GetFunction("run").Call(root, log));
            // ref arguments come back from Lua as extra return values; at 15:05 the range starts
            // from hour 14 (1000) and ends at hour 16 (5200).
            Assert.Equal(new object[] { true, 1000.0, 5200.0 }, L.GetFunction("range").Call(new DateTime(2020, 1, 1, 15, 5, 0)));
            Assert.Equal(new object[] { true, 3000.0, 5200.0 }, L.GetFunction("range").Call(new DateTime(2020, 1, 1, 15, 20, 0)));
            // There is no hour 13 in the index, so the call returns false and logs the missing
            // hour.
            Assert.Equal(false, L.GetFunction("range").Call(new DateTime(2020, 1, 1, 13, 30, 0))[0]);
        }
        Assert.True(host.Logged("not found hour=13"));
        Assert.Equal("u", ADLocalLog.logUrl);
        host.Frames(21);
        // The line added from Lua is flushed like any other after 21 frames.
        Assert.Contains("lua line", File.ReadAllText(LogDir + DateTime.Now.ToString("yyyyMMdd")));
    }
}
