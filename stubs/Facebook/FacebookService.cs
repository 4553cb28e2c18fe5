// Stand-in for the Facebook SDK for Unity (outside code, not rebuilt): a sign-in service that cannot
// reach Facebook here. Answers come on the next frame: initialising succeeds and reports the app as
// shown; every other request answers with an error result; nothing is ever logged in; the app events
// it cannot send are logged.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public class FacebookResult
    {
        public string RawResult;
        public Texture2D Texture;
    }

    public static class FacebookService
    {
        const string NotAvailable = "Facebook is not available here";
        internal static List<Action> answers = new List<Action>();
        static FacebookLoop loop;

        public static bool IsInitialized { get; internal set; }

        public static void Init(Action onInitComplete, Action<bool> onShowApp)
        {
            Answer(() =>
            {
                IsInitialized = true;
                onInitComplete();
                onShowApp(true);
            });
        }

        public static void Request(string name, Dictionary<string, object> args, Action<FacebookResult> callback)
        {
            FacebookResult result = new FacebookResult();
            result.RawResult = "{\"request\":\"" + name + "\",\"error\":\"" + NotAvailable + "\"}";
            Answer(() => callback(result));
        }

        public static void LogEvent(string name, Dictionary<string, object> args)
        {
            Debug.LogWarning("[Facebook] " + name + " not sent: " + NotAvailable);
        }

        public static void LogOut()
        {
        }

        static void Answer(Action answer)
        {
            if (loop == null)
            {
                GameObject go = new GameObject("Facebook");
                UnityEngine.Object.DontDestroyOnLoad(go);
                loop = go.AddComponent<FacebookLoop>();
            }
            answers.Add(answer);
        }
    }

    // Delivers the answers a frame later; a fresh player (its objects destroyed) starts uninitialised.
    class FacebookLoop : MonoBehaviour
    {
        void Update()
        {
            List<Action> due = new List<Action>(FacebookService.answers);
            FacebookService.answers.Clear();
            foreach (Action answer in due)
            {
                answer();
            }
        }

        void OnDestroy()
        {
            FacebookService.answers.Clear();
            FacebookService.IsInitialized = false;
        }
    }
}
