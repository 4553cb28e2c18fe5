/*
 * Registers NGUITools with Lua as a class exposing only __tostring.
 */
using LuaInterface;

public class NGUIToolsWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(NGUITools), typeof(object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
