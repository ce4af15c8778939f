// Engine stand-in: GameObject, the scene object holding a transform and components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool template;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool rect)
        {
            this.name = name;
            components.Add(rect ? new RectTransform() : new Transform());
            components[0].gameObject = this;
            all.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf { get; internal set; } = true;
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool InScene => !transform.root.gameObject.template && !destroyed;

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (value) Wake();
            else if (was) ForTree(b => { if (b.awoken) b.Send("OnDisable"); });
        }

        void ForTree(Action<MonoBehaviour> act)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) act(b);
            foreach (Transform child in transform.children.ToArray()) child.gameObject.ForTree(act);
        }

        // Awake (once) and OnEnable for behaviours that are now active in the scene.
        internal void Wake()
        {
            if (!InScene || !activeInHierarchy) return;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray()) b.Wake();
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Wake();
        }

        public static GameObject Find(string name)
        {
            if (name.Contains('/'))
            {
                string first = name.TrimStart('/').Split('/')[0];
                return all.Where(g => g.InScene && g.activeInHierarchy && g.transform.parent == null && g.name == first)
                    .Select(g => g.transform.Find(name.TrimStart('/').Substring(first.Length).TrimStart('/')))
                    .FirstOrDefault(t => t != null)?.gameObject;
            }
            return all.FirstOrDefault(g => g.InScene && g.activeInHierarchy && g.name == name);
        }
        /// <summary>
        /// A tag that no object carries gives null here; Unity throws for a tag that is not defined
        /// in its tag list.
        /// </summary>
        public static GameObject FindWithTag(string tag) => all.FirstOrDefault(g => g.InScene && g.activeInHierarchy && g.tag == tag);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type need in new[] { r.m_Type0, r.m_Type1 })
                    if (GetComponent(need) == null) AddComponent(need);
            if (type == typeof(RectTransform))
            {
                var rt = new RectTransform { gameObject = this };
                transform.CopyTo(rt);
                transform.MoveChildrenTo(rt);
                transform.destroyed = true;
                components[0] = rt;
                return rt;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b && InScene && activeInHierarchy) b.Wake();
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c));
        public T[] GetComponentsInChildren<T>()
        {
            var list = new List<T>();
            Collect(list);
            return list.ToArray();
        }
        void Collect<T>(List<T> list)
        {
            if (!activeInHierarchy) return;
            list.AddRange(components.OfType<T>());
            foreach (Transform child in transform.children) child.gameObject.Collect(list);
        }

        internal void RemoveComponent(Component c)
        {
            if (c is Transform) return;
            if (c is MonoBehaviour b && b.awoken) b.Send("OnDestroy");
            components.Remove(c);
            c.destroyed = true;
        }

        internal void DestroyTree()
        {
            if (destroyed) return;
            foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyTree();
            foreach (Component c in components.ToArray()) RemoveComponent(c);
            transform.SetParent(null);
            components[0].destroyed = destroyed = true;
            all.Remove(this);
        }
    }
}
