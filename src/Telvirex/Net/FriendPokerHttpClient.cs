/*
 * Keeps one lazily made HTTP client whose request coroutine waits for a WWW, passes its result to
 * one of two handlers, then disposes it. Each handler is a plain field, so each assignment
 * replaces the one before.
 */
using System.Collections;
using UnityEngine;

namespace Telvirex.Net
{
    public delegate void HttpEventHandler(string id, object data);
    public delegate void HttpErrorDelegate(string url, string error);

    /// <summary>
    /// Runs HTTP requests as coroutines: the reply's text goes to ReceiveHttpHandler under the
    /// request's id, a failure to HttpErrorHandler with the url.
    /// </summary>
    public class FriendPokerHttpClient
    {
        private static FriendPokerHttpClient instance;

        public HttpEventHandler ReceiveHttpHandler;
        public HttpErrorDelegate HttpErrorHandler;

        private FriendPokerHttpClient()
        {
        }

        public static FriendPokerHttpClient getInstance()
        {
            if (instance == null)
            {
                instance = new FriendPokerHttpClient();
            }
            return instance;
        }

        public IEnumerator request(string id, WWW www)
        {
            // Yielding a WWW in a Unity coroutine resumes once the download has finished.
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                if (HttpErrorHandler != null)
                {
                    // With no error handler set, a failure is dropped without notice.
                    HttpErrorHandler(www.url, www.error);
                }
            }
            else if (ReceiveHttpHandler != null)
            {
                ReceiveHttpHandler(id, www.text);
            }
            www.Dispose();
        }
    }

    public class FriendPokerHttpArgument
    {
    }
}
