/*
 * Exposes UIRect.AnchorUpdate to Lua, registering OnEnable and OnUpdate as integer constants from
 * the enum.
 */
using LuaInterface;

public class UIRect_AnchorUpdateWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UIRect.AnchorUpdate));
        L.RegConstant("OnEnable", (int)UIRect.AnchorUpdate.OnEnable);
        L.RegConstant("OnUpdate", (int)UIRect.AnchorUpdate.OnUpdate);
        L.EndEnum();
    }
}
