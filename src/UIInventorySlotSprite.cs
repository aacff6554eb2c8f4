/*
 * Keeps a UI sprite's name in step with the subclass's choice, on enable and whenever Set is
 * called.
 */
using UnityEngine;

public abstract class UIInventorySlotSprite : MonoBehaviour
{
    [SerializeField]
    private UISprite m_sprite;

    private void OnEnable()
    {
        Set();
    }

    public void Set()
    {
        m_sprite.spriteName = GetSpriteName();
    }

    protected abstract string GetSpriteName();
}
