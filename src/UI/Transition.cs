using UnityEngine;

/// <summary>
/// Shows and hides a UI element: its Value moves to 1 (shown) or 0 (hidden) over the duration, after
/// the delay given to show, or at once when instant.
/// </summary>
public class Transition : MonoBehaviour
{
    [SerializeField]
    private float m_duration = 0.2f;
    [SerializeField]
    private bool m_shown = true;

    private float m_value = -1f;
    private float m_delay;

    public bool IsShown
    {
        get { return m_shown; }
    }

    public float Value
    {
        get { return m_value < 0f ? (m_shown ? 1f : 0f) : m_value; }
    }

    public void SetAutoShow()
    {
        SetAutoShow(0f, false);
    }

    public void SetAutoShow(float a_delay, bool a_instant)
    {
        Set(true, a_delay, a_instant);
    }

    public void SetAutoHide(bool a_instant)
    {
        Set(false, 0f, a_instant);
    }

    private void Set(bool a_shown, float a_delay, bool a_instant)
    {
        m_value = Value;
        m_shown = a_shown;
        m_delay = a_delay;
        if (a_instant)
        {
            m_value = a_shown ? 1f : 0f;
        }
    }

    private void Update()
    {
        if (m_delay > 0f)
        {
            m_delay -= Time.deltaTime;
            return;
        }

        float _step = m_duration > 0f ? Time.deltaTime / m_duration : 1f;
        m_value = Mathf.Clamp01(Value + (m_shown ? _step : -_step));
    }
}
