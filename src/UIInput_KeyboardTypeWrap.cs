/*
 * Exposes UIInput.KeyboardType to Lua as an enum whose Default and NumberPad entries are
 * registered as integer constants.
 */
using LuaInterface;

public class UIInput_KeyboardTypeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UIInput.KeyboardType));
        L.RegConstant("Default", (int)UIInput.KeyboardType.Default);
        L.RegConstant("NumberPad", (int)UIInput.KeyboardType.NumberPad);
        L.EndEnum();
    }
}
