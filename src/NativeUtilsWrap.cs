/*
 * Lets Lua call NativeUtils.CallBackToLua with a Dictionary<string, object>, which LuaModule then
 * passes back into Lua's LuaAPI.Native.OnNotify.
 */
using System;
using LuaInterface;

public class NativeUtilsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NativeUtils), typeof(System.Object));
		L.RegFunction("CallBackToLua", CallBackToLua);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CallBackToLua(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error unless the argument is a wrapped Dictionary<string,
			// object>.
			System.Collections.Generic.Dictionary<string, object> arg0 = (System.Collections.Generic.Dictionary<string, object>)ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<string, object>));
			NativeUtils.CallBackToLua(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
