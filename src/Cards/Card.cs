using System;
using System.Collections.Generic;
using UnityEngine;

public enum SelectionCategory
{
    Main
}

/// <summary>
/// A card on the table. It sits in one container at a time: a deal puts it into its new container
/// at once and moves it into place over the following frames. Back returns it to the container it
/// was dealt from, at the place (index) it had there.
/// </summary>
public class Card : MonoBehaviour
{
    private const float DealDuration = 0.2f;

    private CardContainer m_container;
    /// <summary>
    /// Containers the card was dealt from with its place in each, latest last; Back takes the
    /// latest.
    /// </summary>
    private List<KeyValuePair<CardContainer, int>> m_dealtFrom = new List<KeyValuePair<CardContainer, int>>();

    private bool m_moving;
    private float m_moveDelay;
    private float m_moveDuration;
    private float m_moveTime;
    private Vector3 m_moveFrom;
    private Action m_onArrive;

    public UISelectable Selectable
    {
        get { return GetComponent<UISelectable>(); }
    }

    public CardContainer Container
    {
        get { return m_container; }
        internal set { m_container = value; }
    }

    /// <summary>
    /// The card's face; null until the card has one.
    /// </summary>
    public CardTemplate CardTemplate
    {
        get { return GetComponentInChildren<CardTemplate>(true); }
    }

    public static CardBatchDeal Deal(Card a_card, CardContainer a_container)
    {
        return Deal(new CardBatchDeal.Data()
        {
            Cards = new List<Card>() { a_card },
            ToContainer = a_container,
            Duration = DealDuration,
            MaxTotalDuration = DealDuration
        });
    }

    public static CardBatchDeal Deal(CardBatchDeal.Data a_data)
    {
        return new CardBatchDeal(a_data);
    }

    public void Back()
    {
        if (m_dealtFrom.Count > 0)
        {
            KeyValuePair<CardContainer, int> _origin = m_dealtFrom[m_dealtFrom.Count - 1];
            m_dealtFrom.RemoveAt(m_dealtFrom.Count - 1);
            _origin.Key.AcquireCard(this, _origin.Value);
            MoveIntoPlace(0f, DealDuration, null);
        }
    }

    /// <summary>
    /// From now on Back returns the card to the end of this container, whatever it was dealt from
    /// before.
    /// </summary>
    internal void SetDealtFrom(CardContainer a_container)
    {
        m_dealtFrom.Clear();
        m_dealtFrom.Add(new KeyValuePair<CardContainer, int>(a_container, -1));
    }

    /// <summary>
    /// a_fromIndex is the card's place in its container, where Back returns it.
    /// </summary>
    internal void MoveInto(CardContainer a_container, int a_fromIndex, float a_delay, float a_duration, Action a_onArrive)
    {
        if (m_container != null && m_container != a_container)
            m_dealtFrom.Add(new KeyValuePair<CardContainer, int>(m_container, a_fromIndex));

        a_container.AcquireCard(this);
        MoveIntoPlace(a_delay, a_duration, a_onArrive);
    }

    /// <summary>
    /// Starts moving towards the card's place in its container once the delay has passed. A move
    /// that is still running is replaced; its arrival callback waits for the new one to end.
    /// </summary>
    internal void MoveIntoPlace(float a_delay, float a_duration, Action a_onArrive)
    {
        m_moving = true;
        m_moveDelay = a_delay;
        m_moveDuration = a_duration;
        m_moveTime = 0f;
        m_moveFrom = transform.localPosition;
        m_onArrive += a_onArrive;
    }

    private void Update()
    {
        if (!m_moving || m_container == null)
            return;

        m_moveTime += Time.deltaTime;
        float _time = m_moveTime - m_moveDelay;
        if (_time < 0f)
            return;

        float _progress = m_moveDuration > 0f ? _time / m_moveDuration : 1f;
        transform.localPosition = Vector3.Lerp(m_moveFrom, m_container.GetCardPosition(this), _progress);

        if (_progress >= 1f)
        {
            m_moving = false;
            Action _onArrive = m_onArrive;
            m_onArrive = null;
            if (_onArrive != null)
                _onArrive();
        }
    }
}

/// <summary>
/// The card's face; a darkened face shows the card cannot be used where it lies.
/// </summary>
public class CardTemplate : MonoBehaviour
{
    private bool m_darkened;

    public bool Darkened
    {
        get { return m_darkened; }
        set { m_darkened = value; }
    }
}

public class EquipmentCard : Card
{
    [SerializeField]
    private Equipment m_equipment;
    [SerializeField]
    private EffectController m_equipEffect;

    public Equipment Equipment
    {
        get { return m_equipment; }
    }

    public Equipment.EquipmentType EquipmentCategory
    {
        get { return m_equipment.Type; }
    }

    /// <summary>
    /// Plays the card's equip effect, if it has one, on the card.
    /// </summary>
    public void TriggerEquipEffect()
    {
        if (m_equipEffect != null)
            ObjectUtils.Instantiate<EffectController>(m_equipEffect, transform, false);
    }
}

public class ModifierCard : Card
{
}

public class UtilityCard : Card
{
}
