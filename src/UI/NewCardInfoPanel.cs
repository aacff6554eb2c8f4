using UnityEngine;

/// <summary>
/// Shows the name of the inspected card; set to null it clears and hides.
/// </summary>
public class NewCardInfoPanel : MonoBehaviour
{
    [SerializeField]
    private UILabel m_label;

    private Card m_card;

    public Card Card
    {
        get { return m_card; }
    }

    public void Set(Card a_card)
    {
        m_card = a_card;
        m_label.text = a_card != null ? a_card.name : string.Empty;
        gameObject.SetActive(a_card != null);
    }
}
