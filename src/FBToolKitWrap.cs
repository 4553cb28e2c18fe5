/*
 * Exposes FBToolKit to Lua through a constructor registered as New, two static calls with no
 * arguments, a read-only Instance variable and instance methods that Lua calls with the object in
 * slot 1, as in toolkit:FacebookLogin(). Each callback checks the argument count, or picks an
 * overload by count and Lua types, and converts Lua numbers to float or int before calling
 * FBToolKit. It then returns the number of values pushed, which is zero for every Facebook call.
 * Exceptions raised inside become Lua errors through toluaL_exception.
 */
using System;
using LuaInterface;

public class FBToolKitWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FBToolKit), typeof(System.Object));
		L.RegFunction("FacebookInit", FacebookInit);
		L.RegFunction("FacebookActivateApp", FacebookActivateApp);
		L.RegFunction("FacebookLogin", FacebookLogin);
		L.RegFunction("FacebookRefreshAccessToken", FacebookRefreshAccessToken);
		L.RegFunction("FacebookPostToWall", FacebookPostToWall);
		L.RegFunction("FacebookUploadImage", FacebookUploadImage);
		L.RegFunction("FacebookShareWithFriends", FacebookShareWithFriends);
		L.RegFunction("FacebookGetProfilePic", FacebookGetProfilePic);
		L.RegFunction("FacebookGetUserDetails", FacebookGetUserDetails);
		L.RegFunction("FacebookLogout", FacebookLogout);
		L.RegFunction("FacebookLogPurchase", FacebookLogPurchase);
		L.RegFunction("FacebookLogAppEvent", FacebookLogAppEvent);
		L.RegFunction("FacebookInviteApp", FacebookInviteApp);
		L.RegFunction("FacebookAppLink", FacebookAppLink);
		L.RegFunction("FacebookDeferredAppLinkData", FacebookDeferredAppLinkData);
		L.RegFunction("FacebookDelAppRequest", FacebookDelAppRequest);
		// New maps to _CreateFBToolKit, so Lua can build its own object with FBToolKit.New() as
		// well as read Instance.
		L.RegFunction("New", _CreateFBToolKit);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing null as the setter makes Instance readable but not assignable from Lua.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateFBToolKit(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments constructs an object; FBToolKit.New(x) with any
			// argument raises the error below.
			if (count == 0)
			{
				FBToolKit obj = new FBToolKit();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FBToolKit.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookInit(IntPtr L)
	{
		try
		{
			// FacebookInit is static, so the stack must be empty, as in FBToolKit.FacebookInit()
			// called with a dot.
			ToLua.CheckArgsCount(L, 0);
			FBToolKit.FacebookInit();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookActivateApp(IntPtr L)
	{
		try
		{
			// FacebookActivateApp follows the same static, no-argument rule.
			ToLua.CheckArgsCount(L, 0);
			FBToolKit.FacebookActivateApp();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookLogin(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Slot 1 must hold an FBToolKit, which a colon call puts there; a count of 1 means no
			// further arguments are accepted.
			FBToolKit obj = (FBToolKit)ToLua.CheckObject(L, 1, typeof(FBToolKit));
			obj.FacebookLogin();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookRefreshAccessToken(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FBToolKit obj = (FBToolKit)ToLua.CheckObject(L, 1, typeof(FBToolKit));
			obj.FacebookRefreshAccessToken();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookPostToWall(IntPtr L)
	{
		try
		{
			// The stack size picks the overload: 4, 5 or 6 slots mean the object plus three, four
			// or five strings.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(FBToolKit), typeof(string), typeof(string), typeof(string)))
			{
				// CheckTypes has already confirmed that slot 1 is an FBToolKit, so an unchecked
				// ToObject read is enough here.
				FBToolKit obj = (FBToolKit)ToLua.ToObject(L, 1);
				obj.FacebookPostToWall(ToLua.CheckString(L, 2), ToLua.CheckString(L, 3), ToLua.CheckString(L, 4));
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(FBToolKit), typeof(string), typeof(string), typeof(string), typeof(string)))
			{
				FBToolKit obj = (FBToolKit)ToLua.ToObject(L, 1);
				obj.FacebookPostToWall(ToLua.CheckString(L, 2), ToLua.CheckString(L, 3), ToLua.CheckString(L, 4), ToLua.CheckString(L, 5));
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(FBToolKit), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string)))
			{
				FBToolKit obj = (FBToolKit)ToLua.ToObject(L, 1);
				obj.FacebookPostToWall(ToLua.CheckString(L, 2), ToLua.CheckString(L, 3), ToLua.CheckString(L, 4), ToLua.CheckString(L, 5), ToLua.CheckString(L, 6));
				return 0;
			}
			else
			{
				// Fewer than three strings, more than five, or a non-string among them ends in
				// this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: FBToolKit.FacebookPostToWall");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookUploadImage(IntPtr L)
	{
		try
		{
			// Three slots are required: the object, a Texture2D engine object read with
			// CheckUnityObject, and a string.
			ToLua.CheckArgsCount(L, 3);
			FBToolKit obj = (FBToolKit)ToLua.CheckObject(L, 1, typeof(FBToolKit));
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Texture2D));
			string arg1 = ToLua.CheckString(L, 3);
			obj.FacebookUploadImage(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookShareWithFriends(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// As in FacebookPostToWall, four to six slots select an overload taking three to five
			// strings after the object.
			if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(FBToolKit), typeof(string), typeof(string), typeof(string)))
			{
				FBToolKit obj = (FBToolKit)ToLua.ToObject(L, 1);
				obj.FacebookShareWithFriends(ToLua.CheckString(L, 2), ToLua.CheckString(L, 3), ToLua.CheckString(L, 4));
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(FBToolKit), typeof(string), typeof(string), typeof(string), typeof(string)))
			{
				FBToolKit obj = (FBToolKit)ToLua.ToObject(L, 1);
				obj.FacebookShareWithFriends(ToLua.CheckString(L, 2), ToLua.CheckString(L, 3), ToLua.CheckString(L, 4), ToLua.CheckString(L, 5));
				return 0;
			}
			else if (count == 6 && TypeChecker.CheckTypes(L, 1, typeof(FBToolKit), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string)))
			{
				FBToolKit obj = (FBToolKit)ToLua.ToObject(L, 1);
				obj.FacebookShareWithFriends(ToLua.CheckString(L, 2), ToLua.CheckString(L, 3), ToLua.CheckString(L, 4), ToLua.CheckString(L, 5), ToLua.CheckString(L, 6));
				return 0;
			}
			else if (count == 7 && TypeChecker.CheckTypes(L, 1, typeof(FBToolKit), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string)))
			{
				FBToolKit obj = (FBToolKit)ToLua.ToObject(L, 1);
				// Slot 7 becomes a nullable int: nil gives null, a number is truncated so 25.9
				// gives 25, and luaL_checknumber raises a Lua error for any other type.
				int? arg5 = LuaDLL.lua_type(L, 7) == LuaTypes.LUA_TNIL ? (int?)null : (int)LuaDLL.luaL_checknumber(L, 7);
				obj.FacebookShareWithFriends(ToLua.CheckString(L, 2), ToLua.CheckString(L, 3), ToLua.CheckString(L, 4), ToLua.CheckString(L, 5), ToLua.CheckString(L, 6), arg5);
				return 0;
			}
			else
			{
				// Any other count or type mix raises this error, so eight or more arguments are
				// never accepted.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: FBToolKit.FacebookShareWithFriends");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookGetProfilePic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FBToolKit obj = (FBToolKit)ToLua.CheckObject(L, 1, typeof(FBToolKit));
			obj.FacebookGetProfilePic();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookGetUserDetails(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FBToolKit obj = (FBToolKit)ToLua.CheckObject(L, 1, typeof(FBToolKit));
			obj.FacebookGetUserDetails();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookLogout(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FBToolKit obj = (FBToolKit)ToLua.CheckObject(L, 1, typeof(FBToolKit));
			obj.FacebookLogout();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookLogPurchase(IntPtr L)
	{
		try
		{
			// Four slots are required: the object, a string, a number and a string.
			ToLua.CheckArgsCount(L, 4);
			FBToolKit obj = (FBToolKit)ToLua.CheckObject(L, 1, typeof(FBToolKit));
			string arg0 = ToLua.CheckString(L, 2);
			// The Lua number, a double, is narrowed to float and loses precision beyond about
			// seven significant digits; for example, 1234567.89 is stored as 1234567.875.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			obj.FacebookLogPurchase(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookLogAppEvent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FBToolKit obj = (FBToolKit)ToLua.CheckObject(L, 1, typeof(FBToolKit));
			// Here the number comes first: slot 2 is narrowed to float, and slot 3 must be a
			// string.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.FacebookLogAppEvent(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookInviteApp(IntPtr L)
	{
		try
		{
			// Two strings follow the object, and nothing else is accepted.
			ToLua.CheckArgsCount(L, 3);
			FBToolKit obj = (FBToolKit)ToLua.CheckObject(L, 1, typeof(FBToolKit));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.FacebookInviteApp(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookAppLink(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FBToolKit obj = (FBToolKit)ToLua.CheckObject(L, 1, typeof(FBToolKit));
			obj.FacebookAppLink();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookDeferredAppLinkData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FBToolKit obj = (FBToolKit)ToLua.CheckObject(L, 1, typeof(FBToolKit));
			obj.FacebookDeferredAppLinkData();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int FacebookDelAppRequest(IntPtr L)
	{
		try
		{
			// Exactly one string follows the object.
			ToLua.CheckArgsCount(L, 2);
			FBToolKit obj = (FBToolKit)ToLua.CheckObject(L, 1, typeof(FBToolKit));
			string arg0 = ToLua.CheckString(L, 2);
			obj.FacebookDelAppRequest(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Lua receives whatever FBToolKit.Instance holds at the moment the variable is read.
			ToLua.PushObject(L, FBToolKit.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
