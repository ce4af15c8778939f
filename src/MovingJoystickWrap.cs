/// <summary>
/// Exposes MovingJoystick to Lua through the ToLua binding. Register declares a Lua class for it
/// and attaches one method, a constructor, a string conversion and four read-write fields, each
/// backed by a static callback. Every callback reads its arguments from the Lua stack at L, calls
/// into the C# object, pushes any result and returns how many values it pushed. Exceptions are
/// caught inside each callback and passed to toluaL_exception, so they surface as Lua errors
/// instead of leaving the callback. Lua code sees these members only after Register has run.
/// </summary>
public class MovingJoystickWrap
{
	/// <summary>
	/// Each delegate is created on first use and then reused, so calling Register again neither
	/// builds new delegates nor drops the references held here.
	/// </summary>
	static LuaInterface.LuaCSFunction _m0;
	static LuaInterface.LuaCSFunction _m1;
	static LuaInterface.LuaCSFunction _m2;
	static LuaInterface.LuaCSFunction _g0;
	static LuaInterface.LuaCSFunction _s0;
	static LuaInterface.LuaCSFunction _g1;
	static LuaInterface.LuaCSFunction _s1;
	static LuaInterface.LuaCSFunction _g2;
	static LuaInterface.LuaCSFunction _s2;
	static LuaInterface.LuaCSFunction _g3;
	static LuaInterface.LuaCSFunction _s3;
	public static void Register(LuaInterface.LuaState L)
	{
		// Members registered between BeginClass and EndClass are attached to the MovingJoystick
		// class table, so every RegFunction and RegVar call must stay before EndClass.
		L.BeginClass(typeof(MovingJoystick), typeof(System.Object), null);
		L.RegFunction("Axis2Angle", _m0 ?? (_m0 = Axis2Angle));
		L.RegFunction("New", _m1 ?? (_m1 = _CreateMovingJoystick));
		L.RegFunction("__tostring", _m2 ?? (_m2 = LuaInterface.ToLua.op_ToString));
		// Each field pairs a getter and a setter: reading the field from Lua runs the get
		// callback, and assigning to it runs the set callback.
		L.RegVar("joystickName", _g0 ?? (_g0 = get_joystickName), _s0 ?? (_s0 = set_joystickName));
		L.RegVar("joystickAxis", _g1 ?? (_g1 = get_joystickAxis), _s1 ?? (_s1 = set_joystickAxis));
		L.RegVar("joystickValue", _g2 ?? (_g2 = get_joystickValue), _s2 ?? (_s2 = set_joystickValue));
		L.RegVar("joystick", _g3 ?? (_g3 = get_joystick), _s3 ?? (_s3 = set_joystick));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateMovingJoystick(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// A constructor call only succeeds with no arguments; for example, New(1) leaves a
			// count of 1 and raises the error below instead of building an object.
			if (count == 0)
			{
				MovingJoystick obj = new MovingJoystick();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: MovingJoystick.New");
			}
		}
		catch (System.Exception e)
		{
			// Any exception thrown while building or pushing the object comes back to Lua as an
			// error from this call.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Axis2Angle(System.IntPtr L)
	{
		try
		{
			// Called as obj:Axis2Angle(flag), so position 1 is the instance and position 2 the
			// boolean; any other argument count raises an error before the object is read.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			MovingJoystick obj = (MovingJoystick)LuaInterface.ToLua.CheckObject(L, 1, typeof(MovingJoystick));
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			float o = obj.Axis2Angle(arg0);
			// The float result reaches Lua as a single number, hence the return of 1.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_joystickName(System.IntPtr L)
	{
		// o is declared outside the try so the catch can tell whether position 1 held an object:
		// if o is still null the error reads as indexing a nil value, otherwise the exception's
		// own message is kept.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			MovingJoystick obj = (MovingJoystick)o;
			System.String ret = obj.joystickName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index joystickName on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_joystickAxis(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			MovingJoystick obj = (MovingJoystick)o;
			UnityEngine.Vector2 ret = obj.joystickAxis;
			// The Vector2 is handed to ToLua's Push, which puts it on the stack as one value.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index joystickAxis on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_joystickValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			MovingJoystick obj = (MovingJoystick)o;
			UnityEngine.Vector2 ret = obj.joystickValue;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index joystickValue on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_joystick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			MovingJoystick obj = (MovingJoystick)o;
			EasyJoystick ret = obj.joystick;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index joystick on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_joystickName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			MovingJoystick obj = (MovingJoystick)o;
			// CheckString raises an error if the assigned value is not a string.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.joystickName = arg0;
			// Setters push nothing, so they return 0.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index joystickName on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_joystickAxis(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			MovingJoystick obj = (MovingJoystick)o;
			// The new value comes from position 2, which holds the right-hand side of an
			// assignment such as obj.joystickAxis = v.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.joystickAxis = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index joystickAxis on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_joystickValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			MovingJoystick obj = (MovingJoystick)o;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.joystickValue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index joystickValue on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_joystick(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			MovingJoystick obj = (MovingJoystick)o;
			// The assigned value must be an EasyJoystick object at position 2, checked before the
			// field is changed.
			EasyJoystick arg0 = (EasyJoystick)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(EasyJoystick));
			obj.joystick = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index joystick on a nil value" : e.Message);
		}
	}
}
