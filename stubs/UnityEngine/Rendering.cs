// Stand-in for the engine's rendering API (UnityEngine): shaders, materials, textures, render textures, blits,
// immediate-mode GUI drawing, renderers and a camera's frame with its image effects. It draws no pixels; it records
// what is set (material properties and keywords, texture sizes, every blit and GUI texture draw) so it can be read back.
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public enum FilterMode { Point, Bilinear, Trilinear }

    public enum RenderTextureFormat { ARGB32, Depth, ARGBHalf, Default = 7, DefaultHDR = 9 }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> s_ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

        Shader() { }

        /// <summary>Settable here, so a test can stand for a platform that cannot run the shader.</summary>
        public bool isSupported { get; set; } = true;

        public static int PropertyToID(string name)
        {
            int id;
            if (!s_ids.TryGetValue(name, out id)) s_ids[name] = id = s_ids.Count + 1;
            return id;
        }

        /// <summary>The shader of that name; the stand-in has every shader, created on first use.</summary>
        public static Shader Find(string name)
        {
            Shader s;
            if (!s_shaders.TryGetValue(name, out s) || s == null) s_shaders[name] = s = new Shader { name = name };
            return s;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<int, object> m_values = new Dictionary<int, object>();
        readonly List<string> m_keywords = new List<string>();

        public Material(Shader shader) { this.shader = shader; name = shader.name; }
        public Material(Material source) : this(source.shader)
        {
            m_values = new Dictionary<int, object>(source.m_values);
            m_keywords.AddRange(source.m_keywords);
            renderQueue = source.renderQueue;
        }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public string[] shaderKeywords { get { return m_keywords.ToArray(); } }

        public void EnableKeyword(string keyword) { if (!m_keywords.Contains(keyword)) m_keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_keywords.Contains(keyword); }

        public void SetFloat(int nameID, float value) { m_values[nameID] = value; }
        public void SetInt(int nameID, int value) { m_values[nameID] = (float)value; }
        public void SetVector(int nameID, Vector4 value) { m_values[nameID] = value; }
        public void SetColor(int nameID, Color value) { m_values[nameID] = value; }
        public void SetTexture(int nameID, Texture value) { m_values[nameID] = value; }
        public void SetFloatArray(int nameID, float[] values) { m_values[nameID] = values.Clone(); }

        T Get<T>(int nameID) { object v; return m_values.TryGetValue(nameID, out v) ? (T)v : default(T); }
        public float GetFloat(int nameID) { return Get<float>(nameID); }
        public int GetInt(int nameID) { return (int)Get<float>(nameID); }
        public Vector4 GetVector(int nameID) { return Get<Vector4>(nameID); }
        public Color GetColor(int nameID) { return Get<Color>(nameID); }
        public Texture GetTexture(int nameID) { return Get<Texture>(nameID); }
        public float[] GetFloatArray(int nameID) { return Get<float[]>(nameID); }
    }

    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class RenderTexture : Texture
    {
        /// <summary>Stand-in record: the temporaries GetTemporary handed out that are not yet released.</summary>
        public static readonly List<RenderTexture> Temporaries = new List<RenderTexture>();

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.format = format;
        }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default)
        {
            var rt = new RenderTexture(width, height, depthBuffer, format) { name = "TempBuffer " + width + "x" + height };
            Temporaries.Add(rt);
            return rt;
        }

        public static void ReleaseTemporary(RenderTexture temp) { Temporaries.Remove(temp); }
    }

    public static class Graphics
    {
        /// <summary>Stand-in record of every blit, in order; a null dest is the screen, pass -1 all passes.</summary>
        public static readonly List<(Texture source, RenderTexture dest, Material mat, int pass)> Blits = new List<(Texture, RenderTexture, Material, int)>();

        public static void Blit(Texture source, RenderTexture dest) { Blits.Add((source, dest, null, -1)); }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1) { Blits.Add((source, dest, mat, pass)); }
    }

    public static class SystemInfo
    {
        /// <summary>Settable here, so a test can stand for a platform without image effects.</summary>
        public static bool supportsImageEffects { get; set; } = true;
    }

    public static class GUI
    {
        /// <summary>Stand-in record of every texture drawn, in order.</summary>
        public static readonly List<(Rect position, Texture image)> Drawn = new List<(Rect, Texture)>();

        public static void DrawTexture(Rect position, Texture image) { Drawn.Add((position, image)); }
    }

    public class Renderer : Component
    {
        [SerializeField] Material m_Material;
        bool m_ownMaterial;

        /// <summary>This renderer's own copy of its material, made on first use, as the engine does.</summary>
        public Material material
        {
            get
            {
                if (m_Material != null && !m_ownMaterial) { m_Material = new Material(m_Material); m_ownMaterial = true; }
                return m_Material;
            }
            set { m_Material = value; m_ownMaterial = true; }
        }
    }

    public class ParticleSystemRenderer : Renderer { }

    public partial class Camera
    {
        /// <summary>
        /// Renders one frame: a source of pixelWidth x pixelHeight goes through OnRenderImage(source, destination) of each
        /// enabled script on this object in component order; the last one writes to the screen (destination null).
        /// </summary>
        public void Render()
        {
            var effects = new List<KeyValuePair<MonoBehaviour, MethodInfo>>();
            foreach (var b in GetComponents<MonoBehaviour>())
                for (var t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    var m = t.GetMethod("OnRenderImage", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                        null, new[] { typeof(RenderTexture), typeof(RenderTexture) }, null);
                    if (m == null) continue;
                    if (b.isActiveAndEnabled) effects.Add(new KeyValuePair<MonoBehaviour, MethodInfo>(b, m));
                    break;
                }

            var source = new RenderTexture(pixelWidth, pixelHeight, 24, RenderTextureFormat.ARGB32) { name = name };
            for (int i = 0; i < effects.Count; i++)
            {
                var dest = i == effects.Count - 1 ? null : new RenderTexture(pixelWidth, pixelHeight, 0, source.format);
                try { effects[i].Value.Invoke(effects[i].Key, new object[] { source, dest }); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                source = dest;
            }
        }
    }
}
