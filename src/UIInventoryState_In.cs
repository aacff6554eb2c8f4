/*
 * Opening state: places the slots according to whether a context state exists, pushes the menu,
 * initialises every slot, then on enter pushes the Category state.
 */
using UnityEngine;
using DefiantXml.Serialization;

public class UIInventoryState_In : UIInventoryState
{
    protected override void TransitionIn()
    {
        // With a context state, the slots sit at the top and its panel is selectable; otherwise
        // they are centred and the panel is disabled.
        UIInventory.SetContextState(UIInventory.GetDefaultContextStateIndex());

        if (UIInventory.CurrentContextState != null)
        {
            UIInventory.SlotsTransform.position = UIInventory.SlotsPositionTop.position;
            UIInventory.ContextContainer.SelectableGroup.enabled = true;
        }
        else
        {
            UIInventory.SlotsTransform.position = UIInventory.SlotsPositionCentre.position;
            UIInventory.ContextContainer.SelectableGroup.enabled = false;
        }

        //Initialise all slots
        MenuManager.Instance.Push(UIInventory.Menu);
        foreach (UIInventorySlot _slot in UIInventory.Slots)
        {
            _slot.Init();
        }

        base.TransitionIn();
    }

    protected override void OnEnter()
    {
        // Drop stale selection history when the default entry cannot be selected.
        if (!UIInventory.SelectableGroup.DefaultSelectable.IsSelectable)
        {
            UIInventory.SelectableGroup.ClearHistory();
        }

        UIInventory.SlotSelectableGroup.gameObject.SetActive(true);
        UIInventory.StateMachine.Push<UIInventoryState_Category>();
    }
}
