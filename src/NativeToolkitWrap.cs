/*
 * Registers NativeToolkit with Lua as a class with only __tostring.
 */
using LuaInterface;

public class NativeToolkitWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NativeToolkit), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
