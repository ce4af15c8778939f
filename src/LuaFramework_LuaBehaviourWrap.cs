/*
 * Exposes the behaviour class to Lua as a class with View as its base, so Lua scripts can add,
 * remove and clear click handlers on GameObjects and subscribe Lua functions to four delegate
 * events. Register must run on a LuaState before Lua code uses the class, and it binds each static
 * callback below by name. Each callback reads its arguments off the Lua stack, forwards them to
 * the C# object, and returns how many values it pushed back. Event members use a two-step
 * protocol: the getter hands Lua a named EventObject, and the setter gets it back carrying an add
 * or subtract operation and a Lua function.
 */
using System;
using LuaInterface;

public class LuaFramework_LuaBehaviourWrap
{
	/// <summary>
	/// Each LuaCSFunction is created on the first Register and kept in a static field. Later
	/// Register calls reuse the same delegate, and the delegate handed to native Lua stays
	/// referenced so it is not garbage collected.
	/// </summary>
	private static LuaCSFunction addClickFunction;

	private static LuaCSFunction removeClickFunction;

	private static LuaCSFunction clearClickFunction;

	private static LuaCSFunction equalityFunction;

	private static LuaCSFunction toStringFunction;

	private static LuaCSFunction getUpdateFucFunction;

	private static LuaCSFunction setUpdateFucFunction;

	private static LuaCSFunction getStartFucFunction;

	private static LuaCSFunction setStartFucFunction;

	private static LuaCSFunction getAwakeFucFunction;

	private static LuaCSFunction setAwakeFucFunction;

	private static LuaCSFunction getOnClickFucFunction;

	private static LuaCSFunction setOnClickFucFunction;

	private static LuaCSFunction luaFucBackFunction;

	public static void Register(LuaState L)
	{
		// Opens the class table, and every RegFunction and RegVar up to EndClass attaches to it,
		// so this order of calls must be kept.
		L.BeginClass(typeof(LuaFramework.LuaBehaviour), typeof(View));
		L.RegFunction("AddClick", addClickFunction ?? (addClickFunction = new LuaCSFunction(AddClick)));
		L.RegFunction("RemoveClick", removeClickFunction ?? (removeClickFunction = new LuaCSFunction(RemoveClick)));
		L.RegFunction("ClearClick", clearClickFunction ?? (clearClickFunction = new LuaCSFunction(ClearClick)));
		L.RegFunction("__eq", equalityFunction ?? (equalityFunction = new LuaCSFunction(op_Equality)));
		L.RegFunction("__tostring", toStringFunction ?? (toStringFunction = new LuaCSFunction(ToLua.op_ToString)));
		// Each event is registered as a variable with both a getter and a setter. The getter never
		// exposes the handler list; it only returns a marker object that the setter understands.
		L.RegVar("updateFuc", getUpdateFucFunction ?? (getUpdateFucFunction = new LuaCSFunction(get_updateFuc)), setUpdateFucFunction ?? (setUpdateFucFunction = new LuaCSFunction(set_updateFuc)));
		L.RegVar("startFuc", getStartFucFunction ?? (getStartFucFunction = new LuaCSFunction(get_startFuc)), setStartFucFunction ?? (setStartFucFunction = new LuaCSFunction(set_startFuc)));
		L.RegVar("awakeFuc", getAwakeFucFunction ?? (getAwakeFucFunction = new LuaCSFunction(get_awakeFuc)), setAwakeFucFunction ?? (setAwakeFucFunction = new LuaCSFunction(set_awakeFuc)));
		L.RegVar("onClickFuc", getOnClickFucFunction ?? (getOnClickFucFunction = new LuaCSFunction(get_onClickFuc)), setOnClickFucFunction ?? (setOnClickFucFunction = new LuaCSFunction(set_onClickFuc)));
		L.RegFunction("LuaFucBack", luaFucBackFunction ?? (luaFucBackFunction = new LuaCSFunction(LuaFramework_LuaBehaviour_LuaFucBack)));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddClick(IntPtr L)
	{
		try
		{
			// Slot 1 is the instance (Lua method-call syntax), slot 2 the GameObject and slot 3
			// the Lua function. A count other than three, or a wrong type in any slot, throws, and
			// the catch below turns that into a Lua error.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.LuaBehaviour obj = (LuaFramework.LuaBehaviour)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaBehaviour));
			UnityEngine.GameObject go = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			LuaFunction click = ToLua.CheckLuaFunction(L, 3);
			obj.AddClick(go, click);
			return 0;
		}
		catch (Exception exception)
		{
			// A C# exception is converted into a Lua error instead of crossing the native
			// boundary. The return value is what Lua receives from this call.
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.LuaBehaviour obj = (LuaFramework.LuaBehaviour)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaBehaviour));
			UnityEngine.GameObject go = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			// Only the GameObject is passed, so the C# method alone decides which handler is
			// removed.
			obj.RemoveClick(go);
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.LuaBehaviour obj = (LuaFramework.LuaBehaviour)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaBehaviour));
			obj.ClearClick();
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
			// ToObject does no type check, so either side may be nil. The cast to
			// UnityEngine.Object lets Unity's overloaded == treat a destroyed object as equal to
			// nil.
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
	private static int get_updateFuc(IntPtr L)
	{
		// Pushes a new EventObject tagged with the event's full name instead of the delegate.
		// Lua's + or - on it records the operation and the function, and the assignment hands it
		// to set_updateFuc. The other three getters work the same way with their own names.
		ToLua.Push(L, new EventObject("LuaFramework.LuaBehaviour.updateFuc"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_startFuc(IntPtr L)
	{
		ToLua.Push(L, new EventObject("LuaFramework.LuaBehaviour.startFuc"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_awakeFuc(IntPtr L)
	{
		ToLua.Push(L, new EventObject("LuaFramework.LuaBehaviour.awakeFuc"));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onClickFuc(IntPtr L)
	{
		ToLua.Push(L, new EventObject("LuaFramework.LuaBehaviour.onClickFuc"));
		return 1;
	}

	/// <summary>
	/// Handles obj.updateFuc = obj.updateFuc + f, or - f, from Lua. The startFuc, awakeFuc and
	/// onClickFuc setters below repeat this logic for their own events.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_updateFuc(IntPtr L)
	{
		try
		{
			LuaFramework.LuaBehaviour obj = (LuaFramework.LuaBehaviour)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaBehaviour));
			EventObject e = null;
			// Only userdata is accepted, that is, the EventObject produced by the getter and an
			// operator. A function, nil or number raises the Lua error below.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				e = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'LuaFramework.LuaBehaviour.updateFuc' can only appear on the left hand side of += or -= when used outside of the type 'LuaFramework.LuaBehaviour'");
			}
			if (e.op == EventOp.Add)
			{
				// Each add wraps the Lua function in a new LuaFucBack and appends it, so adding
				// the same function twice subscribes it twice.
				LuaFramework.LuaBehaviour.LuaFucBack value = (LuaFramework.LuaBehaviour.LuaFucBack)DelegateFactory.CreateDelegate(typeof(LuaFramework.LuaBehaviour.LuaFucBack), e.func);
				obj.updateFuc += value;
			}
			else if (e.op == EventOp.Sub)
			{
				// Reads the event's current delegate by member name, then walks its invocation
				// list for a handler whose target is a LuaDelegate wrapping the same Lua function.
				MulticastDelegate cl = (LuaFramework.LuaBehaviour.LuaFucBack)LuaMisc.GetEventHandler(obj, typeof(LuaFramework.LuaBehaviour), "updateFuc");
				Delegate[] invocationList = cl.GetInvocationList();
				LuaState state = LuaState.Get(L);
				int j = 0;
				while (j < invocationList.Length)
				{
					cl = (LuaFramework.LuaBehaviour.LuaFucBack)invocationList[j];
					LuaDelegate ld = cl.Target as LuaDelegate;
					// Skips entries not built from Lua and entries wrapping a different function.
					// For example, with handlers [A wrapping f, B wrapping g], removing g skips A
					// at j=0 and matches B at j=1.
					if (ld == null || !(ld.func == e.func))
					{
						j++;
						continue;
					}
					// Only the first match is removed before the break, so a function added twice
					// needs two subtractions.
					obj.updateFuc -= (LuaFramework.LuaBehaviour.LuaFucBack)cl;
					// The removed handler's Lua reference is queued on the state for later
					// disposal instead of being disposed here.
					state.DelayDispose(ld.func);
					break;
				}
				// The function carried by the EventObject served only for comparison, and it is
				// released whether or not a match was found.
				e.func.Dispose();
			}
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_startFuc(IntPtr L)
	{
		try
		{
			LuaFramework.LuaBehaviour obj = (LuaFramework.LuaBehaviour)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaBehaviour));
			EventObject e = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				e = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'LuaFramework.LuaBehaviour.startFuc' can only appear on the left hand side of += or -= when used outside of the type 'LuaFramework.LuaBehaviour'");
			}
			if (e.op == EventOp.Add)
			{
				LuaFramework.LuaBehaviour.LuaFucBack value = (LuaFramework.LuaBehaviour.LuaFucBack)DelegateFactory.CreateDelegate(typeof(LuaFramework.LuaBehaviour.LuaFucBack), e.func);
				obj.startFuc += value;
			}
			else if (e.op == EventOp.Sub)
			{
				MulticastDelegate cl = (LuaFramework.LuaBehaviour.LuaFucBack)LuaMisc.GetEventHandler(obj, typeof(LuaFramework.LuaBehaviour), "startFuc");
				Delegate[] invocationList = cl.GetInvocationList();
				LuaState state = LuaState.Get(L);
				int j = 0;
				while (j < invocationList.Length)
				{
					cl = (LuaFramework.LuaBehaviour.LuaFucBack)invocationList[j];
					LuaDelegate ld = cl.Target as LuaDelegate;
					if (ld == null || !(ld.func == e.func))
					{
						j++;
						continue;
					}
					obj.startFuc -= (LuaFramework.LuaBehaviour.LuaFucBack)cl;
					state.DelayDispose(ld.func);
					break;
				}
				e.func.Dispose();
			}
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_awakeFuc(IntPtr L)
	{
		try
		{
			LuaFramework.LuaBehaviour obj = (LuaFramework.LuaBehaviour)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaBehaviour));
			EventObject e = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				e = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'LuaFramework.LuaBehaviour.awakeFuc' can only appear on the left hand side of += or -= when used outside of the type 'LuaFramework.LuaBehaviour'");
			}
			if (e.op == EventOp.Add)
			{
				LuaFramework.LuaBehaviour.LuaFucBack value = (LuaFramework.LuaBehaviour.LuaFucBack)DelegateFactory.CreateDelegate(typeof(LuaFramework.LuaBehaviour.LuaFucBack), e.func);
				obj.awakeFuc += value;
			}
			else if (e.op == EventOp.Sub)
			{
				MulticastDelegate cl = (LuaFramework.LuaBehaviour.LuaFucBack)LuaMisc.GetEventHandler(obj, typeof(LuaFramework.LuaBehaviour), "awakeFuc");
				Delegate[] invocationList = cl.GetInvocationList();
				LuaState state = LuaState.Get(L);
				int j = 0;
				while (j < invocationList.Length)
				{
					cl = (LuaFramework.LuaBehaviour.LuaFucBack)invocationList[j];
					LuaDelegate ld = cl.Target as LuaDelegate;
					if (ld == null || !(ld.func == e.func))
					{
						j++;
						continue;
					}
					obj.awakeFuc -= (LuaFramework.LuaBehaviour.LuaFucBack)cl;
					state.DelayDispose(ld.func);
					break;
				}
				e.func.Dispose();
			}
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onClickFuc(IntPtr L)
	{
		try
		{
			LuaFramework.LuaBehaviour obj = (LuaFramework.LuaBehaviour)ToLua.CheckObject(L, 1, typeof(LuaFramework.LuaBehaviour));
			EventObject e = null;
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				e = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'LuaFramework.LuaBehaviour.onClickFuc' can only appear on the left hand side of += or -= when used outside of the type 'LuaFramework.LuaBehaviour'");
			}
			if (e.op == EventOp.Add)
			{
				LuaFramework.LuaBehaviour.LuaFucBack value = (LuaFramework.LuaBehaviour.LuaFucBack)DelegateFactory.CreateDelegate(typeof(LuaFramework.LuaBehaviour.LuaFucBack), e.func);
				obj.onClickFuc += value;
			}
			else if (e.op == EventOp.Sub)
			{
				MulticastDelegate cl = (LuaFramework.LuaBehaviour.LuaFucBack)LuaMisc.GetEventHandler(obj, typeof(LuaFramework.LuaBehaviour), "onClickFuc");
				Delegate[] invocationList = cl.GetInvocationList();
				LuaState state = LuaState.Get(L);
				int j = 0;
				while (j < invocationList.Length)
				{
					cl = (LuaFramework.LuaBehaviour.LuaFucBack)invocationList[j];
					LuaDelegate ld = cl.Target as LuaDelegate;
					if (ld == null || !(ld.func == e.func))
					{
						j++;
						continue;
					}
					obj.onClickFuc -= (LuaFramework.LuaBehaviour.LuaFucBack)cl;
					state.DelayDispose(ld.func);
					break;
				}
				e.func.Dispose();
			}
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}

	/// <summary>
	/// A Lua-callable constructor for the LuaFucBack delegate type. It returns a C# delegate that
	/// invokes the given Lua function, so Lua can pass it wherever a LuaFucBack is expected.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LuaFramework_LuaBehaviour_LuaFucBack(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			// With one argument the delegate calls the function alone. With two, as in
			// LuaFucBack(f, t), the table in slot 2 is bound as self, and a non-table there raises
			// an error.
			if (count == 1)
			{
				Delegate arg = DelegateFactory.CreateDelegate(typeof(LuaFramework.LuaBehaviour.LuaFucBack), func);
				ToLua.Push(L, arg);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg2 = DelegateFactory.CreateDelegate(typeof(LuaFramework.LuaBehaviour.LuaFucBack), func, self);
				ToLua.Push(L, arg2);
			}
			return 1;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception);
		}
	}
}
