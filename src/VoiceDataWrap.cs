/*
 * Registers VoiceData with Lua under System.Object, with only string conversion.
 */
using LuaInterface;

public class VoiceDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VoiceData), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
