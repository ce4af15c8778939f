/*
 * Bind must run on a fresh Lua state before scripts use these classes, because Lua reaches a C#
 * type only through what its wrap registers. Each Register call opens its class, adds functions
 * and closes it, so the calls run strictly one after another on the same state.
 */
using LuaInterface;

/// <summary>
/// Registers every wrap with a new Lua state; each class lands at its full name ("LuaFramework.PanelManager").
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        UnityEngine_GameObjectWrap.Register(L);
        UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
        UnityEngine_Collision2DWrap.Register(L);
        UnityEngine_CollisionWrap.Register(L);
        UnityEngine_CombineInstanceWrap.Register(L);
        UnityEngine_ContactPoint2DWrap.Register(L);
        UnityEngine_CustomYieldInstructionWrap.Register(L);
        UnityEngine_FogModeWrap.Register(L);
        UnityEngine_RigidbodyConstraints2DWrap.Register(L);
        UnityEngine_TerrainColliderWrap.Register(L);
        UnityEngine_TerrainDataWrap.Register(L);
        UnityEngine_TerrainRenderFlagsWrap.Register(L);
        MovingJoystickWrap.Register(L);
        LuaFramework_LuaHelperWrap.Register(L);
        LuaFramework_PanelManagerWrap.Register(L);
        LuaFramework_LuaBehaviourWrap.Register(L);
        LuaFramework_LuaCallJavaObjManagerWrap.Register(L);
        LuaFramework_PageViewWrap.Register(L);
        LuaFramework_TeldaRexUtilsWrap.Register(L);
        LuaFramework_TeldarexPingWrap.Register(L);
        LuaFramework_TeldarexPingSearchWrap.Register(L);
    }
}
