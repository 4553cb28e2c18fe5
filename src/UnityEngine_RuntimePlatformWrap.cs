/*
 * Exposes eight RuntimePlatform members to Lua as integer constants, covering the OSX, Windows and
 * Linux editors and players plus IPhonePlayer and Android.
 */
using LuaInterface;

public class UnityEngine_RuntimePlatformWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UnityEngine.RuntimePlatform));
        // Platforms missing from this list get no name in Lua, so a value for one of them matches
        // none of these constants.
        L.RegConstant("OSXEditor", (int)UnityEngine.RuntimePlatform.OSXEditor);
        L.RegConstant("OSXPlayer", (int)UnityEngine.RuntimePlatform.OSXPlayer);
        L.RegConstant("WindowsPlayer", (int)UnityEngine.RuntimePlatform.WindowsPlayer);
        L.RegConstant("WindowsEditor", (int)UnityEngine.RuntimePlatform.WindowsEditor);
        L.RegConstant("IPhonePlayer", (int)UnityEngine.RuntimePlatform.IPhonePlayer);
        L.RegConstant("Android", (int)UnityEngine.RuntimePlatform.Android);
        L.RegConstant("LinuxPlayer", (int)UnityEngine.RuntimePlatform.LinuxPlayer);
        L.RegConstant("LinuxEditor", (int)UnityEngine.RuntimePlatform.LinuxEditor);
        L.EndEnum();
    }
}
