/*
 * Keeps the environment's faction in a serialized field, so the value set in the Inspector is the
 * starting faction, and exposes the live manager through the static Instance, which Awake sets and
 * OnDestroy clears. Subscribers attach to OnCurrentFactionChanged on that instance and receive the
 * new faction as its argument.
 */
using System;
using UnityEngine;

namespace Defiant.EnvironmentalStates
{
    /// <summary>
    /// Holds the environment's current faction; OnCurrentFactionChanged fires only when it changes.
    /// </summary>
    public class EnvironmentStateManager : MonoBehaviour
    {
        [SerializeField]
        private EnvironmentStateFaction m_currentFaction;

        private static EnvironmentStateManager m_instance;

        public event Action<EnvironmentStateFaction> OnCurrentFactionChanged;

        public static EnvironmentStateManager Instance
        {
            get { return m_instance; }
        }

        public EnvironmentStateFaction CurrentFaction
        {
            get { return m_currentFaction; }
            set
            {
                if (m_currentFaction == value)
                    return;

                m_currentFaction = value;
                if (OnCurrentFactionChanged != null)
                    OnCurrentFactionChanged(value);
            }
        }

        private void Awake()
        {
            // When a second manager wakes, it replaces the one stored here.
            m_instance = this;
        }

        private void OnDestroy()
        {
            // Instance reads null from here on, so a caller must check it before use.
            m_instance = null;
        }
    }
}
