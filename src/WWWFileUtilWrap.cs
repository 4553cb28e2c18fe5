/*
 * Registers WWWFileUtil with Lua under System.Object, exposing only string conversion.
 */
using LuaInterface;

public class WWWFileUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(WWWFileUtil), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
