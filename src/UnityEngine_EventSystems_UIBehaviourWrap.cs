/*
 * Exposes UIBehaviour to Lua. Register declares the class with MonoBehaviour as its base and binds
 * two query methods, equality and string conversion. Each callback checks the argument count,
 * reads its operands from the Lua stack, pushes one boolean and returns 1 as the count of results.
 * Any exception is turned into a Lua error by toluaL_exception instead of crossing back into
 * native code. Register has to run on a LuaState before Lua code can call these functions.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UnityEngine_EventSystems_UIBehaviourWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UIBehaviour), typeof(MonoBehaviour));
		L.RegFunction("IsActive", new LuaInterface.LuaCSFunction(IsActive));
		L.RegFunction("IsDestroyed", new LuaInterface.LuaCSFunction(IsDestroyed));
		// __eq is the Lua metamethod behind ==, so a comparison in Lua goes through
		// UnityEngine.Object's == operator.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsActive(System.IntPtr L)
	{
		try
		{
			// Exactly one argument, the receiver, is accepted; any other count raises a Lua error
			// through the catch.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.EventSystems.UIBehaviour obj = (UnityEngine.EventSystems.UIBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.EventSystems.UIBehaviour));
			{
				bool include = obj.IsActive();
				LuaInterface.LuaDLL.lua_pushboolean(L, include);
			}
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsDestroyed(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.EventSystems.UIBehaviour obj = (UnityEngine.EventSystems.UIBehaviour)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.EventSystems.UIBehaviour));
			{
				bool include = obj.IsDestroyed();
				LuaInterface.LuaDLL.lua_pushboolean(L, include);
			}
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used here, not CheckObject, so the operands are not checked against
			// UIBehaviour. A value that is not a UnityEngine.Object fails the cast and is reported
			// through the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
				bool o = arg0 == arg1;
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
