/*
 * Runs the hot-update step of PokerClient's state machine. OnEnter compares the stored SvnVersion
 * with the server's and either goes straight to InitGame or starts the HotUpdate coroutine.
 * HotUpdate fetches the server's bundle version list and Lua md5 list and compares each entry with
 * the local version file. It then fetches only the changed entries, and writes the version file
 * and SvnVersion only after all of that has worked. Each fetch goes through Download, which leaves
 * its result in the shared downloaded field that HotUpdate reads right after yielding on it, so
 * fetches must run one at a time.
 */
using LuaFramework;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace Telvirex
{
    /// <summary>
    /// Brings the app's files up to the server's SvnVersion: the bundles whose BundleVersion differs
    /// and the Lua zips whose md5 differs, then records the new versions and starts the game. A
    /// download or unpack that fails stops the update with nothing recorded, so the next start
    /// tries again.
    /// </summary>
    public sealed class CheckHotUpdateState : FriendPokerFSMState
    {
        /// <summary>
        /// Holds the bytes from the latest Download, or null if that fetch failed.
        /// </summary>
        private byte[] downloaded;

        public CheckHotUpdateState() : base((int)GameStateType.CheckHotUpdate, "CheckHotUpdate")
        {
        }

        public override void OnEnter(FriendPokerFSMState pre)
        {
            // The value is -1 when nothing is stored, so on a first run any server SvnVersion of 0
            // or more counts as newer.
            int localSvn = PersistentDataMgr.GetInt(PokerConst.SvnVersionKey, -1);
            // An equal or older server version skips the update; for example, local 12 and server
            // 12 go straight to InitGame.
            if (AppData.HotUpdateData.SvnVersion <= localSvn)
            {
                Logger.Infor(string.Format("[CheckHotUpdate] svn {0} is current", localSvn));
                PokerClient.Instance.ChangeState((int)GameStateType.InitGame);
            }
            else
            {
                CoroutineManager.AddCoroutine(HotUpdate(AppData.HotUpdateData));
            }
        }

        private IEnumerator HotUpdate(HotUpdateData data)
        {
            string stateText = Localizable.GetGameStateStr(GameStateType.CheckHotUpdate);
            string localVersionPath = Util.GetUnityBundleLocalPath(PokerConst.LocalFileVersionName);
            // If the version file is missing, the map is empty, so every server entry counts as
            // changed and is fetched.
            Dictionary<string, string> localFileData = File.Exists(localVersionPath)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(localVersionPath))
                : new Dictionary<string, string>();

            //服务器的资源版本
            string serverInfoPath = Util.GetBundleLocalPathByName(PokerConst.ServerInfoBundleName);
            // The bundle is saved to its local path first, because LoadTextAssetBundle reads the
            // BundleVersion asset from that path.
            yield return CoroutineManager.AddCoroutine(Download(data.GetBundlePath() + PokerConst.ServerInfoBundleName + ".assetbundle", serverInfoPath));
            if (downloaded == null)
            {
                yield break;
            }
            string versionXml = ResourceManager.LoadTextAssetBundle(serverInfoPath, "BundleVersion");
            Dictionary<string, string> bundleVersionDic = Util.GetMapByXml(versionXml, "Asset", "Version");

            //服务器的lua版本
            yield return CoroutineManager.AddCoroutine(Download(data.GetLuaPath() + PokerConst.LuaVersionFileName, null));
            // The md5 list is not saved (savePath is null); it is parsed straight from the
            // downloaded bytes.
            if (downloaded == null)
            {
                yield break;
            }
            // The list is JSON in UTF-8. Each entry's name is also the zip's file name under the
            // Lua path.
            List<FileVersionStruct> zipVersionList = JsonConvert.DeserializeObject<List<FileVersionStruct>>(Encoding.UTF8.GetString(downloaded));

            List<string> bundles = new List<string>();
            foreach (var item in bundleVersionDic)
            {
                if (IsChanged(localFileData, item.Key, item.Value))
                {
                    bundles.Add(item.Key);
                }
            }
            List<string> zips = new List<string>();
            foreach (var item in zipVersionList)
            {
                if (IsChanged(localFileData, item.name, item.md5))
                {
                    zips.Add(item.name);
                }
            }

            // Example: 3 bundles and 2 zips give count 5, and progress reads 0, 0.2, 0.4, 0.6, 0.8
            // before each fetch, then 1 at the end. With nothing changed, both loops are skipped,
            // so there is no division.
            int count = bundles.Count + zips.Count, done = 0;
            foreach (string name in bundles)
            {
                PokerClient.UpdateProgress(stateText, (float)done++ / count);
                // Each bundle is written to disk as it arrives, while the recorded versions stay
                // old until every fetch has succeeded.
                yield return CoroutineManager.AddCoroutine(Download(data.GetBundlePath() + name + ".assetbundle", Util.GetBundleLocalPathByName(name)));
                if (downloaded == null)
                {
                    yield break;
                }
            }
            foreach (string name in zips)
            {
                PokerClient.UpdateProgress(stateText, (float)done++ / count);
                yield return CoroutineManager.AddCoroutine(Download(data.GetLuaPath() + name, null));
                if (downloaded == null)
                {
                    yield break;
                }
                // Each zip is unpacked from memory into the Lua directory; the zip itself is not
                // saved.
                if (!ZipUtils.DecompressFileGZipBytes(downloaded, Util.LuaDirectory))
                {
                    Logger.Error("[CheckHotUpdate] update stopped: " + name + " does not unpack");
                    yield break;
                }
            }

            // Every server entry is recorded, changed or not, but only after every fetch and
            // unpack has succeeded.
            foreach (var item in bundleVersionDic)
            {
                localFileData[item.Key] = item.Value;
            }
            foreach (var item in zipVersionList)
            {
                localFileData[item.name] = item.md5;
            }
            File.WriteAllText(localVersionPath, JsonConvert.SerializeObject(localFileData));
            PersistentDataMgr.SetInt(PokerConst.SvnVersionKey, data.SvnVersion);
            PokerClient.UpdateProgress(stateText, 1f);
            Logger.Infor(string.Format("[CheckHotUpdate] updated to svn {0}: {1} bundle(s), {2} Lua zip(s)", data.SvnVersion, bundles.Count, zips.Count));
            PokerClient.Instance.ChangeState((int)GameStateType.InitGame);
        }

        /// <summary>
        /// Returns true when name has no local entry or its stored string differs exactly; for
        /// example, local "3" against server "4" counts as changed.
        /// </summary>
        private static bool IsChanged(Dictionary<string, string> localFileData, string name, string version)
        {
            string localVersion;
            return !localFileData.TryGetValue(name, out localVersion) || localVersion != version;
        }

        /// <summary>
        /// Fetches url (with ReLoadRes's retries) into downloaded, null when it still fails; a
        /// fetched file is written to savePath when one is given.
        /// </summary>
        private IEnumerator Download(string url, string savePath)
        {
            // Cleared first, so a failed fetch leaves null and not the previous file's bytes.
            downloaded = null;
            Logger.Infor("[CheckHotUpdate] fetch " + url);
            // downloaded changes only if ReLoadRes invokes this callback, which stores the fetched
            // bytes.
            yield return CoroutineManager.AddCoroutine(PokerClient.Instance.ReLoadRes(url, null, (www, arg) => downloaded = www.bytes, null, 0));
            if (downloaded == null)
            {
                Logger.Error("[CheckHotUpdate] update stopped: " + url + " could not be fetched");
            }
            else if (savePath != null)
            {
                File.WriteAllBytes(savePath, downloaded);
            }
        }
    }
}
