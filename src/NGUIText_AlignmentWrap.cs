/*
 * Gives Lua the Left and Right values of NGUIText.Alignment as integer constants.
 */
using LuaInterface;

public class NGUIText_AlignmentWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(NGUIText.Alignment));
        L.RegConstant("Left", (int)NGUIText.Alignment.Left);
        L.RegConstant("Right", (int)NGUIText.Alignment.Right);
        L.EndEnum();
    }
}
