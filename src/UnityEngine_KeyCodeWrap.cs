/*
 * Exposes three KeyCode members to Lua as integer constants; any other KeyCode value has no
 * registered name.
 */
using LuaInterface;

public class UnityEngine_KeyCodeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UnityEngine.KeyCode));
        L.RegConstant("None", (int)UnityEngine.KeyCode.None);
        L.RegConstant("Return", (int)UnityEngine.KeyCode.Return);
        L.RegConstant("Escape", (int)UnityEngine.KeyCode.Escape);
        L.EndEnum();
    }
}
