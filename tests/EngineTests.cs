using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;
using Xunit;

public class EngineTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own uniquely named folder.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "engine-tests-" + Guid.NewGuid().ToString("N"));
    readonly List<KeyValuePair<LogType, string>> logs = new List<KeyValuePair<LogType, string>>();

    public EngineTests()
    {
        Directory.CreateDirectory(dir);
        Restart();
    }

    public void Dispose()
    {
        // Logger.Level is static and some tests change it, so it goes back to DebugLevel for the
        // tests that follow.
        Logger.Level = LogLevel.DebugLevel;
        UnityHost.Reset(dir, dir, dir);
        Directory.Delete(dir, true);
    }

    void Restart()
    {
        // Acts as an app restart: values saved before it must reload from the persistent folder,
        // while values set but not saved are gone (see the persistence test).
        UnityHost.Reset(Path.Combine(dir, "data"), Path.Combine(dir, "persistent"), Path.Combine(dir, "cache"));
        Application.logMessageReceived += (condition, stack, type) => logs.Add(new KeyValuePair<LogType, string>(type, condition));
    }

    static void Near(Vector3 expected, Vector3 actual)
    {
        // Compares with Vector3's == operator and puts both vectors in the failure message.
        Assert.True(expected == actual, expected + " != " + actual);
    }

    string Folder(string name, params string[] files)
    {
        string path = Path.Combine(dir, name);
        Directory.CreateDirectory(path);
        foreach (string f in files)
        {
            // Each file holds "content of " plus its name, so later checks can tell the files
            // apart by content.
            File.WriteAllText(Path.Combine(path, f), "content of " + f);
        }
        return path;
    }

    [Fact]
    public void Logger_PassesLevelsAtOrAboveItsLevel()
    {
        Logger.Level = LogLevel.WarningLevel;
        Logger.Trace("t");
        Logger.Infor("i");
        Logger.Warning("w");
        Logger.Error("e");
        Logger.Fatal("f");
        // At WarningLevel, Trace and Infor are dropped, and Fatal goes out with LogType Error.
        Assert.Equal(new[] { "Warning:w", "Error:e", "Error:f" }, logs.ConvertAll(l => l.Key + ":" + l.Value));

        logs.Clear();
        Logger.Level = LogLevel.DebugLevel;
        Logger.Trace("t");
        Logger.Infor("i");
        // At DebugLevel, Trace and Infor both go out as LogType Log.
        Assert.Equal(new[] { "Log:t", "Log:i" }, logs.ConvertAll(l => l.Key + ":" + l.Value));
    }

    [Fact]
    public void PersistentDataMgr_KeepsSavedValuesAcrossRestart()
    {
        PersistentDataMgr.SetInt("coins", 7);
        PersistentDataMgr.SetFloat("volume", 0.5f);
        PersistentDataMgr.SetString(PersistentDataMgr.accountKey, "alice");
        PersistentDataMgr.SetInt("gone", 1);
        PersistentDataMgr.DeleteKey("gone");
        Assert.False(PersistentDataMgr.HasKey("gone"));
        // Missing keys give 0, 0f and "" unless the call passes a default.
        Assert.Equal(0, PersistentDataMgr.GetInt("gone"));
        Assert.Equal(3, PersistentDataMgr.GetInt("gone", 3));
        Assert.Equal(0f, PersistentDataMgr.GetFloat("none"));
        Assert.Equal(2.5f, PersistentDataMgr.GetFloat("none", 2.5f));
        Assert.Equal("", PersistentDataMgr.GetString("none"));
        Assert.Equal("x", PersistentDataMgr.GetString("none", "x"));
        PersistentDataMgr.Save();
        // This value is set after Save, so the Restart below drops it.
        PersistentDataMgr.SetInt("unsaved", 1);

        Restart();
        Assert.Equal(7, PersistentDataMgr.GetInt("coins"));
        Assert.Equal(0.5f, PersistentDataMgr.GetFloat("volume"));
        Assert.Equal("alice", PersistentDataMgr.GetString(PersistentDataMgr.accountKey));
        Assert.False(PersistentDataMgr.HasKey("unsaved"));

        PersistentDataMgr.DeleteAll();
        // DeleteAll is followed by Save so that the emptied store is what reloads.
        PersistentDataMgr.Save();
        Restart();
        Assert.False(PersistentDataMgr.HasKey("coins"));
        Assert.False(PersistentDataMgr.HasKey(PersistentDataMgr.accountKey));
    }

    [Fact]
    public void ZipUtils_RoundTripsFilesThroughEveryCompressAndDecompressPath()
    {
        string input = Folder("in", "a.txt", "b.json", "a.txt.meta");
        string multi = Path.Combine(dir, "multi");
        // Makes one zip per input file, named after the file without its extension, and skips
        // .meta files: the three inputs give only a.zip and b.zip.
        ZipUtils.CompressFileGZipToMultiFile(input, multi);
        Assert.Equal(new[] { "a.zip", "b.zip" }, Directory.GetFiles(multi).Select(Path.GetFileName).OrderBy(n => n));
        string outDir = Path.Combine(dir, "out1");
        Assert.True(ZipUtils.DecompressFileByDirGZip(multi, outDir));
        Assert.Equal("content of b.json", File.ReadAllText(Path.Combine(outDir, "b.json")));
        Assert.False(File.Exists(Path.Combine(outDir, "a.txt.meta")));

        string all = Path.Combine(dir, "all.zip");
        // Entry names are taken relative to the given root, so a.txt lands straight in out2.
        ZipUtils.CompressFileGZip(input + "/", all);
        Assert.True(ZipUtils.DecompressFileGZip(all, Path.Combine(dir, "out2")));
        Assert.Equal("content of a.txt", File.ReadAllText(Path.Combine(dir, "out2", "a.txt")));

        string single = Path.Combine(dir, "single.zip");
        // The root is the temp folder itself, so the entry keeps "in/a.txt" and lands in out3/in.
        ZipUtils.CompressSingleFileGZip(dir + "/", Path.Combine(input, "a.txt"), single);
        Assert.True(ZipUtils.DecompressFileGZipBytes(File.ReadAllBytes(single), Path.Combine(dir, "out3")));
        Assert.Equal("content of a.txt", File.ReadAllText(Path.Combine(dir, "out3", "in", "a.txt")));
        using (FileStream fs = File.OpenRead(single))
        {
            // The stream overload extracts the same archive again.
            Assert.True(ZipUtils.DecompressFileGZip(fs, Path.Combine(dir, "out4")));
        }
        Assert.True(File.Exists(Path.Combine(dir, "out4", "in", "a.txt")));
    }

    [Fact]
    public void ZipUtils_SkipsEntriesOutsideTheOutputFolder()
    {
        // Builds an archive in memory: two entry names climb out of the target with "../", and one
        // stays inside. Disposing the ZipOutputStream finishes the archive, and
        // MemoryStream.ToArray still works after that.
        MemoryStream ms = new MemoryStream();
        using (ZipOutputStream zip = new ZipOutputStream(ms))
        {
            foreach (string name in new[] { "../escape.txt", "../outer/x.txt", "sub/ok.txt" })
            {
                zip.PutNextEntry(new ZipEntry(name));
                byte[] data = Encoding.UTF8.GetBytes(name);
                zip.Write(data, 0, data.Length);
            }
        }
        string outDir = Path.Combine(dir, "nest", "out");
        // The call still returns true; the escaping entries are simply not written above the
        // output folder.
        Assert.True(ZipUtils.DecompressFileGZipBytes(ms.ToArray(), outDir));
        Assert.Equal("sub/ok.txt", File.ReadAllText(Path.Combine(outDir, "sub", "ok.txt")));
        Assert.False(File.Exists(Path.Combine(dir, "nest", "escape.txt")));
        Assert.False(Directory.Exists(Path.Combine(dir, "nest", "outer")));
    }

    [Fact]
    public void ZipUtils_CorruptArchiveReturnsFalseAndIsReported()
    {
        string zips = Folder("zips");
        // Plain text saved as a .zip cannot be read as an archive.
        File.WriteAllBytes(Path.Combine(zips, "bad.zip"), Encoding.UTF8.GetBytes("this is not a zip archive"));
        Assert.False(ZipUtils.DecompressFileByDirGZip(zips, Path.Combine(dir, "out")));
        // The failure returns false and logs an Error holding the marker text and the output
        // folder.
        Assert.Contains(logs, l => l.Key == LogType.Error && l.Value.Contains("解压出错") && l.Value.Contains(Path.Combine(dir, "out")));
    }

    [Fact]
    public void TestFollow_FollowsAimOrAimParentSpaceOffset()
    {
        // The holder is moved, turned 90° about Y and doubled in scale, so the aim's world
        // position depends on all three.
        GameObject holder = new GameObject("holder");
        holder.transform.position = new Vector3(10f, 0f, 0f);
        holder.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        holder.transform.localScale = new Vector3(2f, 2f, 2f);
        GameObject aim = new GameObject("aim");
        aim.transform.SetParent(holder.transform, false);
        aim.transform.localPosition = new Vector3(1f, 1f, 0f);
        TestFollow follow = new GameObject("camera").AddComponent<TestFollow>();

        follow.aim = aim.transform;
        // Setting aim moves the follower at once, before any frame runs.
        Near(aim.transform.position, follow.transform.position);
        aim.transform.localPosition = new Vector3(0f, 3f, 0f);
        UnityHost.Frame(0.1f);
        // Local (0,3,0), scaled by 2, gives world (10,6,0) after one frame.
        Near(new Vector3(10f, 6f, 0f), follow.transform.position);

        follow.offset = new Vector3(0f, 0f, 1f);
        UnityHost.Frame(0.1f);
        // The offset is applied in the aim's parent space: (0,0,1) turned 90° about Y becomes
        // (1,0,0), and doubled that is (2,0,0), giving (12,6,0).
        Near(new Vector3(12f, 6f, 0f), follow.transform.position);

        follow.aim = holder.transform;
        UnityHost.Frame(0.1f);
        // The holder has no parent, so the same offset stays in world space: (10,0,0) + (0,0,1).
        Near(new Vector3(10f, 0f, 1f), follow.transform.position);
    }

    [Fact]
    public void ModifyRenderQ_SetsQueueOnRenderersOwnMaterialAtStart()
    {
        Material shared = new Material(Shader.Find("Unlit/Transparent"));
        GameObject go = new GameObject("fx");
        MeshRenderer renderer = go.AddComponent<MeshRenderer>();
        renderer.sharedMaterial = shared;
        ModifyRenderQ modify = go.AddComponent<ModifyRenderQ>();
        modify.RenderQ = 3100;
        // Nothing changes until Start runs on the first frame.
        Assert.Equal(shared, renderer.sharedMaterial);

        UnityHost.Frame(0.1f);
        Assert.Equal(3100, renderer.sharedMaterial.renderQueue);
        Assert.NotEqual(shared, renderer.sharedMaterial);
        // After Start, the renderer holds its own copy with queue 3100, while the shared material
        // keeps its 2000.
        Assert.Equal(2000, shared.renderQueue);
    }

    /// <summary>
    /// Counts how many instances the Singleton base has constructed.
    /// </summary>
    class Counter : Singleton<Counter>
    {
        public static int made;

        public Counter()
        {
            made++;
        }
    }

    [Fact]
    public void Singleton_MakesOneInstanceLazilyAndDestroyDropsIt()
    {
        // The singleton instance is static and may remain from an earlier run, so it is dropped
        // and the count cleared first.
        Counter.Destroy();
        Counter.made = 0;
        Assert.False(Counter.IsValid);
        Counter first = Counter.Instance;
        Assert.Same(first, Counter.Instance);
        Assert.Equal(1, Counter.made);

        Counter.Destroy();
        Assert.False(Counter.IsValid);
        // After Destroy, the next Instance access constructs a new object.
        Assert.NotSame(first, Counter.Instance);
        Assert.Equal(2, Counter.made);
    }
}
