// Stand-in for tolua's LuaInterface (outside code, not rebuilt): moving values between C# and Lua for
// the wraps. byte[] crosses as a Lua string, enums as integers, Vector3 as {x=,y=,z=} (Vector2 as {x=,y=}), dictionaries and
// lists as tables, other objects as userdata. Checks throw C# exceptions; the wraps turn them into
// Lua errors.
using System;
using System.Collections;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public static class ToLua
    {
        internal static string BadArgument(Lua l, int idx, string expected)
        {
            string got = l.TypeName(idx);
            if (l.Type(idx) == LuaType.UserData)
            {
                object o = LuaState.Get(l.Handle).ObjectAt(l, idx);
                got = o == null ? "null" : o.GetType().FullName;
            }
            return "bad argument #" + idx + " (" + expected + " expected, got " + got + ")";
        }

        public static object ToObject(IntPtr L, int idx)
        {
            return LuaState.Get(L).ToValue(LuaDLL.Get(L), idx, false);
        }

        public static object CheckObject(IntPtr L, int idx, Type t)
        {
            Lua l = LuaDLL.Get(L);
            object o = LuaState.Get(L).ToValue(l, idx, t.IsAssignableFrom(typeof(LuaTable)) || t.IsAssignableFrom(typeof(LuaFunction)));
            if (o == null && l.IsNil(idx))
            {
                return null;
            }
            if (o is double && t.IsEnum)
            {
                return Enum.ToObject(t, (long)(double)o);
            }
            if (o != null && t.IsInstanceOfType(o))
            {
                return o;
            }
            if (o is double && t.IsPrimitive)
            {
                return Convert.ChangeType(o, t);
            }
            throw new LuaException(BadArgument(l, idx, t.FullName));
        }

        public static object CheckUnityObject(IntPtr L, int idx, Type t)
        {
            return CheckObject(L, idx, t);
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count)
            {
                throw new LuaException("wrong number of arguments: " + count + " expected, got " + n);
            }
        }

        public static string CheckString(IntPtr L, int idx)
        {
            Lua l = LuaDLL.Get(L);
            if (l.IsNil(idx))
            {
                return null;
            }
            if (!l.IsString(idx))
            {
                throw new LuaException(BadArgument(l, idx, "string"));
            }
            return l.ToString(idx, false);
        }

        public static string[] CheckStringArray(IntPtr L, int idx)
        {
            Lua l = LuaDLL.Get(L);
            if (l.IsNil(idx))
            {
                return null;
            }
            if (!l.IsTable(idx))
            {
                throw new LuaException(BadArgument(l, idx, "string[]"));
            }
            idx = l.AbsIndex(idx);
            string[] r = new string[l.RawLen(idx)];
            for (int i = 0; i < r.Length; i++)
            {
                l.RawGetInteger(idx, i + 1);
                r[i] = l.IsString(-1) ? l.ToString(-1, false) : null;
                l.Pop(1);
                if (r[i] == null)
                {
                    throw new LuaException("bad argument #" + idx + " (string expected at [" + (i + 1) + "])");
                }
            }
            return r;
        }

        public static byte[] CheckByteBuffer(IntPtr L, int idx)
        {
            Lua l = LuaDLL.Get(L);
            if (l.IsNil(idx))
            {
                return null;
            }
            if (ToObject(L, idx) is byte[])
            {
                return (byte[])ToObject(L, idx);
            }
            if (l.Type(idx) != LuaType.String)
            {
                throw new LuaException(BadArgument(l, idx, "string"));
            }
            return l.ToBuffer(idx, false);
        }

        public static Vector3 ToVector3(IntPtr L, int idx)
        {
            Lua l = LuaDLL.Get(L);
            if (!l.IsTable(idx))
            {
                throw new LuaException(BadArgument(l, idx, "Vector3"));
            }
            idx = l.AbsIndex(idx);
            return new Vector3(Field(l, idx, "x"), Field(l, idx, "y"), Field(l, idx, "z"));
        }

        static float Field(Lua l, int idx, string key)
        {
            l.PushString(key);
            l.RawGet(idx);
            float f = (float)l.ToNumber(-1);
            l.Pop(1);
            return f;
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int idx)
        {
            Lua l = LuaDLL.Get(L);
            return l.IsFunction(idx) ? new LuaFunction(LuaState.Get(L), LuaState.Get(L).RefAt(l, idx)) : null;
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int idx)
        {
            Lua l = LuaDLL.Get(L);
            if (!l.IsNil(idx) && !l.IsFunction(idx))
            {
                throw new LuaException(BadArgument(l, idx, "function"));
            }
            return ToLuaFunction(L, idx);
        }

        public static LuaTable CheckLuaTable(IntPtr L, int idx)
        {
            Lua l = LuaDLL.Get(L);
            if (!l.IsTable(idx))
            {
                throw new LuaException(BadArgument(l, idx, "table"));
            }
            return new LuaTable(LuaState.Get(L), LuaState.Get(L).RefAt(l, idx));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o == null ? "null" : o.ToString());
            return 1;
        }

        public static void PushObject(IntPtr L, object o)
        {
            if (o == null)
            {
                LuaDLL.Get(L).PushNil();
            }
            else
            {
                LuaState.Get(L).PushObject(LuaDLL.Get(L), o);
            }
        }

        public static void Push(IntPtr L, object o)
        {
            Lua l = LuaDLL.Get(L);
            if (o == null || o is UnityEngine.Object && (UnityEngine.Object)o == null)
            {
                l.PushNil();
            }
            else if (o is string)
            {
                l.PushString((string)o);
            }
            else if (o is bool)
            {
                l.PushBoolean((bool)o);
            }
            else if (o is Enum || o.GetType().IsPrimitive && !(o is double || o is float))
            {
                // tolua pushes enums as userdata with a ToInt method; here an enum becomes its
                // underlying integer, so a member with value 2 reads as 2 in Lua.
                l.PushInteger(Convert.ToInt64(o));
            }
            else if (o is double || o is float || o is decimal)
            {
                l.PushNumber(Convert.ToDouble(o));
            }
            else if (o is byte[])
            {
                l.PushBuffer((byte[])o);
            }
            else if (o is LuaBaseRef)
            {
                ((LuaBaseRef)o).Push(l);
            }
            else if (o is Vector3)
            {
                Vector3 v = (Vector3)o;
                // A plain table with no metatable, so the methods and operators of tolua's
                // Lua-side Vector3 class are missing; the same holds for Vector2 below.
                l.CreateTable(0, 3);
                l.PushNumber(v.x);
                l.SetField(-2, "x");
                l.PushNumber(v.y);
                l.SetField(-2, "y");
                l.PushNumber(v.z);
                l.SetField(-2, "z");
            }
            else if (o is Vector2)
            {
                Vector2 v = (Vector2)o;
                l.CreateTable(0, 2);
                l.PushNumber(v.x);
                l.SetField(-2, "x");
                l.PushNumber(v.y);
                l.SetField(-2, "y");
            }
            else if (o is IDictionary)
            {
                // The table is a one-time copy, unlike tolua's userdata for collections, so writes
                // made in Lua never reach the C# object.
                l.NewTable();
                foreach (DictionaryEntry e in (IDictionary)o)
                {
                    Push(L, e.Key);
                    Push(L, e.Value);
                    l.RawSet(-3);
                }
            }
            else if (o is IList)
            {
                IList list = (IList)o;
                l.CreateTable(list.Count, 0);
                for (int i = 0; i < list.Count; i++)
                {
                    Push(L, list[i]);
                    l.RawSetInteger(-2, i + 1);
                }
            }
            else
            {
                LuaState.Get(L).PushObject(l, o);
            }
        }

        public static void Push(IntPtr L, UnityEngine.Object o)
        {
            Push(L, (object)o);
        }

        public static void Push(IntPtr L, string s)
        {
            Push(L, (object)s);
        }

        public static void Push(IntPtr L, bool b)
        {
            Push(L, (object)b);
        }

        public static void Push(IntPtr L, long n)
        {
            Push(L, (object)n);
        }

        public static void Push(IntPtr L, double n)
        {
            Push(L, (object)n);
        }

        public static void Push(IntPtr L, Vector3 v)
        {
            Push(L, (object)v);
        }

        public static void Push(IntPtr L, Delegate d)
        {
            Push(L, (object)d);
        }

        public static void Push(IntPtr L, byte[] b)
        {
            Push(L, (object)b);
        }

        public static void Push(IntPtr L, Array a)
        {
            if (a == null)
            {
                LuaDLL.Get(L).PushNil();
            }
            else
            {
                LuaState.Get(L).PushObject(LuaDLL.Get(L), a);
            }
        }

        public static void Push(IntPtr L, LuaBaseRef r)
        {
            Push(L, (object)r);
        }
    }

    public static class TypeChecker
    {
        public static bool CheckTypes(IntPtr L, int start, params Type[] types)
        {
            Lua l = LuaDLL.Get(L);
            for (int i = 0; i < types.Length; i++)
            {
                if (!Matches(l, start + i, types[i]))
                {
                    return false;
                }
            }
            return true;
        }

        static bool Matches(Lua l, int idx, Type t)
        {
            switch (l.Type(idx))
            {
                case LuaType.Nil:
                    return !t.IsValueType;
                case LuaType.Boolean:
                    return t == typeof(bool) || t == typeof(object);
                case LuaType.Number:
                    return t.IsPrimitive && t != typeof(bool) || t.IsEnum || t == typeof(object);
                case LuaType.String:
                    return t == typeof(string) || t == typeof(byte[]) || t == typeof(object);
                case LuaType.Table:
                    return t == typeof(LuaTable) || t == typeof(Vector3) || typeof(IEnumerable).IsAssignableFrom(t) && t != typeof(string) || t == typeof(object);
                case LuaType.Function:
                    return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t) || t == typeof(object);
                case LuaType.UserData:
                    return t.IsInstanceOfType(LuaState.Get(l.Handle).ObjectAt(l, idx));
            }
            return false;
        }
    }

    public static class Debugger
    {
        public static void Log(string format, params object[] args)
        {
            Debug.Log(args == null || args.Length == 0 ? format : string.Format(format, args));
        }
    }
}
