/*
 * Exposes PlayMode's StopSameLayer and StopAll members to Lua as integer constants.
 */
using LuaInterface;

public class UnityEngine_PlayModeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UnityEngine.PlayMode));
        L.RegConstant("StopSameLayer", (int)UnityEngine.PlayMode.StopSameLayer);
        L.RegConstant("StopAll", (int)UnityEngine.PlayMode.StopAll);
        L.EndEnum();
    }
}
