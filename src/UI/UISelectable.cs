using System;
using UnityEngine;

/// <summary>
/// Something the player can hover and select. The UI toolkit delivers pointer input as the
/// OnHover(bool) and OnClick() messages; UISelection decides whether they count.
/// </summary>
public class UISelectable : MonoBehaviour
{
    public delegate void HoverDelegate(UISelectable a_selectable, bool a_hovered);

    [SerializeField]
    private bool m_isSelectable = true;
    [SerializeField]
    private SelectionCategory m_selectionCategory;

    private UISelectableGroup m_group;

    /// <summary>
    /// Runs on select; without it the group's SelectAction runs.
    /// </summary>
    public Action<UISelectable> SelectAction;

    public event HoverDelegate OnHoverEvent;

    /// <summary>
    /// False while switched off, disabled or inactive.
    /// </summary>
    public bool IsSelectable
    {
        get { return m_isSelectable && enabled && gameObject.activeInHierarchy; }
        set { m_isSelectable = value; }
    }

    public SelectionCategory SelectionCategory
    {
        get { return m_selectionCategory; }
        set { m_selectionCategory = value; }
    }

    /// <summary>
    /// The group it was added to, otherwise the nearest group above it.
    /// </summary>
    public UISelectableGroup Group
    {
        get { return m_group != null ? m_group : GetComponentInParent<UISelectableGroup>(); }
        internal set { m_group = value; }
    }

    private void OnHover(bool a_hovered)
    {
        if (a_hovered)
        {
            UISelection.TryHover(this);
        }
        else
        {
            UISelection.TryUnhover(this);
        }
    }

    private void OnClick()
    {
        UISelection.TrySelect(this);
    }

    internal void SetHovered(bool a_hovered)
    {
        if (OnHoverEvent != null)
        {
            OnHoverEvent(this, a_hovered);
        }

        UISelectableGroup _group = Group;
        if (_group != null)
        {
            _group.ChildHovered(this, a_hovered);
        }
    }

    internal void Select()
    {
        if (SelectAction != null)
        {
            SelectAction(this);
        }
        else if (Group != null && Group.SelectAction != null)
        {
            Group.SelectAction(this);
        }
    }
}
