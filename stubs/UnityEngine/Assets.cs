// Stand-in for Unity's engine (not rebuilt): assets, Resources (files under dataPath/Resources) and AssetBundle (a zip of asset files).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] data;

        public TextAsset(string text)
        {
            data = Encoding.UTF8.GetBytes(text);
        }

        internal TextAsset(byte[] data)
        {
            this.data = data;
        }

        public byte[] bytes
        {
            get { return data; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(data); }
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        byte[] data = new byte[0];

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Only keeps the bytes and reports success for any non-empty array; Unity decodes PNG or
        /// JPG, resizes the texture to the image and returns false for data it cannot decode, so
        /// width and height here stay as constructed.
        /// </summary>
        public bool LoadImage(byte[] data)
        {
            this.data = data;
            return data.Length > 0;
        }

        /// <summary>
        /// Returns the stored bytes unchanged and ignores quality; Unity encodes the texture's
        /// pixels as JPG.
        /// </summary>
        public byte[] EncodeToJPG(int quality)
        {
            return data;
        }
    }

    public class RenderTexture : Texture
    {
    }

    public class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
    }

    public class AnimationClip : Object
    {
    }

    public class Shader : Object
    {
        /// <summary>
        /// Never null here, for any name; Unity's Shader.Find returns null when no shader has that
        /// name.
        /// </summary>
        public static Shader Find(string name)
        {
            Shader s = new Shader();
            s.name = name;
            return s;
        }
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            renderQueue = source.renderQueue;
        }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
    }

    public class Renderer : Component
    {
        Material shared;
        bool ownCopy;

        public Material sharedMaterial
        {
            get { return shared; }
            set
            {
                shared = value;
                ownCopy = false;
            }
        }

        public Material material
        {
            get
            {
                if (!ownCopy && shared != null)
                {
                    shared = new Material(shared);
                    shared.name += " (Instance)";
                    ownCopy = true;
                }
                return shared;
            }
            set { sharedMaterial = value; }
        }
    }

    public static class Resources
    {
        static Dictionary<string, Object> cache = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            Object obj;
            if (cache.TryGetValue(path, out obj) && obj != null)
            {
                return obj;
            }
            string full = Path.Combine(Application.dataPath, "Resources", path);
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir))
            {
                return null;
            }
            foreach (string file in Directory.GetFiles(dir))
            {
                if (!file.EndsWith(".meta") && string.Equals(Path.GetFileNameWithoutExtension(file), Path.GetFileName(full), StringComparison.OrdinalIgnoreCase))
                {
                    obj = FromFile(Path.GetFileName(file), File.ReadAllBytes(file));
                    cache[path] = obj;
                    return obj;
                }
            }
            return null;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }

        /// <summary>
        /// Frees nothing and leaves the Load cache full; Unity unloads assets no longer referenced.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation();
        }

        internal static void Clear()
        {
            cache.Clear();
        }

        internal static Object FromFile(string fileName, byte[] data)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            Object obj;
            // A prefab comes back as an empty GameObject named after the file, with no components
            // or children, where Unity loads the saved hierarchy.
            if (ext == ".prefab")
            {
                GameObject go = new GameObject(Path.GetFileNameWithoutExtension(fileName));
                go.isAsset = true;
                UnityHost.roots.Remove(go);
                return go;
            }
            if (ext == ".png" || ext == ".jpg" || ext == ".jpeg")
            {
                Texture2D tex = new Texture2D(2, 2);
                tex.LoadImage(data);
                obj = tex;
            }
            else if (ext == ".wav" || ext == ".ogg" || ext == ".mp3")
            {
                obj = new AudioClip();
            }
            else if (ext == ".anim")
            {
                obj = new AnimationClip();
            }
            else
            {
                obj = new TextAsset(data);
            }
            obj.name = Path.GetFileNameWithoutExtension(fileName);
            return obj;
        }
    }

    public class AssetBundle : Object
    {
        Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, Object> loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            AssetBundle ab = new AssetBundle();
            ab.name = Path.GetFileName(path);
            using (ZipArchive zip = ZipFile.OpenRead(path))
            {
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    if (e.Name.Length > 0)
                    {
                        using (Stream s = e.Open())
                        using (MemoryStream ms = new MemoryStream())
                        {
                            s.CopyTo(ms);
                            ab.entries[e.FullName] = ms.ToArray();
                        }
                    }
                }
            }
            return ab;
        }

        string Find(string name)
        {
            foreach (string key in entries.Keys)
            {
                if (string.Equals(key, name, StringComparison.OrdinalIgnoreCase) || string.Equals(Path.GetFileNameWithoutExtension(key), name, StringComparison.OrdinalIgnoreCase))
                {
                    return key;
                }
            }
            return null;
        }

        public bool Contains(string name)
        {
            return Find(name) != null;
        }

        public Object LoadAsset(string name)
        {
            string key = Find(name);
            if (key == null)
            {
                return null;
            }
            Object obj;
            if (!loaded.TryGetValue(key, out obj))
            {
                obj = Resources.FromFile(Path.GetFileName(key), entries[key]);
                loaded[key] = obj;
            }
            return obj;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return LoadAsset(name) as T;
        }

        public Object[] LoadAssetWithSubAssets(string name)
        {
            // Only the main asset is returned; Unity also returns its sub-assets, such as the
            // sprites in a texture.
            Object obj = LoadAsset(name);
            return obj == null ? new Object[0] : new Object[] { obj };
        }

        public Object[] LoadAllAssets()
        {
            List<Object> all = new List<Object>();
            foreach (string key in new List<string>(entries.Keys))
            {
                all.Add(LoadAsset(key));
            }
            return all.ToArray();
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object obj in loaded.Values)
                {
                    Destroy(obj);
                }
            }
            entries.Clear();
            loaded.Clear();
        }
    }
}
