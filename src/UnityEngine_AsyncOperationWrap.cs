/*
 * Registers AsyncOperation with YieldInstruction as its base and binds only `__tostring`, so no
 * equality metamethod exists.
 */
using LuaInterface;

public class UnityEngine_AsyncOperationWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(UnityEngine.AsyncOperation), typeof(UnityEngine.YieldInstruction));
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }
}
