/*
 * Registers InputManager with Lua, exposing nothing but its string form.
 */
using LuaInterface;

public class InputManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(InputManager), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
