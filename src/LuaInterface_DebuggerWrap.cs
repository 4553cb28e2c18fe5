/*
 * Registers LuaInterface.Debugger with Lua as a class table exposing only __tostring.
 */
using LuaInterface;

public class LuaInterface_DebuggerWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(LuaInterface.Debugger), typeof(object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
