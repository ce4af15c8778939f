namespace LuaFramework
{
    public class GameManager : Manager
    {
        /// <summary>
        /// Called by UpdateManager once the files are in place: Lua runs Main.lua, then Network.Start.
        /// </summary>
        public void Init()
        {
            LuaHelper.GetLuaManager().InitStart();
            AppFacade.Instance.GetManager<NetworkManager>(ManagerName.Network).OnInit();
        }
    }
}
