/*
 * Binds Unity's CustomYieldInstruction to Lua, registering it with System.Object as its base type.
 * It exposes the enumerator methods MoveNext and Reset plus the read-only properties keepWaiting
 * and Current. The two methods check the argument count and receiver type before calling into the
 * instance. The property getters only cast the value at slot 1 and rely on the catch block to
 * report a nil or wrong receiver.
 */
using System;
using LuaInterface;

public class UnityEngine_CustomYieldInstructionWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.CustomYieldInstruction), typeof(System.Object));
		L.RegFunction("MoveNext", MoveNext);
		L.RegFunction("Reset", Reset);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("keepWaiting", get_keepWaiting, null);
		L.RegVar("Current", get_Current, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveNext(IntPtr L)
	{
		try
		{
			// The receiver is the only argument expected, as in obj:MoveNext(), and CheckObject
			// rejects a slot 1 value that is not a CustomYieldInstruction before any call is made.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.CustomYieldInstruction obj = (UnityEngine.CustomYieldInstruction)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.CustomYieldInstruction));
			bool o = obj.MoveNext();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.CustomYieldInstruction obj = (UnityEngine.CustomYieldInstruction)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.CustomYieldInstruction));
			obj.Reset();
			// Reset pushes nothing, so zero results are reported to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_keepWaiting(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// This is a reference-type cast, so a nil receiver gives null here, and the property
			// read on the next line throws NullReferenceException.
			UnityEngine.CustomYieldInstruction obj = (UnityEngine.CustomYieldInstruction)o;
			bool ret = obj.keepWaiting;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index keepWaiting on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Current(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.CustomYieldInstruction obj = (UnityEngine.CustomYieldInstruction)o;
			// Current is typed as System.Object, so it is pushed through the object overload of
			// Push.
			System.Object ret = obj.Current;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Current on a nil value" : e.Message);
		}
	}
}
