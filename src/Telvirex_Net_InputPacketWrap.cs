/*
 * Exposes InputPacket to Lua as a subclass of Packet, with a New constructor that takes a byte
 * buffer and a number, and a __tostring metamethod.
 */
using System;
using LuaInterface;

public class Telvirex_Net_InputPacketWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Telvirex.Net.InputPacket), typeof(Telvirex.Net.Packet));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateTelvirex_Net_InputPacket));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTelvirex_Net_InputPacket(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
				// The int cast truncates the Lua number toward zero, so 3.7 becomes 3.
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				Telvirex.Net.InputPacket obj = new Telvirex.Net.InputPacket(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}

			// Any argument count other than two raises a Lua error instead of constructing.
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Telvirex.Net.InputPacket.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
