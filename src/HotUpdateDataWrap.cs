/*
 * Exposes HotUpdateData to Lua: a zero-argument constructor, ToString, three path getters, and
 * read/write access to its version, address and path fields. Getters push string fields with
 * lua_pushstring and int fields with lua_pushinteger. Setters convert slot 2 with CheckString, or
 * with luaL_checknumber truncated to int. Every callback turns a C# exception into a Lua error,
 * and the field accessors report a nil target by the field's name.
 */
using System;
using LuaInterface;

public class HotUpdateDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Telvirex.HotUpdateData), typeof(System.Object));
		// ToString is callable as an ordinary method here, while Lua's tostring() goes through the
		// separate __tostring entry.
		L.RegFunction("ToString", ToString);
		L.RegFunction("GetBundlePath", GetBundlePath);
		L.RegFunction("GetLuaPath", GetLuaPath);
		L.RegFunction("GetLanguagePath", GetLanguagePath);
		// New maps to _CreateHotUpdateData, so scripts build instances with HotUpdateData.New().
		L.RegFunction("New", _CreateHotUpdateData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("MinVersion", get_MinVersion, set_MinVersion);
		L.RegVar("Version", get_Version, set_Version);
		L.RegVar("MinSvnVersion", get_MinSvnVersion, set_MinSvnVersion);
		L.RegVar("SvnVersion", get_SvnVersion, set_SvnVersion);
		L.RegVar("DownLoadURL", get_DownLoadURL, set_DownLoadURL);
		L.RegVar("ServerURL", get_ServerURL, set_ServerURL);
		L.RegVar("BDicPath", get_BDicPath, set_BDicPath);
		L.RegVar("SDicPath", get_SDicPath, set_SDicPath);
		L.RegVar("LanguageVersion", get_LanguageVersion, set_LanguageVersion);
		L.RegVar("LanguageFilePath", get_LanguageFilePath, set_LanguageFilePath);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateHotUpdateData(IntPtr L)
	{
		try
		{
			// Only the empty call is accepted; New(x) with any argument raises the ctor error
			// instead of ignoring the extra.
			if (LuaDLL.lua_gettop(L) == 0)
			{
				Telvirex.HotUpdateData obj = new Telvirex.HotUpdateData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Telvirex.HotUpdateData.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject requires slot 1 to be a HotUpdateData, so scripts must call
			// obj:ToString(), not obj.ToString().
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)ToLua.CheckObject(L, 1, typeof(Telvirex.HotUpdateData));
			string o = obj.ToString();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBundlePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)ToLua.CheckObject(L, 1, typeof(Telvirex.HotUpdateData));
			// Whatever string GetBundlePath computes is passed back as the single Lua result.
			string o = obj.GetBundlePath();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLuaPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)ToLua.CheckObject(L, 1, typeof(Telvirex.HotUpdateData));
			// Same shape as GetBundlePath: one instance argument, one string result.
			string o = obj.GetLuaPath();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLanguagePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)ToLua.CheckObject(L, 1, typeof(Telvirex.HotUpdateData));
			// The language path comes back as one string; any extra argument fails CheckArgsCount
			// first.
			string o = obj.GetLanguagePath();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MinVersion(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil target (o still null) from a
		// failure on a real object.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// ToObject returns a plain object, so a value of another type in slot 1 fails at this
			// cast. Because o is not null in that case, Lua sees the cast's own message.
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			LuaDLL.lua_pushstring(L, obj.MinVersion);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MinVersion on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MinVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// Slot 1 is the instance and slot 2 the assigned value, as in obj.MinVersion = "x".
			obj.MinVersion = ToLua.CheckString(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MinVersion on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Version(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// Version is a string field, so it is pushed with lua_pushstring like MinVersion.
			LuaDLL.lua_pushstring(L, obj.Version);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Version on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Version(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			obj.Version = ToLua.CheckString(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Version on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MinSvnVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// MinSvnVersion is an int pushed with lua_pushinteger, so Lua gets a whole number.
			LuaDLL.lua_pushinteger(L, obj.MinSvnVersion);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MinSvnVersion on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MinSvnVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// luaL_checknumber gives a double and the cast truncates toward zero, so 12.9 is
			// stored as 12.
			obj.MinSvnVersion = (int)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MinSvnVersion on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SvnVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// SvnVersion is read the same way as MinSvnVersion, as a Lua integer.
			LuaDLL.lua_pushinteger(L, obj.SvnVersion);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SvnVersion on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_SvnVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// A fractional value is truncated here as well, so 7.5 is stored as 7.
			obj.SvnVersion = (int)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SvnVersion on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DownLoadURL(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// DownLoadURL is returned as stored, with no checking or rewriting in this binding.
			LuaDLL.lua_pushstring(L, obj.DownLoadURL);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DownLoadURL on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DownLoadURL(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// The setter stores the converted string unchanged; no URL validation happens here.
			obj.DownLoadURL = ToLua.CheckString(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DownLoadURL on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ServerURL(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			LuaDLL.lua_pushstring(L, obj.ServerURL);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ServerURL on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ServerURL(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// ServerURL is assigned the same way as DownLoadURL: slot 2 converted with
			// CheckString.
			obj.ServerURL = ToLua.CheckString(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ServerURL on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BDicPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// BDicPath is exposed under its field name unchanged.
			LuaDLL.lua_pushstring(L, obj.BDicPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BDicPath on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BDicPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// Assignment replaces the stored path as given.
			obj.BDicPath = ToLua.CheckString(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BDicPath on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SDicPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			LuaDLL.lua_pushstring(L, obj.SDicPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SDicPath on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_SDicPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// SDicPath pairs with BDicPath and uses the same string conversion in both directions.
			obj.SDicPath = ToLua.CheckString(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SDicPath on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LanguageVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// LanguageVersion is an int and reaches Lua through lua_pushinteger.
			LuaDLL.lua_pushinteger(L, obj.LanguageVersion);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LanguageVersion on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LanguageVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// The Lua number is truncated to int, so 3.9 is stored as 3.
			obj.LanguageVersion = (int)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LanguageVersion on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LanguageFilePath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// LanguageFilePath is a string field, read back with lua_pushstring.
			LuaDLL.lua_pushstring(L, obj.LanguageFilePath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LanguageFilePath on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LanguageFilePath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.HotUpdateData obj = (Telvirex.HotUpdateData)o;
			// Writes the converted string into LanguageFilePath. A nil target is reported as
			// "attempt to index LanguageFilePath on a nil value".
			obj.LanguageFilePath = ToLua.CheckString(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LanguageFilePath on a nil value" : e.Message);
		}
	}
}
