// Engine stand-in: coroutines and yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame { }

    public class AsyncOperation { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    // A yielded IEnumerator (CustomYieldInstruction and WWW included) runs nested until it ends; null, numbers and
    // anything else wait for the next frame. An exception is logged and ends the coroutine.
    public sealed class Coroutine
    {
        internal static readonly List<Coroutine> running = new List<Coroutine>();
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        MonoBehaviour owner;
        int frame;
        float until;
        bool endOfFrame;
        Coroutine waitFor;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            running.Add(c);
            c.Step();
            return c;
        }

        internal void Stop() { stack.Clear(); running.Remove(this); }
        internal static void StopAll(MonoBehaviour owner) => running.FindAll(c => c.owner == owner).ForEach(c => c.Stop());

        void Step()
        {
            while (stack.Count > 0)
            {
                IEnumerator e = stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception x) { Debug.LogException(x); stack.Clear(); break; }
                if (!more) { if (stack.Count > 0) stack.Pop(); continue; }
                object y = e.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                frame = Time.frameCount;
                until = y is WaitForSeconds w ? Time.time + w.seconds : 0f;
                endOfFrame = y is WaitForEndOfFrame;
                waitFor = y as Coroutine;
                return;
            }
            running.Remove(this);
        }

        // Resumes the coroutines due in this phase of the frame (endOfFrame: the WaitForEndOfFrame ones).
        internal static void Resume(bool endOfFrame)
        {
            foreach (Coroutine c in running.ToArray())
            {
                if (!running.Contains(c)) continue;
                if (c.owner == null || !c.owner.gameObject.activeInHierarchy) { c.Stop(); continue; }
                if (c.endOfFrame != endOfFrame || (!endOfFrame && c.frame >= Time.frameCount) || Time.time < c.until) continue;
                if (c.waitFor != null && c.waitFor.stack.Count > 0) continue;
                c.Step();
            }
        }
    }
}
