/*
 * Boots a PokerClient over a copy of the shipped Resources and StreamingAssets, then steps frames
 * with RunUntil until an expected log line or module appears. The debug path (AppConst.DebugMode)
 * copies the app files and starts Main.lua. The release path unpacks the zips, fetches the
 * hot-update info from PokerConst.HotUpdateInfoURL, updates the language and fetches the files
 * that changed. That URL is static and is pointed at a local JSON file or a Loopback server by
 * each fact, so Dispose restores it. Outcomes are checked through PersistentDataMgr keys, files
 * under the Util directories and the captured log.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using LuaFramework;
using Newtonsoft.Json;
using Telvirex;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit creates a new instance for each fact and disposes it afterwards, so this Dispose runs
/// after every test.
/// </summary>
public class StartupTests : System.IDisposable
{
    public void Dispose()
    {
        // Serve and several facts overwrite this static URL; putting the default back keeps one
        // test's value from reaching the next.
        PokerConst.HotUpdateInfoURL = "http://127.0.0.1:8701/HotUpdateInfo.json";
    }

    // A player on a copy of the shipped Resources and StreamingAssets.
    static TestHost Shipped([CallerFilePath] string me = "")
    {
        // CallerFilePath supplies this source file's path, so "../src" is found relative to the
        // test sources no matter what the working directory is.
        TestHost host = new TestHost();
        // The keep filter looks at paths relative to src, so only entries under Resources and
        // StreamingAssets are copied.
        CopyFiles(Path.Combine(Path.GetDirectoryName(me), "..", "src"), host.Assets, rel => rel.StartsWith("Resources") || rel.StartsWith("StreamingAssets"));
        return host;
    }

    // Copies the files under from that keep takes (by relative path) to the same places under to.
    static void CopyFiles(string from, string to, System.Func<string, bool> keep)
    {
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string rel = Path.GetRelativePath(from, file);
            if (keep(rel))
            {
                // File.Copy does not create missing directories, so each file's directory is
                // created first; File.Copy also throws if the target file already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(to, rel)));
                File.Copy(file, Path.Combine(to, rel));
            }
        }
    }

    static void Start()
    {
        // Adding PokerClient to a new GameObject is the whole boot sequence; the tests call this
        // again after host.Restart to boot on the same folders.
        new GameObject("PokerClient").AddComponent<PokerClient>();
    }

    // The folder the server stand-in serves.
    static string ExampleWww([CallerFilePath] string me = "")
    {
        // Resolved from this source file's path, so it points at the example folder beside the
        // tests.
        return Path.GetDirectoryName(me) + "/../example/www/";
    }

    // The hot-update info as the server stand-in serves it (ServerURL: the folder it serves).
    static string Serve(TestHost host, int languageVersion)
    {
        // ServerURL is set to the local example folder, so the client's downloads read from disk;
        // the JSON is returned so a test can compare it with the copy the client stores.
        string json = JsonConvert.SerializeObject(new HotUpdateData { ServerURL = ExampleWww(), LanguageVersion = languageVersion, LanguageFilePath = "CSLanguage_2.zip" });
        // The info file is written under the host root, and the URL is set to its plain file path.
        PokerConst.HotUpdateInfoURL = host.Root + "/HotUpdateInfo.json";
        File.WriteAllText(PokerConst.HotUpdateInfoURL, json);
        return json;
    }

    [Fact]
    public void DebugPathCopiesTheAppFilesOnceAndStartsMainLua()
    {
        using (TestHost host = Shipped())
        {
            // TestHost.Dispose sets DebugMode back to false, so the other facts take the release
            // path.
            AppConst.DebugMode = true;
            Start();
            // Polls every 0.1 s for up to 50 frames until InitGame has registered the LuaModule.
            Assert.True(host.RunUntil(() => PokerClient.Instance.FindModule<LuaModule>("LuaModule") != null, 0.1f, 50));
            Assert.NotNull(IMO.UIRoot.transform.Find("Loading"));
            Assert.True(File.Exists(Util.LanguageDirectory + "CSLocalizable_EN.txt"));
            Assert.True(File.Exists(Util.DataPath + "files.txt"));
            Assert.NotNull(PokerClient.Instance.FindModule<LuaModule>("LuaModule").CallFunction("LuaAPI.Tcp.OnStart"));
            // The device timestamp is stored during startup, and this value is expected here.
            Assert.Equal(1700000000, PersistentDataMgr.GetInt(PokerConst.DeviceTimeStampKey));

            // Overwrites the copied Main.lua and restarts on the same folders; Again can only be
            // called if the second start does not copy the app files a second time.
            File.WriteAllText(Util.LuaDirectory + "Main.lua", "LuaAPI = {} function Main() end function Again() end");
            host.Restart();
            Start();
            Assert.True(host.RunUntil(() => PokerClient.Instance.FindModule<LuaModule>("LuaModule") != null, 0.1f, 50));
            Assert.NotNull(PokerClient.Instance.FindModule<LuaModule>("LuaModule").CallFunction("Again"));
        }
    }

    [Fact]
    public void DebugStartRunsAMainLuaThatUsesBoundTypesAndGetsTheEcho()
    {
        using (TestHost host = Shipped())
        using (Loopback server = new Loopback())
        {
            // Written into the asset copy, so the debug copy carries it into the Lua directory;
            // Main uses bound C# types, connects to the loopback TCP port and sends command 5 with
            // body "hi", and OnSocket stores what comes back.
            File.WriteAllText(host.Assets + "/StreamingAssets/lua/Main.lua", @"
                LuaAPI = { Tcp = {}, Http = {} }
                function Main()
                    Logger.Infor('main sees ' .. PokerConst.DeviceTimeStampKey)
                    Telvirex.Net.TcpClient.getInstance():connectWithIP('127.0.0.1', " + server.TcpPort + @")
                    Telvirex.Net.TcpClient.sendPbf(5, 'hi')
                end
                function LuaAPI.Tcp.OnStart() end
                function LuaAPI.Tcp.OnSocket(p) got, body = p.CommandID, p.Body end
                function LuaAPI.Got() return got, body end");
            AppConst.DebugMode = true;
            Start();
            // Waits until the LuaModule exists and LuaAPI.Got returns a non-nil command id, which
            // means the echoed packet has arrived.
            Assert.True(host.RunUntil(() => PokerClient.Instance.FindModule<LuaModule>("LuaModule") != null
                && PokerClient.Instance.FindModule<LuaModule>("LuaModule").CallFunction("LuaAPI.Got")[0] != null));
            // The command id reaches C# as the Lua number 5.0, and the body as the UTF-8 bytes of
            // "hi".
            Assert.Equal(new object[] { 5.0, System.Text.Encoding.UTF8.GetBytes("hi") }, PokerClient.Instance.FindModule<LuaModule>("LuaModule").CallFunction("LuaAPI.Got"));
            Assert.True(host.Logged("main sees " + PokerConst.DeviceTimeStampKey));
            // TcpClient is reached through getInstance, so the connection is closed here to keep
            // it from lasting beyond this test.
            Telvirex.Net.TcpClient.getInstance().disConnect();
        }
    }

    [Fact]
    public void ReleasePathUnpacksTheZipsFetchesTheInfoAndUpdatesTheLanguage()
    {
        using (TestHost host = Shipped())
        {
            // DebugMode is false, so this run takes the release path, with the info offering
            // language version 2.
            string json = Serve(host, 2);
            Start();
            Assert.True(host.RunUntil(() => host.Logged("[CheckHotUpdate] svn 1024 is current")));
            Assert.Equal(json, PersistentDataMgr.GetString(PokerConst.HotUpdateStringKey));
            Assert.Equal(2, PersistentDataMgr.GetInt(PokerConst.CSLanguageVersionKey));
            // After language 2 has been applied, the state text gains the "(language 2)" suffix.
            Assert.Equal("Preparing the game files (language 2)", Localizable.GetGameStateStr(GameStateType.AppStartup));
            Assert.True(File.Exists(Util.LuaDirectory + "Main.lua"));
            Assert.True(File.Exists(Util.GetBundleLocalPathByName(PokerConst.LocalInfoBundleName)));
            Dictionary<string, string> versions = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(Util.GetUnityBundleLocalPath(PokerConst.LocalFileVersionName)));
            Assert.Equal("1", versions["ServerInfo"]);
            // The Lua.zip entry is 32 characters long, the length of an MD5 hex string; the next
            // fact compares it with the md5 field in Lua_MD5.
            Assert.Equal(32, versions["Lua.zip"].Length);
            Assert.Equal(1700000000, PersistentDataMgr.GetInt(PokerConst.DeviceTimeStampKey));
            Assert.Equal(1024, PersistentDataMgr.GetInt(PokerConst.SvnVersionKey));
        }
    }

    [Fact]
    public void CheckHotUpdateFetchesWhatTheServersSvnChangedOnceAndAMissingZipRecordsNothing()
    {
        using (TestHost host = Shipped())
        using (Loopback server = new Loopback())
        {
            // The example folder is copied so its files can be moved, and the fixed base URL
            // inside HotUpdateInfo.json is replaced with this Loopback server's URL.
            server.Www = host.Root + "/www/";
            CopyFiles(ExampleWww(), server.Www, rel => true);
            File.WriteAllText(server.Www + "HotUpdateInfo.json", File.ReadAllText(server.Www + "HotUpdateInfo.json").Replace("http://127.0.0.1:8701/", server.Url("")));
            // With Lua.zip taken out of the served folder, its download fails and the update
            // stops.
            File.Move(server.Www + "lua/Lua.zip", host.Root + "/Lua.zip");
            PokerConst.HotUpdateInfoURL = server.Url("HotUpdateInfo.json");
            Start();
            Assert.True(host.RunUntil(() => host.Logged("[CheckHotUpdate] update stopped: " + server.Url("lua/Lua.zip"))));
            // The failed update leaves SvnVersionKey at 1024, records no Lobby version and never
            // creates the LuaModule.
            Assert.Equal(1024, PersistentDataMgr.GetInt(PokerConst.SvnVersionKey));
            Assert.DoesNotContain("Lobby", File.ReadAllText(Util.GetUnityBundleLocalPath(PokerConst.LocalFileVersionName)));
            Assert.Null(PokerClient.Instance.FindModule<LuaModule>("LuaModule"));

            File.Move(host.Root + "/Lua.zip", server.Www + "lua/Lua.zip");
            // Two restarts with Lua.zip back in place: only the first fetches the Lobby bundle,
            // because afterwards the stored versions already hold Lobby "2"; both runs end at 1025
            // with the updated Main.lua.
            for (int start = 0; start < 2; start++)
            {
                host.Restart();
                Start();
                Assert.True(host.RunUntil(() => PokerClient.Instance.FindModule<LuaModule>("LuaModule") != null));
                Assert.Equal(start == 0, host.Logged("[CheckHotUpdate] fetch " + server.Url("ab/Standalone/Lobby.assetbundle")));
                Assert.Equal(1025, PersistentDataMgr.GetInt(PokerConst.SvnVersionKey));
                Dictionary<string, string> versions = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(Util.GetUnityBundleLocalPath(PokerConst.LocalFileVersionName)));
                Assert.Equal("2", versions["Lobby"]);
                Assert.Equal(JsonConvert.DeserializeObject<List<FileVersionStruct>>(File.ReadAllText(server.Www + "lua/Lua_MD5"))[0].md5, versions["Lua.zip"]);
                Assert.Contains("hot update, svn 1025", File.ReadAllText(Util.LuaDirectory + "Main.lua"));
            }
        }
    }

    [Fact]
    public void SameLanguageVersionSkipsTheDownloadAndACorruptAppZipShowsTheZipErrorTipAndStops()
    {
        using (TestHost host = Shipped())
        {
            // Serves language version 1, so the language download is skipped, and the shipped
            // Lua.zip is replaced with text that is not a zip.
            Serve(host, 1);
            File.WriteAllText(host.Assets + "/StreamingAssets/zip/code/Lua.zip", "not a zip");
            Start();
            Assert.True(host.RunUntil(() => host.Logged("[Tips] ZipError: The game files are damaged")));
            host.Frames(5);
            Assert.True(host.Logged("语言版本一致"));
            // With no newer language applied, the state text has no language suffix.
            Assert.Equal("Preparing the game files", Localizable.GetGameStateStr(GameStateType.AppStartup));
            Assert.False(host.Logged("CheckHotUpdate"));
            // Runs the confirm action registered under "ZipError", which requests that the player
            // quit.
            TipsManager.Instance.Confirms["ZipError"]();
            Assert.True(UnityHost.QuitRequested);
        }
    }

    [Fact]
    public void UnreachableServerIsRetriedThenLogged()
    {
        using (TestHost host = Shipped())
        {
            // Nothing listens on port 1, so every request for the info fails.
            PokerConst.HotUpdateInfoURL = "http://127.0.0.1:1/HotUpdateInfo.json";
            Start();
            Assert.True(host.RunUntil(() => host.Logged("[PokerClient.ReLoadRes] " + PokerConst.HotUpdateInfoURL + " failed:")));
            // Three retries are logged before the failure, and afterwards HotUpdateData is still
            // null and CheckHotUpdate is never reached.
            Assert.True(host.Logged("retry 3"));
            host.Frames(5);
            Assert.Null(AppData.HotUpdateData);
            Assert.False(host.Logged("CheckHotUpdate"));
        }
    }

    [Fact]
    public void HotUpdateDataBuildsItsPaths()
    {
        HotUpdateData data = new HotUpdateData { ServerURL = "http://h/", BDicPath = "ab", SDicPath = "lua", LanguageFilePath = "L.zip", MinVersion = "1", Version = "2", MinSvnVersion = 3, SvnVersion = 4, DownLoadURL = "d" };
        // The bundle path is ServerURL + BDicPath + "/Standalone/", the Lua path is ServerURL +
        // SDicPath + "/", and the language path is ServerURL + LanguageFilePath.
        Assert.Equal("http://h/ab/Standalone/", data.GetBundlePath());
        Assert.Equal("http://h/lua/", data.GetLuaPath());
        Assert.Equal("http://h/L.zip", data.GetLanguagePath());
        // ToString lists the fields on separate lines and shows DownLoadURL as ApkURL;
        // LanguageFilePath is not included.
        Assert.Equal(" MinVersion: 1 \n Version:2\n ServerURL:http://h/\n BDicPath:ab\n SDicPath:lua\n MinSvnVersion:3\n SvnVersion:4\n ApkURL:d\n ", data.ToString());
    }
}
