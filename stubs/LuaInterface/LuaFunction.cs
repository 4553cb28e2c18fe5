// Stand-in for tolua's LuaInterface (outside code, not rebuilt): Lua functions and tables held from C#
// by registry references, and the byte buffer the network wraps pass on.
using System;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        internal LuaState state;
        internal int reference;

        internal LuaBaseRef(LuaState state, int reference)
        {
            this.state = state;
            this.reference = reference;
        }

        internal void Push(Lua l)
        {
            l.RawGetInteger(LuaRegistry.Index, reference);
        }

        public void Dispose()
        {
            if (reference != 0 && state.lua != null)
            {
                state.lua.Unref(LuaRegistry.Index, reference);
            }
            reference = 0;
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        internal LuaFunction(LuaState state, int reference) : base(state, reference)
        {
        }

        // Results come back converted: numbers as double, tables and functions as LuaTable/LuaFunction.
        // A Lua error becomes a LuaException.
        public object[] Call(params object[] args)
        {
            Lua l = state.lua;
            int top = l.GetTop();
            Push(l);
            int n = args == null ? 0 : args.Length;
            for (int i = 0; i < n; i++)
            {
                ToLua.Push(l.Handle, args[i]);
            }
            state.Call(n, -1);
            return state.Results(l, top);
        }
    }

    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(LuaState state, int reference) : base(state, reference)
        {
        }

        public object this[string key]
        {
            get
            {
                Lua l = state.lua;
                Push(l);
                l.PushString(key);
                l.RawGet(-2);
                object value = state.ToValue(l, -1, true);
                l.Pop(2);
                return value;
            }
            set
            {
                Lua l = state.lua;
                Push(l);
                l.PushString(key);
                ToLua.Push(l.Handle, value);
                l.RawSet(-3);
                l.Pop(1);
            }
        }
    }

    public class LuaByteBuffer
    {
        public byte[] buffer;

        public LuaByteBuffer(byte[] buffer)
        {
            this.buffer = buffer;
        }
    }
}
