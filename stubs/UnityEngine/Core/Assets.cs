// Engine stand-in: Resources, AssetBundle, AssetBundleManifest, TextAsset, AudioClip, AudioSource and the asset reader.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal TextAsset(byte[] bytes) { this.bytes = bytes; }
        readonly byte[] bytes;
        public string text => Encoding.UTF8.GetString(bytes);
    }

    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
    }

    // Plays nothing: keeps the state, and every clip started is added to played.
    public class AudioSource : Component
    {
        public static readonly List<AudioClip> played = new List<AudioClip>();
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; if (isPlaying) played.Add(clip); }
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip, float volumeScale) => played.Add(clip);
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => played.Add(clip);
    }

    public static class Resources
    {
        // Reads dataPath/Resources/<path>; a path given without its extension matches the file of that name with any extension.
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        internal static Object Load(string path, Type type)
        {
            string dir = Path.Combine(Application.dataPath, "Resources");
            string file = Path.Combine(dir, path);
            if (!File.Exists(file))
            {
                string folder = Path.GetDirectoryName(file);
                file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(file) + ".*").FirstOrDefault() : null;
                if (file == null) return null;
            }
            return AssetReader.Read(file, File.ReadAllBytes(file), type, (name, t) => Load(name, t));
        }
    }

    // A bundle is a zip archive of named assets; the entry name is the asset path, compared lower-case. An asset is
    // also found by its file name with or without extension. Each asset is read from its entry by AssetReader.
    public class AssetBundle : Object
    {
        readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();
        readonly List<Object> loaded = new List<Object>();

        public static AssetBundle LoadFromFile(string path) => File.Exists(path) ? LoadFromMemory(File.ReadAllBytes(path)) : null;
        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            var bundle = new AssetBundle();
            using (var zip = new ZipArchive(new MemoryStream(binary)))
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    if (e.FullName.EndsWith("/")) continue;
                    using var s = new MemoryStream();
                    using (Stream z = e.Open()) z.CopyTo(s);
                    bundle.entries[e.FullName.ToLower()] = s.ToArray();
                }
            return bundle;
        }

        public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));
        internal Object LoadAsset(string name, Type type)
        {
            name = name.ToLower();
            string key = entries.ContainsKey(name) ? name : entries.Keys.FirstOrDefault(k => Path.GetFileName(k) == name || Path.GetFileNameWithoutExtension(k) == name);
            if (key == null) return null;
            Object asset = AssetReader.Read(key, entries[key], type, (n, t) => LoadAsset(n, t));
            if (asset != null) loaded.Add(asset);
            return asset;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) loaded.ForEach(DestroyImmediate);
            entries.Clear();
            destroyed = true;
        }
    }

    // The manifest is the asset "AssetBundleManifest" of the bundle file "StreamingAssets": one line per bundle,
    // "name: dep1, dep2" (no dependencies: "name:"). A bundle whose name, less a ".unity3d" ending, still holds a dot
    // ("ui.hd.unity3d", "ui.hd") is a variant.
    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, string[]> deps = new Dictionary<string, string[]>();

        internal AssetBundleManifest(string text)
        {
            foreach (string line in text.Split('\n').Select(l => l.Trim()).Where(l => l.Contains(':')))
            {
                int i = line.IndexOf(':');
                deps[line.Substring(0, i).Trim()] = line.Substring(i + 1).Split(',').Select(d => d.Trim()).Where(d => d.Length > 0).ToArray();
            }
        }

        public string[] GetAllDependencies(string assetBundleName)
        {
            var all = new List<string>();
            void Add(string name)
            {
                if (!deps.TryGetValue(name, out string[] direct)) return;
                foreach (string d in direct) if (!all.Contains(d)) { all.Add(d); Add(d); }
            }
            Add(assetBundleName);
            return all.ToArray();
        }

        public string[] GetAllAssetBundlesWithVariant() =>
            deps.Keys.Where(n => (n.EndsWith(".unity3d") ? n.Substring(0, n.Length - 8) : n).Contains('.')).ToArray();
    }

    // Asset kinds by extension: .png/.jpg -> Texture2D (a Sprite over the whole texture when a Sprite is asked),
    // .prefab -> a template GameObject (PrefabReader), .mat -> Material (MaterialReader), .mp3/.wav/.ogg -> AudioClip,
    // anything else -> TextAsset (an AssetBundleManifest when that is asked). The result must fit the asked type.
    static class AssetReader
    {
        internal static Object Read(string path, byte[] bytes, Type type, Func<string, Type, Object> load)
        {
            string ext = Path.GetExtension(path).ToLower();
            Object asset;
            if (ext == ".png" || ext == ".jpg" || ext == ".jpeg")
            {
                var tex = new Texture2D(2, 2);
                tex.LoadImage(bytes);
                asset = tex;
                if (type == typeof(Sprite)) asset = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            }
            else if (ext == ".prefab") asset = PrefabReader.Read(Encoding.UTF8.GetString(bytes), load);
            else if (ext == ".mat") asset = MaterialReader.Read(Encoding.UTF8.GetString(bytes), load);
            else if (ext == ".mp3" || ext == ".wav" || ext == ".ogg") asset = new AudioClip();
            else if (type == typeof(AssetBundleManifest)) asset = new AssetBundleManifest(Encoding.UTF8.GetString(bytes));
            else asset = new TextAsset(bytes);
            if (!(asset is GameObject)) asset.name = Path.GetFileNameWithoutExtension(path);
            return type.IsInstanceOfType(asset) ? asset : null;
        }
    }

    // Material text: "key: value" lines. "shader: Spine/SkeletonGraphic", "color: r, g, b, a", and any other key is a
    // texture property naming a texture asset of the same bundle or folder ("_MainTex: ui/atlas.png").
    static class MaterialReader
    {
        internal static Material Read(string text, Func<string, Type, Object> load)
        {
            var mat = new Material(Shader.Find(""));
            foreach (string line in text.Split('\n').Where(l => l.Contains(':')))
            {
                string key = line.Substring(0, line.IndexOf(':')).Trim(), value = line.Substring(line.IndexOf(':') + 1).Trim();
                if (key == "shader") mat.shader = Shader.Find(value);
                else if (key == "color")
                {
                    float[] c = value.Split(',').Select(x => float.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                    mat.color = new Color(c[0], c[1], c[2], c[3]);
                }
                else mat.SetTexture(key, (Texture)load(value, typeof(Texture)));
            }
            return mat;
        }
    }
}
