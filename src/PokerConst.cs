/// <summary>
/// The names the start-up and the scripts share: stored keys, file and bundle names, the loading
/// view's Resources path and the hot-update info address (the server stand-in's HTTP side).
/// </summary>
public class PokerConst
{
    public static string SvnVersionKey = "SvnVersion";
    public static string UseLuaHotUpdateKey = "UseLuaHotUpdate";
    public static string HotUpdateStringKey = "HotUpdateString";
    public static string LuaInfoFileName = "LuaInfo.txt";
    public static string LuaVersionFileName = "Lua_MD5";
    public static string ServerInfoBundleName = "ServerInfo";
    public static string LocalInfoBundleName = "LocalInfo";
    public static string LocalFileVersionName = "LocalFileVersion.txt";
    public static string LanguageBundleName = "Language";
    public static string CSLanguageZipName = "CSLanguage.zip";
    public static string SupportLanguage = "SupportLanguage";
    public static string SupportLanguageFileName = "SupportLanguage.txt";
    public static string CSLanguageVersionFileName = "CSLanguageVersion.txt";
    public static string SupportLanguageBundleName = "SupportLanguage";
    public static string PrefabLabelLanguage = "PrefabLabelLanguage";
    public static string PrefabLabelLanguageBundleName = "PrefabLabelLanguage";
    public static string DeviceTimeStampKey = "DeviceTimeStamp";
    public static string RunningKey = "Running";
    public static string LoadingViewPath = "UI/LoadingView";
    public static string CSLanguageVersionKey = "CSLanguageVersion";
    public static string HotUpdateInfoURL = "http://127.0.0.1:8701/HotUpdateInfo.json";
}
