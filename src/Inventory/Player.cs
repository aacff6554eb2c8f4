/*
 * Holds the player's loaded data and the table's card containers behind two scene singletons.
 * Player keeps four data parts (inventory, trials, utilities and modifiers), each set from
 * outside; PlayerEquipment reads the inventory part through Player.Instance. Trials, Utilities and
 * Modifiers only wrap serializable data: lists of cards, or of records that each point to one
 * card. DeckManager exposes four containers set in the inspector, which PlayerEquipment uses as
 * the table places of equipped and reserved cards. Both singletons register in Awake, so Instance
 * is null until then.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's data; each part is null until it has been loaded.
/// </summary>
public class Player : MonoBehaviour
{
    /// <summary>
    /// Set by the last Player to wake; OnDestroy clears it only if it still points to this one.
    /// </summary>
    private static Player m_instance;

    private Inventory.Data m_inventoryData;
    private Trials.Data m_trialsData;
    private Utilities.Data m_utilitiesData;
    private Modifiers.Data m_modifiersData;

    public static Player Instance
    {
        get { return m_instance; }
    }

    public Inventory.Data InventoryData
    {
        get { return m_inventoryData; }
        set { m_inventoryData = value; }
    }

    public Trials.Data TrialsData
    {
        get { return m_trialsData; }
        set { m_trialsData = value; }
    }

    public Utilities.Data UtilitiesData
    {
        get { return m_utilitiesData; }
        set { m_utilitiesData = value; }
    }

    public Modifiers.Data ModifiersData
    {
        get { return m_modifiersData; }
        set { m_modifiersData = value; }
    }

    private void Awake()
    {
        m_instance = this;
    }

    private void OnDestroy()
    {
        // The check keeps a newer Player's registration when an older one is destroyed after it
        // woke.
        if (m_instance == this)
            m_instance = null;
    }
}

public static class Trials
{
    [Serializable]
    public class Data
    {
        [SerializeField]
        private List<Card> m_trialCards = new List<Card>();

        public List<Card> TrialCards
        {
            get { return m_trialCards; }
        }
    }
}

public static class Utilities
{
    [Serializable]
    public class Data
    {
        [SerializeField]
        private List<ModifierData> m_modifierData = new List<ModifierData>();

        public List<ModifierData> ModifierData
        {
            get { return m_modifierData; }
        }
    }

    /// <summary>
    /// A separate type from Modifiers.ModifierData despite the same shape, so the two cannot be
    /// used in place of each other.
    /// </summary>
    [Serializable]
    public class ModifierData
    {
        [SerializeField]
        private Card m_card;

        public Card Card
        {
            get { return m_card; }
            set { m_card = value; }
        }
    }
}

/// <summary>
/// The blessings and curses on the player, each shown by its card.
/// </summary>
public static class Modifiers
{
    [Serializable]
    public class Data
    {
        [SerializeField]
        private List<ModifierData> m_blessings = new List<ModifierData>();
        [SerializeField]
        private List<ModifierData> m_curses = new List<ModifierData>();

        public List<ModifierData> Blessings
        {
            get { return m_blessings; }
        }

        public List<ModifierData> Curses
        {
            get { return m_curses; }
        }
    }

    [Serializable]
    public class ModifierData
    {
        [SerializeField]
        private Card m_card;

        public Card Card
        {
            get { return m_card; }
            set { m_card = value; }
        }
    }
}

/// <summary>
/// The card table's containers: the enemy's cards, the player's trial deck, and the player's
/// equipped and reserve cards.
/// </summary>
public class DeckManager : MonoBehaviour
{
    [SerializeField]
    private CardContainer m_enemyContainer;
    [SerializeField]
    private CardContainer m_playerTrialDeck;
    [SerializeField]
    private CardContainer m_playerEquipmentContainer;
    [SerializeField]
    private CardContainer m_playerReserveContainer;

    /// <summary>
    /// Same rule as Player: the last DeckManager to wake wins, and OnDestroy clears it only if it
    /// is this one.
    /// </summary>
    private static DeckManager m_instance;

    public static DeckManager Instance
    {
        get { return m_instance; }
    }

    public CardContainer EnemyContainer
    {
        get { return m_enemyContainer; }
    }

    public CardContainer PlayerTrialDeck
    {
        get { return m_playerTrialDeck; }
    }

    /// <summary>
    /// PlayerEquipment marks equipped cards as dealt from here, the place they go back to.
    /// </summary>
    public CardContainer PlayerEquipmentContainer
    {
        get { return m_playerEquipmentContainer; }
    }

    /// <summary>
    /// The matching place for reserved cards, including a shield taken off when a two-handed weapon
    /// is equipped.
    /// </summary>
    public CardContainer PlayerReserveContainer
    {
        get { return m_playerReserveContainer; }
    }

    private void Awake()
    {
        m_instance = this;
    }

    private void OnDestroy()
    {
        if (m_instance == this)
            m_instance = null;
    }
}
