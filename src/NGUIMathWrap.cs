/*
 * Registers NGUIMath with Lua as a class exposing only __tostring.
 */
using LuaInterface;

public class NGUIMathWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(NGUIMath), typeof(object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
