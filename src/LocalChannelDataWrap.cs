/*
 * Exposes LocalChannelData to Lua with a zero-argument New and read/write access to its integer
 * Svn field. Exceptions become Lua errors, and a nil target is reported by the field's name.
 */
using System;
using LuaInterface;

public class LocalChannelDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LocalChannelData), typeof(System.Object));
		L.RegFunction("New", _CreateLocalChannelData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Svn", get_Svn, set_Svn);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateLocalChannelData(IntPtr L)
	{
		try
		{
			// Any argument to New raises the ctor error instead of being ignored.
			if (LuaDLL.lua_gettop(L) == 0)
			{
				LocalChannelData obj = new LocalChannelData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LocalChannelData.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Svn(IntPtr L)
	{
		object o = null;

		try
		{
			// If slot 1 is nil, o stays null and the catch reports an indexing error on Svn.
			o = ToLua.ToObject(L, 1);
			LocalChannelData obj = (LocalChannelData)o;
			LuaDLL.lua_pushinteger(L, obj.Svn);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Svn on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Svn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LocalChannelData obj = (LocalChannelData)o;
			// The Lua number is truncated to int, so 3.7 is stored as 3.
			obj.Svn = (int)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Svn on a nil value" : e.Message);
		}
	}
}
