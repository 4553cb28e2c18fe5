// Stand-in for Unity's engine (not rebuilt): Transform (hierarchy, local and world placement) and RectTransform.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return parentT; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get { return parentT == null ? this : parentT.root; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        /// <summary>
        /// An index out of range throws the List's ArgumentOutOfRangeException here, where Unity
        /// throws a UnityException saying the child is out of bounds.
        /// </summary>
        public Transform GetChild(int index)
        {
            return children[index];
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < children.Count; i++)
            {
                yield return children[i];
            }
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform found = null;
                foreach (Transform c in t.children)
                {
                    if (c.name == part)
                    {
                        found = c;
                        break;
                    }
                }
                if (found == null)
                {
                    return null;
                }
                t = found;
            }
            return t;
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            Detach();
            parentT = p;
            if (p != null)
            {
                p.children.Add(this);
            }
            else
            {
                gameObject.MakeSceneRoot();
            }
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                localScale = new Vector3(scale.x / ps.x, scale.y / ps.y, scale.z / ps.z);
            }
            gameObject.WakeTree();
        }

        internal void Detach()
        {
            if (parentT != null)
            {
                parentT.children.Remove(this);
                parentT = null;
            }
            else
            {
                UnityHost.roots.Remove(gameObject);
            }
        }

        internal void CopyLocal(Transform t)
        {
            localPosition = t.localPosition;
            localRotation = t.localRotation;
            localScale = t.localScale;
        }

        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
            set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
            set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = localRotation * Vector3.Scale(localScale, p) + localPosition;
            return parentT == null ? v : parentT.TransformPoint(v);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = (parentT == null ? p : parentT.InverseTransformPoint(p)) - localPosition;
            v = Quaternion.Inverse(localRotation) * v;
            return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
        }
    }

    /// <summary>
    /// Only the ReapplyDrivenProperties delegate is declared, while Unity's RectTransform also has
    /// anchors, pivot, sizeDelta and rect, none of which exist in this stub.
    /// </summary>
    public class RectTransform : Transform
    {
        public delegate void ReapplyDrivenProperties(RectTransform driven);
    }
}
