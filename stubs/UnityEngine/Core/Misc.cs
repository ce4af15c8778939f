// Engine stand-in: LayerMask, component attributes, the Android bridge (AndroidJavaClass records calls, nothing answers) and UnityEngine.Networking.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        public static int NameToLayer(string layerName) => layerName == "Default" ? 0 : -1;
    }

    // AddComponent adds the required components first.
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type m_Type0, m_Type1;
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
    }

    public sealed class ExecuteInEditMode : Attribute { }

    public class AndroidJavaClass : IDisposable
    {
        public static readonly List<string> calls = new List<string>();
        readonly string className;

        public AndroidJavaClass(string className) { this.className = className; }
        public void CallStatic(string methodName, params object[] args) => calls.Add(className + "." + methodName + "(" + string.Join(", ", args) + ")");
        public void Dispose() { }
    }
}

namespace UnityEngine.Networking
{
    // src names this namespace in a using directive and uses nothing from it.
    static class Empty { }
}
