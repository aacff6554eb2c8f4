// Small working replacement for the UI toolkit's widgets, tweeners and event delegates (UIWidget, UILabel, UISprite,
// UITweener, TweenPosition, EventDelegate, UICamera), written from the project's calls.
using System.Collections.Generic;
using UnityEngine;

/// <summary>The batch a widget is drawn in; it exists once the widget has been drawn.</summary>
public class UIDrawCall : Object
{
    public int renderQueue;
}

public class UIWidget : MonoBehaviour
{
    public int depth;
    public UIDrawCall drawCall { get; private set; }

    // Widgets are drawn at the end of their first frame.
    void LateUpdate()
    {
        if (drawCall == null) drawCall = new UIDrawCall { renderQueue = 3000 + depth };
    }
}

public class UILabel : UIWidget
{
    public string text;
}

public class UISprite : UIWidget
{
    public string spriteName;
}

public class UICamera : MonoBehaviour
{
    public Camera cachedCamera { get { return GetComponent<Camera>(); } }
}

public class EventDelegate
{
    public delegate void Callback();
    readonly Callback m_callback;
    public EventDelegate(Callback call) { m_callback = call; }
    public void Execute() { m_callback(); }
    public static void Execute(List<EventDelegate> list) { foreach (var d in list.ToArray()) d.Execute(); }
}

/// <summary>Runs a tween over frames, from where it stands towards one end, after its delay.</summary>
public abstract class UITweener : MonoBehaviour
{
    public float delay;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    public float tweenFactor;
    bool m_playing, m_forward;
    float m_delayLeft;

    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }
    void Play(bool forward)
    {
        m_forward = forward;
        m_delayLeft = delay;
        m_playing = true;
    }

    void Update()
    {
        if (!m_playing) return;
        if (m_delayLeft > 0f) { m_delayLeft -= Time.deltaTime; return; }
        float step = duration > 0f ? Time.deltaTime / duration : 1f;
        tweenFactor = Mathf.Clamp01(tweenFactor + (m_forward ? step : -step));
        OnUpdate(tweenFactor);
        if (tweenFactor == (m_forward ? 1f : 0f))
        {
            m_playing = false;
            EventDelegate.Execute(onFinished);
        }
    }

    protected abstract void OnUpdate(float factor);
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    protected override void OnUpdate(float factor) { transform.localPosition = Vector3.LerpUnclamped(from, to, factor); }
}
