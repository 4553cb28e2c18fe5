/*
 * Registers Input with Lua as a class under object, exposing only string conversion.
 */
using LuaInterface;

public class UnityEngine_InputWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.Input), typeof(object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
