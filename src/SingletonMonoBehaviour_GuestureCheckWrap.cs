/*
 * Exposes GuestureCheck's generic SingletonMonoBehaviour base to Lua under the flat name
 * SingletonMonoBehaviour_GuestureCheck, with Initialize, equality, string conversion and an
 * Instance property. Instance reads go through the generic getter, so the first read from a script
 * creates the GameObject and component.
 */
using System;
using LuaInterface;

public class SingletonMonoBehaviour_GuestureCheckWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SingletonMonoBehaviour<GuestureCheck>), typeof(UnityEngine.MonoBehaviour), "SingletonMonoBehaviour_GuestureCheck");
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// No setter is registered, so scripts can read Instance but cannot assign it.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SingletonMonoBehaviour<GuestureCheck> obj = (SingletonMonoBehaviour<GuestureCheck>)ToLua.CheckObject(L, 1, typeof(SingletonMonoBehaviour<GuestureCheck>));
			// Initialize is virtual, so a GuestureCheck override runs. The Instance getter has
			// already called it once on creation, so a script call runs it again.
			obj.Initialize();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.Push(L, (UnityEngine.Object)SingletonMonoBehaviour<GuestureCheck>.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
