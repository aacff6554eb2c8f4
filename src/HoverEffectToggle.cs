/*
 * Spawns an effect while the pointer hovers over the object and stops it on other hover events. It
 * can render the effect's particles relative to a chosen widget's draw order. Emitting is allowed
 * from OnEnable, and when m_disableOnClick is set, a click turns it off until the component is
 * enabled again.
 */
using System.Collections;
using UnityEngine;

public class HoverEffectToggle : MonoBehaviour
{
    [SerializeField]
    private EffectController m_effect;
    [SerializeField]
    private UIWidget m_drawRelativeWidget;
    [SerializeField]
    private int m_offset;
    [SerializeField]
    private bool m_disableOnClick;

    private EffectController m_effectInstance;

    private bool m_emit = false;


    void OnHover(bool a_isOver)
    {
        // Creates only when no instance is held. Otherwise, whether hovering in or out, the held
        // instance is stopped.
        if (m_emit && a_isOver == true && m_effectInstance == null)
        {
            m_effectInstance = ObjectUtils.Instantiate<EffectController>(m_effect, transform, true);
            // Detached after spawning at this transform, so it no longer moves with this object.
            m_effectInstance.transform.parent = null;
            
            if (m_drawRelativeWidget != null)
                StartCoroutine(SetDrawOrder());
        }
        else if (m_effectInstance != null)
        {
            EffectUtils.Stop(m_effectInstance);
        }
    }

    void OnClick()
    {
        if (m_emit && m_disableOnClick)
        {
            m_emit = false;
        }
    }

    private IEnumerator SetDrawOrder()
    {
        // The widget has no draw call until the UI has built one, so the coroutine waits a frame
        // at a time.
        while (m_drawRelativeWidget.drawCall == null)
            yield return null;

        if (m_effectInstance)
        {
            var systems = ObjectUtils.GetChildrenRecursive<ParticleSystemRenderer>(m_effectInstance.transform);

            foreach (var sys in systems)
            {
                if (sys.material != null)
                {
                    // For example, a widget queue of 3000 with an offset of 1 puts the particles
                    // at 3001, just after the widget.
                    sys.material.renderQueue = m_drawRelativeWidget.drawCall.renderQueue + m_offset;
                }
            }
        }
    }

    private void OnEnable()
    {
        m_emit = true;
    }

    private void OnDisable()
    {
        if (m_effectInstance != null)
        {
            EffectUtils.Stop(m_effectInstance);
        }
    }
}
