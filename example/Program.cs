using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

// Does the Unity player's part: points the engine stand-in at the folder that stands for Assets/
// and at a data folder, creates the scene's GameObject with PokerClient and runs frames.
// Usage: dotnet run --project example -- [--debug] [--assets DIR] [--data DIR] [--frames N]
public static class Program
{
    public static int Main(string[] args)
    {
        string root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
        string assets = Path.Combine(root, "src");
        string data = Path.Combine(root, "example", "data");
        int frames = -1;
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--debug": AppConst.DebugMode = true; break;
                case "--assets": assets = Path.GetFullPath(args[++i]); break;
                case "--data": data = Path.GetFullPath(args[++i]); break;
                case "--frames": frames = int.Parse(args[++i]); break;
            }
        }
        UnityHost.Reset(assets, Path.Combine(data, "persistent"), Path.Combine(data, "cache"));
        Directory.CreateDirectory(Application.persistentDataPath);
        Directory.CreateDirectory(Application.temporaryCachePath);

        bool stop = false;
        Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop = true; };
        new GameObject("PokerClient").AddComponent<PokerClient>();

        Stopwatch clock = Stopwatch.StartNew();
        double last = 0;
        for (int n = 0; !stop && !UnityHost.QuitRequested && n != frames; n++)
        {
            Thread.Sleep(16);
            double now = clock.Elapsed.TotalSeconds;
            UnityHost.Frame((float)(now - last));
            last = now;
        }
        UnityHost.Shutdown();
        return 0;
    }
}
