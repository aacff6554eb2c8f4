/*
 * Drives one inventory slot: a container of cards that can be pushed back, brought forward, or
 * expanded into a paged browser. PushBack and BringForward play one position tween in opposite
 * directions and toggle the container's collider. Expand swaps in the browser layout and Retract
 * restores the default one. While the slot is expanded, each page change rebuilds a list of pooled
 * card summaries for the visible cards. Each transition raises a matching SlotDelegate event, so
 * listeners such as the slot icon can animate alongside it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIInventorySlot : MonoBehaviour
{
    public delegate void SlotDelegate(UIInventorySlot a_slot);

    [SerializeField]
    private CardContainer m_container;
    [SerializeField]
    private AltCardBrowser m_browser;
    [SerializeField]
    private AltCardBrowserLayout m_expandedLayoutPrefab;
    [SerializeField]
    private TweenPosition m_positionTween;
    [SerializeField]
    private Transition m_transition;
    [SerializeField]
    private bool m_disableCategoryInspect;
    private Action<UIInventorySlot> m_tweenCallback;

    /// <summary>
    /// Summaries for the visible range, kept in card order, so element 0 belongs to card
    /// m_StartIndex.
    /// </summary>
    private List<InventoryCardSummary> m_cardSummaries = new List<InventoryCardSummary>();
    /// <summary>
    /// -1 means no range has been shown yet, so RefreshLabels skips trimming and fills the whole
    /// page.
    /// </summary>
    private int m_StartIndex = -1;
    private int m_EndIndex = -1;

    public SlotDelegate OnInit;
    public SlotDelegate OnPushBack;
    public SlotDelegate OnBringForward;
    public SlotDelegate OnExpand;
    public SlotDelegate OnRetract;

    public CardContainer Container
    {
        get
        {
            return m_container;
        }
    }

    public AltCardBrowser Browser
    {
        get
        {
            return m_browser;
        }
    }

    public bool DisableCategoryInspect
    {
        get
        {
            return m_disableCategoryInspect;
        }
    }

    private void Awake()
    {
        m_positionTween.onFinished.Add(new EventDelegate(OnTweenFinish));
    }

    private void Start()
    {
        // Browsing input stays off until Expand attaches it.
        m_browser.DetachEvents();
    }

    public void Init()
    {
        if (OnInit != null)
            OnInit(this);
    }

    private void RefreshLabels()
    {
        // Visible card range, clamped to card indices, so the end clamp cuts short a partial last
        // page.
        int startIndex = Mathf.Clamp(m_browser.Layout.PageStartIndex, 0, Container.Cards.Count - 1);
        int endIndex = Mathf.Clamp(m_browser.Layout.PageStartIndex + m_browser.Layout.PageSize - 1, 0, Container.Cards.Count - 1);

        int endIndexDiff = endIndex - m_EndIndex;
        int startIndexDiff = startIndex - m_StartIndex;

        // Trim from the end when the range end moved back, otherwise from the front when the start
        // moved on. Paging from 0..4 to 5..9 gives startIndexDiff 5, so entries 4 down to 0 are
        // removed.
        if (m_EndIndex > -1 && endIndexDiff < 0)
        {
            int _maxIndex = m_cardSummaries.Count - 1;
            for (int i = _maxIndex; i > _maxIndex + endIndexDiff; i--)
            {
                ObjectUtils.Destroy<InventoryCardSummary>(m_cardSummaries[i]);
                m_cardSummaries.RemoveAt(i);
            }
        }
        else if (m_StartIndex > -1 && startIndexDiff > 0)
        {
            for (int i = startIndexDiff - 1; i >= 0; i--)
            {
                ObjectUtils.Destroy<InventoryCardSummary>(m_cardSummaries[i]);
                m_cardSummaries.RemoveAt(i);
            }
        }

        // Only summaries kept from the previous range are refreshed here; new ones get their card
        // through Set in AddSummary below.
        for (int i = 0; i < m_cardSummaries.Count; i++)
        {
            InventoryCardSummary _summary = m_cardSummaries[i];
            if (_summary != null)
            {
                _summary.UpdateSummary();
            }
        }

        // Inserting each at its own offset keeps the new entries in card order at the front of the
        // list.
        if (startIndexDiff < 0)
        {
            for (int i = 0; i < Mathf.Abs(startIndexDiff); i++)
            {
                InventoryCardSummary _summary = AddSummary(startIndex + i);
                m_cardSummaries.Insert(i, _summary);
            }
        }
        else if (endIndexDiff > 0)
        {
            // First card past the old end. On the first call m_EndIndex is -1, so for a 0..4 page
            // endIndexDiff is 5 and this starts at 0.
            int _firstIndex = Mathf.Clamp(endIndex - endIndexDiff + 1, 0, Container.Cards.Count - 1);
            for (int i = _firstIndex; i <= endIndex; i++)
            {
                InventoryCardSummary _summary = AddSummary(i);
                m_cardSummaries.Add(_summary);
            }
        }

        m_StartIndex = startIndex;
        m_EndIndex = endIndex;
    }

    private InventoryCardSummary AddSummary(int a_cardIndex)
    {
        Card _card = Container.Cards[a_cardIndex];

        // Takes a pooled summary under the inventory's summary container and binds it to the card.
        InventoryCardSummary _summary = PoolManager.Instance[UIInventory.Instance.InventoryCardSummaryPrefab].Get(UIInventory.Instance.InventoryCardSummaryContainer) as InventoryCardSummary;
        _summary.Set(_card);

        return _summary;
    }

    public void PushBack()
    {
        Container.GetComponent<Collider>().enabled = false;
        m_positionTween.PlayForward();

        if (OnPushBack != null)
            OnPushBack(this);
    }

    public void BringForward(Action<UIInventorySlot> a_callback)
    {
        Container.GetComponent<Collider>().enabled = true;

        // Stored before playing, so OnTweenFinish, hooked up in Awake, can hand this slot back
        // once the reverse tween ends.
        m_tweenCallback = a_callback;
        m_positionTween.PlayReverse();

        if (OnBringForward != null)
            OnBringForward(this);
    }

    private void OnTweenFinish()
    {
        if (m_tweenCallback != null)
        {
            m_tweenCallback(this);
            m_tweenCallback = null;
        }
    }

    public void Expand()
    {
        // Layout setup runs only when the slot is not already expanded, so calling Expand again
        // just refreshes the summaries.
        if (!(Container.Layout is AltCardBrowserLayout))
        {
            Container.GetComponent<Collider>().enabled = false;

            m_transition.SetAutoHide(false);

            AltCardBrowserLayout _cardLayout = Container.SetLayout(m_expandedLayoutPrefab) as AltCardBrowserLayout;
            _cardLayout.CardCount = Container.Cards.Count;
            _cardLayout.OnPageChange += OnPageChange;

            // Negating the slot's local x shifts the browser's root back by the slot's horizontal
            // offset.
            _cardLayout.RootPosOffset = new Vector3(-transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);

            Container.RepositionCards(0.2f);

            m_browser.AttachEvents();

            if (OnExpand != null)
                OnExpand(this);
        }

        RefreshLabels();
    }

    public void Retract()
    {
        Container.GetComponent<Collider>().enabled = true;

        m_transition.SetAutoShow(0.0f, false);

        AltCardBrowserLayout _cardLayout = Container.Layout as AltCardBrowserLayout;
        // Unsubscribe before the layout is replaced, so the old layout no longer calls
        // OnPageChange.
        if (_cardLayout != null)
            _cardLayout.OnPageChange -= OnPageChange;

        m_browser.DetachEvents();
        Container.SetLayout(Container.LayoutPrefab);

        Container.RepositionCards(0.2f, 0.2f);

        // Summaries and the -1 indices are reset, so the next Expand rebuilds the page from
        // scratch.
        foreach (InventoryCardSummary _summary in m_cardSummaries)
        {
            ObjectUtils.Destroy<InventoryCardSummary>(_summary);
        }
        m_cardSummaries.Clear();
        m_StartIndex = -1;
        m_EndIndex = -1;

        if (OnRetract != null)
            OnRetract(this);
    }

    private void OnPageChange()
    {
        RefreshLabels();
    }

    public void RefreshCardTemplates()
    {
        // Re-applies darkening only for cards that have a template.
        for (int i = 0; i < Container.Cards.Count; i++)
        {
            Card _card = Container.Cards[i];
            
            if (_card.CardTemplate != null)
            {
                Container.UpdateCardDarken(_card);
            }
        }
    }
}
