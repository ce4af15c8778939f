/*
 * Both callbacks share one shape: require exactly two arguments, read the GameObject from stack
 * slot 1 and a Type from slot 2, call Unity, push the component and return 1 as the count of
 * results; any exception goes back to Lua as an error.
 */
using System;
using LuaInterface;

/// <summary>
/// Only what scripts need to reach a panel's components: go:GetComponent(type) and go:AddComponent(type),
/// with the type from typeof(LuaFramework.LuaBehaviour).
/// </summary>
public class UnityEngine_GameObjectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.GameObject), typeof(UnityEngine.Object));
		L.RegFunction("AddComponent", AddComponent);
		L.RegFunction("GetComponent", GetComponent);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddComponent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			// The second argument must be a Type object, such as Lua's typeof gives for a
			// registered class.
			Type arg0 = (Type)ToLua.CheckObject(L, 2, typeof(Type));
			UnityEngine.Component o = obj.AddComponent(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetComponent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject obj = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			Type arg0 = (Type)ToLua.CheckObject(L, 2, typeof(Type));
			// Unity returns null when the object has no component of that type, and that null is
			// what gets pushed.
			UnityEngine.Component o = obj.GetComponent(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
