/*
 * Exposes a panel alpha tween assigned in the inspector through a read-only property.
 */
using UnityEngine;

public class IntroScreen : MonoBehaviour
{
    [SerializeField]
    private PanelAlphaTween m_panelAlphaTween;

    public PanelAlphaTween PanelAlphaTween
    {
        get
        {
            return m_panelAlphaTween;
        }
    }
}
