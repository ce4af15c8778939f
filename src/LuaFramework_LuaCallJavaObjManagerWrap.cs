/*
 * Registers a Lua class derived from Manager that forwards CallJava and CallObjc, each taking
 * three strings and a Lua callback, to static methods on the manager. It also exposes an instance
 * method that takes a callback id, a static clear function, and the static int-keyed dictionary of
 * Lua callbacks as a read-write variable. Register binds these by name between BeginClass and
 * EndClass and must run before Lua uses the class.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public class LuaFramework_LuaCallJavaObjManagerWrap
{
	private static LuaCSFunction callJavaFunction;

	private static LuaCSFunction clearAllFuctionFunction;

	private static LuaCSFunction callObjcFunction;

	private static LuaCSFunction onCallBackMessageFunction;

	private static LuaCSFunction equalityFunction;

	private static LuaCSFunction toStringFunction;

	private static LuaCSFunction getCallBackDictFunction;

	private static LuaCSFunction setCallBackDictFunction;

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.LuaCallJavaObjManager), typeof(Manager));
		L.RegFunction("CallJava", callJavaFunction ?? (callJavaFunction = new LuaCSFunction(CallJava)));
		L.RegFunction("clearAllFuction", clearAllFuctionFunction ?? (clearAllFuctionFunction = new LuaCSFunction(clearAllFuction)));
		L.RegFunction("CallObjc", callObjcFunction ?? (callObjcFunction = new LuaCSFunction(CallObjc)));
		L.RegFunction("onCallBackMessage", onCallBackMessageFunction ?? (onCallBackMessageFunction = new LuaCSFunction(onCallBackMessage)));
		L.RegFunction("__eq", equalityFunction ?? (equalityFunction = new LuaCSFunction(op_Equality)));
		L.RegFunction("__tostring", toStringFunction ?? (toStringFunction = new LuaCSFunction(ToLua.op_ToString)));
		L.RegVar("callBackDict", getCallBackDictFunction ?? (getCallBackDictFunction = new LuaCSFunction(get_callBackDict)), setCallBackDictFunction ?? (setCallBackDictFunction = new LuaCSFunction(set_callBackDict)));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CallJava(IntPtr L)
	{
		try
		{
			// Expects exactly three strings followed by a Lua function. The target is static, so
			// no instance is read from the stack, and a wrong count or type becomes a Lua error in
			// the catch.
			ToLua.CheckArgsCount(L, 4);
			string source = ToLua.CheckString(L, 1);
			string sechme = ToLua.CheckString(L, 2);
			string param = ToLua.CheckString(L, 3);
			LuaFunction callback = ToLua.CheckLuaFunction(L, 4);
			LuaFramework.LuaCallJavaObjManager.CallJava(source, sechme, param, callback);
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int clearAllFuction(IntPtr L)
	{
		try
		{
			// Takes no arguments, and passing any raises an error instead of being ignored.
			ToLua.CheckArgsCount(L, 0);
			LuaFramework.LuaCallJavaObjManager.clearAllFuction();
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CallObjc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			string source = ToLua.CheckString(L, 1);
			string sechme = ToLua.CheckString(L, 2);
			string param = ToLua.CheckString(L, 3);
			LuaFunction callback = ToLua.CheckLuaFunction(L, 4);
			LuaFramework.LuaCallJavaObjManager.CallObjc(source, sechme, param, callback);
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int onCallBackMessage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Unlike the calls above, this is an instance method. Lua must use method syntax so
			// that the manager lands in slot 1 and the callback id string in slot 2.
			LuaFramework.LuaCallJavaObjManager obj = (LuaFramework.LuaCallJavaObjManager)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaCallJavaObjManager));
			string callbackId = ToLua.CheckString(L, 2);
			obj.onCallBackMessage(callbackId);
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = lhs == rhs;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_callBackDict(IntPtr L)
	{
		try
		{
			// Pushes the static dictionary object itself, so changes Lua makes through it affect
			// the dictionary the manager holds.
			ToLua.PushObject(L, LuaFramework.LuaCallJavaObjManager.callBackDict);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_callBackDict(IntPtr L)
	{
		try
		{
			// The assigned value is read from slot 2. It must be a Dictionary<int, LuaFunction>
			// and replaces the whole static dictionary rather than merging into it.
			Dictionary<int, LuaFunction> value = (Dictionary<int, LuaFunction>)ToLua.CheckObject(L, 2, typeof(Dictionary<int, LuaFunction>));
			LuaFramework.LuaCallJavaObjManager.callBackDict = value;
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}
}
