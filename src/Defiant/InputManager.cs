using System;

using InControl;
using UnityEngine;

namespace Defiant
{
    /// <summary>
    /// Tracks the class of device the player last used: input from a device of another class makes
    /// that class active and raises OnInputDeviceClassChanged.
    /// </summary>
    public class InputManager : MonoBehaviour
    {
        private static InputManager m_instance;
        private static InputDeviceClass m_activeDeviceClass = InputDeviceClass.Unknown;

        public static event Action<InputDeviceClass> OnInputDeviceClassChanged;

        public static InputManager Instance
        {
            get { return m_instance; }
        }

        public static InputDeviceClass ActiveDeviceClass
        {
            get { return m_activeDeviceClass; }
        }

        private void Awake()
        {
            m_instance = this;
        }

        private void OnDestroy()
        {
            m_instance = null;
        }

        /// <summary>
        /// Called for each input with the class of the device it came from.
        /// </summary>
        public void ReceiveInput(InputDeviceClass a_deviceClass)
        {
            if (a_deviceClass == m_activeDeviceClass)
                return;

            m_activeDeviceClass = a_deviceClass;
            if (OnInputDeviceClassChanged != null)
                OnInputDeviceClassChanged(a_deviceClass);
        }
    }
}
