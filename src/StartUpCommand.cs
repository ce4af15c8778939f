using LuaFramework;

/// <summary>
/// Managers are added in this order because each Awake runs inside AddManager and may use the
/// ones before it: UpdateManager, last, starts the update and then GameManager.Init.
/// </summary>
public class StartUpCommand : ControllerCommand
{
    public override void Execute(IMessage message)
    {
        AppFacade facade = AppFacade.Instance;
        facade.RegisterCommand(NotiConst.DISPATCH_MESSAGE, typeof(SocketCommand));
        facade.AddManager<LuaManager>(ManagerName.Lua);
        facade.AddManager<ResourceManager>(ManagerName.Resource);
        facade.AddManager<PanelManager>(ManagerName.Panel);
        facade.AddManager<SoundManager>(ManagerName.Sound);
        facade.AddManager<NetworkManager>(ManagerName.Network);
        facade.AddManager<LuaCallJavaObjManager>(ManagerName.LuaCall);
        facade.AddManager<GameManager>(ManagerName.Game);
        facade.AddManager<UpdateManager>("UpdateManager");
    }
}
