/*
 * Binds the static asset lookups of LuaFramework.TeldaRexUtils to Lua, so scripts can fetch
 * sprites, textures, prefabs, Spine skeleton data, audio clips and materials by name, clear the
 * cache, and read or replace the static gameItemsCache dictionary. Register declares the class,
 * wires each Lua name to one of the callbacks below and closes the class, and every registration
 * must sit between BeginClass and EndClass. Each callback checks its argument count and types on
 * the Lua stack, forwards to the static C# member and pushes the result. It then returns how many
 * values it left for Lua, and toluaL_exception turns any C# exception into a Lua error.
 */
using System;
using LuaInterface;

public class LuaFramework_TeldaRexUtilsWrap
{
	public static void Register(LuaState L)
	{
		// The base type is plain object, so Lua can reach only the members registered below on
		// this class.
		L.BeginClass(typeof(LuaFramework.TeldaRexUtils), typeof(object));
		L.RegFunction("getSpriteByTexture", getSpriteByTexture);
		L.RegFunction("getSpriteByName", getSpriteByName);
		L.RegFunction("getTexture2DByName", getTexture2DByName);
		L.RegFunction("getTextureByName", getTextureByName);
		L.RegFunction("getPrefabByName", getPrefabByName);
		L.RegFunction("getSkeletonDataByName", getSkeletonDataByName);
		L.RegFunction("getAudioClipByName", getAudioClipByName);
		L.RegFunction("getMaterialByName", getMaterialByName);
		L.RegFunction("clearCache", clearCache);
		// Lua builds instances by calling New, and the callback enforces the argument rule.
		L.RegFunction("New", _CreateLuaFramework_TeldaRexUtils);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The static field is exposed as a property: Lua reads go through get_gameItemsCache and
		// Lua assignments go through set_gameItemsCache.
		L.RegVar("gameItemsCache", get_gameItemsCache, set_gameItemsCache);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_TeldaRexUtils(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an instance, so New() returns one object while
			// New(x), or any other count, raises a Lua error.
			if (count == 0)
			{
				LuaFramework.TeldaRexUtils obj = new LuaFramework.TeldaRexUtils();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.TeldaRexUtils.New");
			}
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getSpriteByTexture(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckUnityObject validates that slot 1 holds a Texture2D before the static method is
			// called.
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Texture2D));
			UnityEngine.Sprite o = LuaFramework.TeldaRexUtils.getSpriteByTexture(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getSpriteByName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.Sprite o = LuaFramework.TeldaRexUtils.getSpriteByName(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getTexture2DByName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.Texture2D o = LuaFramework.TeldaRexUtils.getTexture2DByName(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getTextureByName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.Texture o = LuaFramework.TeldaRexUtils.getTextureByName(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getPrefabByName(IntPtr L)
	{
		try
		{
			// Two arguments are required, the name in slot 1 and a boolean in slot 2, and they are
			// passed to getPrefabByName in that order; getPrefabByName("x") alone fails this count
			// check.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			UnityEngine.GameObject o = LuaFramework.TeldaRexUtils.getPrefabByName(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getSkeletonDataByName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			Spine.Unity.SkeletonDataAsset o = LuaFramework.TeldaRexUtils.getSkeletonDataByName(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getAudioClipByName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.AudioClip o = LuaFramework.TeldaRexUtils.getAudioClipByName(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int getMaterialByName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.Material o = LuaFramework.TeldaRexUtils.getMaterialByName(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int clearCache(IntPtr L)
	{
		try
		{
			// clearCache takes no arguments and returns 0 because nothing is pushed back to Lua.
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.TeldaRexUtils.clearCache();
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_gameItemsCache(IntPtr L)
	{
		try
		{
			// PushObject gives Lua a reference to the dictionary itself, so changes made through
			// it from Lua act on the same static cache.
			ToLua.PushObject(L, LuaFramework.TeldaRexUtils.gameItemsCache);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_gameItemsCache(IntPtr L)
	{
		try
		{
			// For this static field the assigned value is read from stack slot 2, and slot 1 is
			// not read. The value must be a Dictionary<object, object>; otherwise CheckObject
			// raises a Lua error and the cache is left unchanged.
			System.Collections.Generic.Dictionary<object, object> arg0 = (System.Collections.Generic.Dictionary<object, object>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<object, object>));
			LuaFramework.TeldaRexUtils.gameItemsCache = arg0;
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}
}
