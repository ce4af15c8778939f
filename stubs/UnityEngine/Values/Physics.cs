// Engine stand-in: collision and physics data, CombineInstance, terrain data and their enums (plain data, no simulation).
using System;
using System.Collections;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component { }
    public class Collider2D : Component { }
    public class Rigidbody : Component { }
    public class Rigidbody2D : Component { }

    public struct ContactPoint { }

    public struct ContactPoint2D
    {
        public Vector2 point, normal, relativeVelocity;
        public float separation, normalImpulse, tangentImpulse;
        public Collider2D collider, otherCollider;
        public Rigidbody2D rigidbody, otherRigidbody;
        public bool enabled;
    }

    /// <summary>
    /// Every property here lacks a setter and keeps its default. So collider is null, transform and
    /// gameObject give null, and contacts is empty, whereas Unity fills them from the physics
    /// contact.
    /// </summary>
    public class Collision
    {
        public Vector3 relativeVelocity { get; }
        public Vector3 impulse { get; }
        public Rigidbody rigidbody { get; }
        public Collider collider { get; }
        public Transform transform => collider?.transform;
        public GameObject gameObject => collider?.gameObject;
        public ContactPoint[] contacts { get; } = new ContactPoint[0];
        public IEnumerator GetEnumerator() => contacts.GetEnumerator();
    }

    public class Collision2D
    {
        public Collider2D collider { get; }
        public Collider2D otherCollider { get; }
        public Rigidbody2D rigidbody { get; }
        public Rigidbody2D otherRigidbody { get; }
        public Transform transform => collider?.transform;
        public GameObject gameObject => collider?.gameObject;
        public ContactPoint2D[] contacts { get; } = new ContactPoint2D[0];
        public Vector2 relativeVelocity { get; }
        public bool enabled { get; } = true;
        public int GetContacts(ContactPoint2D[] into)
        {
            int n = Math.Min(into.Length, contacts.Length);
            Array.Copy(contacts, into, n);
            return n;
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh;
        public int subMeshIndex;
        public Matrix4x4 transform;
        public Vector4 lightmapScaleOffset, realtimeLightmapScaleOffset;
    }

    public enum FogMode { Linear = 1, Exponential = 2, ExponentialSquared = 3 }
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezePosition = 3, FreezeRotation = 4, FreezeAll = 7 }
    [Flags] public enum TerrainRenderFlags { heightmap = 1, trees = 2, details = 4, all = 7 }

    public class DetailPrototype { }
    public class TreePrototype { }
    public class SplatPrototype { }
    public struct TreeInstance { }

    public class TerrainCollider : Collider
    {
        public TerrainData terrainData { get; set; }
    }

    // Heights are kept normalized (0..1) as heights[y, x] and scaled by size.y when read as world heights.
    // Interpolated and steepness queries take x and y in 0..1 across the terrain.
    public class TerrainData : Object
    {
        float[,] heights = new float[33, 33];
        int[][,] details = new int[0][,];
        float[,,] alphamaps = new float[0, 0, 0];
        int alphaRes = 512;
        Vector3 sizeV = new Vector3(1000f, 600f, 1000f);
        DetailPrototype[] detailProtos = new DetailPrototype[0];
        SplatPrototype[] splatProtos = new SplatPrototype[0];

        /// <summary>
        /// Any value is taken as given and all heights are cleared, whereas Unity clamps the
        /// resolution and rounds it to a power of two plus one.
        /// </summary>
        public int heightmapResolution { get => heights.GetLength(0); set => heights = new float[value, value]; }
        public int heightmapWidth => heightmapResolution;
        public int heightmapHeight => heightmapResolution;
        public Vector3 size { get => sizeV; set => sizeV = value; }
        public Vector3 heightmapScale => new Vector3(sizeV.x / (heightmapResolution - 1), sizeV.y, sizeV.z / (heightmapResolution - 1));
        public Bounds bounds => new Bounds(sizeV * 0.5f, sizeV);
        public float thickness { get; set; } = 1f;
        public float wavingGrassStrength { get; set; } = 0.5f;
        public float wavingGrassAmount { get; set; } = 0.5f;
        public float wavingGrassSpeed { get; set; } = 0.5f;
        public Color wavingGrassTint { get; set; } = new Color(0.7f, 0.6f, 0.5f);
        public int baseMapResolution { get; set; } = 1024;

        public float GetHeight(int x, int y) => heights[y, x] * sizeV.y;
        public float[,] GetHeights(int xBase, int yBase, int width, int height)
        {
            var r = new float[height, width];
            for (int y = 0; y < height; y++) for (int x = 0; x < width; x++) r[y, x] = heights[yBase + y, xBase + x];
            return r;
        }
        public void SetHeights(int xBase, int yBase, float[,] h)
        {
            for (int y = 0; y < h.GetLength(0); y++) for (int x = 0; x < h.GetLength(1); x++) heights[yBase + y, xBase + x] = h[y, x];
        }
        /// <summary>
        /// Here it does just what SetHeights does, whereas Unity also holds back the terrain's LOD
        /// update.
        /// </summary>
        public void SetHeightsDelayLOD(int xBase, int yBase, float[,] h) => SetHeights(xBase, yBase, h);

        public float GetInterpolatedHeight(float x, float y)
        {
            int n = heightmapResolution - 1;
            float fx = Mathf.Clamp01(x) * n, fy = Mathf.Clamp01(y) * n;
            int x0 = Math.Min((int)fx, n - 1), y0 = Math.Min((int)fy, n - 1);
            float tx = fx - x0, ty = fy - y0;
            float a = Mathf.Lerp(heights[y0, x0], heights[y0, x0 + 1], tx), b = Mathf.Lerp(heights[y0 + 1, x0], heights[y0 + 1, x0 + 1], tx);
            return Mathf.Lerp(a, b, ty) * sizeV.y;
        }
        public Vector3 GetInterpolatedNormal(float x, float y)
        {
            float d = 1f / (heightmapResolution - 1);
            float dx = GetInterpolatedHeight(x + d, y) - GetInterpolatedHeight(x - d, y);
            float dz = GetInterpolatedHeight(x, y + d) - GetInterpolatedHeight(x, y - d);
            return new Vector3(-dx / (2f * d * sizeV.x), 1f, -dz / (2f * d * sizeV.z)).normalized;
        }
        public float GetSteepness(float x, float y) => (float)Math.Acos(GetInterpolatedNormal(x, y).y) * Mathf.Rad2Deg;

        public int detailResolution { get; private set; }
        public int detailWidth => detailResolution;
        public int detailHeight => detailResolution;
        public DetailPrototype[] detailPrototypes { get => detailProtos; set { detailProtos = value; ResetDetails(); } }
        /// <summary>
        /// resolutionPerPatch is ignored in this stub, whereas Unity uses it for the detail patch
        /// size. Every detail layer is recreated as zeros at the new size.
        /// </summary>
        public void SetDetailResolution(int detailResolution, int resolutionPerPatch)
        {
            this.detailResolution = detailResolution;
            ResetDetails();
        }
        void ResetDetails() => details = detailProtos.Select(p => new int[detailResolution, detailResolution]).ToArray();
        /// <summary>
        /// The body is empty here, whereas Unity reloads the prototype data into the terrain.
        /// </summary>
        public void RefreshPrototypes() { }
        public int[] GetSupportedLayers(int xBase, int yBase, int totalWidth, int totalHeight) => Enumerable.Range(0, details.Length).ToArray();
        public int[,] GetDetailLayer(int xBase, int yBase, int width, int height, int layer)
        {
            var r = new int[height, width];
            for (int y = 0; y < height; y++) for (int x = 0; x < width; x++) r[y, x] = details[layer][yBase + y, xBase + x];
            return r;
        }
        public void SetDetailLayer(int xBase, int yBase, int layer, int[,] d)
        {
            for (int y = 0; y < d.GetLength(0); y++) for (int x = 0; x < d.GetLength(1); x++) details[layer][yBase + y, xBase + x] = d[y, x];
        }

        public TreeInstance[] treeInstances { get; set; } = new TreeInstance[0];
        public int treeInstanceCount => treeInstances.Length;
        public TreeInstance GetTreeInstance(int index) => treeInstances[index];
        public void SetTreeInstance(int index, TreeInstance instance) => treeInstances[index] = instance;
        public TreePrototype[] treePrototypes { get; set; } = new TreePrototype[0];

        public SplatPrototype[] splatPrototypes { get => splatProtos; set { splatProtos = value; ResetAlphamaps(); } }
        public int alphamapLayers => splatProtos.Length;
        public int alphamapResolution { get => alphaRes; set { alphaRes = value; ResetAlphamaps(); } }
        public int alphamapWidth => alphaRes;
        public int alphamapHeight => alphaRes;
        void ResetAlphamaps() => alphamaps = new float[alphaRes, alphaRes, alphamapLayers];
        // One RGBA control texture per four layers.
        public Texture2D[] alphamapTextures => Enumerable.Range(0, (alphamapLayers + 3) / 4).Select(i => new Texture2D(alphaRes, alphaRes)).ToArray();
        public float[,,] GetAlphamaps(int x, int y, int width, int height)
        {
            var r = new float[height, width, alphamapLayers];
            for (int j = 0; j < height; j++) for (int i = 0; i < width; i++) for (int l = 0; l < alphamapLayers; l++) r[j, i, l] = alphamaps[y + j, x + i, l];
            return r;
        }
        public void SetAlphamaps(int x, int y, float[,,] map)
        {
            for (int j = 0; j < map.GetLength(0); j++) for (int i = 0; i < map.GetLength(1); i++) for (int l = 0; l < map.GetLength(2); l++) alphamaps[y + j, x + i, l] = map[j, i, l];
        }
    }
}
