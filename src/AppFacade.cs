/*
 * Instance creates one AppFacade on first access and returns that same object afterwards.
 * InitFramework registers StartUpCommand under START_UP. StartUp sends START_UP and then calls
 * RemoveMultiCommand for it.
 */
using UnityEngine;

public class AppFacade : Facade
{
    private static AppFacade _instance;

    public AppFacade()
    {
    }

    public static AppFacade Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AppFacade();
            }
            return _instance;
        }
    }

    protected override void InitFramework()
    {
        base.InitFramework();
        RegisterCommand(NotiConst.START_UP, typeof(StartUpCommand));
    }

    public void StartUp()
    {
        SendMessageCommand(NotiConst.START_UP, null);
        RemoveMultiCommand(NotiConst.START_UP);
    }
}
