/*
 * Registers Application with Lua, with object as its base, binding only `__tostring`.
 */
using LuaInterface;

public class UnityEngine_ApplicationWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Application), typeof(object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
