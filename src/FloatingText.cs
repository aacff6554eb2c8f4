using System;

using UnityEngine;

/// <summary>
/// A pooled text handed out by FloatingTextManager. It rises from its position for the lifetime of
/// its configuration, then goes back to the pool.
/// </summary>
public class FloatingText : MonoBehaviour
{
    /// <summary>
    /// Enemy categories come first; every player category must stay at or after PlayerDamage.
    /// </summary>
    public enum Category
    {
        EnemyDamage,
        EnemyHeal,
        EnemyStatus,
        PlayerDamage,
        PlayerHeal,
        PlayerStatus,
    }

    [Serializable]
    public class Configuration
    {
        public float Lifetime = 1f;
        public float RiseSpeed = 1f;
    }

    private float m_age;

    public Vector3 WorldPosition { get; set; }

    /// <summary>
    /// When set, WorldPosition is a point in the scene: it is placed over that point's screen
    /// position in the UI camera's space.
    /// </summary>
    public bool ConvertToScreenPosition { get; set; }

    public Configuration Config { get; set; }

    public void Reset()
    {
        m_age = 0f;
    }

    private void Update()
    {
        m_age += Time.deltaTime;
        if (m_age >= Config.Lifetime)
        {
            FloatingTextManager.Instance.Destroy(this);
            return;
        }

        Vector3 position = WorldPosition;
        if (ConvertToScreenPosition)
        {
            position = FloatingTextManager.Instance.UICamera.ScreenToWorldPoint(Camera.main.WorldToScreenPoint(position));
        }
        transform.position = position + new Vector3(0f, Config.RiseSpeed * m_age, 0f);
    }
}
