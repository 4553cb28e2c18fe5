// Stand-in for tolua's LuaInterface (outside code, not rebuilt): LuaState runs Lua 5.4 through KeraLua
// and registers the wraps' modules and classes.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaState : IDisposable
    {
        // Lua side of the object model. Class tables are the metatables of their instances; their own
        // metatable gives static access. Every C# function is called through wrap(), which raises the
        // error the C# side left once the C call has returned.
        const string Boot = @"
local gc = ...
local classes, gets, sets, bases, names = {}, {}, {}, {}, {}
local H = {objs = setmetatable({}, {__mode = 'v'})}
local function ret(ok, ...)
    if not ok then error((...), 0) end
    return ...
end
function H.wrap(f) return function(...) return ret(f(...)) end end
local function find(c, k)
    while c do
        local v = rawget(c, k)
        if v ~= nil then return v end
        local g = gets[c][k]
        if g then return nil, g end
        c = classes[bases[c]]
    end
end
local function findset(c, k)
    while c do
        if sets[c][k] then return sets[c][k] end
        if gets[c][k] then return false end
        c = classes[bases[c]]
    end
end
local function missing(c, k, s)
    error((s == false and 'property ' or 'field or property ') .. tostring(k) .. (s == false and ' is read-only in ' or ' does not exist in ') .. names[c], 3)
end
local function index(o, k)
    local c = getmetatable(o)
    local v, g = find(c, math.type(k) == 'integer' and '[]' or k)
    if g then return g(o, k) end
    if v == nil then missing(c, k) end
    return v
end
local function newindex(o, k, v)
    local c = getmetatable(o)
    local s = findset(c, k)
    if not s then missing(c, k, s) end
    s(o, v)
end
local classmeta = {
    __index = function(c, k) local v, g = find(c, k) if g then return g(c) end return v end,
    __newindex = function(c, k, v)
        local s = findset(c, k)
        if s then s(c, v) elseif s == false then missing(c, k, s) else rawset(c, k, v) end
    end}
local modmeta = {__index = function(t, k)
    local n = names[t] .. '.' .. tostring(k)
    if package.preload[n] then require(n) return rawget(t, k) end
end}
function H.module(p, name)
    local t = rawget(p, name)
    if type(t) ~= 'table' then t = {} rawset(p, name, t) end
    names[t] = names[t] or (names[p] and names[p] .. '.' or '') .. name
    if not getmetatable(t) then setmetatable(t, modmeta) end
    return t
end
function H.path(name)
    local t = _G
    for part in name:gmatch('[^.]+') do t = H.module(t, part) end
    return t
end
function H.class(p, name, key, base)
    local c = p and rawget(p, name)
    if type(c) ~= 'table' then c = {} if p then rawset(p, name, c) end end
    names[c] = (p and names[p] and names[p] .. '.' or '') .. name
    gets[c], sets[c], classes[key], bases[c] = gets[c] or {}, sets[c] or {}, c, base
    rawset(c, '__index', index) rawset(c, '__newindex', newindex) rawset(c, '__gc', gc)
    return setmetatable(c, classmeta)
end
function H.var(c, name, g, s) gets[c][name], sets[c][name] = g, s end
function H.preload(name, f)
    package.preload[name] = f
    local p = name:match('^(.*)%.[^.]+$')
    if p then H.path(p) end
end
return H";

        static Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        internal Lua lua;
        int helpers;
        int objsRef;
        int nextId;
        List<KeraLua.LuaFunction> keep = new List<KeraLua.LuaFunction>();
        Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        Dictionary<Type, int> metaCache = new Dictionary<Type, int>();
        HashSet<IntPtr> metas = new HashSet<IntPtr>();
        Dictionary<int, object> objects = new Dictionary<int, object>();
        Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);

        public LuaState()
        {
            lua = new Lua();
            lua.Encoding = Encoding.UTF8;
            states[lua.Handle] = this;
            lua.LoadString(Boot, "=tolua");
            lua.PushCFunction(Keep(Collect));
            Call(1, 1);
            lua.GetField(-1, "objs");
            objsRef = lua.Ref(LuaRegistry.Index);
            helpers = lua.Ref(LuaRegistry.Index);
            // Objects of types without a registered class get this one (tostring only).
            lua.PushNil();
            BeginClass(typeof(object), null, "System.Object");
            RegFunction("__tostring", ToLua.op_ToString);
            EndClass();
            // Arrays answer Length and 0-based items (an integer key reads the '[]' getter), as
            // tolua's System.Array does.
            BeginClass(typeof(Array), typeof(object), "System.Array");
            RegFunction("__tostring", ToLua.op_ToString);
            RegVar("Length", L => { ToLua.Push(L, ((Array)ToLua.ToObject(L, 1)).Length); return 1; }, null);
            RegVar("[]", L => { ToLua.Push(L, ((Array)ToLua.ToObject(L, 1)).GetValue(LuaDLL.Get(L).ToInteger(2))); return 1; }, null);
            EndClass();
            lua.Pop(1);
        }

        public static LuaState Get(IntPtr L)
        {
            LuaState state;
            states.TryGetValue(Lua.FromIntPtr(L).MainThread.Handle, out state);
            return state;
        }

        // The state is ready once constructed; Start stays for the callers.
        public void Start()
        {
        }

        public object[] DoString(string chunk, string chunkName = "chunk")
        {
            int top = lua.GetTop();
            if (lua.LoadString(chunk, chunkName) != LuaStatus.OK)
            {
                throw Fail(top);
            }
            Call(0, -1);
            return Results(lua, top);
        }

        public object[] DoFile(string path)
        {
            int top = lua.GetTop();
            if (lua.LoadFile(path) != LuaStatus.OK)
            {
                throw Fail(top);
            }
            Call(0, -1);
            return Results(lua, top);
        }

        /// <summary>
        /// Prepends the folder to package.path with no check that it is absolute, which tolua's
        /// version demands; e.g. "Scripts/" becomes "Scripts/?.lua;" ahead of the old path.
        /// </summary>
        public void AddSearchPath(string folder)
        {
            lua.GetGlobal("package");
            lua.GetField(-1, "path");
            string old = lua.ToString(-1, false);
            lua.Pop(1);
            lua.PushString(folder.TrimEnd('/', '\\') + "/?.lua;" + old);
            lua.SetField(-2, "path");
            lua.Pop(1);
        }

        public LuaFunction GetFunction(string name)
        {
            int top = lua.GetTop();
            lua.PushGlobalTable();
            foreach (string part in name.Split('.'))
            {
                if (lua.Type(-1) != LuaType.Table)
                {
                    lua.SetTop(top);
                    return null;
                }
                lua.PushString(part);
                lua.RawGet(-2);
                lua.Remove(-2);
            }
            LuaFunction func = lua.Type(-1) == LuaType.Function ? new LuaFunction(this, lua.Ref(LuaRegistry.Index)) : null;
            lua.SetTop(top);
            return func;
        }

        public void BeginModule(string name)
        {
            if (name == null)
            {
                lua.PushGlobalTable();
                return;
            }
            Helper("module");
            lua.PushCopy(-2);
            lua.PushString(name);
            Call(2, 1);
        }

        public void EndModule()
        {
            lua.Pop(1);
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            Helper("class");
            lua.PushCopy(-2);
            lua.PushString(name ?? t.Name);
            lua.PushString(t.FullName);
            if (baseType == null)
            {
                lua.PushNil();
            }
            else
            {
                lua.PushString(baseType.FullName);
            }
            Call(4, 1);
            metas.Add(lua.ToPointer(-1));
            lua.PushCopy(-1);
            classRefs[t] = lua.Ref(LuaRegistry.Index);
            metaCache.Clear();
        }

        public void EndClass()
        {
            lua.Pop(1);
        }

        public void BeginEnum(Type t)
        {
            BeginClass(t, null);
        }

        public void EndEnum()
        {
            EndClass();
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            Wrap(func);
            RawSetField(name);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            Helper("var");
            lua.PushCopy(-2);
            lua.PushString(name);
            Wrap(get);
            Wrap(set);
            Call(4, 0);
        }

        /// <summary>
        /// tolua pushes every constant as a plain number; here whole values under 9e15 become Lua
        /// 5.4 integers (3.0 gives 3, so math.type says 'integer'), while 2.5 or 1e16 stay floats.
        /// </summary>
        public void RegConstant(string name, double value)
        {
            if (value == Math.Floor(value) && Math.Abs(value) < 9e15)
            {
                lua.PushInteger((long)value);
            }
            else
            {
                lua.PushNumber(value);
            }
            RawSetField(name);
        }

        /// <summary>
        /// Empty here, as is EndPreLoad; tolua's pair pushes package.preload and pops it
        /// afterwards, while AddPreLoad here fetches its own helper and leaves the stack as it
        /// found it.
        /// </summary>
        public void BeginPreLoad()
        {
        }

        // The loader lands in package.preload; indexing the parent module (e.g. UnityEngine.Rigidbody)
        // requires it on first use.
        public void AddPreLoad(string name, LuaCSFunction func, Type type)
        {
            // The type argument goes unused here; tolua records the loader under that type.
            Helper("preload");
            lua.PushString(name);
            Wrap(func);
            Call(2, 0);
        }

        public void EndPreLoad()
        {
        }

        public void BeginPreModule(string name)
        {
            Helper("path");
            lua.PushString(name);
            Call(1, 1);
        }

        public int GetMetaReference(Type t)
        {
            return classRefs[t];
        }

        public void EndPreModule(IntPtr L, int reference)
        {
            lua.Pop(1);
            LuaDLL.Get(L).RawGetInteger(LuaRegistry.Index, reference);
        }

        public void Dispose()
        {
            if (lua == null)
            {
                return;
            }
            states.Remove(lua.Handle);
            lua.Close();
            lua = null;
            objects.Clear();
            ids.Clear();
        }

        void Helper(string name)
        {
            lua.RawGetInteger(LuaRegistry.Index, helpers);
            lua.GetField(-1, name);
            lua.Remove(-2);
        }

        void RawSetField(string name)
        {
            lua.PushString(name);
            lua.Insert(-2);
            lua.RawSet(-3);
        }

        KeraLua.LuaFunction Keep(KeraLua.LuaFunction f)
        {
            keep.Add(f);
            return f;
        }

        // Pushes the Lua trampoline for func: the C side reports (true, results...) or (false, message).
        void Wrap(LuaCSFunction func)
        {
            if (func == null)
            {
                lua.PushNil();
                return;
            }
            Helper("wrap");
            lua.PushCFunction(Keep(L =>
            {
                int n;
                try
                {
                    n = func(L);
                }
                catch (Exception e)
                {
                    n = LuaDLL.toluaL_exception(L, e);
                }
                Lua l = LuaDLL.Get(L);
                string error = LuaDLL.error;
                LuaDLL.error = null;
                if (error != null)
                {
                    l.PushBoolean(false);
                    l.PushString(error);
                    return 2;
                }
                l.PushBoolean(true);
                l.Insert(-n - 1);
                return n + 1;
            }));
            Call(1, 1);
        }

        internal void Call(int nargs, int nresults)
        {
            int top = lua.GetTop() - nargs - 1;
            if (lua.PCall(nargs, nresults, 0) != LuaStatus.OK)
            {
                throw Fail(top);
            }
        }

        LuaException Fail(int top)
        {
            string msg = lua.ToString(-1, false) ?? "(error object is a " + lua.TypeName(-1) + " value)";
            lua.SetTop(top);
            return new LuaException(msg);
        }

        internal object[] Results(Lua l, int top)
        {
            object[] r = new object[l.GetTop() - top];
            for (int i = 0; i < r.Length; i++)
            {
                r[i] = ToValue(l, top + 1 + i, true);
            }
            l.SetTop(top);
            return r;
        }

        int Collect(IntPtr L)
        {
            int id = Marshal.ReadInt32(LuaDLL.Get(L).ToUserData(1));
            object o;
            int current;
            if (objects.TryGetValue(id, out o))
            {
                objects.Remove(id);
                if (ids.TryGetValue(o, out current) && current == id)
                {
                    ids.Remove(o);
                }
            }
            return 0;
        }

        int MetaRef(Type t)
        {
            int r;
            if (metaCache.TryGetValue(t, out r))
            {
                return r;
            }
            Type b = t;
            while (!classRefs.TryGetValue(b, out r))
            {
                b = b.BaseType;
            }
            metaCache[t] = r;
            return r;
        }

        // One userdata per live object (kept in a weak table), carrying its id and the metatable of the
        // nearest registered class.
        internal void PushObject(Lua l, object o)
        {
            int id;
            l.RawGetInteger(LuaRegistry.Index, objsRef);
            if (ids.TryGetValue(o, out id))
            {
                if (l.RawGetInteger(-1, id) != LuaType.Nil)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(1);
            }
            id = ++nextId;
            objects[id] = o;
            ids[o] = id;
            Marshal.WriteInt32(l.NewUserData(4), id);
            l.RawGetInteger(LuaRegistry.Index, MetaRef(o.GetType()));
            l.SetMetaTable(-2);
            l.PushCopy(-1);
            l.RawSetInteger(-3, id);
            l.Remove(-2);
        }

        // The C# object of a userdata made by PushObject; a destroyed engine object reads as null.
        internal object ObjectAt(Lua l, int idx)
        {
            if (l.Type(idx) != LuaType.UserData || !l.GetMetaTable(idx))
            {
                return null;
            }
            bool ours = metas.Contains(l.ToPointer(-1));
            l.Pop(1);
            object o;
            if (!ours || !objects.TryGetValue(Marshal.ReadInt32(l.ToUserData(idx)), out o))
            {
                return null;
            }
            UnityEngine.Object u = o as UnityEngine.Object;
            return (object)u != null && u == null ? null : o;
        }

        // Lua value to C#: numbers come back as double; tables and functions as LuaTable/LuaFunction
        // when refs is set, else null.
        internal object ToValue(Lua l, int idx, bool refs)
        {
            switch (l.Type(idx))
            {
                case LuaType.Boolean:
                    return l.ToBoolean(idx);
                case LuaType.Number:
                    return l.ToNumber(idx);
                case LuaType.String:
                    return l.ToString(idx, false);
                case LuaType.UserData:
                    return ObjectAt(l, idx);
                case LuaType.Table:
                    return refs ? new LuaTable(this, RefAt(l, idx)) : null;
                case LuaType.Function:
                    return refs ? new LuaFunction(this, RefAt(l, idx)) : null;
            }
            return null;
        }

        internal int RefAt(Lua l, int idx)
        {
            l.PushCopy(idx);
            return l.Ref(LuaRegistry.Index);
        }
    }
}
