using Telvirex;

/// <summary>
/// What the start-up learns: the channel data shipped in Resources and the hot-update info.
/// </summary>
public static class AppData
{
    public static LocalChannelData ChannelData;
    public static HotUpdateData HotUpdateData;
}

/// <summary>
/// The channel data in Resources/Data/Channel (JSON).
/// </summary>
public class LocalChannelData
{
    public int Svn;
}
