/*
 * Exposes ADLocalLog to Lua: Register builds a Lua class table, and each function or variable in
 * it maps to one static callback below. Every callback reads its arguments from the Lua stack
 * starting at index 1, calls the matching ADLocalLog member, pushes the results and returns how
 * many values it pushed. Overloaded methods are chosen by argument count and Lua types. Any C#
 * exception inside a callback is caught and turned into a Lua error, so it never unwinds into the
 * Lua runtime.
 */
using System;
using LuaInterface;

public class ADLocalLogWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// MonoBehaviour is given as the base type, so Lua treats ADLocalLog as derived from it
		// rather than as a standalone class.
		L.BeginClass(typeof(ADLocalLog), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("GetTimeInterval", new LuaInterface.LuaCSFunction(GetTimeInterval));
		L.RegFunction("IsCanLog", new LuaInterface.LuaCSFunction(IsCanLog));
		L.RegFunction("AddLog", new LuaInterface.LuaCSFunction(AddLog));
		L.RegFunction("GetFileLength", new LuaInterface.LuaCSFunction(GetFileLength));
		L.RegFunction("SendFileToServer", new LuaInterface.LuaCSFunction(SendFileToServer));
		L.RegFunction("SendFileSegmentToServer", new LuaInterface.LuaCSFunction(SendFileSegmentToServer));
		L.RegFunction("SendSegmentLogFile", new LuaInterface.LuaCSFunction(SendSegmentLogFile));
		// Registering __eq makes Lua's == on two ADLocalLog values run op_Equality below instead
		// of a plain userdata comparison.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// A getter and a setter let Lua read and assign ADLocalLog.Instance as if it were a field;
		// isEnable and logUrl follow the same pattern.
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(get_Instance), new LuaInterface.LuaCSFunction(set_Instance));
		L.RegVar("isEnable", new LuaInterface.LuaCSFunction(get_isEnable), new LuaInterface.LuaCSFunction(set_isEnable));
		L.RegVar("logUrl", new LuaInterface.LuaCSFunction(get_logUrl), new LuaInterface.LuaCSFunction(set_logUrl));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, which ahead-of-time compiled
	/// platforms require before it can be handed to the Lua runtime as a function pointer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTimeInterval(IntPtr L)
	{
		try
		{
			// This is an instance method, so Lua calls it with a colon and the object fills slot
			// 1; five slots means the object plus four arguments, and any other count is rejected.
			ToLua.CheckArgsCount(L, 5);
			ADLocalLog obj = (ADLocalLog)ToLua.CheckObject(L, 1, typeof(ADLocalLog));
			string arg0 = ToLua.CheckString(L, 2);
			// Slot 3 must hold a DateTime object pushed from C#, because the check is against that
			// exact type.
			System.DateTime arg1 = (System.DateTime)ToLua.CheckObject(L, 3, typeof(System.DateTime));
			// These casts truncate Lua numbers toward zero, so 7.9 arrives as 7.
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			// The last two parameters are ref, and Lua has no by-reference arguments, so their
			// updated values are pushed after the bool and three results come back: ok, a, b =
			// obj:GetTimeInterval(...).
			bool o = obj.GetTimeInterval(arg0, arg1, ref arg2, ref arg3);
			LuaDLL.lua_pushboolean(L, o);
			LuaDLL.lua_pushinteger(L, arg2);
			LuaDLL.lua_pushinteger(L, arg3);
			return 3;
		}
		catch(Exception e)
		{
			// The same catch appears in every callback and reports the failure to Lua as an error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsCanLog(IntPtr L)
	{
		try
		{
			// A static method takes no object slot, so Lua must call ADLocalLog.IsCanLog() with a
			// dot and no arguments.
			ToLua.CheckArgsCount(L, 0);
			bool o = ADLocalLog.IsCanLog();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddLog(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			ADLocalLog.AddLog(arg0);
			// AddLog returns void, so nothing is pushed and the callback reports zero results.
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
			int o = ADLocalLog.GetFileLength(arg0);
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
			// The number of stack slots chooses between the two overloads below.
			int count = LuaDLL.lua_gettop(L);

			// Three strings select the three-parameter overload and four strings the
			// four-parameter one; CheckTypes tests the Lua types in every slot before any value is
			// read.
			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string), typeof(string)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				bool o = ADLocalLog.SendFileToServer(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string), typeof(string), typeof(string)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				string arg3 = ToLua.CheckString(L, 4);
				bool o = ADLocalLog.SendFileToServer(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Any other count or type mix, for example two strings or a number in slot 3,
				// raises a Lua error naming the method rather than picking an overload.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ADLocalLog.SendFileToServer");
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

			// Five slots (three strings, then two numbers) or six (the same plus a trailing
			// string) choose between the two SendFileSegmentToServer overloads.
			if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string), typeof(string), typeof(int), typeof(int)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				// Both numbers are truncated to int, so 10.5 becomes 10.
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
				bool o = ADLocalLog.SendFileSegmentToServer(arg0, arg1, arg2, arg3, arg4);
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
				bool o = ADLocalLog.SendFileSegmentToServer(arg0, arg1, arg2, arg3, arg4, arg5);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ADLocalLog.SendFileSegmentToServer");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendSegmentLogFile(IntPtr L)
	{
		try
		{
			// Two slots are required: a string, then a number truncated to int. Nothing is
			// returned to Lua.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			ADLocalLog.SendSegmentLogFile(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are read without a type check and cast to UnityEngine.Object, so the
			// comparison uses that type's == operator; a value of another type fails the cast, and
			// the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// The cast to UnityEngine.Object selects the Push overload for engine objects.
			ToLua.Push(L, (UnityEngine.Object)ADLocalLog.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		try
		{
			// A setter finds the assigned value in slot 2, after the assignment target in slot 1;
			// CheckUnityObject requires an ADLocalLog there.
			ADLocalLog arg0 = (ADLocalLog)ToLua.CheckUnityObject(L, 2, typeof(ADLocalLog));
			ADLocalLog.Instance = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isEnable(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, ADLocalLog.isEnable);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isEnable(IntPtr L)
	{
		try
		{
			// Slot 2 must be a Lua boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			ADLocalLog.isEnable = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_logUrl(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, ADLocalLog.logUrl);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_logUrl(IntPtr L)
	{
		try
		{
			// The new logUrl is the value on the right of the Lua assignment, found in slot 2.
			string arg0 = ToLua.CheckString(L, 2);
			ADLocalLog.logUrl = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
