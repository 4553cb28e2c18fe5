/*
 * Makes the static UI helpers of UITools, plus a no-argument constructor, callable from Lua.
 * Register opens a class entry with System.Object as base, binds each Lua name to one wrapper
 * below, then closes the entry. Every wrapper takes the same path: it checks and reads arguments
 * by stack position starting at 1, calls the matching UITools method, pushes any result and
 * returns how many values it pushed. An exception raised on that path is caught and passed to
 * toluaL_exception, so it surfaces in Lua instead of unwinding through the native caller.
 */
using System;
using LuaInterface;

public class UIToolsWrap
{
	/// <summary>
	/// Each Lua name matches its C# method except New, which maps to `_CreateUITools`. All
	/// RegFunction calls sit between BeginClass and EndClass, which is what attaches them to the
	/// UITools entry.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UITools), typeof(System.Object));
		L.RegFunction("ChangePanelDepth", ChangePanelDepth);
		L.RegFunction("GetPanelList", GetPanelList);
		L.RegFunction("GetGameObject", GetGameObject);
		L.RegFunction("GetChildObject", GetChildObject);
		L.RegFunction("AddEvtArg", AddEvtArg);
		L.RegFunction("DelEvtArg", DelEvtArg);
		L.RegFunction("DelGameEvtArg", DelGameEvtArg);
		L.RegFunction("ShowHide", ShowHide);
		L.RegFunction("SetParent", SetParent);
		L.RegFunction("SetParentNoReset", SetParentNoReset);
		L.RegFunction("SetGameObjectName", SetGameObjectName);
		L.RegFunction("SetAlphaVal", SetAlphaVal);
		L.RegFunction("SetWidgetDepth", SetWidgetDepth);
		L.RegFunction("SetGameObjectLayer", SetGameObjectLayer);
		L.RegFunction("SetUIWidgetSize", SetUIWidgetSize);
		L.RegFunction("CloneGameObject", CloneGameObject);
		L.RegFunction("SetComponentEnable", SetComponentEnable);
		L.RegFunction("SetRootGrey", SetRootGrey);
		L.RegFunction("SetRootNorFromGrey", SetRootNorFromGrey);
		L.RegFunction("SetRootNorFixed", SetRootNorFixed);
		L.RegFunction("SetRootDarkFixed", SetRootDarkFixed);
		L.RegFunction("SetRootDark", SetRootDark);
		L.RegFunction("SetRootNormal", SetRootNormal);
		L.RegFunction("AddNGUIDepth", AddNGUIDepth);
		L.RegFunction("GetGameObjectPath", GetGameObjectPath);
		L.RegFunction("New", _CreateUITools);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Serves as UITools.New. With no arguments it pushes a fresh UITools instance and returns 1.
	/// Any argument at all, for example `UITools.New(5)`, takes the else branch and raises the
	/// invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUITools(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on this call's stack, which here is the number
			// of arguments passed from Lua.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UITools obj = new UITools();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UITools.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a GameObject and a number. The int cast truncates toward zero, so 3.9 arrives as 3 and
	/// -2.5 as -2. The int result is pushed back as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ChangePanelDepth(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			int o = UITools.ChangePanelDepth(arg0, arg1);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// toluaL_exception's return value is handed straight back as this function's result,
			// the same pattern every wrapper below uses.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exactly one GameObject argument. The UIPanel array from UITools is pushed as a single Lua
	/// value, and how an empty array is represented is left to ToLua.Push.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPanelList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UIPanel[] o = UITools.GetPanelList(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Picks an overload by argument count first and by types second. One argument must be any
	/// UnityEngine.Object; two must be a string followed by a GameObject, in that order. A swapped
	/// pair such as `(go, "name")` or any other count reaches luaL_throw.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetGameObject(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// CheckTypes only tests the arguments; the CheckUnityObject call that follows then
			// reads the same slot and is cast to the declared type.
			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(UnityEngine.Object)))
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Object));
				UnityEngine.GameObject o = UITools.GetGameObject(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(UnityEngine.GameObject)))
			{
				string arg0 = ToLua.CheckString(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
				UnityEngine.GameObject o = UITools.GetGameObject(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UITools.GetGameObject");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Uses the same string-then-GameObject order as the two-argument GetGameObject overload, but
	/// with a fixed count of two rather than count-based dispatch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetChildObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			UnityEngine.GameObject o = UITools.GetChildObject(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dispatches on count. Three arguments (GameObject, string, string) or four (GameObject and
	/// three strings) select the matching UITools.AddEvtArg overload, and both push its string
	/// result. A number in any string slot fails CheckTypes and ends in luaL_throw.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddEvtArg(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(string), typeof(string)))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				string o = UITools.AddEvtArg(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(string), typeof(string), typeof(string)))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
				string arg1 = ToLua.CheckString(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				string arg3 = ToLua.CheckString(L, 4);
				string o = UITools.AddEvtArg(arg0, arg1, arg2, arg3);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UITools.AddEvtArg");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a single string, the type AddEvtArg returns, and returns 0 because nothing is pushed
	/// back to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DelEvtArg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UITools.DelEvtArg(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Counterpart of DelEvtArg that takes a GameObject instead of a string; it also pushes
	/// nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DelGameEvtArg(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UITools.DelGameEvtArg(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The first argument may be any UnityEngine.Object. The second is read with luaL_checkboolean,
	/// so it is checked as a boolean rather than taken by Lua truthiness.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ShowHide(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Object));
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			UITools.ShowHide(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both arguments may be any UnityEngine.Object. Lua's first and second values become
	/// UITools.SetParent's first and second parameters in that order, and the GameObject it returns
	/// is pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetParent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Object));
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Object));
			UnityEngine.GameObject o = UITools.SetParent(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument shape, order and single GameObject result as SetParent; only the UITools
	/// method called differs.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetParentNoReset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Object));
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Object));
			UnityEngine.GameObject o = UITools.SetParentNoReset(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// An object first and a name string second; the function returns no values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetGameObjectName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Object));
			string arg1 = ToLua.CheckString(L, 2);
			UITools.SetGameObjectName(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The Lua number is narrowed from double to float, losing any extra precision. This wrapper
	/// applies no clamping, so any value passes straight to UITools.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAlphaVal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Object));
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			UITools.SetAlphaVal(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The depth is truncated to int like the other numeric arguments, so 10.6 becomes 10.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetWidgetDepth(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Object));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			UITools.SetWidgetDepth(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The layer is passed as a string, not as a number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetGameObjectLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Object));
			string arg1 = ToLua.CheckString(L, 2);
			UITools.SetGameObjectLayer(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Requires exactly three arguments. Each number is truncated separately, so `(go, 100.9,
	/// 50.2)` reaches UITools as 100 and 50.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetUIWidgetSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			UITools.SetUIWidgetSize(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes three arguments in fixed order, two UnityEngine.Object values then a string, and
	/// passes them through unchanged. The GameObject returned by UITools is the single result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CloneGameObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Object));
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Object));
			string arg2 = ToLua.CheckString(L, 3);
			UnityEngine.GameObject o = UITools.CloneGameObject(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// An object plus a boolean flag; the function returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetComponentEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Object));
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			UITools.SetComponentEnable(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This and the five wrappers after it share one shape: exactly one GameObject, one UITools
	/// call and zero values returned to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetRootGrey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UITools.SetRootGrey(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A wrong argument count or a non-GameObject argument raises a Lua error before UITools is
	/// reached.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetRootNorFromGrey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UITools.SetRootNorFromGrey(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetRootNorFixed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UITools.SetRootNorFixed(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetRootDarkFixed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UITools.SetRootDarkFixed(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetRootDark(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UITools.SetRootDark(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetRootNormal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UITools.SetRootNormal(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The amount is truncated to int. A negative value such as -3 is passed through unchanged,
	/// because no sign check happens here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddNGUIDepth(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			UITools.AddNGUIDepth(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// One GameObject selects the single-parameter overload, and a GameObject followed by a boolean
	/// selects the two-parameter one. A number in second place fails CheckTypes and raises the
	/// invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetGameObjectPath(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(UnityEngine.GameObject)))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
				string o = UITools.GetGameObjectPath(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(UnityEngine.GameObject), typeof(bool)))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
				bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
				string o = UITools.GetGameObjectPath(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UITools.GetGameObjectPath");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
