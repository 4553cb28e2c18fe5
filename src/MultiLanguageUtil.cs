using System.Collections.Generic;
using System.IO;
using LuaFramework;
using UnityEngine;

/// <summary>
/// The language files in Util.LanguageDirectory: the supported codes (one a line) and one table
/// CSLocalizable_LANG.txt per code ("key=text" a line).
/// </summary>
public static class MultiLanguageUtil
{
    private const string PlayerLanguageKey = "PlayerLanguage";

    public static string[] GetSupportLanguage()
    {
        string file = Util.LanguageDirectory + PokerConst.SupportLanguageFileName;
        if (!File.Exists(file))
        {
            return null;
        }
        List<string> codes = new List<string>();
        foreach (string line in File.ReadAllLines(file))
        {
            if (line.Trim().Length > 0)
            {
                codes.Add(line.Trim());
            }
        }
        return codes.ToArray();
    }

    public static string GetPlayerLanguageShort()
    {
        string lang = PersistentDataMgr.GetString(PlayerLanguageKey, string.Empty);
        string[] supported = GetSupportLanguage();
        if (lang.Length == 0 && supported != null && supported.Length > 0)
        {
            lang = supported[0];
        }
        return lang;
    }

    /// <summary>
    /// A language marker in the path (such as /zh-cn/) wins over lang; labels whose text is a key
    /// of that language's table get the table's text.
    /// </summary>
    public static GameObject ChangeGameObjectLanuage(string path, GameObject go, string lang)
    {
        string[] supported = GetSupportLanguage();
        if (supported != null)
        {
            foreach (string code in supported)
            {
                if (path.ToLower().Contains("/" + code.ToLower() + "/"))
                {
                    lang = code;
                }
            }
        }
        Dictionary<string, string> table = LoadTable(lang);
        foreach (UILabel label in go.GetComponentsInChildren<UILabel>(true))
        {
            string text;
            if (table.TryGetValue(label.text, out text))
            {
                label.text = text;
            }
        }
        return go;
    }

    internal static Dictionary<string, string> LoadTable(string lang)
    {
        Dictionary<string, string> table = new Dictionary<string, string>();
        string file = Util.LanguageDirectory + "CSLocalizable_" + lang.ToUpper() + ".txt";
        if (File.Exists(file))
        {
            foreach (string line in File.ReadAllLines(file))
            {
                int i = line.IndexOf('=');
                if (i > 0)
                {
                    table[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
        }
        return table;
    }
}
