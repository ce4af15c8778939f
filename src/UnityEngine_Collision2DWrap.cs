/// <summary>
/// Exposes UnityEngine.Collision2D to Lua scripts through LuaInterface. Register builds the Lua
/// class table and binds the constructor, GetContacts, __tostring and nine read-only properties to
/// static callbacks in this class. Each callback gets the raw Lua state, reads its arguments from
/// the Lua stack, calls the matching Collision2D member, pushes the result and returns how many
/// values it pushed. No callback lets a C# exception escape: each catches it and passes it to
/// toluaL_exception, which turns it into a Lua error.
/// </summary>
public class UnityEngine_Collision2DWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass bracket the registrations, so every RegFunction and RegVar
		// between them lands on the Collision2D class table, whose base type is given as
		// System.Object.
		L.BeginClass(typeof(UnityEngine.Collision2D), typeof(System.Object));
		L.RegFunction("GetContacts", new LuaInterface.LuaCSFunction(GetContacts));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_Collision2D));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Passing null as the setter makes each of these properties read-only from Lua, because no
		// C# handler exists for assignment.
		L.RegVar("collider", new LuaInterface.LuaCSFunction(get_collider), null);
		L.RegVar("otherCollider", new LuaInterface.LuaCSFunction(get_otherCollider), null);
		L.RegVar("rigidbody", new LuaInterface.LuaCSFunction(get_rigidbody), null);
		L.RegVar("otherRigidbody", new LuaInterface.LuaCSFunction(get_otherRigidbody), null);
		L.RegVar("transform", new LuaInterface.LuaCSFunction(get_transform), null);
		L.RegVar("gameObject", new LuaInterface.LuaCSFunction(get_gameObject), null);
		L.RegVar("contacts", new LuaInterface.LuaCSFunction(get_contacts), null);
		L.RegVar("relativeVelocity", new LuaInterface.LuaCSFunction(get_relativeVelocity), null);
		L.RegVar("enabled", new LuaInterface.LuaCSFunction(get_enabled), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this static method as a LuaCSFunction callback that the native Lua
	/// runtime calls through a function pointer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_Collision2D(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the no-argument form constructs an object; New called with one or more
			// arguments raises a Lua error instead.
			if (count == 0)
			{
				UnityEngine.Collision2D obj = new UnityEngine.Collision2D();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.Collision2D.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetContacts(System.IntPtr L)
	{
		try
		{
			// With Lua method syntax c:GetContacts(arr), the collision arrives as argument 1, so
			// exactly two stack slots are required: self and the array.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Collision2D obj = (UnityEngine.Collision2D)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Collision2D));
			UnityEngine.ContactPoint2D[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.ContactPoint2D>(L, 2);
			// Only the integer that GetContacts returns is pushed back, so the Lua caller receives
			// one number.
			int o = obj.GetContacts(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_collider(System.IntPtr L)
	{
		// o is declared and set to null outside the try so the catch can tell a nil self from
		// other failures. If self is nil, the cast yields null, obj.collider throws, and the error
		// reads "attempt to index collider on a nil value". If self is a non-null object of
		// another type, the cast throws and its own message is reported.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Collision2D obj = (UnityEngine.Collision2D)o;
			UnityEngine.Collider2D ret = obj.collider;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index collider on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_otherCollider(System.IntPtr L)
	{
		// Same error pattern as get_collider, with the property name changed in the nil message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Collision2D obj = (UnityEngine.Collision2D)o;
			UnityEngine.Collider2D ret = obj.otherCollider;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index otherCollider on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_rigidbody(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Collision2D obj = (UnityEngine.Collision2D)o;
			UnityEngine.Rigidbody2D ret = obj.rigidbody;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index rigidbody on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_otherRigidbody(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Collision2D obj = (UnityEngine.Collision2D)o;
			UnityEngine.Rigidbody2D ret = obj.otherRigidbody;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index otherRigidbody on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_transform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Collision2D obj = (UnityEngine.Collision2D)o;
			// The transform and gameObject getters return whatever Collision2D reports and pass it
			// to the generic Push overload unchanged.
			UnityEngine.Transform ret = obj.transform;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index transform on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_gameObject(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Collision2D obj = (UnityEngine.Collision2D)o;
			UnityEngine.GameObject ret = obj.gameObject;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index gameObject on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_contacts(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Collision2D obj = (UnityEngine.Collision2D)o;
			// contacts hands back a whole array as one Lua value, while GetContacts works on an
			// array the caller supplies.
			UnityEngine.ContactPoint2D[] ret = obj.contacts;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index contacts on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_relativeVelocity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Collision2D obj = (UnityEngine.Collision2D)o;
			// Vector2 is a struct, so ret is a value copy, and Push is resolved to its Vector2
			// overload at compile time.
			UnityEngine.Vector2 ret = obj.relativeVelocity;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index relativeVelocity on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_enabled(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Collision2D obj = (UnityEngine.Collision2D)o;
			System.Boolean ret = obj.enabled;
			// A bool goes straight onto the stack as a Lua boolean through lua_pushboolean, not
			// through the ToLua.Push overloads the other getters use.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index enabled on a nil value" : e.Message);
		}
	}
}
