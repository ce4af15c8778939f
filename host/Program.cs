// Host: does the engine's part and no more. Lays out the scene objects the code looks up, adds the start class Main
// to GameManager and runs frames until the number of seconds given on the command line (default 30) has passed.
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;

double seconds = args.Length > 0 ? double.Parse(args[0], CultureInfo.InvariantCulture) : 30;
Scene.LayOut();
Stopwatch clock = Stopwatch.StartNew();
while (clock.Elapsed.TotalSeconds < seconds)
{
    EngineLoop.RunFrame();
    Thread.Sleep(1000 / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60));
}

public static class Scene
{
    public static void LayOut()
    {
        new GameObject("EventSystem").AddComponent<EventSystem>();
        new GameObject("Camera").AddComponent<Camera>();
        new GameObject("Canvas").AddComponent<Canvas>();
        new GameObject("GuiCamera").tag = "GuiCamera";
        GameObject gameManager = new GameObject("GameManager");
        gameManager.AddComponent<AudioSource>();
        gameManager.AddComponent<Main>();
    }
}
