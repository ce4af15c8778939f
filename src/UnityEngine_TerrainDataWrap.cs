/// <summary>
/// Exposes UnityEngine.TerrainData to Lua through tolua. Register binds Lua names to the static
/// callbacks below, and Lua later calls those callbacks with a raw state pointer. Apart from the
/// constructor and equality callbacks, each callback reads the TerrainData from stack index 1 and
/// converts any further arguments to C# types. It then calls the matching TerrainData member,
/// pushes any result and returns the number of values pushed. Property accessors skip the
/// argument-count check and report a nil-indexing message when index 1 converts to null. No state
/// is kept between calls; all data lives on the Lua stack and in the TerrainData object.
/// </summary>
public class UnityEngine_TerrainDataWrap
{
	/// <summary>
	/// Binds every Lua-visible name for TerrainData to a callback in this class. The registrations
	/// sit between BeginClass and EndClass, which bracket the class being built, and
	/// UnityEngine.Object is named as its base type. RegFunction entries become callable methods.
	/// RegVar entries become properties.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.TerrainData), typeof(UnityEngine.Object));
		L.RegFunction("GetHeight", GetHeight);
		L.RegFunction("GetInterpolatedHeight", GetInterpolatedHeight);
		L.RegFunction("GetHeights", GetHeights);
		L.RegFunction("SetHeights", SetHeights);
		L.RegFunction("SetHeightsDelayLOD", SetHeightsDelayLOD);
		L.RegFunction("GetSteepness", GetSteepness);
		L.RegFunction("GetInterpolatedNormal", GetInterpolatedNormal);
		L.RegFunction("SetDetailResolution", SetDetailResolution);
		L.RegFunction("RefreshPrototypes", RefreshPrototypes);
		L.RegFunction("GetSupportedLayers", GetSupportedLayers);
		L.RegFunction("GetDetailLayer", GetDetailLayer);
		L.RegFunction("SetDetailLayer", SetDetailLayer);
		L.RegFunction("GetTreeInstance", GetTreeInstance);
		L.RegFunction("SetTreeInstance", SetTreeInstance);
		L.RegFunction("GetAlphamaps", GetAlphamaps);
		L.RegFunction("SetAlphamaps", SetAlphamaps);
		// The Lua name New maps to _CreateUnityEngine_TerrainData, so search for that C# name when
		// tracing how Lua scripts construct a TerrainData.
		L.RegFunction("New", _CreateUnityEngine_TerrainData);
		// __eq and __tostring are Lua metamethods: __eq lets Lua's == operator compare two wrapped
		// objects through op_Equality below, and __tostring reuses tolua's shared conversion
		// instead of one written for TerrainData.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar pairs a getter with an optional setter; a null setter, as for heightmapWidth here
		// and several entries below, leaves the property readable from Lua with no callback to run
		// on assignment.
		L.RegVar("heightmapWidth", get_heightmapWidth, null);
		L.RegVar("heightmapHeight", get_heightmapHeight, null);
		L.RegVar("heightmapResolution", get_heightmapResolution, set_heightmapResolution);
		L.RegVar("heightmapScale", get_heightmapScale, null);
		L.RegVar("size", get_size, set_size);
		L.RegVar("bounds", get_bounds, null);
		L.RegVar("thickness", get_thickness, set_thickness);
		L.RegVar("wavingGrassStrength", get_wavingGrassStrength, set_wavingGrassStrength);
		L.RegVar("wavingGrassAmount", get_wavingGrassAmount, set_wavingGrassAmount);
		L.RegVar("wavingGrassSpeed", get_wavingGrassSpeed, set_wavingGrassSpeed);
		L.RegVar("wavingGrassTint", get_wavingGrassTint, set_wavingGrassTint);
		L.RegVar("detailWidth", get_detailWidth, null);
		L.RegVar("detailHeight", get_detailHeight, null);
		L.RegVar("detailResolution", get_detailResolution, null);
		L.RegVar("detailPrototypes", get_detailPrototypes, set_detailPrototypes);
		L.RegVar("treeInstances", get_treeInstances, set_treeInstances);
		L.RegVar("treeInstanceCount", get_treeInstanceCount, null);
		L.RegVar("treePrototypes", get_treePrototypes, set_treePrototypes);
		L.RegVar("alphamapLayers", get_alphamapLayers, null);
		L.RegVar("alphamapResolution", get_alphamapResolution, set_alphamapResolution);
		L.RegVar("alphamapWidth", get_alphamapWidth, null);
		L.RegVar("alphamapHeight", get_alphamapHeight, null);
		L.RegVar("baseMapResolution", get_baseMapResolution, set_baseMapResolution);
		L.RegVar("alphamapTextures", get_alphamapTextures, null);
		L.RegVar("splatPrototypes", get_splatPrototypes, set_splatPrototypes);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls through a LuaCSFunction
	/// delegate, which ahead-of-time compiled builds need to produce a callable entry point; every
	/// callback in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_TerrainData(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, which at the start of a call is
			// the argument count. Only the zero-argument form is accepted: TerrainData.New()
			// yields 0, while TerrainData:New() passes the class table and yields 1, which lands
			// in the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.TerrainData obj = new UnityEngine.TerrainData();
				// Pushes the new object onto the Lua stack and returns 1, telling Lua that one
				// result was left there for the caller.
				LuaInterface.ToLua.Push(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error carrying this message, and its int result is
				// returned as this callback's result.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.TerrainData.New");
			}
		}
		catch (System.Exception e)
		{
			// Catching every exception keeps managed exceptions from unwinding through the native
			// Lua call that invoked this callback; toluaL_exception receives it and its result
			// becomes the return value.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the height sample at an integer grid position. The count includes self, so
	/// td:GetHeight(10, 20) puts three values on the stack and satisfies CheckArgsCount(L, 3),
	/// while any other count fails before the object is read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetHeight(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// CheckObject, unlike the ToObject call used by the property accessors, validates that
			// index 1 holds a TerrainData before the cast.
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			// luaL_checknumber returns a double and the int cast truncates toward zero, so 12.9
			// becomes 12 and -0.5 becomes 0; fractional positions are dropped here, unlike in
			// GetInterpolatedHeight.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single o = obj.GetHeight(arg0, arg1);
			// The float result goes out as a Lua number, and returning 1 reports the single pushed
			// value.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same stack layout as GetHeight, but both coordinates are only narrowed from double to float,
	/// so a value such as 0.25 reaches TerrainData with its fraction intact.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetInterpolatedHeight(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single o = obj.GetInterpolatedHeight(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes self plus four integers, each truncated as in GetHeight and forwarded in stack order
	/// from index 2 to index 5. The float[,] result is pushed as one Lua value; it is not expanded
	/// into nested tables here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetHeights(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Single[,] o = obj.GetHeights(arg0, arg1, arg2, arg3);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Counterpart of GetHeights: two truncated integer offsets and a float[,] block; it returns 0
	/// because nothing is pushed back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetHeights(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// The block must be a value that CheckObject accepts as float[,]. Any other value
			// makes it throw, the catch reports the error to Lua, and SetHeights is never reached.
			System.Single[,] arg2 = (float[,])LuaInterface.ToLua.CheckObject(L, 4, typeof(float[,]));
			obj.SetHeights(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Argument handling matches SetHeights exactly; only the TerrainData method called differs, so
	/// any difference in effect comes from SetHeightsDelayLOD itself and not from this wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetHeightsDelayLOD(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single[,] arg2 = (float[,])LuaInterface.ToLua.CheckObject(L, 4, typeof(float[,]));
			obj.SetHeightsDelayLOD(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes float coordinates as GetInterpolatedHeight does and pushes the single float result as
	/// a Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSteepness(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Single o = obj.GetSteepness(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes the Vector3 result through tolua's Push overload for that struct; because Vector3 is
	/// a value type, changing the Lua result cannot alter the terrain.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetInterpolatedNormal(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.Vector3 o = obj.GetInterpolatedNormal(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards two truncated integers and pushes nothing, so a script that needs the resulting
	/// sizes must read the detail properties afterwards.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetDetailResolution(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetDetailResolution(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The only method here whose sole argument is self, so CheckArgsCount requires exactly one
	/// stack value and a call with extra arguments fails.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshPrototypes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			obj.RefreshPrototypes();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four truncated integers go in and an int[] comes out; the array is pushed as one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSupportedLayers(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Int32[] o = obj.GetSupportedLayers(arg0, arg1, arg2, arg3);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs six stack values: self and five integers, forwarded in order. The int[,] result is
	/// pushed whole.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetDetailLayer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Int32 arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			System.Int32[,] o = obj.GetDetailLayer(arg0, arg1, arg2, arg3, arg4);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Three integers then an int[,] at index 5; the count of 5 includes self, so
	/// td:SetDetailLayer(a, b, c, map) passes the check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetDetailLayer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			// CheckObject must accept index 5 as int[,]. Otherwise it throws and SetDetailLayer is
			// not called.
			System.Int32[,] arg3 = (int[,])LuaInterface.ToLua.CheckObject(L, 5, typeof(int[,]));
			obj.SetDetailLayer(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// TreeInstance is a struct returned by value and pushed with PushValue rather than Push.
	/// Editing the result in Lua does not change the terrain; the edit has to be written back
	/// through SetTreeInstance with the same index.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetTreeInstance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.TreeInstance o = obj.GetTreeInstance(arg0);
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetTreeInstance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The cast unboxes the checked object into a TreeInstance; if the value at index 3
			// comes back null, the unboxing throws and the catch reports it to Lua.
			UnityEngine.TreeInstance arg1 = (UnityEngine.TreeInstance)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.TreeInstance));
			obj.SetTreeInstance(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four truncated integers select the region, and the float[,,] result is pushed as one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAlphamaps(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			System.Int32 arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			System.Int32 arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			System.Single[,,] o = obj.GetAlphamaps(arg0, arg1, arg2, arg3);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetAlphamaps(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.TerrainData));
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// CheckObject type-checks the float[,,] block at index 4 before SetAlphamaps runs; the
			// two integers before it are truncated like the other integer arguments.
			System.Single[,,] arg2 = (float[,,])LuaInterface.ToLua.CheckObject(L, 4, typeof(float[,,]));
			obj.SetAlphamaps(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the __eq metamethod. Both operands are read with ToObject and typed as
	/// UnityEngine.Object, so == here is that class's overloaded operator rather than a plain
	/// reference comparison of the two C# variables.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// A value that is not a UnityEngine.Object makes the cast throw InvalidCastException,
			// which the catch reports to Lua instead of returning false; a null converts without
			// error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Property getters read self with ToObject and a plain cast instead of CheckObject, and they
	/// do not check the argument count. If index 1 converts to null, the property access throws
	/// NullReferenceException and the catch sends the nil-indexing message. If it holds another
	/// type, the cast throws and e.Message is passed on.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_heightmapWidth(System.IntPtr L)
	{
		// Declared outside the try so the catch can tell a missing object, still null here, from
		// any other failure.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			int ret = obj.heightmapWidth;
			// Integer properties use lua_pushinteger, while the float properties further down use
			// lua_pushnumber.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index heightmapWidth on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_heightmapHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			int ret = obj.heightmapHeight;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index heightmapHeight on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Unlike heightmapWidth and heightmapHeight, this property also has a registered setter,
	/// set_heightmapResolution.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_heightmapResolution(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			int ret = obj.heightmapResolution;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index heightmapResolution on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// No setter is registered for heightmapScale, and the pushed Vector3 is a value, so nothing a
	/// script does to it reaches the terrain.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_heightmapScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			UnityEngine.Vector3 ret = obj.heightmapScale;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index heightmapScale on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The pushed Vector3 is a value, so td.size.x = 5 in Lua changes only that value; resizing
	/// needs the whole vector assigned back, which runs set_size.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_size(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			UnityEngine.Vector3 ret = obj.size;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index size on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Bounds is pushed through its own Push overload and has no registered setter, so Lua can read
	/// it but not assign it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_bounds(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			UnityEngine.Bounds ret = obj.bounds;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index bounds on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Float properties such as this one and the wavingGrass values are pushed with lua_pushnumber.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_thickness(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			float ret = obj.thickness;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index thickness on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_wavingGrassStrength(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			float ret = obj.wavingGrassStrength;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index wavingGrassStrength on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_wavingGrassAmount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			float ret = obj.wavingGrassAmount;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index wavingGrassAmount on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_wavingGrassSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			float ret = obj.wavingGrassSpeed;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index wavingGrassSpeed on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Color is a struct pushed through its own overload; set_wavingGrassTint reads it back from
	/// Lua with ToColor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_wavingGrassTint(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			UnityEngine.Color ret = obj.wavingGrassTint;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index wavingGrassTint on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Read-only from Lua. Of the callbacks in this class, SetDetailResolution is the one that
	/// passes detail sizes into TerrainData.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_detailWidth(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			int ret = obj.detailWidth;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index detailWidth on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_detailHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			int ret = obj.detailHeight;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index detailHeight on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_detailResolution(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			int ret = obj.detailResolution;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index detailResolution on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushed as a single array value; set_detailPrototypes is the registered way to assign a whole
	/// replacement array.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_detailPrototypes(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			UnityEngine.DetailPrototype[] ret = obj.detailPrototypes;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index detailPrototypes on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the TreeInstance array as one Lua value; single entries can also be read and written
	/// by index through GetTreeInstance and SetTreeInstance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_treeInstances(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			UnityEngine.TreeInstance[] ret = obj.treeInstances;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index treeInstances on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Integer count with no setter; set_treeInstances and SetTreeInstance are the callbacks here
	/// that write tree data.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_treeInstanceCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			int ret = obj.treeInstanceCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index treeInstanceCount on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_treePrototypes(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			UnityEngine.TreePrototype[] ret = obj.treePrototypes;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index treePrototypes on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Integer layer count with no registered setter, pushed with lua_pushinteger.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_alphamapLayers(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			int ret = obj.alphamapLayers;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index alphamapLayers on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_alphamapResolution(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			int ret = obj.alphamapResolution;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index alphamapResolution on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_alphamapWidth(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			int ret = obj.alphamapWidth;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index alphamapWidth on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_alphamapHeight(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			int ret = obj.alphamapHeight;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index alphamapHeight on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_baseMapResolution(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			int ret = obj.baseMapResolution;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index baseMapResolution on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The Texture2D[] is pushed as one array value, and no setter is registered for it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_alphamapTextures(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			UnityEngine.Texture2D[] ret = obj.alphamapTextures;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index alphamapTextures on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Pushed as one array value; set_splatPrototypes at the end of this class assigns a whole
	/// replacement.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_splatPrototypes(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			UnityEngine.SplatPrototype[] ret = obj.splatPrototypes;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index splatPrototypes on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Setters follow the getter pattern: self at index 1 via ToObject, the new value at index 2,
	/// no argument-count check, and a return of 0 because nothing is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_heightmapResolution(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			// The Lua number is truncated toward zero, so assigning 513.7 passes 513.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.heightmapResolution = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index heightmapResolution on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// ToVector3 reads index 2, and the whole Vector3 replaces size in one assignment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_size(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.size = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index size on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The double from Lua is narrowed to float before assignment, so very small fractional
	/// differences can be lost.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_thickness(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.thickness = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index thickness on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_wavingGrassStrength(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.wavingGrassStrength = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index wavingGrassStrength on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_wavingGrassAmount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.wavingGrassAmount = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index wavingGrassAmount on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_wavingGrassSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.wavingGrassSpeed = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index wavingGrassSpeed on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// ToColor converts the value at index 2 into a Color struct before it is assigned.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_wavingGrassTint(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			obj.wavingGrassTint = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index wavingGrassTint on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// CheckObjectArray reads index 2 as an array of DetailPrototype, and the result is cast back
	/// to that array type. A failure there is reported with e.Message unless o is still null, in
	/// which case the nil-indexing message is sent.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_detailPrototypes(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			UnityEngine.DetailPrototype[] arg0 = (UnityEngine.DetailPrototype[])LuaInterface.ToLua.CheckObjectArray<UnityEngine.DetailPrototype>(L, 2);
			obj.detailPrototypes = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index detailPrototypes on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The array read from index 2 is assigned as a whole, replacing the tree instances in one step
	/// rather than entry by entry.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_treeInstances(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			UnityEngine.TreeInstance[] arg0 = (UnityEngine.TreeInstance[])LuaInterface.ToLua.CheckObjectArray<UnityEngine.TreeInstance>(L, 2);
			obj.treeInstances = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index treeInstances on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same CheckObjectArray path as set_detailPrototypes, with TreePrototype as the element type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_treePrototypes(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			UnityEngine.TreePrototype[] arg0 = (UnityEngine.TreePrototype[])LuaInterface.ToLua.CheckObjectArray<UnityEngine.TreePrototype>(L, 2);
			obj.treePrototypes = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index treePrototypes on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Truncates the Lua number to int before assigning, as set_heightmapResolution does.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_alphamapResolution(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.alphamapResolution = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index alphamapResolution on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Integer setter like set_alphamapResolution; a fractional value such as 1024.9 passes 1024.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_baseMapResolution(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.baseMapResolution = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index baseMapResolution on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// The last array setter; it uses the same CheckObjectArray path as set_detailPrototypes, here
	/// with SplatPrototype elements, and returns 0 on success.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_splatPrototypes(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.TerrainData obj = (UnityEngine.TerrainData)o;
			UnityEngine.SplatPrototype[] arg0 = (UnityEngine.SplatPrototype[])LuaInterface.ToLua.CheckObjectArray<UnityEngine.SplatPrototype>(L, 2);
			obj.splatPrototypes = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index splatPrototypes on a nil value" : e.Message);
		}
	}
}
