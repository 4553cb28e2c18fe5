/*
 * Loads prefabs, text, textures, audio and animations either from Resources or from asset bundles,
 * and caches loaded assets by name in a static dictionary. Outside debug mode, LoadAsync finds the
 * bundle for a name and loads its dependencies and the bundle itself, then copies every listed
 * asset into loadedAssets. It unloads non-base bundles again with Unload(false), so the cached
 * objects stay usable, and later requests for those names hit the cache. GameObjects from
 * LoadAsync come back as instantiated copies with the language swap applied, and InitCallBack sees
 * every result.
 */
using Telvirex.Net;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using UnityEngine.Networking;
using ICSharpCode.SharpZipLib.Zip;
using Debug = UnityEngine.Debug;
using LuaFramework;

namespace Telvirex
{
    public class ResourceManager
    {
        private static ResourceManager m_pInstance = null;
        /// <summary>
        /// Called with the requested path and the final object after every LoadAsync.
        /// </summary>
        public static FriendPokerDelegates.ObjectDelegate InitCallBack;
        public static ResourceManager getInstance()
        {
            if (m_pInstance == null)
                m_pInstance = new ResourceManager();
            return m_pInstance;
        }

        /// <summary>
        /// Unloads bundles with false, so objects already taken from them stay in memory; the
        /// caches start empty afterwards.
        /// </summary>
        public void OnRelease()
        {
            m_pInstance = null;
            loadedAssets = new Dictionary<string, UnityEngine.Object>();
            foreach (KeyValuePair<string, AssetBundle> kp in loadedAssetbundles)
            {
                kp.Value.Unload(false);
            }
            loadedAssetbundles = new Dictionary<string, AssetBundle>();
        }

        #region audio
        public AudioClip LoadAudio(string path)
        {
            AudioClip clip = LoadAsync(path, "UnityEngine.AudioClip,UnityEngine.dll") as AudioClip;
            return clip;

        }
        #endregion
        
        #region image
        public byte[] LoadTexture2D(string path)
        {
            Texture2D tex2d = Resources.Load(path) as Texture2D;
            // Returns the texture encoded as JPEG at quality 100.
            return tex2d.EncodeToJPG(100);
        }


        #endregion

        #region textAsset
        public static string LoadTextAsset(string path)
        {
            TextAsset textAsset = Resources.Load(path) as TextAsset;
            // Returns an empty string when nothing of type TextAsset is found at path.
            return textAsset != null ? textAsset.ToString() : string.Empty;
        }

        /// <summary>
        /// Opens the bundle only for this read and returns an empty string when the asset is absent
        /// or an error occurs.
        /// </summary>
        public static string LoadTextAssetBundle(string filePath, string textassetName)
        {
            string str = string.Empty;
            AssetBundle ab = null;
            try
            {
                ab = AssetBundle.LoadFromFile(filePath);
                if (ab.Contains(textassetName))
                {
                    str = ab.LoadAsset<TextAsset>(textassetName).ToString();
                }
                else
                {
                    Debug.LogWarning(string.Format("在当前assetbundle（{0}）找不到文本资源{1}!", filePath, textassetName));
                }
            }
            catch (Exception ex)
            {
                Debug.LogError(ex.ToString());
            }
            finally
            {
                if (ab != null)
                {
                    // Unload(true) also frees the loaded TextAsset; this is fine because its text
                    // was already copied into str.
                    ab.Unload(true);
                }
            }
            return str;
        }
        #endregion

        #region prefab
        /// <summary>
        /// Returns the prefab itself, not an instance, or null if nothing is found.
        /// </summary>
        public GameObject Load(string path)
        {
            GameObject prefab = Resources.Load(path) as GameObject;
            return prefab;
        }


        /// <summary>
        /// 根据一个路径加载game，并实例化
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static GameObject LoadAndInstance(string path, string name, GameObject parentObject)
        {
            return LoadAndInstance(path, name, parentObject.transform);
        }

        /// <summary>
        /// 根据一个路径加载game，并实例化
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static GameObject LoadAndInstance(string path, string name, Transform parentTransform)
        {
            GameObject prefab = Resources.Load(path) as GameObject;
            if (prefab == null)
            {
                Debug.LogError(string.Format("[ResourceManager.LoadAndInstance] the game(path = {0}) is null! ", path));
                return null;
            }
            GameObject go = ResourceManager.InstanceGameObject(prefab, name, parentTransform);
            //需要判断路径中是否包含/zh-cn/等标记，如果包含则直接调整，如果不包含则依玩家不同的语言版本进行切换
            go = MultiLanguageUtil.ChangeGameObjectLanuage(path, go, MultiLanguageUtil.GetPlayerLanguageShort());
            return go;

        }


        /// <summary>
        /// The GameObject from LoadAsync is already a new instance, so each call yields a separate
        /// object.
        /// </summary>
        public static GameObject LoadAndInstanceInBundle(string path)
        {
            GameObject go = LoadAsync(path, "UnityEngine.GameObject,UnityEngine") as GameObject;
            return go;
        }


        /// <summary>
        /// 根据一个路径加载game(assetbundle)，并实例化
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static GameObject LoadAndInstanceInBundle(string path, string name, Transform parentTransform)
        {
            // Does not instantiate again; it renames and reparents the instance that LoadAsync
            // created.
            GameObject prefab = LoadAndInstanceInBundle(path);
            if (prefab == null)
            {
                return null;
            }
            if (!string.IsNullOrEmpty(name))
            {
                prefab.name = name;
            }
            if (parentTransform != null)
            {
                // Setting parent keeps the world transform, so local position and scale are reset
                // afterwards to sit at the parent's origin.
                prefab.transform.parent = parentTransform;
                prefab.transform.localPosition = Vector3.zero;
                prefab.transform.localScale = Vector3.one;
            }
            prefab.SetActive(true);
            return prefab;
        }


        /// <summary>
        /// 实例化，附加一个go并设置parenttrans
        /// </summary>
        /// <param name="prefab"></param>
        /// <param name="name"></param>
        /// <param name="parentTransform"></param>
        /// <returns></returns>
        public static GameObject InstanceGameObject(GameObject prefab, string name, Transform parentTransform)
        {
            GameObject go = MonoBehaviour.Instantiate(prefab) as GameObject;

            if (!string.IsNullOrEmpty(name))
            {
                go.name = name;
            }

            if (parentTransform != null)
            {
                go.transform.parent = parentTransform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;
            }

            go.SetActive(true);

            return go;
        }

        /// <summary>
        /// Both overloads need PokerClient.Instance to exist, since it runs the coroutine.
        /// </summary>
        public static void GCPrefab()
        {
            PokerClient.Instance.StartCoroutine(GC());
        }

        public static void GCPrefab(string name)
        {
            PokerClient.Instance.StartCoroutine(GC(name));
        }


        /// <summary>
        /// Waits two seconds, drops the cache entry, then asks Unity to free assets nothing
        /// references.
        /// </summary>
        static IEnumerator GC(string name)
        {
            yield return new WaitForSeconds(2);
            if (loadedAssets.ContainsKey(name))
            {
                loadedAssets[name] = null;
                loadedAssets.Remove(name);
            }
            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// Runs a managed collection first so dropped references are gone before
        /// UnloadUnusedAssets, then waits until that unload finishes.
        /// </summary>
        static IEnumerator GC()
        {
            yield return new WaitForEndOfFrame();
            System.GC.Collect();
            AsyncOperation async = Resources.UnloadUnusedAssets();
            while (!async.isDone)
            {
                yield return null;
            }
        }

        #endregion
        /// <summary>
        /// Keys are entries from the bundle config's asset lists, so names given to LoadAsync must
        /// match those entries exactly.
        /// </summary>
        private static Dictionary<string, UnityEngine.Object> loadedAssets = new Dictionary<string, UnityEngine.Object>();
        private static Dictionary<string, AssetBundle> loadedAssetbundles = new Dictionary<string, AssetBundle>();

        /// <summary>
        /// Runs to completion before returning. Returns null when no cached asset matches the name;
        /// GameObjects go through LoadAssetFinish and come back instantiated.
        /// </summary>
        public static object LoadAsync(string name, string typeStr)
        {
            object ret = null;

            if (AppConst.DebugMode)
            {
                object asset = Resources.Load(name);
                ret = LoadAssetFinish(name, asset);
            }
            else
            {
                string assetName = name;
                if (!loadedAssets.ContainsKey(assetName))
                {
                    // A bundle already in loadedAssetbundles is skipped, so its assets are not
                    // read again.
                    LoadBundle(FriendPokerAssetbundleConfig.getInstance().GetAssetBundleName(name));
                }

                // Checked again because the bundle may not list this name.
                if (loadedAssets.ContainsKey(assetName))
                {
                    ret = LoadAssetFinish(name, loadedAssets[assetName]);
                }
                else
                {
                    Logger.Error("LoadAsync error: no found =" + name);
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns null when the asset is missing or is not an AnimationClip.
        /// </summary>
        public static AnimationClip LoadAnimation(string path)
        {
            object ret = LoadAsync(path, string.Empty);
            if (ret != null)
            {
                return ret as AnimationClip;
            }
            return null;
        }

        /// <summary>
        /// Adds an Animation component if there is none and loads the clip only the first time a
        /// key is used on that object.
        /// </summary>
        public static void PlayAnimation(GameObject obj, string animationKey, string animationPath)
        {
            Animation animation = obj.GetComponent<Animation>();
            if (animation == null)
            {
                animation = obj.AddComponent<Animation>();
            }
            if (animation.GetClip(animationKey) == null)
            {
                AnimationClip clip = LoadAnimation(animationPath);
                animation.AddClip(clip, animationKey);
            }
            animation.Play(animationKey);
        }



        /// <summary>
        /// Loads dependencies depth-first before the bundle itself. The bundle is cached with all
        /// its assets, and an already loaded bundle is skipped.
        /// </summary>
        private static void LoadBase(string assetbundleName)
        {
            if (loadedAssetbundles.ContainsKey(assetbundleName))
            {
                return;
            }
            string[] depends = FriendPokerAssetbundleConfig.getInstance().GetAllDependencies(assetbundleName);
            for (int i = 0; i < depends.Length; i++)
            {
                LoadBase(depends[i]);
            }

            string bundlePath = LuaFramework.Util.GetUnityBundleLocalPath(assetbundleName);
            AssetBundle loadingAssetbundle = AssetBundle.LoadFromFile(bundlePath);
            loadingAssetbundle.LoadAllAssets();

            LoadABAssets(assetbundleName, loadingAssetbundle);

            loadedAssetbundles.Add(assetbundleName, loadingAssetbundle);
        }


        /// <summary>
        /// Base bundles stay loaded; others are unloaded with false, so their cached assets
        /// survive.
        /// </summary>
        private static void UnloadBase(string assetbundleName)
        {
            AssetBundle ab = null;
            if (loadedAssetbundles.TryGetValue(assetbundleName, out ab))
            {
                if (!FriendPokerAssetbundleConfig.getInstance().IsBaseBundle(assetbundleName))
                {
                    ab.Unload(false);
                    loadedAssetbundles.Remove(assetbundleName);
                }
            }
            else
            {
                Debug.LogError("UnloadBase error:" + assetbundleName + " not found.");
            }
        }

        

        /// <summary>
        /// Always returns true. It opens the dependencies, then the bundle, and caches the listed
        /// assets.
        /// </summary>
        private static bool LoadBundle(string assetbundleName)
        {
            if (loadedAssetbundles.ContainsKey(assetbundleName))
            {
                return true;
            }
            string[] depends = FriendPokerAssetbundleConfig.getInstance().GetAllDependencies(assetbundleName);            
			for (int i = 0; i < depends.Length; i++)
			{
				LoadBase(depends[i]);
			}
            //load self
            string bundlePath = LuaFramework.Util.GetUnityBundleLocalPath(assetbundleName);
            AssetBundle loadingAssetbundle = AssetBundle.LoadFromFile(bundlePath);
            // Registered before its assets are read, then removed in finally unless it is a base
            // bundle.
            loadedAssetbundles.Add(assetbundleName, loadingAssetbundle);
            try
            {
                LoadABAssets(assetbundleName, loadingAssetbundle);
            }
            finally
            {
                if (!FriendPokerAssetbundleConfig.getInstance().IsBaseBundle(assetbundleName))
                {
                    loadedAssetbundles.Remove(assetbundleName);
                    loadingAssetbundle.Unload(false);
                }
                // Each dependency is passed to UnloadBase, which leaves base bundles loaded and
                // unloads the rest.
                for (int i = 0; i < depends.Length; i++)
                {
                    UnloadBase(depends[i]);
                }
            }
            return true;
        }


		/// <summary>
		/// Loads each listed asset by its file name without extension, e.g. "ui/panel.prefab"
		/// becomes "panel". No sub-assets means a plain LoadAsset; one means that object is used;
		/// several means the first GameObject with a CanvasRenderer or any UIRect in its children
		/// is used. If none qualifies, nothing is cached.
		/// </summary>
		private static void LoadABAssets(string assetbundleName, AssetBundle assetBundle)
		{
			string[] assetNameList = FriendPokerAssetbundleConfig.getInstance().GetAssetsList(assetbundleName);
			for (int i = 0; i < assetNameList.Length; i++)
			{
				if (!loadedAssets.ContainsKey(assetNameList[i]))
				{
					string assetName = Path.GetFileNameWithoutExtension(assetNameList[i]);
                    UnityEngine.Object obj = null;
                    UnityEngine.Object[] objList = assetBundle.LoadAssetWithSubAssets(assetName);
                    if (objList.Length == 0)
                    {
                        obj = assetBundle.LoadAsset(assetName);
                    }
                    else if(objList.Length == 1)
                    {
                        obj = objList[0];
                    }else
                    {
                        for(int k =0;k < objList.Length; k++)
                        {
                            GameObject t = objList[k] as GameObject;
                            if(t != null)
                            {
                                if(t.GetComponent<CanvasRenderer>() != null || t.GetComponentsInChildren<UIRect>().Length > 0)
                                {
                                    obj = objList[k];
                                    break;
                                }
                            }
                        }
                    }
					if (obj != null)
					{
						// Cached under the full list entry, not the short name used to load it.
						loadedAssets.Add(assetNameList[i], obj);
					}
				}
			}
		}

        private static object LoadAssetFinish(string path, object obj)
        {
            object result = obj;

            if (obj is GameObject)
            {
                GameObject go = obj as GameObject;
                // Passing go.name keeps the asset's name on the instance, and a null parent leaves
                // it at the scene root.
                result = InstanceGameObject(go, go.name, null);
                MultiLanguageUtil.ChangeGameObjectLanuage(path, result as GameObject, MultiLanguageUtil.GetPlayerLanguageShort());
            }
            if (InitCallBack != null)
            {
                InitCallBack(path, result);
            }
            return result;
        }
    }
}
