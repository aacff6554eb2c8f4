/*
 * Exposes, through one static instance, the screen-space UI's camera, its two navigation bars and
 * its card info panel, all assigned in the inspector.
 */
using UnityEngine;

/// <summary>
/// The screen-space UI: its camera, the primary and inventory navigation bars and the card info
/// panel.
/// </summary>
public class UI2D : MonoBehaviour
{
    [SerializeField]
    private UICamera m_uiCamera;
    [SerializeField]
    private SelectionNavBar m_primaryNavBar;
    [SerializeField]
    private SelectionNavBar m_inventoryNavBar;
    [SerializeField]
    private NewCardInfoPanel m_newCardInfoPanel;

    private static UI2D m_instance;

    public static UI2D Instance
    {
        get { return m_instance; }
    }

    public UICamera UICamera
    {
        get { return m_uiCamera; }
    }

    public SelectionNavBar PrimaryNavBar
    {
        get { return m_primaryNavBar; }
    }

    public SelectionNavBar InventoryNavBar
    {
        get { return m_inventoryNavBar; }
    }

    public NewCardInfoPanel NewCardInfoPanel
    {
        get { return m_newCardInfoPanel; }
    }

    /// <summary>
    /// The last UI2D to wake becomes the instance; before any wakes, Instance is null.
    /// </summary>
    private void Awake()
    {
        m_instance = this;
    }

    private void OnDestroy()
    {
        // Clears only its own registration, so destroying a replaced instance leaves the newer one
        // set.
        if (m_instance == this)
        {
            m_instance = null;
        }
    }
}
