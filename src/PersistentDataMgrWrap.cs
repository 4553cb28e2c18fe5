/*
 * Exposes the static PersistentDataMgr store to Lua. Lua gets functions to read, write, test and
 * delete keys, plus DeleteAll and Save. It also gets three string properties, autoTypeKey,
 * accountKey and passwordKey, which it can both read and assign. The Get functions choose an
 * overload from the argument count and types; the other functions require an exact count. Results
 * go back as Lua numbers, booleans or strings, and every callback turns a C# exception into a Lua
 * error.
 */
using System;
using LuaInterface;

public class PersistentDataMgrWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PersistentDataMgr), typeof(System.Object));
		L.RegFunction("DeleteAll", DeleteAll);
		L.RegFunction("DeleteKey", DeleteKey);
		L.RegFunction("GetFloat", GetFloat);
		L.RegFunction("GetInt", GetInt);
		L.RegFunction("GetString", GetString);
		L.RegFunction("SetFloat", SetFloat);
		L.RegFunction("SetInt", SetInt);
		L.RegFunction("SetString", SetString);
		L.RegFunction("HasKey", HasKey);
		L.RegFunction("Save", Save);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// These three properties have setters, so Lua can reassign the static strings held on
		// PersistentDataMgr.
		L.RegVar("autoTypeKey", get_autoTypeKey, set_autoTypeKey);
		L.RegVar("accountKey", get_accountKey, set_accountKey);
		L.RegVar("passwordKey", get_passwordKey, set_passwordKey);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DeleteAll(IntPtr L)
	{
		try
		{
			// Takes no arguments; passing any raises a Lua error before anything is deleted.
			ToLua.CheckArgsCount(L, 0);
			PersistentDataMgr.DeleteAll();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DeleteKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			PersistentDataMgr.DeleteKey(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetFloat(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by count, then by CheckTypes on the slots from index 1.
			// GetFloat("k") uses the one-argument overload and GetFloat("k", 0.5) uses the
			// two-argument one. Three arguments reach the throw, and so does a single argument
			// that fails the string check.
			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(string)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				float o = PersistentDataMgr.GetFloat(arg0);
				// lua_pushnumber takes a double, so the float result is widened when pushed.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(float)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				// lua_tonumber is enough here because CheckTypes has already accepted slot 2 as a
				// float.
				float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
				float o = PersistentDataMgr.GetFloat(arg0, arg1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PersistentDataMgr.GetFloat");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetInt(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(string)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				int o = PersistentDataMgr.GetInt(arg0);
				// Pushed with lua_pushinteger, so Lua receives the int as an integer value.
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(int)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				// The Lua number is cast to int, which drops any fractional part before the value
				// is passed as the second argument.
				int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
				int o = PersistentDataMgr.GetInt(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PersistentDataMgr.GetInt");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetString(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Uses the same count-then-type choice as GetFloat; in the two-argument form, the
			// second argument is passed to GetString as a string.
			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(string)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				string o = PersistentDataMgr.GetString(arg0);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string o = PersistentDataMgr.GetString(arg0, arg1);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: PersistentDataMgr.GetString");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetFloat(IntPtr L)
	{
		try
		{
			// Requires exactly two arguments. luaL_checknumber raises a Lua error if the second is
			// not a number, and the double it returns is narrowed to float.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			PersistentDataMgr.SetFloat(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The number is cast to int, so SetInt("k", 3.9) passes 3 to PersistentDataMgr.SetInt.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			PersistentDataMgr.SetInt(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			PersistentDataMgr.SetString(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HasKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The result of HasKey reaches Lua as a boolean.
			bool o = PersistentDataMgr.HasKey(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Save(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Save takes no arguments; passing any raises a Lua error before Save runs.
			PersistentDataMgr.Save();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_autoTypeKey(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, PersistentDataMgr.autoTypeKey);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_autoTypeKey(IntPtr L)
	{
		try
		{
			// The assigned value is read from slot 2, because slot 1 holds the table being
			// assigned into.
			string arg0 = ToLua.CheckString(L, 2);
			PersistentDataMgr.autoTypeKey = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_accountKey(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, PersistentDataMgr.accountKey);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_accountKey(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			// If CheckString rejects the value, the catch returns before the assignment runs, so
			// accountKey keeps its old string.
			PersistentDataMgr.accountKey = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_passwordKey(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, PersistentDataMgr.passwordKey);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_passwordKey(IntPtr L)
	{
		try
		{
			// Uses the same pattern as the other two setters; get_passwordKey then pushes whatever
			// string was stored last.
			string arg0 = ToLua.CheckString(L, 2);
			PersistentDataMgr.passwordKey = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
