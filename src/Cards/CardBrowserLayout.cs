using System;
using UnityEngine;

/// <summary>
/// Shifts the indices a layout places cards at, e.g. -1.5 centres four cards on the layout's root.
/// </summary>
public class IndexOffset : MonoBehaviour
{
    [SerializeField]
    private float m_offset;

    public float Offset
    {
        get { return m_offset; }
    }

    public void SetOffset(float a_offset)
    {
        m_offset = a_offset;
    }
}

/// <summary>
/// Places a container's cards in a row, one spacing apart, by index (shifted by the IndexOffset on
/// the same object, when there is one).
/// </summary>
public class CardBrowserLayout : MonoBehaviour
{
    [SerializeField]
    private Vector3 m_spacing = new Vector3(1f, 0f, 0f);

    public IndexOffset IndexOffset
    {
        get { return GetComponent<IndexOffset>(); }
    }

    public virtual Vector3 GetCardPosition(int a_index)
    {
        IndexOffset _indexOffset = IndexOffset;
        return m_spacing * (a_index + (_indexOffset != null ? _indexOffset.Offset : 0f));
    }
}

/// <summary>
/// A paged row: the page's first card sits at RootPosOffset, earlier cards before it and later
/// ones after it.
/// </summary>
public class AltCardBrowserLayout : CardBrowserLayout
{
    [SerializeField]
    private int m_pageSize = 5;

    private int m_cardCount;
    private int m_pageStartIndex;
    private Vector3 m_rootPosOffset;

    public event Action OnPageChange;

    public int CardCount
    {
        get { return m_cardCount; }
        set { m_cardCount = value; }
    }

    public int PageSize
    {
        get { return m_pageSize; }
    }

    /// <summary>
    /// Kept between 0 and the last full page; a change raises OnPageChange.
    /// </summary>
    public int PageStartIndex
    {
        get { return m_pageStartIndex; }
        set
        {
            int _index = Mathf.Clamp(value, 0, Mathf.Max(0, m_cardCount - m_pageSize));
            if (_index != m_pageStartIndex)
            {
                m_pageStartIndex = _index;
                if (OnPageChange != null)
                    OnPageChange();
            }
        }
    }

    public Vector3 RootPosOffset
    {
        get { return m_rootPosOffset; }
        set { m_rootPosOffset = value; }
    }

    public override Vector3 GetCardPosition(int a_index)
    {
        return m_rootPosOffset + base.GetCardPosition(a_index - m_pageStartIndex);
    }
}

/// <summary>
/// Browses a container's paged layout. Paging input (PageLeft, PageRight) moves the page only while
/// the browser is attached.
/// </summary>
public class AltCardBrowser : MonoBehaviour
{
    [SerializeField]
    private CardContainer m_container;
    [SerializeField]
    private float m_pageMoveDuration = 0.2f;

    private bool m_attached;

    /// <summary>
    /// Null while the container's layout is not a paged one.
    /// </summary>
    public AltCardBrowserLayout Layout
    {
        get { return m_container.Layout as AltCardBrowserLayout; }
    }

    public void AttachEvents()
    {
        m_attached = true;
    }

    public void DetachEvents()
    {
        m_attached = false;
    }

    public void PageLeft()
    {
        Browse(-1);
    }

    public void PageRight()
    {
        Browse(1);
    }

    private void Browse(int a_direction)
    {
        AltCardBrowserLayout _layout = Layout;
        if (!m_attached || _layout == null)
            return;

        int _start = _layout.PageStartIndex;
        _layout.PageStartIndex = _start + a_direction * _layout.PageSize;
        if (_layout.PageStartIndex != _start)
            m_container.RepositionCards(m_pageMoveDuration);
    }
}
