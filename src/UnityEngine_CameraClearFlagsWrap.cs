/*
 * Exposes CameraClearFlags to Lua as four integer constants: Skybox, SolidColor, Depth and
 * Nothing. Each holds the cast value of its member, so Lua code compares against the same integers
 * the engine uses.
 */
using LuaInterface;

public class UnityEngine_CameraClearFlagsWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UnityEngine.CameraClearFlags));
        L.RegConstant("Skybox", (int)UnityEngine.CameraClearFlags.Skybox);
        L.RegConstant("SolidColor", (int)UnityEngine.CameraClearFlags.SolidColor);
        L.RegConstant("Depth", (int)UnityEngine.CameraClearFlags.Depth);
        L.RegConstant("Nothing", (int)UnityEngine.CameraClearFlags.Nothing);
        L.EndEnum();
    }
}
