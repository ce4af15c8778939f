using System;
using System.Diagnostics;
using System.IO;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The program, started once in this process as host/ starts it: host's scene with Main on GameManager, then frames.
/// The data folder holds a teldarex file, so the update view's debug panel asks for the update server; the
/// fixture enters the stand-in update server's address and clicks btnStart, and the hot update brings the Lua
/// files of content/ before Lua's Main() runs.
/// </summary>
public class ProgramFixture : IDisposable
{
    public readonly string Root = TestEnv.NewFolder();
    public readonly string Assets;
    public readonly Process UpdateServer;
    public readonly bool DebugPanelShown;
    public LuaState Lua => LuaHelper.GetLuaManager().lua;

    public ProgramFixture()
    {
        int port = TestEnv.FreePort();
        UpdateServer = TestEnv.Start("UpdateServer", port + " \"" + Path.Combine(TestEnv.Bin, "content") + "\"");
        Assets = TestEnv.CopyAssets(Root, port);
        Environment.SetEnvironmentVariable("GAME_DATA_PATH", Assets);
        Environment.SetEnvironmentVariable("GAME_STREAMING_ASSETS", null);
        Environment.SetEnvironmentVariable("GAME_PERSISTENT_DATA", Path.Combine(Root, "persistent"));
        Directory.CreateDirectory(Util.DataPath);
        File.WriteAllText(Util.DataPath + "teldarex", "");

        Scene.LayOut();
        TestEnv.Frames(2);

        GameObject debug = GameObject.Find("debug");
        DebugPanelShown = debug != null && debug.activeSelf;
        TeldaRexBehaviour.FindChild(debug, "InputFieldIp").GetComponent<InputField>().text = "127.0.0.1:" + port;
        TeldaRexBehaviour.FindChild(debug, "InputFieldGameId").GetComponent<InputField>().text = "1";
        TestEnv.Click(TeldaRexBehaviour.FindChild(debug, "btnStart"));
        Assert.True(TestEnv.RunUntil(() => LuaHelper.GetLuaManager().lua != null && Lua.DoString("return started")[0] is true));
    }

    public T Manager<T>(string name) where T : class => AppFacade.Instance.GetManager<T>(name);

    public object[] Run(string chunk) => Lua.DoString(chunk);

    public void Dispose()
    {
        UpdateServer.Kill();
    }
}

[CollectionDefinition("Program")]
public class ProgramCollection : ICollectionFixture<ProgramFixture>
{
}
