using System;
using UnityEngine;

/// <summary>
/// One button of a navigation bar: shown while it holds data, it shows the data's text and, when
/// clicked, runs the data's action on the hovered selectable.
/// </summary>
public class NavBarButton : MonoBehaviour
{
    public class Data
    {
        public Action<UISelectable> Action;
        public StringLink Text;
        public InputButton AlternateInputButton;
        public NavBarControl.NavElementTag Element;
    }

    [SerializeField]
    private UILabel m_label;

    private Data m_data;

    public void Set(Data a_data)
    {
        m_data = a_data;
        m_label.text = a_data.Text != null ? a_data.Text.Key : string.Empty;
        gameObject.SetActive(true);
    }

    public void Clear()
    {
        m_data = null;
        gameObject.SetActive(false);
    }

    private void OnClick()
    {
        if (m_data != null && m_data.Action != null)
        {
            m_data.Action(UISelection.HoveredSelectable);
        }
    }
}
