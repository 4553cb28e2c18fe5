/*
 * Publishes AnimationBlendMode's Blend and Additive members to Lua as integer constants, each the
 * cast value of its member.
 */
using LuaInterface;

public class UnityEngine_AnimationBlendModeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UnityEngine.AnimationBlendMode));
        L.RegConstant("Blend", (int)UnityEngine.AnimationBlendMode.Blend);
        L.RegConstant("Additive", (int)UnityEngine.AnimationBlendMode.Additive);
        L.EndEnum();
    }
}
