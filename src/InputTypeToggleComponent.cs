/*
 * Activates the controller container when the active input device class is Controller, and the
 * keyboard-and-mouse container for any other class. It applies the current class on enable and
 * follows changes through the input manager's static event while enabled.
 */
using Defiant;
using InControl;
using UnityEngine;

public class InputTypeToggleComponent : MonoBehaviour
{
    [SerializeField]
    private GameObject m_controllerContainer;
    [SerializeField]
    private GameObject m_kbmContainer;

    private void OnEnable()
    {
        InputManager.OnInputDeviceClassChanged += OnControlSchemeChanged;
        UpdateControlScheme(InputManager.ActiveDeviceClass);
    }

    private void OnDisable()
    {
        // Unsubscribing stops the static event from calling a disabled or destroyed component.
        InputManager.OnInputDeviceClassChanged -= OnControlSchemeChanged;
    }

    private void OnControlSchemeChanged(InputDeviceClass a_deviceClass)
    {
        UpdateControlScheme(a_deviceClass);
    }

    private void UpdateControlScheme(InputDeviceClass a_deviceClass)
    {
        if (a_deviceClass == InputDeviceClass.Controller)
        {
            m_controllerContainer.gameObject.SetActive(true);
            m_kbmContainer.gameObject.SetActive(false);
        }
        else
        {
            m_controllerContainer.gameObject.SetActive(false);
            m_kbmContainer.gameObject.SetActive(true);
        }
    }
}
