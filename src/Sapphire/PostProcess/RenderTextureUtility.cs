using System.Collections.Generic;
using UnityEngine;

namespace Sapphire.PostProcess
{
    /// <summary>
    /// Hands out temporary render textures and remembers those not yet released, so the ones still
    /// bound at the end of a frame can be released together.
    /// </summary>
    public class RenderTextureUtility
    {
        private readonly List<RenderTexture> m_temporaryRTs = new List<RenderTexture>();

        public RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format, FilterMode filterMode)
        {
            RenderTexture rt = RenderTexture.GetTemporary(width, height, depthBuffer, format);
            rt.filterMode = filterMode;
            m_temporaryRTs.Add(rt);
            return rt;
        }

        /// <summary>
        /// Null is accepted and ignored, so a blur loop can release its previous result before it
        /// has one.
        /// </summary>
        public void ReleaseTemporary(RenderTexture rt)
        {
            if (rt == null)
                return;

            m_temporaryRTs.Remove(rt);
            RenderTexture.ReleaseTemporary(rt);
        }

        public void ReleaseAllTemporary()
        {
            for (int i = 0; i < m_temporaryRTs.Count; ++i)
            {
                RenderTexture.ReleaseTemporary(m_temporaryRTs[i]);
            }
            m_temporaryRTs.Clear();
        }
    }
}
