/// <summary>
/// Exposes the UnityEngine.CombineInstance struct to Lua as a class with no base, a constructor, a
/// string conversion and five read-write properties. Because the type is a value type, each
/// callback unboxes a copy of the struct held in Lua stack slot 1. Getters read one field of that
/// copy and push it. Setters change the copy and then call SetBack to write it into slot 1, which
/// is how an assignment made from Lua reaches the stored value. Errors are caught and raised as Lua
/// errors, with a nil-index message when slot 1 held nothing.
/// </summary>
public class UnityEngine_CombineInstanceWrap {
    public static void Register(LuaInterface.LuaState L) {
        L.BeginClass(typeof(UnityEngine.CombineInstance), null, null);
        L.RegFunction("New", _CreateUnityEngine_CombineInstance);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        L.RegVar("mesh", get_mesh, set_mesh);
        L.RegVar("subMeshIndex", get_subMeshIndex, set_subMeshIndex);
        L.RegVar("transform", get_transform, set_transform);
        L.RegVar("lightmapScaleOffset", get_lightmapScaleOffset, set_lightmapScaleOffset);
        L.RegVar("realtimeLightmapScaleOffset", get_realtimeLightmapScaleOffset, set_realtimeLightmapScaleOffset);
        L.EndClass();
    }
    /// <summary>
    /// Unlike the Collision constructor, this has no argument count check and no try block: any
    /// arguments are ignored and a default-initialised struct is pushed by value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateUnityEngine_CombineInstance(System.IntPtr L) {
        UnityEngine.CombineInstance obj = new UnityEngine.CombineInstance();
        LuaInterface.ToLua.PushValue(L, obj);
        return 1;
    }
    /// <summary>
    /// Unboxing with (CombineInstance)o throws NullReferenceException when o is null, which the
    /// catch reports as indexing a nil value. A boxed value of another type throws
    /// InvalidCastException, and that exception's own message is used.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_mesh(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.CombineInstance obj = (UnityEngine.CombineInstance)o;
            UnityEngine.Mesh ret = obj.mesh;
            LuaInterface.ToLua.Push(L, (UnityEngine.Object)ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index mesh on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_subMeshIndex(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.CombineInstance obj = (UnityEngine.CombineInstance)o;
            int ret = obj.subMeshIndex;
            // subMeshIndex is pushed directly as a Lua integer, with no ToLua wrapping.
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index subMeshIndex on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_transform(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.CombineInstance obj = (UnityEngine.CombineInstance)o;
            UnityEngine.Matrix4x4 ret = obj.transform;
            // Matrix4x4 is pushed with PushValue, while the Vector4 fields below go through Push.
            LuaInterface.ToLua.PushValue(L, ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index transform on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_lightmapScaleOffset(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.CombineInstance obj = (UnityEngine.CombineInstance)o;
            UnityEngine.Vector4 ret = obj.lightmapScaleOffset;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index lightmapScaleOffset on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_realtimeLightmapScaleOffset(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.CombineInstance obj = (UnityEngine.CombineInstance)o;
            UnityEngine.Vector4 ret = obj.realtimeLightmapScaleOffset;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index realtimeLightmapScaleOffset on a nil value");
        }
    }
    /// <summary>
    /// Setter pattern: obj is a local copy, so the assignment alone would change nothing Lua can
    /// see. SetBack stores the modified copy back into slot 1, and returning 0 means the assignment
    /// yields no Lua results.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_mesh(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.CombineInstance obj = (UnityEngine.CombineInstance)o;
            // CheckUnityObject validates slot 2 against Mesh before the field is written, so a
            // wrong type fails before obj changes.
            UnityEngine.Mesh arg0 = (UnityEngine.Mesh)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Mesh));
            obj.mesh = arg0;
            // Without this line set_mesh would have no visible effect, because the struct in slot
            // 1 would keep its old mesh.
            LuaInterface.ToLua.SetBack(L, 1, obj);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index mesh on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_subMeshIndex(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.CombineInstance obj = (UnityEngine.CombineInstance)o;
            // luaL_checknumber raises an error on a non-number and returns a double. The int cast
            // drops any fraction, so 2.7 becomes 2 and -1.5 becomes -1.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.subMeshIndex = arg0;
            LuaInterface.ToLua.SetBack(L, 1, obj);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index subMeshIndex on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_transform(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.CombineInstance obj = (UnityEngine.CombineInstance)o;
            // CheckObject checks that slot 2 holds a Matrix4x4 before it is unboxed.
            UnityEngine.Matrix4x4 arg0 = (UnityEngine.Matrix4x4)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Matrix4x4));
            obj.transform = arg0;
            LuaInterface.ToLua.SetBack(L, 1, obj);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index transform on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_lightmapScaleOffset(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.CombineInstance obj = (UnityEngine.CombineInstance)o;
            // Slot 2 is converted with ToVector4 rather than with a Check helper like the mesh and
            // transform setters use.
            UnityEngine.Vector4 arg0 = LuaInterface.ToLua.ToVector4(L, 2);
            obj.lightmapScaleOffset = arg0;
            LuaInterface.ToLua.SetBack(L, 1, obj);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index lightmapScaleOffset on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_realtimeLightmapScaleOffset(System.IntPtr L) {
        object o = null;
        try {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.CombineInstance obj = (UnityEngine.CombineInstance)o;
            UnityEngine.Vector4 arg0 = LuaInterface.ToLua.ToVector4(L, 2);
            obj.realtimeLightmapScaleOffset = arg0;
            // As in every setter here, the write-back must come after the field assignment so that
            // slot 1 receives the updated copy.
            LuaInterface.ToLua.SetBack(L, 1, obj);
            return 0;
        } catch (System.Exception e) {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o != null ? e.Message : "attempt to index realtimeLightmapScaleOffset on a nil value");
        }
    }
}
