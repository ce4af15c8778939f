// Engine stand-in: the frame loop, Time and Input.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    // One frame: Start (first frame of each behaviour), FixedUpdate (once per 0.02 s of game time, catching up at most
    // 1/3 s), Update, coroutines, LateUpdate, WaitForEndOfFrame coroutines, then the deferred Destroy calls.
    public static class EngineLoop
    {
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static double last;
        static float fixedTime;

        public static void RunFrame()
        {
            double now = Time.clock.Elapsed.TotalSeconds;
            RunFrame((float)(now - last));
        }

        public static void RunFrame(float deltaTime)
        {
            last = Time.clock.Elapsed.TotalSeconds;
            Time.frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            fixedTime = Math.Min(fixedTime + deltaTime, 1f / 3f);
            Input.NextFrame();
            foreach (MonoBehaviour b in Live()) if (!b.started) { b.started = true; b.Send("Start"); }
            for (; fixedTime >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime) Send("FixedUpdate");
            Send("Update");
            Coroutine.Resume(false);
            Send("LateUpdate");
            Coroutine.Resume(true);
            Object.DestroyPending();
        }

        public static void SendApplicationPause(bool pause) => Send("OnApplicationPause", pause);
        public static void SendApplicationFocus(bool focus) => Send("OnApplicationFocus", focus);

        static void Send(string message, params object[] args)
        {
            foreach (MonoBehaviour b in Live()) if (b.started) b.Send(message, args);
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            behaviours.RemoveAll(b => b.destroyed);
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.destroyed && b.gameObject.InScene && b.gameObject.activeInHierarchy) yield return b;
        }
    }

    public static class Time
    {
        internal static readonly Stopwatch clock = Stopwatch.StartNew();
        public static float deltaTime { get; internal set; }
        internal static float time;
        internal static int frameCount;
        internal const float fixedDeltaTime = 0.02f;
        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        // Makes GetKeyDown(key) true during the next frame.
        public static void PressKey(KeyCode key) => pressed.Add(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        internal static void NextFrame()
        {
            down.Clear();
            down.UnionWith(pressed);
            pressed.Clear();
        }
    }

    public enum KeyCode { Escape = 27 }
}
