using UnityEngine;

/// <summary>
/// A spawned effect. Stop lets it fade for m_fadeTime, then it destroys itself; with a duration
/// above zero it stops by itself once that has passed.
/// </summary>
public class EffectController : MonoBehaviour
{
    [SerializeField]
    private float m_duration;
    [SerializeField]
    private float m_fadeTime = 0.5f;

    private float m_age;
    private bool m_stopped;

    public void Stop()
    {
        if (!m_stopped)
        {
            m_stopped = true;
            m_age = 0f;
        }
    }

    private void Update()
    {
        m_age += Time.deltaTime;
        if (m_stopped)
        {
            if (m_age >= m_fadeTime)
                Destroy(gameObject);
        }
        else if (m_duration > 0f && m_age >= m_duration)
        {
            Stop();
        }
    }
}
