using UnityEngine;

/// <summary>
/// The navigation bar: three function buttons set by the screens, and a cancel button that follows
/// the selection, showing the cancel text of the nearest group with a cancel action.
/// </summary>
public class SelectionNavBar : MonoBehaviour
{
    [SerializeField]
    private NavBarButton m_f1Button;
    [SerializeField]
    private NavBarButton m_f2Button;
    [SerializeField]
    private NavBarButton m_f3Button;
    [SerializeField]
    private NavBarButton m_cancelButton;

    private UISelectableGroup m_cancelGroup;

    public void SetF1Button(NavBarButton.Data a_data)
    {
        m_f1Button.Set(a_data);
    }

    public void SetF2Button(NavBarButton.Data a_data)
    {
        m_f2Button.Set(a_data);
    }

    public void SetF3Button(NavBarButton.Data a_data)
    {
        m_f3Button.Set(a_data);
    }

    public void ClearF1Button()
    {
        m_f1Button.Clear();
    }

    public void ClearF2Button()
    {
        m_f2Button.Clear();
    }

    public void ClearF3Button()
    {
        m_f3Button.Clear();
    }

    private void Update()
    {
        if (m_cancelButton == null)
            return;

        UISelectableGroup _group = UISelection.CancelGroup;
        if (_group == m_cancelGroup && (_group != null) == m_cancelButton.gameObject.activeSelf)
            return;

        m_cancelGroup = _group;
        if (_group != null)
        {
            m_cancelButton.Set(new NavBarButton.Data() { Action = (s) => { UISelection.Cancel(); }, Text = _group.CancelContextText });
        }
        else
        {
            m_cancelButton.Clear();
        }
    }
}
