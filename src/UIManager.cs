using System;

using UnityEngine;

/// <summary>
/// Holds the keyboard-and-mouse prompt of each input button and the UI's named effects.
/// </summary>
public class UIManager : MonoBehaviour
{
    /// <summary>
    /// The generic key cap; a prompt on it prints the key's text over it.
    /// </summary>
    public const string KeySpriteName = "key";

    [SerializeField]
    private KMBinding[] m_kmBindings = new KMBinding[0];
    [SerializeField]
    private NamedEffect[] m_effects = new NamedEffect[0];

    private static UIManager m_instance;

    public static UIManager Instance
    {
        get
        {
            return m_instance;
        }
    }

    private void Awake()
    {
        m_instance = this;
    }

    private void OnDestroy()
    {
        m_instance = null;
    }

    /// <summary>
    /// Null when the button has no binding.
    /// </summary>
    public KMBinding GetKMBinding(InputButton a_button)
    {
        return Array.Find(m_kmBindings, b => b.Button == a_button);
    }

    /// <summary>
    /// Spawns the effect of that name under the UI; an unknown name does nothing.
    /// </summary>
    public void TriggerEffect(string a_name)
    {
        NamedEffect effect = Array.Find(m_effects, e => e.Name == a_name);
        if (effect != null)
        {
            Instantiate(effect.Effect, transform);
        }
    }

    [Serializable]
    public class KMBinding
    {
        public InputButton Button;
        public string SpriteName;
        public string ButtonString;
    }

    [Serializable]
    public class NamedEffect
    {
        public string Name;
        public EffectController Effect;
    }
}
