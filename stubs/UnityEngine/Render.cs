// Stands in for the Unity engine: rendering, camera, light, material, shader, texture, mesh, font classes.
// Nothing is drawn: these hold the values set on them. Camera projections are computed from the transform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    public enum LightType
    {
        Spot = 0,
        Directional = 1,
        Point = 2,
        Area = 3
    }

    public enum LightRenderMode
    {
        Auto = 0,
        ForcePixel = 1,
        ForceVertex = 2
    }

    public enum LightShadows
    {
        None = 0,
        Hard = 1,
        Soft = 2
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Depth = 1,
        ARGBHalf = 2,
        RGB565 = 4,
        ARGB4444 = 5,
        Default = 7
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5
    }

    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1,
        Trilinear = 2
    }

    public enum ColorSpace
    {
        Uninitialized = -1,
        Gamma = 0,
        Linear = 1
    }

    public enum LightmapsMode
    {
        Single = 0,
        NonDirectional = 0,
        Dual = 1,
        Directional = 2
    }

    public enum FogMode
    {
        Linear = 1,
        Exponential = 2,
        ExponentialSquared = 3
    }

    public enum FontStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldAndItalic = 3
    }

    public enum ParticleSystemSimulationSpace
    {
        Local = 0,
        World = 1
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public float orthographicSize = 5f;
        public bool orthographic;
        public float depth;
        public int cullingMask = -1;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        public RenderTexture targetTexture;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        private float m_aspect = -1f;

        public static Camera main
        {
            get
            {
                foreach (Camera c in allCameras)
                {
                    if (c.gameObject.tag == "MainCamera")
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        private static Camera[] allCameras
        {
            get
            {
                List<Camera> list = new List<Camera>();
                foreach (GameObject go in EngineLoop.AllGameObjects(false))
                {
                    if (!go.activeInHierarchy)
                    {
                        continue;
                    }
                    foreach (Component c in go.m_components)
                    {
                        Camera cam = c as Camera;
                        if (cam != null && cam.enabled)
                        {
                            list.Add(cam);
                        }
                    }
                }
                return list.ToArray();
            }
        }

        public float aspect
        {
            get { return m_aspect > 0f ? m_aspect : pixelWidth / Math.Max(1f, pixelHeight); }
            set { m_aspect = value; }
        }

        private Rect pixelRect
        {
            get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
        }

        private float pixelWidth { get { return pixelRect.width; } }
        private float pixelHeight { get { return pixelRect.height; } }

        /// <summary>Half the view's height and width at distance 1 (perspective) or in world units (orthographic).</summary>
        private Vector2 HalfExtent()
        {
            float h = orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(h * aspect, h);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Transform t = transform;
            Vector3 local = Quaternion.Inverse(t.rotation) * (position - t.position);
            Vector2 half = HalfExtent();
            float div = orthographic ? 1f : (local.z == 0f ? 1e-6f : local.z);
            return new Vector3(local.x / div / half.x * 0.5f + 0.5f, local.y / div / half.y * 0.5f + 0.5f, local.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Transform t = transform;
            Vector2 half = HalfExtent();
            float mul = orthographic ? 1f : position.z;
            Vector3 local = new Vector3((position.x - 0.5f) * 2f * half.x * mul, (position.y - 0.5f) * 2f * half.y * mul, position.z);
            return t.position + t.rotation * local;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return ViewportToScreenPoint(WorldToViewportPoint(position));
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(position));
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect r = pixelRect;
            return new Vector3((position.x - r.x) / Math.Max(1f, r.width), (position.y - r.y) / Math.Max(1f, r.height), position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 vp = ScreenToViewportPoint(position);
            Vector3 near = ViewportToWorldPoint(new Vector3(vp.x, vp.y, nearClipPlane));
            Vector3 far = ViewportToWorldPoint(new Vector3(vp.x, vp.y, farClipPlane));
            return new Ray(near, far - near);
        }

    }

    public class Light : Behaviour
    {
        public LightType type = LightType.Point;
        public Color color = Color.white;
        public float intensity = 1f;
        public float range = 10f;
        public int cullingMask = -1;
        public LightRenderMode renderMode;
        public LightShadows shadows;
        public float shadowStrength = 1f;
    }

    public class Renderer : Component
    {
        private Material[] m_materials = new Material[0];
        public bool enabled = true;
        public bool castShadows = true;
        public bool receiveShadows = true;
        public int lightmapIndex = -1;
        public Vector4 lightmapTilingOffset = new Vector4(1f, 1f, 0f, 0f);
        public bool useLightProbes;
        public Material sharedMaterial
        {
            get { return m_materials.Length > 0 ? m_materials[0] : null; }
            set
            {
                if (m_materials.Length == 0)
                {
                    m_materials = new Material[1];
                }
                m_materials[0] = value;
            }
        }

        /// <summary>The first material; like Unity, reading it gives this renderer its own copy.</summary>
        public Material material
        {
            get
            {
                if (m_materials.Length == 0)
                {
                    m_materials = new Material[] { new Material((Shader)null) };
                }
                else if (m_materials[0] != null && !m_materials[0].m_instance)
                {
                    // Unlike Unity, which appends " (Instance)" to the copy's name, the copy keeps
                    // the source material's name, so code that compares names sees no difference
                    // between shared and instanced materials.
                    m_materials[0] = new Material(m_materials[0]) { m_instance = true };
                }
                return m_materials[0];
            }
            set { sharedMaterial = value; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])m_materials.Clone(); }
            set { m_materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }

        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_materials.Length; i++)
                {
                    if (m_materials[i] != null && !m_materials[i].m_instance)
                    {
                        m_materials[i] = new Material(m_materials[i]) { m_instance = true };
                    }
                }
                return (Material[])m_materials.Clone();
            }
            set { sharedMaterials = value; }
        }

        public Bounds bounds
        {
            // Unity gives the world-space box around the rendered geometry; here the box always
            // has zero size and sits at the transform's position, so extents, Contains or
            // Intersects checks treat the renderer as a single point.
            get { return new Bounds(transform.position, Vector3.zero); }
        }

    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones = new Transform[0];
        public Mesh sharedMesh;
    }

    public class TrailRenderer : Renderer
    {
    }

    public class ParticleRenderer : Renderer
    {
    }

    public class ParticleSystem : Component
    {
        public float startSize = 1f;
        public ParticleSystemSimulationSpace simulationSpace;
        public float playbackSpeed = 1f;
        public bool loop = true;
        public bool playOnAwake = true;
        private bool m_playing;

        public bool isPlaying { get { return m_playing; } }
        /// <summary>
        /// Play and Stop only flip the flag that isPlaying reports; no particles are emitted or
        /// simulated, and this class does nothing with playOnAwake, loop or playbackSpeed, unlike
        /// Unity.
        /// </summary>
        public void Play() { m_playing = true; }
        public void Stop() { m_playing = false; }
    }

    public class MeshFilter : Component
    {
        private Mesh m_mesh;
        public Mesh sharedMesh;

        /// <summary>Like Unity, reading the mesh gives this filter its own copy of the shared one.</summary>
        public Mesh mesh
        {
            get
            {
                if (m_mesh == null)
                {
                    m_mesh = sharedMesh == null ? new Mesh() : (Mesh)Instantiate(sharedMesh);
                    sharedMesh = m_mesh;
                }
                return m_mesh;
            }
            set
            {
                m_mesh = value;
                sharedMesh = value;
            }
        }
    }

    public struct BoneWeight
    {
        public int boneIndex0;
        public int boneIndex1;
        public int boneIndex2;
        public int boneIndex3;
    }

    public struct CombineInstance
    {
        public Mesh mesh;
        public Matrix4x4 transform;
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector3[] normals = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public Vector2[] uv2 = new Vector2[0];
        public int[] triangles = new int[0];
        public BoneWeight[] boneWeights = new BoneWeight[0];
        public Matrix4x4[] bindposes = new Matrix4x4[0];
        public Bounds bounds;
        public void Clear()
        {
            vertices = new Vector3[0];
            normals = new Vector3[0];
            uv = new Vector2[0];
            uv2 = new Vector2[0];
            triangles = new int[0];
            boneWeights = new BoneWeight[0];
        }

        public void RecalculateBounds()
        {
            if (vertices.Length == 0)
            {
                bounds = new Bounds(Vector3.zero, Vector3.zero);
                return;
            }
            Bounds b = new Bounds(vertices[0], Vector3.zero);
            foreach (Vector3 v in vertices)
            {
                b.Encapsulate(v);
            }
            bounds = b;
        }

        public void RecalculateNormals()
        {
            Vector3[] n = new Vector3[vertices.Length];
            for (int i = 0; i + 2 < triangles.Length; i += 3)
            {
                int a = triangles[i], b = triangles[i + 1], c = triangles[i + 2];
                Vector3 face = Vector3.Cross(vertices[b] - vertices[a], vertices[c] - vertices[a]);
                n[a] += face;
                n[b] += face;
                n[c] += face;
            }
            for (int i = 0; i < n.Length; i++)
            {
                n[i] = n[i].normalized;
            }
            normals = n;
        }

        /// <summary>Joins the meshes' vertices (moved by each instance's matrix) and triangles into this one.</summary>
        public void CombineMeshes(CombineInstance[] combine)
        {
            CombineMeshes(combine, true, true);
        }

        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes)
        {
            CombineMeshes(combine, mergeSubMeshes, true);
        }

        /// <summary>
        /// Unlike Unity, mergeSubMeshes is ignored and only positions, uv and triangles are joined:
        /// normals, uv2 and boneWeights keep their previous arrays, so call RecalculateNormals
        /// afterwards if normals matter. If the gathered uv count does not match the vertex count,
        /// every uv becomes zero; for example, meshes of 4 and 3 vertices, the second with no uv,
        /// give 7 vertices but 4 uvs, so uv is seven zero vectors.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices)
        {
            List<Vector3> verts = new List<Vector3>();
            List<Vector2> uvs = new List<Vector2>();
            List<int> tris = new List<int>();
            foreach (CombineInstance ci in combine)
            {
                if (ci.mesh == null)
                {
                    continue;
                }
                int offset = verts.Count;
                foreach (Vector3 v in ci.mesh.vertices)
                {
                    verts.Add(useMatrices ? ci.transform.MultiplyPoint3x4(v) : v);
                }
                uvs.AddRange(ci.mesh.uv);
                foreach (int t in ci.mesh.triangles)
                {
                    tris.Add(t + offset);
                }
            }
            vertices = verts.ToArray();
            uv = uvs.Count == verts.Count ? uvs.ToArray() : new Vector2[verts.Count];
            triangles = tris.ToArray();
            RecalculateBounds();
        }
    }

    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

        public bool isSupported { get { return true; } }
        /// <summary>A shader object per name (no shader code runs).</summary>
        public static Shader Find(string name)
        {
            if (name == null)
            {
                return null;
            }
            Shader s;
            // Any name gets a cached shader object, even one no shader has, whereas Unity's
            // Shader.Find returns null for a name it cannot find; code that tests the result for
            // null never takes that branch here.
            if (!s_shaders.TryGetValue(name, out s))
            {
                s = new Shader();
                s.name = name;
                s_shaders[name] = s;
            }
            return s;
        }

    }

    public class Material : Object
    {
        internal bool m_instance;
        private readonly Dictionary<string, object> m_properties = new Dictionary<string, object>();
        public Shader shader;
        public int renderQueue = -1;
        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader == null ? "Default-Material" : shader.name;
        }

        public Material(Material source)
        {
            shader = source.shader;
            renderQueue = source.renderQueue;
            foreach (KeyValuePair<string, object> p in source.m_properties)
            {
                m_properties[p.Key] = p.Value;
            }
            name = source.name;
        }

        public Material(string contents)
        {
            // The text passed in is ignored and shader stays null, unlike Unity, which builds the
            // material's shader from the given shader source.
            name = "Material";
        }

        private Material() : this((Shader)null)
        {
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public void SetColor(string propertyName, Color color) { m_properties[propertyName] = color; }
        public void SetFloat(string propertyName, float value) { m_properties[propertyName] = value; }
        public void SetTexture(string propertyName, Texture texture) { m_properties[propertyName] = texture; }

        public Color GetColor(string propertyName)
        {
            object v;
            return m_properties.TryGetValue(propertyName, out v) && v is Color ? (Color)v : Color.white;
        }

        public Texture GetTexture(string propertyName)
        {
            object v;
            return m_properties.TryGetValue(propertyName, out v) ? v as Texture : null;
        }

    }

    public class Texture : Object
    {
        internal int m_width;
        internal int m_height;
        public FilterMode filterMode = FilterMode.Bilinear;
        public virtual int width { get { return m_width; } set { m_width = value; } }
        public virtual int height { get { return m_height; } set { m_height = value; } }
    }

    public class Texture2D : Texture
    {
        public TextureFormat format = TextureFormat.ARGB32;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            // The mipmap flag is ignored and no pixel storage is allocated, so width, height and
            // format are the only image data kept, unlike Unity, which allocates a pixel buffer
            // here.
            m_width = width;
            m_height = height;
            this.format = format;
        }

        private Texture2D() : this(2, 2)
        {
        }

        public void Apply() { }
        public void Compress(bool highQuality) { }

        public bool Resize(int width, int height)
        {
            m_width = width;
            m_height = height;
            return true;
        }

        /// <summary>Nothing is on screen: the read area stays blank.</summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }

        /// <summary>Nothing is rendered: no image.</summary>
        public byte[] EncodeToPNG()
        {
            return new byte[0];
        }

        /// <summary>Lays the textures out in a row (no pixels are copied) and returns each one's rectangle in UV space.</summary>
        public Rect[] PackTextures(Texture2D[] textures, int padding)
        {
            return PackTextures(textures, padding, 2048, false);
        }

        public Rect[] PackTextures(Texture2D[] textures, int padding, int maximumAtlasSize)
        {
            return PackTextures(textures, padding, maximumAtlasSize, false);
        }

        public Rect[] PackTextures(Texture2D[] textures, int padding, int maximumAtlasSize, bool makeNoLongerReadable)
        {
            int total = 0;
            int tallest = 1;
            foreach (Texture2D t in textures)
            {
                total += (t == null ? 0 : t.width) + padding;
                tallest = Math.Max(tallest, t == null ? 0 : t.height);
            }
            total = Math.Max(1, Math.Min(total, maximumAtlasSize));
            Resize(total, Math.Min(tallest, maximumAtlasSize));
            Rect[] rects = new Rect[textures.Length];
            int x = 0;
            for (int i = 0; i < textures.Length; i++)
            {
                int w = textures[i] == null ? 0 : textures[i].width;
                int h = textures[i] == null ? 0 : textures[i].height;
                rects[i] = new Rect((float)x / m_width, 0f, (float)w / m_width, (float)h / m_height);
                x += w + padding;
            }
            return rects;
        }
    }

    public class RenderTexture : Texture
    {
        public int depth;
        public RenderTextureFormat format;
        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default)
        {
        }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            m_width = width;
            m_height = height;
            this.depth = depth;
            this.format = format;
        }

        public bool Create() { return true; }
        public void Release() { }
        public static RenderTexture GetTemporary(int width, int height)
        {
            // Each call makes a new texture and ReleaseTemporary does nothing, where Unity hands
            // back pooled textures and recycles released ones; here no two calls ever return the
            // same object.
            return new RenderTexture(width, height, 0);
        }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer)
        {
            return new RenderTexture(width, height, depthBuffer);
        }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
        {
            return new RenderTexture(width, height, depthBuffer, format);
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
        }
    }

    public sealed class Font : Object
    {
        public Material material;

        public Font()
        {
        }

        public Font(string name)
        {
            this.name = name;
        }
    }

    public sealed class LightProbes : Object
    {
    }

    public sealed class LightmapData
    {
        public Texture2D lightmapFar;
    }

    public static class LightmapSettings
    {
        public static LightmapData[] lightmaps = new LightmapData[0];
        public static LightmapsMode lightmapsMode;
        public static ColorSpace bakedColorSpace;
        public static LightProbes lightProbes;
    }

    public static class RenderSettings
    {
        public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
        public static bool fog;
        public static Color fogColor = Color.gray;
        public static float fogDensity = 0.01f;
        public static float fogStartDistance;
        public static float fogEndDistance = 300f;
        public static FogMode fogMode = FogMode.ExponentialSquared;
    }

    public static class Gizmos
    {
        public static Color color = Color.white;
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
    }

    public class GUIUtility
    {
        /// <summary>The clipboard; the game reads this non-public property by reflection.</summary>
        internal static string systemCopyBuffer { get; set; } = string.Empty;
    }
}
