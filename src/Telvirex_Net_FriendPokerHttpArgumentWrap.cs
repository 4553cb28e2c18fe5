/*
 * Registers the empty FriendPokerHttpArgument class with Lua, giving scripts only its string form.
 */
using System;
using LuaInterface;

public class Telvirex_Net_FriendPokerHttpArgumentWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Telvirex.Net.FriendPokerHttpArgument), typeof(System.Object));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
}
