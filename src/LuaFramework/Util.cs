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
    }
}
