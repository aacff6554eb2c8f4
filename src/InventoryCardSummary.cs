using UnityEngine;

/// <summary>
/// A card's summary in the inventory browser: the card's name, shown over the card's place.
/// </summary>
public class InventoryCardSummary : MonoBehaviour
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
        UpdateSummary();
    }

    /// <summary>
    /// Moves over the card's place in its container, from the cards' camera to the UI's.
    /// </summary>
    public void UpdateSummary()
    {
        m_label.text = m_card.name;

        Vector3 _cardPos = m_card.Container.transform.TransformPoint(m_card.Container.GetCardPosition(m_card));
        Vector3 _screenPos = UI3D.Instance.UICamera.cachedCamera.WorldToScreenPoint(_cardPos);
        transform.position = UI2D.Instance.UICamera.cachedCamera.ScreenToWorldPoint(_screenPos);
    }
}
