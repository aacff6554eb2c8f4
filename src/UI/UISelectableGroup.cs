using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A set of selectables, nested in the groups above it. It remembers the last hovered selectable,
/// holds the select and cancel actions of its selectables and reports their hovers. A disabled
/// group's own selectables cannot be hovered or selected.
/// </summary>
public class UISelectableGroup : MonoBehaviour
{
    public delegate void ChildHoveredDelegate(UISelectableGroup a_group, UISelectable a_selectable, bool a_hovered);

    /// <summary>
    /// Where the selection is as seen from a group: valid when it lies inside the group, with the
    /// group itself or the child group leading to it.
    /// </summary>
    public struct GroupSelection
    {
        public bool IsValid { get; internal set; }
        public UISelectableGroup SelectedGroup { get; internal set; }
    }

    [SerializeField]
    private UISelectable m_defaultSelectable;
    [SerializeField]
    private StringLink m_cancelContextText;

    private readonly List<UISelectable> m_selectables = new List<UISelectable>();
    private UISelectable m_lastSelectable;

    public UISelectableGroup selectOnUp;
    public Action<UISelectable> SelectAction;
    public Action<UISelectableGroup> CancelAction;

    public event ChildHoveredDelegate OnChildHoveredEvent;

    public StringLink CancelContextText
    {
        get { return m_cancelContextText; }
        set { m_cancelContextText = value; }
    }

    /// <summary>
    /// The last hovered selectable, else the serialized default, else the first selectable added.
    /// </summary>
    public UISelectable DefaultSelectable
    {
        get
        {
            if (m_lastSelectable != null)
                return m_lastSelectable;
            if (m_defaultSelectable != null)
                return m_defaultSelectable;
            return m_selectables.Find(s => s != null && s.IsSelectable);
        }
    }

    public UISelectableGroup ParentGroup
    {
        get { return transform.parent != null ? transform.parent.GetComponentInParent<UISelectableGroup>() : null; }
    }

    public GroupSelection Selection
    {
        get
        {
            for (UISelectableGroup _group = UISelection.CurrentGroup; _group != null; _group = _group.ParentGroup)
            {
                if (_group == this || _group.ParentGroup == this)
                {
                    return new GroupSelection() { IsValid = true, SelectedGroup = _group };
                }
            }

            return new GroupSelection();
        }
    }

    public void Add(UISelectable a_selectable)
    {
        if (!m_selectables.Contains(a_selectable))
        {
            m_selectables.Add(a_selectable);
        }
        a_selectable.Group = this;
    }

    public void Remove(UISelectable a_selectable)
    {
        m_selectables.Remove(a_selectable);
        if (a_selectable.Group == this)
        {
            a_selectable.Group = null;
        }
    }

    public void ClearHistory()
    {
        m_lastSelectable = null;
    }

    /// <summary>
    /// True for this group and every group nested in it.
    /// </summary>
    public bool Contains(UISelectableGroup a_group)
    {
        for (; a_group != null; a_group = a_group.ParentGroup)
        {
            if (a_group == this)
                return true;
        }

        return false;
    }

    internal void ChildHovered(UISelectable a_selectable, bool a_hovered)
    {
        if (a_hovered)
        {
            for (UISelectableGroup _group = this; _group != null; _group = _group.ParentGroup)
            {
                _group.m_lastSelectable = a_selectable;
            }
        }

        if (OnChildHoveredEvent != null)
        {
            OnChildHoveredEvent(this, a_selectable, a_hovered);
        }
    }
}
