/*
 * Serves the UI's shared back text through a static instance that the last one to wake sets and
 * only that same instance clears on destroy.
 */
using UnityEngine;

/// <summary>
/// The UI's shared texts.
/// </summary>
public class UIStrings : MonoBehaviour
{
    [SerializeField]
    private StringLink m_back;

    private static UIStrings m_instance;

    public static UIStrings Instance
    {
        get { return m_instance; }
    }

    public StringLink Back
    {
        get { return m_back; }
    }

    private void Awake()
    {
        m_instance = this;
    }

    private void OnDestroy()
    {
        if (m_instance == this)
        {
            m_instance = null;
        }
    }
}
