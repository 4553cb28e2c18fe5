/*
 * Registers SleepTimeout with Lua as a class under object, with only string conversion.
 */
using LuaInterface;

public class UnityEngine_SleepTimeoutWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.SleepTimeout), typeof(object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
