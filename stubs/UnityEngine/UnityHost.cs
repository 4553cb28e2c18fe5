// Stand-in for Unity's player loop (not rebuilt): UnityHost runs frames and coroutines for the host program and tests.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// An AsyncOperation reports done, with progress 1, from the start unless isDone is set
        /// otherwise, while in Unity an operation finishes over later frames.
        /// </summary>
        public bool isDone { get; internal set; } = true;

        public float progress
        {
            get { return isDone ? 1f : 0f; }
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal object wait;
        internal int waitFrame;
        internal float waitUntil;
        internal bool endOfFrame;
    }

    public static class UnityHost
    {
        internal static List<GameObject> roots = new List<GameObject>();
        static List<Coroutine> routines = new List<Coroutine>();

        public static bool QuitRequested { get; set; }

        public static void Reset(string dataPath, string persistentDataPath, string temporaryCachePath)
        {
            DestroyAll();
            Application.logHandler = null;
            QuitRequested = false;
            Time.deltaTime = 0f;
            Time.unscaledDeltaTime = 0f;
            Time.time = 0f;
            Time.unscaledTime = 0f;
            Time.frameCount = 0;
            Time.timeScale = 1f;
            Time.clock.Restart();
            Application.dataPath = dataPath;
            Application.streamingAssetsPath = dataPath + "/StreamingAssets";
            Application.persistentDataPath = persistentDataPath;
            Application.temporaryCachePath = temporaryCachePath;
            Resources.Clear();
            PlayerPrefs.Load();
        }

        public static void Frame(float deltaTime)
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = deltaTime;
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.unscaledTime += deltaTime;
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in roots.ToArray())
            {
                go.CollectBehaviours(list);
            }
            foreach (MonoBehaviour mb in list)
            {
                if (!mb.started && mb && mb.isActiveAndEnabled)
                {
                    mb.started = true;
                    mb.Call("Start");
                }
            }
            // Only Start and Update are sent each frame, while Unity's loop also sends FixedUpdate
            // and LateUpdate, which this stub never calls.
            foreach (MonoBehaviour mb in list)
            {
                if (mb.started && mb && mb.isActiveAndEnabled)
                {
                    mb.Call("Update");
                }
            }
            Resume(false);
            Resume(true);
        }

        public static void Shutdown()
        {
            DestroyAll();
            PlayerPrefs.Save();
        }

        static void DestroyAll()
        {
            foreach (GameObject go in roots.ToArray())
            {
                Object.Destroy(go);
            }
            roots.Clear();
            routines.Clear();
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine();
            c.owner = owner;
            c.routine = routine;
            routines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, object which)
        {
            foreach (Coroutine c in routines)
            {
                if (c.owner == owner && (which == null || which == c || which == c.routine))
                {
                    c.done = true;
                }
            }
        }

        static void Resume(bool endOfFrame)
        {
            foreach (Coroutine c in routines.ToArray())
            {
                if (c.done)
                {
                    continue;
                }
                if (!c.owner || !c.owner.gameObject.activeInHierarchy)
                {
                    c.done = true;
                }
                else if (c.endOfFrame == endOfFrame && Ready(c))
                {
                    Step(c);
                }
            }
            routines.RemoveAll(c => c.done);
        }

        static bool Ready(Coroutine c)
        {
            object w = c.wait;
            if (w is WaitForSeconds)
            {
                return Time.time >= c.waitUntil;
            }
            if (w is WaitForEndOfFrame)
            {
                return true;
            }
            if (w is Coroutine)
            {
                return ((Coroutine)w).done;
            }
            if (w is AsyncOperation)
            {
                return ((AsyncOperation)w).isDone;
            }
            if (w is WWW)
            {
                return ((WWW)w).isDone;
            }
            return Time.frameCount > c.waitFrame;
        }

        static void Step(Coroutine c)
        {
            bool more;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more || c.done)
            {
                c.done = true;
                return;
            }
            object y = c.routine.Current;
            c.endOfFrame = y is WaitForEndOfFrame;
            c.waitFrame = Time.frameCount;
            if (y is WaitForSeconds)
            {
                c.waitUntil = Time.time + ((WaitForSeconds)y).seconds;
            }
            if (y is IEnumerator)
            {
                y = StartCoroutine(c.owner, (IEnumerator)y);
            }
            c.wait = y;
        }
    }
}
