/*
 * Registers QueueMode as a Lua enum with CompleteOthers and PlayNow mapped to their integer
 * values.
 */
using LuaInterface;

public class UnityEngine_QueueModeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UnityEngine.QueueMode));
        L.RegConstant("CompleteOthers", (int)UnityEngine.QueueMode.CompleteOthers);
        L.RegConstant("PlayNow", (int)UnityEngine.QueueMode.PlayNow);
        L.EndEnum();
    }
}
