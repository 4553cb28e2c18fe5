/*
 * Exposes the TestFollow component to Lua. Register declares it as a MonoBehaviour subclass and
 * maps Lua equality, tostring and the aim and offset fields to the static callbacks below. Each
 * callback reads its arguments from the Lua stack at L, works on the component, and returns how
 * many values it pushed onto the stack; any exception is turned into a Lua error.
 */
using System;
using LuaInterface;

public class TestFollowWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call sits between BeginClass and EndClass so that it
		// attaches to this class.
		L.BeginClass(typeof(TestFollow), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(TestFollowWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("aim", new LuaInterface.LuaCSFunction(TestFollowWrap.get_aim), new LuaInterface.LuaCSFunction(TestFollowWrap.set_aim));
		L.RegVar("offset", new LuaInterface.LuaCSFunction(TestFollowWrap.get_offset), new LuaInterface.LuaCSFunction(TestFollowWrap.set_offset));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Both sides are typed as UnityEngine.Object, so Unity's overloaded == is used rather
			// than plain reference equality.
			bool b = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, b);
			// One value, the pushed boolean, is returned to Lua.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_aim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TestFollow testFollow = (TestFollow)obj;
			UnityEngine.Transform aim = testFollow.aim;
			ToLua.Push(L, (UnityEngine.Object)aim);
			result = 1;
		}
		catch (Exception e)
		{
			// A null first argument is reported as indexing a nil value; otherwise the exception's
			// own message is passed on.
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index aim on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_offset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TestFollow testFollow = (TestFollow)obj;
			UnityEngine.Vector3 vector = testFollow.offset;
			ToLua.Push(L, vector);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index offset on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_aim(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TestFollow testFollow = (TestFollow)obj;
			// The second argument is checked to be a Transform before it is assigned.
			UnityEngine.Transform transform = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			testFollow.aim = transform;
			// Setters push nothing onto the stack, so they return zero results.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index aim on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_offset(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TestFollow testFollow = (TestFollow)obj;
			// Converts the Lua value at stack index 2 into a Vector3 before it is stored.
			UnityEngine.Vector3 vector = ToLua.ToVector3(L, 2);
			testFollow.offset = vector;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index offset on a nil value");
		}
		return result;
	}
}
