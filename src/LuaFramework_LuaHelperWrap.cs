/*
 * Registers LuaHelper as a class deriving from object with a single static function, whose C#
 * exceptions come back to Lua as errors.
 */
using System;
using LuaInterface;

/// <summary>
/// Hands the PanelManager to Lua: LuaFramework.LuaHelper.GetPanelManager().
/// </summary>
public class LuaFramework_LuaHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.LuaHelper), typeof(object));
		L.RegFunction("GetPanelManager", GetPanelManager);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPanelManager(IntPtr L)
	{
		try
		{
			// Any argument passed from Lua is rejected with an error.
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.PanelManager o = LuaFramework.LuaHelper.GetPanelManager();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
