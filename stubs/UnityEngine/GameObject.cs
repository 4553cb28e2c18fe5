// Stand-in for Unity's engine (not rebuilt): GameObject, Component, Behaviour and MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool isAsset;
        bool active = true;
        bool destroying;
        Transform trans;

        /// <summary>
        /// Any layer number and any tag string are accepted here; Unity logs an error for a layer
        /// outside 0 to 31 and throws for a tag that is not defined.
        /// </summary>
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        GameObject(string name, bool inScene)
        {
            this.name = name;
            trans = new Transform();
            trans.go = this;
            components.Add(trans);
            if (inScene)
            {
                UnityHost.roots.Add(this);
            }
        }

        public Transform transform
        {
            get { return trans; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && !isAsset && (trans.parent == null || trans.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only sets the flag and, on activation, runs pending Awake calls down the tree; Unity
        /// also sends OnEnable and OnDisable to the behaviours it turns on or off.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value)
            {
                WakeTree();
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Runs Awake at once on an active object, or leaves it for a later activation, as Unity
        /// does, but unlike Unity never calls OnEnable.
        /// </summary>
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && activeInHierarchy)
            {
                mb.Wake();
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T)
                {
                    return (T)(object)c;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in components)
            {
                if (c is T)
                {
                    list.Add((T)(object)c);
                }
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>(false);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            Collect(list, includeInactive);
            return list.ToArray();
        }

        void Collect<T>(List<T> list, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            list.AddRange(GetComponents<T>());
            foreach (Transform child in trans.children)
            {
                child.gameObject.Collect(list, includeInactive);
            }
        }

        internal void WakeTree()
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.destroyed)
                {
                    mb.Wake();
                }
            }
            foreach (Transform child in trans.children.ToArray())
            {
                child.gameObject.WakeTree();
            }
        }

        internal void MakeSceneRoot()
        {
            if (!isAsset && !UnityHost.roots.Contains(this))
            {
                UnityHost.roots.Add(this);
            }
        }

        internal void CollectBehaviours(List<MonoBehaviour> list)
        {
            if (!active)
            {
                return;
            }
            foreach (Component c in components)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && mb.enabled)
                {
                    list.Add(mb);
                }
            }
            foreach (Transform child in trans.children)
            {
                child.gameObject.CollectBehaviours(list);
            }
        }

        internal GameObject CloneTree(Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(name, false);
            copy.layer = layer;
            copy.tag = tag;
            copy.active = active;
            copy.trans.CopyLocal(trans);
            map[this] = copy;
            map[trans] = copy.trans;
            foreach (Component c in components)
            {
                if (c != trans)
                {
                    Component cc = (Component)c.CloneSelf();
                    cc.go = copy;
                    copy.components.Add(cc);
                    map[c] = cc;
                }
            }
            foreach (Transform child in trans.children)
            {
                GameObject cg = child.gameObject.CloneTree(map);
                cg.trans.parentT = copy.trans;
                copy.trans.children.Add(cg.trans);
            }
            return copy;
        }

        internal override void OnDestroyObject()
        {
            if (destroying)
            {
                return;
            }
            destroying = true;
            foreach (Transform child in trans.children.ToArray())
            {
                child.gameObject.OnDestroyObject();
            }
            foreach (Component c in components.ToArray())
            {
                c.DestroyComponent();
            }
            trans.Detach();
            destroyed = true;
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject
        {
            get { return go; }
        }

        public Transform transform
        {
            get { return go.transform; }
        }

        public override string name
        {
            get { return go.name; }
            set { go.name = value; }
        }

        public string tag
        {
            get { return go.tag; }
            set { go.tag = value; }
        }

        public T GetComponent<T>()
        {
            return go.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return go.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return go.GetComponents<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return go.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return go.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return go.GetComponentsInChildren<T>(includeInactive);
        }

        internal override void OnDestroyObject()
        {
            if (this is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            DestroyComponent();
        }

        // A new instance (its field initialisers run) with the fields below Component copied as the
        // engine copies them: delegates and readonly fields keep the new instance's values and each
        // list is a new list. Object.Instantiate then remaps what points into the copied tree.
        internal override Object CloneSelf()
        {
            Component clone = (Component)Activator.CreateInstance(GetType(), true);
            for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(this);
                    if (!f.IsInitOnly && !typeof(Delegate).IsAssignableFrom(f.FieldType))
                    {
                        f.SetValue(clone, v is IList && v.GetType().IsGenericType ? Activator.CreateInstance(v.GetType(), v) : v);
                    }
                }
            }
            return clone;
        }

        internal virtual void DestroyComponent()
        {
            go.components.Remove(this);
            destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain flag here; setting it sends none of the OnEnable or OnDisable messages Unity
        /// sends.
        /// </summary>
        public bool enabled { get; set; } = true;

        public bool isActiveAndEnabled
        {
            get { return enabled && gameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        static Dictionary<string, MethodInfo> hooks = new Dictionary<string, MethodInfo>();
        internal bool awoken;
        internal bool started;
        bool destroying;

        internal void Call(string method)
        {
            string key = GetType().FullName + ":" + method;
            MethodInfo m;
            if (!hooks.TryGetValue(key, out m))
            {
                for (Type t = GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                hooks[key] = m;
            }
            if (m == null)
            {
                return;
            }
            try
            {
                m.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
        }

        internal override Object CloneSelf()
        {
            MonoBehaviour clone = (MonoBehaviour)base.CloneSelf();
            clone.awoken = false;
            clone.started = false;
            clone.destroying = false;
            return clone;
        }

        /// <summary>
        /// Calls OnDestroy without the OnDisable that Unity sends first to an enabled, active
        /// behaviour.
        /// </summary>
        internal override void DestroyComponent()
        {
            if (destroying)
            {
                return;
            }
            destroying = true;
            UnityHost.StopCoroutines(this, null);
            if (awoken)
            {
                Call("OnDestroy");
            }
            base.DestroyComponent();
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return UnityHost.StartCoroutine(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            UnityHost.StopCoroutines(this, routine);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            UnityHost.StopCoroutines(this, routine);
        }

        public void StopAllCoroutines()
        {
            UnityHost.StopCoroutines(this, null);
        }
    }
}
