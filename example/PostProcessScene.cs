using System;
using System.Linq;
using System.Reflection;
using Sapphire.PostProcess;
using UnityEngine;

/// <summary>
/// The post-processing scene: a 1920x1080 camera carrying HoFUberPostProcessing, its resources asset
/// and the serialized values a scene would hold.
/// </summary>
public static class PostProcessScene
{
    public const int NoiseTextureCount = 64;

    /// <summary>The resources asset: its two shaders and 64 blank 64x64 noise textures.</summary>
    public static HoFUberPostResources BuildResources()
    {
        var resources = ScriptableObject.CreateInstance<HoFUberPostResources>();
        resources.Shaders = new HoFUberPostResources.ShaderResources
        {
            UberPostShader = Shader.Find("Hidden/Sapphire/HoFUberPost"),
            BlurShader = Shader.Find("Hidden/Sapphire/HoFUberBlur")
        };
        resources.Textures = new HoFUberPostResources.TextureResources { NoiseTextures = new Texture2D[NoiseTextureCount] };
        for (int i = 0; i < NoiseTextureCount; i++)
            resources.Textures.NoiseTextures[i] = new Texture2D(64, 64) { name = "Noise" + i };
        return resources;
    }

    /// <summary>
    /// Builds the camera as a scene holds it, every stage of the stack switched on; its fields are filled
    /// before it wakes. Start runs with the first frame, so callers may still change fields or resources.
    /// </summary>
    public static HoFUberPostProcessing Build(HoFUberPostResources resources = null)
    {
        var go = new GameObject("Main Camera");
        go.SetActive(false);
        var camera = go.AddComponent<Camera>();
        camera.pixelWidth = 1920;
        camera.pixelHeight = 1080;
        var fx = go.AddComponent<HoFUberPostProcessing>();
        typeof(HoFUberPostProcessing).GetField("m_resources", BindingFlags.Instance | BindingFlags.NonPublic)
            .SetValue(fx, resources ?? BuildResources());
        fx.EnableBloom = true;
        fx.SkippedDownsamples = 1;
        fx.ShapeExponent = 2;
        fx.EnableColor = true;
        fx.Color = new Color(1f, 0.9f, 0.8f);
        fx.EnableLensDirt = true;
        fx.LensDirtTexture = new Texture2D(1024, 512) { name = "LensDirt" };
        fx.EnableTonemapping = true;
        fx.EnableGrading = true;
        fx.LUTTexture = new Texture2D(256, 16) { name = "Lut" };
        fx.LUTContribution = 0.5f;
        fx.EnableDithering = true;
        fx.EnableChromaticAberration = true;
        fx.Mode = AberrationMode.FullSpectrumHoF;
        fx.EnableVignetting = true;
        fx.EnableOverlayColor = true;
        fx.OverlayColor = new Color(0.2f, 0.1f, 0f);
        fx.OverlayColorContribution = 0.3f;
        fx.EnableOverlayTexture = true;
        fx.OverlayTexture = new Texture2D(512, 512) { name = "Overlay" };
        fx.OverlayTextureContribution = 0.4f;
        go.SetActive(true);
        return fx;
    }

    /// <summary>Runs one frame and renders the camera; Graphics.Blits then holds this frame's blits.</summary>
    public static void RenderFrame(HoFUberPostProcessing fx)
    {
        Graphics.Blits.Clear();
        Engine.Step();
        fx.GetComponent<Camera>().Render();
    }

    public static void Run()
    {
        Console.WriteLine("== Post processing: HoFUberPostProcessing on a 1920x1080 camera ==");
        var fx = Build();
        foreach (bool lowQuality in new[] { false, true })
        {
            fx.UseLowQualityBloom = lowQuality;
            RenderFrame(fx);
            var final = Graphics.Blits.Last();
            var octaves = Enumerable.Range(0, lowQuality ? 3 : 6)
                .Select(i => final.mat.GetTexture(Shader.PropertyToID("_Downsample" + i))).Select(t => t.width + "x" + t.height);
            Console.WriteLine((lowQuality ? "low" : "high") + " quality: " + Graphics.Blits.Count + " blits, final pass " + final.pass
                + (final.dest == null ? " to the screen" : "") + ", temporaries left " + RenderTexture.Temporaries.Count);
            Console.WriteLine("  octaves: " + string.Join(", ", octaves) + "; weights: "
                + string.Join(", ", final.mat.GetFloatArray(Shader.PropertyToID("_IterationWeights"))));
            Console.WriteLine("  keywords: " + string.Join(" ", final.mat.shaderKeywords));
        }
    }
}
