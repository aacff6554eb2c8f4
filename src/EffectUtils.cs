/// <summary>
/// Stops an effect by calling its Stop, which starts the fade before destruction.
/// </summary>
public static class EffectUtils
{
    public static void Stop(EffectController a_effect)
    {
        a_effect.Stop();
    }
}
