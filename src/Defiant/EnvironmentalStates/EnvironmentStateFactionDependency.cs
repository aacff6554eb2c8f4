/*
 * Shows this GameObject only while the environment state manager's current faction matches the
 * configured faction, and hides it otherwise. Start subscribes to the manager's faction-change
 * event and applies the current faction at once. OnDestroy removes that subscription.
 */
using System;
using Object = UnityEngine.Object;
using UnityEngine;

namespace Defiant.EnvironmentalStates
{
    public class EnvironmentStateFactionDependency : MonoBehaviour
    {
        [SerializeField]
        private EnvironmentStateFaction m_requiredFaction;
        public EnvironmentStateFaction RequiredFaction
        {
            get { return m_requiredFaction; }
            set { m_requiredFaction = value; }
        }

        private void Start()
        {
            if (EnvironmentStateManager.Instance != null)
            {
                EnvironmentStateManager.Instance.OnCurrentFactionChanged += this.OnFactionChanged;
                // Applied immediately so the object matches the faction at startup rather than
                // waiting for a change.
                this.OnFactionChanged(EnvironmentStateManager.Instance.CurrentFaction);
            }
            else
            {
                // With no manager, the object stays active only if RequiredFaction is None.
                this.OnFactionChanged(EnvironmentStateFaction.None);
            }
        }

        private void OnDestroy()
        {
            if (EnvironmentStateManager.Instance != null)
            {
                EnvironmentStateManager.Instance.OnCurrentFactionChanged -= this.OnFactionChanged;
            }
        }

        private void OnFactionChanged(EnvironmentStateFaction a_newFaction)
        {
            if (m_requiredFaction == a_newFaction)
            {
                if (!this.gameObject.activeSelf)
                {
                    this.gameObject.SetActive(true);
                }
            }
            else
            {
                if (this.gameObject.activeSelf)
                {
                    // The subscription survives deactivation, so a later matching faction change
                    // can reactivate this object.
                    this.gameObject.SetActive(false);
                }
            }
        }
    }
}
