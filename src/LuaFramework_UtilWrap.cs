/*
 * Gives Lua the paths and helpers of LuaFramework.Util. Register builds a class table with four
 * functions, a New constructor and six properties whose setters are null. Each callback checks the
 * Lua arguments, calls the static Util member and pushes the result. Paths reach Lua as plain
 * strings, while GetMapByXml returns a wrapped Dictionary. Exceptions become Lua errors through
 * toluaL_exception.
 */
using System;
using LuaInterface;

public class LuaFramework_UtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.Util), typeof(System.Object));
		L.RegFunction("AppContentPath", AppContentPath);
		L.RegFunction("GetBundleLocalPathByName", GetBundleLocalPathByName);
		L.RegFunction("GetUnityBundleLocalPath", GetUnityBundleLocalPath);
		L.RegFunction("GetMapByXml", GetMapByXml);
		L.RegFunction("New", _CreateLuaFramework_Util);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The null setters make these properties read-only from Lua. Each read calls the Util
		// getter again, so every access rebuilds the path from Application's folders.
		L.RegVar("DataPath", get_DataPath, null);
		L.RegVar("LuaDirectory", get_LuaDirectory, null);
		L.RegVar("BundleDirectory", get_BundleDirectory, null);
		L.RegVar("LanguageDirectory", get_LanguageDirectory, null);
		L.RegVar("TempCachePath", get_TempCachePath, null);
		L.RegVar("HotUpdateInfoUrl", get_HotUpdateInfoUrl, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_Util(IntPtr L)
	{
		try
		{
			// New accepts no arguments; calling it with anything on the stack raises a Lua error
			// and builds nothing.
			if (LuaDLL.lua_gettop(L) == 0)
			{
				LuaFramework.Util obj = new LuaFramework.Util();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.Util.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AppContentPath(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by argument count. With none, AppContentPath runs with its
			// default. With one boolean, that value is passed through. Any other count, or a
			// single non-boolean argument, falls through to the throw below.
			if (count == 0)
			{
				string o = LuaFramework.Util.AppContentPath();
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(bool)))
			{
				bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
				string o = LuaFramework.Util.AppContentPath(arg0);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.Util.AppContentPath");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBundleLocalPathByName(IntPtr L)
	{
		try
		{
			// Example: GetBundleLocalPathByName("login") returns BundleDirectory followed by
			// "login.assetbundle".
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = LuaFramework.Util.GetBundleLocalPathByName(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetUnityBundleLocalPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// Unlike GetBundleLocalPathByName, this uses the name exactly as given and appends no
			// extension.
			string o = LuaFramework.Util.GetUnityBundleLocalPath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMapByXml(IntPtr L)
	{
		try
		{
			// Takes exactly three strings, in order: the XML text, the name of the key attribute
			// and the name of the value attribute.
			ToLua.CheckArgsCount(L, 3);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			string arg2 = ToLua.CheckString(L, 3);
			System.Collections.Generic.Dictionary<string, string> o = LuaFramework.Util.GetMapByXml(arg0, arg1, arg2);
			// The object overload of Push hands Lua the C# Dictionary itself. Empty XML text gives
			// an empty map. Malformed XML throws, and the catch below turns that into a Lua error.
			ToLua.Push(L, (object)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataPath(IntPtr L)
	{
		try
		{
			// DataPath is the persistent data path plus a trailing slash. The LuaDirectory,
			// BundleDirectory and LanguageDirectory getters add lua/, ab/ and CSLanguage/ to it.
			LuaDLL.lua_pushstring(L, LuaFramework.Util.DataPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LuaDirectory(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LuaFramework.Util.LuaDirectory);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BundleDirectory(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LuaFramework.Util.BundleDirectory);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LanguageDirectory(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LuaFramework.Util.LanguageDirectory);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TempCachePath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, LuaFramework.Util.TempCachePath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HotUpdateInfoUrl(IntPtr L)
	{
		try
		{
			// The value comes from PokerConst.HotUpdateInfoURL through Util.HotUpdateInfoUrl.
			LuaDLL.lua_pushstring(L, LuaFramework.Util.HotUpdateInfoUrl);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
