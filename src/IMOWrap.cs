/*
 * Exposes IMO's static UI objects to Lua. PanelManager can be read and replaced; UIRoot and
 * guiCamera have no setter and can only be read.
 */
using System;
using LuaInterface;

public class IMOWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(IMO), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("PanelManager", get_PanelManager, set_PanelManager);
		L.RegVar("UIRoot", get_UIRoot, null);
		L.RegVar("guiCamera", get_guiCamera, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PanelManager(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, IMO.PanelManager);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PanelManager(IntPtr L)
	{
		try
		{
			// Replaces the shared PanelManager for all later readers; slot 2 must hold a
			// PanelManager.
			IMO.PanelManager = (PanelManager)ToLua.CheckObject(L, 2, typeof(PanelManager));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UIRoot(IntPtr L)
	{
		try
		{
			// Reading UIRoot from Lua creates the root and its camera child on first access.
			ToLua.Push(L, IMO.UIRoot);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_guiCamera(IntPtr L)
	{
		try
		{
			// Goes through IMO.guiCamera, which looks up the child named "Camera". If that child
			// is missing, Find returns null and the resulting exception becomes a Lua error.
			ToLua.Push(L, IMO.guiCamera);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
