/*
 * Exposes FrameAnimPlayer to Lua as a MonoBehaviour subclass, with Unity equality, a string form
 * and read/write access to onFinish. Register must run before Lua uses the class. Each callback
 * reads its arguments from the Lua stack, returns how many results it pushed, and turns any C#
 * exception into a Lua error.
 */
using System;
using LuaInterface;

public class FrameAnimPlayerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FrameAnimPlayer), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("onFinish", get_onFinish, set_onFinish);
		L.EndClass();
	}

	/// <summary>
	/// Uses Unity's overloaded ==, so a destroyed object compares equal to nil rather than by
	/// reference alone.
	/// </summary>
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
	static int get_onFinish(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameAnimPlayer obj = (FrameAnimPlayer)o;
			System.Action<UnityEngine.GameObject> ret = obj.onFinish;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// If o is still null, the target itself was nil, so Lua sees an indexing message
			// instead of the null-reference text.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onFinish on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onFinish(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameAnimPlayer obj = (FrameAnimPlayer)o;
			System.Action<UnityEngine.GameObject> arg0 = null;
			// A plain Lua function is wrapped by DelegateFactory; anything else must already be a
			// System.Action<GameObject>.
			if (LuaDLL.lua_type(L, 2) != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Action<UnityEngine.GameObject>)ToLua.CheckObject(L, 2, typeof(System.Action<UnityEngine.GameObject>));
			}
			else
			{
				arg0 = (System.Action<UnityEngine.GameObject>)DelegateFactory.CreateDelegate(typeof(System.Action<UnityEngine.GameObject>), ToLua.ToLuaFunction(L, 2));
			}
			obj.onFinish = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index onFinish on a nil value" : e.Message);
		}
	}
}
