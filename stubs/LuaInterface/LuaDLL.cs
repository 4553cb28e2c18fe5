// Stand-in for tolua's LuaInterface (outside code, not rebuilt): the Lua C calls the wraps make, over
// KeraLua. Errors are never raised from C#: they are stored and raised by the Lua trampoline.
using System;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public static class LuaDLL
    {
        [ThreadStatic]
        internal static string error;

        internal static Lua Get(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            l.Encoding = Encoding.UTF8;
            return l;
        }

        public static int lua_gettop(IntPtr L)
        {
            return Get(L).GetTop();
        }

        public static LuaTypes lua_type(IntPtr L, int idx)
        {
            return (LuaTypes)Get(L).Type(idx);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            Get(L).PushBoolean(value);
        }

        public static void lua_pushinteger(IntPtr L, long value)
        {
            Get(L).PushInteger(value);
        }

        public static void lua_pushnumber(IntPtr L, double value)
        {
            Get(L).PushNumber(value);
        }

        public static void lua_pushstring(IntPtr L, string value)
        {
            if (value == null)
            {
                Get(L).PushNil();
            }
            else
            {
                Get(L).PushString(value);
            }
        }

        public static double lua_tonumber(IntPtr L, int idx)
        {
            return Get(L).ToNumber(idx);
        }

        public static double luaL_checknumber(IntPtr L, int idx)
        {
            Lua l = Get(L);
            if (!l.IsNumber(idx))
            {
                // Throws a C# exception where Lua's luaL_checknumber raises a Lua error.
                throw new LuaException(ToLua.BadArgument(l, idx, "number"));
            }
            return l.ToNumber(idx);
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            Lua l = Get(L);
            if (l.Type(idx) != LuaType.Boolean)
            {
                throw new LuaException(ToLua.BadArgument(l, idx, "boolean"));
            }
            return l.ToBoolean(idx);
        }

        public static int luaL_throw(IntPtr L, string msg)
        {
            // Unlike tolua's luaL_throw, which raises the error at once, this returns, so later
            // code still runs and a later message overwrites this one.
            error = msg;
            return 0;
        }

        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            error = msg ?? e.Message;
            return 0;
        }
    }
}
