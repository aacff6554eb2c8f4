/// <summary>
/// Browsing an equipment slot: selecting a card tries to equip it, and once it is equipped (or
/// readied) the screen goes back to the category state showing the new equipment.
/// </summary>
public class UIInventoryState_SelectEquipment : UIInventoryState_Select
{
    protected override void OnCardSelected(Card a_card)
    {
        UIInventory.TryEquip(a_card as EquipmentCard, (equipped) =>
        {
            // The callback may come after the deals; by then the player may have left this state.
            if (equipped && UIInventory.ActiveState == this)
            {
                UIInventory.StateMachine.Pop();
            }
        });
    }
}
