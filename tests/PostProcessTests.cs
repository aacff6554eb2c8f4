/*
 * These tests drive HoFUberPostProcessing one frame at a time through
 * PostProcessScene.RenderFrame. They inspect the log in Graphics.Blits, the material of the last
 * blit, GUI.Drawn and RenderTexture.Temporaries. Those logs and the Engine state are static, so
 * each test starts from cleared copies. The checks cover the bloom downsample chain, which final
 * pass is chosen, the keyword for each toggle, the plain-copy path, disabling on missing support,
 * and the debug texture overlay.
 */
using System.Linq;
using Sapphire.PostProcess;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class PostProcessTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this constructor runs before every test.
        /// It clears the static logs, which would otherwise carry blits, draws and temporaries from
        /// earlier tests into later assertions.
        /// </summary>
        public PostProcessTests()
        {
            Engine.Reset();
            Graphics.Blits.Clear();
            GUI.Drawn.Clear();
            RenderTexture.Temporaries.Clear();
        }

        static int Id(string name) { return Shader.PropertyToID(name); }

        /// <summary>
        /// Renders one frame and returns the last logged blit. The checks treat that blit as the
        /// final composite into the frame target.
        /// </summary>
        static (Texture source, RenderTexture dest, Material mat, int pass) Render(HoFUberPostProcessing fx)
        {
            PostProcessScene.RenderFrame(fx);
            return Graphics.Blits.Last();
        }

        [Theory]
        [InlineData(false, 3, "960x540 480x270 240x135 120x67 60x33 30x16")]
        [InlineData(true, 0, "480x270 240x135 120x67")]
        public void Bloom_BindsOctaveChain_WeightsAndFinalPass_ThenReleasesTemporaries(bool lowQuality, int pass, string octaves)
        {
            var fx = PostProcessScene.Build();
            fx.UseLowQualityBloom = lowQuality;
            var final = Render(fx);

            // The chain halves each size with integer division, so 120x67 becomes 60x33 and then
            // 30x16. Unbound slots come back null and are filtered out, which leaves six octaves
            // in high quality and three in low quality.
            var bound = Enumerable.Range(0, 6).Select(i => final.mat.GetTexture(Id("_Downsample" + i))).Where(t => t != null).ToArray();
            Assert.Equal(octaves, string.Join(" ", bound.Select(t => t.width + "x" + t.height)));
            // Per octave: pass 5 of the uber material from the previous level, then a vertical and a horizontal blur.
            Assert.Equal(bound.Length * 3 + 1, Graphics.Blits.Count);
            // Blit index 3 is the first blit of the second octave, so the second octave must read
            // from the first octave's result. With six octaves the count is 6*3+1 = 19; with three
            // octaves it is 10.
            Assert.Same(bound[0], Graphics.Blits[3].source);
            Assert.Equal(new[] { 5, 6, 6 }, Graphics.Blits.Take(3).Select(b => b.pass));
            // The same six weights are expected in low quality too, even though only three octaves
            // are bound there.
            Assert.Equal(new[] { 1f, 4f, 9f, 16f, 25f, 36f }, final.mat.GetFloatArray(Id("_IterationWeights")));
            Assert.Equal(pass, final.pass);
            // A null destination means the final pass writes straight to the frame target and not
            // to an intermediate texture.
            Assert.Null(final.dest);
            Assert.Equal(lowQuality, final.mat.IsKeywordEnabled("LQ_BLOOM"));
            // Every temporary texture taken for the octaves must be released by the end of the
            // frame.
            Assert.Empty(RenderTexture.Temporaries);
        }

        [Theory]
        [InlineData(false, false, 0)]
        [InlineData(true, false, 1)]
        [InlineData(false, true, 2)]
        public void TintAndLensDirt_PickFinalPass(bool tint, bool dirt, int pass)
        {
            var fx = PostProcessScene.Build();
            fx.EnableColor = tint;
            fx.EnableLensDirt = dirt;
            var final = Render(fx);

            Assert.Equal(pass, final.pass);
            // The dirt texture is bound only when lens dirt is on. A tint alone leaves the slot
            // null.
            Assert.Equal(dirt ? fx.LensDirtTexture : null, final.mat.GetTexture(Id("_LensDirt")));
        }

        [Fact]
        public void EachToggle_SetsOrClearsItsKeyword()
        {
            var res = PostProcessScene.BuildResources();
            var fx = PostProcessScene.Build(res);
            // mat is read again after later renders, so these checks rely on the component reusing
            // one material across frames.
            var mat = Render(fx).mat;

            Assert.Equal(new[] { "BLOOM", "TONEMAPPING", "GRADING", "DITHERING", "CHROMATIC_ABERRATION", "FULL_SPECTRUM", "VIGNETTING", "OVERLAY_COLOR", "OVERLAY_TEXTURE" }, mat.shaderKeywords);
            Assert.Equal(new Vector4(1f / 256, 1f / 16, 15, 0.5f), mat.GetVector(Id("_LutParams")));
            Assert.Same(res.Textures.NoiseTextures[1], mat.GetTexture(Id("_DitheringTex")));
            var coords = mat.GetVector(Id("_DitheringCoords"));
            Assert.Equal((30f, 16.875f), (coords.x, coords.y));
            Assert.Equal(8, mat.GetInt(Id("_Iterations")));
            Assert.Same(fx.OverlayTexture, mat.GetTexture(Id("_OverlayTexture")));

            // The noise texture advances each frame and wraps after the 64th.
            for (int frame = 2; frame <= PostProcessScene.NoiseTextureCount; frame++) Render(fx);
            // The first render used NoiseTextures[1]. After NoiseTextureCount renders in total,
            // the index is back at 0.
            Assert.Same(res.Textures.NoiseTextures[0], mat.GetTexture(Id("_DitheringTex")));

            // Grading without a lookup texture leaves grading off; the frame still completes.
            fx.LUTTexture = null;
            Assert.DoesNotContain("GRADING", Render(fx).mat.shaderKeywords);
            // Temporaries are still released on the frame where grading is skipped.
            Assert.Empty(RenderTexture.Temporaries);

            fx.Mode = AberrationMode.Simple;
            fx.EnableBloom = fx.EnableTonemapping = fx.EnableGrading = fx.EnableDithering = false;
            fx.EnableVignetting = fx.EnableOverlayColor = fx.EnableOverlayTexture = false;
            Assert.Equal(new[] { "CHROMATIC_ABERRATION" }, Render(fx).mat.shaderKeywords);
            // With bloom off, no octave blits happen, so the frame is the single final blit.
            Assert.Single(Graphics.Blits);

            fx.EnableChromaticAberration = false;
            Assert.Empty(Render(fx).mat.shaderKeywords);
        }

        [Fact]
        public void DisableUberPostStack_PlainCopy()
        {
            var fx = PostProcessScene.Build();
            // This flag is static and shared by every test. The finally block restores it even
            // when an assertion fails.
            HoFUberPostProcessing.DisableUberPostStack = true;
            try
            {
                var blit = Render(fx);
                Assert.Single(Graphics.Blits);
                Assert.Null(blit.mat);
                Assert.Null(blit.dest);
            }
            finally { HoFUberPostProcessing.DisableUberPostStack = false; }
        }

        [Theory]
        [InlineData("missing shader")]
        [InlineData("unsupported shader")]
        [InlineData("no image effects")]
        public void MissingOrUnsupported_DisablesComponent_FrameUntouched(string fault)
        {
            var res = PostProcessScene.BuildResources();
            if (fault == "missing shader") res.Shaders.BlurShader = null;
            if (fault == "unsupported shader") (res.Shaders.UberPostShader = Shader.Find("Unsupported")).isSupported = false;
            // Each case breaks exactly one requirement. Support is switched back on in the finally
            // block, because SystemInfo is static.
            SystemInfo.supportsImageEffects = fault != "no image effects";
            try
            {
                var fx = PostProcessScene.Build(res);
                PostProcessScene.RenderFrame(fx);
                // The component turns itself off on the first frame and issues no blit at all.
                Assert.False(fx.enabled);
                Assert.Empty(Graphics.Blits);
            }
            finally { SystemInfo.supportsImageEffects = true; }
        }

        [Fact]
        public void DebugPostStackTextures_DrawsLutAndNoiseOnGUI()
        {
            var fx = PostProcessScene.Build();
            PostProcessScene.RenderFrame(fx);
            Assert.Empty(GUI.Drawn);

            HoFUberPostProcessing.DebugPostStackTextures = true;
            // Drawing happens in the engine step and not during rendering. This is why the earlier
            // render with the flag off left GUI.Drawn empty.
            try { Engine.Step(); }
            finally { HoFUberPostProcessing.DebugPostStackTextures = false; }

            // The two textures are drawn in a column 16 units apart, at the same x.
            Assert.Equal(new[] { "Lut 10,10", "Noise1 10,26" }, GUI.Drawn.Select(d => d.image.name + " " + d.position.x + "," + d.position.y));
        }
    }
}
