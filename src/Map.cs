using UnityEngine;

/// <summary>
/// The map; its selectable group holds the selection while the player moves on it.
/// </summary>
[RequireComponent(typeof(UISelectableGroup))]
public class Map : MonoBehaviour
{
    private static Map m_instance;

    public static Map Instance
    {
        get { return m_instance; }
    }

    public UISelectableGroup SelectableGroup
    {
        get { return GetComponent<UISelectableGroup>(); }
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
