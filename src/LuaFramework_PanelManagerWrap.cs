/*
 * Exposes PanelManager to Lua, registered with Manager as its base so inherited members resolve
 * through that class's binding. Register must run before Lua uses it; afterwards CreatePanel
 * forwards a name and a Lua function to the manager, and __eq and __tostring give Unity-style
 * equality and printing.
 */
using System;
using LuaInterface;

public class LuaFramework_PanelManagerWrap
{
	private static LuaCSFunction CreatePanel_s;
	private static LuaCSFunction op_Equality_s;
	private static LuaCSFunction op_ToString_s;

	public LuaFramework_PanelManagerWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.PanelManager), typeof(Manager), null);
		L.RegFunction("CreatePanel", LuaFramework_PanelManagerWrap.CreatePanel_s = new LuaCSFunction(CreatePanel));
		L.RegFunction("__eq", LuaFramework_PanelManagerWrap.op_Equality_s = new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", LuaFramework_PanelManagerWrap.op_ToString_s = new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreatePanel(IntPtr L)
	{
		int result;
		try
		{
			// Three values: the manager as self, the panel name as a string, and a Lua function
			// passed through unchanged for the manager to call later.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.PanelManager panelManager = (LuaFramework.PanelManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.PanelManager));
			string name = ToLua.CheckString(L, 2);
			LuaFunction func = ToLua.CheckLuaFunction(L, 3);
			panelManager.CreatePanel(name, func);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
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
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded ==, so a destroyed manager compares equal to nil in Lua.
			bool b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
