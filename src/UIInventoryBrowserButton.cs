/*
 * A button whose label shows the number set through Counter. Show enables its collider and calls
 * the transition's SetAutoShow. Hide disables the collider and calls SetAutoHide. Components are
 * cached in Awake, so Selectable, Show and Hide depend on Awake having run.
 */
using UnityEngine;

[RequireComponent(typeof(UISelectable))]
[RequireComponent(typeof(Transition))]
[RequireComponent(typeof(Collider))]
public class UIInventoryBrowserButton : MonoBehaviour
{
    [SerializeField]
    private UILabel m_label;
    private UISelectable m_selectable;
    private Transition m_transition;
    private Collider m_collider;

    public UISelectable Selectable
    {
        get
        {
            return m_selectable;
        }
    }

    public int Counter
    {
        set { m_label.text = value.ToString(); }
    }

    private void Awake()
    {
        m_selectable = GetComponent<UISelectable>();
        m_transition = GetComponent<Transition>();
        m_collider = GetComponent<Collider>();
    }

    public void Show()
    {
        m_collider.enabled = true;
        m_transition.SetAutoShow();
    }

    public void Hide()
    {
        m_collider.enabled = false;
        m_transition.SetAutoHide(false);
    }
}
