/*
 * Exposes UIScrollView.Movement to Lua, with Horizontal and Vertical as integer constants taken
 * from the enum.
 */
using LuaInterface;

public class UIScrollView_MovementWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UIScrollView.Movement));
        L.RegConstant("Horizontal", (int)UIScrollView.Movement.Horizontal);
        L.RegConstant("Vertical", (int)UIScrollView.Movement.Vertical);
        L.EndEnum();
    }
}
