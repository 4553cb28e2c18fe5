/*
 * Runs the app's startup state: it compares the package's build timestamp with the one saved on
 * the device and unpacks or copies bundled language, Lua and bundle files into writable folders
 * when they differ or the folders are missing. In debug mode DebugCheck copies every file listed
 * in files.txt and moves to InitGame. Otherwise StartCheck restores language files, then a chain
 * of callbacks runs in order: RequestHotUpdateData, OnFinishHotUpdateInfo, CheckLanguageVersion,
 * an optional language download, CheckAssetsComplete and finally CheckHotUpdate. The methods share
 * the appTimeStamp field, AppData.HotUpdateData and the PersistentDataMgr keys for the device
 * timestamp and the language version.
 */
using Telvirex;

using LuaFramework;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Telvirex
{
    public sealed class AppStartupState : FriendPokerFSMState
    {
        /// <summary>
        /// Build timestamp read from AppVersion.txt by GetAppTimeStamp. The initial -10000 differs
        /// from the -1 default used when reading the saved stamp, so a device with no saved stamp
        /// never matches it.
        /// </summary>
        private int appTimeStamp = -10000;
        /// <summary>
        /// Registers this state with the state machine under the AppStartup id.
        /// </summary>
        public AppStartupState() : base((int)GameStateType.AppStartup, "AppStartup")
        {
        }

        public override void Update(float deltaTime, float unscaleTime)
        {
        }

        /// <summary>
        /// Loads the channel JSON from Resources into AppData before anything else, shows the
        /// loading panel, then picks the debug or release check path.
        /// </summary>
        public override void OnEnter(FriendPokerFSMState pre)
        {
            AppData.ChannelData = JsonConvert.DeserializeObject<LocalChannelData>((Resources.Load("Data/Channel") as TextAsset).ToString());
            IMO.PanelManager.CreatePanel(PokerConst.LoadingViewPath, "Loading", false);
            if (AppConst.DebugMode)
            {
                CoroutineManager.AddCoroutine(DebugCheck());
            }
            else
            {
                CoroutineManager.AddCoroutine(StartCheck());
            }
        }

        public override void OnLeave(FriendPokerFSMState next)
        {
        }

        #region 检查测试包
        /// <summary>
        /// Debug-build path. Copies raw files one at a time, and only when the saved stamp differs
        /// from the build stamp or the Lua or language folder is missing.
        /// </summary>
        private IEnumerator DebugCheck()
        {
            yield return CoroutineManager.AddCoroutine(GetAppTimeStamp());
            int deviceTimeStamp = PersistentDataMgr.GetInt(PokerConst.DeviceTimeStampKey, -1);

            if (deviceTimeStamp != appTimeStamp || !IsLuaFolderComplete() || !IsLanguageFolderComplete())
            {
                //复制语言文件
                yield return CoroutineManager.AddCoroutine(CopyLanguageFile());

                PokerClient.UpdateProgress(Localizable.GetGameStateStr(GameStateType.AppStartup), -1);

                string appPath = Util.AppContentPath();
                string dataPath = Util.LuaDirectory;
                int luaStrIndex = dataPath.LastIndexOf("/lua/");
                if (luaStrIndex != -1)
                {
                    // When the path contains "/lua/", its last four characters are cut off. For
                    // example "D/lua/" becomes "D/", so files.txt and its listed files land beside
                    // the lua folder.
                    dataPath = dataPath.Substring(0, dataPath.Length - 4);
                }
                if (!Directory.Exists(dataPath))
                {
                    Directory.CreateDirectory(dataPath);
                }
                string inFile = appPath + "files.txt";
                string outFile = dataPath + "files.txt";
                yield return CoroutineManager.AddCoroutine(CopyRawAssetToPath(inFile, outFile));
                string[] files = File.ReadAllLines(outFile);
                int index = 0;

                while (index < files.Length)
                {
                    // Only the first '|' field, a path relative to both roots, is used. For
                    // example "lua/a.lua|x" copies appPath+"lua/a.lua" to dataPath+"lua/a.lua".
                    string[] line = files[index].Split('|');
                    inFile = appPath + line[0];
                    outFile = dataPath + line[0];
                    yield return CoroutineManager.AddCoroutine(CopyRawAssetToPath(inFile, outFile));
                    index++;

                }
                yield return new WaitForSeconds(0.05f);
                Logger.Infor("手机测试版：复制本地文件完成");
                // The stamp is saved only after every copy, so a run that stops early still sees a
                // mismatch and copies again on the next launch.
                PersistentDataMgr.SetInt(PokerConst.DeviceTimeStampKey, appTimeStamp);
            }
            PokerClient.Instance.ChangeState((int)GameStateType.InitGame);
        }

        /// <summary>
        /// Copies the supported-language list first. The list returned by
        /// MultiLanguageUtil.GetSupportLanguage then drives one copy per language. If it returns
        /// null, no per-language file is copied.
        /// </summary>
        private IEnumerator CopyLanguageFile()
        {
            Debug.LogWarning("CopyLanguageFile------------------>");
            string rawLanguageDirPath = string.Format("{0}/CSLanguage/", Application.streamingAssetsPath);
            string rawSupLangFilePath = rawLanguageDirPath + PokerConst.SupportLanguageFileName;
            yield return CoroutineManager.AddCoroutine(CopyRawAssetToPath(rawSupLangFilePath, Util.LanguageDirectory + PokerConst.SupportLanguageFileName));

            string[] supportLanguage = MultiLanguageUtil.GetSupportLanguage();
            if (supportLanguage != null)
            {
                var length = supportLanguage.Length;
                string sourcePath = string.Empty;
                string desPath = string.Empty;
                for (var i = 0; i < length; i++)
                {
                    // Codes are upper-cased into the file name, so "en" maps to
                    // CSLocalizable_EN.txt in both the source and the target folders.
                    sourcePath = string.Format("{0}CSLocalizable_{1}.txt", rawLanguageDirPath, supportLanguage[i].ToUpper());
                    desPath = string.Format("{0}CSLocalizable_{1}.txt", Util.LanguageDirectory, supportLanguage[i].ToUpper());
                    yield return CoroutineManager.AddCoroutine(CopyRawAssetToPath(sourcePath, desPath));
                }
            }
        }

        /// <summary>
        /// Creates the target folder, deletes any old target and then copies. The delete lets
        /// File.Copy run without an overwrite flag. If the source is missing or WWW fails, a
        /// warning or log is written and the target is left absent.
        /// </summary>
        private IEnumerator CopyRawAssetToPath(string sourcePath, string desPath)
        {
            string dir = Path.GetDirectoryName(desPath);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            if (File.Exists(desPath))
            {
                File.Delete(desPath);
            }
            if (Application.platform == RuntimePlatform.Android)
            {
                //Android 平台必须使用 WWW 类读取 "jar:file://" 协议。
                var www = new WWW(sourcePath);
                yield return www;
                if (www.error != null)
                {
                    Logger.Infor("ReleaseResources  file is wrong ::" + www.error);
                }
                else
                {
                    File.WriteAllBytes(desPath, www.bytes);
                    // Waits one more frame after writing before the caller moves on to the next
                    // file.
                    yield return 0;
                }
            }
            else
            {
                if (File.Exists(sourcePath))
                {
                    File.Copy(sourcePath, desPath);
                }
                else
                {
                    Debug.LogWarning(string.Format("[CopyRawAssetToPath] 找不到当前源文件({0})，复制失败", sourcePath));
                }
                yield return new WaitForEndOfFrame();
            }
        }
        #endregion

        #region 检查手机包
        /// <summary>
        /// Release path. Language files are restored from the package when the stamps differ or the
        /// language folder is missing. Lua and bundle files are handled later, in
        /// CheckAssetsComplete, after the hot-update info has been fetched.
        /// </summary>
        private IEnumerator StartCheck()
        {
            yield return CoroutineManager.AddCoroutine(GetAppTimeStamp());//获取当前包的时间戳
            int deviceTimeStamp = PersistentDataMgr.GetInt(PokerConst.DeviceTimeStampKey, -1);//获取本地保存的时间戳

            if (deviceTimeStamp != appTimeStamp || !IsLanguageFolderComplete())
            {
                yield return CoroutineManager.AddCoroutine(RecoverLanguageFile());
            }

            yield return CoroutineManager.AddCoroutine(RequestHotUpdateData());//加载热更信息 ，进行语言更新和资源更新检测
        }

        /// <summary>
        /// 判断这两个目录是否有文件,
        /// 如果有则认为文件资源完整
        /// </summary>
        /// <returns></returns>
        private bool IsFolderComplete()
        {
            return IsLuaFolderComplete() && IsBundleFolderComplete();
        }

        private bool IsLuaFolderComplete()
        {
            if (!Directory.Exists(Util.LuaDirectory))
            {
                return false;
            }

            return true;
        }

        private bool IsBundleFolderComplete()
        {
            if (!Directory.Exists(Util.BundleDirectory))
            {
                return false;
            }

            return true;
        }

        private bool IsLanguageFolderComplete()
        {
            if (!Directory.Exists(Util.LanguageDirectory))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads AppVersion.txt as a JSON object of strings and parses its "timestamp" value as an
        /// int. If the key is absent, an exception report is sent and appTimeStamp keeps its
        /// earlier value.
        /// </summary>
        private IEnumerator GetAppTimeStamp()
        {
            string resPath = Util.AppContentPath();//streamingAsset目录
            string appVersionPath = Path.Combine(resPath, "AppVersion.txt");
            string fileContent = string.Empty;
            if (Application.platform == RuntimePlatform.Android)
            {
                var www = new WWW(appVersionPath);
                yield return www;
                if (www.error != null)
                {
                    Logger.Infor("ReleaseResources file is wrong=" + www.error + ", path=" + appVersionPath);
                }
                else
                {
                    fileContent = www.text;
                }
                // The WWW object is disposed after its text has been copied into fileContent.
                www.Dispose();
            }
            else
            {
                fileContent = File.ReadAllText(appVersionPath);
            }

            Dictionary<string, string> appVersionInfo = JsonConvert.DeserializeObject<Dictionary<string, string>>(fileContent);
            if (appVersionInfo.ContainsKey("timestamp"))
            {
                appTimeStamp = int.Parse(appVersionInfo["timestamp"]);
            }
            else
            {
                BuglyAgent.ReportException("启动出错：读不到本地文件时间戳", "读取不到本地文件时间戳", string.Empty);
            }
            yield return null;
        }

        /// <summary>
        /// Unpacks the language zip and then records the packaged language version. The order
        /// matters because CheckLanguageVersion later compares that recorded number with the
        /// server's.
        /// </summary>
        private IEnumerator RecoverLanguageFile()
        {
            yield return CoroutineManager.AddCoroutine(ReleaseLanguageFile());
            yield return CoroutineManager.AddCoroutine(SaveLanguageVersionRecord());
            Logger.Infor("复制语言文件完成");

        }

        /// <summary>
        /// 复制本地资源到沙盒目录
        /// </summary>
        /// <returns></returns>
        private IEnumerator RecoverAppFile()
        {
            yield return CoroutineManager.AddCoroutine(ReleaseAppZipFile());
            yield return CoroutineManager.AddCoroutine(SaveAppVersionRecord());
            Logger.Infor("复制本地文件完成");
        }

        private IEnumerator ReleaseLanguageFile()
        {
            // The old folder is removed so that no files from an earlier language set stay next to
            // the new ones.
            if (Directory.Exists(Util.LanguageDirectory))//解压之前先删除原有的目录
            {
                Directory.Delete(Util.LanguageDirectory, true);
            }


            string zipPath = Util.AppContentPath(true) + PokerConst.CSLanguageZipName;
            byte[] zipContent = null;

            if (Application.platform == RuntimePlatform.Android)
            {
                var www = new WWW(zipPath);
                yield return www;
                if (www.error != null)
                {
                    Logger.Error("[ReleaseAppZipFile] error =" + www.error);
                }
                else
                {
                    zipContent = www.bytes;
                }
            }
            else
            {
                zipContent = File.ReadAllBytes(zipPath);
            }

            // zipContent stays null if WWW reported an error.
            ZipUtils.DecompressFileGZipBytes(zipContent, Util.LanguageDirectory);
        }

        /// <summary>
        /// Reads ZipInfo.txt, one packaged path per line. It unpacks each ".zip" whose path
        /// contains "/ab/" into the bundle folder and each one containing "/code/" into the Lua
        /// folder. Other lines are skipped.
        /// </summary>
        private IEnumerator ReleaseAppZipFile()
        {
            string zipInfoPath = Path.Combine(Util.AppContentPath(), "ZipInfo.txt");
            string[] zipPathArr = new string[0];
            string zipPath = string.Empty;
            string decompDirectory = string.Empty;
            byte[] zipContent = new byte[0];
            if (Application.platform == RuntimePlatform.Android)
            {
                var www = new WWW(zipInfoPath);
                yield return www;
                if (www.error != null)
                {
                    Logger.Error("[ReleaseAppZipFile] error =" + www.error);
                }
                else
                {
                    // Splitting on each newline character separately leaves empty entries for
                    // "\r\n" endings. Those entries contain no ".zip" and fall through to the
                    // continue below.
                    zipPathArr = www.text.Split(Environment.NewLine.ToCharArray());
                }
            }
            else
            {
                zipPathArr = File.ReadAllLines(zipInfoPath);
            }

            for (int i = 0, length = zipPathArr.Length; i < length; i++)
            {


                if (zipPathArr[i].Contains(".zip"))//是解压的文件目录
                {
                    if (zipPathArr[i].Contains("/ab/"))
                    {
                        decompDirectory = Util.BundleDirectory;
                    }
                    else if (zipPathArr[i].Contains("/code/"))
                    {
                        decompDirectory = Util.LuaDirectory;
                    }
                    else
                    {
                        Debug.LogWarning("[PokerClient.ReleaseAppZipFile]can not recognize the zip type !path = " + zipPathArr[i]);
                        continue;
                    }
                }
                else
                {
                    continue;
                }

                zipPath = Path.Combine(Util.AppContentPath(true), zipPathArr[i]);

                if (Application.platform == RuntimePlatform.Android)
                {
                    var www = new WWW(zipPath);
                    yield return www;
                    if (www.error != null)
                    {
                        Logger.Warning(string.Format("ReleaseAppZipFile file={0} error={1}", zipPath, www.error));
                        www.Dispose();
                        continue;
                    }
                    else
                    {
                        zipContent = www.bytes;
                    }
                    www.Dispose();
                }
                else
                {
                    try
                    {
                        zipContent = File.ReadAllBytes(zipPath);
                    }
                    catch (Exception ex)
                    {
                        // A read failure shows a tip whose button quits the app and stops all
                        // coroutines. The break also ends this loop.
                        ZipErrorHandle();
                        Debug.LogError(ex);
                        break;
                    }
                }
                //解压缩到对应的目录下
                bool res = ZipUtils.DecompressFileGZipBytes(zipContent, decompDirectory);
                if (!res)
                {
                    ZipErrorHandle();
                    break;
                }
                // Progress is the index over the line count, counting skipped lines. For example,
                // with 4 lines the third (i=2) reports 0.5.
                PokerClient.UpdateProgress(Localizable.GetGameStateStr(GameStateType.AppStartup), ((float)i / length));
                // Yielding a float waits a single frame; it is not a timed delay.
                yield return 0.05f;
                //复制信息文件，覆盖本地文件，用于多端通讯
                if (zipPathArr[i].Contains("/ab/") && zipPathArr[i].Contains("Info.zip"))
                {
                    // After the Info zip is unpacked, the server info bundle is copied over the
                    // local info bundle name, with overwrite on.
                    File.Copy(Path.Combine(decompDirectory, PokerConst.ServerInfoBundleName + ".assetbundle"), Path.Combine(decompDirectory, PokerConst.LocalInfoBundleName + ".assetbundle"), true);
                }
            }

            yield return null;
        }

        /// <summary>
        /// Reads the packaged language version JSON and stores its integer "Version" under the
        /// language-version key.
        /// </summary>
        private IEnumerator SaveLanguageVersionRecord()
        {
            string languageVContent = string.Empty;
            string languageVPath = Application.streamingAssetsPath + "/" + PokerConst.CSLanguageVersionFileName;

            if (Application.platform == RuntimePlatform.Android)
            {
                var www = new WWW(languageVPath);
                yield return www;
                if (www.error != null)
                {
                    Debug.LogError("[SaveLanguageVersionRecord] error =" + www.error);
                }
                else
                {
                    languageVContent = www.text;
                }
            }
            else
            {
                languageVContent = File.ReadAllText(languageVPath);
            }
            Debug.LogWarning("语言版本：" + languageVContent);
            Dictionary<string, int> languageVJson = JsonConvert.DeserializeObject<Dictionary<string, int>>(languageVContent);
            PersistentDataMgr.SetInt(PokerConst.CSLanguageVersionKey, languageVJson["Version"]);
        }

        /// <summary>
        /// Builds one name-to-version map from two sources: the BundleVersion XML in the server
        /// info bundle (Asset to Version) and the Lua_MD5 JSON list (name to md5). It writes the
        /// map as JSON, then saves the timestamp and the channel Svn number.
        /// </summary>
        private IEnumerator SaveAppVersionRecord()
        {
            string assetDicPath = Util.AppContentPath(false);
            string luaVFilePath = Path.Combine(assetDicPath, "zip/code/Lua_MD5");
            string luaVContent = string.Empty;
            if (Application.platform == RuntimePlatform.Android)
            {
                //Android 平台必须使用 WWW 类读取 "jar:file://" 协议。
                var www = new WWW(luaVFilePath);
                yield return www;
                if (www.error != null)
                {
                    Logger.Error("[SaveAppVersionRecord] error =" + www.error);
                }
                else
                {
                    luaVContent = www.text;
                }
            }
            else
            {
                luaVContent = File.ReadAllText(luaVFilePath);
            }

            //generate the local file version record
            Dictionary<string, string> localFileData = new Dictionary<string, string>();
            string versionXml = ResourceManager.LoadTextAssetBundle(Util.GetBundleLocalPathByName(PokerConst.ServerInfoBundleName), "BundleVersion");
            Dictionary<string, string> bundleVersionDic = Util.GetMapByXml(versionXml, "Asset", "Version");
            foreach (var item in bundleVersionDic)
            {
                // Dictionary.Add throws if a name is already present, so the bundle names and the
                // Lua zip names must not overlap.
                localFileData.Add(item.Key, item.Value);
            }
            List<FileVersionStruct> zipVersionList = JsonConvert.DeserializeObject<List<FileVersionStruct>>(luaVContent);
            foreach (var item in zipVersionList)
            {
                localFileData.Add(item.name, item.md5);
            }

            File.WriteAllText(Util.GetUnityBundleLocalPath(PokerConst.LocalFileVersionName), JsonConvert.SerializeObject(localFileData));
            // The device stamp is written only here, after the version file. Until this point the
            // next launch still sees a mismatch and unpacks again.
            PersistentDataMgr.SetInt(PokerConst.DeviceTimeStampKey, appTimeStamp);
            PersistentDataMgr.SetInt(PokerConst.SvnVersionKey, AppData.ChannelData.Svn);
            yield return null;
        }


        /// <summary>
        /// 错误处理
        /// </summary>
        private void ZipErrorHandle()
        {
            // Shows the zip error tip; its callback quits the application. All coroutines are
            // stopped at once, which ends the startup chain.
            TipsManager.Instance.Push("ZipError", Localizable.ZipError, null, () =>
            {
                Application.Quit();
            });
            CoroutineManager.StopAllCoroutine();
        }
        #endregion

        #region  检查更新 - Start...
        private IEnumerator RequestHotUpdateData()
        {
            // Cleared first, so a failed request cannot leave data from an earlier fetch in place.
            AppData.HotUpdateData = null;
            yield return SingletonMonoBehaviour<CoroutineManager>.Instance.StartCoroutine(PokerClient.Instance.ReLoadRes(Util.HotUpdateInfoUrl, null, OnFinishHotUpdateInfo, null, 0));
        }

        private void OnFinishHotUpdateInfo(WWW callBackWWW, Dictionary<string, object> arg)
        {
            // Caches the raw JSON only when it parses. On a null result the chain stops here and
            // no state change follows.
            AppData.HotUpdateData = JsonConvert.DeserializeObject<HotUpdateData>(callBackWWW.text);
            if (AppData.HotUpdateData != null)
            {
                PersistentDataMgr.SetString(PokerConst.HotUpdateStringKey, callBackWWW.text);
                Debug.LogWarning("后端返回的热更信息：" + AppData.HotUpdateData.ToString());
                SingletonMonoBehaviour<CoroutineManager>.Instance.StartCoroutine(CheckLanguageVersion());
            }
            else
            {
                Debug.LogError("[pokerClient.HotUpdate] update info data is null!");
            }
        }
        #endregion
        #region - 语言文件...

        /// <summary>
        /// 检查语言版本
        /// </summary>
        /// <returns></returns>
        private IEnumerator CheckLanguageVersion()
        {
            int localLanguageVersion = PersistentDataMgr.GetInt(PokerConst.CSLanguageVersionKey, -1);
            // A server version of 0 or less skips the download. For example, local 3 and server 5
            // downloads; local 3 and server 3, or server 0, goes straight to CheckAssetsComplete.
            if (AppData.HotUpdateData.LanguageVersion > 0 && localLanguageVersion != AppData.HotUpdateData.LanguageVersion)
            {
                Debug.LogWarning(string.Format("语言版本不一致，更新：本地：{0} - 最新：{1}", localLanguageVersion, AppData.HotUpdateData.LanguageVersion));

                yield return SingletonMonoBehaviour<CoroutineManager>.Instance.StartCoroutine(PokerClient.Instance.ReLoadRes(AppData.HotUpdateData.GetLanguagePath(), null, OnFinishDownLanguageZip, null, 0));
            }
            else
            {
                Debug.LogWarning("语言版本一致，跳过更新....");
                PokerClient.UpdateProgress(Localizable.GetGameStateStr(GameStateType.AppStartup), -1);
                yield return SingletonMonoBehaviour<CoroutineManager>.Instance.StartCoroutine(CheckAssetsComplete());
            }
        }

        /// <summary>
        /// Replaces the language folder with the downloaded gzip content. The new version is stored
        /// only after decompression succeeds, so a failed unpack leaves the old number and the
        /// download is tried again.
        /// </summary>
        private void OnFinishDownLanguageZip(WWW callBackWWW, Dictionary<string, object> arg)
        {
            if (Directory.Exists(Util.LanguageDirectory))
            {
                Directory.Delete(Util.LanguageDirectory, true);
            }
            if (!ZipUtils.DecompressFileGZipBytes(callBackWWW.bytes, Util.LanguageDirectory))
            {
                ZipErrorHandle();
                return;
            }
            PersistentDataMgr.SetInt(PokerConst.CSLanguageVersionKey, AppData.HotUpdateData.LanguageVersion);//保存语言版本

            PokerClient.UpdateProgress(Localizable.GetGameStateStr(GameStateType.AppStartup), -1f);
            SingletonMonoBehaviour<CoroutineManager>.Instance.StartCoroutine(CheckAssetsComplete());
        }
        #endregion

        #region - 下载 - Start...
        /// <summary>
        /// 资源更新检查 1.time检查 2.folder是否有文件
        /// </summary>
        /// <returns></returns>
        private IEnumerator CheckAssetsComplete()
        {
            int deviceTimeStamp = PersistentDataMgr.GetInt(PokerConst.DeviceTimeStampKey, -1);
            // Logs the three checks as booleans. The language check is only logged; it does not
            // affect the branch below.
            Logger.Infor(string.Format("{0} - {1} - {2}", deviceTimeStamp != appTimeStamp, !IsFolderComplete(), !IsLanguageFolderComplete()));
            if (deviceTimeStamp != appTimeStamp || !IsFolderComplete())
            {
                yield return CoroutineManager.AddCoroutine(RecoverAppFile());
            }
            else
            {
                Logger.Infor("不复制本地文件 ------ end ---------");
            }
            PokerClient.Instance.ChangeState((int)GameStateType.CheckHotUpdate);
        }
        #endregion
    }

    /// <summary>
    /// Hot-update info parsed from the server JSON; the fields are filled by name. The Get*Path
    /// methods join ServerURL with the relative paths.
    /// </summary>
    public sealed class HotUpdateData
    {
        public string MinVersion;
        public string Version;

        public int MinSvnVersion;
        public int SvnVersion;

        public string DownLoadURL;
        public string ServerURL;

        public string BDicPath;
        public string SDicPath;

        public int LanguageVersion;
        public string LanguageFilePath;

        public override string ToString()
        {
            // The language fields are not included, and DownLoadURL is printed under the ApkURL
            // label.
            return string.Format(" MinVersion: {0} \n Version:{1}\n ServerURL:{2}\n BDicPath:{3}\n SDicPath:{4}\n MinSvnVersion:{5}\n SvnVersion:{6}\n ApkURL:{7}\n "
                , MinVersion, Version, ServerURL, BDicPath, SDicPath, MinSvnVersion, SvnVersion, DownLoadURL);
        }

        public string GetBundlePath()
        {
            // Appends the platform folder. For example, ServerURL "S/", BDicPath "b" and osDir "X"
            // give "S/b/X/".
            return string.Format("{0}{1}/{2}/", ServerURL, BDicPath, FriendpokerAppUtil.osDir);
        }

        public string GetLuaPath()
        {
            return string.Format("{0}{1}/", ServerURL, SDicPath);
        }

        public string GetLanguagePath()
        {
            // No separator is inserted, so LanguageFilePath must continue directly from ServerURL.
            return string.Format("{0}{1}", ServerURL, LanguageFilePath);
        }
    }

    /// <summary>
    /// 用于把 checkJson中转成字典后保存
    /// </summary>
    public sealed class FileVersionStruct
    {
        public string name;
        public string md5;
        public string size;

        /// <summary>
        /// JSON.NET uses this constructor when deserializing the Lua_MD5 list, passing the size as
        /// a float. It is stored with two decimals, so 1.5 becomes "1.50".
        /// </summary>
        public FileVersionStruct(string name, string md5, float size)
        {
            this.name = name;
            this.md5 = md5;
            this.size = size.ToString("0.00");
        }
    }
}
