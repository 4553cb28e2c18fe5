/*
 * Registers Time with Lua as a class under object, exposing only string conversion.
 */
using LuaInterface;

public class UnityEngine_TimeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Time), typeof(object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
