/*
 * Base for inventory UI states; Init must supply the UIInventory before any state reads it.
 */
using UnityEngine;
using DefiantXml;

public class UIInventoryState : SimpleState
{
    private UIInventory m_uiInventory;

    public UIInventory UIInventory
    {
        get
        {
            return m_uiInventory;
        }
    }

    public void Init(UIInventory a_uiInventory)
    {
        m_uiInventory = a_uiInventory;
    }
}
