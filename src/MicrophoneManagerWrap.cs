/*
 * Registers MicrophoneManager with Lua as a class exposing only __tostring.
 */
using LuaInterface;

public class MicrophoneManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MicrophoneManager), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
