/*
 * Exposes WrapMode's Default, Once and Loop members to Lua as integer constants; other members get
 * no name.
 */
using LuaInterface;

public class UnityEngine_WrapModeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UnityEngine.WrapMode));
        L.RegConstant("Default", (int)UnityEngine.WrapMode.Default);
        L.RegConstant("Once", (int)UnityEngine.WrapMode.Once);
        L.RegConstant("Loop", (int)UnityEngine.WrapMode.Loop);
        L.EndEnum();
    }
}
