/*
 * Exposes Logger to Lua through tolua. Register builds a Logger class table with five logging
 * functions and a Level property. Each logging function takes exactly one string and passes it to
 * the Logger method of the same name. Each callback reads its arguments from the Lua stack and
 * returns how many values it pushed. Any C# exception is turned into a Lua error by
 * toluaL_exception, so it never escapes the callback.
 */
using System;
using LuaInterface;

public class LoggerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Logger), typeof(System.Object));
		L.RegFunction("Trace", Trace);
		L.RegFunction("Infor", Infor);
		L.RegFunction("Warning", Warning);
		L.RegFunction("Error", Error);
		L.RegFunction("Fatal", Fatal);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Level has both a getter and a setter, so Lua code can read Logger.Level and also assign
		// it a LogLevel value.
		L.RegVar("Level", get_Level, set_Level);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Trace(IntPtr L)
	{
		try
		{
			// Any argument count other than one raises a Lua error, so a call with an extra value
			// is rejected rather than having the value ignored.
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			Logger.Trace(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Infor(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			Logger.Infor(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Warning(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			Logger.Warning(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Error(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			Logger.Error(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Fatal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			Logger.Fatal(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Level(IntPtr L)
	{
		try
		{
			ToLua.Push(L, Logger.Level);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Level(IntPtr L)
	{
		try
		{
			LogLevel arg0 = (LogLevel)ToLua.CheckObject(L, 2, typeof(LogLevel));
			Logger.Level = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
