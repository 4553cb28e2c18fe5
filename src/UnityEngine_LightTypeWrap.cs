/*
 * Registers LightType as a Lua enum whose Spot, Directional and Point entries hold the members'
 * integer values.
 */
using LuaInterface;

public class UnityEngine_LightTypeWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(UnityEngine.LightType));
        L.RegConstant("Spot", (int)UnityEngine.LightType.Spot);
        L.RegConstant("Directional", (int)UnityEngine.LightType.Directional);
        L.RegConstant("Point", (int)UnityEngine.LightType.Point);
        L.EndEnum();
    }
}
