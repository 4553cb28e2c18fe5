/*
 * Registers CultureInfo with Lua, giving scripts nothing beyond its string form through ToLua.
 */
using LuaInterface;

public class System_Globalization_CultureInfoWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(System.Globalization.CultureInfo), typeof(object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
