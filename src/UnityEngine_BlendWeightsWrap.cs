/*
 * Exposes BlendWeights to Lua as three integer constants, OneBone, TwoBones and FourBones, each
 * holding the cast value of its member.
 */
using LuaInterface;

public class UnityEngine_BlendWeightsWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UnityEngine.BlendWeights));
        L.RegConstant("OneBone", (int)UnityEngine.BlendWeights.OneBone);
        L.RegConstant("TwoBones", (int)UnityEngine.BlendWeights.TwoBones);
        L.RegConstant("FourBones", (int)UnityEngine.BlendWeights.FourBones);
        L.EndEnum();
    }
}
