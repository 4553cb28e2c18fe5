/*
 * Registers IAPManager with Lua, exposing only its string form.
 */
using LuaInterface;

public class IAPManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(IAPManager), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
