/*
 * Lets Lua drive LuaFramework.TeldarexPingSearch components: start a ping over a string array with
 * two numbers truncated to int, call Update directly, compare instances, and get or set the
 * pingResult callback and the allPingList ArrayList. The PingResult function registered last
 * builds a PingResult delegate from a Lua function, and that delegate can then be stored in
 * pingResult. Assigning a bare Lua function to pingResult performs the same wrapping. The instance
 * getters and setters read the component from stack slot 1, so a nil or wrong receiver ends in a
 * Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes LuaFramework.TeldarexPingSearch to Lua with MonoBehaviour as its base, so members not
/// registered here resolve through the Unity component bindings.
/// </summary>
public class LuaFramework_TeldarexPingSearchWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.TeldarexPingSearch), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("StartPing", StartPing);
		L.RegFunction("Update", Update);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("pingResult", get_pingResult, set_pingResult);
		L.RegVar("allPingList", get_allPingList, set_allPingList);
		// PingResult is registered as a function, so PingResult(fn) or PingResult(fn, tbl) in Lua
		// builds the delegate type.
		L.RegFunction("PingResult", LuaFramework_TeldarexPingSearch_PingResult);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartPing(IntPtr L)
	{
		try
		{
			// Expects the receiver plus three arguments: a string array, then two numbers.
			ToLua.CheckArgsCount(L, 4);
			LuaFramework.TeldarexPingSearch obj = (LuaFramework.TeldarexPingSearch)ToLua.CheckObject(L, 1, typeof(LuaFramework.TeldarexPingSearch));
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			// The cast truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1 before reaching
			// StartPing.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.StartPing(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.TeldarexPingSearch obj = (LuaFramework.TeldarexPingSearch)ToLua.CheckObject(L, 1, typeof(LuaFramework.TeldarexPingSearch));
			obj.Update();
			return 0;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object equality rather than reference equality, so a destroyed
			// component compares equal to null. A non-Unity value in either slot makes the cast
			// throw, which is reported as a Lua error.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception ex)
		{
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pingResult(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPingSearch self = (LuaFramework.TeldarexPingSearch)obj;
			LuaFramework.TeldarexPingSearch.PingResult ret = self.pingResult;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// When slot 1 yielded no object, the dereference of self is what threw, so the message
			// names the nil receiver; otherwise the real exception text is kept.
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index pingResult on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_allPingList(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPingSearch self = (LuaFramework.TeldarexPingSearch)obj;
			System.Collections.ArrayList ret = self.allPingList;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index allPingList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pingResult(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPingSearch self = (LuaFramework.TeldarexPingSearch)obj;
			LuaFramework.TeldarexPingSearch.PingResult arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			// A Lua function is wrapped into a PingResult delegate through DelegateFactory. Any
			// other value must already be a PingResult, for instance one made by the PingResult
			// constructor, or CheckObject raises a Lua error.
			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (LuaFramework.TeldarexPingSearch.PingResult)ToLua.CheckObject(L, 2, typeof(LuaFramework.TeldarexPingSearch.PingResult));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldarexPingSearch.PingResult), func) as LuaFramework.TeldarexPingSearch.PingResult;
			}

			self.pingResult = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index pingResult on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_allPingList(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPingSearch self = (LuaFramework.TeldarexPingSearch)obj;
			System.Collections.ArrayList arg0 = (System.Collections.ArrayList)ToLua.CheckObject(L, 2, typeof(System.Collections.ArrayList));
			// The list is replaced by reference, not copied element by element.
			self.allPingList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index allPingList on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LuaFramework_TeldarexPingSearch_PingResult(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);

			// With one argument the delegate wraps the bare function. With two or more, slot 2
			// must be a table, which is passed to DelegateFactory with the function, and any
			// further arguments are ignored. Zero arguments already fail at CheckLuaFunction
			// above.
			if (count == 1)
			{
				Delegate ret = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldarexPingSearch.PingResult), arg0);
				ToLua.Push(L, ret);
			}
			else
			{
				LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
				Delegate ret = DelegateFactory.CreateDelegate(typeof(LuaFramework.TeldarexPingSearch.PingResult), arg0, arg1);
				ToLua.Push(L, ret);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
