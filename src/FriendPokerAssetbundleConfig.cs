/*
 * Loads the bundle table once per bundle directory and answers lookups from it. getInstance
 * rereads the file whenever Util.BundleDirectory differs from the loaded path. The other methods
 * split the stored fields on demand, so an unknown bundle or an empty field gives an empty array.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LuaFramework;

/// <summary>
/// The bundle table, read from AssetbundleConfig.txt in Util.BundleDirectory: one line per bundle,
/// "bundle|base|dependency,dependency|asset,asset" ("base" marks a bundle kept open).
/// </summary>
public class FriendPokerAssetbundleConfig
{
    private static FriendPokerAssetbundleConfig instance;
    private string path;
    private Dictionary<string, string[]> lines = new Dictionary<string, string[]>();

    public static FriendPokerAssetbundleConfig getInstance()
    {
        string file = Util.BundleDirectory + "AssetbundleConfig.txt";
        if (instance == null || instance.path != file)
        {
            instance = new FriendPokerAssetbundleConfig();
            instance.path = file;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('|');
                // Lines without exactly four fields are dropped, and a repeated bundle name keeps
                // its last line.
                if (parts.Length == 4)
                {
                    instance.lines[parts[0]] = parts;
                }
            }
        }
        return instance;
    }

    public string GetAssetBundleName(string assetName)
    {
        // A linear scan that re-splits every asset list. If an asset is listed under two bundles,
        // Dictionary order decides which one is returned. string.Empty means no bundle lists it.
        foreach (KeyValuePair<string, string[]> kp in lines)
        {
            if (Array.IndexOf(GetAssetsList(kp.Key), assetName) >= 0)
            {
                return kp.Key;
            }
        }
        return string.Empty;
    }

    public string[] GetAllDependencies(string bundle)
    {
        return Field(bundle, 2);
    }

    public bool IsBaseBundle(string bundle)
    {
        return lines.ContainsKey(bundle) && lines[bundle][1] == "base";
    }

    public string[] GetAssetsList(string bundle)
    {
        return Field(bundle, 3);
    }

    private string[] Field(string bundle, int index)
    {
        string[] parts;
        // For example, "ui|base|common,font|btn" gives dependencies ["common","font"] and assets
        // ["btn"]. RemoveEmptyEntries turns "" into [] and "a,,b" into ["a","b"].
        return lines.TryGetValue(bundle, out parts) ? parts[index].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
    }
}
