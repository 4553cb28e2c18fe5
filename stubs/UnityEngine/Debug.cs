// Stand-in for Unity's engine (not rebuilt): Debug, Time and Application.
using System;
using System.Diagnostics;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public enum RuntimePlatform
    {
        OSXEditor,
        OSXPlayer,
        WindowsPlayer,
        WindowsEditor,
        IPhonePlayer,
        Android,
        LinuxPlayer,
        LinuxEditor
    }

    public static class Debug
    {
        static readonly object gate = new object();

        public static void Log(object message)
        {
            Write(message, LogType.Log);
        }

        public static void LogWarning(object message)
        {
            Write(message, LogType.Warning);
        }

        public static void LogError(object message)
        {
            Write(message, LogType.Error);
        }

        public static void LogException(Exception exception)
        {
            Send(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
        }

        static void Write(object message, LogType type)
        {
            Send(message == null ? "Null" : message.ToString(), new StackTrace(2, false).ToString(), type);
        }

        static void Send(string condition, string stackTrace, LogType type)
        {
            Application.LogCallback handler;
            lock (gate)
            {
                Console.WriteLine("[" + type + "] " + condition);
                handler = Application.logHandler;
            }
            if (handler != null)
            {
                handler(condition, stackTrace, type);
            }
        }
    }

    public static class Time
    {
        internal static Stopwatch clock = Stopwatch.StartNew();

        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float timeScale { get; set; } = 1f;

        public static float realtimeSinceStartup
        {
            get { return (float)clock.Elapsed.TotalSeconds; }
        }
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        internal static LogCallback logHandler;

        public static event LogCallback logMessageReceived
        {
            add { logHandler += value; }
            remove { logHandler -= value; }
        }

        /// <summary>
        /// Always LinuxPlayer here, whatever the machine; Unity reports the platform actually
        /// running.
        /// </summary>
        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.LinuxPlayer; }
        }

        public static string dataPath { get; internal set; } = "";
        public static string streamingAssetsPath { get; internal set; } = "";
        public static string persistentDataPath { get; internal set; } = "";
        public static string temporaryCachePath { get; internal set; } = "";

        /// <summary>
        /// Only sets UnityHost.QuitRequested; Unity's Quit shuts the player down.
        /// </summary>
        public static void Quit()
        {
            UnityHost.QuitRequested = true;
        }
    }
}
