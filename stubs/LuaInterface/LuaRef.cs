// Replacement for tolua's Lua references (LuaFunction, LuaTable), LuaDelegate, EventObject, LuaMisc, LuaByteBuffer.
using System;
using System.Collections.Generic;
using System.Reflection;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    // A registry reference to a Lua value; == is true when both refer to the same Lua value.
    public abstract class LuaBaseRef : IDisposable
    {
        internal int reference;
        protected LuaState luaState;

        /// <summary>
        /// No finalizer backs this reference, so one never disposed keeps its registry slot;
        /// tolua's LuaBaseRef has a finalizer that hands such a reference back to its state for
        /// release.
        /// </summary>
        protected LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        protected Lua L => luaState.L;

        public LuaState GetLuaState() => luaState;

        /// <summary>
        /// Each call frees the registry slot at once; tolua's LuaBaseRef instead counts references
        /// taken with AddRef and frees the slot only when that count drops to zero.
        /// </summary>
        public void Dispose()
        {
            if (reference > 0 && luaState.L != null) L.Unref(LuaRegistry.Index, reference);
            reference = 0;
        }

        internal IntPtr Pointer()
        {
            L.RawGetInteger(LuaRegistry.Index, reference);
            IntPtr p = L.ToPointer(-1);
            L.Pop(1);
            return p;
        }

        public static bool operator ==(LuaBaseRef a, LuaBaseRef b)
        {
            if (a is null || b is null) return a is null && b is null;
            if (ReferenceEquals(a, b)) return true;
            if (a.luaState != b.luaState || a.reference <= 0 || b.reference <= 0) return false;
            return a.Pointer() == b.Pointer();
        }

        public static bool operator !=(LuaBaseRef a, LuaBaseRef b) => !(a == b);
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state) { }

        public int GetReference() => reference;
        public void SetReference(int r) => reference = r;

        public object this[string key]
        {
            get => Get(key);
            set => Set(key, value);
        }

        public object this[int key]
        {
            get => Get(key);
            set => Set(key, value);
        }

        object Get(object key)
        {
            L.RawGetInteger(LuaRegistry.Index, reference);
            ToLua.Push(luaState, L, key);
            L.RawGet(-2);
            object o = ToLua.ToVar(luaState, L, -1);
            L.Pop(2);
            return o;
        }

        void Set(object key, object value)
        {
            L.RawGetInteger(LuaRegistry.Index, reference);
            ToLua.Push(luaState, L, key);
            ToLua.Push(luaState, L, value);
            L.RawSet(-3);
            L.Pop(1);
        }
    }

    // Call runs the function protected; a Lua error becomes a LuaException (message with traceback).
    // BeginPCall/Push/PCall/Check*/EndPCall is the same call taken step by step, results read in order.
    public class LuaFunction : LuaBaseRef
    {
        readonly Stack<int> tops = new Stack<int>();
        int result;

        public LuaFunction(int reference, LuaState state) : base(reference, state) { }

        public object[] Call(params object[] args)
        {
            BeginPCall();
            foreach (object o in args ?? Array.Empty<object>()) Push(o);
            PCall();
            object[] ret = ToLua.ToResults(luaState, result);
            EndPCall();
            return ret;
        }

        public void BeginPCall()
        {
            if (reference <= 0) throw new LuaException("the Lua function has been disposed");
            tops.Push(L.GetTop());
            L.CheckStack(3);
            L.RawGetInteger(LuaRegistry.Index, luaState.trace);
            L.RawGetInteger(LuaRegistry.Index, reference);
        }

        public void Push(object o)
        {
            L.CheckStack(1);
            ToLua.Push(luaState, L, o);
        }

        public void PushObject(object o) => Push(o);
        public void PushValue(object o) => Push(o);

        public void PCall()
        {
            int top = tops.Peek();
            if (L.PCall(L.GetTop() - top - 2, -1, top + 1) != LuaStatus.OK)
            {
                string msg = L.ToString(-1, false);
                L.SetTop(tops.Pop());
                throw new LuaException(msg);
            }
            result = top + 2;
        }

        public void EndPCall()
        {
            if (tops.Count > 0) L.SetTop(tops.Pop());
        }

        IntPtr Ptr => L.Handle;

        public double CheckNumber()
        {
            if (!L.IsNumber(result)) throw LuaDLL.ArgError(L, result, "number");
            return L.ToNumber(result++);
        }

        public long CheckLong() => L.IsInteger(result) ? L.ToInteger(result++) : (long)CheckNumber();
        public ulong CheckULong() => (ulong)CheckLong();
        public string CheckString() => ToLua.CheckString(Ptr, result++);
        public object CheckObject(Type t) => ToLua.CheckObject(Ptr, result++, t);
        public Vector2 CheckVector2() => ToLua.ToVector2(Ptr, result++);
        public Vector3 CheckVector3() => ToLua.ToVector3(Ptr, result++);
        public Vector4 CheckVector4() => ToLua.ToVector4(Ptr, result++);
        public Quaternion CheckQuaternion() => ToLua.ToQuaternion(Ptr, result++);
        public Color CheckColor() => ToLua.ToColor(Ptr, result++);
    }

    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;
        public MethodInfo method;

        public LuaDelegate(LuaFunction func) { this.func = func; }
        public LuaDelegate(LuaFunction func, LuaTable self) { this.func = func; this.self = self; }

        public static bool operator ==(LuaDelegate a, LuaDelegate b)
        {
            if (a is null || b is null) return a is null && b is null;
            return a.func == b.func && a.self == b.self;
        }

        public static bool operator !=(LuaDelegate a, LuaDelegate b) => !(a == b);
    }

    public enum EventOp { None, Add, Sub }

    // What an event getter hands to Lua; `ev + f` / `ev - f` set op and func, and the event's setter applies them.
    public class EventObject
    {
        public EventOp op = EventOp.None;
        public LuaFunction func;
        public string name;

        public EventObject(string name) { this.name = name; }
    }

    public static class LuaMisc
    {
        public static string GetTypeName(Type t)
        {
            string name = (t.FullName ?? t.Name).Replace('+', '.');
            if (!t.IsGenericType) return name;
            name = name.Substring(0, name.IndexOf('`'));
            return name + "<" + string.Join(",", Array.ConvertAll(t.GetGenericArguments(), GetTypeName)) + ">";
        }

        public static Delegate GetEventHandler(object obj, Type t, string eventName)
        {
            FieldInfo f = t.GetField(eventName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            return (Delegate)f.GetValue(obj);
        }
    }

    public class LuaByteBuffer
    {
        public byte[] buffer;

        public LuaByteBuffer(byte[] buf) { buffer = buf; }
    }
}
