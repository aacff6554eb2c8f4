/*
 * Shows the keyboard-and-mouse binding for one input button: the binding's sprite, plus its key
 * text only when that sprite is the generic key sprite. It refreshes on enable or when called, and
 * leaves the display unchanged if either manager or the binding is missing.
 */
using UnityEngine;

public class InputControlsButton : MonoBehaviour
{
    [SerializeField]
    private UISprite m_KMButtonSprite;
    [SerializeField]
    private UILabel m_KMButtonText;
    [SerializeField]
    private InputButton m_inputButton = InputButton.Stun;

    public InputButton Button
    {
        get { return m_inputButton; }
    }

    private void OnEnable()
    {
        UpdateDisplay();
    }

    public void UpdateDisplay()
    {
        if (UIManager.Instance == null || Defiant.InputManager.Instance == null)
            return;

        var binding = UIManager.Instance.GetKMBinding(m_inputButton);

        if (binding != null)
        {
            m_KMButtonSprite.spriteName = binding.SpriteName;
            m_KMButtonText.text = (binding.SpriteName == UIManager.KeySpriteName) ?
                binding.ButtonString : string.Empty;
        }
    }
}
