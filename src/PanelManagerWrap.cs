/*
 * Exposes PanelManager to Lua. New builds an instance and takes no arguments. CreatePanel is an
 * instance method, so Lua calls it with the colon form and the manager arrives at stack index 1.
 */
using System;
using LuaInterface;

public class PanelManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PanelManager), typeof(System.Object));
		L.RegFunction("CreatePanel", CreatePanel);
		L.RegFunction("New", _CreatePanelManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePanelManager(IntPtr L)
	{
		try
		{
			if (LuaDLL.lua_gettop(L) == 0)
			{
				PanelManager obj = new PanelManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PanelManager.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreatePanel(IntPtr L)
	{
		try
		{
			// Four slots, in order: the PanelManager, the path, the name, and a boolean that picks
			// bundle loading over LoadAndInstance.
			ToLua.CheckArgsCount(L, 4);
			PanelManager obj = (PanelManager)ToLua.CheckObject(L, 1, typeof(PanelManager));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			bool arg2 = (bool)LuaDLL.luaL_checkboolean(L, 4);
			UnityEngine.GameObject o = obj.CreatePanel(arg0, arg1, arg2);
			// The new panel, instanced under IMO.UIRoot, is returned to Lua as a GameObject.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
