/*
 * Registers DateTime with Lua as a value type, exposing only its string form.
 */
using LuaInterface;

public class System_DateTimeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(System.DateTime), typeof(System.ValueType));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
