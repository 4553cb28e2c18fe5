/*
 * Exposes only the Center and TopLeft members of UIWidget.Pivot to Lua, as the integer values of
 * those members.
 */
using LuaInterface;

public class UIWidget_PivotWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UIWidget.Pivot));
        L.RegConstant("Center", (int)UIWidget.Pivot.Center);
        L.RegConstant("TopLeft", (int)UIWidget.Pivot.TopLeft);
        L.EndEnum();
    }
}
