/*
 * Exposes the TerrainRenderFlags enum to Lua as read-only values plus an IntToEnum converter.
 * Register binds each getter to the LuaState. Each getter pushes one enum value and returns 1, the
 * number of results Lua receives.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UnityEngine_TerrainRenderFlagsWrap
{
    public static void Register(LuaState L)
    {
        L.BeginEnum(typeof(TerrainRenderFlags));
        // A null setter makes each value read-only from Lua.
        L.RegVar("heightmap", get_heightmap, null);
        L.RegVar("trees", get_trees, null);
        L.RegVar("details", get_details, null);
        L.RegVar("all", get_all, null);
        L.RegFunction("IntToEnum", IntToEnum);
        L.EndEnum();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_heightmap(IntPtr L)
    {
        ToLua.Push(L, TerrainRenderFlags.heightmap);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_trees(IntPtr L)
    {
        ToLua.Push(L, TerrainRenderFlags.trees);
        return 1;
    }


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_details(IntPtr L)
    {
        ToLua.Push(L, TerrainRenderFlags.details);
        return 1;
    }


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_all(IntPtr L)
    {
        ToLua.Push(L, TerrainRenderFlags.all);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // The Lua number arrives as a double, so the cast truncates it, e.g. 2.7 becomes 2.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        // The cast does not check that the integer matches a named member.
        TerrainRenderFlags o = (TerrainRenderFlags)arg0;
        ToLua.Push(L, o);
        return 1;
    }
}
