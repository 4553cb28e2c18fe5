/*
 * Exposes UIScrollView.SpringDirection to Lua, registering Top and Bottom as the integer values of
 * those enum members.
 */
using LuaInterface;

public class UIScrollView_SpringDirectionWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UIScrollView.SpringDirection));
        L.RegConstant("Top", (int)UIScrollView.SpringDirection.Top);
        L.RegConstant("Bottom", (int)UIScrollView.SpringDirection.Bottom);
        L.EndEnum();
    }
}
