/*
 * Exposes UnityEngine.FogMode to Lua as an enum table. Each of the three members is registered
 * with a getter and no setter. IntToEnum turns a Lua number into a FogMode value.
 */
using System;
using LuaInterface;

public class UnityEngine_FogModeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.FogMode));
		L.RegVar("Linear", get_Linear, null);
		L.RegVar("Exponential", get_Exponential, null);
		L.RegVar("ExponentialSquared", get_ExponentialSquared, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Linear(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.FogMode.Linear);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Exponential(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.FogMode.Exponential);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ExponentialSquared(IntPtr L)
	{
		LuaInterface.ToLua.Push(L, UnityEngine.FogMode.ExponentialSquared);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber returns a double, and the cast truncates toward zero, so 1.9 becomes 1. The
		// result is not checked against the defined members, so an unlisted int still yields a
		// FogMode.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		UnityEngine.FogMode o = (UnityEngine.FogMode)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
