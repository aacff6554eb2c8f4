/*
 * Asset bundling the uber and blur shaders plus the dithering noise textures that
 * HoFUberPostProcessing reads; dithering indexes NoiseTextures up to 63.
 */
using System;
using UnityEngine;

namespace Sapphire.PostProcess
{
    public class HoFUberPostResources : ScriptableObject
    {
        [Serializable]
        public sealed class ShaderResources
        {
            public Shader UberPostShader;
            public Shader BlurShader;
        }

        [Serializable]
        public sealed class TextureResources
        {
            public Texture2D[] NoiseTextures;
        }

        public ShaderResources Shaders;
        public TextureResources Textures;
    }
}
