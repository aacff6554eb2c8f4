using UnityEngine;

/// <summary>
/// Browsing the active slot: the other slots are pushed back and the slot expands into its paged
/// browser; the browse buttons page it and count the cards before and after the page. Selection is locked to
/// the slots while cancel pops back to the category state, which retracts the slot.
/// </summary>
public abstract class UIInventoryState_Select : UIInventoryState
{
    private AltCardBrowserLayout m_layout;

    protected override void TransitionIn()
    {
        UIInventorySlot _activeSlot = UIInventory.ActiveSlot;
        foreach (UIInventorySlot _slot in UIInventory.Slots)
        {
            if (_slot != _activeSlot)
            {
                _slot.PushBack();
            }
        }
        _activeSlot.Expand();

        m_layout = _activeSlot.Container.Layout as AltCardBrowserLayout;
        m_layout.OnPageChange += RefreshBrowserButtons;
        RefreshBrowserButtons();
        UIInventory.BrowserUITransition.SetAutoShow();

        base.TransitionIn();
    }

    protected override void TransitionOut()
    {
        m_layout.OnPageChange -= RefreshBrowserButtons;
        UIInventory.RefreshBrowserButtons(0, 0);
        UIInventory.BrowserUITransition.SetAutoHide(false);

        UIInventory.ActiveSlot.Container.SelectableGroup.SelectAction = null;
        UIInventory.SelectableGroup.CancelAction = null;
        UIInventory.BrowserLeftButton.Selectable.SelectAction = null;
        UIInventory.BrowserRightButton.Selectable.SelectAction = null;

        base.TransitionOut();
    }

    protected override void OnEnter()
    {
        base.OnEnter();

        UISelectableGroup _group = UIInventory.ActiveSlot.Container.SelectableGroup;
        _group.SelectAction = (s) =>
        {
            Card _card = s.GetComponent<Card>();
            if (_card != null)
            {
                OnCardSelected(_card);
            }
        };
        UIInventory.SelectableGroup.CancelAction = (s) => { UIInventory.StateMachine.Pop(); };
        UIInventory.BrowserLeftButton.Selectable.SelectAction = (s) => { UIInventory.ActiveSlot.Browser.PageLeft(); };
        UIInventory.BrowserRightButton.Selectable.SelectAction = (s) => { UIInventory.ActiveSlot.Browser.PageRight(); };

        UISelection.TrySetGroup(_group, false);
        UISelection.LockGroup(UIInventory.SlotSelectableGroup, UIInventory.SlotSelectableGroup);
    }

    private void RefreshBrowserButtons()
    {
        int _start = m_layout.PageStartIndex;
        int _after = UIInventory.ActiveSlot.Container.Cards.Count - (_start + m_layout.PageSize);
        UIInventory.RefreshBrowserButtons(_start, _after);
    }

    protected abstract void OnCardSelected(Card a_card);
}
