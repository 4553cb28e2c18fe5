/*
 * Binds FriendPokerHttpClient to Lua: getInstance, request, string conversion and the two handler
 * fields as read-write properties. request only builds the coroutine; nothing runs until the
 * caller starts it. The setters take either a Lua function, which is wrapped into the matching
 * delegate, or an existing delegate object.
 */
using System;
using LuaInterface;

public class Telvirex_Net_FriendPokerHttpClientWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Telvirex.Net.FriendPokerHttpClient), typeof(System.Object));
		L.RegFunction("getInstance", new LuaInterface.LuaCSFunction(getInstance));
		L.RegFunction("request", new LuaInterface.LuaCSFunction(request));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("ReceiveHttpHandler", new LuaInterface.LuaCSFunction(get_ReceiveHttpHandler), new LuaInterface.LuaCSFunction(set_ReceiveHttpHandler));
		L.RegVar("HttpErrorHandler", new LuaInterface.LuaCSFunction(get_HttpErrorHandler), new LuaInterface.LuaCSFunction(set_HttpErrorHandler));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getInstance(IntPtr L)
	{
		try
		{
			// Takes no arguments, since getInstance is static.
			ToLua.CheckArgsCount(L, 0);
			Telvirex.Net.FriendPokerHttpClient o = Telvirex.Net.FriendPokerHttpClient.getInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int request(IntPtr L)
	{
		try
		{
			// Expects the client, the id string and a WWW; any other count or type raises a Lua
			// error through the catch.
			ToLua.CheckArgsCount(L, 3);
			Telvirex.Net.FriendPokerHttpClient obj = (Telvirex.Net.FriendPokerHttpClient)ToLua.CheckObject(L, 1, typeof(Telvirex.Net.FriendPokerHttpClient));
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.WWW arg1 = (UnityEngine.WWW)ToLua.CheckObject(L, 3, typeof(UnityEngine.WWW));
			// The iterator is returned without running, so the WWW is waited on and disposed only
			// once the caller runs it as a coroutine.
			System.Collections.IEnumerator o = obj.request(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ReceiveHttpHandler(IntPtr L)
	{
		// Declared outside the try so the catch can tell a nil receiver from other failures.
		object o = null;

		try
		{
			// ToObject does not reject nil, so a nil receiver fails at the field access and gets
			// the nil-value message below.
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.FriendPokerHttpClient obj = (Telvirex.Net.FriendPokerHttpClient)o;
			Telvirex.Net.HttpEventHandler ret = obj.ReceiveHttpHandler;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ReceiveHttpHandler on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_HttpErrorHandler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.FriendPokerHttpClient obj = (Telvirex.Net.FriendPokerHttpClient)o;
			Telvirex.Net.HttpErrorDelegate ret = obj.HttpErrorHandler;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HttpErrorHandler on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ReceiveHttpHandler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.FriendPokerHttpClient obj = (Telvirex.Net.FriendPokerHttpClient)o;
			Telvirex.Net.HttpEventHandler arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			// A value that is not a Lua function must already be an HttpEventHandler; anything
			// else fails CheckObject.
			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Telvirex.Net.HttpEventHandler)ToLua.CheckObject(L, 2, typeof(Telvirex.Net.HttpEventHandler));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// DelegateFactory wraps the Lua function into an HttpEventHandler, which the
				// client later calls with the id and the reply text.
				arg0 = DelegateFactory.CreateDelegate(typeof(Telvirex.Net.HttpEventHandler), func) as Telvirex.Net.HttpEventHandler;
			}

			// Replaces any earlier handler.
			obj.ReceiveHttpHandler = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ReceiveHttpHandler on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_HttpErrorHandler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.FriendPokerHttpClient obj = (Telvirex.Net.FriendPokerHttpClient)o;
			Telvirex.Net.HttpErrorDelegate arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Telvirex.Net.HttpErrorDelegate)ToLua.CheckObject(L, 2, typeof(Telvirex.Net.HttpErrorDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// As with ReceiveHttpHandler, the Lua function becomes an HttpErrorDelegate, which
				// is called with the url and the error text.
				arg0 = DelegateFactory.CreateDelegate(typeof(Telvirex.Net.HttpErrorDelegate), func) as Telvirex.Net.HttpErrorDelegate;
			}

			obj.HttpErrorHandler = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index HttpErrorHandler on a nil value" : e.Message);
		}
	}
}
