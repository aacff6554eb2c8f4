/*
 * Runs the inventory screen. A state machine is initialised in Awake and starts in the closed
 * state. Seven slots have their containers added to one selectable group, and a list of context
 * states each deal a set of cards into a container and back out. The active context state is
 * chosen by index, with delegates raised as a state is removed and as a new one is set. The next
 * state is found by a wrapping search for a state that has cards. Equipping runs as a chain of
 * callbacks through unequip, reserve, unreserve and equip, and reports success or failure to the
 * caller.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Base class for a source of cards. Subclasses supply SourceCards and the container they return
/// to. TransitionIn must run before TransitionOut, which deals back the cards taken in.
/// </summary>
public abstract class UIInventoryContextState : MonoBehaviour
{
    [SerializeField]
    private StringLink m_buttonText;

    public bool CanOpen
    {
        // True when SourceCards yields at least one card. The default and next-state searches
        // select states by this.
        get { return SourceCards.Any(); }
    }

    public StringLink ButtonText
    {
        get { return m_buttonText; }
    }

    public abstract IEnumerable<Card> SourceCards { get; }
    public abstract CardContainer OutContainer { get; }

    /// <summary>
    /// Snapshot of the cards dealt in, so TransitionOut returns those same cards even if the source
    /// has changed since.
    /// </summary>
    private List<Card> m_usedCards = new List<Card>();

    public void TransitionIn(CardContainer a_container, float a_dealInDuration, float a_maxDealInDuration, float a_slotDealDelay)
    {
        // Enumerated once into a list, so the count and the deal see the same cards.
        m_usedCards = SourceCards.ToList();

        if (m_usedCards.Count > 0)
        {
            // Logic to get cards centred in the container / layout
            var indexOffset = a_container.Layout.IndexOffset;

            if (indexOffset != null)
            {
                var offsetCentre = 0f;
                if (m_usedCards.Count > 1)
                    offsetCentre = m_usedCards.Count / 2f - 0.5f;
                indexOffset.SetOffset(-offsetCentre);
            }

            // The start delay is taken out of the maximum. For example, a maximum of 1.0 with a
            // delay of 0.2 gives a MaxTotalDuration of 0.8.
            var dealData = new CardBatchDeal.Data()
            {
                Cards = m_usedCards,
                ToContainer = a_container,
                Duration = a_dealInDuration,
                MaxTotalDuration = a_maxDealInDuration - a_slotDealDelay,
                StartDelay = a_slotDealDelay
            };

            Card.Deal(dealData);
        }
    }

    public CardBatchDeal TransitionOut(float a_dealOutDuration, float a_maxDealOutDuration)
    {
        foreach (var card in m_usedCards)
        {
            card.Selectable.SelectionCategory = SelectionCategory.Main;
        }

        // The deal gets its own copy because m_usedCards is cleared next.
        var dealData = new CardBatchDeal.Data()
        {
            Cards = new List<Card>(m_usedCards),
            ToContainer = OutContainer,
            MaxTotalDuration = a_maxDealOutDuration,
            Duration = a_dealOutDuration
        };
        m_usedCards.Clear();

        return Card.Deal(dealData);
    }
}

/// <summary>
/// Shows every card currently in the enemy container, and deals them back there.
/// </summary>
public class UIInventoryContextState_Enemy : UIInventoryContextState
{
    public override IEnumerable<Card> SourceCards
    {
        get
        {
            // Read lazily when enumeration starts, so each CanOpen or TransitionIn call sees the
            // container's contents at that moment.
            var cards = OutContainer.Cards;
            
            for (int i = 0; i < cards.Count; i++)
            {
                yield return cards[i];
            }
        }
    }

    public override CardContainer OutContainer
    {
        get
        {
            return DeckManager.Instance.EnemyContainer;
        }
    }
}

/// <summary>
/// Shows only the trial cards whose container is currently the player's trial deck, and deals them
/// back to that deck.
/// </summary>
public class UIInventoryContextState_Trial : UIInventoryContextState
{
    public override IEnumerable<Card> SourceCards
    {
        get
        {
            var cards = Player.Instance.TrialsData.TrialCards;

            for (int i = 0; i < cards.Count; i++)
            {
                var card = cards[i];

                if (card.Container == OutContainer)
                {
                    yield return card;
                }
            }
        }
    }

    public override CardContainer OutContainer
    {
        get
        {
            return DeckManager.Instance.PlayerTrialDeck;
        }
    }
}

public class UIInventory : MonoBehaviour
{
    public delegate void ContextStateDelegate(UIInventoryContextState a_state);

    [SerializeField]
    private UIInventoryStateMachine m_stateMachine;
    [SerializeField]
    private UISelectableGroup m_selectableGroup;
    [SerializeField]
    private UISelectableGroup m_slotSelectableGroup;
    [SerializeField]
    private UIInventorySlot m_weaponSlot;
    [SerializeField]
    private UIInventorySlot m_shieldSlot;
    [SerializeField]
    private UIInventorySlot m_artifactSlot;
    [SerializeField]
    private UIInventorySlot m_armourSlot;
    [SerializeField]
    private UIInventorySlot m_helmSlot;
    [SerializeField]
    private UIInventorySlot m_ringSlot;
    [SerializeField]
    private UIInventorySlot m_modifierSlot;
    [SerializeField]
    private CardContainer m_contextContainer;
    [SerializeField]
    private CardContainer m_zoomContainer;
    [SerializeField]
    private Menu m_menu;
    [SerializeField]
    private Transition m_browserUITransition;
    [SerializeField]
    private UIInventoryBrowserButton m_browserLeftButton;
    [SerializeField]
    private UIInventoryBrowserButton m_browserRightButton;
    [SerializeField]
    private Transform m_slotsTransform;
    [SerializeField]
    private Transform m_slotsPositionTop;
    [SerializeField]
    private Transform m_slotsPositionCentre;
    [SerializeField]
    private UIInventoryContextState[] m_contextStates;

    [Header("Inventory Summaries")]
    [SerializeField]
    private InventoryCardSummary m_InventorySummaryPrefab;
    [SerializeField]
    private Transform m_InventorySummaryContainer;

    [SerializeField]
    private LightingPreset m_defaultLightingPreset;
    [SerializeField]
    private LightingPreset m_focusLightingPreset;

    /// <summary>
    /// Set in Awake. OnDestroy clears it only if it still refers to this object, so a newer
    /// instance stays registered.
    /// </summary>
    private static UIInventory m_instance;
    private CardContainer m_returnContainer;
    private UIInventorySlot m_activeSlot;
    private Card m_inspectedCard;

    /// <summary>
    /// Plain delegate fields. SetContextState checks each one for null before invoking it.
    /// </summary>
    public ContextStateDelegate OnContextStateSet;
    public ContextStateDelegate OnContextStateRemoved;

    /// <summary>
    /// -1 means no context state is active, and CurrentContextState then returns null.
    /// </summary>
    private int m_contextStateIndex = -1;

    public static UIInventory Instance
    {
        get
        {
            return m_instance;
        }
    }

    public UIInventoryStateMachine StateMachine
    {
        get
        {
            return m_stateMachine;
        }
    }

    public UIInventorySlot ActiveSlot
    {
        get
        {
            return m_activeSlot;
        }
        set
        {
            m_activeSlot = value;
        }
    }

    public Card InspectedCard
    {
        get
        {
            return m_inspectedCard;
        }
        set
        {
            m_inspectedCard = value;
        }
    }

    public UISelectableGroup SelectableGroup
    {
        get
        {
            return m_selectableGroup;
        }
    }

    public UISelectableGroup SlotSelectableGroup
    {
        get
        {
            return m_slotSelectableGroup;
        }
    }

    public UIInventorySlot ModifierSlot
    {
        get
        {
            return m_modifierSlot;
        }
    }

    public CardContainer ZoomContainer
    {
        get
        {
            return m_zoomContainer;
        }
    }

    public Menu Menu
    {
        get
        {
            return m_menu;
        }
    }

    public SelectionNavBar NavBar
    {
        get { return UI2D.Instance.InventoryNavBar; }
    }

    public Transition BrowserUITransition
    {
        get
        {
            return m_browserUITransition;
        }
    }

    public UIInventoryBrowserButton BrowserLeftButton
    {
        get
        {
            return m_browserLeftButton;
        }
    }

    public UIInventoryBrowserButton BrowserRightButton
    {
        get
        {
            return m_browserRightButton;
        }
    }

    public CardContainer ReturnContainer
    {
        get
        {
            return m_returnContainer;
        }
        set
        {
            m_returnContainer = value;
        }
    }

    public SimpleState ActiveState
    {
        get { return m_stateMachine.ActiveState; }
    }

    public InventoryCardSummary InventoryCardSummaryPrefab
    {
        get
        {
            return m_InventorySummaryPrefab;
        }
    }

    public Transform InventoryCardSummaryContainer
    {
        get
        {
            return m_InventorySummaryContainer;
        }
    }

    public CardContainer ContextContainer
    {
        get { return m_contextContainer; }
    }

    public Transform SlotsTransform
    {
        get { return m_slotsTransform; }
    }

    public Transform SlotsPositionTop
    {
        get { return m_slotsPositionTop; }
    }

    public Transform SlotsPositionCentre
    {
        get { return m_slotsPositionCentre; }
    }

    public LightingPreset DefaultLightingPreset
    {
        get { return m_defaultLightingPreset; }
    }

    /// <summary>
    /// Fixed order of the seven slots, which Start and Containers both follow.
    /// </summary>
    public IEnumerable<UIInventorySlot> Slots
    {
        get
        {
            yield return m_weaponSlot;
            yield return m_shieldSlot;
            yield return m_artifactSlot;
            yield return m_armourSlot;
            yield return m_helmSlot;
            yield return m_ringSlot;
            yield return ModifierSlot;
        }
    }

    /// <summary>
    /// The seven slot containers first, then the context and zoom containers, nine in total.
    /// </summary>
    public IEnumerable<CardContainer> Containers
    {
        get
        {
            foreach (var slot in Slots)
            {
                yield return slot.Container;
            }

            yield return m_contextContainer;
            yield return m_zoomContainer;
        }
    }

    public UIInventoryContextState CurrentContextState
    {
        get
        {
            if (m_contextStateIndex >= 0)
            {
                return m_contextStates[m_contextStateIndex];
            }

            return null;
        }
    }

    /// <summary>
    /// Looks ahead without changing the index. Returns null when no other state can open.
    /// </summary>
    public UIInventoryContextState NextContextState
    {
        get
        {
            var index = GetNextContextStateIndex();

            if (index >= 0)
            {
                return m_contextStates[index];
            }

            return null;
        }
    }

    private void Awake()
    {
        m_instance = this;
        // The state machine gets this object here, before Start pushes the first state.
        m_stateMachine.Init(this);
    }

    private void OnDestroy()
    {
        if (m_instance == this)
        {
            m_instance = null;
        }
    }

    private void Start()
    {
        foreach (var slot in Slots)
        {
            SlotSelectableGroup.Add(slot.Container.Selectable);
            // Each slot container asks CheckDarken whether to darken a card.
            slot.Container.DarkenConditions.Add(CheckDarken);
        }

        m_stateMachine.Push<UIInventoryState_Closed>();
    }

    /// <summary>
    /// Returns false, meaning not darkened, for equipment that is equipped or can be equipped, and
    /// for any modifier or utility card. Everything else returns true, including equipment that can
    /// be neither equipped nor is equipped.
    /// </summary>
    private bool CheckDarken(Card a_card)
    {
        var equip = a_card as EquipmentCard;
        
        if (equip != null)
        {
            if (Inventory.IsEquipped(Player.Instance.InventoryData, equip))
            {
                return false;
            }
            else if (Inventory.CanEquip(Player.Instance.InventoryData, equip))
            {
                return false;
            }
        }
        if (a_card is ModifierCard || a_card is UtilityCard)
        {
            return false;
        }

        return true;
    }

    public void RefreshCardTemplates()
    {
        foreach (var slot in Slots)
        {
            slot.RefreshCardTemplates();
        }
    }

    /// <summary>
    /// Blocks selection of the card, then reports through a_callback. It reports true once an
    /// equippable item is equipped, or once a shield that can only be readied is recorded as the
    /// last shield. It reports false otherwise. The equip paths report from inside the
    /// PlayerEquipment callbacks, and the other paths report directly.
    /// </summary>
    public void TryEquip(EquipmentCard a_equipmentCard, Action<bool> a_callback)
    {
        UISelection.BlockSelection(a_equipmentCard.Selectable);
        Inventory.Data inventoryData = Player.Instance.InventoryData;

        if (Inventory.CanEquip(inventoryData, a_equipmentCard))
        {
            // Rings skip the unequip step, so equipping a ring does not first remove an equipped
            // ring.
            if (a_equipmentCard.EquipmentCategory != Equipment.EquipmentType.Ring)
            {
                EquipmentCard equippedCard = Inventory.GetEquippedCard(inventoryData, a_equipmentCard.EquipmentCategory);

                if (equippedCard != null)
                {
                    // An occupied category is cleared first. The card removed is then reserved
                    // before the new card is equipped.
                    PlayerEquipment.Unequip(equippedCard, false, (Card c, CardContainer cc) => TryEquip_OnUnequip(c as EquipmentCard, a_equipmentCard, a_callback));
                }
                else
                {
                    Equip(a_equipmentCard, a_callback);
                }
            }
            else
            {
                Equip(a_equipmentCard, a_callback);
            }
        }
        else if (Inventory.CanReady(inventoryData, a_equipmentCard) && a_equipmentCard.EquipmentCategory == Equipment.EquipmentType.Shield)
        {
            Inventory.SetLastShield(inventoryData, a_equipmentCard.Equipment as ShieldRef, a_equipmentCard);
            a_callback(true);
        }
        else
        {
            a_callback(false);
        }

        // Runs right after the chain is started, not from inside its callbacks.
        RefreshCardTemplates();
    }

    private void TryEquip_OnUnequip(EquipmentCard a_cardToUnequip, EquipmentCard a_equipmentCard, Action<bool> a_callback)
    {
        PlayerEquipment.Reserve(a_cardToUnequip, (Card c, CardContainer cn) => Equip(a_equipmentCard, a_callback));
    }

    private void Equip(EquipmentCard a_equipmentCard, Action<bool> a_callback)
    {
        // The equipped shield's container is captured before the effect and unreserve run, then
        // passed to PlayerEquipment.Equip. It stays null when no shield is equipped.
        CardContainer shieldContainer = null;
        EquipmentCard activeShield = Inventory.GetEquippedCard(Player.Instance.InventoryData, Equipment.EquipmentType.Shield);
        if (activeShield != null)
        {
            shieldContainer = activeShield.Container;
        }
        a_equipmentCard.TriggerEquipEffect();
        PlayerEquipment.Unreserve(a_equipmentCard, null, (Card c, CardContainer cc) => Equip_OnUnreserve(c as EquipmentCard, shieldContainer, a_callback));
    }

    private void Equip_OnUnreserve(EquipmentCard a_equipmentCard, CardContainer a_shieldContainer, Action<bool> a_callback)
    {
        // Last link in the chain: success is reported only from the equip callback.
        PlayerEquipment.Equip(a_equipmentCard, null, a_shieldContainer, a_shieldContainer, (Card c, CardContainer cc) => a_callback(true));
    }

    /// <summary>
    /// Maps an equipment type to its slot. The modifier slot is not reachable here, and any type
    /// not listed throws ArgumentOutOfRangeException.
    /// </summary>
    public UIInventorySlot GetEquipmentSlot(Equipment.EquipmentType a_type)
    {
        UIInventorySlot returnValue = null;

        switch (a_type)
        {
            case Equipment.EquipmentType.Weapon:
                {
                    returnValue = m_weaponSlot;
                }
                break;
            case Equipment.EquipmentType.Shield:
                {
                    returnValue = m_shieldSlot;
                }
                break;
            case Equipment.EquipmentType.Armour:
                {
                    returnValue = m_armourSlot;
                }
                break;
            case Equipment.EquipmentType.Helm:
                {
                    returnValue = m_helmSlot;
                }
                break;
            case Equipment.EquipmentType.Artifact:
                {
                    returnValue = m_artifactSlot;
                }
                break;
            case Equipment.EquipmentType.Ring:
                {
                    returnValue = m_ringSlot;
                }
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        return returnValue;
    }
    
    /// <summary>
    /// A counter above zero shows its button with that number. Zero or a negative counter hides the
    /// button.
    /// </summary>
    public void RefreshBrowserButtons(int a_leftCounter, int a_rightCounter)
    {
        RefreshBrowserButton(BrowserLeftButton, a_leftCounter);
        RefreshBrowserButton(BrowserRightButton, a_rightCounter);
    }

    private void RefreshBrowserButton(UIInventoryBrowserButton a_button, int a_counter)
    {
        if (a_counter > 0)
        {
            a_button.Show();
            a_button.Counter = a_counter;
        }
        else
        {
            a_button.Hide();
        }
    }

    /// <summary>
    /// Raises the removed delegate for the old state, if there is one, before the index changes,
    /// then raises the set delegate for the new state. That state is null when a_index is -1.
    /// Setting the same index again raises both. a_index must be -1 or a valid array index, or
    /// CurrentContextState will throw.
    /// </summary>
    public void SetContextState(int a_index)
    {
        if (CurrentContextState != null && OnContextStateRemoved != null)
        {
            OnContextStateRemoved(CurrentContextState);
        }

        m_contextStateIndex = a_index;

        if (OnContextStateSet != null)
        {
            OnContextStateSet(CurrentContextState);
        }
    }
    
    public void SetNextContextState()
    {
        // Does nothing when no other state can open, so the current state stays active.
        var index = GetNextContextStateIndex();

        if (index >= 0)
        {
            SetContextState(index);
        }
    }

    /// <summary>
    /// Returns the first state in array order that can open, or -1 when none has cards.
    /// </summary>
    public int GetDefaultContextStateIndex()
    {
        for (int i = 0; i < m_contextStates.Length; i++)
        {
            var state = m_contextStates[i];

            if (state.CanOpen)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Search starts after the current index and wraps round to the front, leaving the current
    /// state out; with the index at -1 it starts at the first state.
    /// </summary>
    public int GetNextContextStateIndex()
    {
        for (int i = m_contextStateIndex + 1; i < m_contextStates.Length; i++)
        {
            var state = m_contextStates[i];

            if (state.CanOpen)
            {
                return i;
            }
        }
        
        // For example, with four states and index 2, the first loop checks 3 and this loop checks
        // 0 and 1. If only state 2 can open, the result is -1.
        for (int i = 0; i < m_contextStateIndex; i++)
        {
            var state = m_contextStates[i];

            if (state.CanOpen)
            {
                return i;
            }
        }

        return -1;
    }
}
