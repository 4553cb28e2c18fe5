/*
 * Exposes UITable.Direction to Lua as integer constants named Down and Up, each the cast value of
 * its member.
 */
using LuaInterface;

public class UITable_DirectionWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UITable.Direction));
        L.RegConstant("Down", (int)UITable.Direction.Down);
        L.RegConstant("Up", (int)UITable.Direction.Up);
        L.EndEnum();
    }
}
