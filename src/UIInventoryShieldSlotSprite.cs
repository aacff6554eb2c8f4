/*
 * Chooses the shield slot's sprite: the invalid sprite when the player's inventory cannot equip a
 * shield, and the valid one otherwise. It returns an empty name when there is no player or no
 * inventory data.
 */
using UnityEngine;

public class UIInventoryShieldSlotSprite : UIInventorySlotSprite
{
    [SerializeField]
    private string m_validSpriteName;
    [SerializeField]
    private string m_invalidSpriteName;

    protected override string GetSpriteName()
    {
        if (Player.Instance == null || Player.Instance.InventoryData == null)
        {
            return string.Empty;
        }

        if (!Inventory.CanEquipShield(Player.Instance.InventoryData))
        {
            return m_invalidSpriteName;
        }

        return m_validSpriteName;
    }
}
