/*
 * Exposes three MultiLanguageUtil functions to Lua. Each one checks for an exact argument count,
 * calls the static method and pushes the result. Exceptions become Lua errors.
 */
using System;
using LuaInterface;

public class MultiLanguageUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MultiLanguageUtil), typeof(System.Object));
		L.RegFunction("GetSupportLanguage", GetSupportLanguage);
		L.RegFunction("GetPlayerLanguageShort", GetPlayerLanguageShort);
		L.RegFunction("ChangeGameObjectLanuage", ChangeGameObjectLanuage);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSupportLanguage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string[] o = MultiLanguageUtil.GetSupportLanguage();
			// GetSupportLanguage returns null when the language list file is missing, so Lua
			// callers must allow for getting no array back.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPlayerLanguageShort(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = MultiLanguageUtil.GetPlayerLanguageShort();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ChangeGameObjectLanuage(IntPtr L)
	{
		try
		{
			// The arguments are a path, a GameObject and a fallback language. A supported language
			// folder inside the path overrides the third argument. The same GameObject is pushed
			// back after its labels have been translated.
			ToLua.CheckArgsCount(L, 3);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			string arg2 = ToLua.CheckString(L, 3);
			UnityEngine.GameObject o = MultiLanguageUtil.ChangeGameObjectLanuage(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
