using UnityEngine;

/// <summary>
/// The UI placed in the table's space, seen through its own camera.
/// </summary>
public class UI3D : MonoBehaviour
{
    [SerializeField]
    private UICamera m_uiCamera;

    private static UI3D m_instance;

    public static UI3D Instance
    {
        get { return m_instance; }
    }

    public UICamera UICamera
    {
        get { return m_uiCamera; }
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
