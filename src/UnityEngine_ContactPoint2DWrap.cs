/*
 * Exposes Unity's ContactPoint2D struct to Lua scripts through the tolua binding layer. Register
 * opens a class entry on the LuaState, attaches a constructor, a string conversion and eleven
 * read-only properties, then closes the entry, so the BeginClass, Reg and EndClass calls must stay
 * in that order. Each property getter is a native callback that reads the value at stack slot 1
 * and unboxes it to the struct. It then pushes one field back onto the Lua stack and returns the
 * count of results pushed, turning any managed exception into a Lua error.
 */
using System;
using LuaInterface;

public class UnityEngine_ContactPoint2DWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing null as the base type registers the struct with no parent class on the Lua side.
		L.BeginClass(typeof(UnityEngine.ContactPoint2D), null);
		L.RegFunction("New", _CreateUnityEngine_ContactPoint2D);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// The null setter makes every field read-only from Lua, since no managed handler is given
		// for assignment.
		L.RegVar("point", get_point, null);
		L.RegVar("normal", get_normal, null);
		L.RegVar("separation", get_separation, null);
		L.RegVar("normalImpulse", get_normalImpulse, null);
		L.RegVar("tangentImpulse", get_tangentImpulse, null);
		L.RegVar("relativeVelocity", get_relativeVelocity, null);
		L.RegVar("collider", get_collider, null);
		L.RegVar("otherCollider", get_otherCollider, null);
		L.RegVar("rigidbody", get_rigidbody, null);
		L.RegVar("otherRigidbody", get_otherRigidbody, null);
		L.RegVar("enabled", get_enabled, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_ContactPoint2D(IntPtr L)
	{
		// The struct is built with all its backing fields zeroed, and any Lua arguments passed to
		// New are never read.
		LuaInterface.ToLua.PushValue(L, new UnityEngine.ContactPoint2D());
		// The return value is the number of results left on the Lua stack, here the one new
		// struct.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_point(IntPtr L)
	{
		// o starts as null so the catch block can tell a nil receiver apart from other failures.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Unboxing a null reference throws NullReferenceException, and a boxed value of
			// another type throws InvalidCastException; both land in the catch below.
			UnityEngine.ContactPoint2D obj = (UnityEngine.ContactPoint2D)o;
			UnityEngine.Vector2 ret = obj.point;
			// Vector2 goes through ToLua's typed Push overload rather than a raw number push.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Example: reading contact.point where contact is nil reports 'attempt to index point
			// on a nil value', while a wrong-typed receiver reports the InvalidCastException
			// message; the value toluaL_exception returns is handed back as the callback's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index point on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_normal(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ContactPoint2D obj = (UnityEngine.ContactPoint2D)o;
			UnityEngine.Vector2 ret = obj.normal;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index normal on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_separation(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ContactPoint2D obj = (UnityEngine.ContactPoint2D)o;
			float ret = obj.separation;
			// The float widens to a Lua number on push.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index separation on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_normalImpulse(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ContactPoint2D obj = (UnityEngine.ContactPoint2D)o;
			float ret = obj.normalImpulse;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index normalImpulse on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tangentImpulse(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ContactPoint2D obj = (UnityEngine.ContactPoint2D)o;
			float ret = obj.tangentImpulse;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tangentImpulse on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_relativeVelocity(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ContactPoint2D obj = (UnityEngine.ContactPoint2D)o;
			UnityEngine.Vector2 ret = obj.relativeVelocity;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index relativeVelocity on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_collider(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ContactPoint2D obj = (UnityEngine.ContactPoint2D)o;
			// Unlike the Vector2 and float getters, this pushes a Unity object reference.
			UnityEngine.Collider2D ret = obj.collider;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index collider on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_otherCollider(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ContactPoint2D obj = (UnityEngine.ContactPoint2D)o;
			UnityEngine.Collider2D ret = obj.otherCollider;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index otherCollider on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rigidbody(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ContactPoint2D obj = (UnityEngine.ContactPoint2D)o;
			UnityEngine.Rigidbody2D ret = obj.rigidbody;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index rigidbody on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_otherRigidbody(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ContactPoint2D obj = (UnityEngine.ContactPoint2D)o;
			UnityEngine.Rigidbody2D ret = obj.otherRigidbody;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index otherRigidbody on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ContactPoint2D obj = (UnityEngine.ContactPoint2D)o;
			bool ret = obj.enabled;
			// Pushed as a Lua boolean, not a number.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index enabled on a nil value" : e.Message);
		}
	}
}
