using System.Linq;
using UnityEngine;

/// <summary>
/// Closing: every card goes back where it was dealt from (context cards through their state), the
/// menu is popped and the machine returns to Closed. The states between are not entered again, as
/// they would deal the cards a second time.
/// </summary>
public class UIInventoryState_Out : UIInventoryState
{
    protected override void TransitionIn()
    {
        UIInventoryState_Category _category = UIInventory.StateMachine.GetState<UIInventoryState_Category>();

        UISelection.UnlockGroup(UIInventory.SelectableGroup);

        UIInventoryContextState _contextState = UIInventory.CurrentContextState;
        if (_contextState != null)
        {
            _contextState.TransitionOut(_category.DealInDuration, _category.MaxDealInDuration);
        }
        UIInventory.SetContextState(-1);

        foreach (UIInventorySlot _slot in UIInventory.Slots)
        {
            foreach (Card _card in _slot.Container.Cards.ToList())
            {
                _card.Back();
            }
        }

        MenuManager.Instance.Pop();

        base.TransitionIn();
    }

    protected override void OnEnter()
    {
        base.OnEnter();

        UIInventory.StateMachine.PopTo<UIInventoryState_Closed>();
    }
}
