/*
 * Sends messages to the Unity console and drops any message whose level is lower than the static
 * Level threshold.
 */
using UnityEngine;

public class Logger {

    public static LogLevel Level = LogLevel.DebugLevel;
    public static void Trace(string data)
    {
        WriteLog(data, LogLevel.DebugLevel);
    }
    public static void Infor(string data)
    {
        WriteLog(data, LogLevel.InformationLevel);
    }

    public static void Warning(string data)
    {
        WriteLog(data, LogLevel.WarningLevel);
    }

    public static void Error(string data)
    {
        WriteLog(data, LogLevel.ErrorLevel);
    }

    public static void Fatal(string data)
    {
        WriteLog(data, LogLevel.FatalLevel);
    }

    private static void WriteLog(string data, LogLevel lvl)
    {
        // A message passes when its level is at or above Level. Debug and Information both go to
        // Debug.Log, and Fatal goes to Debug.LogError just like Error.
        if (Level <= lvl)
        {
            switch (lvl)
            {
                case LogLevel.DebugLevel:
                case LogLevel.InformationLevel:
                    Debug.Log(data);
                    break;
                case LogLevel.WarningLevel:
                    Debug.LogWarning(data);
                    break;
                case LogLevel.ErrorLevel:
                    Debug.LogError(data);
                    break;
                case LogLevel.FatalLevel:
                    Debug.LogError(data);
                    break;
                default:
                    break;
            }
        }
    }
}
