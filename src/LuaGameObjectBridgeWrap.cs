/*
 * Registers LuaGameObjectBridge with Lua as a class exposing only __tostring.
 */
using LuaInterface;

public class LuaGameObjectBridgeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaGameObjectBridge), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
