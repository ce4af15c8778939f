// Engine stand-in: Object, the base of every engine object (destroyed objects compare equal to null).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        internal static readonly List<Object> pendingDestroy = new List<Object>();

        public virtual string name { get; set; }
        public HideFlags hideFlags { get; set; }

        static bool IsNull(Object o) => (object)o == null || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static void Destroy(Object obj)
        {
            if (obj != null) pendingDestroy.Add(obj);
        }
        public static void DestroyObject(Object obj) => Destroy(obj);
        public static void DestroyImmediate(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go) go.DestroyTree();
            else if (obj is Component c) c.gameObject.RemoveComponent(c);
            obj.destroyed = true;
        }
        internal static void DestroyPending()
        {
            Object[] due = pendingDestroy.ToArray();
            pendingDestroy.Clear();
            foreach (Object o in due) DestroyImmediate(o);
        }

        /// <summary>
        /// This does nothing here, unlike Unity, which keeps the target's root object alive when a
        /// new scene is loaded.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (!go.InScene || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                else found.AddRange(go.components.Where(c => type.IsInstanceOfType(c)));
            }
            var result = Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
            return (Object[])result;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Instantiate(original);
            Transform t = copy is GameObject g ? g.transform : (copy as Component).transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }
        internal static Object Instantiate(Object original)
        {
            if (original is GameObject go) return CopyTree(go);
            if (original is Component c) return CopyTree(c.gameObject).components[c.gameObject.components.IndexOf(c)];
            var copy = (Object)original.MemberwiseClone();
            copy.name = original.name + "(Clone)";
            return copy;
        }

        // Copies the tree: new objects, transforms and components. A component copy is a new instance (so its
        // collections, events and other class-typed fields are its own) given the original's values of the data fields:
        // numbers, strings, enums, structs, arrays (copied) and engine objects (pointed at their copies inside the tree).
        static GameObject CopyTree(GameObject source)
        {
            var map = new Dictionary<Object, Object>();
            GameObject root = CopyObject(source, map);
            root.name = source.name + "(Clone)";
            foreach (var pair in map)
            {
                if (!(pair.Value is Component) || pair.Value is Transform) continue;
                // Every instance field is copied here, private ones included. Unity's Instantiate
                // copies only serialized fields, and it also clones serializable class-typed
                // fields instead of leaving them new.
                for (Type t = pair.Value.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(pair.Key);
                        if (v is Object o) f.SetValue(pair.Value, map.TryGetValue(o, out Object to) ? to : o);
                        else if (v is Array a) f.SetValue(pair.Value, a.Clone());
                        else if (v is string || f.FieldType.IsValueType) f.SetValue(pair.Value, v);
                    }
                if (pair.Value is MonoBehaviour mb) mb.awoken = mb.started = false;
            }
            foreach (Object o in map.Values) if (o is GameObject g) g.template = false;
            root.Wake();
            return root;
        }

        static GameObject CopyObject(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, source.transform is RectTransform) { template = true, tag = source.tag, layer = source.layer };
            go.activeSelf = source.activeSelf;
            map[source] = go;
            source.transform.CopyTo(go.transform);
            map[source.transform] = go.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.gameObject = go;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children)
                CopyObject(child.gameObject, map).transform.SetParent(go.transform, false);
            return go;
        }
    }

    public enum HideFlags { HideAndDontSave = 61 }
}
