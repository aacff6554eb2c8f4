/*
 * Animates the on-screen icon of one inventory slot by reacting to the slot's events. On init it
 * lines the icon up horizontally with the slot. On push back and bring forward it plays sprite
 * tweens. On expand and retract it moves between its local origin and that start position while
 * playing line tweens. Hover scaling is active only while the slot is not expanded.
 */
using UnityEngine;

public class UIInventorySlotIcon : MonoBehaviour
{
    [SerializeField]
    private UIInventorySlot m_slot;
    [SerializeField]
    private UIInventorySlotSprite m_slotSprite;
    [SerializeField]
    private UITweener[] m_spriteTweeners;
    [SerializeField]
    private UITweener[] m_lineTweeners;

    [SerializeField]
    private float m_hoveredScale = 1.5f;

    private Vector3 m_startPosition;
    private GoTween m_posTween;
    private GoTween m_scaleTween;

    private void Awake()
    {
        m_slot.OnInit += OnSlotInit;

        m_slot.OnPushBack += OnSlotPushBack;
        m_slot.OnBringForward += OnSlotBringForward;

        m_slot.OnExpand += OnSlotExpand;
        m_slot.OnRetract += OnSlotRetract;
    }

    private void Start()
    {
        m_slot.Container.Selectable.OnHoverEvent += OnSlotHovered;
    }

    private void OnDestroy()
    {
        m_slot.OnPushBack -= OnSlotPushBack;
        m_slot.OnBringForward -= OnSlotBringForward;

        m_slot.OnExpand -= OnSlotExpand;
        m_slot.OnRetract -= OnSlotRetract;

        m_slot.Container.Selectable.OnHoverEvent -= OnSlotHovered;
    }

    private void OnSlotInit(UIInventorySlot a_slot)
    {
        // The slot is seen by the 3D UI camera and the icon by the 2D one, so positions meet in
        // screen space: the icon keeps its own height and depth but takes the slot's screen x.
        Vector3 _slotPos = UI3D.Instance.UICamera.cachedCamera.WorldToScreenPoint(m_slot.transform.position);
        Vector3 _iconPos = UI2D.Instance.UICamera.cachedCamera.WorldToScreenPoint(transform.position);
        _iconPos.x = _slotPos.x;

        m_startPosition = UI2D.Instance.UICamera.cachedCamera.ScreenToWorldPoint(_iconPos);
        transform.position = m_startPosition;
    }

    private void OnSlotPushBack(UIInventorySlot a_slot)
    {
        foreach (UITweener _tweener in m_spriteTweeners)
        {
            _tweener.delay = 0.0f;
            _tweener.PlayReverse();
        }
    }

    private void OnSlotBringForward(UIInventorySlot a_slot)
    {
        if (m_slotSprite != null)
        {
            m_slotSprite.Set();
        }

        foreach (UITweener _tweener in m_spriteTweeners)
        {
            // Sprites reappear after a 0.2 second delay, but on push back they hide at once.
            _tweener.delay = 0.2f;
            _tweener.PlayForward();
        }
    }

    private void OnSlotExpand(UIInventorySlot a_slot)
    {
        // Hover scaling is switched off while expanded and hooked up again in Retract.
        m_slot.Container.Selectable.OnHoverEvent -= OnSlotHovered;

        if (m_posTween != null)
        {
            // Any running move is destroyed first, so two tweens never drive the same transform.
            m_posTween.destroy();
        }

        m_posTween = Go.to(transform, 0.2f, new GoTweenConfig().localPosition(Vector3.zero));

        foreach (UITweener _tweener in m_lineTweeners)
        {
            _tweener.delay = 0.2f;
            _tweener.PlayForward();
        }
    }

    private void OnSlotRetract(UIInventorySlot a_slot)
    {
        if (m_slotSprite != null)
        {
            m_slotSprite.Set();
        }

        m_slot.Container.Selectable.OnHoverEvent += OnSlotHovered;

        if (m_posTween != null)
        {
            m_posTween.destroy();
        }

        foreach (UITweener _tweener in m_lineTweeners)
        {
            _tweener.delay = 0.0f;
            _tweener.PlayReverse();
        }

        // Waits 0.2 seconds before moving back to the position recorded at init.
        m_posTween = Go.to(transform, 0.2f, new GoTweenConfig().setDelay(0.2f).position(m_startPosition));
    }

    private void OnSlotHovered(UISelectable a_selectable, bool a_hover)
    {
        if (m_scaleTween != null)
        {
            m_scaleTween.destroy();
        }
        
        // Scale is 1.5 by default when hovered and 1 otherwise, over 0.1 seconds; the previous
        // scale tween is destroyed first.
        float _scale = a_hover ? m_hoveredScale : 1.0f;
        m_scaleTween = Go.to(transform, 0.1f, new GoTweenConfig().scale(_scale));
    }
}
