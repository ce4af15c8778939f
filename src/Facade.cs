using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs registered commands on demand and keeps the managers added to the GameManager object.
/// </summary>
public class Facade
{
    private Dictionary<string, Type> commands = new Dictionary<string, Type>();
    private Dictionary<string, object> managers = new Dictionary<string, object>();
    private GameObject gameManager;

    protected Facade()
    {
        InitFramework();
    }

    protected virtual void InitFramework()
    {
    }

    public void RegisterCommand(string name, Type type)
    {
        commands[name] = type;
    }

    public void RemoveMultiCommand(params string[] names)
    {
        foreach (string name in names)
        {
            commands.Remove(name);
        }
    }

    /// <summary>
    /// A new instance of the registered command runs at once; an unregistered name does nothing.
    /// </summary>
    public void SendMessageCommand(string name, object body)
    {
        Type type;
        if (commands.TryGetValue(name, out type))
        {
            ((ControllerCommand)Activator.CreateInstance(type)).Execute(new Message(name, body));
        }
    }

    public T AddManager<T>(string name) where T : Component
    {
        if (gameManager == null)
        {
            gameManager = GameObject.Find("GameManager");
        }
        T manager = gameManager.AddComponent<T>();
        managers[name] = manager;
        return manager;
    }

    public T GetManager<T>(string name) where T : class
    {
        object manager;
        managers.TryGetValue(name, out manager);
        return manager as T;
    }
}

public class ControllerCommand
{
    public virtual void Execute(IMessage message)
    {
    }
}
