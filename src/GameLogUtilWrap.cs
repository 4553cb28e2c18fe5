/*
 * Binds the static GameLogUtil file, directory, log-writing and upload helpers to Lua, plus a
 * RootPath that can only be written. Each callback checks its arguments, converts Lua values to C#
 * strings, booleans or numbers, forwards them to GameLogUtil and pushes any result. Any exception
 * becomes a Lua error. The two upload entries choose an overload by argument count and types
 * rather than requiring one fixed count.
 */
using System;
using LuaInterface;

public class GameLogUtilWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(GameLogUtil), typeof(System.Object));
		L.RegFunction("FileMove", new LuaInterface.LuaCSFunction(FileMove));
		L.RegFunction("FileDelete", new LuaInterface.LuaCSFunction(FileDelete));
		L.RegFunction("FileExists", new LuaInterface.LuaCSFunction(FileExists));
		L.RegFunction("DirectoryCreate", new LuaInterface.LuaCSFunction(DirectoryCreate));
		L.RegFunction("DirectoryDelete", new LuaInterface.LuaCSFunction(DirectoryDelete));
		L.RegFunction("DirectoryExist", new LuaInterface.LuaCSFunction(DirectoryExist));
		L.RegFunction("DirectorySize", new LuaInterface.LuaCSFunction(DirectorySize));
		L.RegFunction("Write", new LuaInterface.LuaCSFunction(Write));
		L.RegFunction("GetFileLength", new LuaInterface.LuaCSFunction(GetFileLength));
		L.RegFunction("SendFileToServer", new LuaInterface.LuaCSFunction(SendFileToServer));
		L.RegFunction("SendFileSegmentToServer", new LuaInterface.LuaCSFunction(SendFileSegmentToServer));
		L.RegFunction("CloseLogFile", new LuaInterface.LuaCSFunction(CloseLogFile));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Only a setter is registered, so scripts can assign RootPath but this binding gives them
		// no way to read it.
		L.RegVar("RootPath", null, new LuaInterface.LuaCSFunction(set_RootPath));
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from native Lua code, which
	/// ahead-of-time compiled platforms need for callbacks passed as function pointers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FileMove(IntPtr L)
	{
		try
		{
			// CheckArgsCount rejects any count but two before GameLogUtil is called, so no partial
			// move is attempted.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			GameLogUtil.FileMove(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			// toluaL_exception turns the caught exception into a Lua error, so a failing file
			// operation surfaces in the calling script instead of crossing the native boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FileDelete(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			GameLogUtil.FileDelete(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int FileExists(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = GameLogUtil.FileExists(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DirectoryCreate(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			GameLogUtil.DirectoryCreate(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DirectoryDelete(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The second argument must be a Lua boolean; it is passed unchanged as
			// DirectoryDelete's flag.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			GameLogUtil.DirectoryDelete(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DirectoryExist(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = GameLogUtil.DirectoryExist(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DirectorySize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			long o = GameLogUtil.DirectorySize(arg0);
			// The long size is pushed as a Lua number (a double), so it stays exact only up to
			// 2^53 bytes.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Write(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			GameLogUtil.Write(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetFileLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			int o = GameLogUtil.GetFileLength(arg0);
			// GetFileLength's int result goes out through lua_pushinteger, so Lua receives a whole
			// number.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendFileToServer(IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count: three strings select the three-parameter
			// overload, four strings select the four-parameter one, and anything else reaches the
			// "invalid arguments" error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string), typeof(string)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				bool o = GameLogUtil.SendFileToServer(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string), typeof(string), typeof(string)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				string arg3 = ToLua.CheckString(L, 4);
				bool o = GameLogUtil.SendFileToServer(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameLogUtil.SendFileToServer");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendFileSegmentToServer(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Five arguments must be three strings then two numbers; the six-argument form adds a
			// trailing string. Any other shape throws.
			if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string), typeof(string), typeof(int), typeof(int)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				// luaL_checknumber returns a double and the cast truncates toward zero: 10.7
				// becomes 10 and -1.5 becomes -1.
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
				bool o = GameLogUtil.SendFileSegmentToServer(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string), typeof(string), typeof(int), typeof(int), typeof(string)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
				string arg5 = ToLua.CheckString(L, 6);
				bool o = GameLogUtil.SendFileSegmentToServer(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: GameLogUtil.SendFileSegmentToServer");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CloseLogFile(IntPtr L)
	{
		try
		{
			// Takes no arguments; calling it with any raises a Lua error and the log file is not
			// closed.
			ToLua.CheckArgsCount(L, 0);
			GameLogUtil.CloseLogFile();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_RootPath(IntPtr L)
	{
		try
		{
			// The new value is read from slot 2, and slot 1 is left unread.
			string arg0 = ToLua.CheckString(L, 2);
			GameLogUtil.RootPath = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
