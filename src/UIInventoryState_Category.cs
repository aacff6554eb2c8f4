/*
 * The inventory's category view, where equipment, modifier and context cards are dealt into their
 * slots and a slot is chosen to open or a card to inspect. TransitionIn retracts any slot that was
 * expanded and deals the equipment batch, then the modifier batch, each later than the one before.
 * It then deals the current context state's cards after both batches and listens for context state
 * changes. OnEnter gives non-empty slots select and hover handlers; hovering sets the F2 inspect
 * button and shows a trait panel, which is tracked in m_lastCardTraitSummary so one panel shows at
 * a time. TransitionOut removes these handlers, listeners and nav buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class UIInventoryState_Category : UIInventoryState
{
    [SerializeField]
    private StringLink m_inspectButtonText;
    [SerializeField]
    private HoverCardTraitSummary m_basicCardTraitSummary;
    [SerializeField]
    private HoverCardTraitSummary m_equipmentCardTraitSummary;
    /// <summary>
    /// The panel last passed to ShowTraitSummary; HideTraitSummary hides only this one. Hiding does
    /// not clear it, so a hover that reuses the same panel skips the hide step.
    /// </summary>
    private HoverCardTraitSummary m_lastCardTraitSummary;
    /// <summary>
    /// Upper bound on the whole deal-in. Each batch gets this minus its start delay. Example: with
    /// 0.5 and a 0.1 slot delay, the equipment batch gets 0.5, the modifier batch starts at 0.1 and
    /// gets 0.4, and context cards start at 0.2.
    /// </summary>
    [SerializeField]
    private float m_maxDealInDuration = 0.5f;
    public float MaxDealInDuration { get { return m_maxDealInDuration; } }
    [SerializeField]
    private float m_dealInDuration = 0.2f;
    public float DealInDuration { get { return m_dealInDuration; } }
    /// <summary>
    /// Gap added after each non-empty batch, which staggers the modifier batch and the context
    /// cards.
    /// </summary>
    [SerializeField]
    private float m_slotDealDelay = 0.1f;
    public float SlotDealDelay { get { return m_slotDealDelay; } }

    /// <summary>
    /// Retracts any expanded slot, then deals equipment and modifier cards into their slots one
    /// after another.
    /// </summary>
    protected override void TransitionIn()
    {
        Inventory.Data _data = Player.Instance.InventoryData;

        //Retract active slot
        if (UIInventory.ActiveSlot != null)
        {
            UISelection.UnlockGroup(UIInventory.SlotSelectableGroup);
            UISelection.BlockSelection(UIInventory.SlotSelectableGroup);
            UIInventory.NavBar.ClearF2Button();

            // An equipment card from the active slot is moved to index 0, so Cards[0] decides how
            // the slot is selected and hovered.
            Card _equipmentCard = UIInventory.ActiveSlot.Container.Cards.FirstOrDefault(c => _data.InventoryCategoryCards.Contains(c as EquipmentCard));
            if (_equipmentCard != null)
            {
                UIInventory.ActiveSlot.Container.ReleaseCard(_equipmentCard);
                UIInventory.ActiveSlot.Container.AcquireCard(_equipmentCard, 0);
            }

            // Retract restores the slot's normal layout and discards its summaries. Every slot,
            // including the active one, is then brought forward with no callback, which re-enables
            // its collider and reverses its push-back tween.
            UIInventory.ActiveSlot.Retract();
            foreach (UIInventorySlot _slot in UIInventory.Slots)
            {
                _slot.BringForward(null);
            }
        }
        // Cleared even when no slot was active, so a later slot select sets it fresh.
        UIInventory.ActiveSlot = null;

        //Deal in new slots
        float _dealDelay = 0.0f;
        {
            // Category cards go first in the deal list, in their own order.
            List<Card> _equipmentCards = new List<Card>();
            foreach (EquipmentCard _card in _data.InventoryCategoryCards)
            {
                _equipmentCards.Add(_card);
            }

            List<EquipmentCard> _reserve = _data.Reserve;
            for (int i = _reserve.Count - 1; i >= 0; i--)
            {
                EquipmentCard _card = _reserve[i];
                // Reserve cards are added in reverse order and skipped if already present by
                // reference.
                if (!_equipmentCards.ContainsRef(_card))
                    _equipmentCards.Add(_card);
            }

            if (_equipmentCards.Count > 0)
            {
                CardBatchDeal.Data _batchData = new CardBatchDeal.Data();
                _batchData.Cards = _equipmentCards;
                // Each card is routed to the slot for its EquipmentCategory, so this one batch
                // fills several slots. The cast holds because both sources of the list are
                // EquipmentCard collections.
                _batchData.GetContainer = (c) =>
                {
                    return UIInventory.GetEquipmentSlot((c as EquipmentCard).EquipmentCategory).Container;
                };
                // No StartDelay is set here because the accumulated delay is still 0 for the first
                // batch.
                _batchData.Duration = m_dealInDuration;
                // Each later batch gets less total time, so all deals finish within
                // m_maxDealInDuration.
                _batchData.MaxTotalDuration = m_maxDealInDuration - _dealDelay;
                Card.Deal(_batchData);

                // The delay grows only when a batch was dealt, so an empty category adds no gap.
                _dealDelay += m_slotDealDelay;
            }
        }

        {
            // Utility modifier cards come first, then blessings, then curses, each group walked
            // from its end. The whole list goes to the single modifier slot.
            List<Card> _modifierCards = new List<Card>();

            List<Utilities.ModifierData> _modifierData = Player.Instance.UtilitiesData.ModifierData;
            for (int i = _modifierData.Count - 1; i >= 0; i--)
            {
                _modifierCards.Add(_modifierData[i].Card);
            }

            Modifiers.Data _modifiersData = Player.Instance.ModifiersData;
            for (int i = _modifiersData.Blessings.Count - 1; i >= 0; i--)
            {
                _modifierCards.Add(_modifiersData.Blessings[i].Card);
            }
            for (int i = _modifiersData.Curses.Count - 1; i >= 0; i--)
            {
                _modifierCards.Add(_modifiersData.Curses[i].Card);
            }

            if (_modifierCards.Count > 0)
            {
                CardBatchDeal.Data _batchData = new CardBatchDeal.Data();
                _batchData.Cards = _modifierCards;
                _batchData.ToContainer = UIInventory.ModifierSlot.Container;
                _batchData.Duration = m_dealInDuration;
                _batchData.MaxTotalDuration = m_maxDealInDuration - _dealDelay;
                // Starts once the equipment batch's gap has passed, or at once if there were no
                // equipment cards.
                _batchData.StartDelay = _dealDelay;
                Card.Deal(_batchData);

                _dealDelay += m_slotDealDelay;
            }
        }
            
        // These are added on every TransitionIn and removed in TransitionOut, so they act only
        // while this state is up.
        UIInventory.OnContextStateSet += OnContextStateSet;
        UIInventory.OnContextStateRemoved += OnContextStateRemoved;
        // The context cards start after the last slot batch, via the accumulated delay.
        UpdateContextState(_dealDelay);

        UIInventory.RefreshCardTemplates();

        base.TransitionIn();
    }

    /// <summary>
    /// Undoes OnEnter and TransitionIn: hover handlers, actions, nav buttons and context events.
    /// </summary>
    protected override void TransitionOut()
    {
        // The panel is hidden and then forgotten, so the next ShowTraitSummary compares against
        // null.
        HideTraitSummary();
        m_lastCardTraitSummary = null;

        foreach (UIInventorySlot _slot in UIInventory.Slots)
        {
            // Empty slots never got this handler; removing a delegate that was not added does
            // nothing.
            _slot.Container.Selectable.OnHoverEvent -= OnSlotHovered;
        }

        UIInventory.SelectableGroup.SelectAction = null;
        UIInventory.SelectableGroup.CancelAction = null;
        UISelectableGroup _slotGroup = UIInventory.SlotSelectableGroup;
        _slotGroup.enabled = false;

        UISelectableGroup _contextGroup = UIInventory.ContextContainer.SelectableGroup;
        // OnEnter links the context group up to the slot group; this undoes that link.
        _contextGroup.selectOnUp = null;

        UIInventory.NavBar.ClearF3Button();
        UIInventory.NavBar.ClearF2Button();
        UIInventory.NavBar.ClearF1Button();

        UIInventory.OnContextStateSet -= OnContextStateSet;
        UIInventory.OnContextStateRemoved -= OnContextStateRemoved;
        UIInventory.ContextContainer.SelectableGroup.OnChildHoveredEvent -= OnContextCardHovered;

        base.TransitionOut();
    }

    protected override void OnEnter()
    {
        base.OnEnter();

        UIInventory.SelectableGroup.CancelContextText = UIStrings.Instance.Back;
        // Cancel closes the inventory by pushing the Out state through Close.
        UIInventory.SelectableGroup.CancelAction = (s) => { Close(); };

        UISelectableGroup _slotGroup = UIInventory.SlotSelectableGroup;
        foreach (UIInventorySlot _slot in UIInventory.Slots)
        {
            // Empty slots are made unselectable and get no hover or select handlers.
            if (_slot.Container.Cards.Count > 0)
            {
                _slot.Container.Selectable.enabled = true;
                // The slot is found from the selectable's parent transform, not from the loop
                // variable.
                _slot.Container.Selectable.SelectAction = (s) => { OnSlotSelected(s.transform.parent.GetComponent<UIInventorySlot>()); };
                _slot.Container.Selectable.OnHoverEvent += OnSlotHovered;
            }
            else
            {
                _slot.Container.Selectable.enabled = false;
            }
        }

        UISelectableGroup _contextGroup = UIInventory.ContextContainer.SelectableGroup;
        // Navigating up from the context cards moves selection to the slots.
        _contextGroup.selectOnUp = _slotGroup;

        _slotGroup.enabled = true;

        // The group is unlocked first so TrySetGroup can move selection to it, then locked again.
        UISelection.UnlockGroup(UIInventory.SelectableGroup);
        UISelection.TrySetGroup(UIInventory.SelectableGroup, false);
        // Selection stays locked to the inventory group while this state is active.
        UISelection.LockGroup(UIInventory.SelectableGroup, UIInventory.SelectableGroup);
    }

    private void OnContextStateSet(UIInventoryContextState a_state)
    {
        // No delay is passed, so a new state's cards are dealt at once if the context container is
        // empty.
        UpdateContextState();
    }

    private void OnContextStateRemoved(UIInventoryContextState a_state)
    {
        // The removed state deals its own cards out with the same timings used to deal them in.
        a_state.TransitionOut(m_dealInDuration, m_maxDealInDuration);
    }

    private void UpdateContextState(float a_slotDealDelay = 0.0f)
    {
        UIInventoryContextState _state = UIInventory.CurrentContextState;
        if (_state != null)
        {
            // Cards are dealt only when the context container is empty, so existing context cards
            // are not dealt a second time.
            if (UIInventory.ContextContainer.Cards.Count == 0)
            {
                _state.TransitionIn(UIInventory.ContextContainer, m_dealInDuration, m_maxDealInDuration, a_slotDealDelay);
            }
            // Removed then added, so repeated calls leave a single subscription.
            UIInventory.ContextContainer.SelectableGroup.OnChildHoveredEvent -= OnContextCardHovered;
            UIInventory.ContextContainer.SelectableGroup.OnChildHoveredEvent += OnContextCardHovered;

            UIInventoryContextState _nextState = UIInventory.NextContextState;
            if (_nextState != null)
            {
                // F3 shows the next state's button text and advances to that state. It is set only
                // when a next state exists.
                NavBarButton.Data _data = new NavBarButton.Data()
                {
                    Action = (s) => { NextContextState(); },
                    Text = _nextState.ButtonText
                };
                UIInventory.NavBar.SetF3Button(_data);
            }
        }
        else
        {
            UIInventory.ContextContainer.SelectableGroup.OnChildHoveredEvent -= OnContextCardHovered;
        }
    }

    private void NextContextState()
    {
        UIInventory.SetNextContextState();
        // After switching, selection returns to the slot group.
        UISelection.TrySetGroup(UIInventory.SlotSelectableGroup, false);
    }

    private void OnSlotSelected(UIInventorySlot a_slot)
    {
        // TransitionIn reads this on the way back to retract the slot and bring every slot
        // forward.
        UIInventory.ActiveSlot = a_slot;

        // The slot's first card decides which select state is pushed.
        Card _card = a_slot.Container.Cards[0];
        // Only non-empty slots get this action in OnEnter, so Cards[0] exists. A card of any other
        // type pushes no state.
        if (_card is EquipmentCard)
        {
            UIInventory.StateMachine.Push<UIInventoryState_SelectEquipment>();
        }
        else if (_card is ModifierCard || _card is UtilityCard)
        {
            UIInventory.StateMachine.Push<UIInventoryState_SelectModifier>();
        }
    }

    private void OnSlotHovered(UISelectable a_selectable, bool a_hovered)
    {
        //Toggle inspect button onscreen
        UIInventorySlot _slot = a_selectable.GetComponentInParent<UIInventorySlot>();
        // No inspect button for slots with category inspect turned off.
        OnCardHovered(a_hovered && !_slot.DisableCategoryInspect);

        //Show trait summary
        if (a_hovered)
        {
            HoverCardTraitSummary _traitSummary = null;
            // Equipment cards use the equipment panel and any other card the basic one. A slot
            // with inspect turned off, or with no cards, hides the current panel.
            if (!_slot.DisableCategoryInspect && _slot.Container.Cards.Count > 0)
            {
                Card _card = _slot.Container.Cards[0];

                if (_card is EquipmentCard)
                {
                    _traitSummary = m_equipmentCardTraitSummary;
                }
                else
                {
                    _traitSummary = m_basicCardTraitSummary;
                }

                ShowTraitSummary(_traitSummary, _card);
            }
            else
            {
                HideTraitSummary();
            }
        }
        else
        {
            HideTraitSummary();
        }
    }

    private void OnContextCardHovered(UISelectableGroup a_group, UISelectable a_selectable, bool a_hovered)
    {
        //Toggle inspect button onscreen
        OnCardHovered(a_hovered);

        //Show trait summary
        if (a_hovered)
        {
            // If the hovered selectable has no Card, no panel is shown, but the inspect button is
            // still set.
            Card _card = a_selectable.GetComponent<Card>();
            if (_card != null)
            {
                ShowTraitSummary(m_basicCardTraitSummary, _card);
            }
        }
        else
        {
            HideTraitSummary();
        }
    }

    private void OnCardHovered(bool a_hovered)
    {
        if (a_hovered)
        {
            // The button passes the hovered selectable to Inspect. The Inspect input button works
            // in its place.
            NavBarButton.Data _data = new NavBarButton.Data()
            {
                Action = Inspect,
                Text = m_inspectButtonText,
                AlternateInputButton = InputButton.Inspect
            };
            UIInventory.NavBar.SetF2Button(_data);
        }
        else
        {
            UIInventory.NavBar.ClearF2Button();
        }
    }

    private void ShowTraitSummary(HoverCardTraitSummary a_traitSummary, Card a_card)
    {
        // A different summary panel was shown before; it is hidden before the new one appears.
        if (m_lastCardTraitSummary != a_traitSummary)
        {
            HideTraitSummary();
        }

        // A null panel only hides the previous one and is then recorded as the last panel.
        if (a_traitSummary != null)
        {
            a_traitSummary.Set(a_card);
            a_traitSummary.Transition.SetAutoShow();
        }

        m_lastCardTraitSummary = a_traitSummary;
    }

    private void HideTraitSummary()
    {
        if (m_lastCardTraitSummary != null)
        {
            m_lastCardTraitSummary.Transition.SetAutoHide(true);
        }
    }

    private void Close()
    {
        // Removed here as well as in TransitionOut, before the Out state is pushed.
        UIInventory.ContextContainer.SelectableGroup.OnChildHoveredEvent -= OnContextCardHovered;

        UIInventory.StateMachine.Push<UIInventoryState_Out>();
    }

    private void Inspect(UISelectable a_selectable)
    {
        // Context cards give their own Card component.
        Card _card = a_selectable.GetComponent<Card>();
        // A hovered slot gives its container, not a card; its first card is inspected then.
        if (_card == null)
        {
            CardContainer _container = a_selectable.GetComponent<CardContainer>();
            if (_container != null && _container.Cards.Count > 0)
            {
                _card = _container.Cards[0];
            }
        }

        if (_card != null)
        {
            InspectCard(_card);
        }
    }

    private void InspectCard(Card a_card)
    {
        // Recorded before the push so the inspect state has a card to show.
        UIInventory.InspectedCard = a_card;

        // Context cards are checked first, whatever their type.
        if (a_card.Container == UIInventory.ContextContainer)
        {
            UIInventory.StateMachine.Push<UIInventoryState_InspectContext>();
        }
        else if (a_card is EquipmentCard)
        {
            UIInventory.StateMachine.Push<UIInventoryState_InspectEquipment>();
        }
        else if (a_card is ModifierCard || a_card is UtilityCard)
        {
            UIInventory.StateMachine.Push<UIInventoryState_InspectModifier>();
        }
    }
}
