/*
 * Registers Screen with Lua as a class under object, with only string conversion.
 */
using LuaInterface;

public class UnityEngine_ScreenWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Screen), typeof(object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
