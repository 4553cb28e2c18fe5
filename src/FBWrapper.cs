/*
 * Each public method names one FacebookService request or logged event and packs its parameters
 * into a dictionary with string keys. Requests that expect an answer go through Request, which
 * passes result.RawResult on; GetProfilePic passes result.Texture instead. ActivateApp,
 * LogPurchase and LogAppEvent only log events, and Logout only calls LogOut, so none of these four
 * takes a callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;

/// <summary>
/// The game's one door to the Facebook service: each request's answer goes to its callback as the
/// service's JSON text (the texture for the profile picture). A null callback drops the answer.
/// </summary>
public class FBWrapper : Singleton<FBWrapper>
{
    public bool IsInitialized()
    {
        return FacebookService.IsInitialized;
    }

    public void Init(Action onInitComplete, Action<bool> onHideUnity)
    {
        FacebookService.Init(onInitComplete, onHideUnity);
    }

    public void ActivateApp()
    {
        // Activation is recorded as an event with no parameters rather than sent as a request, so
        // there is no answer to deliver.
        FacebookService.LogEvent("activate app", null);
    }

    public void Login(Action<string> callback)
    {
        Request("login", null, callback);
    }

    public void RefreshCurrentAccessToken(Action<string> callback)
    {
        Request("refresh access token", null, callback);
    }

    public void PostTextToWall(Action<string> callback, string message)
    {
        Request("post text to wall", new Dictionary<string, object>() { { "message", message } }, callback);
    }

    public void PostToWall(Action<string> callback, string title, string caption, string description, string image, string link)
    {
        Request("post to wall", new Dictionary<string, object>() {
            { "title", title }, { "caption", caption }, { "description", description }, { "image", image }, { "link", link }
        }, callback);
    }

    public void UploadImage(Action<string> callback, Texture2D image, string message)
    {
        // The Texture2D object itself goes into the dictionary under "image".
        Request("upload image", new Dictionary<string, object>() { { "image", image }, { "message", message } }, callback);
    }

    public void ShareWithFriends(Action<string> callback, string title, string message, string data, List<string> toList, string filters, int? maxRecipients)
    {
        // maxRecipients is stored as given, so a null int? becomes a null value under
        // "maxRecipients" rather than a missing key.
        Request("share with friends", new Dictionary<string, object>() {
            { "title", title }, { "message", message }, { "data", data }, { "to", toList }, { "filters", filters }, { "maxRecipients", maxRecipients }
        }, callback);
    }

    public void GetProfilePic(Action<Texture2D> callback)
    {
        // This method calls the service directly instead of going through Request, because its
        // answer is handed on as result.Texture, not as raw text.
        FacebookService.Request("profile picture", null, (FacebookResult result) => {
            if (callback != null)
            {
                callback(result.Texture);
            }
        });
    }

    public void GetUserDetails(Action<string> callback)
    {
        Request("user details", null, callback);
    }

    public void Logout()
    {
        FacebookService.LogOut();
    }

    public void LogPurchase(string currency, float amount, string packageName)
    {
        FacebookService.LogEvent("purchase", new Dictionary<string, object>() {
            { "currency", currency }, { "amount", amount }, { "packageName", packageName }
        });
    }

    public void LogAppEvent(float numGold, string storeItem)
    {
        FacebookService.LogEvent("app event", new Dictionary<string, object>() { { "numGold", numGold }, { "storeItem", storeItem } });
    }

    public void AppInvite(Uri appLinkUrl, Action<string> callback, Uri previewImageUrl)
    {
        // Both links are placed in the dictionary as Uri objects, not strings.
        Request("app invite", new Dictionary<string, object>() { { "appLinkUrl", appLinkUrl }, { "previewImageUrl", previewImageUrl } }, callback);
    }

    public void GetAppLink(Action<string> callback)
    {
        Request("app link", null, callback);
    }

    public void FetchDeferredAppLinkData(Action<string> callback)
    {
        Request("deferred app link", null, callback);
    }

    public void DelAppRequest(string requestID, Action<string> callback)
    {
        Request("delete app request", new Dictionary<string, object>() { { "requestID", requestID } }, callback);
    }

    private void Request(string name, Dictionary<string, object> args, Action<string> callback)
    {
        // The request is sent even when callback is null, because the null test runs only once the
        // answer arrives.
        FacebookService.Request(name, args, (FacebookResult result) => {
            if (callback != null)
            {
                callback(result.RawResult);
            }
        });
    }
}
