using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds cards in order and places them by its layout, an instance of a layout prefab made under
/// it. The cards are its children, so their selectables fall in its group, which sits on this
/// object; its own selectable stands for the whole container.
/// </summary>
public class CardContainer : MonoBehaviour
{
    [SerializeField]
    private CardBrowserLayout m_layoutPrefab;
    [SerializeField]
    private UISelectableGroup m_selectableGroup;

    private CardBrowserLayout m_layout;
    private List<Card> m_cards = new List<Card>();
    /// <summary>
    /// A card is darkened when any condition returns true for it.
    /// </summary>
    private List<Func<Card, bool>> m_darkenConditions = new List<Func<Card, bool>>();

    public List<Card> Cards
    {
        get { return m_cards; }
    }

    /// <summary>
    /// The layout in place; the first read puts an instance of LayoutPrefab in place.
    /// </summary>
    public CardBrowserLayout Layout
    {
        get
        {
            if (m_layout == null && m_layoutPrefab != null)
                SetLayout(m_layoutPrefab);
            return m_layout;
        }
    }

    public CardBrowserLayout LayoutPrefab
    {
        get { return m_layoutPrefab; }
    }

    public UISelectable Selectable
    {
        get { return GetComponent<UISelectable>(); }
    }

    public UISelectableGroup SelectableGroup
    {
        get { return m_selectableGroup; }
    }

    public List<Func<Card, bool>> DarkenConditions
    {
        get { return m_darkenConditions; }
    }

    /// <summary>
    /// Replaces the layout in place with a new instance of the given one and returns it.
    /// </summary>
    public CardBrowserLayout SetLayout(CardBrowserLayout a_layout)
    {
        if (m_layout != null)
            Destroy(m_layout.gameObject);

        m_layout = Instantiate<CardBrowserLayout>(a_layout, transform);
        return m_layout;
    }

    /// <summary>
    /// Takes the card from the container it is in and inserts it at the index, or at the end for a
    /// negative index. The card keeps its position until it is moved into place.
    /// </summary>
    public void AcquireCard(Card a_card, int a_index = -1)
    {
        if (a_card.Container != null)
            a_card.Container.ReleaseCard(a_card);

        m_cards.Insert(a_index < 0 || a_index > m_cards.Count ? m_cards.Count : a_index, a_card);
        a_card.Container = this;
        a_card.transform.SetParent(transform, true);

        if (a_card.CardTemplate != null)
            UpdateCardDarken(a_card);
    }

    public void ReleaseCard(Card a_card)
    {
        if (m_cards.Remove(a_card))
            a_card.Container = null;
    }

    /// <summary>
    /// The card's place in this container's space, as the layout gives it for the card's index.
    /// </summary>
    public Vector3 GetCardPosition(Card a_card)
    {
        return Layout != null ? Layout.GetCardPosition(m_cards.IndexOf(a_card)) : Vector3.zero;
    }

    public void RepositionCards(float a_duration, float a_delay = 0f)
    {
        foreach (Card _card in m_cards)
        {
            _card.MoveIntoPlace(a_delay, a_duration, null);
        }
    }

    public void UpdateCardDarken(Card a_card)
    {
        a_card.CardTemplate.Darkened = m_darkenConditions.Any(c => c(a_card));
    }
}
