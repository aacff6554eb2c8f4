/*
 * Idle inventory state that checks on each update whether the inventory may open, and shows or
 * clears the F1 nav bar button to match. Pressing the button plays the open effect and pushes the
 * In state.
 */
using UnityEngine;
using DefiantXml.Serialization;

public class UIInventoryState_Closed : UIInventoryState
{
    [SerializeField]
    private StringLink m_inventoryButtonText;

    /// <summary>
    /// True only on the map. With no valid selection it is false; if the encounter panel itself is
    /// active and a page node is running, that page decides; otherwise the map's group must be the
    /// active one.
    /// </summary>
    private bool CanOpen
    {
        get
        {
            if (Game.Instance.ActiveGameState is GameState_Map)
            {
                //Enc UI
                EncounterPanel _encUI = CardTableManager.Instance.EncounterPanel;
                if (!_encUI.SelectableGroup.Selection.IsValid)
                    return false;
                UISelectableGroup _activePanel = _encUI.SelectableGroup.Selection.SelectedGroup;

                //Don't allow if event page node disallows it
                if (Encounter.Instance != null && _activePanel == _encUI.SelectableGroup)
                {
                    PageNode _pageNode = Encounter.Instance.graph.GetRunningNode<PageNode>();
                    if (_pageNode != null)
                    {
                        return _pageNode.Page.CanShowInventory;
                    }
                }

                //Map or placement UI
                return _activePanel == Map.Instance.SelectableGroup;
            }

            return false;
        }
    }

    private bool m_couldOpen;

    protected override void OnEnter()
    {
        // Reset so that the first update finding CanOpen true adds the button.
        m_couldOpen = false;

        UIInventory.SlotSelectableGroup.gameObject.SetActive(false);
        base.OnEnter();
    }

    protected override void OnExit()
    {
        // The F1 button belongs to this state, so leaving always clears it.
        UI2D.Instance.PrimaryNavBar.ClearF1Button();

        base.OnExit();
    }

    protected override void OnUpdate()
    {
        bool _canOpen = CanOpen;
        // The nav bar is touched only when the answer changes, not every frame.
        if (_canOpen != m_couldOpen)
        {
            SelectionNavBar _navBar = UI2D.Instance.PrimaryNavBar;

            if (_canOpen)
            {
                NavBarButton.Data _data = new NavBarButton.Data()
                {
                    Action = (s) => { Open(); },
                    Text = m_inventoryButtonText,
                    Element = NavBarControl.NavElementTag.navbar_inventory
                };
                _navBar.SetF1Button(_data);
            }
            else
            {
                _navBar.ClearF1Button();
            }
            m_couldOpen = _canOpen;
        }
    }

    public void Open()
    {
        UIManager.Instance.TriggerEffect("inventory_open");
        UIInventory.StateMachine.Push<UIInventoryState_In>();
    }
}
