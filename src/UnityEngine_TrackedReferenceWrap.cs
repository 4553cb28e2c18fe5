/*
 * Registers TrackedReference with Lua as a class under object, with string conversion and no
 * equality metamethod.
 */
using LuaInterface;

public class UnityEngine_TrackedReferenceWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.TrackedReference), typeof(object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
