/*
 * Registers DateUtils with Lua as an empty class carrying only __tostring.
 */
using LuaInterface;

public class DateUtilsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DateUtils), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
