/*
 * Exposes a PageView component to Lua scripts, which inherit ScrollRect members through the
 * registered base type. Register has to run against a LuaState before Lua can reach any of these
 * entries, and it binds each static callback under a Lua-side name between BeginClass and
 * EndClass. Every callback reads its arguments from the Lua stack (self first for member calls),
 * forwards them to the PageView instance, pushes any result, and returns how many values it
 * pushed. Any exception is turned into a Lua error, not allowed to cross into native code.
 */
using System;
using LuaInterface;

public class LuaFramework_PageViewWrap
{
	/// <summary>
	/// Each registered delegate is also kept in a static field, so it stays reachable from managed
	/// code for as long as the Lua side can call it.
	/// </summary>
	private static LuaCSFunction AddGameObject_s;
	private static LuaCSFunction RemoveAllChild_s;
	private static LuaCSFunction ReLoadData_s;
	private static LuaCSFunction OnBeginDrag_s;
	private static LuaCSFunction OnDrag_s;
	private static LuaCSFunction OnEndDrag_s;
	private static LuaCSFunction Update_s;
	private static LuaCSFunction setPage_s;
	private static LuaCSFunction op_Equality_s;
	private static LuaCSFunction op_ToString_s;
	private static LuaCSFunction get_objects_s;
	private static LuaCSFunction get_pageChange_s;
	private static LuaCSFunction get_kind_s;
	private static LuaCSFunction set_objects_s;
	private static LuaCSFunction set_pageChange_s;
	private static LuaCSFunction set_kind_s;
	private static LuaCSFunction LuaFramework_PageView_PageChangeCallBack_s;

	public LuaFramework_PageViewWrap()
	{
	}

	/// <summary>
	/// Must be called once while the LuaState is building its bindings; every RegFunction and
	/// RegVar between BeginClass and EndClass lands on the PageView metatable.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming ScrollRect as the base lets Lua look up inherited members such as scroll settings
		// through that class's own wrap, if it is registered.
		L.BeginClass(typeof(LuaFramework.PageView), typeof(UnityEngine.UI.ScrollRect), null);
		L.RegFunction("AddGameObject", LuaFramework_PageViewWrap.AddGameObject_s = new LuaCSFunction(AddGameObject));
		L.RegFunction("RemoveAllChild", LuaFramework_PageViewWrap.RemoveAllChild_s = new LuaCSFunction(RemoveAllChild));
		L.RegFunction("ReLoadData", LuaFramework_PageViewWrap.ReLoadData_s = new LuaCSFunction(ReLoadData));
		L.RegFunction("OnBeginDrag", LuaFramework_PageViewWrap.OnBeginDrag_s = new LuaCSFunction(OnBeginDrag));
		L.RegFunction("OnDrag", LuaFramework_PageViewWrap.OnDrag_s = new LuaCSFunction(OnDrag));
		L.RegFunction("OnEndDrag", LuaFramework_PageViewWrap.OnEndDrag_s = new LuaCSFunction(OnEndDrag));
		L.RegFunction("Update", LuaFramework_PageViewWrap.Update_s = new LuaCSFunction(Update));
		L.RegFunction("setPage", LuaFramework_PageViewWrap.setPage_s = new LuaCSFunction(setPage));
		L.RegFunction("__eq", LuaFramework_PageViewWrap.op_Equality_s = new LuaCSFunction(op_Equality));
		// __tostring reuses ToLua's shared formatter, so printing a PageView from Lua shows the
		// same text as other wrapped objects.
		L.RegFunction("__tostring", LuaFramework_PageViewWrap.op_ToString_s = new LuaCSFunction(ToLua.op_ToString));
		// RegVar pairs a getter and a setter, so in Lua view.objects reads through get_objects and
		// view.objects = t writes through set_objects.
		L.RegVar("objects", LuaFramework_PageViewWrap.get_objects_s = new LuaCSFunction(get_objects), LuaFramework_PageViewWrap.set_objects_s = new LuaCSFunction(set_objects));
		L.RegVar("pageChange", LuaFramework_PageViewWrap.get_pageChange_s = new LuaCSFunction(get_pageChange), LuaFramework_PageViewWrap.set_pageChange_s = new LuaCSFunction(set_pageChange));
		L.RegVar("kind", LuaFramework_PageViewWrap.get_kind_s = new LuaCSFunction(get_kind), LuaFramework_PageViewWrap.set_kind_s = new LuaCSFunction(set_kind));
		// Registered as a function, so Lua can build a callback delegate with
		// PageChangeCallBack(fn) or PageChangeCallBack(fn, self) and assign it to pageChange.
		L.RegFunction("PageChangeCallBack", LuaFramework_PageViewWrap.LuaFramework_PageView_PageChangeCallBack_s = new LuaCSFunction(LuaFramework_PageView_PageChangeCallBack));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets ahead-of-time compiled builds hand this static method to native Lua as a
	/// C function; the int returned is the number of values left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddGameObject(IntPtr L)
	{
		int result;
		try
		{
			// The count includes self, so a Lua call view:AddGameObject(go) passes 2; any other
			// count throws and is reported as a Lua error.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.PageView pageView = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			UnityEngine.GameObject page = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			pageView.AddGameObject(page);
			result = 0;
		}
		catch (Exception e)
		{
			// toluaL_exception raises the exception as a Lua error carrying its message; its
			// return value is passed back only to satisfy the signature.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveAllChild(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.PageView pageView = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			pageView.RemoveAllChild();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReLoadData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.PageView pageView = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			pageView.ReLoadData();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBeginDrag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.PageView pageView = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			// CheckObject rejects a second argument of any other type, so Lua can forward only
			// real pointer event data into the drag handlers.
			UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			pageView.OnBeginDrag(eventData);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDrag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.PageView pageView = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			pageView.OnDrag(eventData);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEndDrag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.PageView pageView = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
			pageView.OnEndDrag(eventData);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.PageView pageView = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			pageView.Update();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setPage(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.PageView pageView = (LuaFramework.PageView)ToLua.CheckObject(L, 1, typeof(LuaFramework.PageView));
			// luaL_checknumber yields a double and the cast truncates toward zero: 2.7 becomes
			// page 2 and -1.5 becomes -1, with no range check here.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			pageView.setPage(index);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does not check types; a Lua value that is not a Unity object makes the cast
			// throw, which surfaces as a Lua error.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses Unity's overloaded ==, so a destroyed component compares equal to nil,
			// unlike a plain reference check.
			bool b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_objects(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Properties read self with ToObject, not CheckObject, so a nil self gets through and
			// fails only when the member is read below.
			obj = ToLua.ToObject(L, 1);
			LuaFramework.PageView pageView = (LuaFramework.PageView)obj;
			Array objects = pageView.objects;
			ToLua.Push(L, objects);
			result = 1;
		}
		catch (Exception e)
		{
			// A null self yields the clearer "attempt to index ... on a nil value" message;
			// otherwise the exception's own message, such as a failed cast, is reported.
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index objects on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_pageChange(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.PageView pageView = (LuaFramework.PageView)obj;
			LuaFramework.PageView.PageChangeCallBack pageChange = pageView.pageChange;
			ToLua.Push(L, pageChange);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index pageChange on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_kind(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.PageView pageView = (LuaFramework.PageView)obj;
			int kind = pageView.kind;
			// kind is pushed as a Lua integer, and set_kind reads it back with the same truncation
			// as setPage.
			LuaDLL.lua_pushinteger(L, kind);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index kind on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_objects(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.PageView pageView = (LuaFramework.PageView)obj;
			// The value must already be a wrapped .NET Array; a plain Lua table fails this check.
			Array objects = (Array)ToLua.CheckObject(L, 2, typeof(Array));
			pageView.objects = objects;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index objects on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_pageChange(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.PageView pageView = (LuaFramework.PageView)obj;
			LuaFramework.PageView.PageChangeCallBack pageChange = null;
			// Accepts two forms: a raw Lua function, which gets wrapped here, or a delegate object
			// already built on the C# side or through PageChangeCallBack.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				// Any non-function value, including one of the wrong type, goes through
				// CheckObject and fails there if it is not a PageChangeCallBack.
				pageChange = (LuaFramework.PageView.PageChangeCallBack)ToLua.CheckObject(L, 2, typeof(LuaFramework.PageView.PageChangeCallBack));
			}
			else
			{
				LuaFunction func = ToLua.ToLuaFunction(L, 2);
				// DelegateFactory builds a C# delegate that invokes the Lua function when PageView
				// fires the page change.
				pageChange = (DelegateFactory.CreateDelegate(typeof(LuaFramework.PageView.PageChangeCallBack), func) as LuaFramework.PageView.PageChangeCallBack);
			}
			pageView.pageChange = pageChange;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index pageChange on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_kind(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.PageView pageView = (LuaFramework.PageView)obj;
			int kind = (int)LuaDLL.luaL_checknumber(L, 2);
			pageView.kind = kind;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index kind on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LuaFramework_PageView_PageChangeCallBack(IntPtr L)
	{
		int result;
		try
		{
			// The argument count decides between a plain callback and one bound to a self table.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			// With exactly one argument, the delegate calls the function alone; with two or more,
			// only the second is used as self and any further arguments are ignored.
			if (count == 1)
			{
				Delegate obj = DelegateFactory.CreateDelegate(typeof(LuaFramework.PageView.PageChangeCallBack), func);
				ToLua.Push(L, obj);
			}
			else
			{
				// The self table is passed to the function as its first argument, so Lua methods
				// written with a colon work as page-change handlers.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate obj2 = DelegateFactory.CreateDelegate(typeof(LuaFramework.PageView.PageChangeCallBack), func, self);
				ToLua.Push(L, obj2);
			}
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
}
