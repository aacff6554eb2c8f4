using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The one selection of the UI: the current group and the hovered selectable. A locked group keeps
/// the selection inside it (or inside its scope); a locked hover keeps the hovered selectable; a
/// blocked selectable or group ignores input for a moment, while its cards move.
/// </summary>
public static class UISelection
{
    private const float c_blockDuration = 0.25f;

    private static UISelectableGroup s_group;
    private static UISelectable s_hovered;
    private static UISelectableGroup s_lockedGroup;
    private static UISelectableGroup s_lockScope;
    private static bool s_hoverLocked;
    private static readonly Dictionary<Object, float> s_blockedUntil = new Dictionary<Object, float>();

    public static UISelectableGroup CurrentGroup
    {
        get { return s_group; }
    }

    public static UISelectable HoveredSelectable
    {
        get { return s_hovered; }
    }

    /// <summary>
    /// The nearest group from the current one up that has a cancel action.
    /// </summary>
    public static UISelectableGroup CancelGroup
    {
        get
        {
            for (UISelectableGroup _group = s_group; _group != null; _group = _group.ParentGroup)
            {
                if (_group.CancelAction != null)
                    return _group;
            }

            return null;
        }
    }

    private static bool HoverLocked
    {
        get { return s_hoverLocked && s_hovered != null; }
    }

    /// <summary>
    /// Moves the selection to the group, hovering the selectable, unless the lock keeps it out;
    /// forced, it ignores the lock.
    /// </summary>
    public static bool TrySetGroup(UISelectableGroup a_group, UISelectable a_selectable, bool a_force = false)
    {
        if (!a_force && !IsAllowed(a_group))
            return false;

        s_group = a_group;
        if (a_selectable != null)
        {
            Hover(a_selectable);
        }
        else if (s_hovered != null && !a_group.Contains(s_hovered.Group))
        {
            Hover(null);
        }

        return true;
    }

    /// <summary>
    /// Moves the selection to the group, hovering its default selectable only when asked.
    /// </summary>
    public static bool TrySetGroup(UISelectableGroup a_group, bool a_hoverDefault)
    {
        return TrySetGroup(a_group, a_hoverDefault ? a_group.DefaultSelectable : null);
    }

    /// <summary>
    /// Keeps the selection in the group, or anywhere inside the scope when one is given; a selection
    /// outside moves to the group.
    /// </summary>
    public static void LockGroup(UISelectableGroup a_group, UISelectableGroup a_scope = null)
    {
        s_lockedGroup = a_group;
        s_lockScope = a_scope;
        s_hoverLocked = false;

        if (!IsAllowed(s_group))
        {
            s_group = a_group;
        }
        if (s_hovered != null && !IsAllowed(s_hovered.Group))
        {
            Hover(null);
        }
    }

    public static void UnlockGroup(UISelectableGroup a_group)
    {
        if (s_lockedGroup == a_group)
        {
            s_lockedGroup = null;
            s_lockScope = null;
            s_hoverLocked = false;
        }
    }

    public static void LockHoveredObject(UISelectableGroup a_group)
    {
        if (s_hovered != null && a_group.Contains(s_hovered.Group))
        {
            s_hoverLocked = true;
        }
    }

    public static void UnlockHoveredObject(UISelectableGroup a_group)
    {
        if (s_hovered == null || a_group.Contains(s_hovered.Group))
        {
            s_hoverLocked = false;
        }
    }

    /// <summary>
    /// Clears the hover if it lies in the group, even a locked one.
    /// </summary>
    public static bool TryClearHover(UISelectableGroup a_group)
    {
        if (s_hovered == null || !a_group.Contains(s_hovered.Group))
            return false;

        s_hoverLocked = false;
        Hover(null);
        return true;
    }

    /// <summary>
    /// Takes the selection out of the group if it lies there.
    /// </summary>
    public static void TryClearGroup(UISelectableGroup a_group)
    {
        if (s_group != null && a_group.Contains(s_group))
        {
            TryClearHover(a_group);
            s_group = null;
        }
    }

    public static void BlockSelection(UISelectable a_selectable)
    {
        s_blockedUntil[a_selectable] = Time.time + c_blockDuration;
    }

    public static void BlockSelection(UISelectableGroup a_group)
    {
        s_blockedUntil[a_group] = Time.time + c_blockDuration;
    }

    /// <summary>
    /// Runs the cancel action of the nearest group that has one.
    /// </summary>
    public static void Cancel()
    {
        UISelectableGroup _group = CancelGroup;
        if (_group != null)
        {
            _group.CancelAction(_group);
        }
    }

    internal static bool TryHover(UISelectable a_selectable)
    {
        if (!CanUse(a_selectable) || (HoverLocked && a_selectable != s_hovered))
            return false;

        s_group = a_selectable.Group;
        Hover(a_selectable);
        return true;
    }

    internal static void TryUnhover(UISelectable a_selectable)
    {
        if (a_selectable == s_hovered && !HoverLocked)
        {
            Hover(null);
        }
    }

    internal static bool TrySelect(UISelectable a_selectable)
    {
        if (!CanUse(a_selectable) || (HoverLocked && a_selectable != s_hovered))
            return false;

        s_group = a_selectable.Group;
        a_selectable.Select();
        return true;
    }

    private static bool CanUse(UISelectable a_selectable)
    {
        UISelectableGroup _group = a_selectable.Group;
        if (!a_selectable.IsSelectable || (_group != null && !_group.enabled) || !IsAllowed(_group))
            return false;

        if (IsBlocked(a_selectable))
            return false;
        for (; _group != null; _group = _group.ParentGroup)
        {
            if (IsBlocked(_group))
                return false;
        }

        return true;
    }

    private static bool IsBlocked(Object a_object)
    {
        float _until;
        return s_blockedUntil.TryGetValue(a_object, out _until) && Time.time < _until;
    }

    private static bool IsAllowed(UISelectableGroup a_group)
    {
        if (s_lockedGroup == null || a_group == s_lockedGroup)
            return true;

        return s_lockScope != null && s_lockScope.Contains(a_group);
    }

    private static void Hover(UISelectable a_selectable)
    {
        if (a_selectable == s_hovered)
            return;

        UISelectable _previous = s_hovered;
        s_hovered = a_selectable;
        if (_previous != null)
        {
            _previous.SetHovered(false);
        }
        if (a_selectable != null)
        {
            a_selectable.SetHovered(true);
        }
    }
}
