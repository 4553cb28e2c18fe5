/*
 * Registers CommonUtils with Lua as an empty class whose only entry is __tostring.
 */
using LuaInterface;

public class CommonUtilsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CommonUtils), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
