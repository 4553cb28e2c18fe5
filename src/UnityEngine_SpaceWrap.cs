/*
 * Exposes Space's World and Self members to Lua as integer constants.
 */
using LuaInterface;

public class UnityEngine_SpaceWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UnityEngine.Space));
        L.RegConstant("World", (int)UnityEngine.Space.World);
        L.RegConstant("Self", (int)UnityEngine.Space.Self);
        L.EndEnum();
    }
}
