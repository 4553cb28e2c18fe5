/*
 * Registers ResourceManager with Lua. Register binds each Lua name to a static callback. Each
 * callback reads its arguments from the Lua stack, calls the matching ResourceManager member,
 * pushes any result, and returns how many values it pushed. Instance methods expect the manager
 * object in stack slot 1, while static ones start their own arguments at slot 1. Overloads are
 * chosen by argument count and runtime types, and a mismatch raises a Lua error. Any C# exception
 * becomes a Lua error through toluaL_exception, and InitCallBack is exposed as a static property
 * with a getter and a setter.
 */
using System;
using LuaInterface;

public class Telvirex_ResourceManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Telvirex.ResourceManager), typeof(System.Object));
		L.RegFunction("getInstance", getInstance);
		L.RegFunction("OnRelease", OnRelease);
		L.RegFunction("LoadAudio", LoadAudio);
		L.RegFunction("LoadTexture2D", LoadTexture2D);
		L.RegFunction("LoadTextAsset", LoadTextAsset);
		L.RegFunction("LoadTextAssetBundle", LoadTextAssetBundle);
		L.RegFunction("Load", Load);
		L.RegFunction("LoadAndInstance", LoadAndInstance);
		L.RegFunction("LoadAndInstanceInBundle", LoadAndInstanceInBundle);
		L.RegFunction("InstanceGameObject", InstanceGameObject);
		L.RegFunction("GCPrefab", GCPrefab);
		L.RegFunction("LoadAsync", LoadAsync);
		L.RegFunction("LoadAnimation", LoadAnimation);
		L.RegFunction("PlayAnimation", PlayAnimation);
		L.RegFunction("New", _CreateTelvirex_ResourceManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar ties the Lua field InitCallBack to the getter and setter below, so reads and
		// writes from Lua go through them.
		L.RegVar("InitCallBack", get_InitCallBack, set_InitCallBack);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateTelvirex_ResourceManager(IntPtr L)
	{
		try
		{
			// Only a call with no arguments constructs; passing anything raises the error below.
			if (LuaDLL.lua_gettop(L) == 0)
			{
				Telvirex.ResourceManager obj = new Telvirex.ResourceManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Telvirex.ResourceManager.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getInstance(IntPtr L)
	{
		try
		{
			// getInstance is static and takes no arguments, so CheckArgsCount raises an error if
			// Lua passes any.
			ToLua.CheckArgsCount(L, 0);
			Telvirex.ResourceManager o = Telvirex.ResourceManager.getInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnRelease(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Slot 1 holds the receiver, which is how Lua colon syntax such as mgr:OnRelease()
			// passes it; CheckObject raises an error if it is not a ResourceManager.
			Telvirex.ResourceManager obj = (Telvirex.ResourceManager)ToLua.CheckObject(L, 1, typeof(Telvirex.ResourceManager));
			obj.OnRelease();
			// Returning 0 tells Lua that the call produced no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadAudio(IntPtr L)
	{
		try
		{
			// Two slots are expected: the manager at 1 and the path string at 2.
			ToLua.CheckArgsCount(L, 2);
			Telvirex.ResourceManager obj = (Telvirex.ResourceManager)ToLua.CheckObject(L, 1, typeof(Telvirex.ResourceManager));
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.AudioClip o = obj.LoadAudio(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadTexture2D(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Telvirex.ResourceManager obj = (Telvirex.ResourceManager)ToLua.CheckObject(L, 1, typeof(Telvirex.ResourceManager));
			string arg0 = ToLua.CheckString(L, 2);
			// The loaded value is a byte array rather than a texture object, and that array is
			// what reaches Lua.
			byte[] o = obj.LoadTexture2D(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadTextAsset(IntPtr L)
	{
		try
		{
			// LoadTextAsset is static, so its single path argument sits at slot 1 and no manager
			// object is expected.
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = Telvirex.ResourceManager.LoadTextAsset(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadTextAssetBundle(IntPtr L)
	{
		try
		{
			// Both strings are passed in slot order to the static LoadTextAssetBundle, which
			// decides what they mean.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			string o = Telvirex.ResourceManager.LoadTextAssetBundle(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Telvirex.ResourceManager obj = (Telvirex.ResourceManager)ToLua.CheckObject(L, 1, typeof(Telvirex.ResourceManager));
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.GameObject o = obj.Load(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadAndInstance(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With three arguments, the third one picks the overload: a GameObject goes to this
			// branch and a Transform to the next. TypeChecker.CheckTypes tests the slots starting
			// at 1 without raising, so a failed test falls through to the next branch.
			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string), typeof(UnityEngine.GameObject)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject arg2 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 3, typeof(UnityEngine.GameObject));
				UnityEngine.GameObject o = Telvirex.ResourceManager.LoadAndInstance(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string), typeof(UnityEngine.Transform)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				UnityEngine.Transform arg2 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 3, typeof(UnityEngine.Transform));
				UnityEngine.GameObject o = Telvirex.ResourceManager.LoadAndInstance(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			// Reached when no branch matched, for example with two arguments, or with a third
			// argument that is neither a GameObject nor a Transform.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Telvirex.ResourceManager.LoadAndInstance");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadAndInstanceInBundle(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// A single string calls the one-argument overload, while three arguments need two
			// strings and a Transform; counts of 0 or 2 match neither branch.
			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(string)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				UnityEngine.GameObject o = Telvirex.ResourceManager.LoadAndInstanceInBundle(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(string), typeof(UnityEngine.Transform)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				UnityEngine.Transform arg2 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 3, typeof(UnityEngine.Transform));
				UnityEngine.GameObject o = Telvirex.ResourceManager.LoadAndInstanceInBundle(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Telvirex.ResourceManager.LoadAndInstanceInBundle");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InstanceGameObject(IntPtr L)
	{
		try
		{
			// Exactly three arguments are required: a GameObject, a string and a Transform,
			// checked in that slot order.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = ToLua.CheckString(L, 2);
			UnityEngine.Transform arg2 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 3, typeof(UnityEngine.Transform));
			UnityEngine.GameObject o = Telvirex.ResourceManager.InstanceGameObject(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GCPrefab(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// No arguments calls the parameterless GCPrefab, and one string calls the overload
			// that takes a name; any other shape, such as a single number, fails both tests.
			if (count == 0)
			{
				Telvirex.ResourceManager.GCPrefab();
				return 0;
			}
			else if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(string)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				Telvirex.ResourceManager.GCPrefab(arg0);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Telvirex.ResourceManager.GCPrefab");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadAsync(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// The result is typed as object, so ToLua.Push chooses the Lua representation from the
			// runtime type of whatever LoadAsync returns.
			object o = Telvirex.ResourceManager.LoadAsync(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadAnimation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.AnimationClip o = Telvirex.ResourceManager.LoadAnimation(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayAnimation(IntPtr L)
	{
		try
		{
			// Takes a GameObject followed by two strings; nothing is pushed back, so the method
			// returns 0.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = ToLua.CheckString(L, 2);
			string arg2 = ToLua.CheckString(L, 3);
			Telvirex.ResourceManager.PlayAnimation(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_InitCallBack(IntPtr L)
	{
		try
		{
			// Pushes the current static InitCallBack value.
			ToLua.Push(L, Telvirex.ResourceManager.InitCallBack);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_InitCallBack(IntPtr L)
	{
		try
		{
			// The assigned value is read from slot 2; slot 1 is not read.
			FriendPokerDelegates.ObjectDelegate arg0 = null;
			// DelegateFactory wraps a Lua function into an ObjectDelegate so that C# code can
			// invoke it. Any other value must already be an ObjectDelegate, and CheckObject raises
			// an error otherwise.
			if (LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (FriendPokerDelegates.ObjectDelegate)DelegateFactory.CreateDelegate(typeof(FriendPokerDelegates.ObjectDelegate), ToLua.ToLuaFunction(L, 2));
			}
			else
			{
				arg0 = (FriendPokerDelegates.ObjectDelegate)ToLua.CheckObject(L, 2, typeof(FriendPokerDelegates.ObjectDelegate));
			}
			Telvirex.ResourceManager.InitCallBack = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
