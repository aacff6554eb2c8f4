using UnityEngine;

/// <summary>
/// The card table: holds the encounter panel, the table's UI.
/// </summary>
public class CardTableManager : MonoBehaviour
{
    [SerializeField]
    private EncounterPanel m_encounterPanel;

    private static CardTableManager m_instance;

    public static CardTableManager Instance
    {
        get { return m_instance; }
    }

    public EncounterPanel EncounterPanel
    {
        get { return m_encounterPanel; }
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
