using System.Collections.Generic;
using Telvirex;

/// <summary>
/// The C# side's own texts, from the player's language table; a missing text gives its key.
/// </summary>
public static class Localizable
{
    public static string GetGameStateStr(GameStateType state)
    {
        return Get(state.ToString());
    }

    public static string ZipError
    {
        get { return Get("ZipError"); }
    }

    private static string Get(string key)
    {
        string text;
        return MultiLanguageUtil.LoadTable(MultiLanguageUtil.GetPlayerLanguageShort()).TryGetValue(key, out text) ? text : key;
    }
}
