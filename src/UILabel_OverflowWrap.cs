/*
 * Exposes UILabel.Overflow to Lua, with ShrinkContent and ClampContent registered as their integer
 * enum values.
 */
using LuaInterface;

public class UILabel_OverflowWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UILabel.Overflow));
        L.RegConstant("ShrinkContent", (int)UILabel.Overflow.ShrinkContent);
        L.RegConstant("ClampContent", (int)UILabel.Overflow.ClampContent);
        L.EndEnum();
    }
}
