// Stand-in for the Bugly crash-reporting SDK (outside code): reports go to the log.
public static class BuglyAgent
{
    public static void ReportException(string name, string message, string stackTrace)
    {
        UnityEngine.Debug.LogError(string.Format("[Bugly] {0}: {1}\n{2}", name, message, stackTrace));
    }
}
