/// <summary>
/// Five log severities in rising order; this is the type of Logger.Level.
/// </summary>
public enum LogLevel
{
    DebugLevel,
    InformationLevel,
    WarningLevel,
    ErrorLevel,
    FatalLevel
}
