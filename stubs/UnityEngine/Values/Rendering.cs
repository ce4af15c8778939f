// Engine stand-in: meshes, renderers, materials, shaders, textures, sprites, Camera, GL, Animation, CharacterController.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { MiddleCenter = 4 }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public int vertexCount => vertices.Length;

        internal Mesh Copy() => new Mesh { name = name, vertices = (Vector3[])vertices.Clone(), uv = (Vector2[])uv.Clone() };

        /// <summary>
        /// Only vertices and uv are combined, and mergeSubMeshes and subMeshIndex are ignored,
        /// whereas Unity also merges triangles, normals and the other mesh data.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            var v = new List<Vector3>();
            var u = new List<Vector2>();
            foreach (CombineInstance c in combine)
            {
                foreach (Vector3 p in c.mesh.vertices) v.Add(useMatrices ? c.transform.MultiplyPoint(p) : p);
                u.AddRange(c.mesh.uv);
            }
            vertices = v.ToArray();
            uv = u.ToArray();
        }
    }

    public class MeshFilter : Component
    {
        bool owned;
        public Mesh sharedMesh { get; set; }
        // Reading mesh gives this filter its own copy of the shared mesh, once.
        public Mesh mesh
        {
            get
            {
                if (!owned && sharedMesh != null) { sharedMesh = sharedMesh.Copy(); owned = true; }
                return sharedMesh;
            }
            set { sharedMesh = value; owned = true; }
        }
    }

    public class Renderer : Component
    {
        bool owned;
        Material shared;
        public int sortingOrder { get; set; }
        public Material sharedMaterial { get => shared; set { shared = value; owned = false; } }
        // Reading material gives this renderer its own copy of the shared material, once.
        public Material material
        {
            get
            {
                if (!owned && shared != null) { shared = new Material(shared); owned = true; }
                return shared;
            }
            set => sharedMaterial = value;
        }
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }

    public class MeshRenderer : Renderer
    {
        public override Bounds bounds
        {
            get
            {
                Vector3[] v = GetComponent<MeshFilter>()?.sharedMesh?.vertices;
                if (v == null || v.Length == 0) return base.bounds;
                Matrix4x4 m = transform.localToWorldMatrix;
                var b = new Bounds(m.MultiplyPoint(v[0]), Vector3.zero);
                foreach (Vector3 p in v) b.Encapsulate(m.MultiplyPoint(p));
                return b;
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        // A sprite is sprite.pixelsPerUnit pixels to one world unit.
        public override Bounds bounds
        {
            get
            {
                if (sprite == null) return base.bounds;
                Vector3 s = transform.lossyScale;
                Vector2 size = sprite.rect.size / sprite.pixelsPerUnit;
                Vector2 off = new Vector2(0.5f - sprite.pivot.x / sprite.rect.width, 0.5f - sprite.pivot.y / sprite.rect.height);
                return new Bounds(transform.position + new Vector3(off.x * size.x * s.x, off.y * size.y * s.y, 0f), new Vector3(size.x * s.x, size.y * s.y, 0f));
            }
        }
    }

    public class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[0];
        public float startWidth { get; set; }
        public Color startColor { get; set; } = Color.white;
        public int positionCount => positions.Length;
        public Vector3 GetPosition(int index) => positions[index];
        /// <summary>
        /// Only the start width and start colour are kept here, whereas Unity stores the end values
        /// too.
        /// </summary>
        public void SetWidth(float start, float end) => startWidth = start;
        public void SetColors(Color start, Color end) => startColor = start;
        public void SetVertexCount(int count) => Array.Resize(ref positions, count);
        public void SetPositions(Vector3[] points) => positions = (Vector3[])points.Clone();
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
        public TextAnchor anchor { get; set; }
        public int fontSize { get; set; }
    }

    public class Shader : Object
    {
        internal Shader(string name) { this.name = name; }
        /// <summary>
        /// It always makes a new Shader, even for a name that does not exist, whereas Unity returns
        /// null then.
        /// </summary>
        public static Shader Find(string name) => new Shader(name);
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;

        public Material(Shader shader) { this.shader = shader; }
        // Shader source text: the shader takes the quoted name after the word Shader.
        public Material(string contents)
        {
            int a = contents.IndexOf('"'), b = contents.IndexOf('"', a + 1);
            shader = new Shader(a >= 0 && b > a ? contents.Substring(a + 1, b - a - 1) : contents);
        }
        public Material(Material source) : this(source.shader)
        {
            name = source.name;
            CopyPropertiesFromMaterial(source);
        }

        public Texture GetTexture(string name) => textures.TryGetValue(name, out Texture t) ? t : null;
        public void SetTexture(string name, Texture value) => textures[name] = value;
        public void CopyPropertiesFromMaterial(Material mat)
        {
            color = mat.color;
            foreach (var p in mat.textures) textures[p.Key] = p.Value;
        }
        /// <summary>
        /// Nothing is drawn and it always reports success, whereas Unity returns false when the
        /// pass cannot be set.
        /// </summary>
        public bool SetPass(int pass) => true;
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        // PNG: 8-byte signature, then the IHDR chunk whose data starts at byte 16 with big-endian width and height.
        public bool LoadImage(byte[] data)
        {
            // Only the size is read and no pixels are decoded, and JPG data is refused, whereas
            // Unity loads both PNG and JPG.
            if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
            height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            return true;
        }
        /// <summary>
        /// The body is empty here, whereas Unity compresses the texture's pixel data.
        /// </summary>
        public void Compress(bool highQuality) { }

        // Rows left to right with the padding between; the atlas becomes the power-of-two size holding them,
        // no larger than maximumAtlasSize (bigger content is scaled down). Rects are in 0..1 of the atlas.
        public Rect[] PackTextures(Texture2D[] textures, int padding, int maximumAtlasSize)
        {
            // Only the rects and the atlas size are worked out; unlike Unity, no pixels are copied
            // into this texture.
            var r = new Rect[textures.Length];
            int x = 0, y = 0, row = 0, w = 1;
            for (int i = 0; i < textures.Length; i++)
            {
                Texture2D t = textures[i];
                if (x > 0 && x + t.width > maximumAtlasSize) { x = 0; y += row + padding; row = 0; }
                r[i] = new Rect(x, y, t.width, t.height);
                x += t.width + padding;
                row = Math.Max(row, t.height);
                w = Math.Max(w, x - padding);
            }
            int W = Pow2(w), H = Pow2(y + row);
            float k = Math.Min(1f, (float)maximumAtlasSize / Math.Max(W, H));
            width = (int)(W * k);
            height = (int)(H * k);
            for (int i = 0; i < r.Length; i++) r[i] = new Rect(r[i].x / W, r[i].y / H, r[i].width / W, r[i].height / H);
            return r;
        }
        static int Pow2(int n) { int p = 1; while (p < n) p <<= 1; return p; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        // Pivot in pixels from the rect's lower-left corner.
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit => 100f;

        // pivot is given in 0..1 of the rect.
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) =>
            new Sprite { texture = texture, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), name = texture?.name };
    }

    // A plain orthographic camera: 5 world units from the centre to the top of the screen.
    public class Camera : Component
    {
        public delegate void CameraCallback(Camera cam);

        float PixelsPerUnit => Screen.height / 10f;
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) * PixelsPerUnit + Screen.width / 2f, (p.y - c.y) * PixelsPerUnit + Screen.height / 2f, p.z - c.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - Screen.width / 2f) / PixelsPerUnit + c.x, (p.y - Screen.height / 2f) / PixelsPerUnit + c.y, p.z + c.z);
        }
    }

    /// <summary>
    /// Every call here is empty, so nothing is drawn, whereas Unity issues immediate-mode drawing.
    /// </summary>
    public static class GL
    {
        public const int LINES = 1;
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadOrtho() { }
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Color(Color c) { }
        public static void Vertex3(float x, float y, float z) { }
    }

    public class Animation : Component
    {
        string playing;
        public void CrossFade(string animation) => playing = animation;
        public bool IsPlaying(string name) => playing == name;
    }

    public class CharacterController : Collider
    {
        /// <summary>
        /// Here the object moves by the whole motion with no collision test and nothing is
        /// returned, whereas Unity's Move is stopped by colliders and returns CollisionFlags.
        /// </summary>
        public void Move(Vector3 motion) => transform.position += motion;
    }
}
