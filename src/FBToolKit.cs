/*
 * Bridges Lua script calls to the Facebook SDK wrapper `FBWrapper.Instance`. Most methods forward
 * their arguments to the wrapper and pass a callback that sends a dictionary to Lua through
 * `NativeUtils.CallBackToLua`. That dictionary holds an event id from `NativeEventConst` and the
 * wrapper's result, usually a JSON string under "info". Initialization is static and guarded so
 * that only one `Init` call is started, and the instance methods are reached through the lazily
 * created `Instance`.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
using Facebook.Unity;
using Newtonsoft.Json;

public class FBToolKit
{
    static GameObject go = null;	
    static private FBToolKit instance = null;

    public static FBToolKit Instance
    {
        get
        {
            // The instance is created on first access and reused after that, so every caller
            // shares the same object.
            if (instance == null)
            {
                instance = new FBToolKit();
            }
            return instance;
        }
    }


    #region AutoSettingAction
    /// <summary>
    /// Set before `Init` is called so that repeated `FacebookInit` calls made while the wrapper is
    /// still uninitialized do not start a second initialization.
    /// </summary>
    static bool facebookIniting = false;

    public static void FacebookInit()
    {
        if (!FBWrapper.Instance.IsInitialized())
        {
            if (!facebookIniting)
            {
                facebookIniting = true;
                // The first callback tells Lua that initialization finished. The second reports
                // whether Unity is shown or hidden under "isShow".
                FBWrapper.Instance.Init(
                    () => {
                        NativeUtils.CallBackToLua(new Dictionary<string, object>(){
                            { NativeEventConst.EVENT_ID_KEY, NativeEventConst.FB_INIT }
                        });
                   },
                    (bool isUnityShown) => {
                        NativeUtils.CallBackToLua(new Dictionary<string, object>(){
                            { NativeEventConst.EVENT_ID_KEY, NativeEventConst.FB_HIDE_UNITY },
                            { "isShow", isUnityShown },
                        });
                   }
                );
            }
        }
    }

    // 激活跟踪记录
    public static void FacebookActivateApp()
    {
        // When the SDK is not yet initialized, this call only starts initialization. `ActivateApp`
        // runs only on a later call made after `IsInitialized` returns true.
        if (!FBWrapper.Instance.IsInitialized())
        {
            FacebookInit();
        }
        else
        {
            FBWrapper.Instance.ActivateApp();
        }
    }

    public void FacebookLogin()
    {
        FBWrapper.Instance.Login(
            (string _resJson) => {
                NativeUtils.CallBackToLua(new Dictionary<string, object>(){
                    { NativeEventConst.EVENT_ID_KEY, NativeEventConst.FB_LOGIN },
                    { "info", _resJson }
                });
           }
        );
    }

    public void FacebookRefreshAccessToken()
    {
        FBWrapper.Instance.RefreshCurrentAccessToken(
            (string _resJson) => {
                NativeUtils.CallBackToLua(new Dictionary<string, object>(){
                    { NativeEventConst.EVENT_ID_KEY, NativeEventConst.FB_REFRESH_ACCESS_TOKEN },
                    { "info", _resJson }
                });
        });
    }

    public void FacebookPostToWall(string title, string caption, string description, string image = "", string link = "")
    {
        // With neither an image nor a link, a text-only post is made from `description` alone, and
        // `title` and `caption` are not used.
        if(string.IsNullOrEmpty(image) && string.IsNullOrEmpty(link))
        {
            FBWrapper.Instance.PostTextToWall((string _resJson) => {
                NativeUtils.CallBackToLua(new Dictionary<string, object>(){
                    { NativeEventConst.EVENT_ID_KEY, NativeEventConst.FB_POST_TO_WALL },
                    { "info", _resJson }
                });
           }, description);
        }
        else
        {
            FBWrapper.Instance.PostToWall((string _resJson) => {
                NativeUtils.CallBackToLua(new Dictionary<string, object>(){
                    { NativeEventConst.EVENT_ID_KEY, NativeEventConst.FB_POST_TO_WALL },
                    { "info", _resJson }
                });
           },
            title, caption, description, image, link);
        }
    }

    public void FacebookUploadImage(Texture2D image, string message)
    {
        // The token refresh is requested with no callback, so the upload on the next line is
        // started right away rather than after the refresh completes.
        FBWrapper.Instance.RefreshCurrentAccessToken(null);
        FBWrapper.Instance.UploadImage((string _resJson) => {
            NativeUtils.CallBackToLua(new Dictionary<string, object>(){
                { NativeEventConst.EVENT_ID_KEY, NativeEventConst.FB_UPLOAD_IMAGE },
                { "info", _resJson }
            });
       },
        image, message);
    }

    public void FacebookShareWithFriends(string title, string message, string data, string toListJson = null, string filtersStr = "", int? maxRecipients = null)
    {       
        List<string> toList = null;
        // `toListJson` is expected to be a JSON array of strings; for example, `["a","b"]` becomes
        // a two-item list. If it is null or empty, `toList` stays null. Malformed JSON makes
        // `DeserializeObject` throw before any share is attempted.
        if (!string.IsNullOrEmpty(toListJson)) {
            toList = JsonConvert.DeserializeObject<List<string>>(toListJson);
        }
        FBWrapper.Instance.ShareWithFriends((string _resJson) => {
            NativeUtils.CallBackToLua(new Dictionary<string, object>(){
                { NativeEventConst.EVENT_ID_KEY, NativeEventConst.FB_SHARE_WITH_FRIENDS },
                { "info", _resJson }
            });
       },
        title, message, data, toList, filtersStr, maxRecipients);
    }

    public void FacebookGetProfilePic()
    {
        FBWrapper.Instance.GetProfilePic(
            ( Texture2D _res ) => {
                // Unlike the other callbacks, this one sends a `Texture2D` object under "texture"
                // rather than a JSON string under "info".
                NativeUtils.CallBackToLua(new Dictionary<string, object>(){
                    { NativeEventConst.EVENT_ID_KEY, NativeEventConst.FB_GET_PROFILE_PIC },
                    { "texture", _res }
                });
        });
    }

    public void FacebookGetUserDetails()
    {
        FBWrapper.Instance.GetUserDetails((string _resJson) => {
            NativeUtils.CallBackToLua(new Dictionary<string, object>(){
                { NativeEventConst.EVENT_ID_KEY, NativeEventConst.FB_GET_USER_DETAILS },
                { "info", _resJson }
            });
        });
    }

    /// <summary>
    /// Logout and the two logging methods below send nothing back to Lua.
    /// </summary>
    public void FacebookLogout()
    {
        FBWrapper.Instance.Logout();
    }

    public void FacebookLogPurchase(string _priceCurrency, float _priceAmount, string _packageName)
    {
        FBWrapper.Instance.LogPurchase(_priceCurrency, _priceAmount, _packageName);
    }

    public void FacebookLogAppEvent(float _numGold, string _storeItem)
    {
        FBWrapper.Instance.LogAppEvent(_numGold, _storeItem);
    }



    #endregion
   
   public void FacebookInviteApp(string applinkurl, string previewImageUrl){
        // Both URLs are turned into `Uri` objects before `AppInvite` runs, so a null, relative or
        // malformed string throws here and the invite is never sent.
        FBWrapper.Instance.AppInvite(new Uri(applinkurl), ( string _resJson ) => {
            NativeUtils.CallBackToLua( new Dictionary<string, object>() {
                { NativeEventConst.EVENT_ID_KEY, NativeEventConst.FB_APP_INVITE },
                { "info", _resJson }
            } );
        }, new Uri(previewImageUrl) );
   }
    #region Deep Linking
    public void FacebookAppLink(){
        // Reports the app link the app was opened with back to Lua as JSON under the `FB_APP_LINK`
        // event.
        FBWrapper.Instance.GetAppLink(
            ( string _resJson ) => {
                NativeUtils.CallBackToLua(new Dictionary<string, object>(){
                    { NativeEventConst.EVENT_ID_KEY, NativeEventConst.FB_APP_LINK },
                    { "info", _resJson }
                });
        });
   }
    public void FacebookDeferredAppLinkData(){
        // Fetches deferred app link data and reports it to Lua under its own event id,
        // `FB_DEFERRED_APP_LINK`, so Lua can tell it apart from a direct app link.
        FBWrapper.Instance.FetchDeferredAppLinkData(
            (string _resJson) => {
                NativeUtils.CallBackToLua(new Dictionary<string, object>(){
                    { NativeEventConst.EVENT_ID_KEY, NativeEventConst.FB_DEFERRED_APP_LINK },
                    { "info", _resJson }
                });
        });
   }
    #endregion

    public void FacebookDelAppRequest(string requestID)
    {
        // `requestID` is passed to the wrapper unchanged, and the wrapper's JSON result is
        // returned to Lua under `FB_DEL_APP_REQUEST`.
        FBWrapper.Instance.DelAppRequest(requestID, (string _resJson) => {
            NativeUtils.CallBackToLua(new Dictionary<string, object>(){
                { NativeEventConst.EVENT_ID_KEY, NativeEventConst.FB_DEL_APP_REQUEST },
                { "info", _resJson }
            });
        });
   }
}
