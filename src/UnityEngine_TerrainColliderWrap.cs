/*
 * Exposes UnityEngine.TerrainCollider to Lua. Register opens a class entry that derives from
 * Collider and binds a constructor, equality, string conversion and a terrainData property to
 * static callbacks. Each callback reads its arguments from the Lua stack, returns how many values
 * it pushed, and turns any managed exception into a Lua error. Each delegate is cached in a static
 * field the first time, so later registrations reuse the same instance.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UnityEngine_TerrainColliderWrap
{
	private static LuaCSFunction createFunction;

	private static LuaCSFunction equalityFunction;

	private static LuaCSFunction toStringFunction;

	private static LuaCSFunction getTerrainDataFunction;

	private static LuaCSFunction setTerrainDataFunction;

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TerrainCollider), typeof(Collider), null);
		L.RegFunction("New", (createFunction != null) ? createFunction : (createFunction = _CreateUnityEngine_TerrainCollider));
		L.RegFunction("__eq", (equalityFunction != null) ? equalityFunction : (equalityFunction = op_Equality));
		L.RegFunction("__tostring", (toStringFunction != null) ? toStringFunction : (toStringFunction = ToLua.op_ToString));
		// The property gets a getter and a setter callback, so Lua code can both read and assign
		// terrainData.
		L.RegVar("terrainData", (getTerrainDataFunction != null) ? getTerrainDataFunction : (getTerrainDataFunction = get_terrainData), (setTerrainDataFunction != null) ? setTerrainDataFunction : (setTerrainDataFunction = set_terrainData));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_TerrainCollider(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Only a call with no arguments constructs a collider; any other argument count raises
			// a Lua error.
			if (count == 0)
			{
				TerrainCollider obj = new TerrainCollider();
				ToLua.Push(L, obj);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.TerrainCollider.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object, so the comparison below uses Unity's
			// overloaded equality rather than plain reference equality.
			UnityEngine.Object self = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = self == obj;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_terrainData(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TerrainCollider terrainCollider = (TerrainCollider)obj;
			TerrainData terrainData = terrainCollider.terrainData;
			ToLua.Push(L, terrainData);
			result = 1;
		}
		catch (Exception ex)
		{
			// obj stays null when reading argument 1 threw or yielded nil, and the error then
			// reports indexing a nil value instead of the exception text.
			result = LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index terrainData on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_terrainData(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			TerrainCollider terrainCollider = (TerrainCollider)obj;
			// Argument 2 is checked as a TerrainData before the collider is changed.
			TerrainData terrainData = (TerrainData)((object)ToLua.CheckUnityObject(L, 2, typeof(TerrainData)));
			terrainCollider.terrainData = terrainData;
			// A setter pushes nothing, so it reports zero results.
			result = 0;
		}
		catch (Exception ex)
		{
			result = LuaDLL.toluaL_exception(L, ex, (obj != null) ? ex.Message : "attempt to index terrainData on a nil value");
		}
		return result;
	}
}
