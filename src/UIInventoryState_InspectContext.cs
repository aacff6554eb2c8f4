/*
 * Shows one inspected card in the zoom container together with its info panel, and pops back to
 * the previous state on cancel.
 */
using DefiantXml;
using UnityEngine;

public class UIInventoryState_InspectContext : UIInventoryState
{
    private Card m_inspectedCard;
    private int m_slotCentreIndex;

    protected override void TransitionIn()
    {
        UIInventory.NavBar.ClearF2Button();

        base.TransitionIn();
    }

    protected override void OnEnter()
    {
        base.OnEnter();

        m_inspectedCard = UIInventory.InspectedCard;

        UIInventory.ZoomContainer.SelectableGroup.SelectAction = null;
        UIInventory.ZoomContainer.SelectableGroup.CancelAction = (s) => { Back(); };

        UISelectableGroup _group = UIInventory.ZoomContainer.SelectableGroup;
        // The group is unlocked so it can be cleared and given the dealt card, then locked along
        // with its hover so the selection stays on that card.
        UISelection.UnlockGroup(_group);
        UISelection.TryClearGroup(_group);

        Card.Deal(m_inspectedCard, UIInventory.ZoomContainer);
        UISelection.TrySetGroup(_group, m_inspectedCard.Selectable, true);
        UISelection.LockGroup(_group);
        UISelection.LockHoveredObject(_group);

        UI2D.Instance.NewCardInfoPanel.Set(m_inspectedCard);
    }

    private void Back()
    {
        // Selection is blocked before popping, so the zoom group takes no more input.
        UISelection.BlockSelection(UIInventory.ZoomContainer.SelectableGroup);

        UI2D.Instance.NewCardInfoPanel.Set(null);
        m_inspectedCard.Back();
        
        UIInventory.StateMachine.Pop();
    }
}
