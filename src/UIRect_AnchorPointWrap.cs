/*
 * Registers UIRect.AnchorPoint with Lua as a plain object type whose only function is __tostring.
 */
using LuaInterface;

public class UIRect_AnchorPointWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UIRect.AnchorPoint), typeof(object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
