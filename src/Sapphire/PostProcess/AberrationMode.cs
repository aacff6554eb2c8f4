namespace Sapphire.PostProcess
{
    /// <summary>
    /// Chromatic aberration variant: FullSpectrumHoF enables the shader's FULL_SPECTRUM keyword,
    /// Simple leaves it off.
    /// </summary>
    public enum AberrationMode
    {
        Simple,
        FullSpectrumHoF
    }
}
