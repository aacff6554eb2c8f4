/*
 * Shows an average frames-per-second reading on the required label, refreshed every
 * m_updateInterval seconds. Awake hides the label and disables the component, so other code must
 * enable it before Update runs.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class FPSLabel : MonoBehaviour
{
    private UILabel m_label;
    private float m_accumulatedFPS;
    private int m_framesOfAccumulation;
    /// <summary>
    /// Starts at zero, so the first Update after enabling shows a single-frame reading at once.
    /// </summary>
    private float m_accumulationTimeLeft;
    private float m_updateInterval = 0.25f;

    void Awake()
    {
        m_label = GetComponent<UILabel>();
        if (m_label)
        {
            m_label.enabled = false;
        }
        enabled = false;
    }

    void Update()
    {
        // Each frame adds its own rate. For example, a 0.02 s frame adds 50, and the label shows
        // the mean of these rates.
        m_accumulatedFPS += 1f / Time.deltaTime;
        m_framesOfAccumulation++;
        m_accumulationTimeLeft -= Time.deltaTime;
        if (m_accumulationTimeLeft <= 0f)
        {
            m_label.enabled = true;
            m_label.text = (m_accumulatedFPS / m_framesOfAccumulation).ToString("0.0");
            m_accumulatedFPS = 0f;
            m_framesOfAccumulation = 0;
            m_accumulationTimeLeft = m_updateInterval;
        }
    }
}
