using UnityEngine;

/// <summary>
/// Panel that sums up the hovered card; its Transition shows and hides it.
/// </summary>
[RequireComponent(typeof(Transition))]
public class HoverCardTraitSummary : MonoBehaviour
{
    [SerializeField]
    private UILabel m_label;

    private Card m_card;

    public Transition Transition
    {
        get { return GetComponent<Transition>(); }
    }

    public Card Card
    {
        get { return m_card; }
    }

    public void Set(Card a_card)
    {
        m_card = a_card;
        m_label.text = a_card.name;
    }
}
