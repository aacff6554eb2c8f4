using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// What an equipment card is; the subclasses are the kinds with rules of their own.
/// </summary>
[Serializable]
public class Equipment
{
    public enum EquipmentType
    {
        Weapon,
        Shield,
        Armour,
        Helm,
        Artifact,
        Ring,
        Modifier
    }

    [SerializeField]
    private EquipmentType m_type;

    public EquipmentType Type
    {
        get { return m_type; }
        set { m_type = value; }
    }
}

/// <summary>
/// A two-handed weapon leaves no hand for a shield.
/// </summary>
[Serializable]
public class WeaponRef : Equipment
{
    [SerializeField]
    private bool m_twoHanded;

    public WeaponRef()
    {
        Type = EquipmentType.Weapon;
    }

    public bool TwoHanded
    {
        get { return m_twoHanded; }
        set { m_twoHanded = value; }
    }
}

[Serializable]
public class ShieldRef : Equipment
{
    public ShieldRef()
    {
        Type = EquipmentType.Shield;
    }
}

/// <summary>
/// The player's equipment rules. One card of each type is equipped, except rings, any number of
/// which are; a shield needs a free hand, so it cannot be equipped beside a two-handed weapon, but it
/// can be readied as the last shield, which is equipped again with the next one-handed weapon.
/// </summary>
public static class Inventory
{
    /// <summary>
    /// InventoryCategoryCards are the equipped cards; Reserve the owned cards not equipped.
    /// </summary>
    [Serializable]
    public class Data
    {
        [SerializeField]
        private List<EquipmentCard> m_inventoryCategoryCards = new List<EquipmentCard>();
        [SerializeField]
        private List<EquipmentCard> m_reserve = new List<EquipmentCard>();
        private ShieldRef m_lastShield;
        private EquipmentCard m_lastShieldCard;

        public List<EquipmentCard> InventoryCategoryCards
        {
            get { return m_inventoryCategoryCards; }
        }

        public List<EquipmentCard> Reserve
        {
            get { return m_reserve; }
        }

        public ShieldRef LastShield
        {
            get { return m_lastShield; }
            internal set { m_lastShield = value; }
        }

        public EquipmentCard LastShieldCard
        {
            get { return m_lastShieldCard; }
            internal set { m_lastShieldCard = value; }
        }
    }

    public static bool IsEquipped(Data a_data, EquipmentCard a_card)
    {
        return a_data.InventoryCategoryCards.ContainsRef(a_card);
    }

    /// <summary>
    /// A reserve card can be equipped, taking the place of the card of its type (a ring is added
    /// beside the others), except a shield while no shield can be equipped.
    /// </summary>
    public static bool CanEquip(Data a_data, EquipmentCard a_card)
    {
        if (!CanReady(a_data, a_card))
            return false;

        return a_card.EquipmentCategory != Equipment.EquipmentType.Shield || CanEquipShield(a_data);
    }

    /// <summary>
    /// Only a reserve card, owned and not equipped, can be readied.
    /// </summary>
    public static bool CanReady(Data a_data, EquipmentCard a_card)
    {
        return a_data.Reserve.ContainsRef(a_card) && !IsEquipped(a_data, a_card);
    }

    public static bool CanEquipShield(Data a_data)
    {
        EquipmentCard _weapon = GetEquippedCard(a_data, Equipment.EquipmentType.Weapon);
        WeaponRef _weaponRef = _weapon != null ? _weapon.Equipment as WeaponRef : null;
        return _weaponRef == null || !_weaponRef.TwoHanded;
    }

    /// <summary>
    /// The first equipped card of the type, or null.
    /// </summary>
    public static EquipmentCard GetEquippedCard(Data a_data, Equipment.EquipmentType a_type)
    {
        return a_data.InventoryCategoryCards.FirstOrDefault(c => c.EquipmentCategory == a_type);
    }

    public static void SetLastShield(Data a_data, ShieldRef a_shield, EquipmentCard a_card)
    {
        a_data.LastShield = a_shield;
        a_data.LastShieldCard = a_card;
    }
}

/// <summary>
/// Moves the player's cards between the equipped set and the reserve, then calls back with the card
/// and the container it is in. A card is dealt only into a container given to it; otherwise it stays
/// where it is, as cards in the inventory's slots do. Sent back, a card goes to the table container
/// of its new state (DeckManager's); one neither equipped nor reserved goes where it went before.
/// </summary>
public static class PlayerEquipment
{
    private static Inventory.Data InventoryData
    {
        get { return Player.Instance.InventoryData; }
    }

    /// <summary>
    /// Equipping a weapon also settles the shield: a two-handed one takes an equipped shield off,
    /// into a_unequippedShieldContainer and the reserve, readied as the last shield; a one-handed one
    /// equips the last shield again, into a_equippedShieldContainer.
    /// </summary>
    public static void Equip(EquipmentCard a_card, CardContainer a_container, CardContainer a_unequippedShieldContainer, CardContainer a_equippedShieldContainer, Action<Card, CardContainer> a_callback)
    {
        Inventory.Data _data = InventoryData;
        _data.InventoryCategoryCards.Add(a_card);

        if (a_card.EquipmentCategory == Equipment.EquipmentType.Weapon)
        {
            EquipmentCard _shield = Inventory.GetEquippedCard(_data, Equipment.EquipmentType.Shield);
            EquipmentCard _lastShield = _data.LastShieldCard;

            if (_shield != null && !Inventory.CanEquipShield(_data))
            {
                _data.InventoryCategoryCards.Remove(_shield);
                _data.Reserve.Add(_shield);
                Inventory.SetLastShield(_data, _shield.Equipment as ShieldRef, _shield);
                Move(_shield, a_unequippedShieldContainer, DeckManager.Instance.PlayerReserveContainer, null);
            }
            else if (_shield == null && _lastShield != null && Inventory.CanEquip(_data, _lastShield))
            {
                _data.Reserve.Remove(_lastShield);
                _data.InventoryCategoryCards.Add(_lastShield);
                Move(_lastShield, a_equippedShieldContainer, DeckManager.Instance.PlayerEquipmentContainer, null);
            }
        }

        Move(a_card, a_container, DeckManager.Instance.PlayerEquipmentContainer, a_callback);
    }

    /// <summary>
    /// With a_reserve the card goes on into the reserve; otherwise it stays where it is.
    /// </summary>
    public static void Unequip(EquipmentCard a_card, bool a_reserve, Action<Card, CardContainer> a_callback)
    {
        InventoryData.InventoryCategoryCards.Remove(a_card);

        if (a_reserve)
            Reserve(a_card, a_callback);
        else
            Move(a_card, null, null, a_callback);
    }

    public static void Reserve(EquipmentCard a_card, Action<Card, CardContainer> a_callback)
    {
        if (!InventoryData.Reserve.ContainsRef(a_card))
            InventoryData.Reserve.Add(a_card);

        Move(a_card, null, DeckManager.Instance.PlayerReserveContainer, a_callback);
    }

    public static void Unreserve(EquipmentCard a_card, CardContainer a_container, Action<Card, CardContainer> a_callback)
    {
        InventoryData.Reserve.Remove(a_card);
        Move(a_card, a_container, null, a_callback);
    }

    /// <summary>
    /// Deals the card into a container other than its own and calls back once it is in place;
    /// otherwise the card stays and the callback comes at once. Back then takes it to its state's
    /// table container, if it is not there.
    /// </summary>
    private static void Move(EquipmentCard a_card, CardContainer a_container, CardContainer a_stateContainer, Action<Card, CardContainer> a_callback)
    {
        CardBatchDeal _deal = a_container != null && a_container != a_card.Container ? Card.Deal(a_card, a_container) : null;
        if (a_stateContainer != null && a_card.Container != a_stateContainer)
            a_card.SetDealtFrom(a_stateContainer);
        if (a_callback == null)
            return;

        if (_deal != null)
            _deal.OnComplete += () => a_callback(a_card, a_container);
        else
            a_callback(a_card, a_card.Container);
    }
}
