/// <summary>
/// Exposes UIWidgetContainer to Lua as a MonoBehaviour subclass with equality and tostring
/// metamethods; Register must run on a LuaState before scripts use the type.
/// </summary>
public class UIWidgetContainerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UIWidgetContainer), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(UIWidgetContainerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so a destroyed widget compares equal to
			// nil.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// Tells Lua that one value, the pushed boolean, was returned.
			result = 1;
		}
		catch (System.Exception e)
		{
			// Hands the exception to tolua instead of letting it cross the native boundary.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
