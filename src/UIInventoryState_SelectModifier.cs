/// <summary>
/// Browsing the modifier slot: modifiers are not equipped, so selecting a card inspects it and back
/// returns to the browser.
/// </summary>
public class UIInventoryState_SelectModifier : UIInventoryState_Select
{
    protected override void OnCardSelected(Card a_card)
    {
        UIInventory.InspectedCard = a_card;
        UIInventory.StateMachine.Push<UIInventoryState_InspectModifier>();
    }
}
