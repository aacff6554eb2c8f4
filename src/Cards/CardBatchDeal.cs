using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Deals a batch of cards: each card is in its container at once, then after StartDelay the cards
/// move into place one after another, Duration each, the gaps shortened so the whole batch ends
/// within MaxTotalDuration.
/// </summary>
public class CardBatchDeal
{
    public class Data
    {
        public List<Card> Cards;
        public CardContainer ToContainer;
        /// <summary>
        /// Picks each card's container; ToContainer is used when this is not set.
        /// </summary>
        public Func<Card, CardContainer> GetContainer;
        public float Duration;
        public float MaxTotalDuration;
        public float StartDelay;
    }

    private int m_remaining;

    /// <summary>
    /// Raised once every card of the batch is in place.
    /// </summary>
    public event Action OnComplete;

    public bool IsDone
    {
        get { return m_remaining == 0; }
    }

    public CardBatchDeal(Data a_data)
    {
        int _count = a_data.Cards.Count;
        float _maxTotal = Mathf.Max(0f, a_data.MaxTotalDuration);
        float _duration = Mathf.Min(a_data.Duration, _maxTotal);
        float _interval = _count > 1 ? Mathf.Min(_duration, (_maxTotal - _duration) / (_count - 1)) : 0f;

        // Each card's place before the batch takes any, so the cards of a batch that come back
        // return to the places they had.
        List<int> _places = a_data.Cards.ConvertAll(c => c.Container != null ? c.Container.Cards.IndexOf(c) : -1);

        m_remaining = _count;
        for (int i = 0; i < _count; i++)
        {
            Card _card = a_data.Cards[i];
            CardContainer _container = a_data.GetContainer != null ? a_data.GetContainer(_card) : a_data.ToContainer;
            _card.MoveInto(_container, _places[i], a_data.StartDelay + i * _interval, _duration, OnCardArrived);
        }
    }

    private void OnCardArrived()
    {
        m_remaining--;
        if (m_remaining == 0 && OnComplete != null)
            OnComplete();
    }
}
