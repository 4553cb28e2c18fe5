/*
 * Exposes SingletonMonoBehaviour<SDKMgr> to Lua as SingletonMonoBehaviour_SDKMgr: Initialize,
 * equality, string conversion and a get-only Instance.
 */
using System;
using LuaInterface;

public class SingletonMonoBehaviour_SDKMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SingletonMonoBehaviour<SDKMgr>), typeof(UnityEngine.MonoBehaviour), "SingletonMonoBehaviour_SDKMgr");
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SingletonMonoBehaviour<SDKMgr> obj = (SingletonMonoBehaviour<SDKMgr>)ToLua.CheckObject(L, 1, typeof(SingletonMonoBehaviour<SDKMgr>));
			// Initialize is a virtual call, so SDKMgr's override runs if it has one. Nothing stops
			// a script from running it again after the Instance getter already did.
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
			// Unity's == operator treats a destroyed object as equal to null.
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
			// The first read creates the SDKMgr GameObject, keeps it across scene loads and runs
			// Initialize before the object is pushed.
			ToLua.Push(L, (UnityEngine.Object)SingletonMonoBehaviour<SDKMgr>.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
