/*
 * Binds Telvirex.Net.TcpClient to Lua. Register lays out the class table, and each static callback
 * below checks its arguments on the Lua stack, calls TcpClient, pushes the result and returns the
 * count of pushed values; exceptions go to toluaL_exception as Lua errors. Instance methods expect
 * the client as argument 1, such as the object returned by getInstance, while send, sendPbf and
 * Encrypt are static and take their own arguments from position 1. The three handler properties
 * accept either a Lua function, which is wrapped into the matching delegate type, or an existing
 * delegate object.
 */
using System;
using LuaInterface;

public class Telvirex_Net_TcpClientWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Telvirex.Net.TcpClient), typeof(System.Object));
		L.RegFunction("getInstance", new LuaInterface.LuaCSFunction(getInstance));
		L.RegFunction("SetEncrypt", new LuaInterface.LuaCSFunction(SetEncrypt));
		L.RegFunction("isConnected", new LuaInterface.LuaCSFunction(isConnected));
		L.RegFunction("connectWithIP", new LuaInterface.LuaCSFunction(connectWithIP));
		L.RegFunction("connectWithName", new LuaInterface.LuaCSFunction(connectWithName));
		L.RegFunction("reConnect", new LuaInterface.LuaCSFunction(reConnect));
		L.RegFunction("disConnect", new LuaInterface.LuaCSFunction(disConnect));
		L.RegFunction("releasePackets", new LuaInterface.LuaCSFunction(releasePackets));
		L.RegFunction("send", new LuaInterface.LuaCSFunction(send));
		L.RegFunction("sendPbf", new LuaInterface.LuaCSFunction(sendPbf));
		L.RegFunction("Encrypt", new LuaInterface.LuaCSFunction(Encrypt));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each of these four properties is given both a getter and a setter, so Lua can read and
		// assign all of them.
		L.RegVar("IsProtoBuf", new LuaInterface.LuaCSFunction(get_IsProtoBuf), new LuaInterface.LuaCSFunction(set_IsProtoBuf));
		L.RegVar("SendTcpHanler", new LuaInterface.LuaCSFunction(get_SendTcpHanler), new LuaInterface.LuaCSFunction(set_SendTcpHanler));
		L.RegVar("ReceiveTcpHanler", new LuaInterface.LuaCSFunction(get_ReceiveTcpHanler), new LuaInterface.LuaCSFunction(set_ReceiveTcpHanler));
		L.RegVar("TcpErrorHandler", new LuaInterface.LuaCSFunction(get_TcpErrorHandler), new LuaInterface.LuaCSFunction(set_TcpErrorHandler));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getInstance(IntPtr L)
	{
		try
		{
			// CheckArgsCount(L, 0) requires an empty stack, so the call must be
			// TcpClient.getInstance() with a dot; a colon call passes the class table as an extra
			// argument and fails.
			ToLua.CheckArgsCount(L, 0);
			Telvirex.Net.TcpClient o = Telvirex.Net.TcpClient.getInstance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEncrypt(IntPtr L)
	{
		try
		{
			// The count of three includes the client itself, then the flag and the string, so from
			// Lua this is client:SetEncrypt(true, s).
			ToLua.CheckArgsCount(L, 3);
			// Unlike the property callbacks, CheckObject is given the expected type and raises a
			// Lua error when argument 1 is not a TcpClient.
			Telvirex.Net.TcpClient obj = (Telvirex.Net.TcpClient)ToLua.CheckObject(L, 1, typeof(Telvirex.Net.TcpClient));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SetEncrypt(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int isConnected(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Telvirex.Net.TcpClient obj = (Telvirex.Net.TcpClient)ToLua.CheckObject(L, 1, typeof(Telvirex.Net.TcpClient));
			bool o = obj.isConnected();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int connectWithIP(IntPtr L)
	{
		try
		{
			// The client counts as argument 1, so client:connectWithIP(s, n) passes three values.
			// The number is cast to int, dropping any fraction, so 8080.7 becomes 8080.
			ToLua.CheckArgsCount(L, 3);
			Telvirex.Net.TcpClient obj = (Telvirex.Net.TcpClient)ToLua.CheckObject(L, 1, typeof(Telvirex.Net.TcpClient));
			string arg0 = ToLua.CheckString(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			bool o = obj.connectWithIP(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int connectWithName(IntPtr L)
	{
		try
		{
			// Same argument layout as connectWithIP: the client, a string, then a number truncated
			// to int.
			ToLua.CheckArgsCount(L, 3);
			Telvirex.Net.TcpClient obj = (Telvirex.Net.TcpClient)ToLua.CheckObject(L, 1, typeof(Telvirex.Net.TcpClient));
			string arg0 = ToLua.CheckString(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			bool o = obj.connectWithName(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int reConnect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Telvirex.Net.TcpClient obj = (Telvirex.Net.TcpClient)ToLua.CheckObject(L, 1, typeof(Telvirex.Net.TcpClient));
			// The bool from reConnect is pushed as the one return value; disConnect and
			// releasePackets below return nothing to Lua.
			bool o = obj.reConnect();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int disConnect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Telvirex.Net.TcpClient obj = (Telvirex.Net.TcpClient)ToLua.CheckObject(L, 1, typeof(Telvirex.Net.TcpClient));
			obj.disConnect();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int releasePackets(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Telvirex.Net.TcpClient obj = (Telvirex.Net.TcpClient)ToLua.CheckObject(L, 1, typeof(Telvirex.Net.TcpClient));
			obj.releasePackets();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int send(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// send is static, so argument 1 is the number itself. TcpClient.send(5) works, while
			// client:send(5) puts the client at 1, fails the count of 1 and raises a Lua error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			Telvirex.Net.TcpClient.send(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int sendPbf(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			// CheckByteBuffer reads argument 2 as a byte array, which is wrapped in a
			// LuaByteBuffer because that is the type sendPbf takes.
			LuaInterface.LuaByteBuffer arg1 = new LuaInterface.LuaByteBuffer(ToLua.CheckByteBuffer(L, 2));
			Telvirex.Net.TcpClient.sendPbf(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Encrypt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Encrypt is static too: the byte buffer is at 1 and the string at 2, and the returned
			// array is pushed as the single result.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			byte[] o = Telvirex.Net.TcpClient.Encrypt(arg0, arg1);
			ToLua.Push(L, (System.Array)o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsProtoBuf(IntPtr L)
	{
		object o = null;

		try
		{
			// As in the other property callbacks, ToObject does no type check. A nil client leaves
			// o null, the property access throws, and the catch reports indexing IsProtoBuf on
			// nil. Any other wrong type fails the cast and keeps the cast's own message.
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.TcpClient obj = (Telvirex.Net.TcpClient)o;
			bool ret = obj.IsProtoBuf;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsProtoBuf on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SendTcpHanler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.TcpClient obj = (Telvirex.Net.TcpClient)o;
			Telvirex.Net.TcpOutputDelegate ret = obj.SendTcpHanler;
			// The stored delegate is pushed as a System.Delegate object; that object can be passed
			// back to set_SendTcpHanler, which accepts delegate objects as well as Lua functions.
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SendTcpHanler on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ReceiveTcpHanler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.TcpClient obj = (Telvirex.Net.TcpClient)o;
			Telvirex.Net.TcpInputDelegate ret = obj.ReceiveTcpHanler;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ReceiveTcpHanler on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_TcpErrorHandler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.TcpClient obj = (Telvirex.Net.TcpClient)o;
			Telvirex.Net.TcpEventDelegate ret = obj.TcpErrorHandler;
			ToLua.Push(L, (System.Delegate)ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TcpErrorHandler on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsProtoBuf(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.TcpClient obj = (Telvirex.Net.TcpClient)o;
			// luaL_checkboolean checks argument 2 before the assignment below, so a call whose
			// check fails does not reach it.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsProtoBuf = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsProtoBuf on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_SendTcpHanler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.TcpClient obj = (Telvirex.Net.TcpClient)o;
			Telvirex.Net.TcpOutputDelegate arg0 = null;
			// Only the type of argument 2 picks the path. A Lua function is wrapped by
			// DelegateFactory into a TcpOutputDelegate; anything else must already be a
			// TcpOutputDelegate for CheckObject to accept it.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Telvirex.Net.TcpOutputDelegate)ToLua.CheckObject(L, 2, typeof(Telvirex.Net.TcpOutputDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Telvirex.Net.TcpOutputDelegate), func) as Telvirex.Net.TcpOutputDelegate;
			}

			obj.SendTcpHanler = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SendTcpHanler on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ReceiveTcpHanler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.TcpClient obj = (Telvirex.Net.TcpClient)o;
			Telvirex.Net.TcpInputDelegate arg0 = null;
			// Same choice as in set_SendTcpHanler, here for TcpInputDelegate: a Lua function is
			// wrapped, and any other value must be a TcpInputDelegate.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Telvirex.Net.TcpInputDelegate)ToLua.CheckObject(L, 2, typeof(Telvirex.Net.TcpInputDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Telvirex.Net.TcpInputDelegate), func) as Telvirex.Net.TcpInputDelegate;
			}

			obj.ReceiveTcpHanler = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index ReceiveTcpHanler on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_TcpErrorHandler(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Telvirex.Net.TcpClient obj = (Telvirex.Net.TcpClient)o;
			Telvirex.Net.TcpEventDelegate arg0 = null;
			// Same pattern for TcpEventDelegate. The new delegate is assigned only after the
			// conversion succeeds, so an argument of the wrong type leaves TcpErrorHandler as it
			// was.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Telvirex.Net.TcpEventDelegate)ToLua.CheckObject(L, 2, typeof(Telvirex.Net.TcpEventDelegate));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(Telvirex.Net.TcpEventDelegate), func) as Telvirex.Net.TcpEventDelegate;
			}

			obj.TcpErrorHandler = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TcpErrorHandler on a nil value" : e.Message);
		}
	}
}
