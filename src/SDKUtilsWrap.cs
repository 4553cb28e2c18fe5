/*
 * Registers SDKUtils with Lua, giving scripts only its string form.
 */
using LuaInterface;

public class SDKUtilsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SDKUtils), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
