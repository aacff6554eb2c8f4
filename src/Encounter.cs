using NodeCanvas.Framework;
using UnityEngine;

/// <summary>
/// The graph of an encounter: its pages and the tasks between them.
/// </summary>
public class EncounterTree : Graph
{
}

/// <summary>
/// The running encounter; Instance exists only while one runs.
/// </summary>
public class Encounter : MonoBehaviour
{
    [SerializeField]
    private EncounterTree m_graph;

    private static Encounter m_instance;

    public static Encounter Instance
    {
        get { return m_instance; }
    }

    public EncounterTree graph
    {
        get { return m_graph; }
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
