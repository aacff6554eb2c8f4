// Small working replacement for the tween library (Go, GoTween, GoTweenConfig), written from the project's calls:
// a tween moves a transform's position, local position or uniform scale to an end value over frames.
using System.Collections.Generic;
using UnityEngine;

public static class Go
{
    static GoRunner s_runner;

    public static GoTween to(object target, float duration, GoTweenConfig config)
    {
        if (!s_runner) s_runner = new GameObject("Go").AddComponent<GoRunner>();
        // The cast means only a Transform can be tweened here; GoKit tweens named properties on
        // any target object.
        var tween = new GoTween((Transform)target, duration, config);
        s_runner.m_tweens.Add(tween);
        return tween;
    }

    class GoRunner : MonoBehaviour
    {
        internal readonly List<GoTween> m_tweens = new List<GoTween>();
        void Update()
        {
            foreach (var t in m_tweens.ToArray()) if (!t.Tick(Time.deltaTime)) m_tweens.Remove(t);
        }
    }
}

public class GoTweenConfig
{
    internal enum Property { LocalPosition, Position, Scale }
    internal readonly List<KeyValuePair<Property, Vector3>> m_properties = new List<KeyValuePair<Property, Vector3>>();
    internal float m_delay;

    public GoTweenConfig localPosition(Vector3 end) { m_properties.Add(new KeyValuePair<Property, Vector3>(Property.LocalPosition, end)); return this; }
    public GoTweenConfig position(Vector3 end) { m_properties.Add(new KeyValuePair<Property, Vector3>(Property.Position, end)); return this; }
    public GoTweenConfig scale(float end) { m_properties.Add(new KeyValuePair<Property, Vector3>(Property.Scale, Vector3.one * end)); return this; }
    public GoTweenConfig setDelay(float seconds) { m_delay = seconds; return this; }
}

public class GoTween
{
    readonly Transform m_target;
    readonly float m_duration;
    readonly GoTweenConfig m_config;
    Vector3[] m_start;
    float m_elapsed;
    bool m_destroyed;

    internal GoTween(Transform target, float duration, GoTweenConfig config)
    {
        m_target = target;
        m_duration = duration;
        m_config = config;
        m_elapsed = -config.m_delay;
    }

    /// <summary>Stops the tween where it stands.</summary>
    public void destroy() { m_destroyed = true; }

    internal bool Tick(float dt)
    {
        if (m_destroyed || !m_target) return false;
        m_elapsed += dt;
        if (m_elapsed < 0f) return true;
        if (m_start == null) m_start = m_config.m_properties.ConvertAll(p => Get(p.Key)).ToArray();
        float t = m_duration > 0f ? Mathf.Clamp01(m_elapsed / m_duration) : 1f;
        for (int i = 0; i < m_start.Length; i++)
            Set(m_config.m_properties[i].Key, Vector3.Lerp(m_start[i], m_config.m_properties[i].Value, t));
        return t < 1f;
    }

    Vector3 Get(GoTweenConfig.Property p)
    {
        return p == GoTweenConfig.Property.Position ? m_target.position : p == GoTweenConfig.Property.LocalPosition ? m_target.localPosition : m_target.localScale;
    }

    void Set(GoTweenConfig.Property p, Vector3 v)
    {
        if (p == GoTweenConfig.Property.Position) m_target.position = v;
        else if (p == GoTweenConfig.Property.LocalPosition) m_target.localPosition = v;
        else m_target.localScale = v;
    }
}
