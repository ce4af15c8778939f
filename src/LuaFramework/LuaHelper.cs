/*
 * Static shortcuts that fetch the game, Lua and panel managers from AppFacade by their ManagerName
 * keys, repeating the lookup on every call.
 */
namespace LuaFramework
{
    public static class LuaHelper
    {
        public static GameManager GetGameManager()
        {
            return AppFacade.Instance.GetManager<GameManager>(ManagerName.Game);
        }

        public static LuaManager GetLuaManager()
        {
            return AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
        }

        public static PanelManager GetPanelManager()
        {
            return AppFacade.Instance.GetManager<PanelManager>(ManagerName.Panel);
        }
    }
}
