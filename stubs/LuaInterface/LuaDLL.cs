// Replacement for tolua's LuaDLL (and its callback delegate, attributes and exception), handing on to KeraLua.
using System;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    public enum LuaTypes { LUA_TFUNCTION = 6 }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class NoToLuaAttribute : Attribute { }

    public class LuaException : Exception
    {
        public LuaException(string msg) : base(msg) { }
    }

    // A LuaCSFunction never raises a Lua error itself (a longjmp must not cross managed frames): it returns a
    // negative count with the message on top, and the Lua closure every function is registered through
    // (LuaState.PushFunction) raises it with error().
    public static class LuaDLL
    {
        internal static Lua Get(IntPtr L) => Lua.FromIntPtr(L);

        public static int lua_gettop(IntPtr L) => Get(L).GetTop();
        public static int lua_isuserdata(IntPtr L, int idx) => Get(L).IsUserData(idx) ? 1 : 0;
        public static LuaTypes lua_type(IntPtr L, int idx) => (LuaTypes)(int)Get(L).Type(idx);
        public static void lua_pushboolean(IntPtr L, bool b) => Get(L).PushBoolean(b);
        public static void lua_pushinteger(IntPtr L, long n) => Get(L).PushInteger(n);
        public static void lua_pushnumber(IntPtr L, double n) => Get(L).PushNumber(n);
        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null) Get(L).PushNil(); else Get(L).PushString(s);
        }
        public static double lua_tonumber(IntPtr L, int idx) => Get(L).ToNumber(idx);

        public static double luaL_checknumber(IntPtr L, int idx)
        {
            Lua l = Get(L);
            if (!l.IsNumber(idx)) throw ArgError(l, idx, "number");
            return l.ToNumber(idx);
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            Lua l = Get(L);
            if (!l.IsBoolean(idx)) throw ArgError(l, idx, "boolean");
            return l.ToBoolean(idx);
        }

        internal static LuaException ArgError(Lua l, int idx, string expected) =>
            new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", idx, expected, l.TypeName(idx)));

        public static int luaL_throw(IntPtr L, string message)
        {
            Get(L).PushString(message);
            return -1;
        }

        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            return luaL_throw(L, msg ?? e.Message);
        }
    }
}
