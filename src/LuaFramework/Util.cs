using System.Collections.Generic;
using System.Xml.Linq;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// The folders the game reads and writes: the app's own files in streaming assets, the copied
    /// and downloaded ones under the persistent data path.
    /// </summary>
    public class Util
    {
        public static string DataPath
        {
            get { return Application.persistentDataPath + "/"; }
        }

        public static string LuaDirectory
        {
            get { return DataPath + "lua/"; }
        }

        public static string BundleDirectory
        {
            get { return DataPath + "ab/"; }
        }

        public static string LanguageDirectory
        {
            get { return DataPath + "CSLanguage/"; }
        }

        public static string TempCachePath
        {
            get { return Application.temporaryCachePath + "/"; }
        }

        /// <summary>
        /// The app's packaged files (streaming assets), with a trailing slash.
        /// </summary>
        public static string AppContentPath(bool isRaw = false)
        {
            return Application.streamingAssetsPath + "/";
        }

        public static string HotUpdateInfoUrl
        {
            get { return PokerConst.HotUpdateInfoURL; }
        }

        /// <summary>
        /// A bundle file by its short name: BundleDirectory + name + ".assetbundle".
        /// </summary>
        public static string GetBundleLocalPathByName(string name)
        {
            return BundleDirectory + name + ".assetbundle";
        }

        /// <summary>
        /// A file in BundleDirectory under its full name (bundle names as the config gives them).
        /// </summary>
        public static string GetUnityBundleLocalPath(string name)
        {
            return BundleDirectory + name;
        }

        /// <summary>
        /// One entry per element that carries both attributes; empty text gives an empty map.
        /// </summary>
        public static Dictionary<string, string> GetMapByXml(string xml, string keyAttribute, string valueAttribute)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(xml))
            {
                return map;
            }
            foreach (XElement e in XDocument.Parse(xml).Descendants())
            {
                if (e.Attribute(keyAttribute) != null && e.Attribute(valueAttribute) != null)
                {
                    map[e.Attribute(keyAttribute).Value] = e.Attribute(valueAttribute).Value;
                }
            }
            return map;
        }
    }
}
