/*
 * Exposes GuestureCheck to Lua as a SingletonMonoBehaviour subclass: Initialize on an instance,
 * Unity equality, a string form and the static CallBackNotify delegate. A script can install a Lua
 * function as CallBackNotify. DelegateFactory wraps that function as a MultiArgsDelegate, which
 * GuestureCheck can then call with an event name and arguments.
 */
using System;
using FriendPokerDelegates;
using LuaInterface;

public class GuestureCheckWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GuestureCheck), typeof(SingletonMonoBehaviour<GuestureCheck>));
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("CallBackNotify", get_CallBackNotify, set_CallBackNotify);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject requires slot 1 to be a GuestureCheck, so scripts must call
			// obj:Initialize() or pass the instance first.
			GuestureCheck obj = (GuestureCheck)ToLua.CheckObject(L, 1, typeof(GuestureCheck));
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
	static int get_CallBackNotify(IntPtr L)
	{
		try
		{
			ToLua.Push(L, (Delegate)GuestureCheck.CallBackNotify);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CallBackNotify(IntPtr L)
	{
		try
		{
			MultiArgsDelegate arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (MultiArgsDelegate)ToLua.CheckObject(L, 2, typeof(MultiArgsDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// With 'as', arg0 stays null if the factory returns another type, which clears
				// CallBackNotify instead of throwing.
				arg0 = DelegateFactory.CreateDelegate(typeof(MultiArgsDelegate), func) as MultiArgsDelegate;
			}

			GuestureCheck.CallBackNotify = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
