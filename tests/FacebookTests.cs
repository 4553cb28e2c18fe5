/*
 * Tests that FBToolKit's calls reach the game's Lua through LuaAPI.Native.OnNotify as an event id
 * plus info, with every Facebook request here answered by a JSON error that names the request.
 * Start writes a Main.lua that records each notification as one line and attaches a LuaModule to a
 * PokerClient; Got drains those lines. Answers arrive only after host.Frames runs, so each test
 * queues its calls, steps frames, then compares. Bound builds a separate Lua state holding only
 * the NativeUtils and FBToolKit wrappers, to drive the same paths from Lua.
 */
using System;
using System.IO;
using System.Reflection;
using LuaFramework;
using LuaInterface;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;

public class FacebookTests
{
    /// <summary>
    /// OnNotify records tostring of info, else isShow, else texture; a nil argument becomes an
    /// empty table, so it records "nil nil".
    /// </summary>
    const string MainLua = @"
LuaAPI = { Native = {} }
local got = {}
function Main() end
function LuaAPI.Native.OnNotify(t)
    t = t or {}
    got[#got + 1] = tostring(t.eventId) .. ' ' .. tostring(t.info or t.isShow or t.texture)
end
function Got()
    local s = table.concat(got, '\n')
    got = {}
    return s
end";

    // The game's Lua (LuaModule under PokerClient) records what OnNotify gets. FBToolKit asks for
    // Init once per process, so its flag is cleared as a fresh process would have it.
    static LuaModule Start()
    {
        Directory.CreateDirectory(Util.LuaDirectory);
        File.WriteAllText(Util.LuaDirectory + "Main.lua", MainLua);
        LuaModule lua = new LuaModule();
        new GameObject("client").AddComponent<PokerClient>().AddModule(lua);
        typeof(FBToolKit).GetField("facebookIniting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        return lua;
    }

    static string Got(LuaModule lua)
    {
        // Returns the lines recorded since the last call, joined by newlines, and clears them.
        return (string)lua.CallFunction("Got")[0];
    }

    static string Answer(int id, string request)
    {
        // The expected line for a relay: the event id, a space, then JSON with the request name
        // and the not-available error.
        return id + " {\"request\":\"" + request + "\",\"error\":\"Facebook is not available here\"}";
    }

    static LuaState Bound()
    {
        LuaState L = new LuaState();
        // A null module name registers the wrappers as globals, so the scripts reach FBToolKit and
        // NativeUtils by bare name.
        L.BeginModule(null);
        NativeUtilsWrap.Register(L);
        FBToolKitWrap.Register(L);
        L.EndModule();
        return L;
    }

    [Fact]
    public void FacebookInitReachesLuaOnceAndActivateAppStartsItFirst()
    {
        using (TestHost host = new TestHost())
        {
            LuaModule lua = Start();
            FBToolKit.FacebookActivateApp();
            FBToolKit.FacebookInit();
            // Nothing reaches Lua until a frame runs.
            Assert.Equal("", Got(lua));
            host.Frames(1);
            // ActivateApp before init starts init itself, so one frame brings FB_INIT with no info
            // and then FB_HIDE_UNITY true; the Init call after it adds no second FB_INIT, and no
            // activate-app message is logged.
            Assert.Equal(NativeEventConst.FB_INIT + " nil\n" + NativeEventConst.FB_HIDE_UNITY + " true", Got(lua));
            Assert.False(host.Logged("activate app"));

            // A second Init reaches Lua with nothing; ActivateApp once init has run is answered
            // with the error, which goes only to the log.
            FBToolKit.FacebookInit();
            FBToolKit.FacebookActivateApp();
            host.Frames(2);
            Assert.Equal("", Got(lua));
            Assert.True(host.Logged("[Facebook] activate app not sent: Facebook is not available here"));
        }
    }

    [Fact]
    public void EveryRelayReachesLuaWithItsOwnEventAndTheAnswer()
    {
        using (TestHost host = new TestHost())
        {
            LuaModule lua = Start();
            FBToolKit fb = FBToolKit.Instance;
            fb.FacebookLogin();
            fb.FacebookRefreshAccessToken();
            fb.FacebookPostToWall("title", "caption", "text");
            fb.FacebookPostToWall("title", "caption", "text", "https://example.com/a.png");
            fb.FacebookPostToWall("title", "caption", "text", null, "https://example.com/");
            fb.FacebookUploadImage(new Texture2D(2, 2), "photo");
            fb.FacebookShareWithFriends("title", "message", "data");
            fb.FacebookShareWithFriends("title", "message", "data", "[\"1\",\"2\"]", "app_users", 5);
            // The profile picture request is the one relay whose notification carries no info, so
            // it records "nil".
            fb.FacebookGetProfilePic();
            fb.FacebookGetUserDetails();
            fb.FacebookInviteApp("https://example.com/app", "https://example.com/p.png");
            fb.FacebookAppLink();
            fb.FacebookDeferredAppLinkData();
            fb.FacebookDelAppRequest("42");
            fb.FacebookLogout();
            // Purchase and app-event logging do not notify Lua; their failures appear only in the
            // host log (checked below).
            fb.FacebookLogPurchase("USD", 0.99f, "gold");
            fb.FacebookLogAppEvent(100, "gold");
            host.Frames(1);

            Assert.Equal(string.Join("\n",
                Answer(NativeEventConst.FB_LOGIN, "login"),
                Answer(NativeEventConst.FB_REFRESH_ACCESS_TOKEN, "refresh access token"),
                Answer(NativeEventConst.FB_POST_TO_WALL, "post text to wall"),
                Answer(NativeEventConst.FB_POST_TO_WALL, "post to wall"),
                Answer(NativeEventConst.FB_POST_TO_WALL, "post to wall"),
                Answer(NativeEventConst.FB_UPLOAD_IMAGE, "upload image"),
                Answer(NativeEventConst.FB_SHARE_WITH_FRIENDS, "share with friends"),
                Answer(NativeEventConst.FB_SHARE_WITH_FRIENDS, "share with friends"),
                NativeEventConst.FB_GET_PROFILE_PIC + " nil",
                Answer(NativeEventConst.FB_GET_USER_DETAILS, "user details"),
                Answer(NativeEventConst.FB_APP_INVITE, "app invite"),
                Answer(NativeEventConst.FB_APP_LINK, "app link"),
                Answer(NativeEventConst.FB_DEFERRED_APP_LINK, "deferred app link"),
                Answer(NativeEventConst.FB_DEL_APP_REQUEST, "delete app request")), Got(lua));
            Assert.True(host.Logged("[Facebook] purchase not sent"));
            Assert.True(host.Logged("[Facebook] app event not sent"));
        }
    }

    [Fact]
    public void MalformedRecipientsAndRelativeInviteUrlsThrowBeforeAnythingStarts()
    {
        using (TestHost host = new TestHost())
        {
            LuaModule lua = Start();
            FBToolKit fb = FBToolKit.Instance;
            // A recipient list that is not a JSON array, and a relative invite or picture URL,
            // throw at once; after two frames Lua has received nothing, so nothing was queued.
            Assert.ThrowsAny<JsonException>(() => fb.FacebookShareWithFriends("title", "message", "data", "{\"to\":1}"));
            Assert.Throws<UriFormatException>(() => fb.FacebookInviteApp("app/invite", "https://example.com/p.png"));
            Assert.Throws<UriFormatException>(() => fb.FacebookInviteApp("https://example.com/app", "p.png"));
            host.Frames(2);
            Assert.Equal("", Got(lua));
        }
    }

    [Fact]
    public void FBToolKitWrap_LuaStartsInitAndRelaysThatReachOnNotify()
    {
        using (TestHost host = new TestHost())
        using (LuaState L = Bound())
        {
            LuaModule lua = Start();
            // Lua reaches the static Init, the Instance property and New(); a PostToWall call with
            // only a title matches no overload, and pcall returns the wrapper's message.
            object[] r = L.DoString(@"
                FBToolKit.FacebookInit()
                FBToolKit.Instance:FacebookShareWithFriends('t', 'm', 'd', '[""1""]', '', 3)
                FBToolKit.New():FacebookDelAppRequest('7')
                return select(2, pcall(FBToolKit.FacebookPostToWall, FBToolKit.Instance, 'only title'))");
            Assert.Equal("invalid arguments to method: FBToolKit.FacebookPostToWall", r[0]);
            host.Frames(1);
            Assert.Equal(NativeEventConst.FB_INIT + " nil\n" + NativeEventConst.FB_HIDE_UNITY + " true\n" +
                Answer(NativeEventConst.FB_SHARE_WITH_FRIENDS, "share with friends") + "\n" +
                Answer(NativeEventConst.FB_DEL_APP_REQUEST, "delete app request"), Got(lua));
        }
    }

    [Fact]
    public void NativeUtilsWrap_CallBackToLuaTakesADictionaryOnly()
    {
        using (TestHost host = new TestHost())
        using (LuaState L = Bound())
        {
            LuaModule lua = Start();
            // Passing nil gives OnNotify nil, which records "nil nil"; a Lua table is not
            // converted to the Dictionary parameter, so that call raises a bad-argument error.
            object[] r = L.DoString(@"
                NativeUtils.CallBackToLua(nil)
                return select(2, pcall(NativeUtils.CallBackToLua, {eventId = 1}))");
            Assert.Equal("nil nil", Got(lua));
            Assert.StartsWith("bad argument #1 (System.Collections.Generic.Dictionary`2", (string)r[0]);
            Assert.EndsWith("expected, got table)", (string)r[0]);
        }
    }
}
