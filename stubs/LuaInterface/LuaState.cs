// Replacement for tolua's LuaState: one Lua 5.4 state (KeraLua), class registration for the wraps, C# objects held for Lua.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    // A class table is also the metatable of its instances. It holds the methods and metamethods, ".get"/".set"
    // (name -> getter/setter), ".base" (the base type's table) and ".type" (the C# type, which Lua's typeof returns). A type not registered gets a placeholder table
    // whose ".base" is its C# base type's table, so lookup goes on through it to registered ancestors.
    public class LuaState : IDisposable
    {
        const string Boot = @"
local reg, gc, eq, str = ...
local rawget, rawset, getmetatable, setmetatable, error, tostring = rawget, rawset, getmetatable, setmetatable, error, tostring
local function chk(e, ...) if e then error((...), 2) end return ... end
local function get(mt, t, k)
  repeat
    local v = rawget(mt, k)
    if v ~= nil then return v end
    v = rawget(mt, '.get')[k]
    if v then return chk(v(t)) end
    mt = rawget(mt, '.base')
  until not mt
end
local function put(mt, t, k, v)
  repeat
    local s = rawget(mt, '.set')[k]
    if s then return chk(s(t, v)) end
    mt = rawget(mt, '.base')
  until not mt
  error('field or property ' .. tostring(k) .. ' does not exist', 2)
end
local static = { __index = function(t, k) return get(t, t, k) end, __newindex = function(t, k, v) return put(t, t, k, v) end }
local function index(t, k) return get(getmetatable(t), t, k) end
local function newindex(t, k, v) return put(getmetatable(t), t, k, v) end
function reg.wrap(f) return function(...) return chk(f(...)) end end
gc, eq, str = reg.wrap(gc), reg.wrap(eq), reg.wrap(str)
function reg.newmeta(base)
  return setmetatable({ ['.get'] = {}, ['.set'] = {}, ['.base'] = base, __index = index, __newindex = newindex,
    __gc = gc, __eq = eq, __tostring = str }, static)
end
function reg.place(path, t)
  local g = _G
  for k in path:gmatch('([^.]+)%.') do
    local n = rawget(g, k)
    if n == nil then n = {} rawset(g, k, n) end
    g = n
  end
  rawset(g, path:match('[^.]+$'), t)
end
function reg.find(name)
  local v = _G
  for k in name:gmatch('[^.]+') do
    if v == nil then return nil end
    v = v[k]
  end
  return v
end
function typeof(t) return rawget(t, '.type') end
function reg.trace(m) return debug.traceback(tostring(m), 2) end
function reg.start(loader) table.insert(package.searchers, 2, reg.wrap(loader)) end
reg.cache = setmetatable({}, { __mode = 'v' })
";

        static readonly ConcurrentDictionary<IntPtr, LuaState> states = new ConcurrentDictionary<IntPtr, LuaState>();
        static readonly ConcurrentDictionary<LuaCSFunction, KeraLua.LuaFunction> shims = new ConcurrentDictionary<LuaCSFunction, KeraLua.LuaFunction>();

        internal Lua L;
        readonly int reg;
        internal readonly int cache, trace;
        readonly Dictionary<Type, int> metas = new Dictionary<Type, int>();
        readonly HashSet<Type> classes = new HashSet<Type>();
        readonly Dictionary<string, LuaFunction> funcs = new Dictionary<string, LuaFunction>();
        readonly Dictionary<(IntPtr, IntPtr), WeakReference<LuaDelegate>> delegates = new Dictionary<(IntPtr, IntPtr), WeakReference<LuaDelegate>>();
        internal readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        internal readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        internal int nextId;
        int current;

        public LuaState()
        {
            L = new Lua();
            L.Encoding = Encoding.UTF8;
            states[L.Handle] = this;
            L.LoadString(Boot, "=tolua");
            L.NewTable();
            L.PushCopy(-1);
            reg = L.Ref(LuaRegistry.Index);
            PushFunction(Gc, false);
            PushFunction(ToLua.Eq, false);
            PushFunction(ToLua.op_ToString, false);
            if (L.PCall(4, 0, 0) != LuaStatus.OK) throw new LuaException(L.ToString(-1, false));
            cache = RegRef("cache");
            trace = RegRef("trace");
            BeginClass(typeof(EventObject), null);
            RegFunction("__add", ToLua.EventAdd);
            RegFunction("__sub", ToLua.EventSub);
            EndClass();
        }

        public static LuaState Get(IntPtr ptr)
        {
            states.TryGetValue(Lua.FromIntPtr(ptr).MainThread.Handle, out LuaState state);
            return state;
        }

        public void Start()
        {
            PushReg("start");
            PushFunction(Loader, false);
            L.PCall(1, 0, 0);
        }

        /// <summary>
        /// Passes the path straight on; tolua's LuaState.AddSearchPath throws a LuaException when
        /// the path is not rooted.
        /// </summary>
        public void AddSearchPath(string fullPath) => LuaFileUtils.Instance.AddSearchPath(fullPath);

        public object[] DoFile(string fileName)
        {
            byte[] bytes = LuaFileUtils.Instance.ReadFile(fileName);
            if (bytes == null) throw new LuaException("cannot open " + fileName);
            return Run(bytes, "@" + fileName);
        }

        public object[] DoString(string chunk, string chunkName = "LuaState.cs") => Run(Encoding.UTF8.GetBytes(chunk), chunkName);

        object[] Run(byte[] bytes, string chunkName)
        {
            int top = L.GetTop();
            L.RawGetInteger(LuaRegistry.Index, trace);
            if (L.LoadBuffer(bytes, chunkName) != LuaStatus.OK || L.PCall(0, -1, top + 1) != LuaStatus.OK)
            {
                string msg = L.ToString(-1, false);
                L.SetTop(top);
                throw new LuaException(msg);
            }
            object[] ret = ToLua.ToResults(this, top + 2);
            L.SetTop(top);
            return ret;
        }

        public LuaFunction GetFunction(string name, bool beLogMiss = true)
        {
            PushReg("find");
            L.PushString(name);
            if (L.PCall(1, 1, 0) != LuaStatus.OK || L.Type(-1) != LuaType.Function)
            {
                L.Pop(1);
                if (beLogMiss) UnityEngine.Debug.LogWarning("Lua function " + name + " not exists");
                return null;
            }
            if (funcs.TryGetValue(name, out LuaFunction f) && f.reference > 0)
            {
                L.RawGetInteger(LuaRegistry.Index, f.reference);
                bool same = L.RawEqual(-1, -2);
                L.Pop(1);
                if (same)
                {
                    L.Pop(1);
                    return f;
                }
            }
            return funcs[name] = new LuaFunction(L.Ref(LuaRegistry.Index), this);
        }

        public LuaTable newTable()
        {
            L.NewTable();
            return new LuaTable(L.Ref(LuaRegistry.Index), this);
        }

        /// <summary>
        /// Disposes at once, unlike tolua, whose DelayDispose queues the reference and disposes it
        /// later in the state's own collection step.
        /// </summary>
        public void DelayDispose(LuaBaseRef r) => r?.Dispose();

        public LuaDelegate GetLuaDelegate(LuaFunction func, LuaTable self = null)
        {
            var key = (func.Pointer(), self?.Pointer() ?? IntPtr.Zero);
            if (delegates.TryGetValue(key, out var weak) && weak.TryGetTarget(out LuaDelegate d) && d.func.reference > 0)
                return d;
            delegates.Remove(key);
            return null;
        }

        public void AddLuaDelegate(LuaDelegate target, LuaFunction func, LuaTable self = null) =>
            delegates[(func.Pointer(), self?.Pointer() ?? IntPtr.Zero)] = new WeakReference<LuaDelegate>(target);

        /// <summary>
        /// Places the class under its namespace path by itself; tolua instead expects BeginModule
        /// and EndModule calls around BeginClass to build that path.
        /// </summary>
        public void BeginClass(Type t, Type baseType, string name = null)
        {
            classes.Add(t);
            current = GetMeta(t);
            L.RawGetInteger(LuaRegistry.Index, current);
            if (baseType != null) L.RawGetInteger(LuaRegistry.Index, GetMeta(baseType)); else L.PushNil();
            SetRaw(".base");
            L.Pop(1);
            PushReg("place");
            L.PushString(name == null ? t.FullName.Replace('+', '.') : (t.Namespace == null ? name : t.Namespace + "." + name));
            L.RawGetInteger(LuaRegistry.Index, current);
            L.PCall(2, 0, 0);
            L.RawGetInteger(LuaRegistry.Index, current);
            ToLua.Push(this, L, t);
            SetRaw(".type");
            L.Pop(1);
        }

        public void EndClass() => current = 0;
        public void BeginEnum(Type t) => BeginClass(t, null);
        public void EndEnum() => current = 0;

        public void RegFunction(string name, LuaCSFunction func)
        {
            L.RawGetInteger(LuaRegistry.Index, current);
            PushFunction(func, true);
            SetRaw(name);
            L.Pop(1);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            L.RawGetInteger(LuaRegistry.Index, current);
            if (get != null) SetAccessor(".get", name, get);
            if (set != null) SetAccessor(".set", name, set);
            L.Pop(1);
        }

        void SetAccessor(string kind, string name, LuaCSFunction f)
        {
            L.PushString(kind);
            L.RawGet(-2);
            PushFunction(f, false);
            SetRaw(name);
            L.Pop(1);
        }

        void SetRaw(string name)
        {
            L.PushString(name);
            L.Insert(-2);
            L.RawSet(-3);
        }

        internal int GetMeta(Type t)
        {
            if (metas.TryGetValue(t, out int r)) return r;
            int b = t.BaseType == null ? 0 : GetMeta(t.BaseType);
            PushReg("newmeta");
            if (b != 0) L.RawGetInteger(LuaRegistry.Index, b); else L.PushNil();
            L.PCall(1, 1, 0);
            return metas[t] = L.Ref(LuaRegistry.Index);
        }

        internal int MetaFor(Type t)
        {
            Type k = t;
            while (k != null && !classes.Contains(k)) k = k.BaseType;
            return GetMeta(k ?? typeof(object));
        }

        void PushReg(string name)
        {
            L.RawGetInteger(LuaRegistry.Index, reg);
            L.GetField(-1, name);
            L.Remove(-2);
        }

        int RegRef(string name)
        {
            PushReg(name);
            return L.Ref(LuaRegistry.Index);
        }

        // Every function reaches Lua through a shim that catches exceptions and puts a flag below the results
        // (true: an error message follows); registered functions are then wrapped by reg.wrap, which raises it.
        internal void PushFunction(LuaCSFunction f, bool wrap)
        {
            if (wrap) PushReg("wrap");
            L.PushCFunction(shims.GetOrAdd(f, k => l => Invoke(k, l)));
            if (wrap) L.PCall(1, 1, 0);
        }

        static int Invoke(LuaCSFunction f, IntPtr ptr)
        {
            int n;
            try { n = f(ptr); }
            catch (Exception e) { n = LuaDLL.toluaL_exception(ptr, e); }
            Lua l = Lua.FromIntPtr(ptr);
            l.PushBoolean(n < 0);
            if (n < 0) n = 1;
            l.Rotate(-(n + 1), 1);
            return n + 1;
        }

        static int Gc(IntPtr ptr)
        {
            LuaState state = Get(ptr);
            int id = ToLua.UserdataId(Lua.FromIntPtr(ptr), 1);
            if (state != null && state.objects.Remove(id, out object o) && state.ids.TryGetValue(o, out int i) && i == id)
                state.ids.Remove(o);
            return 0;
        }

        static int Loader(IntPtr ptr)
        {
            Lua l = Lua.FromIntPtr(ptr);
            string file = l.ToString(1, false).Replace('.', '/') + ".lua";
            byte[] bytes = LuaFileUtils.Instance.ReadFile(file);
            if (bytes == null)
            {
                l.PushString("no file '" + file + "' in search paths");
                return 1;
            }
            if (l.LoadBuffer(bytes, "@" + file) != LuaStatus.OK) return -1;
            return 1;
        }

        public void Dispose()
        {
            if (L == null) return;
            IntPtr h = L.Handle;
            L.Close();
            states.TryRemove(h, out _);
            L = null;
        }
    }
}
