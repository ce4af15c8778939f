/*
 * Gives each View and Manager subclass a ResourceManager looked up through AppFacade on first use
 * and reused afterwards; a null lookup is tried again on the next access.
 */
using LuaFramework;
using UnityEngine;

public class Base : MonoBehaviour
{
    private ResourceManager m_ResMgr;

    protected ResourceManager ResManager
    {
        get
        {
            if (m_ResMgr == null)
            {
                m_ResMgr = AppFacade.Instance.GetManager<ResourceManager>(ManagerName.Resource);
            }
            return m_ResMgr;
        }
    }
}

public class View : Base
{
}

public class Manager : Base
{
}
