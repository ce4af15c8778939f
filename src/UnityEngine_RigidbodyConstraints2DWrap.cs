/*
 * Exposes the RigidbodyConstraints2D enum to Lua. Register opens an enum table, binds each member
 * name to a getter that pushes that constant, and adds IntToEnum for turning numbers into enum
 * values. Every callback returns 1, the count of values it leaves on the Lua stack.
 */
using System;
using LuaInterface;

public class UnityEngine_RigidbodyConstraints2DWrap
{
	/// <summary>
	/// Each delegate is created on the first Register call and cached here, so later calls reuse
	/// the same instance.
	/// </summary>
	static LuaCSFunction noneGetter;
	static LuaCSFunction freezePositionXGetter;
	static LuaCSFunction freezePositionYGetter;
	static LuaCSFunction freezeRotationGetter;
	static LuaCSFunction freezePositionGetter;
	static LuaCSFunction freezeAllGetter;
	static LuaCSFunction intToEnumFunction;

	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UnityEngine.RigidbodyConstraints2D));
		// The setter argument is null, so each member gets only a getter.
		L.RegVar("None", noneGetter ?? (noneGetter = get_None), null);
		L.RegVar("FreezePositionX", freezePositionXGetter ?? (freezePositionXGetter = get_FreezePositionX), null);
		L.RegVar("FreezePositionY", freezePositionYGetter ?? (freezePositionYGetter = get_FreezePositionY), null);
		L.RegVar("FreezeRotation", freezeRotationGetter ?? (freezeRotationGetter = get_FreezeRotation), null);
		L.RegVar("FreezePosition", freezePositionGetter ?? (freezePositionGetter = get_FreezePosition), null);
		L.RegVar("FreezeAll", freezeAllGetter ?? (freezeAllGetter = get_FreezeAll), null);
		L.RegFunction("IntToEnum", intToEnumFunction ?? (intToEnumFunction = IntToEnum));
		L.EndEnum();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method for calls from native code, which AOT builds such as
	/// IL2CPP need for callbacks handed to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints2D.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FreezePositionX(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints2D.FreezePositionX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FreezePositionY(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints2D.FreezePositionY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FreezeRotation(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints2D.FreezeRotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FreezePosition(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints2D.FreezePosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FreezeAll(IntPtr L)
	{
		ToLua.Push(L, UnityEngine.RigidbodyConstraints2D.FreezeAll);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Argument 1 is read as a Lua number, and the int cast truncates it toward zero, so 2.9
		// becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The enum cast does no range check, so any integer, such as the combined value 3, comes
		// back as an enum value even if no member has that value.
		UnityEngine.RigidbodyConstraints2D o = (UnityEngine.RigidbodyConstraints2D)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
