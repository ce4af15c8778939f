// Engine stand-in: the prefab text reader (a loaded prefab is a template GameObject outside the scene until Instantiate).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    // Prefab text: one line per object or component, nested by indentation (two spaces a level); '#' starts a comment.
    //   Name                      an object (the first line is the root)
    //   @Type member=value ...    a component of the object one level up; Type is a full type name from any loaded
    //                             assembly ("UnityEngine.UI.Text", "LuaFramework.SpriteAnimation"; "UnityEngine." may be
    //                             left out). "@GameObject" sets the object's own active/tag/layer; "@RectTransform"
    //                             gives the object a RectTransform; an existing component of the type is reused.
    // Values: "quoted text" or a bare word, numbers, true/false, enum names, (x,y) and (x,y,z) vectors, (r,g,b,a)
    // colors, [a, b, c] string arrays, and for an asset-typed member the asset's name (from the same bundle or folder).
    //   update
    //     @RectTransform sizeDelta=(800,600)
    //     TextTop
    //       @UnityEngine.UI.Text text="Checking for updates" fontSize=24
    //     debug
    //       @GameObject active=false
    static class PrefabReader
    {
        static readonly Regex Pair = new Regex("(\\w+)=(\"[^\"]*\"|\\([^)]*\\)|\\[[^\\]]*\\]|\\S+)");

        internal static GameObject Read(string text, Func<string, Type, Object> load)
        {
            var stack = new List<GameObject>();
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.TrimEnd('\r'), body = line.TrimStart(' ');
                if (body.Length == 0 || body[0] == '#') continue;
                int depth = (line.Length - body.Length) / 2;
                if (body[0] != '@')
                {
                    var go = new GameObject(body) { template = stack.Count == 0 };
                    if (depth > 0) go.transform.SetParent(stack[depth - 1].transform, false);
                    stack.RemoveRange(depth, stack.Count - depth);
                    stack.Add(go);
                    continue;
                }
                GameObject target = stack[depth - 1];
                string typeName = body.Split(' ')[0].Substring(1);
                object c = target;
                if (typeName != "GameObject")
                {
                    Type type = FindType(typeName) ?? FindType("UnityEngine." + typeName) ?? throw new TypeLoadException("prefab component " + typeName);
                    c = target.GetComponent(type) ?? target.AddComponent(type);
                }
                foreach (Match m in Pair.Matches(body)) Set(c, m.Groups[1].Value, m.Groups[2].Value, load);
            }
            return stack[0];
        }

        static Type FindType(string name) => AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);

        static void Set(object target, string member, string value, Func<string, Type, Object> load)
        {
            if (target is GameObject go && member == "active") { go.SetActive(bool.Parse(value)); return; }
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(member, all);
                if (p != null && p.CanWrite) { p.SetValue(target, Parse(value, p.PropertyType, load)); return; }
                FieldInfo f = t.GetField(member, all);
                if (f != null) { f.SetValue(target, Parse(value, f.FieldType, load)); return; }
            }
            throw new MissingMemberException(target.GetType().FullName, member);
        }

        static object Parse(string s, Type t, Func<string, Type, Object> load)
        {
            if (s.StartsWith("\"")) s = s.Substring(1, s.Length - 2);
            if (t == typeof(string)) return s;
            if (t.IsEnum) return Enum.Parse(t, s);
            if (t.IsPrimitive) return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
            if (t == typeof(string[])) return s.Trim('[', ']').Split(',').Select(x => x.Trim().Trim('"')).Where(x => x.Length > 0).ToArray();
            if (typeof(Object).IsAssignableFrom(t)) return load(s, t);
            float[] f = s.Trim('(', ')').Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            if (t == typeof(Vector2)) return new Vector2(f[0], f[1]);
            if (t == typeof(Vector3)) return new Vector3(f[0], f[1], f[2]);
            return new Color(f[0], f[1], f[2], f.Length > 3 ? f[3] : 1f);
        }
    }
}
