// Stand-in for Unity's engine (not rebuilt): Object, the base of engine objects, with Instantiate and Destroy.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        int id = ++nextId;
        internal bool destroyed;
        string objName = "";

        public virtual string name
        {
            get { return objName; }
            set { objName = value; }
        }

        public int GetInstanceID()
        {
            return id;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public override bool Equals(object other)
        {
            return (other == null || other is Object) && this == (other as Object);
        }

        public override int GetHashCode()
        {
            return id;
        }

        static bool IsNull(Object o)
        {
            return (object)o == null || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
            {
                return IsNull(a) && IsNull(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        /// <summary>
        /// Empty here: Unity marks the target to survive a scene load, but this stub does nothing
        /// with it.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        /// <summary>
        /// Destruction takes effect at once here, so the object tests as null straight after the
        /// call, while Unity defers it until after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (IsNull(obj))
            {
                return;
            }
            obj.OnDestroyObject();
        }

        /// <summary>
        /// The delay t is ignored and destruction is immediate, unlike Unity, which destroys the
        /// object t seconds later.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            Destroy(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            Destroy(obj);
        }

        internal virtual void OnDestroyObject()
        {
            destroyed = true;
        }

        public static Object Instantiate(Object original)
        {
            return CloneObject(original, null);
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return CloneObject(original, parent);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object clone = CloneObject(original, null);
            GameObject go = clone as GameObject ?? (clone is Component ? ((Component)clone).gameObject : null);
            if (go != null)
            {
                go.transform.position = position;
                go.transform.rotation = rotation;
            }
            return clone;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)CloneObject(original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)CloneObject(original, parent);
        }

        static Object CloneObject(Object original, Transform parent)
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            if (original is GameObject || original is Component)
            {
                GameObject src = original as GameObject ?? ((Component)original).gameObject;
                Dictionary<Object, Object> map = new Dictionary<Object, Object>();
                GameObject copy = src.CloneTree(map);
                copy.name = src.name + "(Clone)";
                foreach (Object o in map.Values)
                {
                    if (o is Component && !(o is Transform))
                    {
                        Remap(o, map);
                    }
                }
                if (parent != null)
                {
                    copy.transform.SetParent(parent, false);
                }
                else
                {
                    copy.MakeSceneRoot();
                }
                copy.WakeTree();
                return map[original];
            }
            Object clone = original.CloneSelf();
            clone.name = original.name + "(Clone)";
            return clone;
        }

        internal virtual Object CloneSelf()
        {
            Object clone = (Object)MemberwiseClone();
            clone.id = ++nextId;
            return clone;
        }

        static void Remap(Object obj, Dictionary<Object, Object> map)
        {
            for (Type t = obj.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Object v = f.GetValue(obj) as Object;
                    Object mapped;
                    if ((object)v != null && map.TryGetValue(v, out mapped))
                    {
                        f.SetValue(obj, mapped);
                    }
                    List<EventDelegate> dels = f.GetValue(obj) as List<EventDelegate>;
                    for (int i = 0; dels != null && i < dels.Count; i++)
                    {
                        dels[i] = dels[i].CopyFor(map);
                    }
                }
            }
        }
    }
}
