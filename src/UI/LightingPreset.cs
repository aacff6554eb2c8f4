using UnityEngine;

/// <summary>
/// A lighting set-up asset the inventory names for its default and focus lighting.
/// </summary>
public class LightingPreset : ScriptableObject
{
}
