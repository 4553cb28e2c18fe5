/*
 * Tests ResourceManager, PanelManager, the language utilities and several wraps against files
 * written into the TestHost's folders. Host() clears ResourceManager's caches, writes a Dialog
 * prefab, a text asset and English and Chinese language files, and gives the prefab a UILabel
 * whose text is the key title. Tests then load in debug mode from Resources or in bundle mode from
 * zips listed in a bundle config, and Dispose restores the statics a test may change.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using LuaFramework;
using LuaInterface;
using Telvirex;
using UnityEngine;
using Xunit;

public class ResourceTests : System.IDisposable
{
    public void Dispose()
    {
        // These statics outlive a test: the load callback, RunningKey and hot-update data set from
        // Lua.
        ResourceManager.InitCallBack = null;
        PokerConst.RunningKey = "Running";
        AppData.HotUpdateData = null;
    }

    static void Write(string path, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    static void Bundle(string name, params string[] entries)
    {
        Directory.CreateDirectory(Util.BundleDirectory);
        using (ZipArchive zip = ZipFile.Open(Util.GetUnityBundleLocalPath(name), ZipArchiveMode.Create))
        {
            // entries holds name and content pairs, so i steps by two and each pair becomes one
            // zip entry.
            for (int i = 0; i < entries.Length; i += 2)
            {
                using (StreamWriter w = new StreamWriter(zip.CreateEntry(entries[i]).Open()))
                {
                    w.Write(entries[i + 1]);
                }
            }
        }
    }

    /// <summary>
    /// Reads a private static dictionary of ResourceManager by reflection, so tests can see which
    /// bundles and assets it keeps.
    /// </summary>
    static IDictionary Cache(string field)
    {
        return (IDictionary)typeof(ResourceManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    }

    static TestHost Host()
    {
        TestHost host = new TestHost();
        // OnRelease empties the manager's caches so assets loaded in an earlier test do not answer
        // this one.
        ResourceManager.getInstance().OnRelease();
        Write(host.Assets + "/Resources/UI/Dialog.prefab", "");
        Write(host.Assets + "/Resources/Texts/Hello.txt", "hi");
        Write(Util.LanguageDirectory + "SupportLanguage.txt", "en\nzh-cn\n");
        Write(Util.LanguageDirectory + "CSLocalizable_EN.txt", "title=Hello\nInitGame=Starting\n");
        Write(Util.LanguageDirectory + "CSLocalizable_ZH-CN.txt", "title=你好\n");
        GameObject label = new GameObject("Label");
        label.AddComponent<UILabel>().text = "title";
        // The label is attached to the prefab object Resources.Load returns, so instances made
        // from it carry the label.
        label.transform.SetParent(((GameObject)Resources.Load("UI/Dialog")).transform, false);
        return host;
    }

    static string Label(GameObject go)
    {
        return go.GetComponentInChildren<UILabel>().text;
    }

    [Fact]
    public void DebugModeLoadsFromResourcesAndReportsEveryLoad()
    {
        using (TestHost host = Host())
        {
            AppConst.DebugMode = true;
            List<object> got = new List<object>();
            ResourceManager.InitCallBack = (path, obj) => got.Add(path + ":" + obj);
            // In debug mode LoadAsync returns an active instance, not the prefab, with title
            // translated to Hello; the callback gets each path with its object, and an unknown
            // path gives null and nothing after the colon.
            GameObject go = (GameObject)ResourceManager.LoadAsync("UI/Dialog", "");
            Assert.NotSame(Resources.Load("UI/Dialog"), go);
            Assert.True(go.activeInHierarchy);
            Assert.Equal("Hello", Label(go));
            Assert.Null(ResourceManager.LoadAsync("UI/None", ""));
            Assert.Equal(new object[] { "UI/Dialog:" + go, "UI/None:" }, got);
        }
    }

    [Fact]
    public void BundleModeOpensDependenciesFirstAndKeepsOnlyBaseBundlesOpen()
    {
        using (TestHost host = Host())
        {
            // common.ab is marked base and holds common/Shared; ui.ab depends on common.ab and
            // lists ui/Login, common/Shared and ui/Ghost, though its zip has no Ghost entry.
            Write(Util.BundleDirectory + "AssetbundleConfig.txt", "common.ab|base||common/Shared\nui.ab||common.ab|ui/Login,common/Shared,ui/Ghost\n");
            Bundle("common.ab", "Shared.txt", "from common");
            Bundle("ui.ab", "Login.prefab", "", "Shared.txt", "from ui");
            GameObject login = (GameObject)ResourceManager.LoadAsync("ui/Login", "");
            Assert.Equal("Login", login.name);
            // Only the base bundle stays open, so ui.ab was closed once Login was taken from it;
            // Shared then comes from common.ab even though ui.ab has a Shared.txt too.
            Assert.Equal(new[] { "common.ab" }, Cache("loadedAssetbundles").Keys);
            Assert.Equal("from common", ResourceManager.LoadAsync("common/Shared", "").ToString());
            Assert.Null(ResourceManager.LoadAsync("ui/Ghost", ""));
            Assert.True(host.Logged("LoadAsync error: no found =ui/Ghost"));
            Assert.Null(new PanelManager().CreatePanel("ui/Ghost", "ghost", true));
            Assert.Equal("from ui", ResourceManager.LoadTextAssetBundle(Util.GetUnityBundleLocalPath("ui.ab"), "Shared"));
            // LoadTextAssetBundle reads a named text straight from a bundle file and returns an
            // empty string when it is absent.
            Assert.Equal("", ResourceManager.LoadTextAssetBundle(Util.GetUnityBundleLocalPath("ui.ab"), "Nope"));

            new GameObject("client").AddComponent<PokerClient>().enabled = false;
            ResourceManager.GCPrefab("ui/Login");
            // After GCPrefab the asset is still cached after 19 frames and gone after 21.
            host.Frames(19);
            Assert.True(Cache("loadedAssets").Contains("ui/Login"));
            host.Frames(2);
            Assert.False(Cache("loadedAssets").Contains("ui/Login"));
        }
    }

    [Fact]
    public void LoadersReadResourcesAndInstancesAreNamedPlacedAndTranslated()
    {
        using (TestHost host = Host())
        {
            AppConst.DebugMode = true;
            Write(host.Assets + "/Resources/Anims/Spin.anim", "");
            Write(host.Assets + "/Resources/Sounds/Click.wav", "");
            File.WriteAllBytes(host.Assets + "/Resources/Icon.png", new byte[] { 1, 2, 3 });
            GameObject parent = new GameObject("parent");
            parent.transform.localScale = new Vector3(2, 2, 2);
            ((GameObject)Resources.Load("UI/Dialog")).SetActive(false);
            // The prefab was made inactive, yet the instance is active, named dlg, parented to
            // parent, and keeps local scale one despite the parent's scale of 2.
            GameObject go = ResourceManager.LoadAndInstance("UI/Dialog", "dlg", parent);
            Assert.Equal("dlg", go.name);
            Assert.Same(parent.transform, go.transform.parent);
            Assert.Equal(Vector3.one, go.transform.localScale);
            Assert.True(go.activeSelf);
            Assert.Equal("Hello", Label(go));

            Assert.Equal("hi", ResourceManager.LoadTextAsset("Texts/Hello"));
            Assert.Equal("", ResourceManager.LoadTextAsset("Texts/None"));
            Assert.NotNull(ResourceManager.getInstance().LoadAudio("Sounds/Click"));
            Assert.Equal(new byte[] { 1, 2, 3 }, ResourceManager.getInstance().LoadTexture2D("Icon"));
            int loads = 0;
            ResourceManager.InitCallBack = (path, obj) => loads++;
            // The second PlayAnimation reuses the clip, so the callback counts one load.
            ResourceManager.PlayAnimation(go, "spin", "Anims/Spin");
            ResourceManager.PlayAnimation(go, "spin", "Anims/Spin");
            Assert.Equal(1, loads);
            Assert.True(go.GetComponent<Animation>().IsPlaying("spin"));
        }
    }

    [Fact]
    public void LabelsFollowThePlayersLanguageUnlessThePathNamesOne()
    {
        using (TestHost host = Host())
        {
            GameObject go = Object.Instantiate(Resources.Load("UI/Dialog")) as GameObject;
            // With no PlayerLanguage stored the language is en; storing zh-cn switches the label
            // to the Chinese text.
            Assert.Equal("en", MultiLanguageUtil.GetPlayerLanguageShort());
            PersistentDataMgr.SetString("PlayerLanguage", "zh-cn");
            Assert.Equal("你好", Label(MultiLanguageUtil.ChangeGameObjectLanuage("UI/Dialog", go, MultiLanguageUtil.GetPlayerLanguageShort())));
            go = Object.Instantiate(Resources.Load("UI/Dialog")) as GameObject;
            // A language folder in the path, here en, wins over the language passed in.
            Assert.Equal("Hello", Label(MultiLanguageUtil.ChangeGameObjectLanuage("UI/en/Dialog", go, "zh-cn")));
            // A key absent from the current language's file comes back as itself: InitGame under
            // zh-cn, ZipError under en.
            Assert.Equal("InitGame", Localizable.GetGameStateStr(GameStateType.InitGame));
            PersistentDataMgr.SetString("PlayerLanguage", "en");
            Assert.Equal("Starting", Localizable.GetGameStateStr(GameStateType.InitGame));
            Assert.Equal("ZipError", Localizable.ZipError);
            File.Delete(Util.LanguageDirectory + "SupportLanguage.txt");
            Assert.Null(MultiLanguageUtil.GetSupportLanguage());
        }
    }

    /// <summary>
    /// Registers the resource, constant, data and language wraps in a new state, with Util under
    /// LuaFramework and ResourceManager under Telvirex.
    /// </summary>
    static LuaState Lua()
    {
        LuaState L = new LuaState();
        L.BeginModule(null);
        PanelManagerWrap.Register(L);
        IMOWrap.Register(L);
        PokerConstWrap.Register(L);
        AppDataWrap.Register(L);
        LocalChannelDataWrap.Register(L);
        HotUpdateDataWrap.Register(L);
        MultiLanguageUtilWrap.Register(L);
        L.BeginModule("LuaFramework");
        LuaFramework_UtilWrap.Register(L);
        L.EndModule();
        L.BeginModule("Telvirex");
        Telvirex_ResourceManagerWrap.Register(L);
        L.EndModule();
        L.EndModule();
        return L;
    }

    [Fact]
    public void PokerConstWrap_LuaReadsAndWritesFieldsAndBadValuesFail()
    {
        using (TestHost host = Host())
        using (LuaState L = Lua())
        {
            // select('#', ...) counts the getter's results, expected to be 1; assigning a table to
            // the string field fails in the wrap, while the earlier write of R reaches C#.
            object[] r = L.DoString("local old = PokerConst.LuaInfoFileName PokerConst.RunningKey = 'R' " +
                "return old, select('#', PokerConst.LuaInfoFileName), select(2, pcall(function() PokerConst.RunningKey = {} end))");
            Assert.Equal(new object[] { "LuaInfo.txt", 1.0, "bad argument #2 (string expected, got table)" }, r);
            Assert.Equal("R", PokerConst.RunningKey);
        }
    }

    [Fact]
    public void ResourceAndLanguageWraps_ReachTheirTypes()
    {
        using (TestHost host = Host())
        using (LuaState L = Lua())
        {
            AppConst.DebugMode = true;
            GameObject go = Object.Instantiate(Resources.Load("UI/Dialog")) as GameObject;
            // GetMapByXml maps each b element's k attribute to its v attribute, so y, having no v,
            // reads nil; GetBundleLocalPathByName gives BundleDirectory plus the name and
            // .assetbundle.
            object[] r = L.DoString("local got Telvirex.ResourceManager.InitCallBack = function(p) got = p end " +
                "local t = Telvirex.ResourceManager.LoadTextAsset('Texts/Hello') Telvirex.ResourceManager.LoadAsync('UI/None', '') " +
                "local m = LuaFramework.Util.GetMapByXml('<a><b k=\"x\" v=\"1\"/><b k=\"y\"/></a>', 'k', 'v') " +
                "return t, got, m.x, m.y, LuaFramework.Util.GetBundleLocalPathByName('s') == LuaFramework.Util.BundleDirectory .. 's.assetbundle'");
            Assert.Equal(new object[] { "hi", "UI/None", "1", null, true }, r);
            // Called through Lua, the zh-cn in the path again wins over en.
            L.GetFunction("MultiLanguageUtil.ChangeGameObjectLanuage").Call("UI/zh-cn/Dialog", go, "en");
            Assert.Equal("你好", Label(go));
        }
    }

    [Fact]
    public void StartupWraps_ReachTheirTypes()
    {
        using (TestHost host = Host())
        using (LuaState L = Lua())
        {
            // GetLanguagePath joins ServerURL and LanguageFilePath; the Lua number 3 lands as the
            // int 3, and CreatePanel puts panel under IMO.UIRoot.
            object[] r = L.DoString("local h = HotUpdateData.New() h.ServerURL = 'http://s/' h.LanguageFilePath = 'l.zip' h.LanguageVersion = 3 " +
                "local c = LocalChannelData.New() c.Svn = 7 AppData.ChannelData = c AppData.HotUpdateData = h " +
                "IMO.PanelManager:CreatePanel('UI/Dialog', 'panel', false) return h:GetLanguagePath(), AppData.ChannelData.Svn");
            Assert.Equal(new object[] { "http://s/l.zip", 7.0 }, r);
            Assert.Equal(3, AppData.HotUpdateData.LanguageVersion);
            Assert.NotNull(IMO.UIRoot.transform.Find("panel"));
            Assert.Same(IMO.guiCamera, L.DoString("return IMO.guiCamera")[0]);
        }
    }
}
