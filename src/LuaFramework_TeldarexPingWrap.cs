/*
 * Gives Lua access to a single-address LuaFramework.TeldarexPing component: StartPing with one
 * address string, a direct Update call, Unity equality, and the ms, address and pingResult fields.
 * Every instance accessor reads the component from stack slot 1 and any new value from slot 2. A
 * nil receiver therefore surfaces as an "attempt to index ... on a nil value" error instead of a
 * bare null-reference message.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes LuaFramework.TeldarexPing to Lua. Here pingResult is held as a raw LuaFunction, not as a
/// delegate as in the search class.
/// </summary>
public class LuaFramework_TeldarexPingWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.TeldarexPing), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("StartPing", StartPing);
		L.RegFunction("Update", Update);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("ms", get_ms, set_ms);
		L.RegVar("address", get_address, set_address);
		L.RegVar("pingResult", get_pingResult, set_pingResult);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartPing(IntPtr L)
	{
		try
		{
			// Takes the receiver plus one address string; any other count, or a value CheckString
			// rejects, raises a Lua error before StartPing runs.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.TeldarexPing obj = (LuaFramework.TeldarexPing)ToLua.CheckObject(L, 1, typeof(LuaFramework.TeldarexPing));
			string arg0 = ToLua.CheckString(L, 2);
			obj.StartPing(arg0);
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
			// Only the receiver is passed, and any extra argument fails the count check.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.TeldarexPing obj = (LuaFramework.TeldarexPing)ToLua.CheckObject(L, 1, typeof(LuaFramework.TeldarexPing));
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
			// This is Unity object equality, as in the search wrapper, so destroyed components
			// compare equal to null.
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
	private static int get_ms(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPing self = (LuaFramework.TeldarexPing)obj;
			// ms is a string field and is pushed to Lua as a string, not a number.
			string ret = self.ms;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The message follows obj: null means slot 1 held no component.
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index ms on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_address(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPing self = (LuaFramework.TeldarexPing)obj;
			string ret = self.address;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index address on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pingResult(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPing self = (LuaFramework.TeldarexPing)obj;
			LuaFunction ret = self.pingResult;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index pingResult on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ms(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPing self = (LuaFramework.TeldarexPing)obj;
			// The new value is read from slot 2, must pass CheckString, and is stored as given.
			string arg0 = ToLua.CheckString(L, 2);
			self.ms = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index ms on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_address(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPing self = (LuaFramework.TeldarexPing)obj;
			string arg0 = ToLua.CheckString(L, 2);
			self.address = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index address on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pingResult(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.TeldarexPing self = (LuaFramework.TeldarexPing)obj;
			// CheckLuaFunction rejects any non-function value with a Lua error, leaving the
			// previous callback in place; get_pingResult later pushes this same reference back.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			self.pingResult = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj != null ? e.Message : "attempt to index pingResult on a nil value");
		}
	}
}
