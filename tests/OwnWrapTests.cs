/*
 * Checks the wraps of the game's own helper classes by running Lua against a state whose globals
 * hold each registered type and comparing results with the C# side. The types keep static state,
 * so Dispose restores the logger level and gesture callback and disposes the host after the state.
 */
using System;
using LuaInterface;
using UnityEngine;
using Xunit;

public class OwnWrapTests : IDisposable
{
    private TestHost host = new TestHost();
    private LuaState lua = new LuaState();

    public OwnWrapTests()
    {
        // All wraps but LuaHelper go into the global table; LuaHelper sits under LuaFramework,
        // whose EndModule precedes the one closing the global module.
        lua.BeginModule(null);
        AppConstWrap.Register(lua);
        CommonUtilsWrap.Register(lua);
        LoggerWrap.Register(lua);
        PersistentDataMgrWrap.Register(lua);
        NativeToolkitWrap.Register(lua);
        IAPManagerWrap.Register(lua);
        InputManagerWrap.Register(lua);
        SDKMgrWrap.Register(lua);
        SDKUtilsWrap.Register(lua);
        MicrophoneManagerWrap.Register(lua);
        VoiceDataWrap.Register(lua);
        LuaGameObjectBridgeWrap.Register(lua);
        WWWFileUtilWrap.Register(lua);
        TweenUtilWrap.Register(lua);
        GuestureCheckWrap.Register(lua);
        DateUtilsWrap.Register(lua);
        SingletonMonoBehaviour_SDKMgrWrap.Register(lua);
        SingletonMonoBehaviour_GuestureCheckWrap.Register(lua);
        lua.BeginModule("LuaFramework");
        LuaFramework_LuaHelperWrap.Register(lua);
        lua.EndModule();
        lua.EndModule();
    }

    public void Dispose()
    {
        lua.Dispose();
        // Logger.Level and CallBackNotify are static, so otherwise a level or a Lua function set
        // by one test would outlive its state.
        Logger.Level = LogLevel.DebugLevel;
        GuestureCheck.CallBackNotify = null;
        host.Dispose();
    }

    [Fact]
    public void AppConst_DebugModeSetFromLuaIsSeenInCSharp()
    {
        object[] r = lua.DoString("AppConst.DebugMode = true return AppConst.DebugMode");

        Assert.Equal(true, r[0]);
        Assert.True(AppConst.DebugMode);
    }

    [Fact]
    public void Logger_LevelFromLuaFiltersWhatReachesTheLog()
    {
        // Level 3 converts to LogLevel.ErrorLevel: Warning is dropped, while Error and Fatal both
        // reach the log with an Error: prefix.
        lua.DoString("Logger.Level = 3 Logger.Warning('quiet one') Logger.Error('loud one') Logger.Fatal('fatal one')");

        Assert.Equal(LogLevel.ErrorLevel, Logger.Level);
        Assert.False(host.Logged("quiet one"));
        Assert.True(host.Logged("Error: loud one"));
        Assert.True(host.Logged("Error: fatal one"));
    }

    [Fact]
    public void PersistentDataMgr_ValuesRoundTripThroughPlayerPrefs()
    {
        // accountKey is the key Account, as the GetString call shows; GetInt and GetFloat fall
        // back to their second argument for an absent key, so the deleted vol reads 2 and HasKey
        // gives false.
        object[] r = lua.DoString(@"
            PersistentDataMgr.SetInt('coins', 42)
            PersistentDataMgr.SetString(PersistentDataMgr.accountKey, 'ann')
            PersistentDataMgr.SetFloat('vol', 0.5)
            PersistentDataMgr.DeleteKey('vol')
            return PersistentDataMgr.GetInt('coins'), PersistentDataMgr.GetInt('none', 7),
                PersistentDataMgr.GetString('Account'), PersistentDataMgr.GetFloat('vol', 2), PersistentDataMgr.HasKey('vol')");

        Assert.Equal(new object[] { 42.0, 7.0, "ann", 2.0, false }, r);
        Assert.Equal(42, PlayerPrefs.GetInt("coins"));
    }

    [Fact]
    public void GuestureCheck_LuaCallBackNotifyReceivesAPress()
    {
        lua.DoString(@"
            check = SingletonMonoBehaviour_GuestureCheck.Instance
            check:Initialize()
            GuestureCheck.CallBackNotify = function(evt, state, go) got = {evt, state, go} end");
        GameObject button = new GameObject("button");
        host.Frames(1);
        // The Lua function stored in CallBackNotify receives the event name, the pressed state and
        // the GameObject.
        UICamera.onPress(button, true);

        object[] r = lua.DoString("return got[1], got[2], got[3], check == GuestureCheck.Instance");
        Assert.Equal(new object[] { "GuestureEvent.OnPress", true, button, true }, r);
        Assert.Same(GuestureCheck.Instance, lua.DoString("return check")[0]);
    }

    [Fact]
    public void SingletonMonoBehaviour_SDKMgrInstanceIsTheSDKMgr()
    {
        object[] r = lua.DoString("local m = SingletonMonoBehaviour_SDKMgr.Instance return m, m == SDKMgr.Instance, tostring(m)");

        Assert.Same(SDKMgr.Instance, r[0]);
        Assert.Equal(true, r[1]);
        Assert.Equal(SDKMgr.Instance.ToString(), r[2]);
    }

    [Fact]
    public void WrongArgumentsGiveTheWrapsErrorsToPcall()
    {
        // Each wrong type is caught by the wrap's argument check before the C# member runs; GetInt
        // with a string default matches no overload, so it reports invalid arguments instead of a
        // numbered argument.
        object[] r = lua.DoString(@"
            local function try(f) local ok, err = pcall(f) return err end
            return try(function() AppConst.DebugMode = 1 end),
                try(function() Logger.Error({}) end),
                try(function() return PersistentDataMgr.GetInt('a', 'b') end),
                try(function() GuestureCheck.CallBackNotify = 5 end),
                try(function() SingletonMonoBehaviour_SDKMgr.Initialize(5) end)");

        Assert.Equal("bad argument #2 (boolean expected, got number)", r[0]);
        Assert.Equal("bad argument #1 (string expected, got table)", r[1]);
        Assert.Equal("invalid arguments to method: PersistentDataMgr.GetInt", r[2]);
        Assert.Equal("bad argument #2 (FriendPokerDelegates.MultiArgsDelegate expected, got number)", r[3]);
        Assert.StartsWith("bad argument #1 (SingletonMonoBehaviour", (string)r[4]);
    }
}
