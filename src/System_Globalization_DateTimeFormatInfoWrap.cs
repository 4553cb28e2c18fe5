/*
 * Exposes .NET's System.Globalization.DateTimeFormatInfo to Lua scripts through the ToLua binding
 * layer. Register runs once per LuaState and builds the Lua class table, mapping each
 * script-visible name to one of the static callbacks below. Each later call from Lua enters a
 * callback with a raw state pointer. The callback reads its arguments off the Lua stack by
 * position, forwards them to the real .NET member, pushes any result and returns how many values
 * it pushed. Methods and the constructor check argument counts or types first, while property
 * getters and setters read the receiver at index 1, plus the new value at index 2, with no count
 * check. Every callback catches .NET exceptions and turns them into Lua errors, so a failed call
 * surfaces in the calling script.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own; all data lives in the DateTimeFormatInfo instances that scripts
/// create or obtain and pass back in as receivers.
/// </summary>
public class System_Globalization_DateTimeFormatInfoWrap
{
	/// <summary>
	/// Must be called before any script touches DateTimeFormatInfo, since until then the Lua side
	/// has no class table for the type at all.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call must sit between BeginClass and EndClass, because they
		// add entries to the class opened here; System.Object is named as the base type for
		// ToLua's inheritance chain.
		L.BeginClass(typeof(System.Globalization.DateTimeFormatInfo), typeof(System.Object));
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("ReadOnly", ReadOnly);
		L.RegFunction("Clone", Clone);
		L.RegFunction("GetFormat", GetFormat);
		L.RegFunction("GetAbbreviatedEraName", GetAbbreviatedEraName);
		L.RegFunction("GetAbbreviatedMonthName", GetAbbreviatedMonthName);
		L.RegFunction("GetEra", GetEra);
		L.RegFunction("GetEraName", GetEraName);
		L.RegFunction("GetMonthName", GetMonthName);
		L.RegFunction("GetAllDateTimePatterns", GetAllDateTimePatterns);
		L.RegFunction("GetDayName", GetDayName);
		L.RegFunction("GetAbbreviatedDayName", GetAbbreviatedDayName);
		L.RegFunction("GetShortestDayName", GetShortestDayName);
		L.RegFunction("SetAllDateTimePatterns", SetAllDateTimePatterns);
		// Scripts construct instances with DateTimeFormatInfo.New(), so the constructor callback
		// is registered under the name New rather than under the type name.
		L.RegFunction("New", _CreateSystem_Globalization_DateTimeFormatInfo);
		// __tostring is the Lua metamethod that tostring() consults; a shared ToLua helper answers
		// it rather than a callback in this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing null as the setter registers no assignment path, so Lua can read but not assign
		// this name; IsReadOnly, CurrentInfo, InvariantInfo and the three fixed patterns further
		// down are the six registered this way.
		L.RegVar("IsReadOnly", get_IsReadOnly, null);
		L.RegVar("AbbreviatedDayNames", get_AbbreviatedDayNames, set_AbbreviatedDayNames);
		L.RegVar("AbbreviatedMonthNames", get_AbbreviatedMonthNames, set_AbbreviatedMonthNames);
		L.RegVar("DayNames", get_DayNames, set_DayNames);
		L.RegVar("MonthNames", get_MonthNames, set_MonthNames);
		L.RegVar("AMDesignator", get_AMDesignator, set_AMDesignator);
		L.RegVar("PMDesignator", get_PMDesignator, set_PMDesignator);
		L.RegVar("DateSeparator", get_DateSeparator, set_DateSeparator);
		L.RegVar("TimeSeparator", get_TimeSeparator, set_TimeSeparator);
		L.RegVar("LongDatePattern", get_LongDatePattern, set_LongDatePattern);
		L.RegVar("ShortDatePattern", get_ShortDatePattern, set_ShortDatePattern);
		L.RegVar("ShortTimePattern", get_ShortTimePattern, set_ShortTimePattern);
		L.RegVar("LongTimePattern", get_LongTimePattern, set_LongTimePattern);
		L.RegVar("MonthDayPattern", get_MonthDayPattern, set_MonthDayPattern);
		L.RegVar("YearMonthPattern", get_YearMonthPattern, set_YearMonthPattern);
		L.RegVar("FullDateTimePattern", get_FullDateTimePattern, set_FullDateTimePattern);
		// CurrentInfo and InvariantInfo are static on the .NET side; their getters ignore the
		// stack and push the shared instance whatever receiver the script used.
		L.RegVar("CurrentInfo", get_CurrentInfo, null);
		L.RegVar("InvariantInfo", get_InvariantInfo, null);
		L.RegVar("FirstDayOfWeek", get_FirstDayOfWeek, set_FirstDayOfWeek);
		L.RegVar("Calendar", get_Calendar, set_Calendar);
		L.RegVar("CalendarWeekRule", get_CalendarWeekRule, set_CalendarWeekRule);
		L.RegVar("RFC1123Pattern", get_RFC1123Pattern, null);
		L.RegVar("SortableDateTimePattern", get_SortableDateTimePattern, null);
		L.RegVar("UniversalSortableDateTimePattern", get_UniversalSortableDateTimePattern, null);
		L.RegVar("ShortestDayNames", get_ShortestDayNames, set_ShortestDayNames);
		L.EndClass();
	}

	/// <summary>
	/// Lets ahead-of-time compiled builds call this static method from native Lua code; each
	/// callback in the class carries it and matches LuaCSFunction, taking the state pointer and
	/// returning the number of results pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateSystem_Globalization_DateTimeFormatInfo(IntPtr L)
	{
		try
		{
			// Only the parameterless constructor is bound, so the argument count alone decides
			// between creating an object and failing.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// The parameterless .NET constructor produces a writable, culture-independent
				// instance, so every setter below works on objects made here.
				System.Globalization.DateTimeFormatInfo obj = new System.Globalization.DateTimeFormatInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument makes this branch report a Lua error with this message instead of
				// creating anything; for example New(1) gives a stack count of 1 and lands here.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Globalization.DateTimeFormatInfo.New");
			}
		}
		catch (Exception e)
		{
			// Converts any exception from construction into a Lua error so that it surfaces in the
			// calling script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted; GetInstance is static, so there is no receiver and
			// the provider itself sits at index 1.
			ToLua.CheckArgsCount(L, 1);
			System.IFormatProvider arg0 = (System.IFormatProvider)ToLua.CheckObject(L, 1, typeof(System.IFormatProvider));
			// GetInstance extracts a DateTimeFormatInfo from the provider and falls back to the
			// current culture's info when the provider supplies none.
			System.Globalization.DateTimeFormatInfo o = System.Globalization.DateTimeFormatInfo.GetInstance(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadOnly(IntPtr L)
	{
		try
		{
			// ReadOnly is static too, so its single argument is the instance to wrap rather than a
			// receiver.
			ToLua.CheckArgsCount(L, 1);
			System.Globalization.DateTimeFormatInfo arg0 = (System.Globalization.DateTimeFormatInfo)ToLua.CheckObject(L, 1, typeof(System.Globalization.DateTimeFormatInfo));
			// .NET returns the argument unchanged when it is already read-only; otherwise it
			// returns a read-only wrapper, and the set_ callbacks below then fail on that wrapper
			// with the .NET message passed through as the Lua error.
			System.Globalization.DateTimeFormatInfo o = System.Globalization.DateTimeFormatInfo.ReadOnly(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clone(IntPtr L)
	{
		try
		{
			// The single argument is the receiver, which Lua's colon syntax info:Clone() places at
			// index 1.
			ToLua.CheckArgsCount(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)ToLua.CheckObject(L, 1, typeof(System.Globalization.DateTimeFormatInfo));
			// The copy is writable even when the source is read-only, so this is how a script gets
			// an editable version of InvariantInfo or of a ReadOnly wrapper.
			System.Object o = obj.Clone();
			// The static type here is object, so the general Push overload is used to hand the
			// copy to Lua.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetFormat(IntPtr L)
	{
		try
		{
			// Two values are required: the receiver at index 1 and a System.Type at index 2.
			ToLua.CheckArgsCount(L, 2);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)ToLua.CheckObject(L, 1, typeof(System.Globalization.DateTimeFormatInfo));
			System.Type arg0 = (System.Type)ToLua.CheckObject(L, 2, typeof(System.Type));
			// GetFormat returns the instance itself when asked for the DateTimeFormatInfo type and
			// null for any other type, so the script gets either the same object or nil.
			System.Object o = obj.GetFormat(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAbbreviatedEraName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)ToLua.CheckObject(L, 1, typeof(System.Globalization.DateTimeFormatInfo));
			// The int cast truncates the Lua number toward zero, so 2.9 selects era 2 and -0.5
			// selects era 0; a non-number raises a Lua error before the .NET call.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// An era number the instance's calendar does not define makes .NET throw
			// ArgumentOutOfRangeException, which the catch below converts.
			System.String o = obj.GetAbbreviatedEraName(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAbbreviatedMonthName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)ToLua.CheckObject(L, 1, typeof(System.Globalization.DateTimeFormatInfo));
			// Month numbers start at 1; after truncation 1 selects the first abbreviated name and
			// 13 the thirteenth slot, while 0 or 14 makes .NET throw and the script sees a Lua
			// error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.String o = obj.GetAbbreviatedMonthName(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetEra(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)ToLua.CheckObject(L, 1, typeof(System.Globalization.DateTimeFormatInfo));
			// CheckString requires a string at index 2; .NET then matches it against the era names
			// of the instance's calendar.
			string arg0 = ToLua.CheckString(L, 2);
			// GetEra gives -1 when the name matches no era, and that number is pushed unchanged,
			// so scripts must test for -1 rather than for nil.
			int o = obj.GetEra(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetEraName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)ToLua.CheckObject(L, 1, typeof(System.Globalization.DateTimeFormatInfo));
			// Same truncation as the other numeric arguments: 1.5 becomes era 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.String o = obj.GetEraName(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMonthName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)ToLua.CheckObject(L, 1, typeof(System.Globalization.DateTimeFormatInfo));
			// Valid months run from 1 to 13 as for the abbreviated form; anything outside makes
			// .NET throw ArgumentOutOfRangeException, reported to Lua by the catch.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.String o = obj.GetMonthName(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAllDateTimePatterns(IntPtr L)
	{
		try
		{
			// GetAllDateTimePatterns has two overloads, so the callback dispatches on the argument
			// count and the types found rather than using CheckArgsCount.
			int count = LuaDLL.lua_gettop(L);

			// With one value it must be a DateTimeFormatInfo, and the call returns all standard
			// patterns the instance holds.
			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(System.Globalization.DateTimeFormatInfo)))
			{
				// ToObject without a further check is enough here because CheckTypes has already
				// confirmed the type at index 1.
				System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)ToLua.ToObject(L, 1);
				System.String[] o = obj.GetAllDateTimePatterns();
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(System.Globalization.DateTimeFormatInfo), typeof(System.Char)))
			{
				// Two values select the overload filtered by one standard format character, given
				// after the receiver.
				System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)ToLua.ToObject(L, 1);
				// lua_tonumber does no checking of its own because CheckTypes has already run; the
				// cast turns 100 into the char with code 100 and truncates a fraction first, so
				// 100.7 gives the same char.
				char arg0 = (char)LuaDLL.lua_tonumber(L, 2);
				// A character that is not a standard date/time format specifier makes .NET throw
				// ArgumentException, which the catch reports to Lua.
				System.String[] o = obj.GetAllDateTimePatterns(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Reached for zero arguments, for three or more, or when the types fit neither
				// overload, such as a string where the character belongs.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Globalization.DateTimeFormatInfo.GetAllDateTimePatterns");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetDayName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)ToLua.CheckObject(L, 1, typeof(System.Globalization.DateTimeFormatInfo));
			// The value at index 2 must pass ToLua's check as a DayOfWeek; the cast then unboxes
			// it.
			System.DayOfWeek arg0 = (System.DayOfWeek)ToLua.CheckObject(L, 2, typeof(System.DayOfWeek));
			// A DayOfWeek value outside the defined days makes .NET throw
			// ArgumentOutOfRangeException, which becomes a Lua error.
			System.String o = obj.GetDayName(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAbbreviatedDayName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)ToLua.CheckObject(L, 1, typeof(System.Globalization.DateTimeFormatInfo));
			System.DayOfWeek arg0 = (System.DayOfWeek)ToLua.CheckObject(L, 2, typeof(System.DayOfWeek));
			// Handles the DayOfWeek argument the same way as GetDayName; only the name table being
			// read differs.
			System.String o = obj.GetAbbreviatedDayName(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetShortestDayName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)ToLua.CheckObject(L, 1, typeof(System.Globalization.DateTimeFormatInfo));
			System.DayOfWeek arg0 = (System.DayOfWeek)ToLua.CheckObject(L, 2, typeof(System.DayOfWeek));
			// Reads the table that set_ShortestDayNames below can replace on a writable instance.
			System.String o = obj.GetShortestDayName(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAllDateTimePatterns(IntPtr L)
	{
		try
		{
			// Three values: the receiver, a Lua array of pattern strings and the format character
			// as a number.
			ToLua.CheckArgsCount(L, 3);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)ToLua.CheckObject(L, 1, typeof(System.Globalization.DateTimeFormatInfo));
			// CheckStringArray converts the value at index 2 into a string array and raises a Lua
			// error when it cannot.
			System.String[] arg0 = ToLua.CheckStringArray(L, 2);
			// Unlike GetAllDateTimePatterns, the character is read with luaL_checknumber, so a
			// non-number raises a Lua error; 100.9 truncates to code 100.
			char arg1 = (char)LuaDLL.luaL_checknumber(L, 3);
			// .NET throws when the array is empty or the instance is read-only, and the catch
			// passes that message to Lua.
			obj.SetAllDateTimePatterns(arg0, arg1);
			// Nothing was pushed, so the Lua call returns no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsReadOnly(IntPtr L)
	{
		// Declared outside the try so the catch can see whether a receiver was obtained: while it
		// is still null, the error names the property and a nil value; otherwise the .NET message
		// is passed through.
		object o = null;

		try
		{
			// Getters take the receiver at index 1 without counting arguments; ToLua calls them
			// when a script reads the registered name.
			o = ToLua.ToObject(L, 1);
			// A non-null value of another type fails this cast with InvalidCastException, and
			// since o is then set, that exception's own message reaches Lua.
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			bool ret = obj.IsReadOnly;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// For a nil receiver the cast succeeds on null and the property read throws; this
			// branch swaps that exception's text for a message naming IsReadOnly.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsReadOnly on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AbbreviatedDayNames(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// Seven abbreviated day names, starting at Sunday's slot, are pushed as a Lua array
			// through ToLua's string-array overload.
			string[] ret = obj.AbbreviatedDayNames;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AbbreviatedDayNames on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AbbreviatedMonthNames(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// Month-name arrays have thirteen slots, one more than a twelve-month calendar fills.
			string[] ret = obj.AbbreviatedMonthNames;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AbbreviatedMonthNames on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DayNames(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// Same seven-slot day layout as the abbreviated array, holding the full names.
			string[] ret = obj.DayNames;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DayNames on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MonthNames(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// Thirteen full month names, the same shape as AbbreviatedMonthNames.
			string[] ret = obj.MonthNames;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MonthNames on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AMDesignator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// A string property, so it is pushed directly as a Lua string rather than as an
			// object.
			string ret = obj.AMDesignator;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AMDesignator on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PMDesignator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string ret = obj.PMDesignator;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PMDesignator on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DateSeparator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// Like the other string getters, the value is pushed as a plain Lua string.
			string ret = obj.DateSeparator;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DateSeparator on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TimeSeparator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string ret = obj.TimeSeparator;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TimeSeparator on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LongDatePattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string ret = obj.LongDatePattern;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LongDatePattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ShortDatePattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// Patterns come back exactly as stored; a pattern set through set_ShortDatePattern on
			// this instance is what this getter returns afterwards.
			string ret = obj.ShortDatePattern;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ShortDatePattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ShortTimePattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string ret = obj.ShortTimePattern;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ShortTimePattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LongTimePattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string ret = obj.LongTimePattern;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LongTimePattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MonthDayPattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string ret = obj.MonthDayPattern;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MonthDayPattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_YearMonthPattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string ret = obj.YearMonthPattern;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index YearMonthPattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FullDateTimePattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string ret = obj.FullDateTimePattern;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FullDateTimePattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CurrentInfo(IntPtr L)
	{
		try
		{
			// CurrentInfo follows the current thread's culture, so the instance pushed can differ
			// between calls if that culture changes.
			ToLua.PushObject(L, System.Globalization.DateTimeFormatInfo.CurrentInfo);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_InvariantInfo(IntPtr L)
	{
		try
		{
			// InvariantInfo is read-only, so a script that wants to edit it must Clone it first;
			// assigning through the setters on it produces a Lua error.
			ToLua.PushObject(L, System.Globalization.DateTimeFormatInfo.InvariantInfo);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FirstDayOfWeek(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// The enum value read here is handed to ToLua.Push for conversion to its Lua form.
			System.DayOfWeek ret = obj.FirstDayOfWeek;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FirstDayOfWeek on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Calendar(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// The calendar decides which eras exist, so GetEra, GetEraName and
			// GetAbbreviatedEraName all depend on the value returned here.
			System.Globalization.Calendar ret = obj.Calendar;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Calendar on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CalendarWeekRule(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			System.Globalization.CalendarWeekRule ret = obj.CalendarWeekRule;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CalendarWeekRule on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RFC1123Pattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// The .NET property has no setter, matching the null setter given in Register; the
			// same holds for the two sortable patterns below.
			string ret = obj.RFC1123Pattern;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RFC1123Pattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SortableDateTimePattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string ret = obj.SortableDateTimePattern;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SortableDateTimePattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UniversalSortableDateTimePattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string ret = obj.UniversalSortableDateTimePattern;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UniversalSortableDateTimePattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ShortestDayNames(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// Seven shortest day names, the same slot layout as DayNames.
			string[] ret = obj.ShortestDayNames;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ShortestDayNames on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_AbbreviatedDayNames(IntPtr L)
	{
		object o = null;

		try
		{
			// Setters take the receiver at index 1 and the new value at index 2, with no argument
			// count check.
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// .NET accepts only an array of exactly seven non-null names; another length, a null
			// entry or a read-only receiver throws, and the message reaches Lua through the catch.
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			obj.AbbreviatedDayNames = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AbbreviatedDayNames on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_AbbreviatedMonthNames(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			// Thirteen entries are required here, matching the length the getter returns.
			obj.AbbreviatedMonthNames = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AbbreviatedMonthNames on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DayNames(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// As for the abbreviated form, the array must hold exactly seven non-null names.
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			obj.DayNames = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DayNames on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MonthNames(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// Thirteen non-null entries are required, as for AbbreviatedMonthNames.
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			obj.MonthNames = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MonthNames on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_AMDesignator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// CheckString raises a Lua error for a non-string value before the property is
			// touched.
			string arg0 = ToLua.CheckString(L, 2);
			// A read-only receiver, such as InvariantInfo or a ReadOnly wrapper, makes this
			// assignment throw InvalidOperationException, whose message the catch passes to Lua.
			obj.AMDesignator = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index AMDesignator on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_PMDesignator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.PMDesignator = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PMDesignator on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DateSeparator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// Read with CheckString like the other string setters, so only a string value reaches
			// the .NET property.
			string arg0 = ToLua.CheckString(L, 2);
			obj.DateSeparator = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DateSeparator on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_TimeSeparator(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.TimeSeparator = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TimeSeparator on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LongDatePattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// The string is assigned as given; the read-only rule of the other setters applies
			// here as well.
			string arg0 = ToLua.CheckString(L, 2);
			obj.LongDatePattern = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LongDatePattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ShortDatePattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.ShortDatePattern = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ShortDatePattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ShortTimePattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.ShortTimePattern = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ShortTimePattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LongTimePattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.LongTimePattern = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index LongTimePattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MonthDayPattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.MonthDayPattern = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MonthDayPattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_YearMonthPattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.YearMonthPattern = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index YearMonthPattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_FullDateTimePattern(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.FullDateTimePattern = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FullDateTimePattern on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_FirstDayOfWeek(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// An undefined enum value makes .NET throw ArgumentOutOfRangeException, which the
			// catch reports with its own message.
			System.DayOfWeek arg0 = (System.DayOfWeek)ToLua.CheckObject(L, 2, typeof(System.DayOfWeek));
			obj.FirstDayOfWeek = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index FirstDayOfWeek on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Calendar(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// .NET accepts only calendars that are valid for the instance's culture and throws
			// ArgumentOutOfRangeException for others; the exception reaches Lua through the catch.
			System.Globalization.Calendar arg0 = (System.Globalization.Calendar)ToLua.CheckObject(L, 2, typeof(System.Globalization.Calendar));
			obj.Calendar = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Calendar on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CalendarWeekRule(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// An undefined CalendarWeekRule value makes .NET throw ArgumentOutOfRangeException,
			// reported to Lua by the catch.
			System.Globalization.CalendarWeekRule arg0 = (System.Globalization.CalendarWeekRule)ToLua.CheckObject(L, 2, typeof(System.Globalization.CalendarWeekRule));
			obj.CalendarWeekRule = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CalendarWeekRule on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ShortestDayNames(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Globalization.DateTimeFormatInfo obj = (System.Globalization.DateTimeFormatInfo)o;
			// Seven non-null names are required, as for the other day-name arrays.
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			// A read-only receiver rejects this assignment just as it rejects the other setters.
			obj.ShortestDayNames = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ShortestDayNames on a nil value" : e.Message);
		}
	}
}
