/*
 * Renders a camera's image through one uber post-processing material and can add a multi-octave
 * bloom chain built with a second blur material. Each frame OnRenderImage checks platform support
 * and creates or reuses both materials from the shaders in m_resources. It then blurs successively
 * smaller copies of the source into temporary textures bound as _Downsample0.._Downsample5, and
 * sets keywords and parameters for tonemapping, LUT grading, dithering, chromatic aberration,
 * vignetting and overlays. A final blit picks one shader pass. Awake caches most shader property
 * IDs, and Start caches the downsample IDs, which a bloom frame needs before it can run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Defiant;

namespace Sapphire.PostProcess
{
    /// <summary>
    /// Runs in edit mode and the scene view as well as in play mode, and needs a Camera on the same
    /// object so that Unity calls OnRenderImage.
    /// </summary>
    [ExecuteInEditMode]
    [AddComponentMenu("Sapphire/PostProcess/HoFUberPostProcessing")]
    [RequireComponent(typeof(Camera))]
    [ImageEffectAllowedInSceneView]
    public class HoFUberPostProcessing : MonoBehaviour
    {
        #region Serialized Values

        /// <summary>
        /// Low quality bloom renders three octaves instead of six, starts one halving smaller,
        /// halves the blur spread, ignores the global color and lens dirt, and enables the LQ_BLOOM
        /// keyword.
        /// </summary>
        [SerializeField]
        private bool m_useLowQualityBloom = false;

        [SerializeField]
        private Texture2D m_lensDirtTexture;

        [SerializeField]
        private bool m_enableLensDirt;

        [SerializeField]
        [Range(0, 1)]
        private float m_strength = 0.25f;

        [SerializeField]
        private bool m_enableBloom = true;

        /// <summary>
        /// Extra halvings before the first bloom octave: octave n is rendered at the source size
        /// shifted right by n plus this value, plus one more in low quality.
        /// </summary>
        [SerializeField]
        [Range(0, 4)]
        private int m_skippedDownsamples = 1;

        [SerializeField]
        [Range(0, 1)]
        private float m_lensDirtStrength = 0.25f;

        /// <summary>
        /// Exponent for the per-octave bloom weights (i+1)^exponent: 0 gives equal weights, and 2
        /// gives 1, 4, 9, 16, 25, 36.
        /// </summary>
        [SerializeField]
        [Range(0, 20)]
        private float m_shapeExponent = 1;

        [SerializeField]
        [Range(0.5f, 4)]
        private float m_lensDirtExponent = 1.25f;

        [SerializeField]
        private Color m_color = Color.black;

        [SerializeField]
        private bool m_enableColor;

        /// <summary>
        /// Number of vertical-then-horizontal blur pairs run on each octave; the spread grows by
        /// half a texel step with each pair.
        /// </summary>
        [SerializeField]
        private int m_blurCount = 1;

        /// <summary>
        /// Shifts blur spread between the two axes through 1 - m_aspect: 1 leaves both axes
        /// unchanged, and 0.5 scales the vertical offset by 1.5 and the horizontal offset by 0.5.
        /// </summary>
        [SerializeField]
        [Range(0.25f, 4)]
        private float m_aspect = 1;

        /// <summary>
        /// Sent to the shader every frame, whichever effects are switched on.
        /// </summary>
        [SerializeField]
        [Range(0.75f, 1.25f)]
        private float m_gammaAdjustment = 1;

        [SerializeField]
        private bool m_enableTonemapping;

        [SerializeField]
        private bool m_enableGrading;

        [Range(0, 1)]
        [SerializeField]
        private float m_lutContribution = 1;

        [Tooltip("Custom lookup texture (strip format, e.g. 256x16).")]
        [SerializeField]
        private Texture m_lutTexture;

        [SerializeField]
        private bool m_enableChromaticAberration;

        [SerializeField]
        private float m_dispersionRadius = 5;

        [SerializeField]
        private float m_dispersion = 0.15f;

        [SerializeField]
        private bool m_enableVignetting;

        [SerializeField]
        private float m_vignetteRadius = 5;

        [SerializeField]
        private float m_vignetteDarkness = 0.005f;

        /// <summary>
        /// Only FullSpectrumHoF changes anything, by enabling the FULL_SPECTRUM keyword, and only
        /// while chromatic aberration is on.
        /// </summary>
        [SerializeField]
        private AberrationMode m_mode;

        /// <summary>
        /// Sent as _Iterations only while chromatic aberration is enabled.
        /// </summary>
        [SerializeField]
        private int m_iterations = 8;

        [SerializeField]
        private bool m_enableDithering;

        [SerializeField]
        private bool m_enableOverlayColor;

        [SerializeField]
        private Color m_overlayColor;

        [SerializeField]
        private float m_overlayColorContribution;

        [SerializeField]
        private bool m_enableOverlayTexture;

        [SerializeField]
        private Texture2D m_overlayTexture;

        [SerializeField]
        private float m_overlayTextureContribution;

        /// <summary>
        /// Static, so it is shared by every instance; when set, it halves the horizontal bloom blur
        /// offset.
        /// </summary>
        private static bool s_enableCheckerboardCorrections = false;

        #endregion

        /// <summary>
        /// Supplies both shaders and the dithering noise textures, and must be assigned:
        /// CheckResources reads it on every frame.
        /// </summary>
        [SerializeField]
        private HoFUberPostResources m_resources;

        #region Public Properties

        /// <summary>
        /// These properties pass values straight to the serialized fields; the setters don't clamp,
        /// so the inspector Range limits don't apply to values set from code.
        /// </summary>
        public bool EnableBloom
        {
            get
            {
                return m_enableBloom;
            }

            set
            {
                m_enableBloom = value;
            }
        }

        public bool UseLowQualityBloom
        {
            get
            {
                return m_useLowQualityBloom;
            }

            set
            {
                m_useLowQualityBloom = value;
            }
        }

        public float Strength
        {
            get
            {
                return m_strength;
            }

            set
            {
                m_strength = value;
            }
        }

        public int SkippedDownsamples
        {
            get
            {
                return m_skippedDownsamples;
            }

            set
            {
                m_skippedDownsamples = value;
            }
        }

        public float LensDirtStrength
        {
            get
            {
                return m_lensDirtStrength;
            }

            set
            {
                m_lensDirtStrength = value;
            }
        }

        public float ShapeExponent
        {
            get
            {
                return m_shapeExponent;
            }

            set
            {
                m_shapeExponent = value;
            }
        }

        public float LensDirtExponent
        {
            get
            {
                return m_lensDirtExponent;
            }

            set
            {
                m_lensDirtExponent = value;
            }
        }

        public Color Color
        {
            get
            {
                return m_color;
            }

            set
            {
                m_color = value;
            }
        }

        public Texture2D LensDirtTexture
        {
            get
            {
                return m_lensDirtTexture;
            }

            set
            {
                m_lensDirtTexture = value;
            }
        }

        public bool EnableLensDirt
        {
            get
            {
                return m_enableLensDirt;
            }

            set
            {
                m_enableLensDirt = value;
            }
        }

        public bool EnableColor
        {
            get
            {
                return m_enableColor;
            }

            set
            {
                m_enableColor = value;
            }
        }

        public int BlurCount
        {
            get
            {
                return m_blurCount;
            }

            set
            {
                m_blurCount = value;
            }
        }

        public float Aspect
        {
            get
            {
                return m_aspect;
            }

            set
            {
                m_aspect = value;
            }
        }

        public float GammaAdjustment
        {
            get
            {
                return m_gammaAdjustment;
            }

            set
            {
                m_gammaAdjustment = value;
            }
        }

        public bool EnableTonemapping
        {
            get
            {
                return m_enableTonemapping;
            }

            set
            {
                m_enableTonemapping = value;
            }
        }

        public bool EnableGrading
        {
            get
            {
                return m_enableGrading;
            }

            set
            {
                m_enableGrading = value;
            }
        }

        public Texture LUTTexture
        {
            get
            {
                return m_lutTexture;
            }

            set
            {
                m_lutTexture = value;
            }
        }

        public float LUTContribution
        {
            get
            {
                return m_lutContribution;
            }

            set
            {
                m_lutContribution = value;
            }
        }

        public bool EnableChromaticAberration
        {
            get
            {
                return m_enableChromaticAberration;
            }

            set
            {
                m_enableChromaticAberration = value;
            }
        }

        public bool EnableVignetting
        {
            get
            {
                return m_enableVignetting;
            }

            set
            {
                m_enableVignetting = value;
            }
        }

        public AberrationMode Mode
        {
            get
            {
                return m_mode;
            }

            set
            {
                m_mode = value;
            }
        }

        public float DispersionRadius
        {
            get
            {
                return m_dispersionRadius;
            }

            set
            {
                m_dispersionRadius = value;
            }
        }

        public float Dispersion
        {
            get
            {
                return m_dispersion;
            }

            set
            {
                m_dispersion = value;
            }
        }

        public float VignetteRadius
        {
            get
            {
                return m_vignetteRadius;
            }

            set
            {
                m_vignetteRadius = value;
            }
        }

        public float VignetteDarkness
        {
            get
            {
                return m_vignetteDarkness;
            }

            set
            {
                m_vignetteDarkness = value;
            }
        }

        public int Iterations
        {
            get
            {
                return m_iterations;
            }

            set
            {
                m_iterations = value;
            }
        }

        public bool EnableDithering
        {
            get
            {
                return m_enableDithering;
            }

            set
            {
                m_enableDithering = value;
            }
        }

        public bool EnableOverlayColor
        {
            get
            {
                return m_enableOverlayColor;
            }

            set
            {
                m_enableOverlayColor = value;
            }
        }

        public Color OverlayColor
        {
            get
            {
                return m_overlayColor;
            }

            set
            {
                m_overlayColor = value;
            }
        }

        public float OverlayColorContribution
        {
            get
            {
                return m_overlayColorContribution;
            }

            set
            {
                m_overlayColorContribution = value;
            }
        }

        public bool EnableOverlayTexture
        {
            get
            {
                return m_enableOverlayTexture;
            }

            set
            {
                m_enableOverlayTexture = value;
            }
        }

        public Texture2D OverlayTexture
        {
            get
            {
                return m_overlayTexture;
            }

            set
            {
                m_overlayTexture = value;
            }
        }

        public float OverlayTextureContribution
        {
            get
            {
                return m_overlayTextureContribution;
            }

            set
            {
                m_overlayTextureContribution = value;
            }
        }

        /// <summary>
        /// Wraps the static flag, so a change affects every HoFUberPostProcessing at once.
        /// </summary>
        public static bool EnableCheckerboardCorrections
        {
            get
            {
                return s_enableCheckerboardCorrections;
            }

            set
            {
                s_enableCheckerboardCorrections = value;
            }
        }

        /// <summary>
        /// Static: while true, every instance copies source to destination unchanged.
        /// </summary>
        [DebugCategory("Experiments")]
        [DebugDontSaveOrLoad]
        [Debug("Disable Uber Post Stack", "HoF uber post stack becomes a passthrough")]
        public static bool DisableUberPostStack { get; set; }

        /// <summary>
        /// While true, OnGUI draws the LUT and the current noise texture on screen.
        /// </summary>
        [DebugCategory("Experiments")]
        [DebugDontSaveOrLoad]
        [Debug("Debug Post Stack Textures", "")]
        public static bool DebugPostStackTextures { get; set; }

        #endregion

        #region Private Properties

        private Material m_material;
        private Material m_blurMaterial;
        /// <summary>
        /// Advanced before each dithered frame and wrapped at k_noiseTextureCount, so the first
        /// dithered frame uses entry 1.
        /// </summary>
        private int m_noiseTextureIndex;
        private const int k_noiseTextureCount = 64;

        /// <summary>
        /// Holds the _Downsample0.._Downsample5 IDs; filled in Start, not Awake, so a bloom frame
        /// needs Start to have run first.
        /// </summary>
        private int[] m_downsampleChainPropertyIDs;
        private const int k_downsampleCountHQ = 6;
        private const int k_downsampleCountLQ = 3;

        private int m_offsetsID;
        private int m_strengthID;
        private int m_iterationWeightsID;

        private int m_colorID;

        private int m_lensDirtID;
        private int m_lensDirtStrengthID;
        private int m_lensDirtExponentID;

        private int m_lutTexID;
        private int m_lutParamsID;

        private int m_ditheringTexID;
        private int m_ditheringCoordsID;

        private int m_dispersionID;
        private int m_dispersionRadiusID;

        private int m_vignetteDarknessID;
        private int m_vignetteRadiusID;

        private int m_overlayColorID;
        private int m_overlayColorContributionID;
        private int m_overlayTextureID;
        private int m_overlayTextureContributionID;

        private int m_iterationsID;

        private int m_gammaAdjustmentID;

        #endregion

        #region Public Methods, Commands

        /// <summary>
        /// Always six entries, even in low quality with three octaves, and refilled every bloom
        /// frame before upload.
        /// </summary>
        private readonly float[] m_precomputedIterationWeights = new float[k_downsampleCountHQ];

        #endregion

        #region Get / Set

        /// <summary>
        /// Reset to true by OnEnable and CheckSupport, and cleared by NotSupported when images
        /// effects or a shader are unavailable.
        /// </summary>
        private bool m_isSupported = true;

        #endregion

        #region Operators

        #endregion

        #region Private Member Functions

        /// <summary>
        /// Source of every temporary texture used in a frame; ReleaseAllTemporary is called once
        /// the final blit has run.
        /// </summary>
        RenderTextureUtility m_renderTextureUtility = new RenderTextureUtility();

        /// <summary>
        /// Caches property IDs so the per-frame setters avoid string lookups; the downsample IDs
        /// are cached separately in Start.
        /// </summary>
        void Awake()
        {
            m_offsetsID = Shader.PropertyToID("iOffsets");
            m_strengthID = Shader.PropertyToID("_Strength");
            m_iterationWeightsID = Shader.PropertyToID("_IterationWeights");
            m_colorID = Shader.PropertyToID("_Color");
            m_lensDirtID = Shader.PropertyToID("_LensDirt");
            m_lensDirtStrengthID = Shader.PropertyToID("_LensDirtStrength");
            m_lensDirtExponentID = Shader.PropertyToID("_LensDirtExponent");
            m_lutTexID = Shader.PropertyToID("_LutTex");
            m_lutParamsID = Shader.PropertyToID("_LutParams");
            m_ditheringTexID = Shader.PropertyToID("_DitheringTex");
            m_ditheringCoordsID = Shader.PropertyToID("_DitheringCoords");
            m_dispersionID = Shader.PropertyToID("_Dispersion");
            m_dispersionRadiusID = Shader.PropertyToID("_DispersionRadius");
            m_vignetteDarknessID = Shader.PropertyToID("_VignetteDarkness");
            m_vignetteRadiusID = Shader.PropertyToID("_VignetteRadius");
            m_overlayColorID = Shader.PropertyToID("_OverlayColor");
            m_overlayColorContributionID = Shader.PropertyToID("_OverlayColorContribution");
            m_overlayTextureID = Shader.PropertyToID("_OverlayTexture");
            m_overlayTextureContributionID = Shader.PropertyToID("_OverlayTextureContribution");
            m_iterationsID = Shader.PropertyToID("_Iterations");
            m_gammaAdjustmentID = Shader.PropertyToID("_GammaAdjustment");
        }

        /// <summary>
        /// Destroys both materials; destroyed Unity objects test false, so the next CheckResources
        /// builds new ones.
        /// </summary>
        void OnDisable()
        {
            if (m_material) DestroyImmediate(m_material);
            if (m_blurMaterial) DestroyImmediate(m_blurMaterial);
        }

        /// <summary>
        /// Builds the bloom chain first, so its octave textures are bound before the final blit
        /// reads them, then sets keywords and parameters for each effect.
        /// </summary>
        void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            // If the resources are unusable or the stack is disabled, the frame is copied through
            // unchanged and no temporaries are taken.
            if ((CheckResources() == false) || DisableUberPostStack)
            {
                Graphics.Blit(source, destination);
                return;
            }

            ClampMaterialProperties();

            // The first downsample blit reads the source, so bilinear filtering makes it average
            // neighbouring texels.
            source.filterMode = FilterMode.Bilinear;

            // The final pass index is renderMode + useDirt: renderMode is 1 for global color and
            // useDirt is 2 for lens dirt, so color with dirt picks pass 3 and neither picks pass
            // 0.
            int useDirt = 0;
            int renderMode = 0;

            var mat = m_material;

            if (m_enableBloom)
            {
                RenderTexture tIn = source;

                // Each octave reads the previous octave's blurred result, so the chain shrinks
                // step by step instead of sampling the full source each time.
                int downsampleCount = m_useLowQualityBloom ? k_downsampleCountLQ : k_downsampleCountHQ;
                for (int octave = 0; octave < downsampleCount; ++octave)
                {
                    // At 1920x1080 with one skipped downsample in high quality, octave 0 is
                    // 960x540 and octave 5 is 30x16; in low quality octave 0 is 480x270.
                    int tmpSkipRes = octave + m_skippedDownsamples + (m_useLowQualityBloom ? 1 : 0);
                    int tw = source.width >> tmpSkipRes;
                    int th = source.height >> tmpSkipRes;

                    RenderTexture tHori = null;

                    // The blur offsets use 1/tw for both axes; the horizontal offset is then
                    // divided by the source aspect ratio.
                    float pixelMultiplier = m_useLowQualityBloom ? 0.5f : 1.0f;
                    float tmpAspect = 1.0f * source.width / (1.0f * source.height);
                    float uvMulX = (1.0f / tw);
                    // With m_aspect 2 the modifier is -1, so the vertical factor 1 + modifier
                    // becomes 0 and the horizontal factor 1 - modifier becomes 2.
                    float aspectModifier = 1.0f - m_aspect;
                    // Halves only the horizontal offset; the vertical offset is not affected.
                    float scaleUVForPostSwitch = s_enableCheckerboardCorrections ? 0.5f : 1.0f;

                    // Vertical blur
                    for (int i = 0; i < m_blurCount; ++i)
                    {
                        // Pair i steps 1.0, 1.5, 2.0 ... texels apart in high quality, and half
                        // that in low quality.
                        float spread = (1.0f + (i * 0.5f)) * pixelMultiplier;

                        m_blurMaterial.SetVector(m_offsetsID, new Vector4(0f, spread * uvMulX * (1.0f + (aspectModifier)), 0f, 0f));

                        RenderTexture hTex = m_renderTextureUtility.GetTemporary(tw, th, 0, source.format, FilterMode.Bilinear);
                        hTex.filterMode = FilterMode.Bilinear;
                        // Only the first pair of an octave reads the larger input: pass 5 of the
                        // uber material resizes it into tHorizontalTemp, then pass 6 of the blur
                        // material runs the first vertical blur.
                        if (tHori == null)
                        {
                            RenderTexture tHorizontalTemp = m_renderTextureUtility.GetTemporary(tw, th, 0, source.format, FilterMode.Bilinear);
                            Graphics.Blit(tIn, tHorizontalTemp, mat, 5);
                            Graphics.Blit(tHorizontalTemp, hTex, m_blurMaterial, 6);
                            m_renderTextureUtility.ReleaseTemporary(tHorizontalTemp);
                        }
                        else
                        {
                            Graphics.Blit(tHori, hTex, m_blurMaterial, 6);
                        }

                        // The previous step's texture is released once hTex holds its blurred
                        // copy, so each octave keeps only one live blur texture.
                        m_renderTextureUtility.ReleaseTemporary(tHori); // don't need it anymore
                        tHori = hTex;

                        // Horizontal blur
                        m_blurMaterial.SetVector(m_offsetsID, new Vector4((spread / tmpAspect) * uvMulX * (1.0f - aspectModifier) * scaleUVForPostSwitch, 0f, 0f, 0f));

                        RenderTexture vTex = m_renderTextureUtility.GetTemporary(tw, th, 0, source.format, FilterMode.Bilinear);
                        vTex.filterMode = FilterMode.Bilinear;

                        Graphics.Blit(tHori, vTex, m_blurMaterial, 6);

                        m_renderTextureUtility.ReleaseTemporary(tHori); // don't need it anymore
                        tHori = vTex;
                    }

                    // With m_blurCount at 0 no pair runs, tHori stays null, and that null is both
                    // bound for this octave and used as the next octave's input.
                    tIn = tHori;

                    // The octave's last blur texture is not released here; it stays bound while
                    // the final blit samples it.
                    mat.SetTexture(m_downsampleChainPropertyIDs[octave], tHori);
                }

                mat.SetFloat(m_strengthID, m_strength);

                // Weights are (i+1)^m_shapeExponent for all six slots; exponent 1 gives 1, 2, 3,
                // 4, 5, 6.
                for (int i = 0; i < m_precomputedIterationWeights.Length; ++i)
                {
                    m_precomputedIterationWeights[i] = Mathf.Pow((i + 1), m_shapeExponent);
                }
                mat.SetFloatArray(m_iterationWeightsID, m_precomputedIterationWeights);

                // Global color and lens dirt are applied only in high quality; in low quality they
                // stay off even if enabled.
                if (EnableColor && m_useLowQualityBloom == false)
                {
                    //global color
                    renderMode = 1;
                    mat.SetColor(m_colorID, m_color);
                }

                // Adds 2 to the pass index, so the dirt passes sit two above the matching non-dirt
                // passes.
                if (EnableLensDirt && m_useLowQualityBloom == false)
                {
                    //lens dirt
                    useDirt += 2;
                    mat.SetTexture(m_lensDirtID, m_lensDirtTexture);
                    mat.SetFloat(m_lensDirtStrengthID, m_lensDirtStrength);
                    mat.SetFloat(m_lensDirtExponentID, m_lensDirtExponent);
                }
                else
                {
                    mat.DisableKeyword("LENS_DIRT");
                }

                mat.EnableKeyword("BLOOM");
            }
            else
            {
                mat.DisableKeyword("BLOOM");
            }

            if (m_enableTonemapping)
            {
                // Set up tonemapping
                mat.EnableKeyword("TONEMAPPING");
            }
            else
            {
                mat.DisableKeyword("TONEMAPPING");
            }

            if (m_enableGrading && m_lutTexture != null)
            {
                // Set up color grading
                mat.EnableKeyword("GRADING");
                mat.SetTexture(m_lutTexID, m_lutTexture);
                // Packs the inverse texel size, the height minus 1 (for a 256x16 strip, 15, the
                // last slice index), and the blend amount. Without a LUT grading stays off.
                mat.SetVector(m_lutParamsID, new Vector4(1f / m_lutTexture.width, 1f / m_lutTexture.height, m_lutTexture.height - 1f, m_lutContribution));
            }
            else
            {
                mat.DisableKeyword("GRADING");
            }

            if (m_enableDithering)
            {
                mat.EnableKeyword("DITHERING");
                // Steps through the noise set one entry per frame and wraps to 0 after entry 63.
                if (++m_noiseTextureIndex >= k_noiseTextureCount)
                {
                    m_noiseTextureIndex = 0;
                }
                float ditherX = Random.value;
                float ditherY = Random.value;
                {
                    // Needs NoiseTextures to hold at least k_noiseTextureCount textures, since the
                    // index reaches 63.
                    var noiseTex = m_resources.Textures.NoiseTextures[m_noiseTextureIndex];
                    mat.SetTexture(m_ditheringTexID, noiseTex);
                    // The xy values tile the noise over the screen: 1920/64 gives 30 repeats
                    // across for a 64-texel noise texture. The zw values shift the pattern by a
                    // random amount in [0,1] each frame.
                    mat.SetVector(m_ditheringCoordsID, new Vector4((float)source.width / (float)noiseTex.width, (float)source.height / (float)noiseTex.height, ditherX, ditherY));
                }
            }
            else
            {
                mat.DisableKeyword("DITHERING");
            }

            // Set up chromatic aberration
            if (m_enableChromaticAberration)
            {
                mat.EnableKeyword("CHROMATIC_ABERRATION");

                mat.SetFloat(m_dispersionID, m_dispersion);
                mat.SetFloat(m_dispersionRadiusID, m_dispersionRadius);

                mat.SetInt(m_iterationsID, m_iterations);

                // The mode is read through the Mode property, which returns m_mode unchanged.
                if (Mode == AberrationMode.FullSpectrumHoF)
                {
                    mat.EnableKeyword("FULL_SPECTRUM");
                }
                else
                {
                    mat.DisableKeyword("FULL_SPECTRUM");
                }
            }
            else
            {
                mat.DisableKeyword("CHROMATIC_ABERRATION");
            }

            // Set up vignetting
            if (m_enableVignetting)
            {
                mat.EnableKeyword("VIGNETTING");

                mat.SetFloat(m_vignetteDarknessID, m_vignetteDarkness);
                mat.SetFloat(m_vignetteRadiusID, m_vignetteRadius);
            }
            else
            {
                mat.DisableKeyword("VIGNETTING");
            }

            if (m_enableOverlayColor)
            {
                mat.EnableKeyword("OVERLAY_COLOR");
                mat.SetColor(m_overlayColorID, m_overlayColor);
                mat.SetFloat(m_overlayColorContributionID, m_overlayColorContribution);
            }
            else
            {
                mat.DisableKeyword("OVERLAY_COLOR");
            }

            if (m_enableOverlayTexture)
            {
                mat.EnableKeyword("OVERLAY_TEXTURE");
                mat.SetTexture(m_overlayTextureID, m_overlayTexture);
                mat.SetFloat(m_overlayTextureContributionID, m_overlayTextureContribution);
            }
            else
            {
                mat.DisableKeyword("OVERLAY_TEXTURE");
            }

            // Set after the bloom block, so LQ_BLOOM follows the quality flag even when bloom is
            // off.
            if (m_useLowQualityBloom)
            {
                mat.EnableKeyword("LQ_BLOOM");
            }
            else
            {
                mat.DisableKeyword("LQ_BLOOM");
            }

            // Set unconditionally; gamma is the only parameter sent on every frame.
            mat.SetFloat(m_gammaAdjustmentID, m_gammaAdjustment);

            // Render to screen
            Graphics.Blit(source, destination, mat, renderMode + useDirt);

            // cleanup tmp
            m_renderTextureUtility.ReleaseAllTemporary();
        }

        void ClampMaterialProperties()
        {

        }

        /// <summary>
        /// Runs on every rendered frame. Support is reset to true and then cleared by any failed
        /// check, and a warning is logged on every frame that fails.
        /// </summary>
        private bool CheckResources()
        {
            CheckSupport();

            m_material = CheckShaderAndCreateMaterial(m_resources.Shaders.UberPostShader, m_material);
            m_blurMaterial = CheckShaderAndCreateMaterial(m_resources.Shaders.BlurShader, m_blurMaterial);

            if (!m_isSupported)
                ReportAutoDisable();
            return m_isSupported;
        }

        /// <summary>
        /// Returns the cached material, a new one, or null. A missing shader disables the component
        /// and clears m_isSupported.
        /// </summary>
        Material CheckShaderAndCreateMaterial(Shader s, Material m2Create)
        {
            if (!s)
            {
                Debug.Log("Missing shader in " + ToString());
                NotSupported();
                return null;
            }

            // Unity's bool test on m2Create also rejects a material destroyed in OnDisable, which
            // then gets recreated.
            if (s.isSupported && m2Create && m2Create.shader == s)
                return m2Create;

            if (!s.isSupported)
            {
                NotSupported();
                Debug.Log("The shader " + s.ToString() + " on effect " + ToString() + " is not supported on this platform!");
                return null;
            }
            else
            {
                // DontSave keeps the runtime material out of saved scenes and away from scene
                // unloads; OnDisable destroys it explicitly.
                m2Create = new Material(s);
                m2Create.hideFlags = HideFlags.DontSave;
                if (m2Create)
                    return m2Create;
                else
                    return null;
            }
        }

        /// <summary>
        /// Caches the downsample IDs before the first support check, so OnRenderImage can bind
        /// octave textures.
        /// </summary>
        void Start()
        {
            CachePropertyIDs();
            CheckResources();
        }

        /// <summary>
        /// Clears a previous failure so that re-enabling the component retries the support checks.
        /// </summary>
        void OnEnable()
        {
            m_isSupported = true;
        }

        /// <summary>
        /// Always allocates six IDs, enough for the high quality chain; low quality uses the first
        /// three.
        /// </summary>
        void CachePropertyIDs()
        {
            m_downsampleChainPropertyIDs = new int[k_downsampleCountHQ];
            for (int i = 0; i < m_downsampleChainPropertyIDs.Length; ++i)
            {
                m_downsampleChainPropertyIDs[i] = Shader.PropertyToID("_Downsample" + i);
            }
        }

        /// <summary>
        /// Resets the flag first, so an earlier failure is cleared when the image effect check
        /// passes.
        /// </summary>
        bool CheckSupport()
        {
            m_isSupported = true;

            if (!SystemInfo.supportsImageEffects)
            {
                NotSupported();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Disabling the component stops Unity calling OnRenderImage until it is enabled again.
        /// </summary>
        void NotSupported()
        {
            enabled = false;
            m_isSupported = false;
        }

        void ReportAutoDisable()
        {
            Debug.LogWarning("The image effect " + ToString() + " has been disabled as it's not supported on the current platform.");
        }

        #endregion // Private Member Functions

        #region Debug

        /// <summary>
        /// OnGUI runs even when bloom or dithering is off, so the noise texture is drawn whenever
        /// the debug flag is on.
        /// </summary>
        void OnGUI()
        {
            if (DebugPostStackTextures)
                DrawPostStackTextures();
        }

        /// <summary>
        /// Stacks textures at x = 10 from y = 10 at their pixel sizes: the LUT first, then the
        /// noise texture below it.
        /// </summary>
        private void DrawPostStackTextures()
        {
            float h = 10;

            if (LUTTexture)
            {
                GUI.DrawTexture(new Rect(10, h, LUTTexture.width, LUTTexture.height), LUTTexture);
                h += LUTTexture.height;
            }

            // Shows the noise texture most recently chosen for dithering, or entry 0 before any
            // dithered frame; it needs m_resources and its noise array to be set.
            GUI.DrawTexture(new Rect(10, h, m_resources.Textures.NoiseTextures[m_noiseTextureIndex].width, m_resources.Textures.NoiseTextures[m_noiseTextureIndex].height), m_resources.Textures.NoiseTextures[m_noiseTextureIndex]);
            h += m_resources.Textures.NoiseTextures[m_noiseTextureIndex].height;
        }
		
		#endregion
    }
}
