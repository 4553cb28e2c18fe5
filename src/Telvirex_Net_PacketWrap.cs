/*
 * Exposes Telvirex.Net.Packet to Lua. Register builds the Lua class table, binding a zero-argument
 * constructor, two numeric constants and seven properties to the static callbacks below. Each
 * callback reads its arguments from the Lua stack behind L, pushes any result and returns how many
 * values it pushed. Any .NET exception is handed to toluaL_exception, which reports it as a Lua
 * error. The bindings exist only once Register has run against the LuaState.
 */
using System;
using LuaInterface;

public class Telvirex_Net_PacketWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Telvirex.Net.Packet), typeof(System.Object));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateTelvirex_Net_Packet));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Both constants are literals here, so they are fixed values on the Lua class table and
		// are not read from Packet at runtime.
		L.RegConstant("PACK_LENGTH", 4);
		L.RegConstant("HEAD_LENGTH", 10);
		// Passing null as the setter leaves PacketLength with no write path from Lua; of the seven
		// properties, only ErrorCode gets a setter.
		L.RegVar("PacketLength", new LuaInterface.LuaCSFunction(get_PacketLength), null);
		L.RegVar("BodyLength", new LuaInterface.LuaCSFunction(get_BodyLength), null);
		L.RegVar("CommandID", new LuaInterface.LuaCSFunction(get_CommandID), null);
		L.RegVar("ErrorCode", new LuaInterface.LuaCSFunction(get_ErrorCode), new LuaInterface.LuaCSFunction(set_ErrorCode));
		L.RegVar("Body", new LuaInterface.LuaCSFunction(get_Body), null);
		L.RegVar("IndexID", new LuaInterface.LuaCSFunction(get_IndexID), null);
		L.RegVar("MarkCode", new LuaInterface.LuaCSFunction(get_MarkCode), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTelvirex_Net_Packet(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds a Packet; New(x), or any other argument count,
			// falls through to the error below.
			if (count == 0)
			{
				Telvirex.Net.Packet obj = new Telvirex.Net.Packet();
				ToLua.PushObject(L, obj);
				return 1;
			}
		
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Telvirex.Net.Packet.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PacketLength(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does not check the type. A nil self gives a null o, the cast passes, and
			// reading the property throws, which the catch reports as indexing PacketLength on
			// nil. A non-Packet self fails the cast and keeps the cast's own message.
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.Packet obj = (Telvirex.Net.Packet)o;
			int ret = obj.PacketLength;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PacketLength on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BodyLength(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.Packet obj = (Telvirex.Net.Packet)o;
			int ret = obj.BodyLength;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BodyLength on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CommandID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.Packet obj = (Telvirex.Net.Packet)o;
			// CommandID is a short, so it goes through lua_pushnumber rather than lua_pushinteger;
			// the short widens to a Lua number without loss.
			short ret = obj.CommandID;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CommandID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ErrorCode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.Packet obj = (Telvirex.Net.Packet)o;
			short ret = obj.ErrorCode;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ErrorCode on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Body(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.Packet obj = (Telvirex.Net.Packet)o;
			byte[] ret = obj.Body;
			// Cast to System.Array to select the array overload of ToLua.Push.
			ToLua.Push(L, (System.Array)ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Body on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IndexID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.Packet obj = (Telvirex.Net.Packet)o;
			int ret = obj.IndexID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IndexID on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_MarkCode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.Packet obj = (Telvirex.Net.Packet)o;
			short ret = obj.MarkCode;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index MarkCode on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ErrorCode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.Packet obj = (Telvirex.Net.Packet)o;
			// luaL_checknumber raises a Lua error for a non-number second argument. The double is
			// then truncated toward zero, so 3.9 stores ErrorCode 3 and -2.5 stores -2.
			short arg0 = (short)LuaDLL.luaL_checknumber(L, 2);
			obj.ErrorCode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ErrorCode on a nil value" : e.Message);
		}
	}
}
