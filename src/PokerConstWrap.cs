/// <summary>
/// Exposes the static string settings of PokerConst to Lua scripts through the ToLua binding layer,
/// along with a constructor that takes no arguments. Register is called with a Lua state to build
/// the class table. Each RegVar pairs a getter, which pushes the current static value onto the Lua
/// stack, with a setter, which reads a string from the stack and assigns it. Every accessor reads
/// and writes PokerConst's static members directly, so a value changed from Lua is seen by C# code
/// at once, and the reverse also holds; the wrapper keeps no copy of its own. All callbacks turn C#
/// exceptions into Lua errors instead of letting them pass through the native Lua call.
/// </summary>
public class PokerConstWrap {
	public static void Register(LuaInterface.LuaState L) {
		// Opens the class definition for PokerConst with object as its base type. Every
		// RegFunction and RegVar call before EndClass attaches to this class, so new members must
		// be registered between the two calls.
		L.BeginClass(typeof(PokerConst), typeof(object), null);
		// Lua code creates an instance with PokerConst.New(). The variables registered below are
		// static, so they are read and written through the class, not through any one instance.
		L.RegFunction("New", _CreatePokerConst);
		// Routes tostring() on a PokerConst value in Lua through ToLua's shared ToString bridge
		// instead of a custom method.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each name becomes a Lua-visible field of the class table: reading it calls the get_
		// method and assigning to it calls the set_ method. Renaming a string here changes the
		// name Lua scripts must use, while the C# member that is accessed stays the same.
		L.RegVar("SvnVersionKey", get_SvnVersionKey, set_SvnVersionKey);
		L.RegVar("UseLuaHotUpdateKey", get_UseLuaHotUpdateKey, set_UseLuaHotUpdateKey);
		L.RegVar("HotUpdateStringKey", get_HotUpdateStringKey, set_HotUpdateStringKey);
		L.RegVar("LuaInfoFileName", get_LuaInfoFileName, set_LuaInfoFileName);
		L.RegVar("LuaVersionFileName", get_LuaVersionFileName, set_LuaVersionFileName);
		L.RegVar("ServerInfoBundleName", get_ServerInfoBundleName, set_ServerInfoBundleName);
		L.RegVar("LocalInfoBundleName", get_LocalInfoBundleName, set_LocalInfoBundleName);
		L.RegVar("LocalFileVersionName", get_LocalFileVersionName, set_LocalFileVersionName);
		L.RegVar("LanguageBundleName", get_LanguageBundleName, set_LanguageBundleName);
		L.RegVar("CSLanguageZipName", get_CSLanguageZipName, set_CSLanguageZipName);
		L.RegVar("SupportLanguage", get_SupportLanguage, set_SupportLanguage);
		L.RegVar("SupportLanguageFileName", get_SupportLanguageFileName, set_SupportLanguageFileName);
		L.RegVar("CSLanguageVersionFileName", get_CSLanguageVersionFileName, set_CSLanguageVersionFileName);
		L.RegVar("SupportLanguageBundleName", get_SupportLanguageBundleName, set_SupportLanguageBundleName);
		L.RegVar("PrefabLabelLanguage", get_PrefabLabelLanguage, set_PrefabLabelLanguage);
		L.RegVar("PrefabLabelLanguageBundleName", get_PrefabLabelLanguageBundleName, set_PrefabLabelLanguageBundleName);
		L.RegVar("DeviceTimeStampKey", get_DeviceTimeStampKey, set_DeviceTimeStampKey);
		L.RegVar("RunningKey", get_RunningKey, set_RunningKey);
		L.RegVar("LoadingViewPath", get_LoadingViewPath, set_LoadingViewPath);
		L.RegVar("CSLanguageVersionKey", get_CSLanguageVersionKey, set_CSLanguageVersionKey);
		// This is the last of 21 names, and every one of them is registered with both a getter and
		// a setter, so each is writable from Lua as well as readable.
		L.RegVar("HotUpdateInfoURL", get_HotUpdateInfoURL, set_HotUpdateInfoURL);
		// Pairs with BeginClass above, and every member must already be registered when it runs.
		L.EndClass();
	}
	
	/// <summary>
	/// Marks the method as a native callback so it can be handed to the Lua runtime as a
	/// LuaCSFunction under ahead-of-time compilation. Every accessor below carries the same
	/// attribute for the same reason, and a new accessor needs it too.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePokerConst(System.IntPtr L) {
		try {
			// lua_gettop gives the number of arguments Lua passed. PokerConst.New() gives 0 and
			// builds an object. PokerConst:New() passes the class table as a hidden first
			// argument, so it gives 1 and reaches the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			if (count == 0) {
				PokerConst obj = new PokerConst();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that exactly one value, the new object, was pushed as the
				// call's result.
				return 1;
			} else {
				// Any argument count other than zero raises a Lua error with this message; extra
				// arguments are not silently ignored.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PokerConst.New");
			}
		} catch (System.Exception e) {
			// Turns a managed exception, such as one thrown by the PokerConst constructor, into a
			// Lua error so that it does not unwind through the native Lua call frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SvnVersionKey(System.IntPtr L) {
		try {
			// Pushes whatever value the static member holds at the moment of the read. An
			// assignment made earlier from C# or from Lua is therefore picked up on the next
			// access.
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.SvnVersionKey);
			// One return value: the string just pushed.
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_UseLuaHotUpdateKey(System.IntPtr L) {
		try {
			// Like every getter here, this one inspects no stack arguments, so anything else on
			// the stack has no effect on the value returned.
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.UseLuaHotUpdateKey);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HotUpdateStringKey(System.IntPtr L) {
		try {
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.HotUpdateStringKey);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LuaInfoFileName(System.IntPtr L) {
		try {
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.LuaInfoFileName);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LuaVersionFileName(System.IntPtr L) {
		try {
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.LuaVersionFileName);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ServerInfoBundleName(System.IntPtr L) {
		try {
			// Reading this name from Lua before any C# or Lua code assigns it yields whatever
			// PokerConst initialises it to; the wrapper adds no default of its own.
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.ServerInfoBundleName);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LocalInfoBundleName(System.IntPtr L) {
		try {
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.LocalInfoBundleName);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LocalFileVersionName(System.IntPtr L) {
		try {
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.LocalFileVersionName);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LanguageBundleName(System.IntPtr L) {
		try {
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.LanguageBundleName);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CSLanguageZipName(System.IntPtr L) {
		try {
			// The same single-push, single-return shape applies. A getter that pushed two values
			// would need to return 2, or Lua would see the wrong result count.
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.CSLanguageZipName);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SupportLanguage(System.IntPtr L) {
		try {
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.SupportLanguage);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SupportLanguageFileName(System.IntPtr L) {
		try {
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.SupportLanguageFileName);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CSLanguageVersionFileName(System.IntPtr L) {
		try {
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.CSLanguageVersionFileName);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_SupportLanguageBundleName(System.IntPtr L) {
		try {
			// Any exception raised while reading the static member is reported to Lua through the
			// catch below instead of crashing the host.
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.SupportLanguageBundleName);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PrefabLabelLanguage(System.IntPtr L) {
		try {
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.PrefabLabelLanguage);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PrefabLabelLanguageBundleName(System.IntPtr L) {
		try {
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.PrefabLabelLanguageBundleName);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DeviceTimeStampKey(System.IntPtr L) {
		try {
			// Getters never change state, so reading a name any number of times from Lua leaves
			// PokerConst unchanged.
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.DeviceTimeStampKey);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_RunningKey(System.IntPtr L) {
		try {
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.RunningKey);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LoadingViewPath(System.IntPtr L) {
		try {
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.LoadingViewPath);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CSLanguageVersionKey(System.IntPtr L) {
		try {
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.CSLanguageVersionKey);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HotUpdateInfoURL(System.IntPtr L) {
		try {
			// The URL is read from PokerConst on every access, so a setter call that replaces it
			// takes effect on the next read without registering the class again.
			LuaInterface.LuaDLL.lua_pushstring(L, PokerConst.HotUpdateInfoURL);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SvnVersionKey(System.IntPtr L) {
		try {
			// Reads the assigned value from stack index 2, the slot after the target of the
			// assignment. If ToLua's string check fails there, the next line is never reached, so
			// PokerConst keeps its old value.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PokerConst.SvnVersionKey = arg0;
			// Returns 0 because an assignment yields no values back to Lua.
			return 0;
		} catch (System.Exception e) {
			// Errors from the string check or from the assignment itself surface in Lua as a
			// normal error at the line that did the assignment.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_UseLuaHotUpdateKey(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Setters check only the type, not the content, so an empty string is stored as given
			// and later getters return it unchanged.
			PokerConst.UseLuaHotUpdateKey = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_HotUpdateStringKey(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PokerConst.HotUpdateStringKey = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_LuaInfoFileName(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PokerConst.LuaInfoFileName = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_LuaVersionFileName(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PokerConst.LuaVersionFileName = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ServerInfoBundleName(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Writing the static member changes it for all code that reads
			// PokerConst.ServerInfoBundleName, not just for the script that made the assignment.
			PokerConst.ServerInfoBundleName = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_LocalInfoBundleName(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PokerConst.LocalInfoBundleName = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_LocalFileVersionName(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PokerConst.LocalFileVersionName = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_LanguageBundleName(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PokerConst.LanguageBundleName = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_CSLanguageZipName(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Assignments from Lua and from C# go to the same storage. Whichever runs last wins,
			// and there is no locking or ordering between them in this wrapper.
			PokerConst.CSLanguageZipName = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SupportLanguage(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PokerConst.SupportLanguage = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SupportLanguageFileName(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PokerConst.SupportLanguageFileName = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_CSLanguageVersionFileName(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PokerConst.CSLanguageVersionFileName = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_SupportLanguageBundleName(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The old value is simply overwritten, and nothing in this method notifies other code
			// that it changed.
			PokerConst.SupportLanguageBundleName = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_PrefabLabelLanguage(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PokerConst.PrefabLabelLanguage = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_PrefabLabelLanguageBundleName(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PokerConst.PrefabLabelLanguageBundleName = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_DeviceTimeStampKey(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PokerConst.DeviceTimeStampKey = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_RunningKey(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// As with every setter, only stack index 2 is consulted, and any further values on the
			// stack are ignored.
			PokerConst.RunningKey = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_LoadingViewPath(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PokerConst.LoadingViewPath = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_CSLanguageVersionKey(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			PokerConst.CSLanguageVersionKey = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_HotUpdateInfoURL(System.IntPtr L) {
		try {
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The new value replaces PokerConst.HotUpdateInfoURL for every later read, including
			// reads through the getter registered under the same name.
			PokerConst.HotUpdateInfoURL = arg0;
			return 0;
		} catch (System.Exception e) {
			// Shares the catch pattern with every other accessor, so a failing assignment becomes
			// a Lua error rather than a managed exception crossing into native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
