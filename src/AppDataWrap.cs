/*
 * Exposes AppData's two start-up results to Lua as read-write variables. Each getter pushes the
 * current C# object, and each setter checks the object Lua assigns and stores it.
 */
using System;
using LuaInterface;

public class AppDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AppData), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("ChannelData", get_ChannelData, set_ChannelData);
		L.RegVar("HotUpdateData", get_HotUpdateData, set_HotUpdateData);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ChannelData(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, AppData.ChannelData);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ChannelData(IntPtr L)
	{
		try
		{
			// The value in slot 2 must be a LocalChannelData object, because the check is by C#
			// type and not by the shape of a Lua table.
			AppData.ChannelData = (LocalChannelData)ToLua.CheckObject(L, 2, typeof(LocalChannelData));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HotUpdateData(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, AppData.HotUpdateData);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_HotUpdateData(IntPtr L)
	{
		try
		{
			// The same rule applies here, with the Telvirex HotUpdateData type.
			AppData.HotUpdateData = (Telvirex.HotUpdateData)ToLua.CheckObject(L, 2, typeof(Telvirex.HotUpdateData));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
