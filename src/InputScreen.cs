/*
 * Shows a screen that waits for one selection before continuing. Show stores the continuation,
 * activates the object and locks selection to this group. Selecting m_selectable makes it
 * unselectable, releases the locks and runs the continuation.
 */
using System;

using UnityEngine;

public class InputScreen : MonoBehaviour
{
    [SerializeField]
    private UISelectable m_selectable;

    private Action m_continueAction;

    private UISelectableGroup SelectableGroup
    {
        get
        {
            return GetComponent<UISelectableGroup>();
        }
    }

    void Start()
    {
        m_selectable.SelectAction = (s) => OnClick();
    }

    public void Show(Action a_continueAction)
    {
        m_continueAction = a_continueAction;
        gameObject.SetActive(true);
        m_selectable.IsSelectable = true;

        // Locks are only taken when the group could become active, and OnClick only unlocks when
        // hover could be cleared.
        if (UISelection.TrySetGroup(SelectableGroup, SelectableGroup.DefaultSelectable))
        {
            UISelection.LockGroup(SelectableGroup, null);
            UISelection.LockHoveredObject(SelectableGroup);
        }
    }
    
    private void OnClick()
    {
        m_selectable.IsSelectable = false;

        if (UISelection.TryClearHover(SelectableGroup))
        {
            UISelection.UnlockGroup(SelectableGroup);
            UISelection.UnlockHoveredObject(SelectableGroup);
        }

        // Show must have run first to store the action.
        m_continueAction();
    }
}
