using LuaInterface;

public class UICamera_MouseOrTouchWrap
{
    public static void Register(LuaState L)
    {
        // Only __tostring is registered; no members of MouseOrTouch are exposed to Lua here.
        L.BeginClass(typeof(UICamera.MouseOrTouch), typeof(object));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
