/// <summary>
/// Exposes UnityEngine.Collision to Lua: Register declares the class with object as its base and
/// binds a constructor, GetEnumerator, a string conversion and seven properties, each with a getter
/// and a null setter. Every bound callback follows the Lua C-function contract: it reads its
/// arguments from the stack at L, pushes its results and returns how many it pushed. Getters take
/// the Collision from stack slot 1, read one property and push it through the ToLua overload that
/// matches the property's type. Exceptions inside a callback are caught and passed to
/// toluaL_exception, so they are raised as Lua errors.
/// </summary>
public class UnityEngine_CollisionWrap {
    public static void Register(LuaInterface.LuaState L) {
        L.BeginClass(typeof(UnityEngine.Collision), typeof(object), null);
        L.RegFunction("GetEnumerator", GetEnumerator);
        L.RegFunction("New", _CreateUnityEngine_Collision);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // No setter is passed, so these seven properties are registered only for reading.
        L.RegVar("relativeVelocity", get_relativeVelocity, null);
        L.RegVar("rigidbody", get_rigidbody, null);
        L.RegVar("collider", get_collider, null);
        L.RegVar("transform", get_transform, null);
        L.RegVar("gameObject", get_gameObject, null);
        L.RegVar("contacts", get_contacts, null);
        L.RegVar("impulse", get_impulse, null);
        L.EndClass();
    }
    /// <summary>
    /// Lua constructor Collision.New: only a call with no arguments builds an instance, while any
    /// argument, such as New(x), makes count 1 and raises the ctor error.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateUnityEngine_Collision(System.IntPtr L) {
        try {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 0) {
                UnityEngine.Collision obj = new UnityEngine.Collision();
                // Returning 1 tells Lua that the one value just pushed, the new Collision, is the
                // call's result.
                LuaInterface.ToLua.PushObject(L, obj);
                return 1;
            }
            return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.Collision.New");
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    /// <summary>
    /// Unlike the property getters, this requires exactly one argument and type-checks it with
    /// CheckObject, so a wrong or missing self raises an argument error instead of a cast failure.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetEnumerator(System.IntPtr L) {
        try {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            UnityEngine.Collision obj = (UnityEngine.Collision)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Collision));
            System.Collections.IEnumerator ret = obj.GetEnumerator();
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
        }
    }
    /// <summary>
    /// Getter pattern shared by every property below: o is declared outside the try so the catch
    /// can tell whether slot 1 held anything. When ToObject yields null, the cast passes null
    /// through, the property read throws, and the catch replaces the exception text with an
    /// attempt-to-index-nil message. A non-null o of the wrong type reports the
    /// InvalidCastException message instead.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_relativeVelocity(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Collision obj = (UnityEngine.Collision)o;
            UnityEngine.Vector3 ret = obj.relativeVelocity;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index relativeVelocity on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_rigidbody(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Collision obj = (UnityEngine.Collision)o;
            UnityEngine.Rigidbody ret = obj.rigidbody;
            // The cast to UnityEngine.Object picks the Push overload for Unity objects, and
            // collider, transform and gameObject do the same.
            LuaInterface.ToLua.Push(L, (UnityEngine.Object)ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index rigidbody on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_collider(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Collision obj = (UnityEngine.Collision)o;
            UnityEngine.Collider ret = obj.collider;
            LuaInterface.ToLua.Push(L, (UnityEngine.Object)ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index collider on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_transform(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Collision obj = (UnityEngine.Collision)o;
            UnityEngine.Transform ret = obj.transform;
            LuaInterface.ToLua.Push(L, (UnityEngine.Object)ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index transform on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_gameObject(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Collision obj = (UnityEngine.Collision)o;
            UnityEngine.GameObject ret = obj.gameObject;
            LuaInterface.ToLua.Push(L, (UnityEngine.Object)ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index gameObject on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_contacts(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Collision obj = (UnityEngine.Collision)o;
            UnityEngine.ContactPoint[] ret = obj.contacts;
            // Casting to System.Array selects the array overload of Push for the ContactPoint
            // array.
            LuaInterface.ToLua.Push(L, (System.Array)ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index contacts on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_impulse(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Collision obj = (UnityEngine.Collision)o;
            UnityEngine.Vector3 ret = obj.impulse;
            // impulse is a Vector3 and is pushed the same way as relativeVelocity.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index impulse on a nil value");
        }
    }
}
