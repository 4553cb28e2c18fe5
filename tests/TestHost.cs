using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;

/// <summary>
/// A fresh player for one test: its own folders, the engine stand-in reset, and the log captured.
/// </summary>
public sealed class TestHost : IDisposable
{
    public readonly string Root, Assets, Persistent, Cache;
    public readonly List<string> Logs = new List<string>();

    public TestHost(string assets = null)
    {
        Root = Path.Combine(Path.GetTempPath(), "telvirex-" + Guid.NewGuid().ToString("N"));
        Assets = assets ?? Path.Combine(Root, "Assets");
        Persistent = Path.Combine(Root, "persistent");
        Cache = Path.Combine(Root, "cache");
        Directory.CreateDirectory(Assets);
        Directory.CreateDirectory(Persistent);
        Directory.CreateDirectory(Cache);
        UnityHost.Reset(Assets, Persistent, Cache);
        Application.logMessageReceived += Capture;
    }

    void Capture(string condition, string stack, LogType type)
    {
        lock (Logs)
        {
            Logs.Add(type + ": " + condition);
        }
    }

    /// <summary>Stops the player and starts a fresh one on the same folders, its log captured anew.</summary>
    public void Restart()
    {
        UnityHost.Shutdown();
        UnityHost.Reset(Assets, Persistent, Cache);
        Logs.Clear();
        Application.logMessageReceived += Capture;
    }

    public void Frames(int count, float deltaTime = 0.1f)
    {
        for (int i = 0; i < count; i++)
        {
            UnityHost.Frame(deltaTime);
        }
    }

    /// <summary>Runs frames until the condition holds (real time passes, for network replies).</summary>
    public bool RunUntil(Func<bool> done, float deltaTime = 0.05f, int maxFrames = 400)
    {
        for (int i = 0; i < maxFrames && !done(); i++)
        {
            Thread.Sleep(5);
            UnityHost.Frame(deltaTime);
        }
        return done();
    }

    public bool Logged(string part)
    {
        lock (Logs)
        {
            return Logs.Exists(l => l.Contains(part));
        }
    }

    public void Dispose()
    {
        UnityHost.Shutdown();
        AppConst.DebugMode = false;
        try
        {
            Directory.Delete(Root, true);
        }
        catch (IOException)
        {
        }
    }
}
