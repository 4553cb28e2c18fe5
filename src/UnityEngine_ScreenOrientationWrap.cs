/*
 * Registers ScreenOrientation as a Lua enum holding only Portrait and LandscapeLeft, each mapped
 * to its integer value.
 */
using LuaInterface;

public class UnityEngine_ScreenOrientationWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UnityEngine.ScreenOrientation));
        L.RegConstant("Portrait", (int)UnityEngine.ScreenOrientation.Portrait);
        L.RegConstant("LandscapeLeft", (int)UnityEngine.ScreenOrientation.LandscapeLeft);
        L.EndEnum();
    }
}
