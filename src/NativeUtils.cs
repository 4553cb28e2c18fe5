using System.Collections.Generic;

/// <summary>
/// Hands native and SDK results to Lua's LuaAPI.Native.OnNotify, the dictionary arriving as a table.
/// </summary>
public static class NativeUtils
{
    public static void CallBackToLua(Dictionary<string, object> data)
    {
        PokerClient.Instance.FindModule<LuaModule>("LuaModule").CallFunction("LuaAPI.Native.OnNotify", data);
    }
}
