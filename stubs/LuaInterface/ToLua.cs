// Replacement for tolua's ToLua: moving C# values to and from the Lua stack.
using System;
using System.Runtime.InteropServices;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    // A C# object is a 4-byte userdata holding its id in LuaState.objects; reference types keep one userdata
    // (reg.cache, weak) so the same object comes back raw-equal. Its __gc frees the id.
    // Vector2/3/4 and Quaternion are tables {x,y,z[,w]}, Color is {r,g,b,a}; numbers come back as double.
    public static class ToLua
    {
        public static void Push(IntPtr L, object o) => Push(LuaState.Get(L), Lua.FromIntPtr(L), o);
        public static void PushObject(IntPtr L, object o) => Push(L, o);
        public static void PushValue(IntPtr L, object o) => Push(L, o);

        internal static void Push(LuaState s, Lua l, object o)
        {
            switch (o)
            {
                case null: l.PushNil(); break;
                case UnityEngine.Object u when u == null: l.PushNil(); break;
                case string str: l.PushString(str); break;
                case bool b: l.PushBoolean(b); break;
                case float or double: l.PushNumber(Convert.ToDouble(o)); break;
                case ulong u: l.PushInteger((long)u); break;
                case sbyte or byte or short or ushort or int or uint or long: l.PushInteger(Convert.ToInt64(o)); break;
                // In this stub, vectors, quaternions and colors become plain tables with no
                // metatable, so Lua code cannot call methods or use operators on them. tolua
                // instead gives the table it pushes the Lua-side Vector2, Vector3, Vector4,
                // Quaternion or Color class as its metatable.
                case Vector2 v: PushFields(l, "xy", v.x, v.y); break;
                case Vector3 v: PushFields(l, "xyz", v.x, v.y, v.z); break;
                case Vector4 v: PushFields(l, "xyzw", v.x, v.y, v.z, v.w); break;
                case Quaternion q: PushFields(l, "xyzw", q.x, q.y, q.z, q.w); break;
                case Color c: PushFields(l, "rgba", c.r, c.g, c.b, c.a); break;
                case LuaByteBuffer bb: l.PushBuffer(bb.buffer); break;
                case LuaBaseRef r:
                    if (r.reference > 0) l.RawGetInteger(LuaRegistry.Index, r.reference); else l.PushNil();
                    break;
                default: PushUserdata(s, l, o); break;
            }
        }

        static void PushUserdata(LuaState s, Lua l, object o)
        {
            bool cached = !o.GetType().IsValueType;
            if (cached && s.ids.TryGetValue(o, out int id))
            {
                l.RawGetInteger(LuaRegistry.Index, s.cache);
                if (l.RawGetInteger(-1, id) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(2);
            }
            id = ++s.nextId;
            s.objects[id] = o;
            Marshal.WriteInt32(l.NewUserData(4), id);
            l.RawGetInteger(LuaRegistry.Index, s.MetaFor(o.GetType()));
            l.SetMetaTable(-2);
            if (!cached) return;
            s.ids[o] = id;
            l.RawGetInteger(LuaRegistry.Index, s.cache);
            l.PushCopy(-2);
            l.RawSetInteger(-2, id);
            l.Pop(1);
        }

        static void PushFields(Lua l, string keys, params float[] v)
        {
            l.CreateTable(0, keys.Length);
            for (int i = 0; i < keys.Length; i++)
            {
                l.PushNumber(v[i]);
                l.SetField(-2, keys[i].ToString());
            }
        }

        static float[] Fields(IntPtr L, int idx, string keys)
        {
            Lua l = Lua.FromIntPtr(L);
            float[] f = new float[keys.Length];
            if (l.Type(idx) != LuaType.Table) return f;
            idx = l.AbsIndex(idx);
            for (int i = 0; i < keys.Length; i++)
            {
                l.PushString(keys[i].ToString());
                l.RawGet(idx);
                f[i] = (float)l.ToNumber(-1);
                l.Pop(1);
            }
            return f;
        }

        internal static int UserdataId(Lua l, int idx) =>
            l.Type(idx) == LuaType.UserData ? Marshal.ReadInt32(l.ToUserData(idx)) : 0;

        public static object ToObject(IntPtr L, int idx)
        {
            int id = UserdataId(Lua.FromIntPtr(L), idx);
            return id != 0 && LuaState.Get(L).objects.TryGetValue(id, out object o) ? o : null;
        }

        internal static object ToVar(LuaState s, Lua l, int idx)
        {
            switch (l.Type(idx))
            {
                case LuaType.Boolean: return l.ToBoolean(idx);
                case LuaType.Number: return l.ToNumber(idx);
                case LuaType.String: return l.ToString(idx, false);
                case LuaType.Table: l.PushCopy(idx); return new LuaTable(l.Ref(LuaRegistry.Index), s);
                case LuaType.Function: l.PushCopy(idx); return new LuaFunction(l.Ref(LuaRegistry.Index), s);
                case LuaType.UserData: return ToObject(l.Handle, idx);
                default: return null;
            }
        }

        internal static object[] ToResults(LuaState s, int from)
        {
            object[] r = new object[Math.Max(0, s.L.GetTop() - from + 1)];
            s.L.CheckStack(2);
            for (int i = 0; i < r.Length; i++) r[i] = ToVar(s, s.L, from + i);
            return r;
        }

        public static void SetBack(IntPtr L, int idx, object o)
        {
            LuaState.Get(L).objects[UserdataId(Lua.FromIntPtr(L), idx)] = o;
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = Lua.FromIntPtr(L).GetTop();
            if (n != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
        }

        public static object CheckObject(IntPtr L, int idx, Type t)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.IsNoneOrNil(idx) && !t.IsValueType) return null;
            object o = ToObject(L, idx);
            if (t.IsInstanceOfType(o)) return o;
            throw LuaDLL.ArgError(l, idx, LuaMisc.GetTypeName(t));
        }

        public static object CheckUnityObject(IntPtr L, int idx, Type t) => CheckObject(L, idx, t);

        public static string CheckString(IntPtr L, int idx)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.IsNoneOrNil(idx)) return null;
            if (l.IsStringOrNumber(idx)) return l.ToString(idx, false);
            throw LuaDLL.ArgError(l, idx, "string");
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int idx) => CheckArray(L, idx, () => (T)CheckObject(L, -1, typeof(T)));
        public static string[] CheckStringArray(IntPtr L, int idx) => CheckArray(L, idx, () => CheckString(L, -1));

        static T[] CheckArray<T>(IntPtr L, int idx, Func<T> item)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(idx) != LuaType.Table) return (T[])CheckObject(L, idx, typeof(T[]));
            idx = l.AbsIndex(idx);
            T[] a = new T[l.RawLen(idx)];
            for (int i = 0; i < a.Length; i++)
            {
                l.RawGetInteger(idx, i + 1);
                a[i] = item();
                l.Pop(1);
            }
            return a;
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int idx)
        {
            Lua l = Lua.FromIntPtr(L);
            return l.Type(idx) == LuaType.Function ? (LuaFunction)ToVar(LuaState.Get(L), l, idx) : null;
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int idx)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.IsNoneOrNil(idx)) return null;
            return ToLuaFunction(L, idx) ?? throw LuaDLL.ArgError(l, idx, "function");
        }

        public static LuaTable CheckLuaTable(IntPtr L, int idx)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.IsNoneOrNil(idx)) return null;
            if (l.Type(idx) != LuaType.Table) throw LuaDLL.ArgError(l, idx, "table");
            return (LuaTable)ToVar(LuaState.Get(L), l, idx);
        }

        public static Vector2 ToVector2(IntPtr L, int idx) => ToValue(L, idx, "xy", f => new Vector2(f[0], f[1]));
        public static Vector3 ToVector3(IntPtr L, int idx) => ToValue(L, idx, "xyz", f => new Vector3(f[0], f[1], f[2]));
        public static Vector4 ToVector4(IntPtr L, int idx) => ToValue(L, idx, "xyzw", f => new Vector4(f[0], f[1], f[2], f[3]));
        internal static Quaternion ToQuaternion(IntPtr L, int idx) => ToValue(L, idx, "xyzw", f => new Quaternion(f[0], f[1], f[2], f[3]));
        public static Color ToColor(IntPtr L, int idx) => ToValue(L, idx, "rgba", f => new Color(f[0], f[1], f[2], f[3]));

        static T ToValue<T>(IntPtr L, int idx, string keys, Func<float[], T> make) => ToObject(L, idx) is T v ? v : make(Fields(L, idx, keys));

        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            Lua.FromIntPtr(L).PushString(o != null ? o.ToString() : "null");
            return 1;
        }

        internal static int Eq(IntPtr L)
        {
            Lua.FromIntPtr(L).PushBoolean(Equals(ToObject(L, 1), ToObject(L, 2)));
            return 1;
        }

        internal static int EventAdd(IntPtr L) => SetEvent(L, EventOp.Add);
        internal static int EventSub(IntPtr L) => SetEvent(L, EventOp.Sub);

        static int SetEvent(IntPtr L, EventOp op)
        {
            EventObject e = (EventObject)CheckObject(L, 1, typeof(EventObject));
            e.func = CheckLuaFunction(L, 2);
            e.op = op;
            Push(L, e);
            return 1;
        }
    }
}
